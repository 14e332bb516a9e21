/*
 * Shows the result of a lottery draw (one or ten items) as a short animation: a box model is
 * loaded and opened, the won items fly into their slots, and then the buy-again and return buttons
 * appear. OnShow reads timing settings from the lottery config, registers for re-show, free-draw
 * and money events, and calls ShowLotteryResult. ShowLotteryResult refreshes the prompt, the mode,
 * the item slots and the price from the CLotteryManager singleton, then starts the stage machine
 * at LoadBox. From there each frame's Update advances the stage through timed deadlines kept in
 * mPopItemTime, and also moves the box out of the way while tip or confirm panels are visible.
 */
using System;
using Common;
using GameUIPanel;
using ZentaRix;
using T3;
using FenteDex;
using T3Sheets;
using UnityEngine;

/// <summary>
/// 抽奖结果显示
/// </summary>
public class CLotteryResultPanel : GameUIPanelBase
{
    /// <summary>
    /// The mode roots for one and ten draws; FlushTypeShow activates exactly one of them.
    /// </summary>
    private GameObject mOneLotteryGameObj;
    private GameObject mTenLotteryGameObj;

    private ExUIRichLabel mLotteryPromptLabel;
    private GameObject mBoxGameObj;
    /// <summary>
    /// Added to the box object in Awake; it loads, holds and animates the box model that LoadBox
    /// and OpenBox wait on.
    /// </summary>
    private DynamicLoadGameObj mDynamicGameObj;
    private GameObject mEffectGameObj;

    /// <summary>
    /// The single-draw reward slot, the "it0" child of the one-draw root; the panel-level
    /// mTicketItem is a different "it0" under the window root.
    /// </summary>
    private UIGameItemEx2 mRewardItem;
    // 单抽按钮
    private GameObject mOneBuyAgainBtn;
    private GameObject mOneEnterBtn;
    private ExUIRichLabel mOneLotteryPrice;

    /// <summary>
    /// Ten reward slots taken from children "it0" to "it9" of the ten-draw root; a missing child
    /// leaves its entry null, and later loops skip null entries.
    /// </summary>
    private UIGameItemEx2[] mRewardItems;
    // 十连抽按钮
    private GameObject mTenBuyAgainBtn;
    private GameObject mTenEnterBtn;
    private ExUIRichLabel mTenLotteryPrice;

    /// <summary>
    /// Final local position of each ten-draw slot, recorded in Awake before any animation moves the
    /// items, so fly and snap targets stay fixed.
    /// </summary>
    private Vector3[] mTenEndPos;

    /// <summary>
    /// Starts as None; only ChangemShowLotteryResultStage writes it.
    /// </summary>
    private EmShowLotteryResultStage mCurShowLotteryResultStage;

    /// <summary>
    /// Set by FlushTypeShow; the item, price, button and animation methods all branch on it, so it
    /// must be set before they run.
    /// </summary>
    private bool mIsOneLottery;
    /// <summary>
    /// Layout position of the box read in Awake, restored by UpdateBoxShowPos when no tip panel
    /// covers the screen.
    /// </summary>
    private Vector3 mBoxPos = Vector3.zero;
    private Vector3 mOneEndPos = Vector3.zero;
    /// <summary>
    /// True forces UpdateBoxShowPos to apply a position on its next call even if the tip visibility
    /// has not changed; OnShow sets it again each time the panel opens.
    /// </summary>
    private bool mTipsInitFlag = true;
    private bool mTipsShowFlag;
    /// <summary>
    /// Read from the "endPos" child; used both as the parking spot for hidden items and as the
    /// position the box and effect move to while tips are shown.
    /// </summary>
    private Vector3 mHidePos = Vector3.zero;
    private Vector3 mFlyStartPos = Vector3.zero;
    /// <summary>
    /// Start and end values for the fly-in tweens: scale grows from 0.1 to 1 and rotation goes from
    /// -720 to 0 degrees on Z, two full turns, all over mFlyTime.
    /// </summary>
    private Vector3 mStartScale = Vector3.one * 0.1f;
    private Vector3 mEndScale = Vector3.one;
    private Vector3 mStartRotation = new Vector3(0, 0, -720);
    private Vector3 mEndRotation = new Vector3(0, 0, 0);
    /// <summary>
    /// Defaults that OnShow overwrites from the config: mFlyTime with item_fly_time, mBoxOpenTime
    /// with first_pop_item_time.
    /// </summary>
    private float mFlyTime = 0.2f;
    private float mBoxOpenTime = 0.3f;
    /// <summary>
    /// Seconds LoadBox waits for the box model before falling back to ShowAll.
    /// </summary>
    private float mLoadBoxTimeOut = 2.0f;

    /// <summary>
    /// Index of the ten-draw slot currently flying in; reset to 0 when PopItem starts.
    /// </summary>
    private int mShowIndex;
    /// <summary>
    /// Shared deadline in Time.time seconds, reused by each stage: the load timeout in LoadBox, the
    /// open delay in OpenBox, and the per-item interval in PopItem.
    /// </summary>
    private float mPopItemTime;

    private UIDynamicEffect mOpenBoxEffect;
    private UIDynamicEffect mPopItemEffect;

    private CLotteryShowCfg mLotteryCfg;
    private UIGameItemEx2 mTicketItem;

    /// <summary>
    /// Usual order is LoadBox, OpenBox, PopItem, ShowBtn, End; a load failure or timeout goes
    /// LoadBox, ShowAll, End instead. Only LoadBox, OpenBox and PopItem are driven by Update; the
    /// others finish inside their enter method.
    /// </summary>
    private enum EmShowLotteryResultStage
    {
        None,
        LoadBox,
        OpenBox,
        PopItem,
        ShowBtn,
        ShowAll,
        End,
    }
    /// <summary>
    /// Tracks whether the three event handlers are registered, so SetEventListen can skip adding or
    /// removing them twice.
    /// </summary>
    private bool m_ListenFlag = false;
    #region Mono
    /// <summary>
    /// Finds every child under "Anchor/Window" by name and wires the buttons. If that root is
    /// missing, every field stays null, and the null checks in the other methods make the panel do
    /// nothing.
    /// </summary>
    void Awake()
    {
        GameObject uiRoot = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == uiRoot)
        {
            return;
        }

        UIButton btn = null;

        mOneLotteryGameObj = ObjectCommon.GetChild(uiRoot, "one", false);
        mTenLotteryGameObj = ObjectCommon.GetChild(uiRoot, "ten", false);
        mLotteryPromptLabel = ObjectCommon.GetChildExUIRichLabel(uiRoot, "lotteryPrompt");

        mBoxGameObj = ObjectCommon.GetChild(uiRoot, "box", false);
        if (null != mBoxGameObj)
        {
            // The loader is added as a component at runtime, so the box object needs no prefab
            // setup for it.
            mDynamicGameObj = mBoxGameObj.AddComponent<DynamicLoadGameObj>();
            mBoxPos = mBoxGameObj.transform.localPosition;
        }
        mEffectGameObj = ObjectCommon.GetChild(uiRoot, "effect", false);

        GameObject posObj = ObjectCommon.GetChild(uiRoot, "flyStart", false);
        if (null != posObj)
        {
            mFlyStartPos = posObj.transform.localPosition;
        }
        posObj = ObjectCommon.GetChild(uiRoot, "endPos", false);
        if (null != posObj)
        {
            mHidePos = posObj.transform.localPosition;
        }

        mOpenBoxEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(uiRoot, "effect/open_effect");
        mPopItemEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(uiRoot, "effect/pop_effect");

        if (null != mOneLotteryGameObj)
        {
            // The one-draw end position is taken from the slot's layout position here, before
            // HideItems ever moves it.
            mRewardItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(mOneLotteryGameObj, "it0");
            if (null != mRewardItem)
            {
                mOneEndPos = mRewardItem.transform.localPosition;
            }

            btn = ObjectCommon.GetChildUIButton(mOneLotteryGameObj, "b1");
            if (null != btn)
            {
                EventDelegate.Set(btn.onClick, OnOneBuyClick);
                mOneBuyAgainBtn = btn.gameObject;
            }
            btn = ObjectCommon.GetChildUIButton(mOneLotteryGameObj, "b2");
            if (null != btn)
            {
                EventDelegate.Set(btn.onClick, OnEnterClick);
                mOneEnterBtn = btn.gameObject;
            }
            mOneLotteryPrice = ObjectCommon.GetChildExUIRichLabel(mOneLotteryGameObj, "price");
        }

        if (null != mTenLotteryGameObj)
        {
            // Both arrays always have length 10 whatever children exist, so
            // ShowCurIndexItemWithAnim's length check stops after index 9.
            mRewardItems = new UIGameItemEx2[10];
            mTenEndPos = new Vector3[10];
            GameObject itemObj = null;
            for (int i = 0; i < 10; i++)
            {
                itemObj = ObjectCommon.GetChild(mTenLotteryGameObj, ("it" + i), false);
                if (null == itemObj)
                {
                    continue;
                }
                mRewardItems[i] = itemObj.AddComponent<UIGameItemEx2>();
                mTenEndPos[i] = itemObj.transform.localPosition;
            }
            btn = ObjectCommon.GetChildUIButton(mTenLotteryGameObj, "b1");
            if (null != btn)
            {
                EventDelegate.Set(btn.onClick, OnTenBuyClick);
                mTenBuyAgainBtn = btn.gameObject;
            }
            btn = ObjectCommon.GetChildUIButton(mTenLotteryGameObj, "b2");
            if (null != btn)
            {
                EventDelegate.Set(btn.onClick, OnEnterClick);
                mTenEnterBtn = btn.gameObject;
            }
            mTenLotteryPrice = ObjectCommon.GetChildExUIRichLabel(mTenLotteryGameObj, "price");
        }

        // Ticket icon at window level, filled by FlushLotteryPromptLabel with the ticket item and
        // the draw count.
        mTicketItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(uiRoot, "it0");
    }
    #endregion

    #region GameUIPanelBase
    /// <summary>
    /// Without a config there are no timings, sounds or box sheet to use, so the panel logs and
    /// closes itself at once.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        mLotteryCfg = Singleton<CLotteryManager>.GetInstance().mLotteryCfg;
        if (mLotteryCfg == null)
        {
            Debug.LogError("no lottery_show.xml !!!!");
            OnEnterClick();
            return;
        }

        // Resetting the init flag makes the next Update place the box correctly, even if tip
        // visibility is unchanged since the panel was last shown.
        mTipsInitFlag = true;
        mFlyTime = mLotteryCfg.item_fly_time;
        mBoxOpenTime = mLotteryCfg.first_pop_item_time;
        SetEventListen(true);
        // Listeners are registered before the first refresh, so a re-show event during the
        // animation goes to the same ShowLotteryResult path.
        ShowLotteryResult(null);
    }
    public override void OnRemove()
    {
        mOneLotteryGameObj = null;
        mTenLotteryGameObj = null;

        mLotteryPromptLabel = null;
        mBoxGameObj = null;
        mRewardItem = null;

        mOneBuyAgainBtn = null;
        mOneEnterBtn = null;
        mOneLotteryPrice = null;

        mRewardItems = null;

        mTenBuyAgainBtn = null;
        mTenEnterBtn = null;
        mTenLotteryPrice = null;

        mEffectGameObj = null;
        mTicketItem = null;
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }
    #endregion


    #region Listen
    /// <summary>
    /// Registers or removes the handlers for re-show, free-draw change and money change as a group;
    /// the flag check means repeated OnShow or OnClose calls never add duplicates or remove twice.
    /// </summary>
    void SetEventListen(bool listenFlag)
    {
        if (m_ListenFlag == listenFlag)
        {
            return;
        }
        m_ListenFlag = listenFlag;
        if (m_ListenFlag)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEReShowLotteryResultUI, ShowLotteryResult);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged, FreeLotteryFlush);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, FlushCostLabel);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEReShowLotteryResultUI, ShowLotteryResult);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHasFreeLotteryTimesChanged, FreeLotteryFlush);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, FlushCostLabel);
        }
    }
    #endregion

    /// <summary>
    /// Called on show and on each re-show event, such as after another draw from this panel.
    /// FlushTypeShow must run before FlushItems and FlushCostLabel because both read mIsOneLottery.
    /// Restarting at LoadBox replays the animation, but the stage change does nothing if the panel
    /// is already in LoadBox.
    /// </summary>
    private void ShowLotteryResult(ClientEvent eve)
    {
        FlushLotteryPromptLabel();
        FlushTypeShow();
        FlushItems();
        FlushCostLabel(null);
        ChangemShowLotteryResultStage(EmShowLotteryResultStage.LoadBox);
    }

    /// <summary>
    /// Updates the price only when this is a one-draw result and the current act now allows a free
    /// draw; in every other case the label is left as it is.
    /// </summary>
    private void FreeLotteryFlush(ClientEvent eve)
    {
        if (!mIsOneLottery)
        {
            return;
        }
        CLotteryAct curCLotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryResultLotteryAct();
        if (curCLotteryAct == null || !curCLotteryAct.CanFreeLottery())
        {
            return;
        }
        FlushCostLabel(eve);
    }
    #region ButtonClick
    /// <summary>
    /// Sends a one-item draw request for the act whose result is shown. When
    /// DoSomethingBeforeLottery returns true, that call has handled the click and no request is
    /// sent.
    /// </summary>
    private void OnOneBuyClick()
    {
        CLotteryAct curCLotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryResultLotteryAct();
        if (curCLotteryAct == null)
        {
            return;
        }
        if (CLotteryManager.DoSomethingBeforeLottery(curCLotteryAct, true))
        {
            return;
        }
        CLotteryManager.SendDrawLotteryResquest(curCLotteryAct.GetID(), 1);
    }
    /// <summary>
    /// Same flow as OnOneBuyClick but with false for the one-draw flag and a count of 10.
    /// </summary>
    private void OnTenBuyClick()
    {
        CLotteryAct curCLotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryResultLotteryAct();
        if (curCLotteryAct == null)
        {
            return;
        }
        if (CLotteryManager.DoSomethingBeforeLottery(curCLotteryAct, false))
        {
            return;
        }
        CLotteryManager.SendDrawLotteryResquest(curCLotteryAct.GetID(), 10);
    }

    /// <summary>
    /// 回到起始位置
    /// </summary>
    private void OnEnterClick()
    {
        GameUIManager.instance.CloseWindowToRollback("tickets_bonus_panel");    // 返回到活动抽卡券专用的GameUI
    }
    #endregion

    #region 显示刷新

    // 刷新抽奖文字提示
    void FlushLotteryPromptLabel()
    {
        // Builds the "SuccessLotteryPrompt" text from the ticket name, the draw count and the
        // score cost; with no current act or result it clears the label.
        if (null == mLotteryPromptLabel)
        {
            return;
        }

        CLotteryAct curCLotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryResultLotteryAct();
        PBMsgDrwaLotteryResponse drawLotteryResult = Singleton<CLotteryManager>.GetInstance().CurDrawLotteryResult;
        if (null == curCLotteryAct || null == drawLotteryResult)
        {
            mLotteryPromptLabel.text = string.Empty;
            return;
        }

        int costScore = 0;
        // A free single draw shows a cost of 0 and consumes the free flag. Otherwise, the cost is
        // OneBuyScore for type 1 and TenBuyScore for any other type; for example, a type 10 draw
        // with TenBuyScore 100 shows 100.
        if (Singleton<CLotteryManager>.GetInstance().m_LatestIsFree && 1 == drawLotteryResult.type)
        {
            Singleton<CLotteryManager>.GetInstance().m_LatestIsFree = false;                                // 设置 m_LatestIsFree = false，否则会出现连抽次数不正确的问题
        }
        else
        {
            costScore = (1 == drawLotteryResult.type) ? curCLotteryAct.OneBuyScore : curCLotteryAct.TenBuyScore;
        }

        mLotteryPromptLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SuccessLotteryPrompt"), curCLotteryAct.BuyItemName, drawLotteryResult.type.ToString(), costScore);

        if (null != mTicketItem)
        {
            // The ticket icon shows the draw count as its amount, for example 10 for a ten-draw.
            mTicketItem.SetSheet(curCLotteryAct.BuyItem, drawLotteryResult.type, true);
        }
    }

    // 刷新单抽，十连抽
    private void FlushTypeShow()
    {
        // Mode comes from the manager's result type, not from the response's type field; any value
        // other than One counts as ten-draw.
        mIsOneLottery = Singleton<CLotteryManager>.GetInstance().CurLotteryResultType == CLotteryManager.EmLotteryResultType.One;

        if (null != mOneLotteryGameObj)
        {
            mOneLotteryGameObj.SetActive(mIsOneLottery);
        }
        if (null != mTenLotteryGameObj)
        {
            mTenLotteryGameObj.SetActive(!mIsOneLottery);
        }
    }
    // 刷新抽奖物品展示
    private void FlushItems()
    {
        // An empty or missing result returns before touching any slot, so the slots keep what they
        // showed before.
        PBMsgDrwaLotteryResponse drawLotteryResult = Singleton<CLotteryManager>.GetInstance().CurDrawLotteryResult;
        if (null == drawLotteryResult || 0 == drawLotteryResult.item.Count)
        {
            return;
        }
        PBOneLotteryItem oneLotteryItem = null;
        ItemSheet curItemSheet = null;

        //抽奖结果中第一个是抽奖券本身，过滤掉
        if (mIsOneLottery)
        {
            if(null == mRewardItem)
            {
                return;
            }
            // Entry 0 is the ticket, so the reward is entry 1; fewer than two entries means no
            // reward and the slot is cleared.
            if (drawLotteryResult.item.Count < 2)
            {
                mRewardItem.Clear();
                return;
            }

            oneLotteryItem = drawLotteryResult.item[1];
            if (null == oneLotteryItem)
            {
                mRewardItem.Clear();
                return;
            }
            curItemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(oneLotteryItem.item_sheet);
            if (null == curItemSheet)
            {
                mRewardItem.Clear();
                return;
            }
            mRewardItem.SetSheet(curItemSheet, (int)(oneLotteryItem.num), true);
        }
        else
        {
            if (null == mRewardItems)
            {
                return;
            }
            UIGameItemEx2 curItemEx2 = null;
            for (int i = 0; i < mRewardItems.Length; ++i)
            {
                curItemEx2 = mRewardItems[i];
                if (null == curItemEx2)
                {
                    continue;
                }
                // Slot i shows entry i + 1. With 6 entries, slots 0 to 4 get entries 1 to 5 and
                // slots 5 to 9 are cleared.
                if (i + 1 >= drawLotteryResult.item.Count)
                {
                    curItemEx2.Clear();
                    continue;
                }
                oneLotteryItem = drawLotteryResult.item[i + 1];
                if (null == oneLotteryItem)
                {
                    curItemEx2.Clear();
                    continue;
                }
                curItemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(oneLotteryItem.item_sheet);
                if (null == curItemSheet)
                {
                    curItemEx2.Clear();
                    continue;
                }
                curItemEx2.SetSheet(curItemSheet, (int)(oneLotteryItem.num), true);
            }
        }
    }

    // 刷新代价
    private void FlushCostLabel(ClientEvent eve)
    {
        // Writes only the label of the current mode. The "FreeThisTime" text applies only to
        // single draws; otherwise the manager formats the price for the mode.
        CLotteryAct curCLotteryAct = Singleton<CLotteryManager>.GetInstance().GetCurLotteryResultLotteryAct();
        if (null == curCLotteryAct)
        {
            return;
        }

        ExUIRichLabel priceLabel = mIsOneLottery ? mOneLotteryPrice : mTenLotteryPrice;
        if (null == priceLabel)
        {
            return;
        }
        if (mIsOneLottery && curCLotteryAct.CanFreeLottery())
        {
            priceLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FreeThisTime");
            return;
        }

        priceLabel.text = CLotteryManager.GetLotteryPriceDesc(curCLotteryAct, mIsOneLottery);
    }
    #endregion

    /// <summary>
    /// Runs the exit action of the old stage, with PopItem the only one that has one, and then the
    /// enter action of the new stage. Enter actions may call this method again, so one call can
    /// pass through several stages, for example ShowAll straight to End. Asking for the current
    /// stage does nothing.
    /// </summary>
    private void ChangemShowLotteryResultStage(EmShowLotteryResultStage stage)
    {
        if (mCurShowLotteryResultStage == stage)
        {
            return;
        }
        switch (mCurShowLotteryResultStage)
        {
            case EmShowLotteryResultStage.PopItem:
                ExitPopItemStage();
                break;
        }

        mCurShowLotteryResultStage = stage;
        switch (stage)
        {
            case EmShowLotteryResultStage.LoadBox:
                EnterLoadBoxStage();
                break;
            case EmShowLotteryResultStage.OpenBox:
                EnterOpenBoxStage();
                break;
            case EmShowLotteryResultStage.ShowAll:
                EnterShowAllStage();
                break;
            case EmShowLotteryResultStage.PopItem:
                EnterPopItemStage();
                break;
            case EmShowLotteryResultStage.ShowBtn:
                EnterShowBtnStage();
                break;
        }
    }

    /// <summary>
    /// Only LoadBox, OpenBox and PopItem poll here for their deadlines. The box position check runs
    /// every frame in every stage.
    /// </summary>
    void Update()
    {
        switch (mCurShowLotteryResultStage)
        {
            case EmShowLotteryResultStage.LoadBox:
                UpdateLoadBoxStage();
                break;
            case EmShowLotteryResultStage.OpenBox:
                UpdateOpenBoxStage();
                break;
            case EmShowLotteryResultStage.PopItem:
                UpdatePopItemStage();
                break;
        }
        UpdateBoxShowPos();
    }

    #region 动画效果逻辑
    /// <summary>
    /// Puts every slot of the current mode in its pre-animation state; the slots of the other mode
    /// are not touched.
    /// </summary>
    private void HideItems()
    {
        if (mIsOneLottery)
        {
            HideOneItem(mRewardItem);
        }
        else
        {
            if (null == mRewardItems)
            {
                return;
            }
            for (int i = 0; i < mRewardItems.Length; ++i)
            {
                HideOneItem(mRewardItems[i]);
            }
        }
    }
    /// <summary>
    /// Tweens are disabled first so that an unfinished tween cannot overwrite the position and
    /// scale set below on the next frame.
    /// </summary>
    private void HideOneItem(UIGameItemEx2 gameItemEx2)
    {
        if (null == gameItemEx2)
        {
            return;
        }
        TweenScale ts = gameItemEx2.gameObject.GetComponent<TweenScale>();
        if (null != ts)
        {
            ts.enabled = false;
        }
        TweenPosition tp = gameItemEx2.gameObject.GetComponent<TweenPosition>();
        if (null != tp)
        {
            tp.enabled = false;
        }
        TweenRotation tr = gameItemEx2.gameObject.GetComponent<TweenRotation>();
        if (null != tr)
        {
            tr.enabled = false;
        }
        gameItemEx2.transform.localPosition = mHidePos;
        gameItemEx2.transform.localScale = mStartScale;
        gameItemEx2.transform.localRotation = Quaternion.identity;
    }
    /// <summary>
    /// Snaps all slots of the current mode to their final state without animation; ShowAll uses
    /// this after a box load fails or times out.
    /// </summary>
    private void ShowItems()
    {
        if (mIsOneLottery)
        {
            ShowOneItem(mRewardItem, mOneEndPos);
        }
        else
        {
            if (null == mRewardItems || null == mTenEndPos)
            {
                return;
            }
            for (int i = 0; i < mRewardItems.Length && i < mTenEndPos.Length; ++i)
            {
                ShowOneItem(mRewardItems[i], mTenEndPos[i]);
            }
        }
    }
    private void ShowOneItem(UIGameItemEx2 gameItemEx2, Vector3 pos)
    {
        if (null == gameItemEx2)
        {
            return;
        }
        TweenScale ts = gameItemEx2.gameObject.GetComponent<TweenScale>();
        if (null != ts)
        {
            ts.enabled = false;
        }
        TweenPosition tp = gameItemEx2.gameObject.GetComponent<TweenPosition>();
        if (null != tp)
        {
            tp.enabled = false;
        }
        TweenRotation tr = gameItemEx2.gameObject.GetComponent<TweenRotation>();
        if (null != tr)
        {
            tr.enabled = false;
        }
        gameItemEx2.transform.localPosition = pos;
        gameItemEx2.transform.localScale = mEndScale;
        gameItemEx2.transform.localRotation = Quaternion.identity;
    }
    /// <summary>
    /// Starts scale, position and rotation tweens of mFlyTime seconds from mFlyStartPos to the slot
    /// position, adding the tween components on first use, and plays the fly sound each time.
    /// ResetToBeginning lets a slot that already flew play again.
    /// </summary>
    private void ShowOneItemWithAnim(UIGameItemEx2 gameItemEx2, Vector3 pos)
    {
        if (null == gameItemEx2)
        {
            return;
        }

        TweenScale ts = ObjectCommon.GetComponentAddIfNotExist<TweenScale>(gameItemEx2.gameObject);
        if (null != ts)
        {
            ts.enabled = true;
            ts.from = mStartScale;
            ts.to = mEndScale;
            ts.duration = mFlyTime;
            ts.ResetToBeginning();
            ts.PlayForward();
        }

        TweenPosition tp = ObjectCommon.GetComponentAddIfNotExist<TweenPosition>(gameItemEx2.gameObject);
        if (null != tp)
        {
            tp.enabled = true;
            tp.from = mFlyStartPos;
            tp.to = pos;
            tp.duration = mFlyTime;
            tp.ResetToBeginning();
            tp.PlayForward();
        }

        TweenRotation tr = ObjectCommon.GetComponentAddIfNotExist<TweenRotation>(gameItemEx2.gameObject);
        if (null != tr)
        {
            tr.enabled = true;
            tr.from = mStartRotation;
            tr.to = mEndRotation;
            tr.duration = mFlyTime;
            tr.ResetToBeginning();
            tr.PlayForward();
        }

        Singleton<AudioManager>.GetInstance().PlayAudioSimple(mLotteryCfg.fly_item_music, -1f);
    }
    /// <summary>
    /// Sets the next deadline before its checks, so even when it returns false, mPopItemTime has
    /// moved. It returns false once mShowIndex passes the last slot, which ends PopItem. A null
    /// slot still returns true and so still takes one mFlyTime interval.
    /// </summary>
    private bool ShowCurIndexItemWithAnim()
    {
        mPopItemTime = Time.time + mFlyTime;
        if (null == mRewardItems || null == mTenEndPos)
        {
            return false;
        }
        if (mRewardItems.Length <= mShowIndex || mTenEndPos.Length <= mShowIndex)
        {
            return false;
        }
        ShowOneItemWithAnim(mRewardItems[mShowIndex], mTenEndPos[mShowIndex]);
        return true;
    }

    /// <summary>
    /// Shows or hides the buy-again button, the return button and the price label of the current
    /// mode only.
    /// </summary>
    private void SetBtnShowFlag(bool bShowFlag)
    {
        if (mIsOneLottery)
        {
            if (null != mOneBuyAgainBtn)
            {
                mOneBuyAgainBtn.SetActive(bShowFlag);
            }
            if (null != mOneEnterBtn)
            {
                mOneEnterBtn.SetActive(bShowFlag);
            }
            if (null != mOneLotteryPrice)
            {
                mOneLotteryPrice.gameObject.SetActive(bShowFlag);
            }
        }
        else
        {
            if (null != mTenBuyAgainBtn)
            {
                mTenBuyAgainBtn.SetActive(bShowFlag);
            }
            if (null != mTenEnterBtn)
            {
                mTenEnterBtn.SetActive(bShowFlag);
            }
            if (null != mTenLotteryPrice)
            {
                mTenLotteryPrice.gameObject.SetActive(bShowFlag);
            }
        }
    }
    /// <summary>
    /// Hides the items and buttons, then goes straight to OpenBox if the box model is already
    /// loaded. Otherwise it sets the load deadline, for example Time.time 10 gives 12, and starts
    /// loading box_npc_sheet unless a load is already running. With no loader the stage jumps to
    /// End, and the items are neither hidden nor shown.
    /// </summary>
    private void EnterLoadBoxStage()
    {
        if (null == mLotteryCfg)
        {
            return;
        }

        if (null == mDynamicGameObj)
        {
            ChangemShowLotteryResultStage(EmShowLotteryResultStage.End);
            return;
        }
        HideItems();
        SetBtnShowFlag(false);
        if (mDynamicGameObj.HasObj())
        {
            ChangemShowLotteryResultStage(EmShowLotteryResultStage.OpenBox);
            return;
        }
        mPopItemTime = mLoadBoxTimeOut + Time.time;
        if (mDynamicGameObj.IsLoad())
        {
            return;
        }
        mDynamicGameObj.LoadGameObj(mLotteryCfg.box_npc_sheet);
    }
    /// <summary>
    /// Once the model exists, it is moved to the "UI" layer before opening. If loading has stopped
    /// without a model, or the deadline has passed, the box is skipped and the items are shown at
    /// once through ShowAll.
    /// </summary>
    private void UpdateLoadBoxStage()
    {
        if (null == mDynamicGameObj)
        {
            return;
        }
        if (mDynamicGameObj.HasObj())
        {
            mDynamicGameObj.SetLayer("UI");
            ChangemShowLotteryResultStage(EmShowLotteryResultStage.OpenBox);
            return;
        }

        if (mDynamicGameObj.IsLoad() && Time.time < mPopItemTime)
        {
            return;
        }

        ChangemShowLotteryResultStage(EmShowLotteryResultStage.ShowAll);
    }
    /// <summary>
    /// Plays the open effect, the box's open animation once and the open sound; items start to pop
    /// after mBoxOpenTime seconds.
    /// </summary>
    private void EnterOpenBoxStage()
    {
        if (null == mLotteryCfg)
        {
            return;
        }
        if (null == mDynamicGameObj)
        {
            ChangemShowLotteryResultStage(EmShowLotteryResultStage.ShowAll);
            return;
        }

        if (null != mOpenBoxEffect)
        {
            mOpenBoxEffect.OnPlay(-1);
        }

        mPopItemTime = Time.time + mBoxOpenTime;
        mDynamicGameObj.PlayAnim(mLotteryCfg.box_open_anim_name, WrapMode.Once);
        Singleton<AudioManager>.GetInstance().PlayAudioSimple(mLotteryCfg.open_box_music, -1f);
    }
    private void UpdateOpenBoxStage()
    {
        if (null == mDynamicGameObj || Time.time < mPopItemTime)
        {
            return;
        }

        ChangemShowLotteryResultStage(EmShowLotteryResultStage.PopItem);
    }
    /// <summary>
    /// Shows everything at once and finishes in End, so the whole chain runs within this one call.
    /// </summary>
    private void EnterShowAllStage()
    {
        ShowItems();
        SetBtnShowFlag(true);
        ChangemShowLotteryResultStage(EmShowLotteryResultStage.End);
    }
    /// <summary>
    /// In one-draw mode mPopItemTime stays 0, so the next Update moves to ShowBtn while the single
    /// item is still flying. In ten-draw mode slot 0 starts here, and its deadline is now plus
    /// mFlyTime.
    /// </summary>
    private void EnterPopItemStage()
    {
        mPopItemTime = 0.0f;
        mShowIndex = 0;

        if (mIsOneLottery)
        {
            ShowOneItemWithAnim(mRewardItem, mOneEndPos);
        }
        else
        {
            if (null != mPopItemEffect)
            {
                mPopItemEffect.OnPlay(-1);
            }

            ShowCurIndexItemWithAnim();
        }
    }
    /// <summary>
    /// Closing the pop effect here stops it on any way out of PopItem, not only after the last
    /// item.
    /// </summary>
    private void ExitPopItemStage()
    {
        if (null != mPopItemEffect)
        {
            mPopItemEffect.OnClose();
        }
    }
    /// <summary>
    /// Each expired deadline starts the next slot. With mFlyTime 0.2, slots start about 0, 0.2, up
    /// to 1.8 seconds after entry, and ShowBtn follows at about 2.0 seconds, limited by frame
    /// timing.
    /// </summary>
    private void UpdatePopItemStage()
    {
        if (Time.time < mPopItemTime)
        {
            return;
        }
        if (mIsOneLottery)
        {
            ChangemShowLotteryResultStage(EmShowLotteryResultStage.ShowBtn);
            return;
        }
        mShowIndex++;
        bool bRet = ShowCurIndexItemWithAnim();
        if (!bRet)
        {
            ChangemShowLotteryResultStage(EmShowLotteryResultStage.ShowBtn);
        }
    }
    /// <summary>
    /// Shows the buttons of the current mode after the items have been placed, and ends the
    /// sequence.
    /// </summary>
    private void EnterShowBtnStage()
    {
        SetBtnShowFlag(true);
        ChangemShowLotteryResultStage(EmShowLotteryResultStage.End);
    }
    #endregion

    /// <summary>
    /// While "tips_panel" or "affirm_panel" is visible, the box and its effect are moved to
    /// mHidePos; otherwise both go back to mBoxPos. Positions are written only when that visibility
    /// changes or after OnShow set the init flag. The effect uses the box's saved position, not a
    /// position of its own.
    /// </summary>
    private void UpdateBoxShowPos()
    {
        bool bTipsShowFlag = GameUIManager.instance.IsPanelVisible("tips_panel")
            || GameUIManager.instance.IsPanelVisible("affirm_panel");

        if (bTipsShowFlag == mTipsShowFlag && !mTipsInitFlag)
        {
            return;
        }
        mTipsShowFlag = bTipsShowFlag;
        mTipsInitFlag = false;
        if (null != mBoxGameObj)
        {
            mBoxGameObj.transform.localPosition = mTipsShowFlag ? mHidePos : mBoxPos;
        }
        if (null != mEffectGameObj)
        {
            mEffectGameObj.transform.localPosition = mTipsShowFlag ? mHidePos : mBoxPos;
        }
    }
}
