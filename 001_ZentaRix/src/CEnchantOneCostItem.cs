/*
 * Renders one row of the enchant-cost selection list and turns a click on it into the chosen cost.
 * OnInitItem reads this row's entry from CommonSelectManager's mDfnEnchantOneCostList by mIndex.
 * It looks up that entry's cost item sheet and shows the icon, the count of that item in
 * TItemAssemble.enBagEquip, and the name. The sheet kept in mItemSheet is what the tooltip click
 * needs. Selecting the row marks it in the list view, hands the entry to
 * CommonSelectManager.HandleOkBtnClicked and closes the "skill_select_panel" window.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

//附魔消耗物品
internal class CEnchantOneCostItem : CSelectItemParent
{
    /// <summary>
    /// Entry for this row; keeps its earlier value when the list is missing or mIndex is past its
    /// end.
    /// </summary>
    DfnEnchantOneCost mDfnEnchant;
    /// <summary>
    /// Set only after the entry and m_UIItem are both present; while null, the tooltip click
    /// returns at once.
    /// </summary>
    ItemSheet mItemSheet;
    public CEnchantOneCostItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        List<DfnEnchantOneCost> dfnEnchantOneCosts = FenteDex.Singleton<CommonSelectManager>.GetInstance().mDfnEnchantOneCostList;
        if (dfnEnchantOneCosts == null || mIndex >= dfnEnchantOneCosts.Count)
        {
            return;
        }

        mDfnEnchant = dfnEnchantOneCosts[mIndex];
        if (mDfnEnchant == null || m_UIItem == null)
        {
            return;
        }

        //获取信息
        mItemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mDfnEnchant.CostItem);
        if (mItemSheet == null)
        {
            return;
        }

        //数量
        int count = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(mDfnEnchant.CostItem, TItemAssemble.enBagEquip);

        //Icon
        m_UIItem.SetSheet(mItemSheet, count);

        //名称
        if (this.m_ItemName != null)
        {
            this.m_ItemName.text = mItemSheet.m_Name;
            this.m_ItemName.fontSize = 24;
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
        if (mItemSheet == null || this.m_UIItem == null)
        {
            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(mItemSheet, ShowTipsType.STT_ItemSheet);
    }

    public override void OnClickSelectItem()
    {
        if (this.listView != null)
        {
            this.listView.SetSelectByIndex(this.mIndex);
        }

        HandleSelectItemEvent();
    }

    public void HandleSelectItemEvent()
    {
        if (mDfnEnchant == null)
        {
            return;
        }

        // The entry itself is handed over; with no entry, the window stays open.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(mDfnEnchant);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
