/*
 * Drives the team battle activity panel. Awake looks up the child widgets under "Anchor/Window"
 * once, wires the button clicks and builds the helper objects for member slots, bracket slots and
 * liveness rewards. OnShow reads TeamManager's battle status to pick the regular-season or final
 * layout, fills the team, liveness and button labels, and then subscribes to ClientEventManager
 * events. Those events re-read TeamManager and refresh one part of the panel each. Clicks only
 * send requests through T3MsgHandle.MsgTeam, and the panel changes when the resulting events
 * arrive. OnRemove drops references and cancels the countdown, and both OnRemove and OnClose
 * unsubscribe through the mEveListen guard.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using FenteDex;
using ZentaRix;
using Common;

public class CUITeamBattleMainPanel : GameUIPanelBase
{
    /// <summary>
    /// Number of bracket slots. Awake maps indices 0-3 to "4qiang", 4-7 to "4qiang_mid" and 8-10 to
    /// "Final".
    /// </summary>
    private const int MAXBATTLE = 11;
    /// <summary>
    /// Number of liveness reward buttons, looked up as "liveness/btn1" to "liveness/btn5".
    /// </summary>
    private const int MAXBTN = 5;
    /// <summary>
    /// Number of member slots, looked up as "member1" to "member4". InitMyTeam fills them by
    /// position in the team's member list.
    /// </summary>
    private const int MAXMEMBER = 4;

    private UILabel mGameStatus;
    private UILabel mGameTime;

    private UIButton mBattleMatchBtn;

    private UIButton mBattleReadyBtn;

    private UIButton mBattleEnterBtn;

    private UIButton mBattleVisitBtn;

    private UILabel mBattleMatchLbl;

    private UILabel mBattleReadyLbl;

    private UIListView mRankList;

    private UISlider liveness;

    /// <summary>
    /// Foreground sprite width of the liveness bar, read in Awake. CacularLinePos scales reward
    /// positions against it.
    /// </summary>
    private float mLivenessBarForLength;

    /// <summary>
    /// Local x of the liveness slider, added as the left offset when placing reward buttons along
    /// the bar.
    /// </summary>
    private float mLivenessBarForLeft;

    private GameObject mMemObj;

    /// <summary>
    /// Bracket slots indexed by a fight-table entry's index minus one (see FinalBattleInfo).
    /// </summary>
    private BattleTeamInfo[] mBattleArrays = new BattleTeamInfo[MAXBATTLE];

    private LivenessReward[] mAwardBtn = new LivenessReward[MAXBTN];

    private TeamNodeInfo[] mTeamMembers = new TeamNodeInfo[MAXMEMBER];

    private GameObject mTitle1;
    private GameObject mTitle2;
    private GameObject mRegularObj;
    private GameObject mFinalObj;

    /// <summary>
    /// True while the six event handlers are registered. SetEventListen compares against it so
    /// handlers are never added or removed twice.
    /// </summary>
    private bool mEveListen;

    /// <summary>
    /// Handle of the countdown currently driving mGameTime. StartCountDown cancels and replaces it,
    /// and OnTimeUp and OnRemove release it.
    /// </summary>
    private CountDownManager.CountDonwRegisterInfo registInfo;

    private GameObject mNoneObj;

    void Awake()
    {
        // The close button sits outside "Anchor/Window", so it is wired before the window lookup
        // can end Awake early.
        UIButton closebtn = ObjectCommon.GetChildUIButton(gameObject,"ToprightAnchor/Btn0");
        if(null != closebtn)
        {
            EventDelegate.Set(closebtn.onClick, new EventDelegate.Callback(OnClickCloseBtn));
        }

        GameObject window = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        // Without the window, every other field stays null. Later methods null-check each widget
        // before use.
        if (null == window)
            return;

        UIButton helpbtn = ObjectCommon.GetChildUIButton(window, "info/b_help");
        if (null != helpbtn)
        {
            EventDelegate.Set(helpbtn.onClick, new EventDelegate.Callback(OnClickHelpBtn));
        }

        mGameStatus = ObjectCommon.GetChildUILabel(window, "info/headtop");
        mGameTime = ObjectCommon.GetChildUILabel(window, "info/tiem");
        if (null != mGameTime)
        {
            mGameTime.text = string.Empty;
        }

        GameObject tempObj = null;
        // Member helpers are created only when their slot is empty, and Init is called only when
        // the scene object is found.
        for(int i = 0; i < MAXMEMBER; i++)
        {
            tempObj = ObjectCommon.GetChild(window, "info/Member/member" + (i + 1), false);
            if(null != tempObj)
            {
                if(mTeamMembers[i] == null)
                {
                    mTeamMembers[i] = new TeamNodeInfo();
                }
                mTeamMembers[i].Init(tempObj);
            }
        }


        mMemObj = ObjectCommon.GetChild(window, "info/Member", false);

        UIButton teaminfobtn = ObjectCommon.GetChildUIButton(window, "info/teaminfo");
        if(null != teaminfobtn)
        {
            EventDelegate.Set(teaminfobtn.onClick, new EventDelegate.Callback(OnClickTeamInfo));
        }

        UIButton shopBtn = ObjectCommon.GetChildUIButton(window, "info/shop");
        if(null != shopBtn)
        {
            EventDelegate.Set(shopBtn.onClick, new EventDelegate.Callback(OnShopClick));
        }

        mBattleMatchBtn = ObjectCommon.GetChildUIButton(window, "info/start");
        if (null != mBattleMatchBtn)
        {
            EventDelegate.Set(mBattleMatchBtn.onClick, new EventDelegate.Callback(OnClickStart));
            mBattleMatchLbl = ObjectCommon.GetChildUILabel(mBattleMatchBtn.gameObject, "Label");
        }

        mBattleReadyBtn = ObjectCommon.GetChildUIButton(window, "info/preapare");
        if (null != mBattleReadyBtn)
        {
            EventDelegate.Set(mBattleReadyBtn.onClick, new EventDelegate.Callback(OnClickReady));
            mBattleReadyLbl = ObjectCommon.GetChildUILabel(mBattleReadyBtn.gameObject, "Label");

        }

        mBattleEnterBtn = ObjectCommon.GetChildUIButton(window, "info/final");
        if (null != mBattleEnterBtn)
        {
            EventDelegate.Set(mBattleEnterBtn.onClick, new EventDelegate.Callback(OnClickEnter));
        }

        mBattleVisitBtn = ObjectCommon.GetChildUIButton(window, "info/guanzhan");
        if(null != mBattleVisitBtn)
        {
            EventDelegate.Set(mBattleVisitBtn.onClick, new EventDelegate.Callback(OnClickVisit));
        }

        mTitle1 = ObjectCommon.GetChild(window, "info/title/Label1", false);
        mTitle2 = ObjectCommon.GetChild(window, "info/title/Label2", false);

        mRankList = ObjectCommon.GetChildUIListView(window, "main_rank/list/ListView");
        mNoneObj = ObjectCommon.GetChild(window, "main_rank/tip1", false);

        string path = string.Empty;
        // Each group of four indices splits into two pairs, chosen by i>1, i>5 or i>9, and i%2
        // picks the slot within a pair. For example, i=5 gives 4qiang_mid/0/1, i=6 gives
        // 4qiang_mid/1/0, and i=10 gives Final/1/0. Final has only indices 8 to 10, so Final/1/1
        // is never looked up.
        for(int i = 0; i < MAXBATTLE; i++)
        {
            if(i < 4)
            {
                if(i > 1)
                {
                    path = string.Format("main_finalsheet/4qiang/1/{0}",i%2);
                }
                else
                {
                    path = string.Format("main_finalsheet/4qiang/0/{0}", i % 2);
                }
                tempObj = ObjectCommon.GetChild(window, path, false);

                if(null != tempObj)
                {
                    if(mBattleArrays[i] == null)
                    {
                        mBattleArrays[i] = new BattleTeamInfo();
                    }
                    mBattleArrays[i].Init(tempObj);
                }
            }
            else if(i < 8)
            {
                if (i > 5)
                {
                    path = string.Format("main_finalsheet/4qiang_mid/1/{0}", i % 2);
                }
                else
                {
                    path = string.Format("main_finalsheet/4qiang_mid/0/{0}", i % 2);
                }
                tempObj = ObjectCommon.GetChild(window, path, false);

                if (null != tempObj)
                {
                    if (mBattleArrays[i] == null)
                    {
                        mBattleArrays[i] = new BattleTeamInfo();
                    }
                    mBattleArrays[i].Init(tempObj);
                }
            }
            else
            {
                if (i > 9)
                {
                    path = string.Format("main_finalsheet/Final/1/{0}", i % 2);
                }
                else
                {
                    path = string.Format("main_finalsheet/Final/0/{0}", i % 2);
                }
                tempObj = ObjectCommon.GetChild(window, path, false);

                if (null != tempObj)
                {
                    if (mBattleArrays[i] == null)
                    {
                        mBattleArrays[i] = new BattleTeamInfo();
                    }
                    mBattleArrays[i].Init(tempObj);
                }
            }
        }

        UIButton zhuweiBtn = ObjectCommon.GetChildUIButton(window, "main_finalsheet/btn0");
        if(null != zhuweiBtn)
        {
            EventDelegate.Set(zhuweiBtn.onClick, new EventDelegate.Callback(OnClickZhuWei));
        }

        liveness = ObjectCommon.GetChildUISlider(window, "liveness/bar");

        // If the reward list is null, Awake returns here. The reward buttons, mRegularObj and
        // mFinalObj then stay null, and RegularInfo and FinalInfo skip toggling those two
        // sections.
        List<ActivitiesReward> activityList = Singleton<TeamManager>.GetInstance().mActivitiesRewardList;
        if (null == activityList)
            return;

        if(null != liveness)
        {
            UISprite sprite = ObjectCommon.GetChildUISprite(liveness.gameObject, "Background");
            // Only the Foreground width is kept as the bar length.
            sprite = ObjectCommon.GetChildUISprite(liveness.gameObject, "Foreground");
            if(sprite != null)
            {
                mLivenessBarForLength = sprite.width;
            }
            mLivenessBarForLeft = liveness.gameObject.transform.localPosition.x;

        }
        
        // All five LivenessReward objects are created, but only those with a matching non-null
        // activity entry are initialised and positioned.
        for(int i = 0; i < MAXBTN; i++)
        {
            tempObj = ObjectCommon.GetChild(window, "liveness/btn" + (i + 1), false);
            if(mAwardBtn[i] == null)
            {
                mAwardBtn[i] = new LivenessReward();
            }

            if(i < activityList.Count && activityList[i] != null)
            {
                mAwardBtn[i].Init(tempObj, i, activityList[i]);

                if(null != mAwardBtn[i].mObj)
                {
                    // The 0.01 factor here and the one in CacularLinePos cancel out, so x = bar
                    // length × mLiveness / MaxAllLiveness. For example, length 400, mLiveness 50
                    // and max 200 give x=100 plus the left offset.
                    mAwardBtn[i].mObj.transform.localPosition = CacularLinePos(activityList[i].mLiveness * 0.01f,tempObj.transform.localPosition.y);
                }
            }
            
        }

        mRegularObj = ObjectCommon.GetChild(window, "main_rank", false);
        mFinalObj = ObjectCommon.GetChild(window, "main_finalsheet", false);
    }

    public override void OnShow(System.Object showParam = null)
    {
        // The layout is chosen once per OnShow. The regular rank list is filled only outside the
        // final stage, and later rank events refresh it either way.
        if(Singleton<TeamManager>.GetInstance().GetBattleStatus() == TeamManager.enSpanTeamStatus.enFinalRace)
        {
            FinalInfo();
        }
        else
        {
            RegularInfo();
            RegularRankList(null);
        }

        // The countdown starts inside SynLiveness. Event listening is switched on last, after the
        // initial state has been drawn.
        InitMyTeam();
        SynLiveness(null);
        SynBtnStatus(null);
        SetEventListen(true);
    }

    public override void OnRemove()
    {
        mGameStatus = null;
        mGameTime = null;
        mMemObj = null;

        mBattleMatchBtn = null;
        mBattleReadyBtn = null;
        mBattleEnterBtn = null;
        mBattleVisitBtn = null;

        mBattleMatchLbl = null;
        mBattleReadyLbl = null;

        mRankList = null;
        liveness = null;

        mTitle1 = null;
        mTitle2 = null;

        if(mAwardBtn != null)
        {
            // Reward entries are nulled outright, while member entries are kept and reset through
            // their own Clear.
            Array.Clear(mAwardBtn, 0, MAXBTN);
        }

        if(mTeamMembers != null)
        {
            for(int i = 0; i < mTeamMembers.Length; i++)
            {
                if(mTeamMembers[i] == null)
                    continue;
                mTeamMembers[i].Clear();
            }
        }

		// Releases the countdown so OnTimeChanged and OnTimeUp no longer run against the removed
		// widgets.
		if(registInfo != null)
		{
			registInfo.Clear();
			registInfo = null;
		}

        SetEventListen(false);

        mRegularObj = null;
        mFinalObj = null;
        mNoneObj = null;
    }

    public override void OnClose()
    {
        // Only unsubscribes. Widget references survive, so the next OnShow can redraw and
        // subscribe again.
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        // Repeated calls with the same flag do nothing, so OnClose followed by OnRemove does not
        // remove the handlers twice.
        if(bListen == mEveListen)
            return;

        if(bListen)
        {
            // Each handler re-reads TeamManager itself and ignores the event argument, which is
            // why OnShow can call them with null.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamRegularRank, RegularRankList);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamMemberStatus, SynMemberStatus);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamLiveness, SynLiveness);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamMatchStatus, SynBtnStatus);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamFinalList, SynFinalList);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamInfoRefresh, OnTeamInfoChange);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamRegularRank, RegularRankList);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamMemberStatus, SynMemberStatus);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamLiveness, SynLiveness);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamMatchStatus, SynBtnStatus);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamFinalList, SynFinalList);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamInfoRefresh, OnTeamInfoChange);
        }

        mEveListen = bListen;
    }

    private void RegularInfo()
    {
        if(null != mTitle1)
        {
            mTitle1.SetActive(true);
        }

        if(null != mTitle2)
        {
            mTitle2.SetActive(false);
        }

        if(null != mRegularObj)
        {
            mRegularObj.SetActive(true);
        }

        if(null != mFinalObj)
        {
            mFinalObj.SetActive(false);
        }

        if(null != mBattleVisitBtn)
        {
            mBattleVisitBtn.gameObject.SetActive(false);
        }

        // In the regular stage, having no team hides every action button. A team leader sees only
        // the match button and other members see only the ready button. The enter button is always
        // hidden here.
        PBCropsInfo crops = Singleton<TeamManager>.GetInstance().GetMyCrops();

        if(crops == null)
        {
            if(null != mBattleEnterBtn)
            {
                mBattleEnterBtn.gameObject.SetActive(false);
            }

            if(null != mBattleMatchBtn)
            {
                mBattleMatchBtn.gameObject.SetActive(false);
            }

            if(null != mBattleReadyBtn)
            {
                mBattleReadyBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            if (null != mBattleEnterBtn)
            {
                mBattleEnterBtn.gameObject.SetActive(false);
            }

            if(Singleton<TeamManager>.GetInstance().IsTeamLeader(crops))
            {
                // 显示匹配按钮
                if (null != mBattleMatchBtn)
                {
                    mBattleMatchBtn.gameObject.SetActive(true);
                }

                if (null != mBattleReadyBtn)
                {
                    mBattleReadyBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                // 显示准备按钮
                if (null != mBattleMatchBtn)
                {
                    mBattleMatchBtn.gameObject.SetActive(false);
                }

                if (null != mBattleReadyBtn)
                {
                    mBattleReadyBtn.gameObject.SetActive(true);
                }
            }
        }

        if(null != mGameStatus)
        {
            // The regular title is a fixed localized string. The final title is formatted with the
            // round in FinalBattleInfo.
            mGameStatus.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RegularBattleTitle");
        }
    }

    private void FinalInfo()
    {
        if (null != mTitle1)
        {
            mTitle1.SetActive(false);
        }

        if (null != mTitle2)
        {
            mTitle2.SetActive(true);
        }

        if (null != mRegularObj)
        {
            mRegularObj.SetActive(false);
        }

        if (null != mFinalObj)
        {
            mFinalObj.SetActive(true);
        }

        // Without a team, the player can only watch the final.
        PBCropsInfo crops = Singleton<TeamManager>.GetInstance().GetMyCrops();

        if (crops == null)
        {
            if (null != mBattleVisitBtn)
            {
                mBattleVisitBtn.gameObject.SetActive(true);
            }

            if (null != mBattleEnterBtn)
            {
                mBattleEnterBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            // The team counts as a finalist when its crops_name equals the name on any fight-table
            // entry.
            bool bInBattle = false;

            List<PBFightTableCropsInfo> infoList = Singleton<TeamManager>.GetInstance().GetFightTableList();

            if(infoList != null)
            {
                for(int i = 0; i < infoList.Count;i++)
                {
                    if(infoList[i] == null)
                        continue;

                    if(crops.crops_name == infoList[i].crops_name)
                    {
                        bInBattle = true;
                        break;
                    }
                }
            }

            if(bInBattle)
            {
                // 可以进入决赛
                if (null != mBattleVisitBtn)
                {
                    mBattleVisitBtn.gameObject.SetActive(false);
                }

                if (null != mBattleEnterBtn)
                {
                    mBattleEnterBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                // 不能进入决赛
                if (null != mBattleVisitBtn)
                {
                    mBattleVisitBtn.gameObject.SetActive(true);
                }

                if (null != mBattleEnterBtn)
                {
                    mBattleEnterBtn.gameObject.SetActive(false);
                }
            }
        }

        // Matching and readying belong to the regular stage, so both buttons are hidden in the
        // final layout.
        if (null != mBattleMatchBtn)
        {
            mBattleMatchBtn.gameObject.SetActive(false);
        }

        if (null != mBattleReadyBtn)
        {
            mBattleReadyBtn.gameObject.SetActive(false);
        }

        FinalBattleInfo();
    }

    private void FinalBattleInfo()
    {
        List<PBFightTableCropsInfo> infoList = Singleton<TeamManager>.GetInstance().GetFightTableList();
        if(infoList == null)
        {
            return;
        }

        if(mBattleArrays == null)
            return;

        // Unsigned, so an entry index of 0 wraps to uint.MaxValue and fails the bounds check
        // below. Index 1 fills slot 0 and index 11 fills slot 10.
        uint index = 0;

        for(int i = 0; i < infoList.Count;i++)
        {
            if(infoList[i] == null)
                continue;

            index = infoList[i].index - 1;

            if(index < mBattleArrays.Length && mBattleArrays[index] != null)
            {
                mBattleArrays[index].SetInfo(infoList[i]);
            }
        }

        // Slots that have never received data are given SetInfo(null). Slots already holding data
        // keep it if the new list no longer covers them.
        for(int i = 0; i < mBattleArrays.Length;i++)
        {
            if(mBattleArrays[i] == null)
                continue;

            if(mBattleArrays[i].cropsInfo == null)
            {
                mBattleArrays[i].SetInfo(null);
            }
        }

        if(null != mGameStatus)
        {
            // The localized format string receives TeamManager.mFinalRound as its argument.
            mGameStatus.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FinalBattleTitle"),Singleton<TeamManager>.GetInstance().mFinalRound);
        }
    }

    private void OnTeamInfoChange(ClientEvent eve)
    {
        InitMyTeam();
    }

    private void InitMyTeam()
    {
        PBCropsInfo crops = Singleton<TeamManager>.GetInstance().GetMyCrops();
        // A crops_id of 0 is treated the same as having no team, so the member area is hidden and
        // every slot is cleared.
        if(crops == null || crops.crops_id == 0)
        {
            if(null != mMemObj)
            {
                mMemObj.SetActive(false);
            }

            for(int i = 0; i < MAXMEMBER; i++)
            {
                if (mTeamMembers[i] == null)
                    continue;

                mTeamMembers[i].ClearData();
            }
        }
        else
        {
            if (null != mMemObj)
            {
                mMemObj.SetActive(true);
            }
            
            if(crops.member != null)
            {
                // Members map to slots by position, so the list must hold at most MAXMEMBER
                // entries and each matching slot must exist. The master role id is passed along
                // with each member.
                for (int i = 0; i < crops.member.Count; i++)
                {
                    if (crops.member[i] == null)
                        continue;

                    mTeamMembers[i].InitMemberInfo(crops.member[i],crops.master_role_id);
                }

                // Trailing slots are cleared. For example, with two members, slots 2 and 3 are
                // reset.
                for(int i = crops.member.Count; i < MAXMEMBER; i++)
                {
                    if (mTeamMembers[i] == null)
                        continue;

                    mTeamMembers[i].ClearData();

                    
                }
            }

        }
    }

    private void RegularRankList(ClientEvent eve)
    {
        List<PBMsgRankCropsInfo> infoList = Singleton<TeamManager>.GetInstance().GetRankCropsList();
        // A null list leaves both the tip and the list unchanged. Only a non-null empty list shows
        // the "none" tip.
        if(infoList == null)
            return;

        if(null == mRankList)
            return;

        if(infoList.Count == 0)
        {
            if(null != mNoneObj)
            {
                mNoneObj.SetActive(true);
            }
        }
        else
        {
            if (null != mNoneObj)
            {
                mNoneObj.SetActive(false);
            }
        }
        mRankList.Clear();
        // The list is rebuilt from scratch. Only the item count is passed to AddItem.
        mRankList.AddItem<RankCrops>(infoList.Count, false);
    }

    private void SynMemberStatus(ClientEvent eve)
    {
        List<PBCropsMemberStatus> statusList = Singleton<TeamManager>.GetInstance().GetMemberStatus();
        if(statusList == null)
        {
            return;
        }

        // Each status is matched against every slot by role id. Statuses for roles not shown in a
        // slot are ignored.
        for(int i = 0;i < statusList.Count;i++)
        {
            if(statusList[i] == null)
                continue;

            for(int j = 0;j < mTeamMembers.Length; j++)
            {
                if(mTeamMembers[j] == null)
                    continue;

                if(mTeamMembers[j].mRoleID == statusList[i].role_id)
                {
                    // The status enum is turned into a localized label before the slot receives
                    // it.
                    mTeamMembers[j].SynStatus(GetStatusStr(statusList[i].status));
                }
            }
        }
    }

    private void SynLiveness(ClientEvent eve)
    {
        // Restarts the countdown from TeamManager.mRemainTime before redrawing the bar, so each
        // liveness event also resyncs the timer.
        StartCountDown();

        OnShowLiveness();
    }

    private void StartCountDown()
    {
		// The previous countdown is cancelled first so only one registration updates mGameTime.
		if(registInfo != null)
		{
			Singleton<CountDownManager>.GetInstance().CancleCountDown(ref registInfo);
			registInfo = null;
		}

		// Rounds up to whole seconds, so 12.3 remaining becomes 13.
		float value = Mathf.Ceil((float)Singleton<TeamManager>.GetInstance().mRemainTime);
		// A zero value shows the not-open text at once, and the countdown is still registered with
		// 0.
		if(value == 0 && null != mGameTime)
		{
			mGameTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountNotOpen");
		}
		registInfo = Singleton<CountDownManager>.GetInstance().RegisterCountDown(value, OnTimeChanged, OnTimeUp, CountDownManager.TimeChangeType.Second, 0, CountDownManager.TimeType.UnityEngineTime, CountDownManager.TimeTrendType.Down);
    }

    private void OnTimeChanged(float remainTime)
    {
        if(mGameTime != null)
        {
            // The last ten seconds, including zero, are shown in red, otherwise in the normal text
            // colour.
            if(remainTime <= 10)
            {
                mGameTime.color = Color.red;
            }
            else
            {
                mGameTime.color = PkgSetting.MainText;
            }

            if(remainTime == 0)
            {
                mGameTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountNotOpen");
            }
            else
            {
                // Non-zero time is formatted by CountDownManager and inserted into the localized
                // remaining-time string.
                mGameTime.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_remaintime"),Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(remainTime));
            }
        }
    }

    private void OnTimeUp()
    {
        // Acts only while a countdown is registered, then cancels it and shows the not-open text.
        if(registInfo != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref registInfo);
            registInfo = null;

            if(null != mGameTime)
            {
                mGameTime.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountNotOpen");
            }

        }
    }

    private void SynBtnStatus(ClientEvent eve)
    {
        // Only the label text changes here. Which buttons are visible is decided by RegularInfo
        // and FinalInfo.
        if(Singleton<TeamManager>.GetInstance().mCurMatchStatus == EMatchStatus.EMatchStatus_Matching)
        {
            if(null != mBattleMatchLbl)
            {
                mBattleMatchLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleMatchIng");
            }
            /// 显示匹配中
        }
        else
        {
            /// 显示开始比赛

            if(null != mBattleMatchLbl)
            {
                mBattleMatchLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleMatch");
            }
        }

        // The ready label reflects TeamManager.mCurReadyStatus, and OnClickReady uses the same
        // field to choose between readying and cancelling.
        if(Singleton<TeamManager>.GetInstance().mCurReadyStatus == EReadyStatus.EReadyStatus_Ready)
        {
            if(null != mBattleReadyLbl)
            {
                mBattleReadyLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleReadyIng");
            }
            /// 显示取消准备
        }
        else
        {
            /// 显示准备
            if(null != mBattleReadyLbl)
            {
                mBattleReadyLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleReady");
            }
        }
    }

    /// <summary>
    /// Final-list events redraw the bracket slots and the final title, but not the enter/watch
    /// buttons.
    /// </summary>
    private void SynFinalList(ClientEvent eve)
    {
        FinalBattleInfo();
    }

    /// <summary>
    /// Maps a member status to its localized label. Unknown values fall back to the same text as
    /// EStatus_Invail.
    /// </summary>
    public string GetStatusStr(EMemberStatus op)
    {
        switch(op)
        {
                /// 未邀请
            case EMemberStatus.EStatus_Invail:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("StatusInvail");
                /// 不在线
            case EMemberStatus.EStatus_Offline:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("nologin");
                /// 准备
            case EMemberStatus.EStatus_Ready:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("MemberReady");
                /// 未准备
            case EMemberStatus.EStatus_UnReady:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("MemberNotReady");
            default:
                return T3StringManager.StringManagerParser.instance().GetStaticStringVal("StatusInvail");
        }
    }

    private void CreateLiveNessAward()
    {

    }

    /// <summary>
    /// Returns Vector3.zero when the slider is missing. Otherwise x is the bar length scaled by
    /// line against MaxAllLiveness×0.01, shifted by the slider's left position, with z left at 0.
    /// </summary>
    private Vector3 CacularLinePos(float line, float y)
    {
        if(null == liveness)
        {
            return Vector3.zero;
        }
        float x = mLivenessBarForLength * line / (Singleton<TeamManager>.GetInstance().MaxAllLiveness * 0.01f);
        Vector3 pos = new Vector3(x + mLivenessBarForLeft, y);
        return pos;
    }

    private void OnShowLiveness()
    {
        if(mAwardBtn == null)
        {
            return;
        }

        for(int i = 0; i < mAwardBtn.Length; i++)
        {
            if(mAwardBtn[i] != null)
            {
                mAwardBtn[i].Flush();
            }
        }

        // Both values come from TeamManager on every refresh. The reward buttons are flushed
        // first.
        int lineValue = Singleton<TeamManager>.GetInstance().CurAllLiveness;
        int maxValue = Singleton<TeamManager>.GetInstance().MaxAllLiveness;
        if (maxValue != 0 && null != liveness)
        {
            // Float casts avoid integer division, so 30 of 120 gives 0.25. A zero max leaves the
            // slider untouched.
            liveness.value = (float)lineValue / (float)maxValue;
        }
    }

    private void OnClickTeamInfo()
    {
        // The team info request is sent and mCurCrops is set from local data before the team
        // window opens.
        T3MsgHandle.MsgTeam.SendMyCropInfoRequest();
        Singleton<TeamManager>.GetInstance().mCurCrops = Singleton<TeamManager>.GetInstance().GetMyCrops();
        GameUIManager.instance.ShowWindow("activity_teambattleteam_panel", true, null, null);
    }

    private void OnClickStart()
    {
        // Only the unmatching state starts matching. Any other state sends a cancel.
        if(Singleton<TeamManager>.GetInstance().mCurMatchStatus == EMatchStatus.EMatchStatus_UnMatching)
        {
            T3MsgHandle.MsgTeam.SendStartMatchingRequest();
            /// 发送现在没有匹配
        }
        else
        {
            /// 发送正在匹配
            T3MsgHandle.MsgTeam.SendCancelMatingRequest();
        }
    }

    private void OnClickReady()
    {
        // Only the unready state sends a ready request. Any other state sends a cancel.
        if(Singleton<TeamManager>.GetInstance().mCurReadyStatus == EReadyStatus.EReadyStatus_UnReady)
        {
            T3MsgHandle.MsgTeam.SendGetReadyMatchingRequest();
        }
        else
        {
            T3MsgHandle.MsgTeam.SendCancelReadyStatusRequest();
        }
    }

    private void OnClickEnter()
    {
        // Sent from the enter button, which FinalInfo shows only to a team found in the fight
        // table.
        T3MsgHandle.MsgTeam.SendSTFinalMatchRequest();
    }

    private void OnClickVisit()
    {
        T3MsgHandle.MsgTeam.SendSTFinalWatchRequest();
    }

    private void OnClickZhuWei()
    {

    }

    private void OnShopClick()
    {
        List<string> tabIndexList = new List<string>();
        // The store window receives its tab as a string in a list, here "10".
        int m_activity_shop = 10;
        tabIndexList.Add(m_activity_shop.ToString());
        GameUIManager.instance.ShowWindow("store_panel", true, tabIndexList, null);
    }

    private void OnClickHelpBtn()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("activity_teambattlemain_panel", 0);
    }

    private void OnClickCloseBtn()
    {
        // Closes this panel by its window name through GameUIManager's rollback close.
        GameUIManager.instance.CloseWindowToRollback("activity_teambattlemain_panel");
    }
}
