/*
 * Drives the warehouse window: a bag list and a warehouse list side by side, page buttons that
 * choose which warehouse inventory is shown, and labels for used/total slots and the warehouse
 * expiry time. Awake binds the child widgets; OnShow sets up the page buttons, rebuilds the
 * current warehouse page and the bag list, then subscribes to item events until OnClose. The
 * selected warehouse is shared through WareHouseManager.m_CurrType, which PlushWareHouseList
 * writes and the count, expiry and list-cell code read. Item add, remove and slot events call
 * ChangeAllItem on both lists, while page changes and a successful warehouse change clear and
 * refill the warehouse list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PROTOCOL;
using Games.Item;
using Games.Core;
using Games.GlobeDefine;
using FenteDex;

public class CWareHousePanel : GameUIPanelBase
{
	UIButton mCloseBtn;
	/// <summary>
	/// One wrapper per page button; entry i stands for inventory enRepSlot0 + i. Built in Awake and
	/// released in OnRemove.
	/// </summary>
	List<WareHousePropSlot> m_WareHousePageItems;
	UIListView mWareHouseListView;
    UILabel mWareHouseNumLabel;
    UIListView mBagListView;
    UILabel mBagNum;
    UILabel m_DeadLineTimeLabel;

	/// <summary>
	/// True while the event handlers are registered, so SetEventListen can skip calls that would
	/// add or remove them a second time.
	/// </summary>
	bool mEveListen = false;

    readonly int mWareHousePageBtnNum = 5;
    /// <summary>
    /// Seconds gathered since Update last refreshed the expiry label.
    /// </summary>
    float m_ExpirationUpdateTime = 0f;

    /// <summary>
    /// Inventory value of the warehouse page on screen, stored as an int. It starts at the first
    /// warehouse and is kept across close and reopen, so OnShow returns to the last page.
    /// </summary>
    int m_CurWareSlotIndex = (int)INVENTORY.TInventory.enRepSlot0;
	#region mono method

	/// <summary>
	/// Widgets are found by fixed child paths; a path that is not found leaves its field null, and
	/// the refresh methods check for that.
	/// </summary>
	void Awake()
	{
		GameObject Anchor = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if(Anchor != null)
        {
            // 包裹区
            mBagNum = ObjectCommon.GetChildUILabel(Anchor, "Pack/l2");
            UIButton helpBtn = ObjectCommon.GetChildUIButton(Anchor, "Pack/b_help");
            if (helpBtn != null)
            {
                EventDelegate.Set(helpBtn.onClick, OnClickHelpBtn);
            }

			mBagListView = ObjectCommon.GetChildUIListView(Anchor, "Pack/list/ListView");

            //仓库区
            GameObject WareHouse = ObjectCommon.GetChild(Anchor, "Pack1", false);
            if (WareHouse != null)
            {
                mWareHouseNumLabel = ObjectCommon.GetChildUILabel(WareHouse, "l1");
                if(mWareHouseNumLabel != null)
                {
                    mWareHouseNumLabel.text = string.Empty;
                }
				mWareHouseListView = ObjectCommon.GetChildUIListView(WareHouse, "list1/ListView");

                // A slot is created and added for each index even when its button is not found, so
                // the list keeps five entries in button order and InitComponent then receives
                // null.
                m_WareHousePageItems = new List<WareHousePropSlot>();
		        GameObject wareBtn = null;
				for (int i=0; i<mWareHousePageBtnNum; i++)
				{
					string szBtnName = string.Format("Btn{0}", i);
					wareBtn = ObjectCommon.GetChild(WareHouse, szBtnName, false);
					WareHousePropSlot wareSlot = new WareHousePropSlot();
					wareSlot.InitComponent(wareBtn);
					m_WareHousePageItems.Add(wareSlot);
				}
                UIButton button = ObjectCommon.GetChildUIButton(WareHouse, "B_change");
                if (button != null)
                {
                    EventDelegate.Set(button.onClick, OnChangeWareBtn);
                }
                m_DeadLineTimeLabel = ObjectCommon.GetChildUILabel(WareHouse, "l2");
                if (m_DeadLineTimeLabel != null)
                    m_DeadLineTimeLabel.text = string.Empty;
            }
        }
		mCloseBtn = ObjectCommon.GetChildUIButton(this.gameObject, "trAnchor/Btn0");
		if (mCloseBtn != null)
		{
            EventDelegate.Set(mCloseBtn.onClick, OnCloseHandle);
		}

        // The balance component is added to trAnchor only when it is not already there.
        GameObject FillObject = ObjectCommon.GetChild(this.gameObject, "trAnchor", false);
        if (FillObject != null)
        {
            CUserBalancePanel comp = FillObject.GetComponent<CUserBalancePanel>();
            if (comp == null)
                comp = FillObject.AddComponent<CUserBalancePanel>();
        }
    }

	/// <summary>
	/// Order matters: the page buttons are set up first, then WareHousePageHandle sets the
	/// warehouse type that the counts and warehouse cells read, then the bag list is rebuilt, and
	/// listening starts last.
	/// </summary>
	public override void OnShow(object showParam = null)
	{
		FlushSlotItems();
        WareHousePageHandle(m_CurWareSlotIndex);
        PlushPackageList();
		SetEventListen(true);
	}

	public override void OnClose()
	{
		// Resets the selection index that list cells write on click, so the next opening starts
		// from 0.
		FenteDex.Singleton<PackageManager>.GetInstance().m_SelectIndex = 0;

		SetEventListen(false);  //窗口关闭是取消侦听
    }

    /// <summary>
    /// Throttles the expiry refresh. With an interval of 1 s and 0.4 s frames, the label updates on
    /// the third frame at 1.2 s, and the counter restarts at 0, which drops the extra 0.2 s.
    /// </summary>
    void Update()
    {
        m_ExpirationUpdateTime += Time.deltaTime;
        if(m_ExpirationUpdateTime >= xyjClient.Setting.RepCheckUpateTime)
        {
            FlushExpriationTime();
            m_ExpirationUpdateTime = 0;
        }
    }

	public override void OnRemove()
	{
		mCloseBtn = null;

		// RemoveUI runs on each page slot before its reference is cleared.
		if (m_WareHousePageItems != null)
		{
			for (int i=0; i<m_WareHousePageItems.Count; i++)
			{
				if (m_WareHousePageItems[i] == null)
					continue;

				m_WareHousePageItems[i].RemoveUI();

				m_WareHousePageItems[i] = null;
			}
		}
		m_WareHousePageItems = null;

		mWareHouseListView = null;

        mWareHouseNumLabel = null;

        mBagListView = null;

        m_DeadLineTimeLabel = null;
        mBagNum = null;
    }

	public override void GetRollbackdata(ref object data)
	{
		
	}
	#endregion
    
	//监听关闭
	void SetEventListen(bool bListen)
	{
		// A call with the current state does nothing; for example, two OnShow calls without an
		// OnClose between them register the handlers once.
		if (bListen == mEveListen)
			return;

		if (bListen)
		{
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, OnEVEItemAdd);
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemRemove, OnEVEItemRemove);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemSlotUpdate, OnItemSlotUpdate);
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.WarehouseSlotItemClick, OnSlotItemClick);
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEChangeRepSuccess, OnChangeRepSuccess);
			mEveListen = true;
		}
		else
		{
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, OnEVEItemAdd);
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemRemove, OnEVEItemRemove);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemSlotUpdate, OnItemSlotUpdate);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.WarehouseSlotItemClick, OnSlotItemClick);
			FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEChangeRepSuccess, OnChangeRepSuccess);
			mEveListen = false;
		}
	}

	#region method
	void FlushSlotItems()
	{
		if (m_WareHousePageItems == null)
			return;

        // Page button i is bound to inventory enRepSlot0 + i and shown only while i is below this
        // count. With a count of 3, buttons 0–2 are shown and 3–4 are hidden.
        int repNum = FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetRepCount();
		for (int i=0; i<m_WareHousePageItems.Count; i++)
		{
			if (m_WareHousePageItems[i] == null)
				continue;

			m_WareHousePageItems[i].InitValue((INVENTORY.TInventory)(i + (int)INVENTORY.TInventory.enRepSlot0));
            m_WareHousePageItems[i].SetActive(i < repNum);
		}
	}

    void FlushPackageList()
    {
        // Refresh used by item events: PackageManager's item list is reloaded, both list views get
        // ChangeAllItem instead of being cleared and refilled as in PlushPackageList, and then the
        // counts and expiry label are updated.
        FenteDex.Singleton<PackageManager>.GetInstance().SetItemList(TBagTabType.EBT_All);
        if (mBagListView != null)
        {
            mBagListView.ChangeAllItem();
        }
        if(mWareHouseListView != null)
        {
            mWareHouseListView.ChangeAllItem();
        }

		SetNum();
    }

    void SetNum()
    {
        FlushBagNum();
        FlushRepNum();
        FlushExpriationTime();

    }

    void FlushBagNum()
    {
        // Writes used/capacity for the bag, where used is the number of sorted item locations and
        // capacity is GetSlotCount. For example, 12 items in 40 slots gives "12/40", and no list
        // gives "0/40". If the bag inventory is missing, the label is left unchanged.
        InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        if (invBase == null)
            return;
        int maxSlotCout = invBase.GetSlotCount();

		List<INVENTORY.TInvLocation> sortedList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enBag, null);
        if(sortedList == null)
        {
            if (mBagNum != null)
            {
                mBagNum.text = string.Format("{0}/{1}", 0, maxSlotCout);
            }
            return;
        }
        if(mBagNum != null)
        {
            mBagNum.text = string.Format("{0}/{1}", sortedList.Count, maxSlotCout);
        }
    }

	void FlushRepNum()
    {
        // Same format as FlushBagNum, but for the warehouse in m_CurrType, so it must run after
        // that type has been set.
        InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurrType);
        if (invBase == null)
            return;
        int maxSlotCout = invBase.GetSlotCount();

        List<INVENTORY.TInvLocation> sortedList = FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetSortedList();
		if (sortedList == null)
		{
			if (mWareHouseNumLabel != null)
			{
				mWareHouseNumLabel.text = string.Format("{0}/{1}", 0, maxSlotCout);
			}
			return;
		}
		if(mWareHouseNumLabel != null)
        {
			mWareHouseNumLabel.text = string.Format("{0}/{1}", sortedList.Count, maxSlotCout);
        }
        
    }

    void FlushExpriationTime()
    {
        // Shows the expiry of the current warehouse's own item slot: red when GetExpirationState
        // returns 0 and the normal text colour otherwise. Without that slot the text is emptied
        // but the colour is left as it was.
        if (m_DeadLineTimeLabel == null) return;

        InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurrType);
        if (invBase == null)
            return;
        GameItemSlot rep = invBase.GetRepItemSlot();

        if (rep != null)
        {
            m_DeadLineTimeLabel.color = (0 == FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetExpirationState(rep.GetExpirtedTime())) ? PkgSetting.BgRed : PkgSetting.MainText; 
            m_DeadLineTimeLabel.text = FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().GetExpirationStr(rep.GetExpirtedTime());
        }
        else
            m_DeadLineTimeLabel.text = string.Empty;
    }

    void PlushPackageList()
    {
        // Rebuilds the bag list with one cell for each GetSlotMaxCount slot, so slots beyond the
        // current slot count also get cells, which WareHouseBagItem shows as locked. The list is
        // cleared before the inventory check, so a missing bag inventory leaves it empty.
        FenteDex.Singleton<PackageManager>.GetInstance().SetItemList(TBagTabType.EBT_All);

        if (mBagListView == null)
            return;
        mBagListView.Clear();
        InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        if (invBase == null)
            return;
        int invSlotMaxCount = invBase.GetSlotMaxCount();
        mBagListView.AddItem<WareHouseBagItem>(invSlotMaxCount, false);
        FlushBagNum();
    }

    void PlushWareHouseList(INVENTORY.TInventory type)
    {
        // Only inventories from enRepSlot0 to enRepSlot11 are accepted; any other value leaves the
        // page and m_CurrType untouched.
        if ((type > INVENTORY.TInventory.enRepSlot11) || (type < INVENTORY.TInventory.enRepSlot0))
            return;
        if (mWareHouseListView == null)
            return;
        // Set before the cells are added and the counts refreshed, because WareHouseHouseItem,
        // FlushRepNum and FlushExpriationTime all read this type.
        FenteDex.Singleton<FenteDex.WareHouseManager>.GetInstance().m_CurrType = type;
        mWareHouseListView.Clear();
        InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(type);
        if (invBase == null)
            return;
        int invSlotMaxCount = invBase.GetSlotMaxCount();
        mWareHouseListView.AddItem<WareHouseHouseItem>(invSlotMaxCount, false);
        FlushRepNum();
        FlushExpriationTime();
    }
    #endregion

    #region UI中物体的方法
    public void SetIndexBtnEvent(UIButton btn, EventDelegate.CallbackByParameter callback, int index)
    {
        if (btn == null) return;
        // The callback receives index as its parameter.
        EventDelegate.Set(btn.onClick, callback, index);
    }

    void OnCloseHandle()
    {
        GameUIManager.instance.CloseWindowToRollback("warehouse_panel");
    }

    void OnChangeWareBtn()
    {
        GameUIManager.instance.ShowWindow("change_wh_panel", true, null, null);
    }

    void OnClickHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("warehouse_panel", 0);
    }
    #endregion

    //仓库选择界面
    public void WareHousePageHandle(int index)
    {
        // The page is remembered so that OnShow and OnChangeRepSuccess rebuild the same one; then
        // the list is refilled and the matching button highlighted.
        m_CurWareSlotIndex = index;
        PlushWareHouseList((INVENTORY.TInventory)index);
        SetRepSlotSelect(index);
    }

    void SetRepSlotSelect(int index)
    {
        if (m_WareHousePageItems == null)
            return;
        for (int i = 0; i < m_WareHousePageItems.Count; ++i)
        {
            if (m_WareHousePageItems[i] == null)
                continue;
            // Button i is selected when index equals enRepSlot0 + i, the same mapping
            // FlushSlotItems uses.
            m_WareHousePageItems[i].SetSelect(index == i + (int)INVENTORY.TInventory.enRepSlot0);
        }
    }

    #region 广播事件
    void OnEVEItemAdd(ClientEvent eve)
    {
        // Add, remove and slot update events all run this same refresh.
        FlushPackageList();
    }

    void OnEVEItemRemove(ClientEvent eve)
    {
        FlushPackageList();
    }

    void OnItemSlotUpdate(ClientEvent eve)
    {
        FlushPackageList();
    }

    void OnSlotItemClick(ClientEvent eve)
    {
        if(null == eve)
        {
            return;
        }
        // The first event parameter is passed on as the page's inventory value; with no
        // parameters, 0 is passed on as is.
        int indexPage = 0;
		if (eve.GetParametersCout() > 0)
			eve.GetParameterInt32(ref indexPage, 0);
        WareHousePageHandle(indexPage);
    }

	//修理仓库完成
	void OnChangeRepSuccess(ClientEvent eve)
	{
		// Button visibility is worked out again from the current warehouse count before the
		// remembered page is rebuilt with its list, count and expiry.
		FlushSlotItems();
		WareHousePageHandle(m_CurWareSlotIndex);
	}
#endregion
}
