/*
 * Drives the pet battle overlay: the skip button, the animated round number, and the star rating
 * with its countdown text and progress bar. OnShow subscribes to the round-changed and
 * star-info-changed game events, and OnClose unsubscribes. ShowRound and FreshStar both read their
 * data from the CPetBattleManager singleton. FreshStar also starts a CountDownManager timer, whose
 * per-second callback FreshCountDownUI keeps the bar and text current. The mTotalTime field links
 * the two, so the callback always divides by the total from the latest star update.
 */
using Engine;
using UnityEngine;
using ZentaRix;
using Common;
using T3MsgHandle;
using FenteDex;
using GateEGateEv;
using T3StringManager;

public class CPetBattlePanel : GameUIPanelBase
{
    /// <summary>
    /// 跳过按钮
    /// </summary>
    public ExUIButton mSkipButton = null;
    /// <summary>
    /// 星级父节点
    /// </summary>
    public GameObject mStarGo = null;
    /// <summary>
    /// 回合数Sprite
    /// </summary>
    public UISprite mRoundSprite = null;
    /// <summary>
    /// 回合数父节点
    /// </summary>
    public GameObject mRoundGo = null;
    /// <summary>
    /// 倒计时
    /// </summary>
    public ExUIRichLabel mCountDownTime = null;
    /// <summary>
    /// 星级sprite
    /// </summary>
    public UISprite[] mStarGos = null;
    /// <summary>
    /// 进度条
    /// </summary>
    public GameObject mProgressBarGo = null;

    /// <summary>
    /// 进度条
    /// </summary>
    private ExUIProgressBar mProgressBar = null;
    /// <summary>
    /// 特效控制
    /// </summary>
    private UIEffectControl mEffectControl = null;
    /// <summary>
    /// 回合数的动画控制
    /// </summary>
    private UITweenEffect mTweenWindowEffect = null;
    /// <summary>
    /// 倒计时信息
    /// </summary>
    private CountDownManager.CountDonwRegisterInfo mCountDownInfo = null;
    /// <summary>
    /// 总计时
    /// </summary>
    private int mTotalTime = 0;
    /// <summary>
    /// 事件监听
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Sets the panel to its hidden defaults. The skip button, round node and star node all start
    /// inactive and are switched on later by OnShow or ShowRound.
    /// </summary>
    override public void OnReflectionInit()
    {
        base.OnStart();

        if (mSkipButton != null)
        {
            mSkipButton.OnButtonClick = OnSkipClick;

            NGUITools.SetActiveSelf(mSkipButton.gameObject, false);
        }

        if (mRoundGo != null)
            NGUITools.SetActiveSelf(mRoundGo, false);

        NGUITools.SetActiveSelf(mStarGo, false);

        mEffectControl = gameObject.GetComponent<UIEffectControl>();

        // The round tween is looked up by a fixed child path, so if that path changes, HideRound
        // is never hooked and the round effect is never closed.
        mTweenWindowEffect = ObjectCommon.GetChildComponent<UITweenEffect>(gameObject, "Anchor_Round/Window");
        if (mTweenWindowEffect != null)
        {
            mTweenWindowEffect.OnShowComplete = HideRound;
        }

        if (mCountDownTime != null)
            mCountDownTime.text = string.Empty;

        if (mStarGos != null)
        {
            for (int index = 0; index < mStarGos.Length; index++)
            {
                if (mStarGos[index] == null)
                    continue;
                // Every star slot starts with the sprite that FreshStar uses for earned stars,
                // until real star info arrives.
                mStarGos[index].spriteName = "xing1";
            }
        }

        if (mProgressBarGo != null)
            mProgressBar = mProgressBarGo.GetComponent<ExUIProgressBar>();
    }

    override public void OnShow(object showParam = null)
    {
        // Subscribing first means no round or star event raised after the panel becomes visible is
        // missed.
        SetEventListen(true);

        // Pet PvE dungeons show the star rating and ask the server for star info, while every
        // other play type shows the skip button instead. The two never appear together from this
        // method.
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_PetPvEDungeon)
        {
            MsgDungeon.SendPetPvEStarRequest();
            NGUITools.SetActiveSelf(mStarGo, true);
        }
        else
        {
            if (mSkipButton != null)
                NGUITools.SetActiveSelf(mSkipButton.gameObject, true);
        }
    }

    override public void OnRemove()
    {
        mSkipButton = null;
        mStarGo = null;
        mRoundSprite = null;
        mRoundGo = null;
        mEffectControl = null;
        mTweenWindowEffect = null;
        mCountDownTime = null;
        mStarGos = null;
        mProgressBarGo = null;
        mProgressBar = null;
        // The running timer is cancelled here so that its callbacks stop touching this panel once
        // its widgets are gone.
        if (mCountDownInfo != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref mCountDownInfo);
            mCountDownInfo = null;
        }
        mTotalTime = 0;
    }

    override public void OnClose()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        // The flag stops handlers from being added twice when OnShow repeats without OnClose, and
        // stops a remove call that has no matching add.
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetBattleRoundChanged, ShowRound);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetBattleStarInfoChanged, FreshStar);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetBattleRoundChanged, ShowRound);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetBattleStarInfoChanged, FreshStar);
            mEveListen = false;
        }
    }

    /// <summary>
    /// 显示回合
    /// </summary>
    private void ShowRound(ClientEvent evt)
    {
        if (mRoundSprite != null)
        {
            int round = Singleton<CPetBattleManager>.GetInstance().GetCurRound();
            // The round number is used directly as the sprite name, so round 3 selects the sprite
            // named "3". A sprite must exist for every round that can occur.
            mRoundSprite.spriteName = round.ToString();
        }

        if (mRoundGo != null)
        {
            NGUITools.SetActiveSelf(mRoundGo, true);
            if (mEffectControl != null)
            {
                mEffectControl.OnShow();
            }
        }

    }
    /// <summary>
    /// 刷新星级
    /// </summary>
    private void FreshStar(ClientEvent evt)
    {
        var starInfo = Singleton<CPetBattleManager>.GetInstance().GetPetBattleStarInfo();
        // Without the countdown label the whole refresh is skipped, including the stars and the
        // progress bar.
        if (starInfo == null || mCountDownTime == null)
            return;

        // Stored before the zero check, so a later countdown tick also sees a non-positive total
        // and zeroes the bar.
        mTotalTime = starInfo.star_total_tick;

        string str = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx((uint)starInfo.star_cur_tick, ClientRTextSupport.TDateTimeType.enDatemmss, ref str);
        mCountDownTime.text = str;

        if (mStarGos != null)
        {
            for (int index = 0; index < mStarGos.Length; index++)
            {
                if (mStarGos[index] == null)
                    continue;

                // Slots below star_num get the earned sprite and the rest get the other one. For
                // example, with star_num 2 and three slots, slots 0 and 1 are earned and slot 2 is
                // not.
                mStarGos[index].spriteName = (index < starInfo.star_num) ? "xing1" : "xing2";
            }
        }

        // A non-positive total would divide by zero. The bar is zeroed and no new timer is
        // started, so any earlier timer keeps running.
        if (starInfo.star_total_tick <= 0)
        {
            if (mProgressBar != null)
                mProgressBar.sliderValue = 0;

            return;
        }

        // star_cur_tick is treated as the time remaining. For example, 30 remaining out of 60
        // fills half the bar.
        if (mProgressBar != null)
            mProgressBar.sliderValue = (float)starInfo.star_cur_tick / (float)starInfo.star_total_tick;

        // Only one countdown may be live at a time. Each star update replaces the previous timer
        // rather than stacking callbacks.
        if (mCountDownInfo != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref mCountDownInfo);
            mCountDownInfo = null;
        }

        // The timer counts down from the remaining ticks and calls FreshCountDownUI every second,
        // then CountDownEnd when it reaches zero.
        uint remainTime = (uint)starInfo.star_cur_tick;

        mCountDownInfo = Singleton<CountDownManager>.GetInstance().RegisterCountDown(remainTime, FreshCountDownUI,
            CountDownEnd, CountDownManager.TimeChangeType.Second, 0, CountDownManager.TimeType.GameClientTime, CountDownManager.TimeTrendType.Down);
    }

    private void FreshCountDownUI(float remainTime)
    {
        // The same division guard as in FreshStar, because mTotalTime may have been set to zero
        // after this timer started.
        if (mTotalTime <= 0)
        {
            if (mProgressBar != null)
                mProgressBar.sliderValue = 0;

            return;
        }

        // remainTime is a float, so the division is not truncated. For example, 15 remaining out
        // of a total of 60 gives 0.25.
        if (mProgressBar != null)
            mProgressBar.sliderValue = remainTime / mTotalTime;

        if (mCountDownTime == null)
            return;

        string str = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx((uint)remainTime, ClientRTextSupport.TDateTimeType.enDatemmss, ref str);
        mCountDownTime.text = str;
    }

    /// <summary>
    /// 倒计时完毕回调
    /// </summary>
    private void CountDownEnd()
    {
        if (mCountDownTime == null)
            return;

        // When the countdown ends, the time text is replaced by a localized string.
        mCountDownTime.text = StringManagerParser.instance().GetStaticStringVal("quest_overtime");
    }

    /// <summary>
    /// 隐藏回合数，动画结束回调
    /// </summary>
    private void HideRound()
    {
        if (mEffectControl != null)
        {
            // Runs when the round tween finishes showing, and closes the effect that ShowRound
            // opened.
            mEffectControl.OnClose();
        }
    }
    /// <summary>
    /// 跳过请求
    /// </summary>
    private void OnSkipClick()
    {
        MsgDungeon.SendPetBattleSkipRequest();
    }
}
