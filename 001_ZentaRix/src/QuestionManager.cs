/*
 * Runs the client side of two quiz activities: a daily quiz and a timed, multi-stage wisdom quiz.
 * Init registers the XML question-config loader and a daily-button listener. Server responses and
 * notices then arrive through the handler methods, which store the latest question, stage, scores,
 * selection, rank and stage times in fields and raise ClientEventManager events; the UI reads the
 * data back through the Get methods. Answer results open a reward window only while the matching
 * panel is visible, and the end-of-activity notice shows a score dialog before LogicDataClear
 * resets the per-round state.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using ZentaRix;
using T3Sheets;
using FenteDex;

using Common;

/// <summary>
/// 知识问答管理器
/// </summary>
public class QuestionManager : Singleton<QuestionManager>
{
    /// <summary>
    /// Audio clip keys: the can't-select clip plays when the server rejects an answer, and the
    /// select clip plays when an answer is accepted.
    /// </summary>
    private const string CANT_SELECT_SOUND = "m_dati_004";
    private const string SELECT_SOUND = "m_dati_003";
    
    #region 智力问答
    /// <summary>
    /// Index of the last question and of the last committed answer, taken from the activity-entry
    /// response. Both start at -1, and LogicDataClear leaves them untouched.
    /// </summary>
    public int mLastQuestionindex = -1;
    public int mLastAnswerIndex = -1;
    /// <summary>
    /// Current wisdom stage, overwritten by each notice. Init sets it to enStageUnknown, and
    /// LogicDataClear does not reset it.
    /// </summary>
    private TQuestStage mWisdomQuestionStatge;
    private PBQuestionInfo mCurrentDailyQuestionInfo;
    private PBQuestionInfo mCurrentWisdomQuestionInfo;
    private PBOptionRateInfo mCurrentWisdomQuestionOptionInfo;
    /// <summary>
    /// Remaining time from the last info, stat or result notice. GetCurrentWisdomQuestionLeftTime
    /// adds a stage length to it during the first-answer stage.
    /// </summary>
    private int mCurrentWisdomQuestionLeftTime;
    #endregion

    //配置文件
    private QuestionInfoList mQuestionInfoList;

    #region sheet配置相关
    private int mDailyRightCount = 0;
    private int mDailyJoinTimes = 0;
    /// <summary>
    /// Lazily cached activity sheets, looked up by names that the two properties read from client
    /// settings on each access.
    /// </summary>
    private ActivityEntrySheet mDailyQuesitonSheet;
    private ActivityEntrySheet mWisdomQuestionSheet;
    private string mDailyQuestionSheetName { get { return xyjClient.Setting.DailyQuestionSheetName; } }
    private string mWisdomQuestionSheetName { get { return xyjClient.Setting.WisdomQuestionSheetName; } }
    private int mWisdomRightCount = 0;
    /// <summary>
    /// -1 means no answer is selected for the current wisdom question.
    /// </summary>
    private int mWisdomSelectAnswerID = -1;
    /// <summary>
    /// Cumulative stage durations computed by SetStageTime.
    /// </summary>
    private int mWisdomFirstStageTime = 0;
    private int mWisdomSecondStageTime = 0;
    private int mWisdomThirdStageTime = 0;
    /// <summary>
    /// The total score comes from the server. The current score is the first- or second-answer
    /// score and is set to 0 on each question info notice.
    /// </summary>
    private int mWisdomTotalScore = 0;
    private int mWisdomCurrentScore = 0;
    public int mMyRankNum { get; private set; }
    #endregion

    /// <summary>
    /// Registers LoadQuestionConfig as the loader callback for the question_config entry, puts the
    /// wisdom stage at unknown and subscribes to the daily button click.
    /// </summary>
    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCQuestionConfig, "question_config", LoadQuestionConfig, null);
        mWisdomQuestionStatge = TQuestStage.enStageUnknown;
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEDailyBtnClickEvent, OnDailyBtnClickEvent);
    }

    /// <summary>
    /// Resets per-round quiz state. The last question and answer indexes, the stage, rank data, the
    /// stage time list, the maximum question count and the current daily question are all kept.
    /// </summary>
    public void LogicDataClear()
    {
        mCurrentWisdomQuestionInfo = null;
        mCurrentWisdomQuestionOptionInfo = null;
        mDailyJoinTimes = 0;
        mDailyRightCount = 0;
        mCurrentWisdomQuestionLeftTime = 0;
        mWisdomRightCount = 0;
        mWisdomSelectAnswerID = -1;
        mWisdomFirstStageTime = 0;
        mWisdomSecondStageTime = 0;
        mWisdomThirdStageTime = 0;
        mWisdomTotalScore = 0;
        mWisdomCurrentScore = 0;
    }

    /// <summary>
    /// Deserialization errors are logged rather than thrown, so bad XML leaves mQuestionInfoList
    /// unchanged.
    /// </summary>
    public void LoadQuestionConfig(String xmlText)
    {
        try
        {
            mQuestionInfoList = GenericXmlSerializer.ReadFromXmlString<QuestionInfoList>(xmlText);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("Deserilzer Load QuestionConfig Error:" + e.ToString());
        }
    }

    /// <summary>
    /// Returns the first entry whose Id matches. With no match it falls back to the first non-null
    /// entry: asking for id 7 in a list with ids 1 and 2 returns the entry with id 1. A new empty
    /// QuestionInfo is returned only when the list is missing or holds no non-null entry, so the
    /// result is never null.
    /// </summary>
    public QuestionInfo GetQuestionInfo(int id)
    {
        QuestionInfo info = new QuestionInfo();

        if (null != mQuestionInfoList && null != mQuestionInfoList.questionInfoList)
        {
            for (int i = 0; i < mQuestionInfoList.questionInfoList.Count; i++)
            {
                if (null != mQuestionInfoList.questionInfoList[i] && mQuestionInfoList.questionInfoList[i].Id == id)
                {
                    info = mQuestionInfoList.questionInfoList[i];
                    return info;
                }
            }
        }

        // Reached only without a match, while info is still the new empty object whose
        // AnswerContentList is null, so this branch always runs here.
        if (info == null || null == info.AnswerContentList || info.AnswerContentList.Count == 0)
        {
            //容错
            if (null != mQuestionInfoList && null != mQuestionInfoList.questionInfoList)
            {
                for (int i = 0; i < mQuestionInfoList.questionInfoList.Count; i++)
                {
                    if (null != mQuestionInfoList.questionInfoList[i])
                    {
                        info = mQuestionInfoList.questionInfoList[i];
                        return info;
                    }
                }
            }
        }
	
        return info;
    }

    #region 每日答题
    public void OnPBEvtDailyQuestInfoResponse(PBEvtDailyQuestInfo_Response response)
    {
        if (response == null)
        {
            return;
        }
        // ret_code 1 means success. Any other code is shown as a message keyed by its number, and
        // stored state stays unchanged.
        if (response.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }
        // If the daily panel is already open it is hidden here and shown again below, after the
        // right count and question have been stored.
        if (GameUIManager.instance.IsPanelVisible("---"))
        {
            GameUIManager.instance.ShowWindow("---", false, null, null);
        }
        mDailyRightCount = response.right_count;
        mCurrentDailyQuestionInfo = response.quest_info;
        GameUIManager.instance.ShowWindow("---", true, null, null);
    }

    public void OnPBEvtDailyQuestAnswerResponse(PBEvtDailyQuestAnswer_Response response)
    {
        if (response == null)
        {
            return;
        }
        // On failure this plays the reject sound and shows the code. On success it updates the
        // right count and shows the reward window only if the daily panel is visible.
        if (response.ret_code != 1)
        {
            Singleton<AudioManager>.GetInstance().PlayAudioSimple(CANT_SELECT_SOUND);
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }
        int answerid = (int)response.right_answer;
        int selectID = (int)response.answer_id;

        mDailyRightCount = response.right_count;
        List<PBMsgItemQuantity> gain_items = response.gain_item;

        if (GameUIManager.instance.IsPanelVisible("---"))
        {
            ShowReward(response.answer_id, response.right_answer, gain_items);
        }

        // GEDailyAnswerReceive carries the right answer id first and the selected id second.
        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEDailyAnswerReceive);
        if (null != clientEvent)
        {
            clientEvent.AddParameter(answerid);
            clientEvent.AddParameter(selectID);
        }
    }

    /// <summary>
    /// Sends the daily question request with the daily activity sheet's ID. Nothing is sent when
    /// that sheet cannot be found.
    /// </summary>
    private void OnDailyBtnClickEvent(ClientEvent eve)
    {
        ActivityEntrySheet sheet = GetDailyQuestionActivitySheet();
        if (null != sheet)
        {
            T3MsgHandle.MsgQuestion.SendDailyQuestInform_Request((int)sheet.GetID());
        }
    }

    public PBQuestionInfo GetCurrentDailyQuestion()
    {
        return mCurrentDailyQuestionInfo;
    }

    /// <summary>
    /// The lookup repeats on every call until it returns a sheet; after that the cached sheet is
    /// reused.
    /// </summary>
    public ActivityEntrySheet GetDailyQuestionActivitySheet()
    {
        if (null == mDailyQuesitonSheet)
        {
            mDailyQuesitonSheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(mDailyQuestionSheetName);
        }
        return mDailyQuesitonSheet;
    }

    /// <summary>
    /// Reads MaxNum from the enDailyQuest activity event, and returns 0 when no such event is
    /// registered.
    /// </summary>
    public int GetMaxDailyQuestionNum()
    {
        int maxnum = 0;
        IEventBase eventBase = Singleton<ClientEventExManager>.GetInstance().GetEvent(Common.TActivityTypeEx.enDailyQuest);
        if (null != eventBase)
        {
            CDailyQuestAct dailyQuest = (CDailyQuestAct)eventBase;
            if (null != dailyQuest)
            {
                maxnum = dailyQuest.MaxNum;
            }
        }
        return maxnum;
    }

    public int GetCurrentDailyQuestionRightNum()
    {
        return mDailyRightCount;
    }

    /// <summary>
    /// True when the current question is the last one: with a maximum of 10, quest_index 9 gives 9
    /// + 1 == 10. False when no daily question has been received.
    /// </summary>
    public bool IsDailyQuestionEnd()
    {
        bool isend = false;
        if (null != mCurrentDailyQuestionInfo && mCurrentDailyQuestionInfo.quest_index + 1 == GetMaxDailyQuestionNum())
        {
            isend = true;
        }
        return isend;
    }

    public int GetDailyJoinTimes()
    {
        return mDailyJoinTimes;
    }
    #endregion

    #region 智力问答活动
    /// <summary>
    /// 收到智力问答活动进入的返回
    /// </summary>
    /// <param name="response"></param>
    public void OnReceiveWisdomQuestInformResponse(PBEvtWisdomQuestInfo_Response response)
    {
        if (response == null)
        {
            return;
        }

        if (response.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }
        // On success, records the last question index and committed answer, the question count,
        // stage times, predicted score, total score and rank. It then raises
        // GEWisdomQuestionActivityStart carrying count_down_time.
        mLastQuestionindex = response.quest_index;
        mLastAnswerIndex = response.last_commit_answer;
        WisdomMaxQuestionNum = response.total_quest_num;
        SetStageTime(response.stage_time_len);
        mWisdomCurrentScore = response.predict_score;
        mWisdomTotalScore = response.total_score;
        mMyRankNum = response.my_rank;

        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWisdomQuestionActivityStart);
        if (null != clientEvent)
        {
            clientEvent.AddParameter(response.count_down_time);
        }
    }


    /// <summary>
    /// 收到智力问答的基本信息，或者进入下一题的提示
    /// </summary>
    public void OnReceiveWisdomQuestInfoNotice(PBEvtWisdomQuestInfo_Notice response)
    {
        // A notice without quest_info is ignored entirely, so the stage, times and score stay as
        // they were.
        if (response == null || null == response.quest_info)
        {
            return;
        }
        WisdomMaxQuestionNum = response.total_quest_num;
        SetStageTime(response.stage_time_len);
        mWisdomCurrentScore = 0;

        mWisdomQuestionStatge = (TQuestStage)response.quest_stage;

        // The selection is cleared only when the question id changes, so a repeated notice for the
        // same question keeps the player's choice.
        if (null == mCurrentWisdomQuestionInfo ||(null != mCurrentWisdomQuestionInfo && mCurrentWisdomQuestionInfo.quest_id != response.quest_info.quest_id))
        {
            mWisdomSelectAnswerID = -1;
        }
        mCurrentWisdomQuestionInfo = response.quest_info;
        mCurrentWisdomQuestionLeftTime = response.left_time;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWisdomQuestionInfo);
    }

    /// <summary>
    /// 收到智力问答的统计数据
    /// </summary>
    public void OnReceiveWisdomQuestStatNotice(PBEvtWisdomQuestStat_Notice response)
    {
        if (response == null)
        {
            return;
        }
        // Replaces the stage, question, option rates and remaining time with the notice's values,
        // then raises GEWisdomQuestionStat.
        mWisdomQuestionStatge = (TQuestStage)response.quest_stage;
        mCurrentWisdomQuestionInfo = response.quest_info;
        mCurrentWisdomQuestionOptionInfo = response.option_rate;
        mCurrentWisdomQuestionLeftTime = response.left_time;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWisdomQuestionStat);
    }

    /// <summary>
    /// 收到智力问答的结果信息
    /// </summary>
    public void OnReceiveWisdomQuestResultNotice(PBEvtWisdomQuestResult_Notice response)
    {
        if (response == null)
        {
            return;
        }

        // The server's answer_id overwrites the local selection. The reward window appears only
        // while question_panel is visible, and GEWisdomQuestionResult carries the right answer id.
        mWisdomQuestionStatge = (TQuestStage)response.quest_stage;
        int answerid = (int)response.right_answer;
        mWisdomSelectAnswerID = (int)response.answer_id;
        mWisdomRightCount = response.right_count;
        mCurrentWisdomQuestionInfo = response.quest_info;
        mCurrentWisdomQuestionOptionInfo = response.option_rate;
        mCurrentWisdomQuestionLeftTime = response.left_time;
        mWisdomTotalScore = response.total_score;
        List<PBMsgItemQuantity> gain_items = response.gain_item;


        if (GameUIManager.instance.IsPanelVisible("question_panel"))
        {
            ShowReward(response.answer_id, response.right_answer, gain_items);
        }

        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWisdomQuestionResult);
        if (null != clientEvent)
        {
            clientEvent.AddParameter(answerid);
        }
    }

    /// <summary>
    /// 智力问题活动结束通知
    /// </summary>
    public void OnReceiveWisdomQuestActEndNotice(ZentaRix.PBEvtWisdomQuestEnd_Notice response)
    {
        if (response == null)
        {
            return;
        }

        if (GameUIManager.instance.IsPanelVisible("question_panel"))
        {
            GameUIManager.instance.ShowWindow("question_panel", false, null, null);
        }

        // The score is stored before the dialog text is built, because LogicDataClear at the end
        // sets mWisdomTotalScore to 0.
        mWisdomTotalScore = response.wisdom_score;

        string atitleName = string.Empty;
        if (mWisdomTotalScore != 0)//结果分为0不展示
        {
            string title_sheet = response.title_sheet;
            TitleSheet titleSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(title_sheet) as TitleSheet;

            string content = string.Empty;

            // Uses the text without a title when the title sheet name is empty or no TitleSheet
            // exists under it. Both format strings take the score and rank_rate, and the titled
            // one also takes the title name.
            if (title_sheet == string.Empty || null == titleSheet)
            {
                content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomResultNoTittleDes"), mWisdomTotalScore, response.rank_rate.ToString());           
            }
            else
            {
                atitleName = titleSheet.GetTitleInfo().TitleName;
                content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WisdomResultDes"), mWisdomTotalScore, response.rank_rate.ToString(), atitleName);
            }

            // The message and confirm callback are set on AffrimManager before the affirm panel
            // opens with the OK and Cancel button keys. Confirming calls
            // OnClickWisdomQuestionRank, which reopens question_panel.
            Singleton<AffrimManager>.GetInstance().WarningWords = content;

            Singleton<AffrimManager>.GetInstance().OnAffirmed = OnClickWisdomQuestionRank;


            List<string> param = new List<string>() {"Wisdom_Btn_OK", "Button_Cancel" };
            GameUIManager.instance.ShowWindow("affirm_panel", true, param);
        }

        // Runs whether or not the dialog was shown.
        LogicDataClear();
    }

    private void OnClickWisdomQuestionRank()
    {
        GameUIManager.instance.ShowWindow("question_panel", true, true);
    }
    #endregion

    #region 智力问题答题和查询排行请求协议
    //智力问题第一次答题
    public void OnReceiveWisdomFirstAnswerResponse(PBEvtWisdomFirstAnswer_Response response)
    {
        if (response == null)
        {
            return;
        }

        // A rejected answer plays the reject sound and shows the code. An accepted answer plays
        // the select sound, records answer_id and first_score, and raises
        // GEWisdomQuestionBtnSelect with the answer id.
        if (response.ret_code != 1)
        {
            Singleton<AudioManager>.GetInstance().PlayAudioSimple(CANT_SELECT_SOUND);
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }
        Singleton<AudioManager>.GetInstance().PlayAudioSimple(SELECT_SOUND);
        mWisdomSelectAnswerID = (int)response.answer_id;
        mWisdomCurrentScore = response.first_score;

        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWisdomQuestionBtnSelect);
        if (null != clientEvent)
        {
            clientEvent.AddParameter(response.answer_id);
        }
    }

    /// <summary>
    /// 智力问题二次选择
    /// </summary>
    public void OnReceiveWisdomSecondAnswerResponse(PBEvtWisdomSecondAnswer_Response response)
    {
        if (response == null)
        {
            return;
        }

        // Same flow as the first answer, except the score comes from second_score.
        if (response.ret_code != 1)
        {
            Singleton<AudioManager>.GetInstance().PlayAudioSimple(CANT_SELECT_SOUND);
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }

        Singleton<AudioManager>.GetInstance().PlayAudioSimple(SELECT_SOUND);
        mWisdomSelectAnswerID = response.answer_id;
        mWisdomCurrentScore = response.second_score;

        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWisdomQuestionBtnSelect);
        if (null != clientEvent)
        {
            clientEvent.AddParameter(response.answer_id);
        }

    }

    /// <summary>
    /// 智力问题放弃答题
    /// </summary>
    public void OnReceiveWisdomCancelResponse(PBEvtWisdomCancel_Response response)
    {
        if (response == null)
        {
            return;
        }

        // Only failures produce feedback; a successful cancel changes no state here.
        if (response.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }
    }


    /// <summary>
    /// Latest rank list set by OnReceiveRankData. It stays null until one arrives and is not
    /// cleared by LogicDataClear.
    /// </summary>
    public List<PBQuestRealRankData> mRankListData { get; private set; }
    /// <summary>
    /// 刷新answerId对应的排行数据
    /// </summary>
    /// <param name="response"></param>
    public void OnReceiveRankData(ZentaRix.PBEvtQuestRealRankList_Notice response)
    {
        if (response == null)
        {
            return;
        }

        // Both rank fields are replaced before GEWisdomQuestionRankRefresh is raised.
        mMyRankNum = response.my_rank;
        mRankListData = response.real_rank_data;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWisdomQuestionRankRefresh);
    }
    #endregion

    #region 智力问答数据

    public ActivityEntrySheet GetWisdomQuestionActivitySheet()
    {
        // Same lazy lookup and caching as the daily sheet.
        if (null == mWisdomQuestionSheet)
        {
            mWisdomQuestionSheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(mWisdomQuestionSheetName);
        }
        return mWisdomQuestionSheet;
    }

    public TQuestStage GetQuesitonStage()
    {
        return mWisdomQuestionStatge;
    }
    public PBQuestionInfo GetCurrentWisdomQuestion()
    {
        return mCurrentWisdomQuestionInfo;
    }

    public PBOptionRateInfo GetCurrentWisdomOptionRateInfo()
    {
        return mCurrentWisdomQuestionOptionInfo;
    }

    public int GetCurrentWisdomQuestionLeftTime()
    {
        int leftTime = 0;
        // In the first-answer stage, the third stage length is added to the reported time when at
        // least three stage times are known. With stage times [10, 8, 5] and 7 left, this returns
        // 12; with fewer entries it returns 7. The second-answer stage returns the reported time,
        // while the calculate stage and every other stage return 0.
        if (GetQuesitonStage() == TQuestStage.enFirstAnswer)
        {
            leftTime = (null != mStageTime && mStageTime.Count > 2) ? (mStageTime[2] + mCurrentWisdomQuestionLeftTime) : mCurrentWisdomQuestionLeftTime;
        }
        else if (GetQuesitonStage() == TQuestStage.enSecondAnswer)
        {
            leftTime = mCurrentWisdomQuestionLeftTime;
        }
        else if (GetQuesitonStage() == TQuestStage.enQuestCalculate)
        {
            leftTime = 0;
        }
        else
        {
            return 0;
        }
        return leftTime;
    }
    public int GetCurrentWisdomtQuestionRightNum()
    {
        return mWisdomRightCount;
    }

    /// <summary>
    /// Returns select_rate for the option whose option_id matches. The loop does not stop at a
    /// match, so with duplicate ids the last one wins. It returns 0 when nothing matches or no rate
    /// info is stored.
    /// </summary>
    public int GetWisdomOptionRate(int id)
    {
        int rate = 0;
        if (mCurrentWisdomQuestionOptionInfo != null && mCurrentWisdomQuestionOptionInfo.option_info != null)
        {
            for (int i = 0; i < mCurrentWisdomQuestionOptionInfo.option_info.Count; i++)
            {
                if (mCurrentWisdomQuestionOptionInfo.option_info[i] != null)
                {
                    if (mCurrentWisdomQuestionOptionInfo.option_info[i].option_id == id)
                    {
                        rate = mCurrentWisdomQuestionOptionInfo.option_info[i].select_rate;
                    }
                }
            }
        }
        return rate;
    }

    /// <summary>
    /// Set by both the entry response and each info notice.
    /// </summary>
    public int WisdomMaxQuestionNum { get; private set; }
    public List<int> mStageTime { get; private set; }
    /// <summary>
    /// Stores the raw list and derives cumulative times per stage: [10, 8, 5] gives first 23,
    /// second 13 and third 5. Missing entries count as 0, so [10] gives 10, 0 and 0. A null list
    /// sets mStageTime to null but keeps the three earlier derived values.
    /// </summary>
    private void SetStageTime(List<int> list)
    {
        mStageTime = list;
        if (null == list)
        {
            return;
        }
        int firstTime = (null != list && list.Count > 0) ? list[0] : 0;
        int secondTime = (null != list && list.Count > 1) ? list[1] : 0;
        int thirdTime = (null != list && list.Count > 2) ? list[2] : 0;
        mWisdomFirstStageTime = firstTime + secondTime + thirdTime;
        mWisdomSecondStageTime = secondTime + thirdTime;
        mWisdomThirdStageTime = thirdTime;
    }

    public int GetFirstStageTime()
    {
        return mWisdomFirstStageTime;
    }

    public int GetSecondStageTime()
    {
        return mWisdomSecondStageTime;
    }

    public int GetThirdStageTime()
    {
        return mWisdomThirdStageTime;
    }

    /// <summary>
    /// GetSelectAnswerID and GetCurrentWisdomSelectID read the same field.
    /// </summary>
    public int GetSelectAnswerID()
    {
        return mWisdomSelectAnswerID;
    }

    /// <summary>
    /// Local override of the selection. Answer responses, result notices, or an info notice with a
    /// new question id later replace it.
    /// </summary>
    public void SetCurrentWisdomSelectID(int answerID)
    {
        mWisdomSelectAnswerID = answerID;
    }

    public int GetCurrentWisdomSelectID()
    {
        return mWisdomSelectAnswerID;
    }

    /// <summary>
    /// Always returns -1, which GetLeisureActivity stores as the wisdom entry's join count.
    /// </summary>
    public int GetWisdomJoinTimes()
    {
        return -1;
    }

    public int GetWisdomTotalScore()
    {
        return mWisdomTotalScore;
    }

    public int GetWisdomCurrentScore()
    {
        return mWisdomCurrentScore;
    }

    #endregion

    //休闲活动
    public List<LeisureData> GetLeisureActivity()
    {
        // Builds up to two entries, daily first and wisdom second, each added only when its
        // activity sheet resolves; with neither sheet the list is empty.
        List<LeisureData> lists = new List<LeisureData>();
        ActivityEntrySheet dailySheet = GetDailyQuestionActivitySheet();
        if (null != dailySheet)
        {
            LeisureData data = new LeisureData();
            data.activitySheet = dailySheet;
            data.joinTimes = GetDailyJoinTimes();
            lists.Add(data);
        }

        dailySheet = GetWisdomQuestionActivitySheet();
        if (null != dailySheet)
        {
            LeisureData data = new LeisureData();
            data.activitySheet = dailySheet;
            data.joinTimes = GetWisdomJoinTimes();
            lists.Add(data);
        }
        return lists;
    }

    /// <summary>
    /// 展示奖励
    /// </summary>
    /// <param name="selectAnswerID"></param>
    /// <param name="rightAnswerID"></param>
    /// <param name="gain_items"></param>
    private void ShowReward(int selectAnswerID, int rightAnswerID, List<PBMsgItemQuantity> gain_items)
    {
        UIQuestionRewardData data = new UIQuestionRewardData();
        // A selection of -1 always counts as wrong, even if the right answer id is also -1.
        // Otherwise the answer is right exactly when the ids are equal. The gained items are
        // passed in both cases.
        if (selectAnswerID == -1 || selectAnswerID != rightAnswerID)
        {
            data.IsRight = false;
            data.GainItems = gain_items;
        }
        else
        {
            data.IsRight = true;
            data.GainItems = gain_items;
        }
        GameUIManager.instance.ShowWindow("questionawardtips_panel", true, data);
    }

}

/// <summary>
/// Pairs an activity sheet with the join count that GetLeisureActivity reports for it.
/// </summary>
public class LeisureData
{
    public ActivityEntrySheet activitySheet;
    public int joinTimes;
}
