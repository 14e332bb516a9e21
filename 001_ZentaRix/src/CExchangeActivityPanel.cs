/*
 * Shows a recharge-exchange activity panel with a countdown or no-limit label, the user's avatar
 * preview, a button that goes to charging, and a scrolling list of exchange entries.
 * ShowActivityItem caches the current exchange shop from CClientEventFactory and rebuilds the
 * list. A GEExchangeShop handler, registered in Awake and removed in OnRemove, rebuilds the list
 * from that cache. Each row is a CExchangeItemEx that fills a target item, up to four material
 * slots and a count label from one CExchangeContent. Each row's button opens another window with
 * that content. OnShow and OnClose toggle the avatar open and close listeners.
 */
using Common;
using T3Sheets;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenteDex;
using UnityEngine;

//充值兑换代金卡活动面板
public class CExchangePanel : TempPanelBase
{
    
	/// <summary>
	/// List view whose rows are created as CExchangeItemEx by UpdateExchangeShop; it is cleared and
	/// dropped in OnRemove.
	/// </summary>
	private ExUIListViewTest mActivityList = null;

	private UIButton mGoChargeBtn = null;

    public uint activityId = 0u;
	private UISlicedSprite m_NpcAvaterSp = null;

	private ExUIRichLabel mLabEventTime = null;

	/// <summary>
	/// Cached exchange-shop event, set only by ShowActivityItem. The list rebuild and the per-frame
	/// countdown both read it.
	/// </summary>
	private CExchangeEvent m_IEventBase = null;

	/// <summary>
	/// Rows created by the last rebuild, kept so OnRemove can call Clear on each one.
	/// </summary>
	private List<CExchangeItemEx> m_ExchangeItemList = new List<CExchangeItemEx>();

	/// <summary>
	/// Whether the avatar open and close handlers are registered now. SetEventListen compares
	/// against it, so repeated show or close calls don't add or remove handlers twice.
	/// </summary>
	private bool mEveListen;

	/// <summary>
	/// Looks up child widgets by hierarchy path, wires the charge button and registers the avatar
	/// sprite under "top_up_panel". The GEExchangeShop subscription made here lasts for the panel's
	/// whole lifetime, unlike the avatar events, which follow show and close.
	/// </summary>
	private void Awake()
	{
		GameObject gameObject = base.gameObject;
		this.mGoChargeBtn = ObjectCommon.GetChildUIButton(gameObject, "lv1/b1");
		if (this.mGoChargeBtn != null)
		{
			EventDelegate.Set(this.mGoChargeBtn.onClick, new EventDelegate.Callback(this.OnChargeClick));
		}
		this.mActivityList = ObjectCommon.GetChildExUIListViewTest(gameObject, "lv1/sv/ExUIGrid/ExUIDragPanelContents/mission");
		this.m_NpcAvaterSp = ObjectCommon.GetChildUISlicedSprite(gameObject, "lv0/npc");
		Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(this.m_NpcAvaterSp, "top_up_panel", false);

        this.mLabEventTime = ObjectCommon.GetChildExUIRichLabel(gameObject, "lv0/rl1");
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEExchangeShop, new ClientEventManager.VoidDelegate(this.OnExchangeShop));
	}

	/// <summary>
	/// Runs every frame so the countdown label keeps up with server time.
	/// </summary>
	private void Update()
	{
        UpdateActivityTime();
	}

	public override void OnShow(object showParam = null)
	{
		this.SetEventListen(true);
		this.FlushAvater();
	}

	public override void OnClose()
	{
		this.SetEventListen(false);
	}

    /// <summary>
    /// Releases the rows and widget references and unregisters the GEExchangeShop handler added in
    /// Awake. Removal builds a new delegate for the same method, as the add did.
    /// </summary>
    public override void OnRemove()
	{
		if (this.mActivityList != null)
		{
			this.mActivityList.Clear();
			this.mActivityList = null;
		}
		this.m_NpcAvaterSp = null;
		if (this.m_ExchangeItemList != null)
		{
			for (int i = 0; i < this.m_ExchangeItemList.Count; i++)
			{
				if (this.m_ExchangeItemList[i] != null)
				{
					this.m_ExchangeItemList[i].Clear();
				}
			}
			this.m_ExchangeItemList.Clear();
		}
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEExchangeShop, new ClientEventManager.VoidDelegate(this.OnExchangeShop));
	}

	/// <summary>
	/// Does nothing when there is no ChargeManager instance. Otherwise it starts charging, then
	/// closes this panel back to the previous window.
	/// </summary>
	private void OnChargeClick()
	{
		if (Singleton<ChargeManager>.GetInstance() == null)
		{
			return;
		}
        Singleton<ChargeManager>.GetInstance().Go2Charge();

        GameUIManager.instance.CloseWindowToRollback("top_up_panel");
	}

    /// <summary>
    /// Sets the label once per rebuild: empty when there is no CExchangeEx, and the "NoLimit"
    /// string when the event is unlimited. For timed events it leaves the text untouched, because
    /// UpdateActivityTime rewrites it every frame.
    /// </summary>
    private void FlushEventTime(CExchangeEx exchangeEx)
    {
        if (this.mLabEventTime == null)
        {
            return;
        }
        if (exchangeEx == null)
        {
            this.mLabEventTime.text = string.Empty;
            return;
        }
        if (exchangeEx.mIsUnlimitTime == 0)
        {
            return;
        }
        this.mLabEventTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
    }

    /// <summary>
    /// Counts down only for timed events; unlimited ones keep the text FlushEventTime set. The
    /// remaining time is end time minus server time: with end 1000 and now 940, a 60-second
    /// countdown is shown. Once now reaches the end, the "ActivityTimeOver" string is shown
    /// instead.
    /// </summary>
    private void UpdateActivityTime()
    {
        if (mLabEventTime == null || m_IEventBase == null) return;

        if (m_IEventBase.mIsUnlimitTime != 0)
        {
            return;
        }

        uint rtime = (uint)m_IEventBase.mEndTime - ClientCommon.GetServerCurTime();
        if ((uint)m_IEventBase.mEndTime <= ClientCommon.GetServerCurTime())
        {
            mLabEventTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver");
            return;
        }

        mLabEventTime.text = ClientRTextSupport.GetCountDownRTextEx3((float)rtime);
    }

	/// <summary>
	/// Builds the avatar preview into the sprite; it is skipped when the sprite wasn't found in
	/// Awake.
	/// </summary>
	private void FlushAvater()
	{
		if (this.m_NpcAvaterSp != null)
		{
			Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget, true, true);
			Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(this.m_NpcAvaterSp);
		}
	}

	/// <summary>
	/// Adds or removes the GEOpenAvatar and GECloseAvatar handlers as a pair. A call matching the
	/// current state returns early.
	/// </summary>
	private void SetEventListen(bool bListen)
	{
		if (bListen == this.mEveListen)
		{
			return;
		}
		if (bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOpenAvatar, new ClientEventManager.VoidDelegate(this.OnOpenAvatar));
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GECloseAvatar, new ClientEventManager.VoidDelegate(this.OnCloseAvatar));
		}
		else
		{
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOpenAvatar, new ClientEventManager.VoidDelegate(this.OnOpenAvatar));
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GECloseAvatar, new ClientEventManager.VoidDelegate(this.OnCloseAvatar));
		}
		this.mEveListen = bListen;
	}

	/// <summary>
	/// Shows the sprite again and rebuilds the preview, with the same steps as FlushAvater.
	/// </summary>
	private void OnOpenAvatar(ClientEvent eve)
	{
		if (this.m_NpcAvaterSp != null)
		{
			this.m_NpcAvaterSp.gameObject.SetActive(true);
			Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget, true, true);
			Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(this.m_NpcAvaterSp);
		}
	}

	/// <summary>
	/// Only hides the sprite; the preview is rebuilt when GEOpenAvatar arrives.
	/// </summary>
	private void OnCloseAvatar(ClientEvent eve)
	{
		if (this.m_NpcAvaterSp != null)
		{
			this.m_NpcAvaterSp.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Entry point for filling the panel. If the factory has no exchange shop, the cache becomes
	/// null and the current list is left as it is.
	/// </summary>
	public void ShowActivityItem()
	{
        this.m_IEventBase = Singleton<CClientEventFactory>.GetInstance().m_ExchangeShop;
	    if (this.m_IEventBase == null)
	    {
	        return;
	    }
        this.UpdateExchangeShop();
	}

	/// <summary>
	/// Rebuilds the list from scratch: it clears the list view and sets the time label. It then
	/// asks the factory for a re-sorted list of the content and adds one row per non-null entry. A
	/// shop that isn't a CExchangeEx, or has no content, leaves the list empty.
	/// </summary>
	private void UpdateExchangeShop()
	{
		if (this.mActivityList == null)
		{
			return;
		}
		this.mActivityList.Clear();
		if (this.m_IEventBase == null)
		{
			this.FlushEventTime(null);
			return;
		}
		CExchangeEx exchangeEx = this.m_IEventBase as CExchangeEx;
		this.FlushEventTime(exchangeEx);
		CExchangeEx exchangeEx2 = this.m_IEventBase as CExchangeEx;
		if (exchangeEx2 == null || exchangeEx2.mContent == null)
		{
			return;
		}
		if (this.m_ExchangeItemList != null)
		{
			this.m_ExchangeItemList.Clear();
		}
		List<CExchangeContent> exchangeReSortList = Singleton<CClientEventFactory>.GetInstance().GetExchangeReSortList(exchangeEx2.mContent);
		if (exchangeReSortList == null)
		{
			return;
		}
		// Rows are added only for non-null entries, but each row gets its position in the sorted
		// list as index. Skipped nulls therefore leave gaps, e.g. entries 0 and 2 give indices 0
		// and 2.
		for (int b = 0; b < exchangeReSortList.Count; b++)
		{
			if (exchangeReSortList[(int)b] != null)
			{
				CExchangeItemEx cexchangeItemEx = this.mActivityList.AddElmToList<CExchangeItemEx>();
				if (cexchangeItemEx != null)
				{
					cexchangeItemEx.SetInfo(exchangeReSortList[(int)b], (int)b);
					if (this.m_ExchangeItemList != null)
					{
						this.m_ExchangeItemList.Add(cexchangeItemEx);
					}
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds from the cached event without reading the factory again. A shop replaced in the
	/// factory appears only after ShowActivityItem runs.
	/// </summary>
	private void OnExchangeShop(ClientEvent eve)
	{
		this.UpdateExchangeShop();
	}
}

/// <summary>
/// One exchange row: a target item in child "it4", material slots "it0" to "it3", a title, a count
/// label and an exchange button. Init must run before SetInfo, because SetInfo draws into the slot
/// components that Init finds or adds.
/// </summary>
internal class CExchangeItemEx : EXUIListItemTest
{
	public GameObject m_Obj = null;

	private ExUIRichLabel m_Title = null;

	/// <summary>
	/// Fixed four material slots matching children it0 to it3. Materials at index 4 and beyond are
	/// skipped by SetInfo.
	/// </summary>
	private GameObject[] m_Materials = new GameObject[4];

	private UIGameItemEx2[] m_MaterialItems = new UIGameItemEx2[4];

	private GameObject m_Target = null;

	private UIGameItemEx2 m_TargetItems = null;

	private UILabel m_Num = null;

	private int m_CanExChangeMaxNum = 0;

	private CExchangeContent mContent = null;

	/// <summary>
	/// Passed by reference to the inventory count lookup for each non-money material; Clear resets
	/// it to 0.
	/// </summary>
	private int mCurEnchantLv = 0;

	/// <summary>
	/// Ensures each slot GameObject has a UIGameItemEx2, adding one if absent. Slots whose child
	/// isn't found stay null and are skipped later; the title and count text start empty.
	/// </summary>
	public override void Init(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		base.Init(obj);
		this.m_Obj = obj;
		this.m_Title = ObjectCommon.GetChildRichLabel(this.m_Obj, "rl1");
		if (this.m_Title != null)
		{
			this.m_Title.text = string.Empty;
		}
		this.m_Num = ObjectCommon.GetChildUILabel(this.m_Obj, "num");
		if (this.m_Num != null)
		{
			this.m_Num.text = string.Empty;
		}
		this.m_Target = ObjectCommon.GetChild(this.m_Obj, "it4", false);
		if (this.m_Target != null)
		{
			this.m_TargetItems = this.m_Target.GetComponent<UIGameItemEx2>();
			if (this.m_TargetItems == null)
			{
				this.m_TargetItems = this.m_Target.AddComponent<UIGameItemEx2>();
			}
		}
		for (int i = 0; i < 4; i++)
		{
			// Bounds both arrays, so the loop can't index past either one if their sizes change.
			if (i < this.m_Materials.Length && i < this.m_MaterialItems.Length)
			{
				this.m_Materials[i] = ObjectCommon.GetChild(this.m_Obj, "it" + i, false);
				if (this.m_Materials[i] != null)
				{
					this.m_MaterialItems[i] = this.m_Materials[i].GetComponent<UIGameItemEx2>();
					if (this.m_MaterialItems[i] == null)
					{
						this.m_MaterialItems[i] = this.m_Materials[i].AddComponent<UIGameItemEx2>();
					}
				}
			}
		}
		#region 热更兑换商店
        // Wires b_ok to open the exchange window for this row's content.
        UIButton childUIButton = ObjectCommon.GetChildUIButton(this.m_Obj, "b_ok");
        if (childUIButton != null)
        {
            EventDelegate.Set(childUIButton.onClick, new EventDelegate.Callback(this.OnClickExchangeBtn));
        }
        #endregion
	}

	/// <summary>
	/// Drops the widget references and clears each slot component, then sets both arrays to null.
	/// SetInfo on a cleared row therefore stops before drawing anything, since the target slot is
	/// gone.
	/// </summary>
	public void Clear()
	{
		this.m_Obj = null;
		this.m_Title = null;
		if (this.m_Materials != null)
		{
			Array.Clear(this.m_Materials, 0, this.m_Materials.Length);
			this.m_Materials = null;
		}
		if (this.m_MaterialItems != null)
		{
			for (int i = 0; i < this.m_MaterialItems.Length; i++)
			{
				if (!(this.m_MaterialItems[i] == null))
				{
					this.m_MaterialItems[i].Clear();
				}
			}
			Array.Clear(this.m_MaterialItems, 0, this.m_MaterialItems.Length);
			this.m_MaterialItems = null;
		}
		this.m_Target = null;
		this.m_TargetItems = null;
        this.mCurEnchantLv = 0;
	}

	/// <summary>
	/// Hides and clears every slot, then redraws from content. The first exchange good fills the
	/// target slot, and each material fills the slot at its own index. It returns with all slots
	/// hidden when there is no first good or no target slot.
	/// </summary>
	public void SetInfo(CExchangeContent content, int index)
	{
		if (content == null)
		{
			return;
		}
        this.mContent = content;
		this.ClearUIItems();
		if (content.m_ExchangeGoodsList == null || content.m_ExchangeGoodsList.Count <= 0 || content.m_ExchangeGoodsList[0] == null || this.m_TargetItems == null)
		{
			return;
		}
		ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(content.m_ExchangeGoodsList[0].m_SheetName);
		if (itemSheet != null && this.m_TargetItems != null)
		{
			this.m_TargetItems.SetSheet(itemSheet, content.m_ExchangeGoodsList[0].count, true);
		}
		if (content.m_ItemList == null || this.m_MaterialItems == null)
		{
			return;
		}
		ItemSheet itemSheet2 = null;
		for (int i = 0; i < content.m_ItemList.Count; i++)
		{
			if (content.m_ItemList[i] != null)
			{
				if (i >= this.m_MaterialItems.Length || this.m_MaterialItems[i] == null)
				{
					continue;
				}
				itemSheet2 = Singleton<SheetManager>.GetInstance().GetItemSheet(content.m_ItemList[i].m_SheetName);
				if (itemSheet2 != null)
				{
					bool flag = false;
					// Money materials are drawn with the required count only. Other materials also
					// get the bag count that the inventory lookup returns.
					flag = Singleton<MoneyManger>.GetInstance().IsMoneySheet(content.m_ItemList[i].m_SheetName);
					int itemCount = 0;
					if (flag)
					{
						itemCount = Singleton<MoneyManger>.GetInstance().GetMoneyNumBySheet(content.m_ItemList[i].m_SheetName);
					this.m_MaterialItems[i].SetSheet(itemSheet2, content.m_ItemList[i].count, true);
					}
					else
					{
						itemCount = Singleton<PlayerInvManager>.GetInstance().GetItemCountExAndEnchantLv(content.m_ItemList[i].m_SheetName, ref this.mCurEnchantLv, TItemAssemble.enBag, false);
                        this.m_MaterialItems[i].SetSheet(itemSheet2, itemCount, content.m_ItemList[i].count, true);
					}
				}
			}
		}
		// When m_LeftExchangeNum is positive, the label shows "had/left" prefixed by the server,
		// camp or self limit string. These are checked in that order, and the first positive limit
		// wins. Example: had 2, left 5 and only a camp limit give the camp string then "2/5". Zero
		// or negative shows nothing.
		if (this.m_Num != null)
		{
			if (content.m_LeftExchangeNum > 0)
			{
				if (content.m_MaxServerExchangeNum > 0)
				{
					this.m_Num.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MaxServerExchangeNum") + string.Format("{0}/{1}", content.m_HadExchangeNum, content.m_LeftExchangeNum);
				}
				else if (content.m_MaxCampExchangeNum > 0)
				{
					this.m_Num.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MaxCampExchangeNum") + string.Format("{0}/{1}", content.m_HadExchangeNum, content.m_LeftExchangeNum);
				}
				else if (content.m_MaxSelfExchangeNum > 0)
				{
					this.m_Num.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MaxSelfExchangeNum") + string.Format("{0}/{1}", content.m_HadExchangeNum, content.m_LeftExchangeNum);
				}
				else
				{
					this.m_Num.text = string.Format("{0}/{1}", content.m_HadExchangeNum, content.m_LeftExchangeNum);
				}
			}
			else
			{
				this.m_Num.text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Clears and hides the target and every material slot, so a reused row shows no stale items.
	/// </summary>
	private void ClearUIItems()
	{
		if (this.m_MaterialItems != null)
		{
			for (int i = 0; i < this.m_MaterialItems.Length; i++)
			{
				if (!(this.m_MaterialItems[i] == null))
				{
					this.m_MaterialItems[i].Clear();
					this.m_MaterialItems[i].gameObject.SetActive(false);
				}
			}
		}
		if (this.m_TargetItems != null)
		{
			this.m_TargetItems.Clear();
			this.m_TargetItems.gameObject.SetActive(false);
		}
	}

    #region 热更兑换商店
    /// <summary>
    /// Opens "exchange_mount_panel" with this row's content as the show parameter; it does nothing
    /// before SetInfo has run.
    /// </summary>
    private void OnClickExchangeBtn()
    {
        if (this.mContent == null)
        {
            return;
        }

		GameUIManager.instance.ShowWindow("exchange_mount_panel", true, mContent, null);
    }

   
    /// <summary>
    /// Sends an exchange request for one unit of this row's good in the current shop. It needs both
    /// the content and a factory exchange shop.
    /// </summary>
    private void OnSure()
    {
        if (this.mContent == null || Singleton<CClientEventFactory>.GetInstance().m_ExchangeShop == null)
        {
            return;
        }
		T3MsgHandle.MsgActivity.SendExchangeShopRequest(this.mContent.m_GoodId, Singleton<CClientEventFactory>.GetInstance().m_ExchangeShop.mShopID, 1);
    }
    #endregion
}
