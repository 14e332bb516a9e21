/*
 * Holds two list-tab item types. CDaliyTabItem binds a daily tab to the welfare manager's tab info
 * by index, titles it from that info's name key, and keeps its red dot in step with the welfare
 * red-dot event according to the tab's daily type. DailyTabItem serves a fixed layout: index 0 is
 * the new-server tab, index 1 the newcomer-foundation tab, and indices 2 and up are seven-day
 * activity days. Some of these tabs are hidden when their content is unavailable, and each item
 * subscribes to three events in Awake and unsubscribes in OnDestroy. Both types swap the
 * background sprite between two names on selection.
 */
using Common;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

internal class CDaliyTabItem : UIListItem
{
	public CDaliyTabItem()
	{
	}

	private void Awake()
	{
		this.mTitleLabel = ObjectCommon.GetChildUILabel(base.gameObject, "name");
		if (this.mTitleLabel != null)
		{
			this.mTitleLabel.text = string.Empty;
		}
		this.mSelectSprite = ObjectCommon.GetChildUISprite(base.gameObject, "bg");
		this.mRedDot = ObjectCommon.GetChild(base.gameObject, "cue", false);
		this.SetRedDot(false);
		this.SetSelect(false);
	}

	private void OnDestroy()
	{
		this.mTitleLabel = null;
		this.mSelectSprite = null;
		this.mRedDot = null;
		this.mDailyTabInfo = null;
		this.SetEventListen(false);
	}

	public override void OnInitItem()
	{
		// Nothing is set up until the label exists and the list has given a non-negative index. A
		// missing tab info also stops before subscribing, so such an item never listens for
		// red-dot events.
		if (this.mTitleLabel == null || this.mIndex < 0)
		{
			return;
		}
		this.mDailyTabInfo = Singleton<WelfareManager>.GetInstance().GetDailyTabInfoByIndex(this.mIndex);
		if (this.mDailyTabInfo == null)
		{
			return;
		}
		this.mTitleLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(this.mDailyTabInfo.nameKey);
		this.SetEventListen(true);
		this.OnRefreshRedDot(null);
	}

	private void SetEventListen(bool bListen)
	{
		// Guards against registering or removing the handler twice; the flag mirrors whether the
		// handler is currently registered.
		if (bListen == this.mEveListen)
		{
			return;
		}
		if (bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWelefareRedDotNotice, new ClientEventManager.VoidDelegate(this.OnRefreshRedDot));
			this.mEveListen = true;
		}
		else
		{
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWelefareRedDotNotice, new ClientEventManager.VoidDelegate(this.OnRefreshRedDot));
			this.mEveListen = false;
		}
	}

	private void OnClick()
	{
		if (this.mListView != null)
		{
			this.mListView.SetSelectByIndex(this.mIndex);
		}
		if (Singleton<WelfareManager>.GetInstance() != null)
		{
			Singleton<WelfareManager>.GetInstance().OnRefreshWelfareContent(this.mIndex);
		}
	}

	public override void SetSelect(bool state)
	{
		// The red dot is recomputed on every selection change, before the base selection state and
		// sprite are updated.
		this.OnRefreshRedDot(null);
		base.SetSelect(state);
		if (this.mSelectSprite != null)
		{
			this.mSelectSprite.spriteName = ((!state) ? "di47" : "di6hua");
		}
	}

	private void SetRedDot(bool boo)
	{
		if (this.mRedDot != null)
		{
			this.mRedDot.SetActive(boo);
		}
	}

	private void OnRefreshRedDot(ClientEvent evt)
	{
		// Before OnInitItem finds tab info, nothing changes and the dot keeps its Awake state of
		// hidden.
		if (this.mDailyTabInfo == null)
		{
			return;
		}
		// The tab info's integer type picks which welfare counter drives the dot. VipCard looks up
		// a count per card id, while SignIn and Energy each read a shared counter; any other type
		// leaves the dot as it is.
		CWelfarePanel.EDailyType type = (CWelfarePanel.EDailyType)this.mDailyTabInfo.type;
		if (type != CWelfarePanel.EDailyType.VipCard)
		{
			if (type != CWelfarePanel.EDailyType.SignIn)
			{
				if (type == CWelfarePanel.EDailyType.Energy)
				{
					this.SetRedDot(Singleton<WelfareManager>.GetInstance().mEnergyDotNum != 0u);
				}
			}
			else
			{
				this.SetRedDot(Singleton<WelfareManager>.GetInstance().mSignInDotNum != 0u);
			}
		}
		else
		{
			if (this.mDailyTabInfo == null)
			{
				return;
			}
			this.SetRedDot(Singleton<WelfareManager>.GetInstance().GetRedDotOfVipCardID(this.mDailyTabInfo.id) != 0u);
		}
	}

	private const string WEIXUAN = "di47";

	private const string XUAN = "di6hua";

	private UILabel mTitleLabel;

	private UISprite mSelectSprite;

	private GameObject mRedDot;

	private bool mEveListen;

	private WelfareManager.DailyTabInfo mDailyTabInfo;
}

internal class DailyTabItem : UIListItem
{
	public DailyTabItem()
	{
	}

	/// <summary>
	/// Unlike CDaliyTabItem, this type registers its three event handlers here unconditionally, so
	/// each handler must check mIndex itself to act only on its own tab.
	/// </summary>
	private void Awake()
	{
		this.mTitleLabel = ObjectCommon.GetChildUILabel(base.gameObject, "name");
		if (this.mTitleLabel != null)
		{
			this.mTitleLabel.text = string.Empty;
		}
		this.mSelectSprite = ObjectCommon.GetChildUISprite(base.gameObject, "bg");
		this.mRedDot = ObjectCommon.GetChild(base.gameObject, "cue", false);
		this.SetRedDot(false);
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENewServerRedPointNotice, new ClientEventManager.VoidDelegate(this.RefreshRedDotForSevenDays));
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWelefareRedDotNotice, new ClientEventManager.VoidDelegate(this.OnRefreshNewerRedDot));
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENewComerFoundation, new ClientEventManager.VoidDelegate(this.OnRefreshNewComerFoundationRedDot));
	}

	private void SetRedDot(bool boo)
	{
		if (this.mRedDot != null)
		{
			this.mRedDot.SetActive(boo);
		}
	}

	public override void OnInitItem()
	{
		string title = string.Empty;
		// Index 0 gets the new-server title and index 1 the newcomer foundation. As an example of
		// the default case, index 4 reads the key 7DaysTab3 and is hidden when day 3 is beyond
		// mNewserverActivityDay or the seven-day activity is closed.
		switch (this.mIndex)
		{
		case 0:
			title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewServer");
			break;
		case 1:
			title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewComerFoundation");
			if (!Singleton<NewComerFoundationManager>.GetInstance().IsNeedShowNewComerFoundation())
			{
				// Hides the whole tab when the newcomer foundation should not be shown.
				base.gameObject.SetActive(false);
			}
			break;
		default:
			title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("7DaysTab" + (this.mIndex - 1).ToString());
			if (this.mIndex - 1 > Singleton<Activity7DaysManager>.GetInstance().mNewserverActivityDay || Singleton<Activity7DaysManager>.GetInstance().IsActivityClose())
			{
				base.gameObject.SetActive(false);
			}
			break;
		}
		if (this.mTitleLabel != null)
		{
			this.mTitleLabel.text = title;
		}
		// All three red-dot refreshers run, but each returns early unless the index is its own.
		this.RefreshRedDot();
	}

	public override void Clear()
	{
		base.Clear();
	}

	private void OnClick()
	{
		if (SpecialActivityPanel.Instance != null)
		{
			// The special activity panel is told about the click first, then the list moves the
			// selection highlight.
			SpecialActivityPanel.Instance.LeftTabClickHandler(this.mIndex);
		}
		if (this.mListView != null)
		{
			this.mListView.SetSelectByIndex(this.mIndex);
		}
	}

	public override void SetSelect(bool state)
	{
		this.RefreshRedDot();
		base.SetSelect(state);
		if (this.mSelectSprite != null)
		{
			this.mSelectSprite.spriteName = (state ? XUAN : WEIXUAN);
		}
	}

	private void OnDestroy()
	{
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENewServerRedPointNotice, new ClientEventManager.VoidDelegate(this.RefreshRedDotForSevenDays));
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWelefareRedDotNotice, new ClientEventManager.VoidDelegate(this.OnRefreshNewerRedDot));
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENewComerFoundation, new ClientEventManager.VoidDelegate(this.OnRefreshNewComerFoundationRedDot));
	}

	private void OnRefreshNewerRedDot(ClientEvent evt)
	{
		// Only the new-server tab at index 0 follows the newer-sign counter.
		if (this.mIndex != 0)
		{
			return;
		}
		this.SetRedDot(Singleton<WelfareManager>.GetInstance().mNewerSignDotNum != 0u);
	}

	private void RefreshRedDot()
	{
		this.OnRefreshNewerRedDot(null);
		this.RefreshRedDotForSevenDays(null);
		this.OnRefreshNewComerFoundationRedDot(null);
	}

	private void RefreshRedDotForSevenDays(ClientEvent evt)
	{
		// Only indices 2 through 8 are seven-day tabs here; index 2 queries day 1 and index 8
		// queries day 7 from the activity manager.
		if (this.mIndex < 2 || this.mIndex > 8)
		{
			return;
		}
		List<Activity7DaysData> dataList = Singleton<Activity7DaysManager>.GetInstance().GetActivity7DaysData(this.mIndex - 1);
		bool hasRedDot = false;
		if (dataList != null)
		{
			for (int i = 0, count = dataList.Count; i < count; i++)
			{
				Activity7DaysData data = dataList[i];
				// A server status of 2 on any entry for that day is enough to show the dot; a null
				// list or no such entry hides it.
				if (data != null && data.GetServerStatus() == 2)
				{
					hasRedDot = true;
					break;
				}
			}
		}
		this.SetRedDot(hasRedDot);
	}

	private void OnRefreshNewComerFoundationRedDot(ClientEvent evt)
	{
		// Only the newcomer-foundation tab at index 1 reacts to this event.
		if (this.mIndex != 1)
		{
			return;
		}
		bool needRedPoint = Singleton<NewComerFoundationManager>.GetInstance().IsNeedRedPoint();
		this.SetRedDot(needRedPoint);
	}

	private const string WEIXUAN = "di47";

	private const string XUAN = "di6hua";

	private UILabel mTitleLabel;

	private UISprite mSelectSprite;

	private GameObject mRedDot;
}
