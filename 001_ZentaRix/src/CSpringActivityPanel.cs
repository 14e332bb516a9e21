/*
 * Runs a seasonal score activity panel with a server-wide progress bar, the player's score, reward
 * icons, stage effects and a phase countdown. OnReflectionInit prepares the reward slots and
 * blanks every widget. OnShow attaches the GESpringActRefresh handler and requests activity data,
 * and each refresh event redraws text, rewards, countdown, effects and progress bar from
 * ActivityManager. Update then counts mLeftTime down once per second without sending further
 * requests. OnClose detaches the handler, clears the manager's activity data and stops the
 * countdown, and OnRemove drops the widget references.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;

public class CSpringActivityPanel : GameUIPanelBase
{
	/// <summary>
	/// These public widget fields are not assigned in this class; every use checks them for null
	/// first.
	/// </summary>
	public UISprite                 mTitleSprite;
	public UISprite					mBackgroundSprite;
	public UISprite                 mBarBackSprite;
	public UILabel					mServerPercent;
	public UILabel					mLeftTipLab;
	public NewUIRichLabel           mRemainTime;
	public NewUIRichLabel			mMineScore;
	public NewUIRichLabel			mRightTipLab1;
	public NewUIRichLabel			mRightTipLab2;
	public GameObject				mEffectRootGo;
	public GameObject[]				mEffectRoots;
	public GameObject[]             mRewardItemGoList;
	public UILabel[]				mBarLabelList;
	public UISlider					mSlider;

	/// <summary>
	/// Holds reward components only for non-null entries of mRewardItemGoList, so a null entry
	/// shifts the later slots down one position.
	/// </summary>
	private List<UIGameItemEx2> mRewardItemList;
	private bool mEveListen            = false;
	/// <summary>
	/// Remaining seconds of the current phase, loaded in FreshBaseUI and lowered by Update.
	/// </summary>
	private uint mLeftTime;
	private float mStartTime           = 0f;

	public override void OnReflectionInit()
	{
		// The base start logic runs first, then the reward slots are built.
		base.OnStart();
		
		mRewardItemList = new List<UIGameItemEx2>();
		if(null != mRewardItemGoList)
		{
			for(int i = 0; i < mRewardItemGoList.Length; i++)
			{
				if(null == mRewardItemGoList[i])
				{
					continue;
				}
				// Reuses an existing UIGameItemEx2 and adds one only when it is absent, so running
				// this twice does not stack components.
				UIGameItemEx2 gameItem = mRewardItemGoList[i].GetComponent<UIGameItemEx2>();
				if(null == gameItem)
				{
					gameItem = mRewardItemGoList[i].AddComponent<UIGameItemEx2>();
					if(null == gameItem)
					{
						continue;
					}
				}
				mRewardItemList.Add(gameItem);
				
				gameItem.SetOnClicked(OnRewardItemClick);
				
				// Slots stay hidden until FreshBaseUI knows how many rewards there are.
				NGUITools.SetActiveSelf(gameItem.gameObject, false);
			}
		}
		
		if(null != mServerPercent)
		{
			mServerPercent.text = string.Empty;
		}
		
		if(null != mLeftTipLab)
		{
			mLeftTipLab.text = string.Empty;
		}
		
		if(null != mRemainTime)
		{
			mRemainTime.text = string.Empty;
		}
				
		if(null != mMineScore)
		{
			mMineScore.text = string.Empty;
		}
		
		if (null != mRightTipLab1)
		{
			mRightTipLab1.text = string.Empty;   
		}
		
		if(null != mRightTipLab2)
		{
			mRightTipLab2.text = string.Empty;   
		}
		
		NGUITools.SetActiveSelf(mEffectRootGo, false);
		if(null != mEffectRoots)
		{
			for(int i = 0; i < mEffectRoots.Length; i++)
			{
				NGUITools.SetActiveSelf(mEffectRoots[i], false);
			}
		}
		
		if(null != mSlider)
		{
			mSlider.value = 0f;
		}
	}
	
	void Update()
	{
		// The value is unsigned, so the countdown stops exactly at zero and never wraps.
		if(mLeftTime <= 0)
		{
			return;
		}
		
		mStartTime += Time.deltaTime;
		if (mStartTime >= 1f)
		{
			mStartTime = 0f;
			mLeftTime -= 1;
			
			FreshCountDownUI();
		}
	}

	public override void OnShow(object showParam = null)
	{
		// The handler is attached before the request, so any refresh event raised for the reply
		// finds FreshUI registered.
		SetEventListen(true);
		MsgActivity.SendSpringActRequest(Singleton<ActivityManager>.GetInstance().mActID);
	}

	public override void OnClose()
	{
		SetEventListen(false);
		Singleton<ActivityManager>.GetInstance().ClearSpringUIData();
		// With mLeftTime at zero, Update stops ticking.
		mLeftTime = 0;
		mStartTime = 0f;
	}

	public override void OnRemove()
	{
		mTitleSprite = null;
		mBackgroundSprite = null;
		mBarBackSprite = null;
		mServerPercent = null;
		mLeftTipLab = null;
		mRemainTime = null;
		mMineScore = null;
		mRightTipLab1 = null;
		mRightTipLab2 = null;
		mEffectRootGo = null;
		mEffectRoots = null;
		mBarLabelList = null;
		
		if(null != mRewardItemList)
		{
			mRewardItemList.Clear();
			mRewardItemList = null;
		}
		mRewardItemGoList = null;
		
		mSlider = null;
		
		mLeftTime = 0;
		mStartTime = 0f;
	}
	
	void SetEventListen(bool bListen)
	{
		if (bListen == mEveListen)
		{
			return;
		}
		
		if (bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESpringActRefresh, FreshUI);	
		}
		else
		{
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESpringActRefresh, FreshUI);
		}
		
		mEveListen = bListen;
	}
	
	void FreshUI(ClientEvent evt)
	{
		// The base UI is redrawn first; it also reloads mLeftTime and redraws the countdown.
		FreshBaseUI();
		
		FreshProgressBar();
	}
	
	void FreshBaseUI()
	{
		PBConfigFireworksDesc actDesc = Singleton<ActivityManager>.GetInstance().mActDescTip;
		if(null == actDesc)
		{
			return;
		}
		
		//活动标题
		if(null != mTitleSprite)
		{
			mTitleSprite.spriteName = actDesc.act_title_icon;
			mTitleSprite.MakePixelPerfect();
		}
		
		//活动背景图
		if(null != mBackgroundSprite)
		{
			mBackgroundSprite.spriteName = actDesc.act_black_icon;			
		}
		
		if(null != mLeftTipLab)
		{
			mLeftTipLab.text = StringManagerParser.instance().GetStaticStringVal(actDesc.act_score_desc);
		}
		if(null != mRightTipLab1)
		{
			mRightTipLab1.text = StringManagerParser.instance().GetStaticStringVal(actDesc.act_desc);
		}
		if(null != mRightTipLab2)
		{
			mRightTipLab2.text = StringManagerParser.instance().GetStaticStringVal(actDesc.act_award_desc);			
		}
		
		if(null != mMineScore)
		{
			mMineScore.text = string.Format(StringManagerParser.instance().GetStaticStringVal("act_score"), Singleton<ActivityManager>.GetInstance().mActScore);
		}
	
		if(null != mServerPercent)
		{
			mServerPercent.text = Singleton<ActivityManager>.GetInstance().GetServerScoreStr();
		}
		
		List<PBTemplateItemQuantity> rewardList = Singleton<ActivityManager>.GetInstance().GetActAwardList();
		// A null reward list counts as zero rewards and hides every slot.
		int rewardCount = null == rewardList ? 0 : rewardList.Count;
		
		if(null != mRewardItemList)
		{
			for(int i = 0; i < mRewardItemList.Count; i++)
			{
				if(null == mRewardItemList[i])
				{
					continue;
				}
				// Slot i is visible only when a reward exists for it, and rewards beyond the slot
				// count are not shown. If the item sheet lookup fails, the slot stays visible with
				// whatever it showed before.
				NGUITools.SetActiveSelf(mRewardItemList[i].gameObject, i < rewardCount);
				if(i < rewardCount && rewardList[i] != null)
				{
					ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(rewardList[i].sheet_name);
					if (itemSheet == null)
					{
						continue;
					}
					
					mRewardItemList[i].SetSheet(itemSheet, rewardList[i].count, true);
				}
			}
		}
		
		mLeftTime = Singleton<ActivityManager>.GetInstance().mActRemainTime;
		FreshCountDownUI();
		
		bool active = Singleton<ActivityManager>.GetInstance().mIsShowActEffect;
		NGUITools.SetActiveSelf(mEffectRootGo, active);
		if(active)
		{
			// Effect roots with an index below the stage minus one are lit; for example, stage 3
			// lights roots 0 and 1, while stage 1 or 0 lights none.
			int n = Singleton<ActivityManager>.GetInstance().GetCurActStage() - 1;
			if(null != mEffectRoots)
			{
				for(int i = 0; i < mEffectRoots.Length; i++)
				{
					bool active2 = i < n;
					NGUITools.SetActiveSelf(mEffectRoots[i], active2);
					IsActiveEffect(active2, mEffectRoots[i]);
				}
			}
		}
	}
	
	void FreshProgressBar()
	{
		if(null == mSlider || null == mBarBackSprite || null == mBarLabelList)
		{
			return;
		}
		
		// The manager returns label positions as x offsets within the width of the bar background.
		float sliderWidth = mBarBackSprite.localSize.x;
		for(int i = 0; i < mBarLabelList.Length; i++)
		{
			if(null == mBarLabelList[i])
			{
				continue;
			}
			mBarLabelList[i].text = Singleton<ActivityManager>.GetInstance().GetBarStrByIndex(i);
			float posX = Singleton<ActivityManager>.GetInstance().GetPosXByIndex(i, sliderWidth);
			Vector3 vec = mBarLabelList[i].transform.localPosition;
			vec.x = posX;
			mBarLabelList[i].transform.localPosition = vec;
		}
		
		// The server value is read as parts of 10000; a value of 2500 fills the slider to 0.25.
		mSlider.value = (float)Singleton<ActivityManager>.GetInstance().mActServerPercent / (float)10000;
	}
	
	void FreshCountDownUI()
	{
		if(null == mRemainTime)
		{
			return;
		}
		
		// At zero the text is cleared rather than showing a zero countdown.
		if (mLeftTime <= 0)
		{
			CountDownEnd();
			
			return;
		}
		
		// The phase picks the format string: scoring time or fireworks display time. None and
		// unknown phases show nothing.
		TActFireworksTimeStatus actStatus = Singleton<ActivityManager>.GetInstance().mActCurStatus;
		switch(actStatus)
		{
			case TActFireworksTimeStatus.enActFireStatus_None:
			{
				mRemainTime.text = string.Empty;
				break;
			}
			case TActFireworksTimeStatus.enActFireStatus_Score:
			{
				mRemainTime.text = string.Format(StringManagerParser.instance().GetStaticStringVal("act_remain_time"), ClientRTextSupport.GetCountDownRTextEx3(mLeftTime));
				break;
			}
			case TActFireworksTimeStatus.enActFireStatus_Display:
			{
				mRemainTime.text = string.Format(StringManagerParser.instance().GetStaticStringVal("act_fire_time"), ClientRTextSupport.GetCountDownRTextEx3(mLeftTime));
				break;
			}
			default:
			{
				mRemainTime.text = string.Empty;
				break;
			}
		}
	}
	
	void CountDownEnd()
	{
		if(null == mRemainTime)
		{
			return;
		}
		mRemainTime.text = string.Empty;
	}
	
	//关闭按钮
	void OnClickCloseBtn()
	{
		// Closes only when the panel is visible, so a repeated click does nothing.
		if (GameUIManager.instance.IsPanelVisible("chunjie_panel"))
		{
			GameUIManager.instance.CloseWindowToRollback("chunjie_panel");
		}
	}
	
	//help按钮
	void OnClickHelpBtn()
	{
		PBConfigFireworksDesc actDesc = Singleton<ActivityManager>.GetInstance().mActDescTip;
		if(null == actDesc)
		{
			return;
		}
		
		Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(actDesc.act_help_desc, 0);
	}
	
	//跳转每日任务
	void OnClickQuestBtn()
	{
		List<string> list = new List<string>();
		// The daily tab id is passed to task_panel as its single string parameter.
		list.Add(((int)Common.TTabMission.enDaily).ToString());
		GameUIManager.instance.ShowWindow("task_panel", true, list, null);
	}
	
	void OnRewardItemClick(UIGameItemEx2 current)
	{
		if(null == current)
		{
			return;
		}
		ItemSheet itemSheet = current.GetSheet();
		if(null == itemSheet)
		{
			return;
		}
		Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
	}

	/// <summary>
	/// Toggles every active UIDynamicEffect under root and, when turning them on, restarts each
	/// with OnPlay(-1). The caller activates root before this call because GetComponentsInChildren
	/// without arguments skips inactive objects.
	/// </summary>
	void IsActiveEffect(bool b, GameObject root)
	{
		if(null == root)
		{
			return;
		}
		UIDynamicEffect[] des = root.GetComponentsInChildren<UIDynamicEffect>();
		if(null == des)
		{
			return;
		}
		for(int i = 0; i < des.Length; i++)
		{
			if(null == des[i])
			{
				continue;
			}
			NGUITools.SetActiveSelf(des[i].gameObject, b);
			if(b)
			{
				des[i].OnPlay(-1);
			}
		}
	}
}
