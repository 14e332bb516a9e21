/*
 * Fetches a questionnaire from a configured URL, keeps it in this singleton, records the options a
 * player selects, and posts answers and a finish notice back. StartRequest posts the account,
 * token, owner and channel fields. OnQuestionnaireResponse parses the reply into
 * QuestionnaireData, turns its key into a reward list, builds each question's option list and
 * raises GEQuestionnaireOpen with the seconds left. After that, InitAnswer, OnSelectOption and
 * SendAnswer handle one question at a time, and SendFinish closes the survey. SendAnswer and
 * SendFinish read m_Answer without a null check, so InitAnswer must run before either of them.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Common;
using LitJson;
using FenteDex;
using T3Sheets;

/// <summary>
/// Plain holder that pairs a list of reward notices with one team notice; its accessors store and
/// return values without any checks.
/// </summary>
public class QuestRewardNotification
{
    private List<RewardNotice> m_list;
    private TeamNotice m_teamNotice;
    public QuestRewardNotification()
    {
    }
    public List<RewardNotice> NoticeList
    {
        get { return m_list; }
        set { m_list = value; }
    }
    public TeamNotice teamNotice
    {
        get { return m_teamNotice; }
        set { m_teamNotice = value; }
    }
}

public class TeamNotice
{
    public string AtlasName = string.Empty;
    public string IconName = string.Empty;

    public string EventLink = string.Empty;
    public int TimeInterval;
    
}

/// <summary>
/// Property bag for one reward notice. Every accessor passes its value straight through, so any
/// range checks on levels or state happen wherever this is filled.
/// </summary>
public class RewardNotice
{
    private int m_id;
    private uint m_questid;
    private int m_noticeLevel;
    private int m_getLevel;
    private int m_maxLevel;
    private int m_state;
    private string m_atlasName = string.Empty;
    private string m_iconName = string.Empty;
    private string m_firstageeventLink = string.Empty;
    private string m_secstageeventLink = string.Empty;
    public RewardNotice()
    {
    }
    public int Id
    {
        get { return m_id; }
        set { m_id = value; }
    }

    public uint QuestId
    {
        get { return m_questid; }
        set { m_questid = value; }
    }
    public int NoticeLevel 
    {
        get { return m_noticeLevel; }
        set { m_noticeLevel = value; }
    }

    public int GetLevel
    {
        get { return m_getLevel; }
        set { m_getLevel = value; }
    }

    public int MaxLevel
    {
        get { return m_maxLevel; }
        set { m_maxLevel = value; }
    }

    public string AtlasName 
    {
        get { return m_atlasName; }
        set { m_atlasName = value; }
    }

    public string IconName 
    { 
        get { return m_iconName; }
        set { m_iconName = value; }
    }

    public string FirStageEventLink
    {
        get { return m_firstageeventLink; }
        set { m_firstageeventLink = value; }
    }

    public string SecStageEventLink
    {
        get { return m_secstageeventLink; }
        set { m_secstageeventLink = value; }
    }

    public int State
    {
        get { return m_state; }
        set { m_state = value; }
    }
}

/// <summary>
/// Field names match the JSON keys that LitJson maps. InitQuestionList fills m_OptionList in a, b,
/// c, d order, so option index 0 to 3 lines up with the A to D flags that SetAnswer sends.
/// </summary>
public class Questionnaire
{
    public string question = string.Empty;
    public int id;
    public int list_id;
    public string answer_a = string.Empty;
    public string answer_b = string.Empty;
    public string answer_c = string.Empty;
    public string answer_d = string.Empty;
    public int c_id;
    public int type;


    public List<string> m_OptionList;
}

public class AwardData
{
    public string m_AwardName = string.Empty;
    public int m_AwardCount;
}

/// <summary>
/// OnQuestionnaireResponse treats a code of "400", a description of "1", or a null or empty list as
/// "no questionnaire". et_time is converted through ClientTime.GetDataTime, and key names the item
/// sheet that GetAwardData looks up.
/// </summary>
public class QuestionnaireData
{
    public int et_time;

    public List<Questionnaire> list;
    public string code = string.Empty;
    public string type = string.Empty;
    public string description = string.Empty;
    public string describe = string.Empty;
    public string key = string.Empty;
}

/// <summary>
/// Answer state for the current question. OnSelectOption keeps m_AnswerList free of duplicates, and
/// the list holds option indices rather than option text.
/// </summary>
public class AnswerInfo
{
    public int m_QuestionId;

    public List<int> m_AnswerList;

    public string m_Content = string.Empty;

    public int m_GameId;
    public int m_GatewayID;

    public string m_UserName = string.Empty;
    public string m_Token = string.Empty;
}

public class RetAnswer
{
    public string code;
    public string type;
    public string description;
}

public class CQuestionnaireManager : Singleton<CQuestionnaireManager>
{
    private const int timeout = 30000;
    public List<AwardData> m_AwardList;

    public List<Questionnaire> m_QuestionList;

    /// <summary>
    /// InitAnswer copies this into m_Answer.m_QuestionId, and SendAnswer uses it to pick list_id.
    /// Nothing here advances it; only Clear resets it to 0.
    /// </summary>
    public int m_CurQuestionIndex;

    public AnswerInfo m_Answer;
    public QuestionnaireData m_Data;


    /// <summary>
    /// After Clear, SendAnswer and SendFinish would dereference null fields until a new response
    /// arrives and InitAnswer runs again.
    /// </summary>
    public void Clear()
    {
        m_AwardList = null;
        m_QuestionList = null;
        m_CurQuestionIndex = 0;
        m_Answer = null;
        m_Data = null;
    }


    /// <summary>
    /// An empty URL silently skips the request, and no open event is raised. The reply arrives
    /// later through OnQuestionnaireResponse.
    /// </summary>
    public void StartRequest()
    {
        string url = xyjClient.Setting.QuestionnaireUrl;
        if (string.IsNullOrEmpty(url))
        {
            return;
        }


        WWWForm postForm = new WWWForm();
        postForm.AddField("user_name", LoginManager.GetInstance().UserAccount);
        postForm.AddField("token", xyjClient.Setting.QuestionnaireToken);

        postForm.AddField("game_owner", xyjClient.mADIDConfg.GameOnwer);
        postForm.AddField("canal_id", xyjClient.mADIDConfg.GameID.ToString());
      


        HttpAccessorManager.GetInstance().StartRequestGet(url, OnQuestionnaireResponse, timeout, true, postForm);
    }

    /// <summary>
    /// 选择选项时收集数据
    /// </summary>
    public void OnSelectOption(int answer, bool state)
    {
        if (m_Answer == null || m_Answer.m_AnswerList == null)
        {
            return;
        }

        // These checks keep the list acting as a set. For example, selecting 2, selecting 2 again
        // and then deselecting 1 leaves [2].
        if (state && !m_Answer.m_AnswerList.Contains(answer))
        {
            m_Answer.m_AnswerList.Add(answer);
        }
        else if (!state && m_Answer.m_AnswerList.Contains(answer))
        {
            m_Answer.m_AnswerList.Remove(answer);
        }
    }

    void OnQuestionnaireResponse(string response)
    {
        if (string.IsNullOrEmpty(response))
        {
            return;
        }

        QuestionnaireData data = null;
        try
        {
            // A parse exception is only logged and leaves data null, which sends the flow into the
            // failure branch below.
            data = JsonMapper.ToObject<QuestionnaireData>(response);
        }
        catch (Exception er)
        {
            DebugLog.LogWarning(er.Message);
        }
        


        // On failure the open event still fires, with 0 as its parameter. The return happens
        // before any field is assigned, so earlier m_Data and lists survive a failed refresh.
        if (data == null || data.code == 400.ToString() || data.description == 1.ToString() || data.list == null ||
            data.list.Count <= 0)
        {
            ClientEvent eventGo = ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuestionnaireOpen);
            if (eventGo != null)
            { 
                eventGo.AddParameter(0);
            }
            return;
        }

        DebugLog.Log("data.code : " + data.code + "=======data.description : " + data.description);

        m_Data = data;
        m_AwardList = GetAwardData(data.key);
        m_QuestionList = data.list;
        InitQuestionList();

        // If the end time is not in the future, timeSpan stays zero and 0 is sent. The cast
        // truncates, so an end time 90.7 seconds ahead sends 90.
        DateTime  endTime =  ClientTime.GetDataTime((uint)data.et_time);
        TimeSpan timeSpan = new TimeSpan();

        if (endTime > DateTime.Now)
        {
            timeSpan = endTime - DateTime.Now;
        }
        double totalSeconds = timeSpan.TotalSeconds;

        ClientEvent eventObject = ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuestionnaireOpen);
        if (eventObject != null)
        {
            eventObject.AddParameter((int)totalSeconds);
        }

    }

    public void InitQuestionList()
    {
        if (m_QuestionList == null)
        {
            return;
        }

        for (int i = 0; i < m_QuestionList.Count; i++)
        {
            if (m_QuestionList[i] == null)
            {
                continue;
            }



            // The list is rebuilt rather than appended to, so calling this again does not
            // duplicate options. Empty answer strings are still added, which keeps exactly four
            // entries per question.
            m_QuestionList[i].m_OptionList = new List<string>();
            m_QuestionList[i].m_OptionList.Add(m_QuestionList[i].answer_a);
            m_QuestionList[i].m_OptionList.Add(m_QuestionList[i].answer_b);
            m_QuestionList[i].m_OptionList.Add(m_QuestionList[i].answer_c);
            m_QuestionList[i].m_OptionList.Add(m_QuestionList[i].answer_d);
        }
    }

    /// <summary>
    /// Starts a fresh answer for m_CurQuestionIndex. If GameID does not parse, TryParse leaves
    /// m_GameId at 0.
    /// </summary>
    public void InitAnswer()
    {
        m_Answer = new AnswerInfo();
        m_Answer.m_UserName = LoginManager.GetInstance().UserAccount;
        m_Answer.m_Token = xyjClient.Setting.QuestionnaireToken;
        m_Answer.m_QuestionId = m_CurQuestionIndex;
        m_Answer.m_AnswerList = new List<int>();
        m_Answer.m_Content = string.Empty;
        int.TryParse(xyjClient.mADIDConfg.GameID, out m_Answer.m_GameId);
        m_Answer.m_GatewayID = ServiceManager.GetInstance().ActiveGatewayID;

    }

    /// <summary>
    /// No callback is passed, so the server's reply is ignored. The c_id sent comes from the first
    /// non-null question.
    /// </summary>
    public void SendFinish()
    {
        string url = xyjClient.Setting.QuestionnaireFinishUrl;
        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        WWWForm postForm = new WWWForm();

        postForm.AddField("passportName", LoginManager.GetInstance().UserAccount);
        postForm.AddField("c_id", GetCId());
        postForm.AddField("gameId", m_Answer.m_GameId);
        postForm.AddField("gatewayId", m_Answer.m_GatewayID);
        

        HttpAccessorManager.GetInstance().StartRequestGet(url, null, timeout, true, postForm);
    }

    public void SendAnswer()
    {
        string url = xyjClient.Setting.QuestionnaireAnswerUrl;
        if (string.IsNullOrEmpty(url))
        {
            return;
        }


        WWWForm postForm = new WWWForm();
        postForm.AddField("user_name", m_Answer.m_UserName);
        postForm.AddField("token", m_Answer.m_Token);

        // list_id falls back to 0 when the index is out of range or the entry is null. The Count
        // access requires m_QuestionList to be non-null.
        int list_id = 0;
        if (m_CurQuestionIndex < m_QuestionList.Count && m_CurQuestionIndex >= 0 && m_QuestionList[m_CurQuestionIndex] != null)
        {
            list_id = m_QuestionList[m_CurQuestionIndex].list_id;
        }
        
        postForm.AddField("list_id", list_id);
        SetAnswer(ref postForm, m_Answer.m_AnswerList);

        postForm.AddField("content", m_Answer.m_Content);

        postForm.AddField("game_id", m_Answer.m_GameId);
        postForm.AddField("gatewayId", m_Answer.m_GatewayID);
        postForm.AddField("c_id", GetCId());


        HttpAccessorManager.GetInstance().StartRequestGet(url, OnAnswerResponse, timeout, true, postForm);
    }

    /// <summary>
    /// The reply is only logged and no state changes here.
    /// </summary>
    void OnAnswerResponse(string response)
    {
        if (string.IsNullOrEmpty(response))
        {
            return;
        }


        RetAnswer answer = JsonMapper.ToObject<RetAnswer>(response);
        if (answer == null)
        {
            return;
        }


        DebugLog.Log("code: " + answer.code + " type: " + answer.type + " description: " + answer.description);

    }


    /// <summary>
    /// Sends a 0 or 1 flag for each of the four options. For example, answerList [0, 3] posts A=1,
    /// B=0, C=0, D=1. Indices outside 0 to 3 are not sent, and a null list adds no flags at all.
    /// </summary>
    void SetAnswer(ref WWWForm postForm, List<int> answerList)
    {
        if (postForm == null || answerList == null)
        {
            return;
        }

        int ret = answerList.Contains(0) ? 1 : 0;
        postForm.AddField("A", ret);

        ret = answerList.Contains(1) ? 1 : 0;
        postForm.AddField("B", ret);

        ret = answerList.Contains(2) ? 1 : 0;
        postForm.AddField("C", ret);

        ret = answerList.Contains(3) ? 1 : 0;
        postForm.AddField("D", ret);

    }


    /// <summary>
    /// Returns the c_id of the first non-null question and ignores the rest. It returns 0 when the
    /// list is null, empty or all null.
    /// </summary>
    int GetCId()
    {
        if (m_QuestionList == null)
        {
            return 0;
        }



        for (int i = 0; i < m_QuestionList.Count; i++)
        {
            Questionnaire question = m_QuestionList[i];
            if (question == null)
            {
                continue;
            }


            return question.c_id;
        }
        return 0;
    }



    /// <summary>
    /// Returns null when no item sheet matches giftName, which leaves m_AwardList null. If the
    /// sheet has no show info, the result is a single award named by giftName with count 1.
    /// Otherwise there is one award per non-null ShowItemInfo, carrying its name and number.
    /// </summary>
    List<AwardData> GetAwardData(string giftName)
    {
        ItemSheet itemSheet = SheetManager.GetInstance().GetItemSheet(giftName);
        if (itemSheet == null)
        {
            return null;
        }

        List<AwardData> result = new List<AwardData>();

        List<ShowItemInfo> data = ItemShowManager.GetInstance().GetShowItemInfoByItemSheet(itemSheet);
        if (data == null)
        {
            AwardData award = new AwardData();
            award.m_AwardCount = 1;
            award.m_AwardName = giftName;
            result.Add(award);
        }
        else
        {
            for (int i = 0; i < data.Count; i++)
            {
                ShowItemInfo itemData = data[i];
                if (itemData == null)
                {
                    continue;
                }
                AwardData award = new AwardData();
                award.m_AwardName = itemData.itemName;
                award.m_AwardCount = itemData.itemNumber;
                result.Add(award);
            }
        }
        return result;
    }
}
