/*
 * Shows the bag. FlushPackageList sets PackageManager's item list for the all-items tab, then
 * rebuilds one PabkageItem row per possible slot and writes the filled/open count. It runs on show
 * and on any of eight item and inventory events, which are registered together and removed
 * together. Closing the panel clears the bag's red icons and resets PackageManager's selected
 * index. The sort button only sends the tidy request.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// 背包界面 (package_panel): the bag's cells (PabkageItem rows over PackageManager's list), the
/// filled/open count, the sort button and the close button. Any change of the bag redraws it.
/// </summary>
public class CPackagePanel : GameUIPanelBase
{
    UIListView mBagListView;
    UILabel mBagNum;
    /// <summary>
    /// True while OnBagChanged is registered for the events in SetEventListen.
    /// </summary>
    bool mEveListen = false;

    void Awake()
    {
        mBagListView = ObjectCommon.GetChildUIListView(gameObject, "Anchor/Window/Pack/list/ListView");
        mBagNum = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/Pack/l2");
        UIButton sortBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Window/Pack/b_sort");
        if (sortBtn != null)
        {
            EventDelegate.Set(sortBtn.onClick, OnClickSortBtn);
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (closeBtn != null)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }
    }

    public override void OnShow(object showParam = null)
    {
        FlushPackageList();
        // The list is drawn before listening begins, so it is correct even if no bag event comes.
        SetEventListen(true);
    }

    public override void OnClose()
    {
        // The red icons are cleared and the selection is set back to the first index, so the next
        // opening starts fresh.
        PackageManager.Instance.ClearPackageRedIcon();
        PackageManager.Instance.m_SelectIndex = 0;
        SetEventListen(false);
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;
        // The same array serves both adding and removing, so the registered set and the removed
        // set always match.
        GameEventID[] events = { GameEventID.enGEItemAdd, GameEventID.enGEItemRemove, GameEventID.enGEItemSlotUpdate, GameEventID.enGEItemSwap, GameEventID.enGEItemEquip, GameEventID.enGEItemUnEquip, GameEventID.enGEInvInfo, GameEventID.GEFlushBagPage };
        for (int i = 0; i < events.Length; i++)
        {
            if (bListen)
                Singleton<ClientEventManager>.GetInstance().AddProcessFunction(events[i], OnBagChanged);
            else
                Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(events[i], OnBagChanged);
        }
        mEveListen = bListen;
    }

    /// <summary>
    /// Rows are made for the bag's maximum slot count; PabkageItem draws the rows past the open
    /// count as locked.
    /// </summary>
    void FlushPackageList()
    {
        // The all-items tab's list is set before the rows are built.
        PackageManager.Instance.SetItemList(TBagTabType.EBT_All);
        InvBase invBase = PlayerInvManager.Instance.GetInventory(INVENTORY.TInventory.enBag);
        if (mBagListView == null || invBase == null)
            return;
        mBagListView.Clear();
        mBagListView.AddItem<PabkageItem>(invBase.GetSlotMaxCount(), false);
        mBagListView.ChangeAllItem();
        if (mBagNum != null)
        {
            List<INVENTORY.TInvLocation> list = PackageManager.Instance.m_IvnLocationList;
            // A null list counts as 0. For example, 25 located items and 40 open slots shows
            // "25/40".
            mBagNum.text = string.Format("{0}/{1}", list == null ? 0 : list.Count, invBase.GetSlotCount());
        }
    }

    void OnBagChanged(ClientEvent eve)
    {
        FlushPackageList();
    }

    void OnClickSortBtn()
    {
        // Only the request is sent. The panel redraws when one of the registered bag events
        // arrives.
        T3MsgHandle.MsgItem.SendTidyItem(Common.TInventory.Bag);
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("package_panel");
    }
}
