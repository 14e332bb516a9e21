/*
 * Runs the client side of a timed quiz activity. The panel has three mutually exclusive parts: an
 * intro part with a start button, a waiting part with a countdown, and a question part with up to
 * four option buttons, scores and a progress bar. A separate rank window can replace them. Awake
 * caches the widgets and subscribes six client-event handlers, which OnRemove unsubscribes. Clicks
 * only send requests through T3MsgHandle.MsgQuestion, and the resulting state arrives back as
 * events whose handlers read QuestionManager and redraw. Once StartProcessBar arms it, Update
 * drains the progress bar every frame.
 */
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;
using T3Sheets;
using UnityEngine;

/// <summary>
/// 智慧问答活动面板
/// </summary>
public class UIWisdomQuestionPanel : GameUIPanelBase
{
    /// <summary>
    /// 活动开始按键
    /// </summary>
    private UIButton mStartQuestion;
    /// <summary>
    /// 答题的第几道题（一共几道题）
    /// </summary>
    private UILabel mLblQuestionNum;
    /// <summary>
    /// 答题的内容
    /// </summary>
    private ExUIRichLabel mLblQuestionContent;
    /// <summary>
    /// 已经答对的题目数量
    /// </summary>
    private UILabel mLblQuestionAlreadyRightNum;
    /// <summary>
    /// 界面的帮助提示
    /// </summary>
    private UILabel mLblHelpDes;
    /// <summary>
    /// 进度条
    /// </summary>
    private UISlider mProcessBar;
    /// <summary>
    /// 进度条蓝条
    /// </summary>
    private UISprite mProcessBarSprite;
    /// <summary>
    /// 两条分隔线
    /// </summary>
    private UISprite mLeftProcessSprite;
    /// <summary>
    /// This is the second divider. SetProceeBarLeftAndRight puts it at the point on the bar where
    /// only the third stage's time remains.
    /// </summary>
    private UISprite mRightProcessSprite;
    /// <summary>
    /// 进度条底色
    /// </summary>
    private UISprite mProcessBarDi;
    /// <summary>
    /// 剩余时间的文字显示
    /// </summary>
    private UILabel mLblLeftTime;
    /// <summary>
    /// 今日必知的部分
    /// </summary>
    private UILabel mLblQuestionMustKnow;
    /// <summary>
    /// 最大分数
    /// </summary>
    private UILabel mLblTotScore;
    /// <summary>
    /// 当前分数
    /// </summary>
    private UILabel mLblCurScore;
    /// <summary>
    /// 等待下一轮答题的时间
    /// </summary>
    private UILabel mWaitWisdomTime;
    /// <summary>
    /// 倒计时器
    /// </summary>
    private CountDownManager.CountDonwRegisterInfo mCdRegisterInfo;
    /// <summary>
    /// 关闭按键
    /// </summary>
    private ExUIButton mBtnClose;
    /// <summary>
    /// ABCD选项按键
    /// </summary>
    private List<BtnWisdomQuestionItem> mBtnQuestionItemList;
    /// <summary>
    /// 今日必知窗口
    /// </summary>
    private GameObject mObjMustKnow;
    /// <summary>
    /// 答题窗口
    /// </summary>
    private GameObject mObjQuestion;
    /// <summary>
    /// 等待窗口
    /// </summary>
    private GameObject mWaitWisdom;
    /// <summary>
    /// 是否开启进度条
    /// </summary>
    private bool IsStartProcessBar;
    /// <summary>
    /// 进度条值
    /// </summary>
    private float mCurrentLeftTime;
    /// <summary>
    /// 进度条的最大时间
    /// </summary>
    private float mCurrentMaxTime;

    #region 排行榜

    /// <summary>
    /// 题目窗口
    /// </summary>
    private GameObject mQuestionWindow;

    /// <summary>
    /// 排行榜窗口
    /// </summary>
    private GameObject mRankWindow;

    /// <summary>
    /// 排行榜按钮
    /// </summary>
    private UIButton mRankButton;

    /// <summary>
    /// 排行榜列表
    /// </summary>
    private UIListView mRankListView;

    /// <summary>
    /// 排行榜关闭按钮
    /// </summary>
    private UIButton mRankWindowCloseBtn;

    /// <summary>
    /// 我的排名
    /// </summary>
    private UILabel mMyRankLable;

    /// <summary>
    /// 搭配world的指定弹出
    /// </summary>
    private bool m_IsOnlyShowRank = false;
    #endregion

    /// <summary>
    /// 计时器开关
    /// </summary>
    private bool isRefresh = false;

    /// <summary>
    /// These are audio keys passed to AudioManager.PlayAudioSimple. OnReceiveWisdomQuestionResult
    /// plays RIGHT_ANSWER or WRONG_ANSWER when a result event arrives.
    /// </summary>
    private const string RIGHT_ANSWER = "m_dati_001";
    private const string WRONG_ANSWER = "m_dati_002";
    private const string SELECT_SOUND = "m_dati_003";
    private const string CANT_SELECT_SOUND = "m_dati_004";

    #region 进度条颜色

    /// <summary>
    /// These are the bar colors for the time bands. SetProcessBarValue picks green, then orange,
    /// then red as the remaining time falls below the second- and third-stage thresholds.
    /// </summary>
    private Color Orange_Color = new Color(255, 132, 0);
    private Color Green_Color = new Color(0, 255, 0);
    private Color Red_Color = new Color(255, 0, 0);
    #endregion

    #region UI

    /// <summary>
    /// Finds every widget by its child path under the panel and wires the buttons. The handlers
    /// that every later refresh relies on are registered here, so this must run before any event or
    /// OnShow.
    /// </summary>
    void Awake()
    {
        mQuestionWindow = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (mQuestionWindow != null)
        {
            // The question window starts visible and the rank window hidden, so the panel opens on
            // questions unless OnShow asks for the rank view.
            mQuestionWindow.SetActive(true);
        }

        mRankWindow = ObjectCommon.GetChild(this.gameObject, "Anchor/Window1", false);
        if (mRankWindow != null)
        {
            mRankWindow.SetActive(false);
        }

        mRankListView = ObjectCommon.GetChildUIListView(gameObject, "Anchor/Window1/listview/ListView");
        mMyRankLable = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window1/l6");

        mRankWindowCloseBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Window1/Btn0");
        if (mRankWindowCloseBtn != null)
        {
            // What closing the rank window does depends on m_IsOnlyShowRank (see
            // OnClickCloseRank).
            EventDelegate.Set(mRankWindowCloseBtn.onClick, OnClickCloseRank);
        }

        mObjMustKnow = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/part1", false);
        mBtnClose = ObjectCommon.GetChildExUIButton(gameObject, "Anchor/Window/lv0/bquit");
        if (null != mBtnClose)
        {
            mBtnClose.OnButtonClick = OnBtnCloseClick;
        }
        mStartQuestion = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Window/part1/b1");
        if (mStartQuestion != null)
        {
            EventDelegate.Set(mStartQuestion.onClick, OnBtnStartQuestionClick);
        }
        mLblQuestionMustKnow = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/part1/l1");
        // The must-know text is set once from the static string table and is not refreshed later.
        SetCommonLabelText(mLblQuestionMustKnow, T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomQuestionMustKnow"));

        #region 题目

        mObjQuestion = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/part2", false);
        if (mObjQuestion != null)
        {
            mRankButton = ObjectCommon.GetChildUIButton(mObjQuestion, "Btn1");
            if (mRankButton != null)
            {
                EventDelegate.Set(mRankButton.onClick, RankButtonClick);
            }

            mLblQuestionNum = ObjectCommon.GetChildUILabel(mObjQuestion, "l1");
            mLblQuestionAlreadyRightNum = ObjectCommon.GetChildUILabel(mObjQuestion, "l2");

            mLblQuestionContent = ObjectCommon.GetChildRichLabel(mObjQuestion, "rl1");
            // The list must exist before the four InitWisdomQuestionItemBtn calls below append to
            // it.
            mBtnQuestionItemList = new List<BtnWisdomQuestionItem>();
            mLblHelpDes = ObjectCommon.GetChildUILabel(mObjQuestion, "l4");
            mLblTotScore = ObjectCommon.GetChildUILabel(mObjQuestion, "l5");
            SetCommonLabelText(mLblTotScore, "0");
            mLblLeftTime = ObjectCommon.GetChildUILabel(mObjQuestion, "l3");
            SetCommonLabelText(mLblLeftTime, string.Empty);
            mLblCurScore = ObjectCommon.GetChildUILabel(mObjQuestion, "l7");
            SetCommonLabelText(mLblCurScore, "0");

            // ABCD选项
            GameObject b_A = ObjectCommon.GetChild(mObjQuestion, "b_A", false);
            // The call order A, B, C, D fixes the list index i that FlushQuestionView_Content
            // pairs with AnswerContentList[i]. A missing child is skipped, so later options shift
            // down one index.
            InitWisdomQuestionItemBtn(b_A);
            GameObject b_B = ObjectCommon.GetChild(mObjQuestion, "b_B", false);
            InitWisdomQuestionItemBtn(b_B);
            GameObject b_C = ObjectCommon.GetChild(mObjQuestion, "b_C", false);
            InitWisdomQuestionItemBtn(b_C);
            GameObject b_D = ObjectCommon.GetChild(mObjQuestion, "b_D", false);
            InitWisdomQuestionItemBtn(b_D);
        }

        #endregion

        #region 等待界面

        mWaitWisdom = ObjectCommon.GetChild(this.gameObject, "Anchor/Window/part3", false);
        if (mWaitWisdom != null)
        {
            mWaitWisdomTime = ObjectCommon.GetChildUILabel(mWaitWisdom, "l1");
        }

        #endregion

        // The bar sits under the question part. SetProceeBarLeftAndRight needs the slider, the
        // base sprite and both dividers, and returns early if any one is missing.
        GameObject pb = ObjectCommon.GetChild(mObjQuestion, "pb1", false);
        if (pb != null)
        {
            mProcessBar = pb.GetComponent<UISlider>();
            mProcessBarDi = ObjectCommon.GetChildUISlicedSprite(pb, "ss2");
            mProcessBarSprite = ObjectCommon.GetChildUISlicedSprite(pb, "ss3");
            mLeftProcessSprite = ObjectCommon.GetChildUISprite(pb, "fengexian");
            mRightProcessSprite = ObjectCommon.GetChildUISprite(pb, "fengexian1");
            if (mProcessBarSprite != null)
            {
                // The fill starts green, matching the band used while plenty of time remains.
                mProcessBarSprite.color = Green_Color;
            }
        }
        // OnRemove removes these same six handlers, so the two lists must be kept in step when an
        // event is added or dropped.
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWisdomQuestionActivityStart, OnWisdomQuestionActivityStart);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWisdomQuestionBtnSelect, OnBtnWisdomQuestionSelect);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWisdomQuestionInfo, OnReceiveWisdomQuestionInfo);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWisdomQuestionStat, OnReceiveWisdomQuestionStat);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWisdomQuestionResult, OnReceiveWisdomQuestionResult);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWisdomQuestionRankRefresh, RefreshRankList);
    }

    void OnEnable()
    {
        // Each time the panel is enabled, the dividers are repositioned from the stage times
        // QuestionManager holds at that moment.
        SetProceeBarLeftAndRight();
    }

    void Update()
    {
        // IsStartProcessBar is set only by StartProcessBar. Each frame subtracts the frame time,
        // for example about 0.0167 s at 60 fps, from the remaining time.
        if (IsStartProcessBar)
        {
            mCurrentLeftTime -= Time.deltaTime;
            if (mCurrentLeftTime < 0)
            {
                // When the time drops below zero, StopProcessBar clears the flag. Later frames
                // then skip the block until the next StartProcessBar.
                StopProcessBar();
            }
            else
            {
                SetLeftTime();
                SetProcessBarValue(mCurrentLeftTime, mCurrentMaxTime);
            }
        }
    }

    #endregion

    #region 公共方法

    public override void OnShow(object showParam = null)
    {
        // The flag is reset on every show, so a previous rank-only open does not carry over. A
        // non-null showParam must be a boxed bool, or the cast throws.
        m_IsOnlyShowRank = false;
        if (showParam != null)
        {
            m_IsOnlyShowRank = (bool)showParam;
        }

        if (m_IsOnlyShowRank)
        {
            // The rank-only path hides the question window and never calls Flush, so the intro
            // part is not reset.
            RankButtonClick();
        }
        else
        {
            Flush();
        }
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        // Unsubscribes the six handlers added in Awake and drops the widget references. Each
        // option item is cleared before the list itself is released.
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWisdomQuestionActivityStart, OnWisdomQuestionActivityStart);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWisdomQuestionBtnSelect, OnBtnWisdomQuestionSelect);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWisdomQuestionInfo, OnReceiveWisdomQuestionInfo);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWisdomQuestionStat, OnReceiveWisdomQuestionStat);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWisdomQuestionResult, OnReceiveWisdomQuestionResult);
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWisdomQuestionRankRefresh, RefreshRankList);
        mStartQuestion = null;
        mLblQuestionNum = null;
        mLblQuestionContent = null;
        mLblQuestionAlreadyRightNum = null;
        mLblHelpDes = null;
        mProcessBar = null;
        mProcessBarSprite = null;
        mLeftProcessSprite = null;
        mRightProcessSprite = null;
        mProcessBarDi = null;
        mLblLeftTime = null;
        mLblQuestionMustKnow = null;
        mLblTotScore = null;
        mLblCurScore = null;
        mWaitWisdomTime = null;

        mQuestionWindow = null;
        mRankWindow = null;
        mRankButton = null;
        mRankListView = null;
        mRankWindowCloseBtn = null;
        mMyRankLable = null;
        if (mBtnQuestionItemList != null)
        {
            for (int i = 0; i < mBtnQuestionItemList.Count; i++)
            {
                if (mBtnQuestionItemList[i] == null)
                {
                    continue;
                }
                mBtnQuestionItemList[i].Clear();
            }
            mBtnQuestionItemList = null;
        }
    }

    private void InitWisdomQuestionItemBtn(GameObject go)
    {
        // A missing option object is ignored, so the list never holds an entry for it.
        if (null == go)
        {
            return;
        }
        BtnWisdomQuestionItem item = new BtnWisdomQuestionItem();
        // The item reports its answer id and itself to OnBtnWisdomQuestionClick when pressed.
        item.Init(go, OnBtnWisdomQuestionClick);
        mBtnQuestionItemList.Add(item);
    }

    #endregion

    #region UI事件

    private void SetCommonLabelText(UILabel label, string str = "")
    {
        // Writes the text only when the label exists, so every caller is tolerant of widgets
        // missing from the prefab.
        if (label != null)
        {
            label.text = str;
        }
    }

    private void OnBtnStartQuestionClick()
    {
        // This sends only the join request for the current activity id. The view changes later,
        // when the server's reply raises GEWisdomQuestionActivityStart.
        ActivityEntrySheet actSheet = QuestionManager.GetInstance().GetWisdomQuestionActivitySheet();
        if (actSheet != null)
        {
            T3MsgHandle.MsgQuestion.SendWisdomQuestInformRequest((int)actSheet.GetID());
        }
    }

    private void RankButtonClick()
    {
        if (mQuestionWindow != null)
        {
            mQuestionWindow.SetActive(false);
        }

        if (mRankWindow != null)
        {
            mRankWindow.SetActive(true);
        }

        RefreshRankList();
    }

    private void RefreshRankList(ClientEvent evt = null)
    {
        // Refresh events that arrive while the rank window is hidden do nothing. RankButtonClick
        // therefore activates the window before calling here.
        if (mRankWindow == null || !mRankWindow.activeSelf)
        {
            return;
        }

        if (mMyRankLable != null)
        {
            mMyRankLable.text = QuestionManager.GetInstance().mMyRankNum.ToString();
        }

        if (mRankListView != null)
        {
            // The list is cleared before the empty check, so old rows disappear even when the new
            // data is empty.
            mRankListView.Clear();
            List<PBQuestRealRankData> RankListData = QuestionManager.GetInstance().mRankListData;
            if (RankListData == null || RankListData.Count <= 0)
            {
                return;
            }

            // The shared data list is assigned before the items are created, and the item count
            // matches its length: 20 entries create 20 rows.
            QuestionRankListDataManager.Instance.m_ListViewDataList = RankListData;

            mRankListView.AddItem<QuestionRankListItem>(RankListData.Count, false);
        }
    }

    private void OnBtnCloseClick()
    {
        // The cancel request goes out before the panel closes and rolls back to the previous
        // window.
        T3MsgHandle.MsgQuestion.SendWisdomCancelRequest();
        GameUIManager.instance.CloseWindowToRollback("question_panel");
    }

    private void OnClickCloseRank()
    {
        // When the panel was opened only for ranks, closing the rank view closes the whole panel.
        // Otherwise it swaps back to the question window.
        if (m_IsOnlyShowRank)
        {
            GameUIManager.instance.CloseWindowToRollback("question_panel");
        }
        else
        {
            if (mQuestionWindow != null)
            {
                mQuestionWindow.SetActive(true);
            }

            if (mRankWindow != null)
            {
                mRankWindow.SetActive(false);
            }
        }
    }

    private void OnBtnWisdomQuestionClick(int answerId, BtnWisdomQuestionItem item)
    {
        int aId = answerId;
        ActivityEntrySheet actSheet = QuestionManager.GetInstance().GetWisdomQuestionActivitySheet();
        PBQuestionInfo questionInfo = QuestionManager.GetInstance().GetCurrentWisdomQuestion();
        if (actSheet == null || questionInfo == null)
        {
            return;
        }
        var stage = QuestionManager.GetInstance().GetQuesitonStage();
        // Both answer stages use the same request, carrying the activity id, the question index
        // and the answer id. Any other stage sends nothing and only logs an error.
        if (stage == TQuestStage.enFirstAnswer || stage == TQuestStage.enSecondAnswer)
        {
            T3MsgHandle.MsgQuestion.SendWisdomFirstAnswerRequest((int)actSheet.GetID(), questionInfo.quest_index, aId);
        }
        else
        {
            Debug.LogError("----状态错误----");
        }
    }


    private void OnBtnWisdomQuestionSelect(ClientEvent eve)
    {
        // The view is refreshed first, and the highlight is applied afterwards so the refresh does
        // not wipe it. The highlight below runs even when the panel is hidden.
        if (GameUIManager.instance.IsPanelVisible("question_panel"))
        {
            FlushQuestionView_Detail();
            FlushQuestionView_Content();
        }

        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        int answerId = 0;
        // Parameter 0 carries the chosen answer id, which SelectedAnswerItem matches against each
        // item's mAnswerID.
        eve.GetParameterInt32(ref answerId, 0);

        SelectedAnswerItem(answerId);
    }

    #endregion

    #region 协议

    private void OnWisdomQuestionActivityStart(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        // The countdown time in parameter 0 is only read while the panel is visible.
        if (GameUIManager.instance.IsPanelVisible("question_panel"))
        {
            uint time = 0;
            eve.GetParameterUInt32(ref time, 0);
            PBQuestionInfo questionInfo = QuestionManager.GetInstance().GetCurrentWisdomQuestion();
            if (questionInfo == null)
            {
                // With no current question, the waiting part shows a countdown from the received
                // time.
                FlushWaitView(time);
            }
            else
            {
                // The selection is cleared and the question redrawn. Back2LastAnswer runs after
                // the options are refreshed and restores the earlier pick if it is still the same
                // question.
                SelectedAnswerItem(-1);
                FlushQuestionView(Back2LastAnswer);
            }
        }
    }

    private void OnReceiveWisdomQuestionInfo(ClientEvent eve)
    {
        if (GameUIManager.instance.IsPanelVisible("question_panel"))
        {
            // New question data always clears the previous selection before the redraw.
            SelectedAnswerItem(-1);
            FlushQuestionView();
        }
    }

    private void OnReceiveWisdomQuestionStat(ClientEvent eve)
    {
        if (GameUIManager.instance.IsPanelVisible("question_panel"))
        {
            // A statistics update only redraws, for example refreshing each option's rate, and
            // keeps the current selection.
            FlushQuestionView();
        }
    }

    private void OnReceiveWisdomQuestionResult(ClientEvent eve)
    {
        // Every branch below needs the option list and at least one event parameter. Without them
        // nothing is drawn.
        if (mBtnQuestionItemList == null || eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        if (GameUIManager.instance.IsPanelVisible("question_panel"))
        {
            // The redraw calls ClearAnwserItemFlag, which hides the old right and wrong marks
            // before the new ones are set below.
            FlushQuestionView();
            //获取活动所有所有结果
            int resultid = -1;
            eve.GetParameterInt32(ref resultid, 0);
            // If parameter 0 yields -1, no mark is drawn and no sound is played.
            if (resultid == -1)
            {
                return;
            }

            //播放声音
            int selectId = QuestionManager.GetInstance().GetCurrentWisdomSelectID();
            // If the player picked 2 and the result is 2, or nothing was picked (-1), the correct
            // option is marked right with the right sound. If the player picked 1 and the result
            // is 3, the wrong sound plays, option 1 is marked wrong and option 3 right.
            if (selectId < 0 || resultid == selectId)
            {
                for (int i = 0; i < mBtnQuestionItemList.Count; i++)
                {
                    if (mBtnQuestionItemList[i] == null)
                    {
                        continue;
                    }
                    if (mBtnQuestionItemList[i].mAnswerID == resultid)
                    {
                        mBtnQuestionItemList[i].ShowResult(true);
                        AudioManager.GetInstance().PlayAudioSimple(RIGHT_ANSWER, -1);
                        // Only the first item with the result id is marked.
                        break;
                    }
                }
            }
            else
            {
                AudioManager.GetInstance().PlayAudioSimple(WRONG_ANSWER, -1);
                for (int i = 0; i < mBtnQuestionItemList.Count; i++)
                {
                    if (mBtnQuestionItemList[i] == null)
                    {
                        continue;
                    }
                    if (mBtnQuestionItemList[i].mAnswerID == selectId)
                    {
                        mBtnQuestionItemList[i].ShowResult(false);
                    }
                    if (mBtnQuestionItemList[i].mAnswerID == resultid)
                    {
                        mBtnQuestionItemList[i].ShowResult(true);
                    }
                }
            }
        }
    }

    #endregion

    #region 进度条控制

    private void SetProceeBarLeftAndRight()
    {
        // Places the two dividers along the bar from the three stage durations. Every widget
        // involved must exist.
        if (mProcessBar == null || mProcessBarSprite == null || mLeftProcessSprite == null || mRightProcessSprite == null || mProcessBarDi == null)
        {
            return;
        }

        List<int> times = QuestionManager.GetInstance().mStageTime;
        // A missing entry in mStageTime counts as 0. When all three are missing or zero, the
        // divisor would be 0, so the method returns without moving anything.
        int stage1 = (times != null && times.Count > 0) ? times[0] : 0;
        int stage2 = (times != null && times.Count > 1) ? times[1] : 0;
        int stage3 = (times != null && times.Count > 2) ? times[2] : 0;
        int all = stage1 + stage2 + stage3;
        if (all == 0)
        {
            return;
        }
        // With stage times 10, 5 and 5, the total is 20, l = 10 / 20 = 0.5 and r = 5 / 20 = 0.25.
        // The left divider sits halfway along the base sprite and the right divider a quarter of
        // the way along, measured from its x position.
        float l = (float)(stage2 + stage3) / all;
        float r = (float)stage3 / all;
        mLeftProcessSprite.transform.localPosition = new Vector3(mProcessBarDi.transform.localPosition.x + mProcessBarDi.width * l, mLeftProcessSprite.transform.localPosition.y, mLeftProcessSprite.transform.localPosition.z);
        mRightProcessSprite.transform.localPosition = new Vector3(mProcessBarDi.transform.localPosition.x + mProcessBarDi.width * r, mRightProcessSprite.transform.localPosition.y, mRightProcessSprite.transform.localPosition.z);
    }

    public void StartProcessBar()
    {
        int leftTime = QuestionManager.GetInstance().GetCurrentWisdomQuestionLeftTime();
        // The full bar length is the first-stage time. A non-positive remaining time or maximum
        // stops the bar instead of arming it.
        mCurrentMaxTime = QuestionManager.GetInstance().GetFirstStageTime();
        if (leftTime <= 0 || mCurrentMaxTime <= 0)
        {
            StopProcessBar();
            return;
        }
        mCurrentLeftTime = leftTime;

        // The bar and label are drawn immediately, so they are correct before the first Update
        // frame.
        SetProcessBarValue(mCurrentLeftTime, mCurrentMaxTime);
        IsStartProcessBar = true;
        SetLeftTime();
    }

    private void SetProcessBarValue(float value, float maxValue)
    {
        if (mProcessBar != null && maxValue > 0 && mProcessBarSprite != null)
        {
            // The fill is remaining time over maximum: 15 left of 30 gives 0.5.
            mProcessBar.value = (mCurrentLeftTime / maxValue);
            // While the remaining time is above the first-stage time, the color is left as it was.
            if (mCurrentLeftTime > QuestionManager.GetInstance().GetFirstStageTime())
            {
                return;
            }
            // With stage thresholds of 20, 10 and 5, a remaining time of 12 is green, 7 is orange
            // and 3 is red. At exactly 0 the color is not changed.
            if (mCurrentLeftTime > QuestionManager.GetInstance().GetSecondStageTime())
            {
                mProcessBarSprite.color = Green_Color;
            }
            else if (mCurrentLeftTime > QuestionManager.GetInstance().GetThirdStageTime())
            {
                mProcessBarSprite.color = Orange_Color;
            }
            else if (mCurrentLeftTime > 0)
            {
                mProcessBarSprite.color = Red_Color;
            }
        }
    }

    private void StopProcessBar()
    {
        IsStartProcessBar = false;
        // Zeroing both values makes the fill empty and the label read "0.00".
        mCurrentLeftTime = 0;
        mCurrentMaxTime = 0;
        if (mProcessBar != null)
        {
            mProcessBar.value = 0;
        }
        SetLeftTime();
    }

    #endregion

    #region 界面刷新

    private void Flush()
    {
        // Shows only the intro part. The start button's handler is set again, and
        // EventDelegate.Set replaces any existing handlers rather than adding a second one.
        ShowExclusivePart(mObjMustKnow);
        if (mStartQuestion != null)
        {
            EventDelegate.Set(mStartQuestion.onClick, OnBtnStartQuestionClick);
        }
    }

    /// <summary>
    /// 互斥窗口显隐
    /// </summary>
    private void ShowExclusivePart(GameObject go)
    {
        // A null part leaves the visibility of all three parts unchanged.
        if (go == null)
        {
            return;
        }

        if (mObjMustKnow != null)
        {
            mObjMustKnow.SetActive(go == mObjMustKnow);
        }
        if (mObjQuestion != null)
        {
            mObjQuestion.SetActive(go == mObjQuestion);
        }
        if (mWaitWisdom != null)
        {
            mWaitWisdom.SetActive(go == mWaitWisdom);
        }
    }

    private void OnTimeEvent(float remainTime)
    {
        // isRefresh is cleared when the countdown reaches zero. The label is still updated on that
        // final tick.
        if (remainTime <= 0 && isRefresh)
        {
            isRefresh = false;
        }
        // The remaining seconds are formatted by CountDownManager into the waiting part's label.
        SetCommonLabelText(mWaitWisdomTime, CountDownManager.GetInstance().GetSecondMinuteHourStr(remainTime));
    }

    private void FlushWaitView(float cdtime)
    {
        // The label is painted at once, so it shows the full time before the first countdown tick.
        ShowExclusivePart(mWaitWisdom);
        OnTimeEvent(cdtime);
        if (mCdRegisterInfo != null)
        {
            // Any earlier countdown is cancelled first, so two timers never write to the same
            // label.
            CountDownManager.GetInstance().CancleCountDown(ref mCdRegisterInfo);
        }
        isRefresh = true;
        mCdRegisterInfo = CountDownManager.GetInstance().RegisterCountDown(cdtime, OnTimeEvent);
    }

    private void FlushQuestionView(System.Action callback = null)
    {
        // The order matters: the part is shown, then the labels and the options are filled, then
        // the bar is armed and the dividers placed.
        ShowExclusivePart(mObjQuestion);
        FlushQuestionView_Detail();
        FlushQuestionView_Content(callback);
        StartProcessBar();
        SetProceeBarLeftAndRight();
    }

    private void FlushQuestionView_Detail()
    {
        PBQuestionInfo questionInfo = QuestionManager.Instance.GetCurrentWisdomQuestion();
        if (questionInfo == null)
        {
            return;
        }

        if (mLblQuestionNum != null)
        {
            mLblQuestionNum.gameObject.SetActive(true);
            // quest_index is zero-based, so index 0 with a maximum of 10 is shown as question 1 of
            // 10.
            mLblQuestionNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomTopicIndex"), (questionInfo.quest_index + 1), QuestionManager.GetInstance().WisdomMaxQuestionNum);
        }
        if (mLblQuestionAlreadyRightNum != null)
        {
            mLblQuestionAlreadyRightNum.gameObject.SetActive(true);
            mLblQuestionAlreadyRightNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomCorrectNum"), QuestionManager.GetInstance().GetCurrentWisdomtQuestionRightNum());
        }

        if (mLblHelpDes != null)
        {
            mLblHelpDes.gameObject.SetActive(true);
            // Only the two answer stages and the calculation stage set help text. Any other stage
            // leaves the previous text in place.
            if (QuestionManager.GetInstance().GetQuesitonStage() == TQuestStage.enFirstAnswer)
            {
                mLblHelpDes.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomSection1");
            } 
            else if (QuestionManager.GetInstance().GetQuesitonStage() == TQuestStage.enSecondAnswer)
            {
                mLblHelpDes.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomSection2");
            } 
            else if (QuestionManager.GetInstance().GetQuesitonStage() == TQuestStage.enQuestCalculate)
            {
                mLblHelpDes.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomSection3");
            }
        }

        if (mLblTotScore != null)
        {
            mLblTotScore.text = QuestionManager.GetInstance().GetWisdomTotalScore().ToString();
        }
        if (mLblCurScore != null)
        {
            mLblCurScore.text = QuestionManager.GetInstance().GetWisdomCurrentScore().ToString();
        }
    }

    private void FlushQuestionView_Content(System.Action callback = null)
    {
        // Old right and wrong marks are hidden before the early returns, so they vanish even when
        // there is no question data.
        ClearAnwserItemFlag();
        PBQuestionInfo questionInfo = QuestionManager.Instance.GetCurrentWisdomQuestion();
        if(questionInfo == null || mBtnQuestionItemList == null)
        {
            return;
        }
        QuestionInfo quesConf = QuestionManager.GetInstance().GetQuestionInfo(questionInfo.quest_id);
        if (quesConf == null || quesConf.AnswerContentList == null)
        {
            return;
        }

        if (mLblQuestionContent != null)
        {
            mLblQuestionContent.gameObject.SetActive(true);
            mLblQuestionContent.text = quesConf.content;
        }
        for (int i = 0; i < mBtnQuestionItemList.Count; i++)
        {
            if (mBtnQuestionItemList[i] == null || mBtnQuestionItemList[i].mObj == null)
            {
                continue;
            }
            // With three answers, items A to C show and fill while D is hidden.
            if (quesConf.AnswerContentList.Count > i && quesConf.AnswerContentList[i] != null)
            {
                mBtnQuestionItemList[i].mObj.SetActive(true);
                mBtnQuestionItemList[i].Flush(quesConf.AnswerContentList[i]);
            }
            else
            {
                mBtnQuestionItemList[i].mObj.SetActive(false);
            }
            // The option rate is refreshed for every item, including hidden ones.
            mBtnQuestionItemList[i].FlushOptionInfo(QuestionManager.GetInstance().GetWisdomOptionRate(mBtnQuestionItemList[i].mAnswerID));

            //重置选择了的值
            if (QuestionManager.GetInstance().GetCurrentWisdomSelectID() == -1)
            {
                // A selected id of -1 means nothing is chosen, so no option is emphasized.
                // Otherwise only the item with that id is emphasized.
                mBtnQuestionItemList[i].SetEmphasize(false);
            }
            else
            {
                if (mBtnQuestionItemList[i].mAnswerID == QuestionManager.GetInstance().GetCurrentWisdomSelectID())
                {
                    mBtnQuestionItemList[i].SetEmphasize(true);
                }
                else
                {
                    mBtnQuestionItemList[i].SetEmphasize(false);
                }
            }
        }

        if (callback != null)
        {
            // The callback runs after every option is refreshed, so a selection it applies is not
            // overwritten by this pass.
            callback();
        }
    }

    private void Back2LastAnswer()
    {
        PBQuestionInfo questionInfo = QuestionManager.Instance.GetCurrentWisdomQuestion();
        if (questionInfo == null)
        {
            return;
        }
        // The last answer is restored only when the current question index equals the recorded
        // one.
        if (questionInfo.quest_index == QuestionManager.GetInstance().mLastQuestionindex)
        {
            SelectedAnswerItem(QuestionManager.GetInstance().mLastAnswerIndex);
        }
    }

    private void SelectedAnswerItem(int answerId)
    {
        for (int i = 0; i < mBtnQuestionItemList.Count; i++)
        {
            if (mBtnQuestionItemList[i] != null)
            {
                // Only an id greater than 0 can select an item. Passing -1 or 0 deselects every
                // option.
                mBtnQuestionItemList[i].SetSelected((mBtnQuestionItemList[i].mAnswerID == answerId && answerId > 0));
            }
        }
    }

    private void ClearAnwserItemFlag()
    {
        for (int i = 0; i < mBtnQuestionItemList.Count; i++)
        {
            if (mBtnQuestionItemList[i] != null)
            {
                // Hides each option's right and wrong marks. This runs at the start of every
                // content refresh.
                mBtnQuestionItemList[i].HideRightAndWrongSprite();
            }
        }
    }

    private void SetLeftTime()
    {
        // The remaining time is shown with two decimals, for example 7.456 becomes "7.46".
        SetCommonLabelText(mLblLeftTime, mCurrentLeftTime.ToString("0.00"));
    }

    #endregion
}
