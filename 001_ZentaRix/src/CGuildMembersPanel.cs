/*
 * Shows the player's guild members in a list and the action buttons allowed by the player's own
 * post: leave, recruit, disband or cancel disband, appoint, and kick out. OnShow asks the server
 * for the member list, draws whatever GuildManager already caches, and then subscribes to guild
 * events through SetEventListen. OnClose unsubscribes. Each event rebuilds the filtered, sorted
 * member list, and the list-item event stores the chosen row in m_SelectMember, which appoint and
 * kick-out need. Confirm prompts go through the shared AffrimManager, and a pending disband counts
 * down once per second through Unity's Invoke timer.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using FenteDex;
using StringDefine;
using GameUI;

/// <summary>
/// Guild 成员列表面板。
/// </summary>
class CGuildMembersPanel : GameUIPanelBase
{
	    /// <summary>
	    /// Set to true when the panel is removed, when a member leaves and when the member list or
	    /// a post changes, and set back to false at the end of a full UpdateMemberList rebuild.
	    /// </summary>
	    public static bool m_IsRefresh = true;

    /// <summary>
    /// Filled with one MemberItem per entry of the filtered list on each rebuild.
    /// </summary>
    UIListView m_MemberList = null;
    UIToggle m_CheckBox = null;
    /// <summary>
    /// Shows "shown/total", for example 12/30 when 12 of 30 cached entries pass the online filter;
    /// the total also counts null entries.
    /// </summary>
    UILabel m_LiLbl = null;
    UIButton m_RecruitBtn = null;
    UIButton m_DismissBtn  = null;
    /// <summary>
    /// Caption on the dismiss button, switched by PlushInfo between the disband and cancel-disband
    /// strings.
    /// </summary>
    UILabel m_DismissValue = null;
    /// <summary>
    /// Shows the disband countdown text and is blanked when no disband is pending.
    /// </summary>
    UILabel m_DismissTips = null;
    UIButton m_AppointBtn = null;
    UIButton m_KickoutBtn = null;
    UIButton m_LeaveBtn = null;
    UIButton m_HelpBtn = null;

    /// <summary>
    /// Appointment window under "Anchor/Window1": hidden in Awake, shown by PlushRenmingWindow,
    /// hidden again after a request is sent or the close button is pressed.
    /// </summary>
    GameObject m_RenmingWindow = null;
    UIListView m_JobList = null;
    ExUIRichLabel m_RenmingValue = null;

    /// <summary>
    /// Row last reported by the GEGMemebeItemChanged event; cleared when a member leaves or the
    /// list or a post changes, so a stale member cannot be kicked or appointed.
    /// </summary>
    ZentaRix.PBGuildMember m_SelectMember = null;

    /// <summary>
    /// When true every member is listed, when false only online ones; the checkbox flips it.
    /// </summary>
    bool m_ShowOutLine = true;

    /// <summary>
    /// Tracks whether handlers are registered so SetEventListen never adds or removes them twice.
    /// </summary>
    bool mEveListen = false;

    /// <summary>
    /// Seconds left until the pending disband, recomputed by PlushInfo and decremented by each
    /// UpdateRefreshTime tick.
    /// </summary>
    int m_CDTime = 0;

    /// <summary>
    /// Static and shared with GuildManager: each rebuild stores the sorted list here and in
    /// m_TempGuildMemberList, so both name the same object and the next Clear empties both.
    /// </summary>
    public static List<ZentaRix.PBGuildMember> m_PBGuildMemberList = new List<ZentaRix.PBGuildMember>();

    void Awake()
    {
        // Every child lookup may return null; the fields stay null and each later use checks them
        // before touching the widget.
        GameObject temp = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (temp != null)
        {
            m_MemberList = ObjectCommon.GetChildComponent<UIListView>(temp, "listview/ListView");

            m_CheckBox = ObjectCommon.GetChildComponent<UIToggle>(temp, "group0/cb");
            if (m_CheckBox != null)
            {
                EventDelegate.Set(m_CheckBox.onChange, OnClickCheckBox);
                m_LiLbl = ObjectCommon.GetChildUILabel(m_CheckBox.gameObject, "l1");
            }

            m_DismissTips = ObjectCommon.GetChildUILabel(temp, "tips");

            m_RecruitBtn = ObjectCommon.GetChildUIButton(temp, "group0/btn0");
            if (m_RecruitBtn != null)
            {
                EventDelegate.Set(m_RecruitBtn.onClick, OnClickRecruitBtn);
            }

            m_DismissBtn = ObjectCommon.GetChildUIButton(temp, "group0/btn1");
			if (null != m_DismissBtn)
            {
                m_DismissValue = ObjectCommon.GetChildUILabel(m_DismissBtn.gameObject, "Label");
                EventDelegate.Set(m_DismissBtn.onClick, OnClickDismissBtn);
            }

            m_AppointBtn = ObjectCommon.GetChildUIButton(temp, "group0/btn2");
			if (null != m_AppointBtn)
            {
                EventDelegate.Set(m_AppointBtn.onClick, OnClickAppointBtn);
            }

            m_KickoutBtn = ObjectCommon.GetChildUIButton(temp, "group0/btn3");
			if (null != m_KickoutBtn)
            {
                EventDelegate.Set(m_KickoutBtn.onClick, OnClickKickout);
            }

            m_LeaveBtn = ObjectCommon.GetChildUIButton(temp, "group0/btn4");
			if (null != m_LeaveBtn)
            {
                EventDelegate.Set(m_LeaveBtn.onClick, OnClickLeaveBtn);
            }

            
            m_HelpBtn = ObjectCommon.GetChildUIButton(temp, "group0/Button");
            if (m_HelpBtn != null)
            {
                EventDelegate.Set(m_HelpBtn.onClick, OnClickHelpBtn);
            }
        }

        UIButton tempBtn = null;

        // The appointment window is looked up separately from the main window, so it still binds
        // if "Anchor/Window" is absent.
        m_RenmingWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window1", false);
        if (m_RenmingWindow != null)
        {
            // Starts hidden so the panel opens on the member list; only the appoint flow shows it.
            m_RenmingWindow.SetActive(false);

            m_RenmingValue = ObjectCommon.GetChildRichLabel(m_RenmingWindow, "$l1");

            tempBtn = ObjectCommon.GetChildUIButton(m_RenmingWindow, "bquit");
            if(tempBtn != null)
            {
                EventDelegate.Set(tempBtn.onClick, OnClickCloseRenmoingBtn);
            }

            m_JobList = ObjectCommon.GetChildUIListView(m_RenmingWindow, "list/ListView");
        }
    }

    public override void OnShow(object showParam = null)
    {
        // The reply arrives later as GEGuildMemberListResponse and triggers another rebuild.
        T3MsgHandle.MsgGuild.SendGuildMemberListRequest();

        // Buttons are set up before the list because they depend only on the player's own member
        // record and guild summary.
        PlushInfo();

        // Draws the cached members at once, keeping the current online filter.
        UpdateMemberList(m_ShowOutLine);

        // Subscribing last means the handlers only run once the widgets are set up.
        SetEventListen(true);
    }

    public override void OnClose()
    {
        // Stops event-driven rebuilds while the panel is hidden; OnShow resubscribes.
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        // Resets every field to its starting value; the static member list keeps its contents
        // until the next rebuild clears it.
        m_IsRefresh = true;

        m_MemberList = null;
        m_CheckBox = null;
        m_LiLbl = null;
        m_RecruitBtn = null;
        m_DismissBtn = null;
        m_DismissValue = null;
        m_DismissTips = null;
        m_AppointBtn = null;
        m_KickoutBtn = null;
        m_LeaveBtn = null;

        m_RenmingWindow = null;
        m_JobList = null;
        m_RenmingValue = null;

        m_SelectMember = null;

        m_ShowOutLine = true;

        mEveListen = false;

        m_CDTime = 0;
        m_HelpBtn = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    void SetEventListen(bool bListen)
    {
        // Guard so repeated show or close calls cannot register a handler twice or remove one that
        // was never added.
        if (bListen == mEveListen)
            return;
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEAddNewGuildMember, NewMemberAdd);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELeaveGuildMember, MemberLeave);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOnLineGuildMember, MemberOnLine);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildMemberListResponse, GuildMemberListResponse);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGMemebeItemChanged, OnClickMemeberItem);
            // A post change is handled like a fresh list response: selection cleared and list
            // rebuilt.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMemberPostChange, GuildMemberListResponse);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildDismiss, GuildDismiss);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildCancelDismiss, GuildCancelDismiss);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESLeaderChange, ChangeChairMan);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildMemberAppointNewJob, OnAppointNewJob);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEAddNewGuildMember, NewMemberAdd);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELeaveGuildMember, MemberLeave);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOnLineGuildMember, MemberOnLine);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildMemberListResponse, GuildMemberListResponse);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGMemebeItemChanged, OnClickMemeberItem);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMemberPostChange, GuildMemberListResponse);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildDismiss, GuildDismiss);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildCancelDismiss, GuildCancelDismiss);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESLeaderChange, ChangeChairMan);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildMemberAppointNewJob, OnAppointNewJob);
            mEveListen = false;
        }
    }

    void PlushInfo()
    {
        // Without the player's own record or the guild summary, neither the role nor the disband
        // time is known, so the buttons keep their previous state.
        if ((Singleton<GuildManager>.GetInstance().m_MyGuildMember == null) || (Singleton<GuildManager>.GetInstance().m_MyGuildSummary == null))
        {
            return;
        }

        if (m_DismissTips != null)
        {
            m_DismissTips.text = string.Empty;
        }
        // The summary's dismiss field is compared against the current time, so it holds a moment
        // rather than a duration.
        uint curtime = Singleton<CountDownManager>.GetInstance().GetTimeNow();
        // Example: dismiss 1000 and now 940 gives 60 seconds; with dismiss 0 and now 940 the cast
        // result is -940, so no countdown starts.
        m_CDTime = (int)(Singleton<GuildManager>.GetInstance().m_MyGuildSummary.dismiss - curtime);

        if (m_CDTime <= 0)
        {
            if (m_DismissTips != null)
            {
                m_DismissTips.text = string.Empty;
            }
            // Stops any running countdown because no disband is pending.
            CancelInvoke("UpdateRefreshTime");
        }
        else
        {
            CancelInvoke("UpdateRefreshTime");
            // Cancelling first stops timers stacking on repeated calls; the zero delay draws the
            // first tick at once, then one tick per second.
            InvokeRepeating("UpdateRefreshTime", 0, 1);
        }

        // Every button is hidden first, and the post checks below turn on only the ones that post
        // may use; a post matching none of the branches gets no buttons.
        if (m_RecruitBtn != null)
        {
            m_RecruitBtn.gameObject.SetActive(false);
        }

        if (m_DismissBtn != null)
        {
            m_DismissBtn.gameObject.SetActive(false);
        }

        if (m_AppointBtn != null)
        {
            m_AppointBtn.gameObject.SetActive(false);
        }

        if (m_KickoutBtn != null)
        {
            m_KickoutBtn.gameObject.SetActive(false);
        }

        if (m_LeaveBtn != null)
        {
            m_LeaveBtn.gameObject.SetActive(false);
        }

        // Relies on the enum ordering: every post from Normal through Elder (the ranks without
        // office) can only leave.
        if ((Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= ZentaRix.PBEGuildMemberPost.eGMP_Normal) &&
            (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post <= ZentaRix.PBEGuildMemberPost.eGMP_Elder))
        {        
            // Plain members show only the leave button, placed at its own slot.
            if (m_LeaveBtn != null)
            {
                m_LeaveBtn.transform.localPosition = new Vector3(335, -252, 0);
				m_LeaveBtn.gameObject.SetActive(true);
            }
        }
        else if ((Singleton<GuildManager>.GetInstance().m_MyGuildMember.post == ZentaRix.PBEGuildMemberPost.eGMP_ViceLeader)
            || (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post == ZentaRix.PBEGuildMemberPost.eGMP_Protect))
        {
            // Vice leaders and the protect post can recruit, appoint, kick and leave, but cannot
            // disband.
            if (m_RecruitBtn != null)
            {
                m_RecruitBtn.gameObject.SetActive(true);
            }

            if (m_AppointBtn != null)
            {
				m_AppointBtn.gameObject.SetActive(true);
            }

            if (m_KickoutBtn != null)
            {
				m_KickoutBtn.gameObject.SetActive(true);
            }

            if (m_LeaveBtn != null)
            {
               // Moved so that it fits beside the recruit, appoint and kick buttons.
               m_LeaveBtn.transform.localPosition = new Vector3(145, -260, 0);
				m_LeaveBtn.gameObject.SetActive(true);
            }
        }
        else if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post == ZentaRix.PBEGuildMemberPost.eGMP_Leader)
        {
            // The leader gets recruit, disband, appoint and kick, and no leave button.
            if (m_RecruitBtn != null)
            {
                m_RecruitBtn.gameObject.SetActive(true);
            }
            if (m_DismissBtn != null)
            {
                m_DismissBtn.gameObject.SetActive(true);
            }
            if ((m_DismissValue != null))
            {
                // A dismiss value of zero or less means no disband is pending, so the button
                // offers to start one; otherwise it offers to cancel.
                if (Singleton<GuildManager>.GetInstance().m_MyGuildSummary.dismiss <= 0)
                {
                    m_DismissValue.text =T3StringManager.StringManagerParser.instance().GetStaticStringVal("DisbandUnion");
                    
                }
                else
                {
                    m_DismissValue.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("CancelDisband");
                }
            }

            if (m_AppointBtn != null)
            {
				m_AppointBtn.gameObject.SetActive(true);
            }

            if (m_KickoutBtn != null)
            {
				m_KickoutBtn.gameObject.SetActive(true);
            }
        }
    }

    public void UpdateRefreshTime()
    {
        // Shows the value before decrementing: starting at 3 the ticks show 3, 2 and 1, and the
        // tick that shows 1 reaches 0, stops the timer and blanks the text.
        if (m_DismissTips != null)
        {
            m_DismissTips.text = ClientRTextSupport.GetCountDownRTextEx(m_CDTime);
        }

        m_CDTime--;

        if (m_CDTime <= 0)
        {
            CancelInvoke("UpdateRefreshTime");
            if (m_DismissTips != null)
            {
                m_DismissTips.text = string.Empty;
            }
        }
    }
    /// <summary>
    /// 刷新列表
    /// </summary>
    void UpdateMemberList(bool flag)
    {
        // Returns before clearing anything when no member list is cached, so the view and
        // m_IsRefresh stay unchanged.
        if(Singleton<GuildManager>.GetInstance().m_MyGuildMemberList == null)
        {
            return;
        }
        // The filter copies entries from GuildManager's list into the shared static list and skips
        // null entries.
        m_PBGuildMemberList.Clear();
        for (int i = 0; i < Singleton<GuildManager>.GetInstance().m_MyGuildMemberList.Count; ++i)
        {
            if (Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i] == null)
            {
                continue;
            }

            if (flag)
            {
                m_PBGuildMemberList.Add(Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i]);
            }
            else
            {
                if (Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i].is_online)
                {
                    m_PBGuildMemberList.Add(Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i]);
                }
            }
        }

        if (m_LiLbl != null)
        {
            m_LiLbl.text = string.Format("{0}/{1}", m_PBGuildMemberList.Count, Singleton<GuildManager>.GetInstance().m_MyGuildMemberList.Count);
        }

        // Sorting is done by GuildManager; its result replaces the static list and is handed back
        // as m_TempGuildMemberList.
        m_PBGuildMemberList = Singleton<GuildManager>.GetInstance().GuildMemberSorting(m_PBGuildMemberList);
        Singleton<GuildManager>.GetInstance().m_TempGuildMemberList = m_PBGuildMemberList;
        if (m_MemberList == null)
        {
            return;
        }

        m_MemberList.Clear();

        // The list view is rebuilt with one item per filtered member.
        m_MemberList.AddItem<MemberItem>(m_PBGuildMemberList.Count, false);

        // Restores the previous selection by char_id, scrolling to it; if that member is no longer
        // in the filtered list, nothing is selected.
        if (m_SelectMember != null)
        {
            for (int i = 0; i < m_PBGuildMemberList.Count; ++i)
            {
                if (m_PBGuildMemberList[i] == null)
                {
                    continue;
                }

                if (m_PBGuildMemberList[i].char_id == m_SelectMember.char_id)
                {
                    m_MemberList.MoveTo(i, true);
                    m_MemberList.SetSelectByIndex(i);
                }
            }
        }
        else
        {
            // Index -1 clears any selection in the view.
            m_MemberList.SetSelectByIndex(-1);
        }

        // Reached only after a full rebuild; the early returns above leave the flag as it was.
        m_IsRefresh = false;
    }

    /// <summary>
    /// Fills and opens the appointment window for the selected member, or shows a message and does
    /// nothing when no member is selected.
    /// </summary>
    void PlushRenmingWindow()
    {
        if (m_SelectMember == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PleaceSelectMember");
            return;
        }

        if (m_RenmingWindow != null)
        {
			m_RenmingWindow.SetActive(true);
        }

        if (m_JobList != null)
        {
            // If GetJobList returns null, the job list keeps the items from its last fill.
            List<ZentaRix.PBGuildChangeJob> jobs = Singleton<GuildManager>.GetInstance().GetJobList();
            if (jobs != null)
            {
                m_JobList.Clear();
                m_JobList.AddItem<JobItem>(jobs.Count, false);
            }
        }

        if (m_RenmingValue != null)
        {
            // The window text is the localised template with the selected member's name in place
            // of {0}.
            m_RenmingValue.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildRenmingValue"), m_SelectMember.char_name);
        }
    }

    void OnClickHelpBtn()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("guild_members_panel", 0);
    }

    void OnClickLeaveBtn()
    {
        // AffrimManager holds one message and one callback at a time, so both are set before
        // affirm_panel opens to make confirming run OnConfirmQuit.
        Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmQuitGuild");
        Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmQuit;
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    void OnConfirmQuit()
    {
        T3MsgHandle.MsgGuild.SendGuildQuitRequest();
    }

    void OnClickDismissBtn()
    {
        // The guild config is needed for the disband delay shown in the start prompt.
        if ((Singleton<GuildManager>.GetInstance().m_MyGuildSummary == null) || (Singleton<GuildManager>.GetInstance().m_GuildConfig == null))
        {
            return;
        }

        // Zero means no disband is pending, so this prompt starts one; otherwise it cancels the
        // running one.
        if (Singleton<GuildManager>.GetInstance().m_MyGuildSummary.dismiss == 0)
        {
            // The configured delay is divided by 60 as a float, so dismiss_cd 90 shows as 1.5.
            Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("DisbandGroupTip"), (float)Singleton<GuildManager>.GetInstance().m_GuildConfig.dismiss_cd / 60);
            Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmDismiss;
            GameUIManager.instance.ShowWindow("affirm_panel");
        }
        else
        {
            // The cancel prompt shows the remaining countdown from m_CDTime.
            Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CancelDisbandTip"), ClientRTextSupport.GetCountDownRTextEx(m_CDTime));
            Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmCancelDismiss;
            GameUIManager.instance.ShowWindow("affirm_panel");
        }
    }

    void OnConfirmDismiss()
    {
        T3MsgHandle.MsgGuild.SendGuildDismissRequest();
    }

    void OnConfirmCancelDismiss()
    {
        T3MsgHandle.MsgGuild.SendGuildCancelDismissRequest();
    }

    void OnClickAppointBtn()
    {
        PlushRenmingWindow();
    }

    void OnClickKickout()
    {
        // Kicking needs a selected row; the player's own record must also exist.
        if (m_SelectMember == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PleaceSelectMember");
            return;
        }

        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
        {
            return;
        }

        Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmKickout"), m_SelectMember.char_name);
        Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmKickout;
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    void OnConfirmKickout()
    {
        // Checked again because a leave or list event can clear the selection while the prompt is
        // open.
        if (m_SelectMember == null)
        {
            return;
        }

        List<ulong> list = new List<ulong>();
        list.Add(m_SelectMember.char_id);

        T3MsgHandle.MsgGuild.SendKickoutRequest(list);
    }

    void OnClickCheckBox()
    {
        // Flips between all members and online-only without reading the toggle's own value, then
        // rebuilds the list with the new filter.
        m_ShowOutLine = !m_ShowOutLine;

        UpdateMemberList(m_ShowOutLine);
    }

    void OnClickRecruitBtn()
    {
        // The recruit cost is fixed at 5 here and again in OnClickAccessOK; the two values must
        // stay equal.
        int cost = 0;
        cost = Convert.ToInt32(5);

        // The amount is followed by an inline icon tag for the rich-text prompt.
        string currency = cost + "[I=1,34,34]#ui_icon_1:xianyu[/I]";

        string content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("vitem_consume"), currency);

        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(content, OnClickAccessOK);
    }

    void OnClickAccessOK()
    {
        int cost = 0;
        cost = Convert.ToInt32(5);

        // Affordability is checked on confirm, in unbound yuanbao, so nothing is sent when the
        // player cannot pay.
        if (!Singleton<MoneyManger>.GetInstance().CanAfford(T3MoneyType.UNBOUND_YUANBAO, cost))
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("GMPETHATCHFIALTIPS");
            return;
        }

        Singleton<GroupManager>.GetInstance().Recruit(cost);
    }

    void OnClickCloseRenmoingBtn()
    {
        if (m_RenmingWindow != null)
        {
			m_RenmingWindow.SetActive(false);
        }
    }

    void OnClickMemeberItem(ClientEvent eve)
    {
        // An event without a parameter leaves the previous selection in place.
        if ((eve == null) || (eve.GetParametersCout() < 1))
        {
            return;
        }

        ZentaRix.PBGuildMember selMem = null;
        eve.GetParameter<ZentaRix.PBGuildMember>(ref selMem, 0);

        m_SelectMember = selMem;
    }

    /// <summary>
    /// 成员加入工会
    /// </summary>
    public void NewMemberAdd(ClientEvent eve)
    {
        // A join keeps the current selection, then ChangeAllItem redraws every item in the rebuilt
        // view.
        UpdateMemberList(m_ShowOutLine);

        if (m_MemberList != null)
        {
            m_MemberList.ChangeAllItem();
        }
    }
    /// <summary>
    /// 成员离开
    /// </summary>
    public void MemberLeave(ClientEvent eve)
    {
        // Selection is cleared because the selected member may be the one who left.
        m_IsRefresh = true;
        m_SelectMember = null;
        UpdateMemberList(m_ShowOutLine);

        if (m_MemberList != null)
        {
            m_MemberList.ChangeAllItem();
        }
    }
    /// <summary>
    /// 成员上线
    /// </summary>
    public void MemberOnLine(ClientEvent eve)
    {
        // Rebuilt so the online filter and count label pick up the change; selection is kept.
        UpdateMemberList(m_ShowOutLine);

        if (m_MemberList != null)
        {
            m_MemberList.ChangeAllItem();
        }
    }
    /// <summary>
    /// 成员职位变更
    /// </summary>
    public void GuildMemberListResponse(ClientEvent eve)
    {
        // Shared by list replies and post changes; both clear the selection before rebuilding.
        m_IsRefresh = true;
        m_SelectMember = null;
        UpdateMemberList(m_ShowOutLine);

        if (m_MemberList != null)
        {
            m_MemberList.ChangeAllItem();
        }
    }

    /// <summary>
    /// Repeats UpdateMemberList's filter, count label and sort but leaves the list view and
    /// selection alone, so the caller must redraw the items itself.
    /// </summary>
    void ChangeMemberList(bool flag)
    {
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMemberList == null)
        {
            return;
        }

        m_PBGuildMemberList.Clear();
        for (int i = 0; i < Singleton<GuildManager>.GetInstance().m_MyGuildMemberList.Count; ++i)
        {
            if (Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i] == null)
            {
                continue;
            }

            if (flag)
            {
                m_PBGuildMemberList.Add(Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i]);
            }
            else
            {
                if (Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i].is_online)
                {
                    m_PBGuildMemberList.Add(Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i]);
                }
            }
        }

        if (m_LiLbl != null)
        {
            m_LiLbl.text = string.Format("{0}/{1}", m_PBGuildMemberList.Count, Singleton<GuildManager>.GetInstance().m_MyGuildMemberList.Count);
        }

        m_PBGuildMemberList = Singleton<GuildManager>.GetInstance().GuildMemberSorting(m_PBGuildMemberList);
        Singleton<GuildManager>.GetInstance().m_TempGuildMemberList = m_PBGuildMemberList;
    }

    /// <summary>
    /// 解除
    /// </summary>
    public void GuildDismiss(ClientEvent eve)
    {
        // PlushInfo recomputes the countdown and switches the dismiss caption.
        PlushInfo();
    }
    /// <summary>
    /// 取消解除
    /// </summary>
    public void GuildCancelDismiss(ClientEvent eve)
    {
        PlushInfo();
    }

    /// <summary>
    /// A leader change only reorders and relabels members, so the existing items are redrawn with
    /// the re-sorted data.
    /// </summary>
    public void ChangeChairMan(ClientEvent eve)
    {
        ChangeMemberList(m_ShowOutLine);

        if (m_MemberList != null)
        {
            m_MemberList.ChangeAllItem();
        }
    }

    /// <summary>
    /// 任命
    /// </summary>
    void OnAppointNewJob(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }

        // The first parameter is the chosen post id; -1 stays when the event carries none.
        int count = eve.GetParametersCout();

        int id = -1;
        if (count > 0)
        {
            eve.GetParameterInt32(ref id, 0);
        }

        ZentaRix.PBEGuildMemberPost job = (ZentaRix.PBEGuildMemberPost)id;
        if (job == ZentaRix.PBEGuildMemberPost.eGMP_Leader)
        {
            // Making someone leader needs an extra confirm; OnConfirmLeader sends it and checks
            // the selection only at that point.
            Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmPresidentChange");
            Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmLeader;
            GameUIManager.instance.ShowWindow("affirm_panel");
        }
        else
        {
            // Other posts are sent at once for the single selected member, after which the
            // appointment window closes.
            if (m_SelectMember == null)
            {
                return;
            }

            //发送请求任命
            List<ulong> memberIds = new List<ulong>();
            memberIds.Add(m_SelectMember.char_id);

            T3MsgHandle.MsgGuild.SendMemberPostChangeRequest(memberIds, job);

            if (m_RenmingWindow != null)
            {
				m_RenmingWindow.SetActive(false);
            }
        }
    }

    void OnConfirmLeader()
    {
        // The selection may have been cleared while the confirm was open, in which case nothing is
        // sent and the window stays open.
        if (m_SelectMember == null)
        {
            return;
        }

        T3MsgHandle.MsgGuild.SendGuildLeaderChangeRequest(m_SelectMember.char_id);

        if (m_RenmingWindow != null)
        {
			m_RenmingWindow.SetActive(false);
        }
    }
}
