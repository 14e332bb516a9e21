/*
 * Drives a battle HUD panel with four windows (under Anchor, Anchor1, Anchor2 and Anchor3) and
 * picks which ones are visible from CMapManager's CurScenePlayType. Awake must run first: it
 * resolves every child widget and wires button callbacks, and each later method skips widgets it
 * could not find. OnShow subscribes to three ClientEventManager events through SetEventListen and
 * fills the lists once straight away. After that, FlushBattleRank, FlushGuradScore and
 * FlushRoundNotice redraw the windows from CManorManager data whenever those events fire.
 * FlushRoundNotice sets mStartTick and mDownTick, and Update reads both to run a once-per-second
 * countdown label. OnClose unsubscribes and resets the countdown, and OnRemove drops all widget
 * references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;

/// <summary>
/// 庄园大乱斗
/// </summary>
public class CManorBattlePanel : GameUIPanelBase
{
    private GameObject mWinObj = null;
    private ExUIButton mTweenPosBtn = null;
    private ExUIButton mTweenPosBackBtn = null;
    private TweenPosition mWinTweenPosition = null;
    private EventDelegate m_TweenDelegate = null;
    /// <summary>
    /// Only reset in OnRemove; nothing else in this class reads or writes it.
    /// </summary>
    bool mHideRankList = false;
    // 攻击方UI
    private UIListView mPlayerList = null;
    /// <summary>
    /// Shows the local player's own entry under the Anchor list: char_name here and kill_num in
    /// mLabelUserkills.
    /// </summary>
    private UILabel mLabelUserName  = null;
    private UILabel mLabelUserkills = null;
    /// <summary>
    /// Shown only while the Anchor list is slid out (see TweenPositionFinish); hidden again on
    /// slide back.
    /// </summary>
    private GameObject ssBg = null;

    // 守备方UI
    private GameObject mWinObj1 = null;
    private ExUIButton mTweenPosBtn1 = null;
    private ExUIButton mTweenPosBackBtn1 = null;
    private TweenPosition mWinTweenPosition1 = null;
    private EventDelegate m_TweenDelegate1 = null;
    // 排行列表
    private UIListView mPlayerList1 = null;
    private UILabel mLabelUserName1 = null;
    private UILabel mLabelUserkills1 = null;
    private GameObject ssBg1 = null;
    /// <summary>
    /// Round counter and countdown labels in the Anchor1 window, shown only by FlushRoundNotice
    /// once the round has started.
    /// </summary>
    private ExUIRichLabel mBattleRoundLbl = null;
    private ExUIRichLabel mBattleRoundTickLbl = null;

    // 积分进度
    private GameObject mWinObj2 = null;
    /// <summary>
    /// Progress bar and "cur/win" text in the Anchor2 window, written only by FlushGuradScore.
    /// </summary>
    private ExUIProgressBar mSlider = null;
    private ExUIRichLabel mSliderLbl = null;

    // 成员区 
    private GameObject mWinObj3 = null;
    private ExUIButton mTweenPosBtn3 = null;
    private ExUIButton mTweenPosBackBtn3 = null;
    private TweenPosition mWinTweenPosition3 = null;
    private EventDelegate m_TweenDelegate3 = null;
    /// <summary>
    /// Member list in the Anchor3 window, filled with ArenaInfo rows by FlushBattleRank while
    /// mStartTick is true.
    /// </summary>
    private UIListView mPlayerList3 = null;
    /// <summary>
    /// Countdown label in the Anchor3 window; Update writes it while mStartTick is true.
    /// </summary>
    private ExUIRichLabel mCountTick = null;
    /// <summary>
    /// Join/leave button; its caption mBtnLbl is set by FlushBattleRank, and its click is handled
    /// by OnClickUpBattle.
    /// </summary>
    private ExUIButton upBattle = null;
    private UILabel mBtnLbl = null;
    private UILabel mRoundLbl = null;
    private GameObject ssBg3 = null;

    /// <summary>
    /// Resolves the four windows in order, and each early return leaves every later window
    /// unresolved. For example, if "Anchor/Window" is missing, the Anchor1, Anchor2 and Anchor3
    /// widgets all stay null, and the null checks elsewhere turn their features into no-ops.
    /// </summary>
    private void Awake()
    {
        mWinObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == mWinObj)
        {
            return;
        }

        // b1 slides the list out and b2 slides it back; the same child names are reused under each
        // window.
        mTweenPosBtn = ObjectCommon.GetChildExUIButton(mWinObj, "b1");
        if (mTweenPosBtn != null)
        {
            mTweenPosBtn.OnButtonClick = OnRankClicked;
        }
        mTweenPosBackBtn = ObjectCommon.GetChildExUIButton(mWinObj, "b2");
        if (mTweenPosBackBtn != null)
        {
            mTweenPosBackBtn.OnButtonClick = OnBackRankClicked;
        }
        ExUIButton selectBtn = ObjectCommon.GetChildExUIButton(mWinObj, "b_select");
        if (null != selectBtn)
        {
            selectBtn.OnButtonClick = OnShowEnemyClicked;
        }
        mWinTweenPosition = ObjectCommon.GetChildComponent<TweenPosition>(mWinObj, "lv1");
        if (mWinTweenPosition != null)
        {
            // The tween is disabled and snapped to its "from" position so the list starts
            // collapsed and does not play until a button calls PlayForward.
            mWinTweenPosition.enabled = false;
            mWinTweenPosition.gameObject.transform.localPosition = mWinTweenPosition.from;
        }

        mPlayerList = ObjectCommon.GetChildUIListView(mWinObj, "lv1/listview/ListView");

        mLabelUserName = ObjectCommon.GetChildUILabel(mWinObj, "lv1/l1");
        mLabelUserkills = ObjectCommon.GetChildUILabel(mWinObj, "lv1/l2");

        ssBg = ObjectCommon.GetChild(mWinObj, "ss1", false);


        mWinObj1 = ObjectCommon.GetChild(gameObject, "Anchor1/Window", false);
        if (null == mWinObj1)
        {
            return;
        }

        mTweenPosBtn1 = ObjectCommon.GetChildExUIButton(mWinObj1, "b1");
        if (mTweenPosBtn1 != null)
        {
            mTweenPosBtn1.OnButtonClick = OnRankClicked1;
        }
        mTweenPosBackBtn1 = ObjectCommon.GetChildExUIButton(mWinObj1, "b2");
        if (mTweenPosBackBtn1 != null)
        {
            mTweenPosBackBtn1.OnButtonClick = OnBackRankClicked1;
        }
        ExUIButton selectBtn1 = ObjectCommon.GetChildExUIButton(mWinObj1, "b_select");
        if (null != selectBtn1)
        {
            selectBtn1.OnButtonClick = OnShowEnemyClicked1;
        }
        mWinTweenPosition1 = ObjectCommon.GetChildComponent<TweenPosition>(mWinObj1, "lv1");
        if (mWinTweenPosition1 != null)
        {
            mWinTweenPosition1.enabled = false;
            mWinTweenPosition1.gameObject.transform.localPosition = mWinTweenPosition1.from;
        }
        // The Anchor1 widgets mirror the Anchor set, plus the two rich labels used for the round
        // display.
        mPlayerList1 = ObjectCommon.GetChildUIListView(mWinObj1, "lv1/listview/ListView");
        mLabelUserName1 = ObjectCommon.GetChildUILabel(mWinObj1, "lv1/l1");
        mLabelUserkills1 = ObjectCommon.GetChildUILabel(mWinObj1, "lv1/l2");
        ssBg1 = ObjectCommon.GetChild(mWinObj1, "ss1", false);

        mBattleRoundLbl = ObjectCommon.GetChildExUIRichLabel(mWinObj1, "l1");
        mBattleRoundTickLbl = ObjectCommon.GetChildExUIRichLabel(mWinObj1, "l2");


        mWinObj2 = ObjectCommon.GetChild(gameObject, "Anchor2/Window", false);
        if (null == mWinObj1)
        {
            return;
        }
        mSlider = ObjectCommon.GetChildComponent<ExUIProgressBar>(mWinObj2,"p1/pb1");
        if (null != mSlider)
        {
            // The bar starts empty with a "0/0" caption until the first GERefreshGuardScore event
            // reaches FlushGuradScore.
            mSlider.sliderValue = 0;
        }
        mSliderLbl = ObjectCommon.GetChildExUIRichLabel(mWinObj2,"p1/l2");
        if (null != mSliderLbl)
        {
            mSliderLbl.text = "0/0";
        }


        // 锦标赛
        mWinObj3 = ObjectCommon.GetChild(gameObject, "Anchor3/Window", false);
        if (null == mWinObj3)
        {
            return;
        }
        mTweenPosBtn3 = ObjectCommon.GetChildExUIButton(mWinObj3, "b1");
        if (mTweenPosBtn3 != null)
        {
            mTweenPosBtn3.OnButtonClick = OnRankClicked3;
        }

        mTweenPosBackBtn3 = ObjectCommon.GetChildExUIButton(mWinObj3, "b2");
        if (mTweenPosBackBtn3 != null)
        {
            mTweenPosBackBtn3.OnButtonClick = OnBackRankClicked3;
        }
        mCountTick=ObjectCommon.GetChildExUIRichLabel(mWinObj3, "p1/l2");
        mWinTweenPosition3 = ObjectCommon.GetChildComponent<TweenPosition>(mWinObj3, "lv1");
        if (mWinTweenPosition3 != null)
        {
            mWinTweenPosition3.enabled = false;
            mWinTweenPosition3.gameObject.transform.localPosition = mWinTweenPosition3.from;
        }
        mPlayerList3 = ObjectCommon.GetChildUIListView(mWinObj3, "lv1/listview/ListView");
        upBattle = ObjectCommon.GetChildExUIButton(mWinObj3, "lv1/b1");
        if (null != upBattle)
        {
            upBattle.OnButtonClick = OnClickUpBattle;
            mBtnLbl = ObjectCommon.GetChildUILabel(upBattle.gameObject, "l1");
        }
        // Round caption, filled by FlushRoundNotice with GetRound() + 1.
        mRoundLbl = ObjectCommon.GetChildUILabel(mWinObj3, "lv1/l_name");

        ssBg3 = ObjectCommon.GetChild(mWinObj3, "ss1", false);
    }

    /// <summary>
    /// Subscribes first, so no event is missed while the windows are being set up. In every branch
    /// the chosen window's list starts collapsed: open button shown, back button and ssBg hidden.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);

        // Defense scene: only the Anchor1 window is shown. Its round labels stay hidden here; they
        // are only turned on by FlushRoundNotice.
        if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorDefenseDungeon)
        {
            NGUITools.SetActiveSelf(mWinObj, false);
            NGUITools.SetActiveSelf(mWinObj1, true);
            NGUITools.SetActiveSelf(mWinObj2, false);
            NGUITools.SetActiveSelf(mWinObj3, false);
            NGUITools.SetActiveSelf(ssBg1, false);

            if (null != mTweenPosBtn1)
            {
                NGUITools.SetActiveSelf(mTweenPosBtn1.gameObject, true);
            }

            if (null != mTweenPosBackBtn1)
            {
                NGUITools.SetActiveSelf(mTweenPosBackBtn1.gameObject, false);
            }
            if (null != mBattleRoundLbl)
            {
                NGUITools.SetActiveSelf(mBattleRoundLbl.gameObject, false);
            }
            if (null != mBattleRoundLbl)
            {
                NGUITools.SetActiveSelf(mBattleRoundTickLbl.gameObject, false);
            }
        }
        else if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorGuardDungeon)
        {
            NGUITools.SetActiveSelf(mWinObj, true);
            NGUITools.SetActiveSelf(mWinObj1, false);
            NGUITools.SetActiveSelf(mWinObj2, true);
            NGUITools.SetActiveSelf(mWinObj3, false);

            NGUITools.SetActiveSelf(ssBg, false);

            if (null != mTweenPosBtn)
            {
                NGUITools.SetActiveSelf(mTweenPosBtn.gameObject, true);
            }

            if (null != mTweenPosBackBtn)
            {
                NGUITools.SetActiveSelf(mTweenPosBackBtn.gameObject, false);
            }
        }
        //锦标赛
        else
        {
            NGUITools.SetActiveSelf(mWinObj, false);
            NGUITools.SetActiveSelf(mWinObj1,false);
            NGUITools.SetActiveSelf(mWinObj2, false);
            NGUITools.SetActiveSelf(mWinObj3, true);
            NGUITools.SetActiveSelf(ssBg3, false);

            if (null != mTweenPosBtn3)
            {
                NGUITools.SetActiveSelf(mTweenPosBtn3.gameObject, true);
            }
            if (null != mTweenPosBackBtn3)
            {
                NGUITools.SetActiveSelf(mTweenPosBackBtn3.gameObject, false);
            }
            // FlushRoundNotice may switch the visible window again depending on GetIsStart(). It
            // also sets mStartTick, which the FlushBattleRank call below reads to choose its
            // branch, so this call must come first.
            FlushRoundNotice(null);
        }
       
        // 挑战排行
        FlushBattleRank(null);
    }


    /// <summary>
    /// Drops references to the scene widgets so they are not held after the panel is removed. Awake
    /// has to run again before the panel can be shown with working widgets.
    /// </summary>
    public override void OnRemove()
    {
        mWinObj = null;
        mTweenPosBtn = null;
        mTweenPosBackBtn = null;
        mWinTweenPosition = null;
        m_TweenDelegate = null;
        mHideRankList = false;

        mPlayerList = null;

        mLabelUserName = null;
        mLabelUserkills = null;

        mWinObj1 = null;
        mTweenPosBtn1 = null;
        mTweenPosBackBtn1 = null;
        mWinTweenPosition1 = null;
        m_TweenDelegate1 = null;

        mPlayerList1 = null;
        mLabelUserName1 = null;
        mLabelUserkills1 = null;
        mBattleRoundLbl = null;
        mBattleRoundTickLbl = null;
        mWinObj2 = null;
        mSlider = null;
        mSliderLbl = null;

        mWinObj3 = null;
        mTweenPosBtn3 = null;
        mTweenPosBackBtn3 = null;
        mWinTweenPosition3 = null;
        m_TweenDelegate3 = null;
        mPlayerList3 = null;
        mCountTick = null;
        mBtnLbl = null;
        mRoundLbl = null;
        upBattle = null;
        ssBg = null;
        ssBg1 = null;
        ssBg3 = null;
    }


    /// <summary>
    /// Tracks whether the three event handlers are currently registered, so SetEventListen can be
    /// called repeatedly without double registration.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Resetting the countdown state here means a later OnShow starts from the "not started" branch
    /// until FlushRoundNotice runs. Unsubscribing stops hidden-panel refreshes.
    /// </summary>
    public override void OnClose()
    {
        mStartTick = false;
        mDownTick = 0;
        mDetailTick = 0.0f; 

        SetEventListen(false);
    }


    /// <summary>
    /// Adds or removes the same three handlers together. The early return makes repeated calls
    /// harmless: a second OnShow adds nothing, and OnClose before any OnShow removes nothing.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEIMBattleMemberSync, FlushBattleRank);
            // 分数变化
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshGuardScore, FlushGuradScore);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshRoundNotice, FlushRoundNotice);
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEIMBattleMemberSync, FlushBattleRank);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshGuardScore, FlushGuradScore);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshRoundNotice, FlushRoundNotice);
        }

        mEveListen = bListen;
    }

    // 攻击方单挑
    private void OnRankClicked()
    {
        // Each of the three windows has its own Move, MoveBack and Finish trio that works on that
        // window's widgets in the same way.
        MoveWindow();
    }

    private void OnBackRankClicked()
    {
        MoveBackWindow();
    }

    /// <summary>
    /// Slides the list out. The finish callback is bound lazily on first use, and m_TweenDelegate
    /// records that binding so it happens only once, whichever of MoveWindow or MoveBackWindow runs
    /// first.
    /// </summary>
    private void MoveWindow()
    {
        if (mWinTweenPosition == null)
        {
            return;
        }

        if (m_TweenDelegate == null)
        {
            m_TweenDelegate = EventDelegate.Set(mWinTweenPosition.onFinished, TweenPositionFinish);
        }

        mWinTweenPosition.PlayForward();
    }

    /// <summary>
    /// Runs when either direction of the tween finishes, and uses the tween's last direction to
    /// tell which way it went. After PlayForward it hides the open button and shows the back button
    /// and ssBg; after PlayReverse it restores the collapsed state.
    /// </summary>
    private void TweenPositionFinish()
    {
        if (null == mTweenPosBtn || null == mTweenPosBackBtn)
        {
            return;
        }
        if (mWinTweenPosition.direction == AnimationOrTween.Direction.Forward)
        {
            NGUITools.SetActiveSelf(mTweenPosBtn.gameObject, false);
            NGUITools.SetActiveSelf(mTweenPosBackBtn.gameObject, true);
            NGUITools.SetActiveSelf(ssBg, true);
        }
        else
        {
            NGUITools.SetActiveSelf(mTweenPosBtn.gameObject, true);
            NGUITools.SetActiveSelf(mTweenPosBackBtn.gameObject, false);
            NGUITools.SetActiveSelf(ssBg, false);
        }
    }

    /// <summary>
    /// Slides the list back. It binds the same finish callback if MoveWindow has not done so yet,
    /// so the button swap still happens when this is the first call.
    /// </summary>
    private void MoveBackWindow()
    {
        if (mWinTweenPosition == null)
        {
            return;
        }

        if (m_TweenDelegate == null)
        {
            m_TweenDelegate = EventDelegate.Set(mWinTweenPosition.onFinished, TweenPositionFinish);
        }

        mWinTweenPosition.PlayReverse();
    }

    /// <summary>
    /// Sets up CommonSelectManager with CST_FengMoEnemyList before opening "skill_select_panel".
    /// The Anchor1 handler below makes the same two calls.
    /// </summary>
    private void OnShowEnemyClicked()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_FengMoEnemyList, null, "cst_default_title", true);
        GameUIManager.instance.ShowWindow("skill_select_panel", true, null, null);
    }

    // 防守方单挑

    private void OnRankClicked1()
    {
        MoveWindow1();
    }

    private void OnBackRankClicked1()
    {
        MoveBackWindow1();
    }


    /// <summary>
    /// Same pattern as MoveWindow, but using the Anchor1 tween, delegate and finish callback.
    /// </summary>
    private void MoveWindow1()
    {
        if (mWinTweenPosition1 == null)
        {
            return;
        }

        if (m_TweenDelegate1 == null)
        {
            m_TweenDelegate1 = EventDelegate.Set(mWinTweenPosition1.onFinished, TweenPositionFinish1);
        }

        mWinTweenPosition1.PlayForward();
    }

    /// <summary>
    /// Same button and ssBg swap as TweenPositionFinish, applied to the Anchor1 widgets.
    /// </summary>
    private void TweenPositionFinish1()
    {
        if (null == mTweenPosBtn1 || null == mTweenPosBackBtn1)
        {
            return;
        }
        if (mWinTweenPosition1.direction == AnimationOrTween.Direction.Forward)
        {
            NGUITools.SetActiveSelf(mTweenPosBtn1.gameObject, false);
            NGUITools.SetActiveSelf(mTweenPosBackBtn1.gameObject, true);
            NGUITools.SetActiveSelf(ssBg1, true);
        }
        else
        {
            NGUITools.SetActiveSelf(mTweenPosBtn1.gameObject, true);
            NGUITools.SetActiveSelf(mTweenPosBackBtn1.gameObject, false);
            NGUITools.SetActiveSelf(ssBg1, false);
        }
    }

    /// <summary>
    /// Same pattern as MoveBackWindow, for the Anchor1 window.
    /// </summary>
    private void MoveBackWindow1()
    {
        if (mWinTweenPosition1 == null)
        {
            return;
        }

        if (m_TweenDelegate1 == null)
        {
            m_TweenDelegate1 = EventDelegate.Set(mWinTweenPosition1.onFinished, TweenPositionFinish1);
        }

        mWinTweenPosition1.PlayReverse();
    }

    private void OnShowEnemyClicked1()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_FengMoEnemyList, null, "cst_default_title", true);
        GameUIManager.instance.ShowWindow("skill_select_panel", true, null, null);
    }

    /// <summary>
    /// Handler for GEIMBattleMemberSync, also called directly from OnShow. It redraws the list for
    /// the current scene from CManorManager data. If GetRankDataList returns null it returns before
    /// any branch, so the Anchor3 member list is not refreshed either in that case.
    /// </summary>
    private void FlushBattleRank(ClientEvent eve)
    {
        List<PBMonorRank> dataList = FenteDex.Singleton<CManorManager>.GetInstance().GetRankDataList();
        if (null == dataList)
        {
            return;
        }
        if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_SpanManorDefenseDungeon)
        {
            if (null == mPlayerList1)
            {
                return;
            }

            if (dataList.Count == 0)
            {
                mPlayerList1.Clear();
            }
            // Row counts match, so the existing rows are refreshed in place. Otherwise the list is
            // rebuilt with one DefenseInfo row per entry; for example, 8 rows shown and 10 entries
            // means Clear, then AddItem of 10.
            if (mPlayerList1.dataCount == dataList.Count)
            {
                mPlayerList1.ChangeAllItem();
            }
            else
            {
                mPlayerList1.Clear();
                mPlayerList1.AddItem<DefenseInfo>(dataList.Count, false);
            }

            // 己方
            PBMonorRank mySelfItem = FenteDex.Singleton<CManorManager>.GetInstance().GetMyRankData();
            // Defense scene shows guild_name and score for the local entry, and blanks both labels
            // when there is none.
            if (null != mySelfItem)
            {
                if (null != mLabelUserName1)
                {
                    mLabelUserName1.text = mySelfItem.guild_name;
                }
                if (null != mLabelUserkills1)
                {
                    mLabelUserkills1.text = mySelfItem.score.ToString();
                }
            }
            else
            {
                if (null != mLabelUserName1)
                {
                    mLabelUserName1.text = string.Empty;
                }
                if (null != mLabelUserkills1)
                {
                    mLabelUserkills1.text = string.Empty;
                }
            }
        }
        else if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanManorGuardDungeon)
        {
            if (null == mPlayerList)
            {
                return;
            }

            if (dataList.Count == 0)
            {
                mPlayerList.Clear();
            }
            if (mPlayerList.dataCount == dataList.Count)
            {
                mPlayerList.ChangeAllItem();
            }
            else
            {
                mPlayerList.Clear();
                // Same count-match refresh as the defense branch, but building GuardInfo rows in
                // the Anchor list.
                mPlayerList.AddItem<GuardInfo>(dataList.Count, false);
            }

            // 己方
            PBMonorRank mySelfItem = FenteDex.Singleton<CManorManager>.GetInstance().GetMyRankData();
            // Guard scene shows char_name and kill_num instead of guild and score.
            if (null != mySelfItem)
            {
                if (null != mLabelUserName)
                {
                    mLabelUserName.text = mySelfItem.char_name;
                }
                if (null != mLabelUserkills)
                {
                    mLabelUserkills.text = mySelfItem.kill_num.ToString();
                }
            }
            else
            {
                if (null != mLabelUserName)
                {
                    mLabelUserName.text = string.Empty;
                }
                if (null != mLabelUserkills)
                {
                    mLabelUserkills.text = string.Empty;
                }
            }
        }
        else if (!mStartTick)
        {
            if (null == mPlayerList1)
            {
                return;
            }

            if (dataList.Count == 0)
            {
                mPlayerList1.Clear();
            }
            if (mPlayerList1.dataCount == dataList.Count)
            {
                mPlayerList1.ChangeAllItem();
            }
            else
            {
                mPlayerList1.Clear();
                mPlayerList1.AddItem<DefenseInfo>(dataList.Count, false);
            }

            // 己方
            PBMonorRank mySelfItem = FenteDex.Singleton<CManorManager>.GetInstance().GetMyRankData();
            if (null != mySelfItem)
            {
                if (null != mLabelUserName1)
                {
                    mLabelUserName1.text = mySelfItem.guild_name;
                }
                if (null != mLabelUserkills1)
                {
                    mLabelUserkills1.text = mySelfItem.score.ToString();
                }
            }
        }
        else
        {
            // mStartTick is true (the round has not started): the Anchor3 list shows
            // GetMemberDataList, a different list from the rank data used by the other branches.
            List<PBMonorRank> dataListEx = FenteDex.Singleton<CManorManager>.GetInstance().GetMemberDataList();
            if (null == dataListEx)
            {
                return;
            }
            if (null == mPlayerList3)
            {
                return;
            }

            if (dataListEx.Count == 0)
            {
                mPlayerList3.Clear();
            }
            if (mPlayerList3.dataCount == dataListEx.Count)
            {
                mPlayerList3.ChangeAllItem();
            }
            else
            {
                mPlayerList3.Clear();
                mPlayerList3.AddItem<ArenaInfo>(dataListEx.Count, false);
            }

            // The join button is hidden while watching a battle. Otherwise it is shown, and its
            // caption follows GetMyRankDataEx: "UpArena" when null and "DownArena" otherwise,
            // matching which request OnClickUpBattle will send.
            if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().IsWatchBattle())
            {
                if (null != upBattle)
                {
                    NGUITools.SetActiveSelf(upBattle.gameObject, false);
                }
            }
            else
            {
                if (null != upBattle)
                {
                    NGUITools.SetActiveSelf(upBattle.gameObject, true);
                }
                PBMonorRank selfPlayer = FenteDex.Singleton<CManorManager>.GetInstance().GetMyRankDataEx();
                if (null == selfPlayer)
                {
                    if (null != mBtnLbl)
                    {
                        mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("UpArena");
                    }
                }
                else
                {
                    if (null != mBtnLbl)
                    {
                        mBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DownArena");
                    }
                }
            }
        }
    }
    // 积分进度
    private void FlushGuradScore(ClientEvent eve)
    {
        // A zero WinScore would make the division below meaningless, so it shows an empty bar and
        // "0/0" instead.
        if (FenteDex.Singleton<CManorManager>.GetInstance().WinScore == 0)
        {
            if (null != mSlider)
            {
                mSlider.sliderValue = 0.0f;
            }
            if (null != mSliderLbl)
            {
                mSliderLbl.text = "0/0";
            }
        }
        else
        {
            // The float casts keep the ratio fractional, e.g. CurScore 30 and WinScore 120 give
            // 0.25 and the caption "30/120". The value is not clamped here, so a CurScore above
            // WinScore passes a value over 1 to the slider.
            float scale = (float)FenteDex.Singleton<CManorManager>.GetInstance().CurScore / (float)FenteDex.Singleton<CManorManager>.GetInstance().WinScore;
            if (null != mSlider)
            {
                mSlider.sliderValue = scale;
            }
            if (null != mSliderLbl)
            {
                mSliderLbl.text = String.Format("{0}/{1}",
                    FenteDex.Singleton<CManorManager>.GetInstance().CurScore.ToString(),
                    FenteDex.Singleton<CManorManager>.GetInstance().WinScore.ToString());
            }
        }
    }

    // 锦标赛页面事件
    // 界面全局参赛人列表
    private void OnRankClicked3()
    {
        MoveWindow3();
    }

    private void OnBackRankClicked3()
    {
        MoveBackWindow3();
    }


    /// <summary>
    /// Same Move, MoveBack and Finish pattern as the Anchor window, using the Anchor3 tween and
    /// ssBg3.
    /// </summary>
    private void MoveWindow3()
    {
        if (mWinTweenPosition3 == null)
        {
            return;
        }

        if (m_TweenDelegate3 == null)
        {
            m_TweenDelegate3 = EventDelegate.Set(mWinTweenPosition3.onFinished, TweenPositionFinish3);
        }

        mWinTweenPosition3.PlayForward();
    }

    /// <summary>
    /// Same button and ssBg swap as TweenPositionFinish, applied to the Anchor3 widgets.
    /// </summary>
    private void TweenPositionFinish3()
    {
        if (null == mTweenPosBtn3 || null == mTweenPosBackBtn3)
        {
            return;
        }
        if (mWinTweenPosition3.direction == AnimationOrTween.Direction.Forward)
        {
            NGUITools.SetActiveSelf(mTweenPosBtn3.gameObject, false);
            NGUITools.SetActiveSelf(mTweenPosBackBtn3.gameObject, true);
            NGUITools.SetActiveSelf(ssBg3, true);
        }
        else
        {
            NGUITools.SetActiveSelf(mTweenPosBtn3.gameObject, true);
            NGUITools.SetActiveSelf(mTweenPosBackBtn3.gameObject, false);
            NGUITools.SetActiveSelf(ssBg3, false);
        }
    }

    /// <summary>
    /// Same pattern as MoveBackWindow, for the Anchor3 window.
    /// </summary>
    private void MoveBackWindow3()
    {
        if (mWinTweenPosition3 == null)
        {
            return;
        }

        if (m_TweenDelegate3 == null)
        {
            m_TweenDelegate3 = EventDelegate.Set(mWinTweenPosition3.onFinished, TweenPositionFinish3);
        }

        mWinTweenPosition3.PlayReverse();
    }

    // 发送匹配等待消息
    private void OnClickUpBattle()
    {
        PBMonorRank selfPlayer = FenteDex.Singleton<CManorManager>.GetInstance().GetMyRankDataEx();
        if (null == selfPlayer)
        {
            FenteDex.Singleton<CManorManager>.GetInstance().SendMonorBattleFightRequest();
        }
        else
        {
            FenteDex.Singleton<CManorManager>.GetInstance().SendMonorBattleUnfightRequest();
        }
    }

    /// <summary>
    /// Remaining whole seconds, reloaded from GetRemindSecond on every round notice. It is
    /// unsigned, which is why Update checks for &gt; 0 before decrementing: decrementing at 0 would
    /// wrap around to the maximum value.
    /// </summary>
    uint mDownTick = 0;

    /// <summary>
    /// Seconds built up since the last one-second countdown step.
    /// </summary>
    float mDetailTick = 0;

    /// <summary>
    /// Handler for GERefreshRoundNotice, also called from OnShow. It reloads the countdown and
    /// switches between the pre-start and running layouts based on GetIsStart(). The mStartTick
    /// value it sets decides both which label Update writes and which branch FlushBattleRank takes.
    /// </summary>
    private void FlushRoundNotice(ClientEvent eve)
    {
        if (null != mRoundLbl)
        {
            // The round is shown one-based here, e.g. GetRound() 0 shows 1. The ArenaCount label
            // further down gets GetRound() unchanged.
            mRoundLbl.text = String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ArenaMember"),
                (FenteDex.Singleton<CManorManager>.GetInstance().GetRound() + 1).ToString());
        }

        mDownTick = FenteDex.Singleton<CManorManager>.GetInstance().GetRemindSecond();
        if (!FenteDex.Singleton<CManorManager>.GetInstance().GetIsStart())
        {
            // Not started: shows only the Anchor3 window with its list collapsed, and empties the
            // member list until the next FlushBattleRank refills it.
            mStartTick = true;
            NGUITools.SetActiveSelf(mWinObj, false);
            NGUITools.SetActiveSelf(mWinObj1, false);
            NGUITools.SetActiveSelf(mWinObj2, false);
            NGUITools.SetActiveSelf(mWinObj3, true);

            if (null != mTweenPosBtn3)
            {
                NGUITools.SetActiveSelf(mTweenPosBtn3.gameObject, true);
            }

            if (null != mTweenPosBackBtn3)
            {
                NGUITools.SetActiveSelf(mTweenPosBackBtn3.gameObject, false);
            }

            NGUITools.SetActiveSelf(ssBg3, false);
            if (null != mPlayerList3)
            {
                mPlayerList3.Clear();
            }
           

        }
        else
        {
            // Started: switches to the Anchor1 window with its list collapsed. The round count and
            // countdown labels are made visible and filled.
            mStartTick = false;

            NGUITools.SetActiveSelf(mWinObj, false);
            NGUITools.SetActiveSelf(mWinObj1, true);
            NGUITools.SetActiveSelf(mWinObj2, false);
            NGUITools.SetActiveSelf(mWinObj3, false);
            if (null != mTweenPosBtn1)
            {
                NGUITools.SetActiveSelf(mTweenPosBtn1.gameObject, true);
            }

            if (null != mTweenPosBackBtn1)
            {
                NGUITools.SetActiveSelf(mTweenPosBackBtn1.gameObject, false);
            }

            NGUITools.SetActiveSelf(ssBg1, false);
            if (null != mBattleRoundLbl)
            {
                NGUITools.SetActiveSelf(mBattleRoundLbl.gameObject, true);

                mBattleRoundLbl.text = String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ArenaCount"),
                        FenteDex.Singleton<CManorManager>.GetInstance().GetRound());
            }
            if (null != mBattleRoundLbl)
            {
                NGUITools.SetActiveSelf(mBattleRoundTickLbl.gameObject, true);

                // Shows the freshly loaded mDownTick at once instead of waiting up to a second for
                // Update's first step.
                mBattleRoundTickLbl.text = FenteDex.Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(mDownTick);
                
            }
        }
        // Join button visibility follows IsWatchBattle, the same rule FlushBattleRank uses.
        if (FenteDex.Singleton<FenteDex.DungeonManager>.GetInstance().IsWatchBattle())
        {
            if (null != upBattle)
            {
                NGUITools.SetActiveSelf(upBattle.gameObject, false);
            }
        }
        else
        {
            if (null != upBattle)
            {
                NGUITools.SetActiveSelf(upBattle.gameObject, true);
            }
        }
    }

    /// <summary>
    /// True before the round starts (count into mCountTick in the Anchor3 window), false once
    /// started (count into mBattleRoundTickLbl). Set by FlushRoundNotice and reset by OnClose.
    /// </summary>
    private bool mStartTick = false;

    /// <summary>
    /// Runs only in the arena scene. Both branches step the same countdown once per second and
    /// differ only in which label receives the text.
    /// </summary>
    private void Update()
    {
        if (FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType != PBEScenePlayType.eSPT_SpanManorArenaDungeon)
        {
            return;
        }
        if (!mStartTick)
        {
            mDetailTick += Time.deltaTime;
            // Resetting to 0 rather than subtracting 1 drops the overshoot, so each step lasts
            // slightly over a second. For example, mDownTick 3 reaches 0 after a little more than
            // three seconds and then stays at 0.
            if (mDetailTick > 1.0f)
            {
                mDetailTick = 0;
                if (mDownTick > 0)
                {
                    mDownTick--;
                }
                if (null != mBattleRoundTickLbl)
                {
                    // mDownTick is unsigned, so this test is true only at exactly 0. Both paths
                    // give the same text at 0.
                    if (mDownTick <= 0)
                    {
                        mBattleRoundTickLbl.text = FenteDex.Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(0);
                    }
                    else
                    {
                        mBattleRoundTickLbl.text = FenteDex.Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(mDownTick);
                    }
                }
            }
        }
        else
        {
            // Same stepping as the branch above, but writing to mCountTick in the Anchor3 window.
            mDetailTick += Time.deltaTime;
            if (mDetailTick > 1.0f)
            {
                mDetailTick = 0;
                if (mDownTick > 0)
                {
                    mDownTick--;
                }
                if (null != mCountTick)
                {
                    if (mDownTick <= 0)
                    {
                        mCountTick.text = FenteDex.Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(0);
                    }
                    else
                    {
                        mCountTick.text = FenteDex.Singleton<CountDownManager>.GetInstance().GetSecondMinuteStr(mDownTick);
                    }
                }
            }
        }
    }
}
