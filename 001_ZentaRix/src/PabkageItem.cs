/*
 * One cell of the bag grid, bound by index to PackageManager's current list of bag locations. A
 * cell shows either the item at its index, an empty open slot, or a locked slot beyond the bag's
 * current slot count. Clicking an item opens its tooltip. Clicking a locked slot asks the player
 * to confirm the cost of expanding the bag up to that cell, with a one-second cooldown per cell
 * between expand requests.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using INVENTORY;
using Common;

class PabkageItem : UIListItem
{
    // 请求背包扩容的最小间隔
    private const float m_RequestInternelProtect = 1f;

    private UIGameItemEx2 m_UIItem;

    // 上次背包扩容请求的时间戳
    private float m_LastRequireBagExpandTimeStamp = 0;

    private List<TInvLocation> m_DataList;
    void Awake()
    {
        m_UIItem = gameObject.GetComponent<UIGameItemEx2>();
        if (m_UIItem == null)
        {
            m_UIItem = gameObject.AddComponent<UIGameItemEx2>();
        }
    }

    public override void OnInitItem()
    {
        if (null == m_UIItem)
        {
            return;
        }

        m_UIItem.Clear();
        // This is PackageManager's shared list reference, so the cell reflects whichever bag tab
        // SetItemList last applied.
        m_DataList = PackageManager.Instance.m_IvnLocationList;
        if (null == m_DataList)
        {
            return;
        }

        m_UIItem.SetUIIndex(this.mIndex);

        m_UIItem.SetOnClicked(OnBagItemClicked);
        m_UIItem.SetOnNewChange(OnBagNewItemChange);

        InvBase goInv = PlayerInvManager.Instance.GetInventory(INVENTORY.TInventory.enBag);
        int goTotalSlotCount = goInv.GetSlotCount();

        if (mIndex < 0)
        {
            return;
        }

        // The index picks one of three cases. With 30 listed items and 40 slots, index 10 shows an
        // item, index 35 shows an empty open slot, and index 45 shows a masked, locked slot.
        if (mIndex < m_DataList.Count)
        {
            TInvLocation invLoc = m_DataList[this.mIndex];
            if (null == invLoc)
            {
                return;
            }

            m_UIItem.SetMask(false);
            m_UIItem.SetLock(false);
            m_UIItem.SetInfo(invLoc, Common.ERole.NB_ROLES, ESex.NoSex);
        }
        else
        {
            m_UIItem.Clear();

            if (mIndex < goTotalSlotCount)
            {
                m_UIItem.SetMask(false);
                m_UIItem.SetLock(false);
            }
            else
            {
                m_UIItem.SetMask(true);
                m_UIItem.SetLock(true);
            }
        }
    }

    private void OnBagItemClicked(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }

        // The clicked index is recorded in PackageManager on every click, including clicks on
        // empty slots.
        PackageManager.Instance.m_SelectIndex = mIndex;
        if (null == currentSelect.GetInfo())
        {
            // The timestamp is set only when an expand request is actually sent. A click within
            // one second of that send shows a too-frequent message and stops there.
            float now = Time.time;

            // 国服修改, 先加个保护限制

            if (now - m_LastRequireBagExpandTimeStamp < m_RequestInternelProtect)
            {
                MessageCodeMgr.Instance.ShowMessage("CLIENT_REQUIRE_TOO_FREQUENCLY");
                return;
            }

            InvBase goInv = PlayerInvManager.Instance.GetInventory(INVENTORY.TInventory.enBag);
            int goTotalSlotCount = goInv.GetSlotCount();

            // Only cells beyond the current slot count start an expansion; clicking an empty open
            // slot does nothing more. The cost covers the slots from the current count up to this
            // cell, and a cost of zero or less sends nothing.
            if (mIndex >= goTotalSlotCount)
            {
                int cost = PlayerInvManager.Instance.CalcBagExpandCost(goTotalSlotCount, mIndex);
                if (cost > 0)
                {
                    // 客户端请求扩容发送请求发送VItem消耗确认
                    VItemManager.Instance.WantConsume(TConsumeFunction.BagExpand, cost,
                        this.SendBagExpandRequest, null, null, false, HandleBagExpandConsumeTip);
                }
            }
        }
        else
        { 
            CommonTipsManager.Instance.ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enBag, currentSelect.GetInfo());
        }

        return;
    }

    void OnBagNewItemChange(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }

        ClientEventManager.Instance.AddEvent(GameEventID.GEPackageNewChange);
    }

    /// <summary>
    /// Called when the consumption is confirmed. It stamps the time before sending, so the cooldown
    /// starts from this request.
    /// </summary>
    void SendBagExpandRequest()
    {
        this.m_LastRequireBagExpandTimeStamp = Time.time;

        PlayerInvManager.Instance.BagExpand(this.mIndex, INVENTORY.TInventory.enBag);
    }

    private string HandleBagExpandConsumeTip(string content)
    {
        string tip = null;

        InvBase goInv = PlayerInvManager.Instance.GetInventory(INVENTORY.TInventory.enBag);
        int goTotalSlotCount = goInv.GetSlotCount();

        // Counts the slots the expansion adds. With 25 slots and mIndex 27, deltaGridNum is 3. If
        // the cell is not beyond the slot count, null is returned.
        int deltaGridNum = mIndex - goTotalSlotCount + 1;
        if (deltaGridNum > 0)
        {
            string beforeStringId = VItemManager.Instance.GetVitemConsumeTip(TConsumeFunction.BagExpand);
            tip = string.Format(
            T3StringManager.StringManagerParser.instance().GetStaticStringVal(beforeStringId),
            deltaGridNum, content);
        }

        return tip;
    }

    void OnDestroy()
    {
        if (m_UIItem != null)
        {
            m_UIItem.Clear();
        }

        m_UIItem = null;
        m_DataList = null;
    }
}
