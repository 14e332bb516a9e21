/*
 * Shows one achievement category as a selectable tab in a list. Awake caches the title label,
 * background sprite and red-dot object and resets them. Once the list has set mIndex, OnInitItem
 * fills the title from the achievement config, marks the tab selected if it matches the welfare
 * manager's stored tab, and subscribes to the welfare red-dot event. Clicking selects this index
 * in the list and asks the welfare manager to show its content.
 */
using Common;
using FenteDex;
using UnityEngine;

internal class CAchieveTabItem : UIListItem
{
	public CAchieveTabItem()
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
		this.SetEventListen(false);
	}

	public override void OnInitItem()
	{
		// A negative index means the item has not been bound to data, so nothing is filled in or
		// subscribed.
		if (this.mTitleLabel == null || this.mIndex < 0)
		{
			return;
		}
		AchievementConfig achievementConfig = Singleton<AchievementManager>.GetInstance().GetAchievementConfig(this.mIndex);
		if (achievementConfig == null)
		{
			return;
		}
		this.mTitleLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(achievementConfig.mNameKey);
		// Marks this tab selected only when its index matches the welfare manager's mTab2Index;
		// otherwise selection stays as Awake set it.
		if (this.mIndex == Singleton<WelfareManager>.GetInstance().mTab2Index)
		{
			this.SetSelect(true);
		}
		this.SetEventListen(true);
		this.OnRefreshRedDot(null);
	}

	private void SetEventListen(bool bListen)
	{
		// mEveListen keeps the handler registered at most once, so repeated OnInitItem calls do
		// not add it twice, and OnDestroy only removes it when it was added.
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
		Singleton<WelfareManager>.GetInstance().OnRefreshWelfareContent(this.mIndex);
	}

	public override void SetSelect(bool state)
	{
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
		// Any nonzero count from RedDotOfAchive for this index shows the dot; zero hides it.
		this.SetRedDot(Singleton<AchievementManager>.GetInstance().RedDotOfAchive(this.mIndex) != 0u);
	}

	private const string WEIXUAN = "di47";

	private const string XUAN = "di6hua";

	private UILabel mTitleLabel;

	private UISprite mSelectSprite;

	private GameObject mRedDot;

	private bool mEveListen;
}
