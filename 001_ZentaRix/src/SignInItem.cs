/*
 * Renders one cell of the monthly sign-in reward list and turns clicks on it into sign-in
 * requests. OnInitItem takes the reward at this cell's mIndex from the shared
 * SignInItemListViewDataManager list and asks WelfareManager for the cell's status code. SetAward
 * then fills the reward icon, and SetStatus sets the tag, button sprite and text, effect, masks
 * and claimed marker. Button and icon clicks write mIndex back into the shared manager, then
 * branch on the cached status to send a sign request, open a re-sign confirmation, or show the
 * item tooltip. Every widget found in Awake is null-checked, so a missing child is skipped.
 */
using System;
using System.Collections.Generic;
using ZentaRix;
using UnityEngine;
using FenteDex;
using T3Sheets;
using Common;

class SignInItem : UIListItem
{	
	private UIDynamicEffect m_DynamicEffect;
	private Vector3 tempTest;
	/// <summary>
	/// Reward id copied from m_Data in OnInitItem, shown to the player as id + 1.
	/// </summary>
	private int id;
	/// <summary>
	/// Status code cached by OnInitItem; every display branch and click handler reads this field,
	/// so it only changes when the cell is initialised again.
	/// </summary>
	private int status;

	private GameObject m_MaskGo = null;
	private GameObject m_MaskGo1 = null;
	private UISprite m_TagSprite = null;
	private UILabel m_TagLabel = null;
	private GameObject m_AlreadyGetGo = null;
	private UIGameItemEx2 m_AwardItemEx = null;

	private PBMonthsignReward m_Data;
	
	private UIButton mGetBtn = null;
    private UISprite mGetTagSprite = null;
	private UILabel mGetLabel = null;
	private UILabel mDayLabel = null;

	/// <summary>
	/// Finds child widgets by path; "tag_get" supplies both the button and its sprite. Labels are
	/// blanked and markers hidden so nothing shows until OnInitItem fills them.
	/// </summary>
	private void Awake()
	{
		mGetBtn = ObjectCommon.GetChildUIButton(gameObject, "tag_get");
		
		if(mGetBtn != null)
		{
			EventDelegate.Add(mGetBtn.onClick, OnGetClick);
		}
		
		mGetTagSprite = ObjectCommon.GetChildUISprite(gameObject, "tag_get");
		mGetLabel = ObjectCommon.GetChildUILabel(gameObject, "tag_get/l0");
		if(mGetLabel != null)
		{
			mGetLabel.text = string.Empty;
		}
		
		mDayLabel = ObjectCommon.GetChildUILabel(gameObject, "l1");
		if(mDayLabel != null)
		{
			mDayLabel.text = string.Empty;
		}
		
		m_DynamicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "effect");
		
		m_AlreadyGetGo = ObjectCommon.GetChild(gameObject,"ss2", false);
		if(m_AlreadyGetGo != null)
		{
			m_AlreadyGetGo.SetActive(false);
		}
		
		// Attaches the reward view to the "it" child; clicks on it go to OnClickHandler.
		m_AwardItemEx = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject,"it");
		if(m_AwardItemEx != null)
		{
			m_AwardItemEx.SetOnClicked(OnClickHandler);
		}

		m_MaskGo = ObjectCommon.GetChild(gameObject, "black", false);
		if(m_MaskGo != null)
		{	
			m_MaskGo.SetActive(false);
		}
		
		m_MaskGo1 = ObjectCommon.GetChild(gameObject, "black1", false);
		if(m_MaskGo1 != null)
		{
			m_MaskGo1.SetActive(false);
		}
		
		m_TagSprite = ObjectCommon.GetChildUISprite(gameObject, "tag_tl");
		if(m_TagSprite != null)
		{
			m_TagLabel = ObjectCommon.GetChildUILabel(m_TagSprite.gameObject, "l0");
			if(m_TagLabel != null)
			{
				m_TagLabel.text = string.Empty;
			}
		}
		 
	}
	
	public override void OnInitItem()
	{
		List<PBMonthsignReward> list = Singleton<SignInItemListViewDataManager>.GetInstance().m_ListViewDataList;
		
		if(list == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		// An index outside 0..Count-1 or a null entry hides the cell instead of showing old data;
		// e.g. mIndex 30 with 30 entries hides it.
		if(mIndex > -1 && mIndex < list.Count)
		{
			m_Data = list[mIndex];
			
			if(m_Data == null)
			{
				gameObject.SetActive(false);
				return;
			}
		}
		else
		{
			gameObject.SetActive(false);
			return;
		}
		
		id = m_Data.id;
		status = Singleton<WelfareManager>.GetInstance().GetDailySignStatusById(id);
		
		SetAward();
		SetStatus(status);
	}
	
	
	/// <summary>
	/// Reads the status field, not its parameter. Status 3 plays the effect, 4 or 5 show the
	/// claimed marker and first mask, and 0 shows the second mask; e.g. status 2 shows none of
	/// these.
	/// </summary>
	private void SetStatus(int id)
	{	
		SetTagStatus();
		
		SetGetStatus();
		
		SetGetEffect(status == 3);
		
		if(m_AlreadyGetGo != null)
		{
			m_AlreadyGetGo.SetActive((status == 5 || status == 4));
		}
		
		if(m_MaskGo != null)
		{
			m_MaskGo.SetActive(status == 5 || status == 4);
		}
		
		if(m_MaskGo1 != null)
		{
			m_MaskGo1.SetActive(status == 0);
		}
	}
	
	private void SetAward()
	{	
		if (m_Data == null)
		{
			return;
		}
		
		ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetItemSheet(m_Data.sheet);
		
		// If the sheet lookup fails, the icon keeps whatever it showed before.
		if(itemsheet != null && m_AwardItemEx != null)
		{
			m_AwardItemEx.SetSheet(itemsheet, m_Data.quantity, true);
		}
			
	}
	
	/// <summary>
	/// The effect object is hidden when false and replayed from OnPlay each time it is turned on.
	/// </summary>
	private void SetGetEffect(bool boo)
	{
		if(m_DynamicEffect != null)
		{
			
			m_DynamicEffect.gameObject.SetActive(boo);
			
			if(boo)
			{
				m_DynamicEffect.OnPlay();
			}
		}
	}
	
	private void SetTagStatus()
	{
		string text = string.Empty;
		string spriteName = string.Empty;
		
		// VIP wins over the day tag: vip 3 with isdaytag set shows the VIP sprite with "3" in
		// SignInVipTag. A day tag shows id + 1, so id 0 reads "1". Neither clears both sprite and
		// text.
		if(m_Data.vip > 0)
		{
			spriteName = Singleton<WelfareManager>.GetInstance().vip_sprite;
			text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SignInVipTag"), m_Data.vip.ToString());
		}
		else if(m_Data.isdaytag)
		{
			spriteName = Singleton<WelfareManager>.GetInstance().daytag_sprite;
			text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SignInDayTag"), (m_Data.id + 1).ToString());
		}
		else
		{
			spriteName = string.Empty;
			text = string.Empty;
		}

		if(m_TagSprite != null)
		{
			m_TagSprite.spriteName = spriteName;
		}

		if(m_TagLabel != null)
		{
			m_TagLabel.text = text;
		}

	}
	
	/// <summary>
	/// Status 1 shows the re-sign sprite and text, 2 or 3 show the claim sprite and text, and any
	/// other status hides the button and leaves the sprite name empty.
	/// </summary>
	private void SetGetStatus()
	{
		string gettagtext = string.Empty;
		string getsprite = string.Empty;
		
		if(status == 1)
		{
			getsprite = Singleton<WelfareManager>.GetInstance().buqian_sprite;
			gettagtext = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ReSignIn");
			
			if(mGetBtn != null)
			{
				mGetBtn.gameObject.SetActive(true);
			}
		}
		else if(status == 2 || status == 3)
		{
			getsprite = Singleton<WelfareManager>.GetInstance().lingqu_sprite;
			gettagtext = T3StringManager.StringManagerParser.instance().GetStaticStringVal("reward");
			
			if(mGetBtn != null)
			{
				mGetBtn.gameObject.SetActive(true);
			}
		}
		else
		{
			if(mGetBtn != null)
			{
				mGetBtn.gameObject.SetActive(false);
			}
		}
		
		if(mGetTagSprite != null)
		{
			mGetTagSprite.spriteName = getsprite;
		}
		
		if(mGetBtn != null)
		{
			// The same sprite goes to all four button states, so the button looks the same on
			// hover, press and disable.
			mGetBtn.normalSprite = getsprite;
			mGetBtn.hoverSprite = getsprite;
			mGetBtn.pressedSprite = getsprite;
			mGetBtn.disabledSprite = getsprite;
		}
		
		if(mGetLabel != null)
		{
			mGetLabel.text = gettagtext;
		}
		
		if(mDayLabel != null)
		{
			// Only status 6 shows the day label, e.g. id 4 reads as day 5.
			mDayLabel.text = status == 6 ? string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("welfare_day_index"), id + 1) : string.Empty;
		}
	}
	
	private void OnGetClick()
	{	
		
		// Stores this cell's index in the shared manager even when m_Data is null.
		Singleton<SignInItemListViewDataManager>.GetInstance().mIndex = mIndex;
		
		if(m_Data == null)
		{
			return;
		}
		
		// Status 3 sends a sign request and 2 a re-get request. Status 1 opens the re-sign
		// confirmation, and every other status only shows the item tooltip.
		switch (status)
		{
			case 3: //可领取
				T3MsgHandle.MsgWelfare.SendDailySign(m_Data.id);
				break;
			case 2: //可领取
				T3MsgHandle.MsgWelfare.SendDailySignReget(m_Data.id);
				break;
			case 1: //可补领
				ToReSign();
				break;
			default:
				ShowTip();
				break;
		}
		
		
	}
	
	private void ShowTip()
	{
		if (m_Data == null)
		{
			return;
		}
		
		ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetItemSheet(m_Data.sheet);
		
		// No tooltip when the sheet or its sheetID is missing.
		if(itemsheet == null || itemsheet.sheetID == null)
		{
			return;
		}
		
		Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemsheet, ShowTipsType.STT_ItemSheet);
	}
	
	private void ToReSign()
	{
		// The re-sign cost item and count come from WelfareManager. The confirmation text shows
		// the coloured item name and the count, and SendReSignInRequest runs only when the player
		// confirms in "affirm_panel".
		ItemSheet itemsheet= Singleton<SheetManager>.GetInstance().GetItemSheet(Singleton<WelfareManager>.GetInstance().m_DailySignCostSheet);
		
		if(itemsheet == null)
		{
			return;
		}
		
		Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ReSignInCost"),itemsheet.GetNameWithColor(), Singleton<WelfareManager>.GetInstance().m_DailySignCostNum);
		Singleton<AffrimManager>.GetInstance().OnAffirmed = SendReSignInRequest;
		GameUIManager.instance.ShowWindow("affirm_panel");
	}
	
	private void SendReSignInRequest()
	{
		// Counts the cost item in enBagEquip; with a cost of 2 and 1 held, a message code is shown
		// instead of sending.
		int num = Singleton<PlayerInvManager>.GetInstance().GetItemCount(Singleton<WelfareManager>.GetInstance().m_DailySignCostSheet, TItemAssemble.enBagEquip, false);
		
		if(num >= Singleton<WelfareManager>.GetInstance().m_DailySignCostNum)
		{
			T3MsgHandle.MsgWelfare.SendDailyResign(m_Data.id);
		}
		else
		{
			Singleton<MessageCodeMgr>.GetInstance().ShowMessage((-23501).ToString());
		}
	}
	
	/// <summary>
	/// Passes "0" and the sign-in tab index through WelfareManager.mShowArgs before opening the
	/// charge flow.
	/// </summary>
	private void OnShowChargePanel()
	{
		List<string> mShowArgs = new List<string>();
		mShowArgs.Add(0.ToString());
		mShowArgs.Add(Singleton<WelfareManager>.GetInstance().GetDailyTabIndexByType(CWelfarePanel.EDailyType.SignIn).ToString());
		
		Singleton<WelfareManager>.GetInstance().mShowArgs = mShowArgs;
		Singleton<ChargeManager>.Instance.Go2Charge();
	}
	
	private void OnClickHandler(UIGameItemEx2 obj)
	{
		Singleton<SignInItemListViewDataManager>.GetInstance().mIndex = mIndex;
		if(m_Data == null)
		{
			return;
		}
		
		// On the icon, status 1 shows the tooltip instead of the re-sign prompt; other statuses
		// act like the button.
		if(status == 1)
		{
			ShowTip();
			return;
		}
		
		OnGetClick();
	}
		
	public override void Clear()
	{
		base.Clear();
	}
	
	private void OnDestroy()
	{		
		m_DynamicEffect = null;
		
		m_MaskGo = null;
		
		m_MaskGo1 = null;
		
		m_TagSprite = null;
		
		m_TagLabel = null;
		
		m_AlreadyGetGo = null;
		
		// The reward view is cleared before its reference is dropped.
		if(m_AwardItemEx != null)
		{
			m_AwardItemEx.Clear();
			m_AwardItemEx = null;
		}

		m_Data = null;
		
		mGetBtn = null;
        
		mGetTagSprite = null;
		
		mGetLabel = null;
		
		mDayLabel = null;
	}
}
