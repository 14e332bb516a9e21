/*
 * Lists bag item locations for the warehouse and checks a picked pack against the warehouse before
 * passing it on. OnInitItem takes the mIndex-th location from CommonSelectManager.GetInvLocations
 * and shows its icon and name. A row click only moves the list view's selection.
 * HandleSelectItemEvent resolves the stored location to a sheet and shows "CHANGE_WARE_FAILED" if
 * m_WareSlotNum exceeds the sheet's GetPackItemSlotNum. Otherwise it passes the location to
 * HandleOkBtnClicked and closes "skill_select_panel".
 */
using System;
using System.Collections.Generic;
using Common;
using Engine.Utility;
using UnityEngine;
using UILabel = Engine.UILabel;
using FenteDex;
using T3Sheets;

//背包物品
internal class CWareHousePackItem : CSelectItemParent
{
    INVENTORY.TInvLocation mCurrData;
    private int mSelectSlot;
    public CWareHousePackItem()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        List<INVENTORY.TInvLocation> invenInfos = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();
        if (invenInfos == null || mIndex >= invenInfos.Count)
        {
            return;
        }

        INVENTORY.TInvLocation invenInfo = invenInfos[mIndex];
        // Stored before the null check, so a null entry clears the earlier location and the
        // tooltip click then returns.
        this.mCurrData = invenInfo;
        if (invenInfo == null || m_UIItem == null)
        {
            return;
        }

        //Icon
        m_UIItem.SetInfo(invenInfo);

        //获取信息
        ItemSheet itemSheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(invenInfo);
        if (itemSheet == null)
        {
            return;
        }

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
        if (this.mCurrData == null)
        {
            return;
        }

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(this.mCurrData, ShowTipsType.STT_TInvLocation);

    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(this.mIndex);
        }
    }

    public void HandleSelectItemEvent()
    {
        // A missing slot or sheet returns with no message and leaves the window open.
        GameItemSlot gameSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mCurrData);
        if (gameSlot == null)
        {
            return;
        }

        ItemSheet itemSheet = gameSlot.GetSheet();
        if (itemSheet == null)
        {
            return;
        }

        // Equal counts pass. For example, 20 stored slots against a pack of 24 goes ahead, while
        // 30 against 24 shows the message and keeps the window open.
        if (FenteDex.Singleton<CommonSelectManager>.GetInstance().m_WareSlotNum > itemSheet.GetPackItemSlotNum())
        {
            FenteDex.Singleton<MessageCodeMgr>.Instance.ShowMessage("CHANGE_WARE_FAILED");
            return;
        }

        FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(mCurrData);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
