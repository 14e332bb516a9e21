/*
 * Shows one entry of a gift list in the shared select panel. The row reads the item sheet and the
 * count at its own index from the two parallel lists in CommonSelectManager, fills the icon and
 * name, and sets its highlight from the list's selected index. Clicking the icon opens an item
 * tooltip, and clicking the row only moves the list selection. HandleSelectItemEvent passes the
 * stored sheet to the manager's OK callback.
 */
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using FenteDex;

/// <summary>
/// 充值中用在赠品提示界面中的列表选项
///  </summary>
class CChargeItem : CSelectItemParent
{
    /// <summary>
    /// Sheet shown by this row. It stays null if init returned early, and then the tooltip click
    /// does nothing.
    /// </summary>
    private ItemSheet mCurrData = null;

    public CChargeItem()
    {
    }

    public override void OnInitItem()
    {
        List<ItemSheet> itemSheetList = CommonSelectManager.GetInstance().GetItemSheets();
        if (itemSheetList == null || mIndex >= itemSheetList.Count || m_UIItem == null) { return; }
        ItemSheet itemSheet = itemSheetList[mIndex];
        mCurrData = itemSheet;
        if (itemSheet == null) { return; }
        List<int> itemSheetCountList = CommonSelectManager.GetInstance().GetItemSheetCounts();
        int itemSheetCount = 0;
        // The count list is checked on its own, so a missing or shorter count list shows a count
        // of 0 instead of skipping the row.
        if (itemSheetCountList != null && mIndex < itemSheetCountList.Count)
        {
            itemSheetCount = itemSheetCountList[mIndex];
        }
        m_UIItem.SetSheet(itemSheet, itemSheetCount);
        if (m_ItemName != null)
        {
            m_ItemName.text = itemSheet.m_Name;
            m_ItemName.fontSize = 24;
        }

        // 选中状态控制
        if (mSelectIndex == mIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (mCurrData == null || m_UIItem == null) { return; }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(mCurrData);
    }

    public override void OnClickSelectItem()
    {
        if (listView != null) listView.SetSelectByIndex(mIndex);
    }
    public void HandleSelectItemEvent()
    {
        CommonSelectManager.GetInstance().HandleOkBtnClicked(mCurrData);
    }
}
