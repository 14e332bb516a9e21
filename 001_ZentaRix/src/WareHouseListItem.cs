/*
 * Cells for the two lists in the warehouse window: WareHouseBagItem shows bag items, and
 * WareHouseHouseItem shows items of the warehouse in WareHouseManager.m_CurrType. Each cell reads
 * its data list when it is initialised and, depending on its index, shows an item, an empty open
 * slot or a locked slot. A click on a filled cell starts a 0.25 s delay, after which Update opens
 * an item tooltip. A double click on a filled cell sets isDouble so that tooltip is skipped, and
 * sends a request that moves the item to the other side. Before a tooltip opens, the cell stores
 * its location in WareHouseManager for the tooltip's button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PROTOCOL;
using Games.Item;
using Games.Core;
using Games.GlobeDefine;

////////////////////////////仓库列表
internal class WareHouseBagItem : UIListItem
{
    private const float m_RequestInternelProtect = 1f;
    private UIGameItemEx2 m_UIItem;
    List<INVENTORY.TInvLocation> m_DataList;
    INVENTORY.TInvLocation m_Data;
    /// <summary>
    /// RealTime at which the pending tooltip should open; 0 means none is pending.
    /// </summary>
    float m_fClickExcuteTime;

    void Awake()
    {
        m_UIItem = base.gameObject.GetComponent<UIGameItemEx2>();
        if(m_UIItem == null)
        {
            m_UIItem = base.gameObject.AddComponent<UIGameItemEx2>();
        }
    }

    /// <summary>
    /// Set by a double click; the next ShowTips call clears it and shows no tooltip.
    /// </summary>
    bool isDouble = false;

    public override void OnInitItem()
    {
        if(null == m_UIItem)
        {
            return;
        }
        m_UIItem.Clear();
        //获取数据
        m_DataList = FenteDex.Singleton<PackageManager>.GetInstance().m_IvnLocationList;

        if (m_DataList == null)
            return;
        // Handlers are bound before the inventory and index checks, so they stay in place even
        // when those checks return early.
        m_UIItem.SetUIIndex(mIndex);
        m_UIItem.SetOnClicked(OnBagItemClicked);
        m_UIItem.SetOnDoubleClicked(OnBagItemDoubleClicked);
        InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        if (invBase == null)
            return;
        // Sets the cell's state by index. With 12 items, 40 open slots and 60 cells, cells 0–11
        // show items, 12–39 are empty and open, and 40–59 are masked and locked.
        int cout = invBase.GetSlotCount();
        if(mIndex < 0)
        {
            return;
        }
        if (mIndex < m_DataList.Count)
        {
            INVENTORY.TInvLocation loc = m_DataList[mIndex];
            if(null == loc)
            {
                return;
            }
            m_Data = loc;
            m_UIItem.SetMask(false);
            m_UIItem.SetLock(false);
            m_UIItem.SetInfo(loc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }
        else
        {
            // Empty cells clear m_Data, so a double click on them sends nothing.
            m_Data = null;
            m_UIItem.Clear();

            if (mIndex < cout)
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

    public override void SetSelect(bool state)
    {
    }

	#region UI method

    // 点击item触发的方法
    void OnBagItemClicked(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
            return;
        // Stored before the info check, so clicking an empty cell still changes the selection.
        FenteDex.Singleton<PackageManager>.GetInstance().m_SelectIndex = this.mIndex;

		if (currentSelect.GetInfo() == null)
		{
			return;
		}
        // The tooltip waits 0.25 s so that a double click can cancel it; Update opens it once
        // RealTime passes this point.
        m_fClickExcuteTime = RealTime.time + 0.25f;
        //展示tips
    }

    void ShowTips()
    {
        if(null == m_UIItem)
        {
            return;
        }
        if (null == m_UIItem.GetInfo())
            return;
        if(isDouble)
        {
            isDouble = false;
            return;
        }
        // Stored so the tooltip's GoToWare button knows which bag location to deposit.
        FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurrBagLoc = m_Data;
        string[] arrStrSelectAdd = new string[] { "GoToWare" };
        UIToolTipManagerEx.CTipBtnCSS consumeBtnCSS = FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().GetConsumeBtnCSS(arrStrSelectAdd);
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_UIItem.GetInfo(), consumeBtnCSS, ShowTipsType.STT_GoToWare);
    }

    void OnBagItemDoubleClicked(UIGameItemEx2 currentSelect)
    {
        if(null == currentSelect)
        {
            return;
        }
        if(null == m_Data)
        {
            return;
        }
        isDouble = true;

        // Deposits into the warehouse currently on screen, from this item's bag slot.
        int repIndex = (int)FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurrType;
        // 直接发送存入消息
        T3MsgHandle.MsgItem.SendRepRecvFromBagRequest(repIndex, m_Data.Slot);
    }

    void OnDestroy()
    {
        if(null != m_UIItem)
        {
            m_UIItem.Clear();
        }
        m_UIItem = null;
        m_DataList = null;
        m_Data = null;
    }
    #endregion

    #region 重写UI中的Update方法
    protected override void Update()
    {
        base.Update();

        // Fires once per click: the time is reset to 0 before ShowTips runs, so later frames skip
        // it.
        if (m_fClickExcuteTime == 0 || m_fClickExcuteTime > RealTime.time)
            return;

        m_fClickExcuteTime = 0;

        ShowTips();
    }
    #endregion
}

/// <summary>
/// Warehouse-side cell with the same click, delay and lock logic as WareHouseBagItem, but it reads
/// WareHouseManager's sorted list and the slot count of the warehouse in m_CurrType.
/// </summary>
internal class WareHouseHouseItem : UIListItem
{
    private const float m_RequestInternelProtect = 1f;
    private UIGameItemEx2 m_UIItem;
    List<INVENTORY.TInvLocation> m_DataList;
    INVENTORY.TInvLocation m_Data;
    float m_fClickExcuteTime;

    void Awake()
    {
        m_UIItem = base.gameObject.GetComponent<UIGameItemEx2>();
        if (m_UIItem == null)
        {
            m_UIItem = base.gameObject.AddComponent<UIGameItemEx2>();
        }
    }

    bool isDouble = false;

    public override void OnInitItem()
    {
        if (null == m_UIItem)
        {
            return;
        }
        m_UIItem.Clear();
        //获取数据
        m_DataList = FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetSortedList();

        if (m_DataList == null)
            return;
        m_UIItem.SetUIIndex(mIndex);
        m_UIItem.SetOnClicked(OnBagItemClicked);
        m_UIItem.SetOnDoubleClicked(OnBagItemDoubleClicked);
        // Capacity comes from m_CurrType, which PlushWareHouseList sets before it adds these
        // cells.
        InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurrType);
        if (invBase == null)
            return;
        int cout = invBase.GetSlotCount();
        if (mIndex < 0)
        {
            return;
        }
        if (mIndex < m_DataList.Count)
        {
            INVENTORY.TInvLocation loc = m_DataList[mIndex];
            if (null == loc)
            {
                return;
            }
            m_Data = loc;
            m_UIItem.SetMask(false);
            m_UIItem.SetLock(false);
            m_UIItem.SetInfo(loc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }
        else
        {
            m_Data = null;
            m_UIItem.Clear();

            if (mIndex < cout)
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

    public override void SetSelect(bool state)
    {
    }

    #region UI method

    // 点击item触发的方法
    void OnBagItemClicked(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
            return;
        // Writes the same PackageManager selection index that bag cells use.
        FenteDex.Singleton<PackageManager>.GetInstance().m_SelectIndex = this.mIndex;

        if (currentSelect.GetInfo() == null)
        {
            return;
        }
        m_fClickExcuteTime = RealTime.time + 0.25f;
        //展示tips
    }

    void ShowTips()
    {
        if (null == m_UIItem)
        {
            return;
        }
        if (null == m_UIItem.GetInfo())
            return;
        if (isDouble)
        {
            isDouble = false;
            return;
        }
        // Stored so the tooltip's GoToBag button knows which warehouse location to take out.
        FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurrWareLoc = m_Data;
        string[] arrStrSelectAdd = new string[] { "GoToBag" };
        UIToolTipManagerEx.CTipBtnCSS consumeBtnCSS = FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().GetConsumeBtnCSS(arrStrSelectAdd);
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_UIItem.GetInfo(), consumeBtnCSS, ShowTipsType.STT_GoToBag);
    }

    void OnBagItemDoubleClicked(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }
        if (null == m_Data)
        {
            return;
        }
        isDouble = true;

        // Moves the item out using its own inventory type and slot, not m_CurrType.
        T3MsgHandle.MsgItem.SendRepMoveToBagRequest((int)m_Data.InvType, m_Data.Slot);
    }

    void OnDestroy()
    {
        if (null != m_UIItem)
        {
            m_UIItem.Clear();
        }
        m_UIItem = null;
        m_DataList = null;
        m_Data = null;
    }
    #endregion

    #region 重写UI中的Update方法
    protected override void Update()
    {
        base.Update();

        if (m_fClickExcuteTime == 0 || m_fClickExcuteTime > RealTime.time)
            return;

        m_fClickExcuteTime = 0;

        ShowTips();
    }
    #endregion
}
