/*
 * Shows item sheets offered by CommonSelectManager, one per row, with a count, and passes the
 * picked sheet back. GetItemSheets and GetItemSheetCounts are read at the same index, so they must
 * stay in step; a missing count shows as 0. Selecting a row updates the list view and hands the
 * sheet to HandleOkBtnClicked. This row does not close "skill_select_panel" itself.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

//物品示例
internal class CItemSheetItem : CSelectItemParent
{
    private T3Sheets.ItemSheet mCurrData;

    public CItemSheetItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        List<T3Sheets.ItemSheet> itemSheetList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheets();
        // A missing m_UIItem stops setup before mCurrData is set, so the tooltip click stays
        // inactive.
        if (itemSheetList == null || this.mIndex >= itemSheetList.Count || m_UIItem == null)
        {
            return;
        }

        var itemSheet = itemSheetList[mIndex];
        this.mCurrData = itemSheet;
        if (itemSheet == null)
        {
            return;
        }

        List<int> counts = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheetCounts();
        // Stays 0 when the count list is null or shorter than the sheet list.
        int count = 0;
        if (counts != null && mIndex < counts.Count)
        {
            count = counts[mIndex];
        }

        //Icon
        m_UIItem.SetSheet(itemSheet, count);

        //名称
        if (m_ItemName != null)
        {
            m_ItemName.text = itemSheet.m_Name;
            m_ItemName.fontSize = 24;

        }

        // 同步selected效果
        if (this.mSelectIndex == this.mIndex)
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
        if (this.mCurrData == null || m_UIItem == null)
        {
            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(this.mCurrData, ShowTipsType.STT_ItemSheet);
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(this.mIndex);
        }

        HandleSelectItemEvent();
    }
    
    public void HandleSelectItemEvent()
    {
        // Hands over mCurrData as it stands, null included.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(mCurrData);
    }
}
