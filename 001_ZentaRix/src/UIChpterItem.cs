using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// A chapter row of the dungeon window (CFubenPanel): row mIndex is chapter mIndex of the current
/// group type (normal / elite). The selected chapter (DungeonManager.mCurSelectChapterIndex)
/// becomes CRegionMapManager's current chapter and the window refills its stage list
/// (GERefreshMapList).
/// </summary>
public class UIChpterItem : UIListItem
{
    private UILabel mName = null;
    private UILabel mNameInfo = null;
    private GameObject mSelect = null;

    private void Awake()
    {
        mName = ObjectCommon.GetChildUILabel(gameObject, "name");
        mNameInfo = ObjectCommon.GetChildUILabel(gameObject, "info");
        mSelect = ObjectCommon.GetChild(gameObject, "ss1", false);
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickChapter);
        }
    }

    private CRegionChapterDetail GetChapter()
    {
        List<CRegionChapterDetail> list = DungeonManager.GetInstance().GetRegionListbyType(DungeonManager.GetInstance().GetDungeonGroupType());
        if (list == null || mIndex < 0 || mIndex >= list.Count)
        {
            return null;
        }
        return list[mIndex];
    }

    public override void OnInitItem()
    {
        CRegionChapterDetail chapter = GetChapter();
        if (chapter == null || chapter.StaticSheet == null)
        {
            return;
        }
        if (mName != null)
        {
            mName.text = CRegionMapManager.GetInstance().GetChapterStr(chapter.StaticSheet.RegionMapId);
        }
        if (mNameInfo != null)
        {
            mNameInfo.text = CRegionMapManager.GetInstance().GetChapterInfoStr(chapter.StaticSheet.RegionMapId);
        }
        bool selected = mIndex == DungeonManager.GetInstance().mCurSelectChapterIndex;
        SetSelect(selected);
        // The selected row brings its stages in whenever it is bound (each time the window opens
        // on it, also when it is already the current chapter).
        if (selected)
        {
            CRegionMapManager.GetInstance().SetCurChapter(chapter);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMapList);
        }
    }

    public override void SetSelect(bool state)
    {
        if (mSelect != null)
        {
            mSelect.SetActive(state);
        }
    }

    /// <summary>Selects this chapter and shows its stages.</summary>
    public void OnClickChapter()
    {
        CRegionChapterDetail chapter = GetChapter();
        if (chapter == null)
        {
            return;
        }
        DungeonManager.GetInstance().mCurSelectChapterIndex = mIndex;
        CRegionMapManager.GetInstance().SetCurChapter(chapter);
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMapList);
    }
}
