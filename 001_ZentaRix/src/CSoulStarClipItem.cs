/*
 * Shows one soul crystal fragment choice. The row takes an item sheet ID at its index from the
 * SoulStarClips setting and shows that sheet's icon and name. The level label shows MountManager's
 * clip count for the ID. Choosing the row hands the sheet to CommonSelectManager's OK callback and
 * rolls back skill_select_panel.
 */
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using FenteDex;

/// <summary>
/// 魂晶碎块列表项
/// </summary>
class CSoulStarClipItem : CSelectItemParent
{
    private ItemSheet m_CurSheet = null;
    public CSoulStarClipItem()
    {
    }

    public override void OnInitItem()
    {
        List<string> soulStarClips = xyjClient.Setting.SoulStarClips;
        if (soulStarClips == null) { return; }
        if (mIndex < 0 || mIndex >= soulStarClips.Count) { return; }
        string itemSheetID = soulStarClips[mIndex];

        T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(itemSheetID);
        if (sheet == null) { return; }
        m_CurSheet = sheet;

        if (m_ItemName != null)
        {
            m_ItemName.text = sheet.m_Name;
        }

        if (m_UIItem != null)
        {
            m_UIItem.SetSheet(sheet);
        }
        if (m_Level != null)
            m_Level.text = FenteDex.Singleton<MountManager>.GetInstance().GetClipCount(itemSheetID).ToString();  
    }

    public override void OnClickSelectItem()
    {
        if (listView != null) listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();

        base.OnClickSelectItem();
    }
   
    public void HandleSelectItemEvent()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(m_CurSheet);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
