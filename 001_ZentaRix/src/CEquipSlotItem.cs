/*
 * Shows one inventory location per row and equips the one picked. OnInitItem takes the mIndex-th
 * location from CommonSelectManager.GetInvLocations and resolves it through PlayerInvManager to a
 * GameItemSlot and its sheet. It then fills the icon from the location and the name from the
 * sheet. Clicking the row selects it and calls PlayerInvManager.RequireEquipItem with the
 * location's Slot, then closes the "skill_select_panel" window.
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

// 装备替换
internal class CEquipSlotItem : CSelectItemParent
{
    /// <summary>
    /// Stored before the slot and sheet lookups, so equipping and the tooltip use it even when
    /// those lookups fail.
    /// </summary>
    INVENTORY.TInvLocation mCurrData;

    public CEquipSlotItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        List<INVENTORY.TInvLocation> equipInfos = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();
        if (equipInfos == null || mIndex >= equipInfos.Count)
        {
            return;
        }

        mCurrData = equipInfos[mIndex];
        if (mCurrData == null)
        {
            return;
        }

        GameItemSlot gameItemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mCurrData);
        if (gameItemSlot == null)
        {
            return;
        }

        ItemSheet itemSheet = gameItemSlot.GetSheet();
        if (itemSheet == null)
        {
            return;
        }

        //Icon
        if (m_UIItem != null)
        {
            m_UIItem.SetInfo(mCurrData);
        }

        //名称
        if (m_ItemName != null)
        {
            m_ItemName.text = itemSheet.m_Name;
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
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enBag, this.mCurrData);
    }

    public override void OnClickSelectItem()
    {
        listView.SetSelectByIndex(this.mIndex);
        HandleSelectItemEvent();
    }

    public void HandleSelectItemEvent()
    {
        if (mCurrData == null)
        {
            return;
        }

        // Only the location's Slot is sent; an unset location returns here and leaves the window
        // open.
        FenteDex.Singleton<PlayerInvManager>.GetInstance().RequireEquipItem(mCurrData.Slot);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
