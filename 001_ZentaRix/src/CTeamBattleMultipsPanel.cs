/*
 * Shows a multi-team battle activity with its title, description, open time, times text and up to
 * four award items, plus a list of teams (crops) that is fetched from the server again every few
 * seconds. OnShow resolves the activity sheet from the first string in its parameter, fills the
 * static info, subscribes to GEActivityTeamChange and requests the crop list. Update repeats that
 * request on a timer, and each GEActivityTeamChange event rebuilds the team list. The sheet and
 * the crop list are static fields, and MulTeamBattleItem rows read them by index.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;
using T3Sheets;

public class CTeamBattleMultipsPanel : GameUIPanelBase
{
	#region init ui
	const int MAXAWARD = 4;
	void Awake()
	{
		GameObject mainGo = ObjectCommon.GetChild(gameObject,"Anchor/Window",false);
		if(mainGo == null)
		{
			return;
		}
		
		//close btn
		UIButton closeBtn = ObjectCommon.GetChildUIButton (mainGo, "Btn0");
		if(null != closeBtn)
		{
			EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
		}
		
		//award
		GameObject awardGo = ObjectCommon.GetChild(mainGo,"lv1/p_reward",false);
		// Slots "it0" to "it3" under "lv1/p_reward" each get a UIGameItemEx2; a missing slot
		// leaves a null entry, which FlushAward and OnRemove skip.
		for(int i = 0;i < MAXAWARD;++i)
		{
			GameObject itemGo = ObjectCommon.GetChild(awardGo,"it"+i,false);
			if (null == itemGo)
			{
				continue;
			}
			mAwardArray[i] = itemGo.AddComponent<UIGameItemEx2>();
		}
		
		//activity info
		mDes = ObjectCommon.GetChildExUIRichLabel(mainGo,"lv1/p_info/rl_desc");
		
		//button
		mButton = ObjectCommon.GetChildUIButton(mainGo,"lv1/Btn0");
		if(null != mButton) 
		{
			EventDelegate.Set(mButton.onClick, OnClickEnter);
			mBtnLbl = ObjectCommon.GetChildUILabel(mButton.gameObject, "$l1");
		}
		
		//team list
		mTeamList = ObjectCommon.GetChildUIListView(mainGo, "team/list/ListView");

		mOpenTimeLabel = ObjectCommon.GetChildUILabel(mainGo,"lv1/p_info/l_time");
		mTimeLabel = ObjectCommon.GetChildUILabel(mainGo,"lv1/p_info/l_cishu_1");
		mTitleLabel = ObjectCommon.GetChildUILabel(mainGo,"lv1/title");
	}

	private ExUIRichLabel mDes = null;
	private UIButton mButton = null;
	private UILabel mBtnLbl = null;
	private UIGameItemEx2[] mAwardArray = new UIGameItemEx2[4];

	private UIListView mTeamList = null;
	private UILabel mOpenTimeLabel = null;
	private UILabel mTimeLabel = null;
	private UILabel mTitleLabel = null;
	#endregion

	#region data
	private bool mEveListen = false;
	#endregion

	/// <summary>
	/// Static and read by MulTeamBattleItem; it stays set between showings until OnRemove clears
	/// it, so a show without a sheet name reuses the previous activity.
	/// </summary>
	public static T3Sheets.ActivityEntrySheet mCurrentActivitySheet = null;
    public static List<PBCropsInfo> mCropslist = null;
	private float mFlushTime = 3f;//单位：秒
	private float mCurFlushTime = 0f;
	#region ui event
	public override void OnShow(object showParam = null)
	{
		// Subscribing before the crop list request means the GEActivityTeamChange event for that
		// request can reach OnActivityTeamResponse.
		SetEventListen(true);

		var list = showParam as List<string>;
		if (list != null && list.Count > 0)
		{
			mCurrentActivitySheet = FenteDex.Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(list[0]);
		}

		FlushUI();
		FlushAward();
		T3MsgHandle.MsgTeam.SendCropsListRequest();
	}

	public override void OnRemove()
	{
		mButton = null;
		mBtnLbl = null;
		mDes = null;
		mTeamList = null;
		mOpenTimeLabel = null;
		mTimeLabel= null;
		mTitleLabel = null;

		mCurrentActivitySheet = null;

		if (mAwardArray != null)
		{
			for (int i = 0; i < MAXAWARD; i++)
			{
				if (mAwardArray[i] == null)
				{
					continue;
				}
				mAwardArray[i].Clear();
				mAwardArray[i] = null;
			}
		}
	}
	
	public override void OnClose()
	{
		SetEventListen(false);
		mFlushTime = 3f;
		mCurFlushTime = 0f;
	}
	
	void Update()
	{
		mCurFlushTime += Time.deltaTime;
		// Time accumulates frame by frame; with mFlushTime at 3, a request goes out on the first
		// frame after more than 3 seconds have passed, and the counter restarts at zero.
		if(mCurFlushTime > mFlushTime)
		{
			mCurFlushTime = 0f;
			T3MsgHandle.MsgTeam.SendCropsListRequest();
		}
	}
	#endregion
	#region private

	private void SetEventListen(bool bListen)
	{
		// A call with the state already in effect returns early, so the handler is never added
		// twice or removed when it was not added.
		if(bListen == mEveListen)
		{
			return;
		}
		
		if(bListen)
		{
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(
				GameEventID.GEActivityTeamChange, OnActivityTeamResponse);
		}
		else
		{
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(
				GameEventID.GEActivityTeamChange, OnActivityTeamResponse);
		}
		
		mEveListen = bListen;
	}

	private void OnClickEnter()
	{
        T3MsgHandle.MsgTeam.SendMyCropInfoRequest();
        T3MsgHandle.MsgTeam.SendLivenessRequest();
        // After requesting the player's own crop info and liveness, the final race stage requests
        // the fight table and any other stage requests the rank list, and then the main team
        // battle window opens.
        if (FenteDex.Singleton<TeamManager>.GetInstance().GetBattleStatus() == TeamManager.enSpanTeamStatus.enFinalRace)
        {
            T3MsgHandle.MsgTeam.SendFightTableCropsInfoRequest();
        }
        else
        {
            T3MsgHandle.MsgTeam.SendCropRankListRequest();
        }
		GameUIManager.instance.ShowWindow("activity_teambattlemain_panel",true, null, null);
	}

	void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("activity_teambattlemultips_panel");
    }

	private void FlushUI()
	{
		if(mCurrentActivitySheet == null || mCurrentActivitySheet.sheetID == null)
		{
			return ;
		}
		if(null != mTitleLabel)
		{
			mTitleLabel.text = string.Format("[b]{0}[/b]", mCurrentActivitySheet.GetName());
		}
		
		if(null != mDes) 
		{
			mDes.text = mCurrentActivitySheet.GetDescription();
		}
		
		if(null != mOpenTimeLabel) 
		{
			mOpenTimeLabel.text = FenteDex.Singleton<ActivityManager>.GetInstance().GetActivityOpenTime(mCurrentActivitySheet);
		}
		if(null != mTimeLabel) 
		{
			mTimeLabel.text = FenteDex.Singleton<ActivityManager>.GetInstance().GetActivityDoTimeStr(mCurrentActivitySheet);
		}
		
		int instanceLv = FenteDex.Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(mCurrentActivitySheet.sheetID.ID,string.Empty);

		UserEntity user = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
		if (user == null)
		{
			return ;
		}
		// The enter button is enabled only when the player's level is at least the activity's open
		// level; with no user entity the button keeps its previous state.
		bool enabled = user.GetLevelValue() >= instanceLv ? true : false;
		if(null != mButton)
		{
			mButton.enabled = enabled;
		}
			
	}

	private void FlushAward()
	{
		if(mAwardArray == null)
		{
			return ;
		}
		if(mCurrentActivitySheet == null)
		{
			return ;
		}

		List<string> awardParam = new List<string>();
		if(mCurrentActivitySheet.GetAwardSheetNames() != null)
		{
			for(int i = 0;i<mCurrentActivitySheet.GetAwardSheetNames().Length;i++)
			{
				awardParam.Add(mCurrentActivitySheet.GetAwardSheetNames()[i]);
			}
		}
		
		int i2 = 0;
		if (awardParam != null)
		{
			// Fills slots in order from the award names, up to the smaller of the name count and
			// the slot count, and leaves a slot unchanged when its name is empty. With 2 names and
			// 4 slots, slots 0 and 1 show items and the loop below hides slots 2 and 3.
			for(int c = Mathf.Min(awardParam.Count, mAwardArray.Length); i2 < c; ++i2)
			{
				if (string.IsNullOrEmpty(awardParam[i2]))
				{
					continue;
				}
				ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(awardParam[i2]);
				
				if (null != mAwardArray[i2])
				{
					mAwardArray[i2].gameObject.SetActive(true);
					mAwardArray[i2].SetSheet(sheet, false);
				}
			}
		}
		
		for(;i2 < mAwardArray.Length; ++i2)
		{
			if (null == mAwardArray[i2])
			{
				continue;
			}
			mAwardArray[i2].gameObject.SetActive(false);
		}
	}

    private void OnActivityTeamResponse(ClientEvent eve)
    {
		mCropslist = FenteDex.Singleton<TeamManager>.GetInstance().GetCropList();

		PBCropsInfo my = FenteDex.Singleton<TeamManager>.GetInstance().GetMyCrops();
		// When the player has no crop, a placeholder with crops_id 0 goes at the front, and
		// MulTeamBattleItem shows it as a create-team row. It is inserted only into an empty list
		// or in front of a real crop, so a list that already starts with a placeholder gets no
		// second one.
		if(my == null || my.crops_id == 0)
		{
			PBCropsInfo enter = new PBCropsInfo();
			enter.crops_id = 0;
			if(mCropslist == null)
			{
				mCropslist = new List<PBCropsInfo>();
				mCropslist.Add(enter);
			}
			else
			{
				if(mCropslist.Count > 0 && mCropslist[0] != null && mCropslist[0].crops_id != 0)
				{
					mCropslist.Insert(0, enter);
				}
				if(mCropslist.Count == 0)
				{
					mCropslist.Insert(0, enter);
				}
			}
		}
		if(mCropslist == null)
		{
			mCropslist = new List<PBCropsInfo>();
		}
		if(null == mTeamList)
			return;
		// The view is rebuilt from scratch when it has no rows or more rows than entries.
		// Otherwise only the missing rows are appended and ChangeAllItem is called, so 5 entries
		// against 3 rows adds 2 rows.
		if(mTeamList.GetChildInstanceCount() == 0)
		{
			mTeamList.Clear();
			mTeamList.AddItem<MulTeamBattleItem>(mCropslist.Count);
		}
		else
		{
			int num = mCropslist.Count - mTeamList.GetChildInstanceCount();
			
			if(num < 0)//重排队列
			{
				mTeamList.Clear();
				mTeamList.AddItem<MulTeamBattleItem>(mCropslist.Count);
			}
			else
			{
				mTeamList.AddItem<MulTeamBattleItem>(num);
				mTeamList.ChangeAllItem();
			}
		}
		
    }
	#endregion
}
