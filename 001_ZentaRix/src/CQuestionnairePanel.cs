/*
 * Drives a questionnaire panel with two views: an entry view with a description and reward slots,
 * and a question view with one question at a time. All questionnaire state comes from
 * CQuestionnaireManager: awards, description, the question list, the current index and the current
 * answer. The start button switches to the question view and shows the question at the manager's
 * current index. Each option toggle reports its index and state to the manager's OnSelectOption.
 * The next button sends the answer and either moves to the following question or finishes, closes
 * the panel and raises a questionnaire event.
 */
using UnityCommon.net.player;
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using ZentaRix;
using ProtoBuf;
using T3Sheets;
using game_framwork;
using Common;

/// <summary>
/// Panel fields are assigned externally; OnReflectionInit must run before OnShow so that the award
/// items and option wrappers exist.
/// </summary>
public class CQuestionnairePanel : GameUIPanelBase
{
    public ExUIButton m_ExitBtn;
    public UIButton m_StartBtn;
    public ExUIRichLabel m_QuestionLab;
    public GameObject[] m_OptionBtnObjs;
    public UIButton m_NextBtn;
    public GameObject m_EntryWindow;
    public GameObject m_QuestionWindow;
    
	public UILabel m_IndexLab;
    public UILabel m_BtnLab;

    public UILabel  m_ActDescription;
    /// <summary>
    /// The two award arrays are parallel: slot i of m_AwardItemList is the UIGameItemEx2 on
    /// m_AwardObjectList[i].
    /// </summary>
    public GameObject[] m_AwardObjectList = new GameObject[5];
    public UIGameItemEx2[] m_AwardItemList = new UIGameItemEx2[5];
    /// <summary>
    /// Same length as m_OptionBtnObjs, with a null entry wherever the matching button object is
    /// null.
    /// </summary>
    private OptionItem[] m_Options;

	public override void OnReflectionInit()
    {
        if (m_AwardObjectList != null)
        {
            for (int i = 0; i < m_AwardObjectList.Length; ++i)
            {
                // The component is added when missing, so every award object ends up with an item
                // view even if the prefab lacks one.
                UIGameItemEx2 awarditem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(m_AwardObjectList[i]);
                if (m_AwardItemList != null && i < m_AwardItemList.Length)
                {
                    m_AwardItemList[i] = awarditem;
                }   
            }
        }
        if (m_ExitBtn != null)
        {
            m_ExitBtn.OnButtonClick = OnClickExitBtn;
        }

        if (m_StartBtn != null)
        {
            EventDelegate.Set(m_StartBtn.onClick, OnClickStartBtn);
        }
        if (m_OptionBtnObjs != null)
        {
            m_Options = new OptionItem[m_OptionBtnObjs.Length];
            for (int i = 0; i < m_OptionBtnObjs.Length; ++i)
            {
                if (m_OptionBtnObjs[i] == null)
                {
                    continue;
                }
                OptionItem item = new OptionItem();
                // Every option forwards its toggle changes straight to the manager, so the
                // selected answers live there and not in the panel.
                item.InitOption(m_OptionBtnObjs[i], i, Singleton<CQuestionnaireManager>.GetInstance().OnSelectOption);
                m_Options[i] = item;
            }
        }
        if (m_NextBtn != null)
            EventDelegate.Set(m_NextBtn.onClick, OnClickNextBtn);

        // The base initialisation runs only after all buttons and options are wired.
        base.OnReflectionInit();
	}

    public override void OnShow(object showParam = null)
    {
        // Each show starts again on the entry view, even if the panel was last closed on a
        // question.
        NGUITools.SetActiveSelf(m_QuestionWindow, false);
        NGUITools.SetActiveSelf(m_EntryWindow, true);
        List<AwardData> awardlist = Singleton<CQuestionnaireManager>.GetInstance().m_AwardList;
        string desc = string.Empty;
        if (Singleton<CQuestionnaireManager>.GetInstance().m_Data != null)
        {
            desc = Singleton<CQuestionnaireManager>.GetInstance().m_Data.describe;
        }
        ShowEntry(awardlist, desc);
    }

    public override void OnClose() { }

    public override void OnRemove()
    {
        m_ExitBtn = null;
        m_StartBtn = null;
        m_QuestionLab = null;
        m_OptionBtnObjs = null;
        m_NextBtn = null;
        m_EntryWindow = null;
        m_QuestionWindow = null;
        m_IndexLab = null;
        m_BtnLab = null;
        m_ActDescription = null;
        if (m_Options != null)
        {
            for (int i = 0; i < m_Options.Length; ++i)
            {
                OptionItem item = m_Options[i];
                if (item == null)
                {
                    continue;
                }
                item.Clear();
            }
            m_Options = null;
        }
        if (m_AwardObjectList != null)
        {
            m_AwardObjectList = null;
        }
        if (m_AwardItemList != null)
        {
            for (int i = 0; i < m_AwardItemList.Length; ++i )
            {
                UIGameItemEx2 item = m_AwardItemList[i];
                if (item == null)
                {
                    continue;
                }
                item.Clear();
            }
            m_AwardItemList = null;
        }
    }

    /// <summary>
    /// Closes the panel only while it is visible, so a repeated click after closing does nothing.
    /// </summary>
    private void OnClickExitBtn()
    {
        if (GameUIManager.instance.IsPanelVisible("question_diaocha_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("question_diaocha_panel");
        }
    }

    private void OnClickStartBtn()
    {
        // Switching views happens before ShowQuestion; if the list or index is invalid, the
        // question view is still shown, but with stale or empty content.
        NGUITools.SetActiveSelf(m_QuestionWindow, true);
        NGUITools.SetActiveSelf(m_EntryWindow, false);
        ShowQuestion(Singleton<CQuestionnaireManager>.GetInstance().m_QuestionList);
    }

    private void OnClickNextBtn()
    {
        int index = Singleton<CQuestionnaireManager>.GetInstance().m_CurQuestionIndex;
        var questionlist = Singleton<CQuestionnaireManager>.GetInstance().m_QuestionList;//调研列表
        if (questionlist == null)
        {
            return;
        }
        AnswerInfo curselectinfo = Singleton<CQuestionnaireManager>.GetInstance().m_Answer;
        // A missing answer record or an empty answer list blocks progress and shows a prompt, so
        // each question needs at least one selected option.
        if (curselectinfo == null || curselectinfo.m_AnswerList == null || curselectinfo.m_AnswerList.Count <= 0)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Answer_This_Question");
            return;
        }

        //发送选择的答案
        Singleton<CQuestionnaireManager>.GetInstance().SendAnswer();

        // With 3 questions, index 2 is the last one (2 >= 3 - 1), so this branch sends the finish,
        // closes the panel and posts GEQuestionnaireOpen with parameter 0.
        if (index >= questionlist.Count - 1)
        {
            //全部答完了
            Singleton<CQuestionnaireManager>.GetInstance().SendFinish();
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Questionnaire_Finish");
            GameUIManager.instance.CloseWindowToRollback("question_diaocha_panel");
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEQuestionnaireOpen);
            if (evt != null)
            {
                evt.AddParameter((object)0);
            }
        }
        else
        {
            // The last question's list_id serves as the total. If that entry is null, the fallback
            // is Count - 1.
            int listid = questionlist.Count - 1;
            var item = questionlist[listid];
            if (item != null)
                listid = item.list_id;
            // Because index < Count - 1 here, index + 1 is always a valid position in the list.
            index++;
            InitQuestion(questionlist[index], listid);
            // The manager's index is stored only after the next question has been drawn.
            Singleton<CQuestionnaireManager>.GetInstance().m_CurQuestionIndex = index;
        }
    }

    /// <summary>
    /// Fills award slots in order up to the shorter of the award list and the slot array, then
    /// hides every remaining slot. Null awards or null slots in the first range are skipped and
    /// keep their earlier visibility.
    /// </summary>
    private void ShowEntry(List<AwardData> awardlist, string description)
    {
        if (m_ActDescription != null)
        {
            m_ActDescription.text = description;
        }
        if (awardlist == null || m_AwardItemList == null)
        {
            return;
        }
        
        int loop = 0;
        for (; loop < awardlist.Count && loop < m_AwardItemList.Length; ++loop)
        {
            AwardData item = awardlist[loop];
            UIGameItemEx2 gameitem = m_AwardItemList[loop];
            if (item == null || gameitem == null)
            {
                continue;
            }
            NGUITools.SetActiveSelf(gameitem.gameObject, true);
            ItemSheet itemInfo = Singleton<SheetManager>.GetInstance().GetItemSheet(item.m_AwardName);
            gameitem.SetSheet(itemInfo, item.m_AwardCount);
        }
        for (; loop < m_AwardItemList.Length; ++loop)
        {
            UIGameItemEx2 gameitem = m_AwardItemList[loop];
            if (gameitem == null)
            {
                continue;
            }
            NGUITools.SetActiveSelf(gameitem.gameObject, false);
        }
    }

    private void ShowQuestion(List<Questionnaire> questionlist)
    {
        // Returns without drawing when the list is null or empty, or when the manager's index is
        // outside the list.
        if (questionlist == null || questionlist.Count <= 0 || Singleton<CQuestionnaireManager>.GetInstance().m_CurQuestionIndex < 0 || Singleton<CQuestionnaireManager>.GetInstance().m_CurQuestionIndex >= questionlist.Count)
        {
            return;
        }
        Questionnaire question = questionlist[Singleton<CQuestionnaireManager>.GetInstance().m_CurQuestionIndex];
        if (question == null)
        {
            return;
        }
        // With list_ids 1, 2, 3, listid becomes 3, and InitQuestion compares each question's
        // list_id against it.
        int listid = questionlist.Count - 1;
        var item = questionlist[listid];
        if (item != null)
            listid = item.list_id;
        InitQuestion(question, listid);
        // The manager's answer is initialised only when questions are first shown from the start
        // button.
        Singleton<CQuestionnaireManager>.GetInstance().InitAnswer();
    }

    /// <summary>
    /// The index parameter holds the list_id of the last question, not a position. For example,
    /// with a question whose list_id is 2 and an index of 3, the button reads "questionnextpage"
    /// and the index label formats 2, 3 and the localised name of the question type.
    /// </summary>
    private void InitQuestion(Questionnaire question, int index)
    {
        if (question == null || question.m_OptionList == null || m_Options == null || m_OptionBtnObjs == null)
        {
            return;
        }

        if (m_BtnLab != null)
        {
            if (index == question.list_id)
            {
                m_BtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("questionfinish");
                 
            }
            else
            {
                m_BtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("questionnextpage");
            }
        }

        if (m_IndexLab != null)
        {
            // The type text is looked up by the enum member name of question.type as the string
            // key.
            m_IndexLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("indexLab"), question.list_id, index, T3StringManager.StringManagerParser.instance().GetStaticStringVal(((QuestionType)(question.type)).ToString()));
        }
        if (m_QuestionLab != null)
        {
            m_QuestionLab.text = question.question;
        }
        // The loop is bounded by the option wrappers, the question's options and the button
        // objects, so a question with more options than buttons is truncated.
        int loop = 0; 
        for (; loop < m_Options.Length && loop < question.m_OptionList.Count && loop < m_OptionBtnObjs.Length; ++loop)
        {
            // Empty or null option texts hide their button, so a question can use fewer buttons
            // than it has slots.
            if (string.IsNullOrEmpty(question.m_OptionList[loop]))
            {
                NGUITools.SetActiveSelf(m_OptionBtnObjs[loop], false);
                continue;
            }
            NGUITools.SetActiveSelf(m_OptionBtnObjs[loop], true);
            if (m_Options[loop] != null)
            {
                // Single-choice questions put all toggles in one group so that NGUI keeps only one
                // selected. Otherwise group 0 leaves each toggle independent, as a checkbox.
                m_Options[loop].SetOption(question.m_OptionList[loop], question.type == (int)QuestionType.Single);
            }
        }
        // Buttons past the last drawn option are hidden, so leftovers from a longer previous
        // question do not show.
        for (; loop < m_OptionBtnObjs.Length; ++loop)
        {
            NGUITools.SetActiveSelf(m_OptionBtnObjs[loop], false);
        }
    }
}

/// <summary>
/// Wraps one option button: its toggle, its label and its position, which is forwarded with the
/// toggle state on every change.
/// </summary>
public class OptionItem
{
    /// <summary>
    /// NGUI treats group 0 as no group. Any nonzero value makes the toggles that share it mutually
    /// exclusive.
    /// </summary>
    private const int RaidoButtonGroup = 1;
    private const int CheckBoxGroup = 0;
    public delegate void VoidDelegate(int index, bool state);
    private UILabel m_OptionLab;
    private UIToggle m_OptionCB;
    public VoidDelegate OnClick;
    private int m_Index;

    public OptionItem()
    {
    }

    public void InitOption(GameObject obj, int index, VoidDelegate callback)
    {
        if (obj == null)
        {
            return;
        }
        m_Index = index;
        OnClick = callback;
        m_OptionCB = obj.GetComponent<UIToggle>();
        if (m_OptionCB != null)
        {
            EventDelegate.Set(m_OptionCB.onChange, OnChangeSelectState);
        }
        // The option text label is the child named "$l1" of the button object.
        m_OptionLab = ObjectCommon.GetChildUILabel(obj, "$l1");
    }

    public void SetOption(string content, bool bsingle)
    {
        if (m_OptionLab != null)
        {
            m_OptionLab.text = content;
        }
        if (m_OptionCB != null)
        {
            // Each new question starts with the toggle cleared before its group is changed.
            m_OptionCB.Set(false);
            m_OptionCB.group = bsingle ? RaidoButtonGroup : CheckBoxGroup;
        }
    }

    public void Clear()
    {
        m_OptionCB = null;
        m_OptionLab = null;
    }

    /// <summary>
    /// Forwards the option's position and the toggle's current value, either checked or unchecked,
    /// to the callback given in InitOption.
    /// </summary>
    private void OnChangeSelectState()
    {
        if (m_OptionCB == null)
        {
            return;
        }
        OnClick(m_Index, m_OptionCB.value);
    }


}
