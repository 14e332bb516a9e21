/*
 * Holds the title-list state shared by the title panel and its list items: the chosen title type,
 * the per-type sheet lists, the list for the current type and the selected index. SetSheetList
 * picks the current type's list and reorders it so titles with a state record come first. Those
 * are sorted by in-use appearance, then in-use effect, then Title value, and titles without a
 * record keep their order after them.
 */
using System;
using System.Collections.Generic;
using FenteDex;

class PropertyTitleManager : FenteDex.Singleton<PropertyTitleManager>
{
    Common.ETitleType m_EPropertyTitleType;
    List<T3Sheets.TitleSheet> m_Cursheet;
    /// <summary>
    /// Indexed by the integer value of ETitleType. The panel sets it before SetSheetList runs.
    /// </summary>
    List<T3Sheets.TitleSheet>[] m_TypeSheetsMap;
    int m_CurIndex;
    public Common.ETitleType EPropertyTitleType
    {
        get
        {
            return m_EPropertyTitleType;
        }
        set
        {
            if (m_EPropertyTitleType != value)
            {
                m_EPropertyTitleType = value;
            }
        }
    }

    public List<T3Sheets.TitleSheet> CurrentSheet
    {
        get
        {
            return m_Cursheet;
        }
        set
        {
            m_Cursheet = value;
        }
    }

    public List<T3Sheets.TitleSheet>[] TypeSheetsMap
    {
        get
        {
            return m_TypeSheetsMap;
        }
        set
        {
            m_TypeSheetsMap = value;
        }
    }

    /// <summary>
    /// A type index past the end of TypeSheetsMap yields an empty list, and a null entry yields a
    /// null CurrentSheet. Otherwise CurrentSheet is the same list object held in TypeSheetsMap.
    /// </summary>
    public void SetSheetList()
    {
        List<T3Sheets.TitleSheet> tList = new List<T3Sheets.TitleSheet>();
        int tIndex = (int)PropertyTitleManager.GetInstance().EPropertyTitleType;
        if (tIndex < PropertyTitleManager.GetInstance().TypeSheetsMap.Length)
        {
            tList = PropertyTitleManager.GetInstance().TypeSheetsMap[tIndex];
        }
        m_Cursheet = GetSortedList(tList);
    }

    /// <summary>
    /// Walks backward so that removing entry i does not shift the entries still to visit. Owned
    /// entries move into tList, are sorted, and are put back at the front of the same list, so the
    /// stored list is reordered in place. For example, [A, B, C] with only C owned becomes [C, A,
    /// B].
    /// </summary>
    private List<T3Sheets.TitleSheet> GetSortedList(List<T3Sheets.TitleSheet> titleList)
    {
        if (titleList == null)
        {
            return null;
        }
        List<T3Sheets.TitleSheet> tList = new List<T3Sheets.TitleSheet>();
        for (int i = titleList.Count - 1; i >= 0; i--)
        {
            if (titleList[i] == null || titleList[i].sheetID == null)
            {
                continue;
            }

            TitleStateInfo tTitle = TitleManager.GetInstance().GetTitleStateInfoBySheetId(titleList[i].sheetID.ID);
            if (tTitle == null)
            {
                continue;
            }
            tList.Add(titleList[i]);
            titleList.Remove(titleList[i]);
        }

        tList.Sort(CompareTitle);
        titleList.InsertRange(0, tList);
        return titleList;
    }


    /// <summary>
    /// Returns -1 to put tl first. A title using its appearance beats one that does not, then one
    /// using its effect wins; otherwise it falls back to Title order.
    /// </summary>
    public int CompareTitle(T3Sheets.TitleSheet tl, T3Sheets.TitleSheet tr)
    {
        if (tl == null || tr == null || tl.sheetID == null || tr.sheetID == null)
        {
            return 0;
        }
        TitleStateInfo ltTitle = TitleManager.GetInstance().GetTitleStateInfoBySheetId(tl.sheetID.ID);
        TitleStateInfo rtTitle = TitleManager.GetInstance().GetTitleStateInfoBySheetId(tr.sheetID.ID);
        if (ltTitle == null || rtTitle == null)
        {
            return SortByDefaultOrder(tl, tr);
        }
        if (ltTitle.mIsUseAppearance != rtTitle.mIsUseAppearance)
        {
            if (ltTitle.mIsUseAppearance)
            {
                return -1;
            }
            else if (rtTitle.mIsUseAppearance)
            {
                return 1;
            }
        }
        if (ltTitle.mIsUseBuf != rtTitle.mIsUseBuf)
        {
            if (ltTitle.mIsUseBuf)
            {
                return -1;
            }
            else if (rtTitle.mIsUseBuf)
            {
                return 1;
            }
        }
        return SortByDefaultOrder(tl, tr);
    }

    /// <summary>
    /// Orders ascending by Title: Title 3 against 5 gives -1, and equal values give 1.
    /// </summary>
    private int SortByDefaultOrder(T3Sheets.TitleSheet tl, T3Sheets.TitleSheet tr)
    {
        if (tl == null || tr == null)
        {
            return 0;
        }
        T3Sheets.DfnTitle tlLog = tl.GetTitleInfo();
        T3Sheets.DfnTitle trLog = tr.GetTitleInfo();
        if (tlLog == null || trLog == null)
        {
            return 0;
        }
        return tlLog.Title >= trLog.Title ? 1 : -1;
    }

    /// <summary>
    /// Position of the selected entry in CurrentSheet. It is -1 when the panel could not find the
    /// selected sheet.
    /// </summary>
    public int CurIndex
    {
        get
        {
            return m_CurIndex;
        }
        set
        {
            if (m_CurIndex != value)
            {
                m_CurIndex = value;
            }
        }
    }
}
