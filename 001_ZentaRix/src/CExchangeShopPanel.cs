/*
 * Runs the exchange shop window: a tab list of shops beside the chosen shop's exchange rows.
 * OnShow reads an optional shop id from the first string of a List<string>, requests the shop list
 * and subscribes to two events. GEExchangeShopName rebuilds the tabs from ExchangeShopManager, and
 * the selected tab asks for that shop's details. GEExchangeShop then caches the factory's exchange
 * shop and rebuilds the rows as CExchangeItemEx.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Common;
using ZentaRix;
using FenteDex;
using UnityEngine;

public class CExchangeShopPanel : GameUIPanelBase
{
	private ExUIListViewTest m_TabList = null;

	private ExUIListViewTest m_ShopItemList = null;

	private UISlicedSprite m_NpcAvaterSp = null;

	private ExUIRichLabel mLabEventTime = null;

	/// <summary>
	/// Shop to select when the tabs are built, where 0 means the first tab. It is reset on each
	/// OnShow.
	/// </summary>
	private int m_ShopID = 0;

	private CExchangeEvent m_IEventBase = null;

	private List<CExchangeItemEx> m_ExchangeItemList = new List<CExchangeItemEx>();

	private bool mEveListen;

	/// <summary>
	/// Finds the shop widgets under "Anchor/Window" and the tab list under "rAnchor". It ensures
	/// "trAnchor" carries a CUserBalancePanel, adding one if missing, and wires the close button.
	/// No event is registered here.
	/// </summary>
	private void Awake()
	{
		GameObject child = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
		if (child != null)
		{
			this.m_NpcAvaterSp = ObjectCommon.GetChildUISlicedSprite(child, "exchange/lv0/npc");
			Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(this.m_NpcAvaterSp, "exchange_shop_panel", false);
			this.mLabEventTime = ObjectCommon.GetChildExUIRichLabel(child, "exchange/lv0/rl1");
			this.m_ShopItemList = ObjectCommon.GetChildExUIListViewTest(child, "exchange/lv1/sv/ExUIGrid/ExUIDragPanelContents/mission");
		}
		this.m_TabList = ObjectCommon.GetChildExUIListViewTest(base.gameObject, "rAnchor/sv/ExUIGrid/ExUIDragPanelContents/mission");
		GameObject child2 = ObjectCommon.GetChild(base.gameObject, "trAnchor", false);
		if (child2 != null)
		{
			CUserBalancePanel cuserBalancePanel = child2.GetComponent<CUserBalancePanel>();
			if (cuserBalancePanel == null)
			{
				cuserBalancePanel = child2.AddComponent<CUserBalancePanel>();
			}
		}
		UIButton childUIButton = ObjectCommon.GetChildUIButton(base.gameObject, "trAnchor/Btn0");
		if (childUIButton != null)
		{
			EventDelegate.Set(childUIButton.onClick, new EventDelegate.Callback(this.OnClickCloseBtn));
		}
	}

	public override void OnShow(object showParam = null)
	{
		this.m_ShopID = 0;
		// A list whose first string is "12" selects shop 12. A non-numeric string, an empty list
		// or another parameter type keeps 0.
		if (showParam != null)
		{
			List<string> list = showParam as List<string>;
			if (list != null && list.Count > 0)
			{
				int num = 0;
				bool flag = int.TryParse(list[0], out num);
				if (flag)
				{
					this.m_ShopID = num;
				}
			}
		}
		// Tabs are built only when GEExchangeShopName fires, which ExchangeShopManager raises
		// after storing a shop list.
		T3MsgHandle.MsgActivity.SendExchangeShopListRequest();
		this.FlushAvater();
		this.SetEventListen(true);
	}

	public override void OnClose()
	{
		this.SetEventListen(false);
	}

      

	/// <summary>
	/// Drops references and clears the rows; the event handlers are removed by OnClose, not here.
	/// </summary>
	public override void OnRemove()
	{
		this.m_TabList = null;
		this.m_ShopItemList = null;
		this.m_NpcAvaterSp = null;
		this.mLabEventTime = null;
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
	}

	public override void GetRollbackdata(ref object data)
	{
	}


	/// <summary>
	/// Adds or removes the GEExchangeShopName and GEExchangeShop handlers as a pair. mEveListen
	/// keeps them from being registered twice.
	/// </summary>
	private void SetEventListen(bool bListen)
	{
		if (bListen == this.mEveListen)
		{
			return;
		}
		if (bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEExchangeShopName, new ClientEventManager.VoidDelegate(this.OnExchangeShopName));
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEExchangeShop, new ClientEventManager.VoidDelegate(this.OnExchangeShop));
			this.mEveListen = true;
		}
		else
		{
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEExchangeShopName, new ClientEventManager.VoidDelegate(this.OnExchangeShopName));
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEExchangeShop, new ClientEventManager.VoidDelegate(this.OnExchangeShop));
			this.mEveListen = false;
		}
	}

	/// <summary>
	/// The avatar comes from NpcAvaterManager under this panel's name rather than from a user
	/// avatar preview.
	/// </summary>
	private void FlushAvater()
	{
		if (this.m_NpcAvaterSp != null)
		{
			Singleton<NpcAvaterManager>.GetInstance().SetAvaterUI(this.m_NpcAvaterSp, "exchange_shop_panel", -1, -1);
		}
	}

	//兑换列表
	private void UpdateExchangeShop()
	{
		// Clears the rows and sets the time label, then adds one CExchangeItemEx per non-null
		// entry of the factory's re-sorted content.
		if (this.m_ShopItemList == null)
		{
			return;
		}
		this.m_ShopItemList.Clear();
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
		if (exchangeReSortList == null)
		{
			return;
		}
		for (int b = 0; b < exchangeReSortList.Count; b += 1)
		{
			if (exchangeReSortList[(int)b] != null)
			{
				CExchangeItemEx cexchangeItemEx = this.m_ShopItemList.AddElmToList<CExchangeItemEx>();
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
    
	//兑换商店标签
    private void UpdateExchangeShopTab()
	{
		// With no requested shop, the first tab is pressed. Otherwise only the tab whose shop_id
		// equals m_ShopID is pressed. If none match, no tab is pressed, e.g. m_ShopID 7 with shops
		// 3 and 5.
		if (this.m_TabList == null)
		{
			return;
		}
		this.m_TabList.Clear();
		List<PBMsgExchangeShopName> shopNamelist = Singleton<ExchangeShopManager>.GetInstance().m_ExchangeShopNamelist;
		if (shopNamelist == null)
		{
			return;
		}
		for (byte b = 0; b < shopNamelist.Count; b += 1)
		{
			if (shopNamelist[(int)b] != null)
			{
				CExchangeTabItem cexchangeTabItem = this.m_TabList.AddElmToList<CExchangeTabItem>();
				if (cexchangeTabItem != null)
				{
					if (this.m_ShopID == 0)
					{
						if (b == 0)
						{
							cexchangeTabItem.SetInfo(shopNamelist[(int)b], (int)b, true);
						}
						else
						{
							cexchangeTabItem.SetInfo(shopNamelist[(int)b], (int)b, false);
						}
					}
					else if (this.m_ShopID == shopNamelist[(int)b].shop_id)
					{
						cexchangeTabItem.SetInfo(shopNamelist[(int)b], (int)b, true);
					}
					else
					{
						cexchangeTabItem.SetInfo(shopNamelist[(int)b], (int)b, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Timed events show a fixed range: the local start time, the "to" string, then the local end
	/// time, each as date and time. Unlimited events show "NoLimit", and no event shows an empty
	/// label.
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
			string staticStringVal = T3StringManager.StringManagerParser.instance().GetStaticStringVal("to");
			string startText = string.Empty;
			ClientRTextSupport.GetLocalTimeRTextEx((uint)exchangeEx.mStartTime, ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref startText);
			string endText = string.Empty;
			ClientRTextSupport.GetLocalTimeRTextEx((uint)exchangeEx.mEndTime, ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref endText);
			this.mLabEventTime.text = string.Format("{0} {1} {2}", startText, staticStringVal, endText);
			return;
		}
		this.mLabEventTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoLimit");
	}

	private void OnClickCloseBtn()
	{
		GameUIManager.instance.CloseWindowToRollback("exchange_shop_panel");
	}

	private void OnExchangeShopName(ClientEvent eve)
	{
		this.UpdateExchangeShopTab();
	}

	private void OnExchangeShop(ClientEvent eve)
	{

        this.ShowActivityItem();
	}

	/// <summary>
	/// If the factory has no exchange shop, the cache becomes null and the current rows stay.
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
}

/// <summary>
/// One shop tab with a name label, plus a badge count and red icon that Init and SetInfo keep empty
/// and hidden. Its ExUITab click requests the shop's details.
/// </summary>
internal class CExchangeTabItem : EXUIListItemTest
{
	private UILabel mAwardCount = null;

	private UISprite mRedIcon = null;

	private UILabel mTabLabel = null;

	private ExUITab uiTab = null;

	private PBMsgExchangeShopName m_ShopInfo = null;

	public override void Init(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		base.Init(obj);
		this.mObj = obj;
		this.mTabLabel = ObjectCommon.GetChildUILabel(this.mObj, "rl1");
		this.mAwardCount = ObjectCommon.GetChildUILabel(this.mObj, "prompt/l1");
		if (this.mAwardCount != null)
		{
			this.mAwardCount.text = string.Empty;
		}
		this.mRedIcon = ObjectCommon.GetChildUISprite(this.mObj, "prompt/s1");
		if (this.mRedIcon != null)
		{
			this.mRedIcon.gameObject.SetActive(false);
		}
		this.uiTab = this.mObj.GetComponent<ExUITab>();
		if (this.uiTab != null)
		{
			this.uiTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabClick);
		}
	}

	public override void Reset(GameObject parent)
	{
		if (this.mTabLabel != null)
		{
			this.mTabLabel.text = string.Empty;
		}
		base.Reset(parent);
	}

	/// <summary>
	/// Detaches the click handler before releasing, so a released tab no longer sends requests.
	/// </summary>
	public override void Release()
	{
		if (this.mTabLabel != null)
		{
			this.mTabLabel.text = string.Empty;
		}
		this.mTabLabel = null;
		if (this.uiTab != null)
		{
			this.uiTab.OnClickHandler = null;
		}
		this.uiTab = null;
		base.Release();
	}

	public void Clear()
	{
	}

	/// <summary>
	/// shop_name is used as a key into the static string table. When isPressed is set, a tab that
	/// is already pressed calls OnTabClick directly, so the details request is still sent.
	/// Otherwise the tab is set pressed.
	/// </summary>
	public void SetInfo(PBMsgExchangeShopName shopInfo, int index, bool isPressed)
	{
		if (shopInfo == null)
		{
			return;
		}
		this.m_ShopInfo = shopInfo;
		if (this.mAwardCount != null)
		{
			this.mAwardCount.text = string.Empty;
		}
		if (this.mRedIcon != null)
		{
			this.mRedIcon.gameObject.SetActive(false);
		}
		if (this.mTabLabel != null)
		{
			this.mTabLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(shopInfo.shop_name);
		}
		if (this.uiTab != null && isPressed)
		{
			if (this.uiTab.pressed)
			{
				this.OnTabClick(this.uiTab);
			}
			else
			{
				this.uiTab.pressed = true;
			}
		}
	}

	/// <summary>
	/// Does nothing until SetInfo has stored a shop.
	/// </summary>
	private void OnTabClick(ExUIWidget sender)
	{
		if (this.m_ShopInfo == null)
		{
			return;
		}
        T3MsgHandle.MsgActivity.SendExchangeShopInfoRequest(this.m_ShopInfo.shop_id);
	}
}
