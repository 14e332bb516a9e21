/*
 * Guild skill research window: it lists the skill-study entries from GuildManager together with
 * the guild's money, and keeps both current while open. OnShow rebuilds the list through
 * PlushSkillList, then subscribes to three guild skill events, and OnClose unsubscribes. Study and
 * cooldown responses refresh only the row whose secial_id matches the response, while the
 * study-info event redraws every row. Rows are built from m_SkillStudyList in order, so row i
 * shows entry i.
 */
using UnityEngine;
using System.Collections.Generic;
using Engine.Utility;
using FenteDex;
using ZentaRix;

/// <summary>
/// 公会技能研究院界面
/// </summary>
class CGuildSkillResearchPanel : GameUIPanelBase
{
    UIListView m_SkillList;
    List<PBSkillStudyCfg> m_SkillStudyList;
    UILabel mMyNum = null;

    bool mEveListen = false;

    void Awake()
    {
        UIButton noticeBtn = null;

        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (window != null)
        {
            m_SkillList = ObjectCommon.GetChildUIListView(window, "list/ListView");

            noticeBtn = ObjectCommon.GetChildUIButton(window, "btn0");
            if (noticeBtn != null)
                EventDelegate.Set(noticeBtn.onClick, OnClickClosetn);
            mMyNum = ObjectCommon.GetChildUILabel(window, "p2/$l2_1");

            UIButton btnMoneyTip = ObjectCommon.GetChildUIButton(window, "p2");
            // The consume type is bound as an int argument, and OnClickMoneyTipBtn casts it back
            // to choose which money tip to show.
            if (btnMoneyTip != null)
                EventDelegate.Set(btnMoneyTip.onClick, OnClickMoneyTipBtn, (int)Common.TConsumeType.GuildSalary);
        }
    }

    public override void OnShow(object showParam = null)
    {
        PlushSkillList();
        SetEventListen(true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_SkillList = null;
        m_SkillStudyList = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    void SetEventListen(bool bListen)
    {
        // This guard keeps the handlers from being added twice on repeated OnShow calls, or
        // removed when they were never added.
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildSkillStudy, OnGuildSkillStudy);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildSkillCDTime, OnGuildSkillCDTime);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildSkillStudyInfo, OnGuildSkillStudyInfo);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildSkillStudy, OnGuildSkillStudy);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildSkillCDTime, OnGuildSkillCDTime);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildSkillStudyInfo, OnGuildSkillStudyInfo);
            mEveListen = false;
        }
    }

    public void PlushSkillList()
    {
        if (m_SkillList == null)
            return;

        // Clearing before AddItem rebuilds the view with exactly one row per study entry, and the
        // first row is then selected.
        m_SkillList.Clear();

        m_SkillStudyList = GuildManager.GetInstance().GetSkillStudyList();
        m_SkillList.AddItem<SkillStudyItem>(m_SkillStudyList.Count, false);
        m_SkillList.SetSelectByIndex(0);

        // The money label is left unchanged when the guild detail has not been loaded.
        if (mMyNum != null && GuildManager.GetInstance().m_MyGuildDetail != null)
        {
            mMyNum.text = GuildManager.GetInstance().m_MyGuildDetail.guild_money.ToString();
        }
    }

    void OnClickClosetn()
    {
        GameUIManager.instance.CloseWindowToRollback("guild_skill_research_panel");
    }

    void OnClickMoneyTipBtn(int index)
    {
        MoneyManger.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
    }

    void OnGuildSkillStudy(ClientEvent eve)
    {
        if (eve == null)
            return;

        // The response is read from parameter slot RESPOND. A missing response, or one without
        // skill_tower_level, is ignored.
        PBSkillStudyResponse pb = eve.GetParameter<PBSkillStudyResponse>((int)(ARGTYPE.RESPOND));
        if (pb == null || pb.skill_tower_level == null)
            return;

        if (m_SkillStudyList == null)
            return;

        // The loop stops at the first match, so only one row is refreshed even if two entries
        // share a secial_id. Null entries are skipped, and a response with no match refreshes
        // nothing.
        for (int i = 0; i < m_SkillStudyList.Count; ++i)
        {
            if (m_SkillStudyList[i] == null)
                continue;
            if (m_SkillStudyList[i].secial_id == pb.skill_tower_level.secial_id)
            {
                m_SkillList.ChangeItem(i);
                break;
            }
        }

        // Only the study response also refreshes the money label; the cooldown handler below does
        // not.
        if (mMyNum != null && GuildManager.GetInstance().m_MyGuildDetail != null)
	    {
	    	mMyNum.text = GuildManager.GetInstance().m_MyGuildDetail.guild_money.ToString();
	    }
    }

    void OnGuildSkillCDTime(ClientEvent eve)
    {
        if (eve == null)
            return;

        PBSkillCDTimeResponse pb = eve.GetParameter<PBSkillCDTimeResponse>((int)(ARGTYPE.RESPOND));
        if (pb == null || pb.skill_tower_level == null)
            return;

        if (m_SkillStudyList == null)
            return;

        for (int i = 0; i < m_SkillStudyList.Count; ++i)
        {
            if (m_SkillStudyList[i] == null)
                continue;
            if (m_SkillStudyList[i].secial_id == pb.skill_tower_level.secial_id)
            {
                m_SkillList.ChangeItem(i);
                break;
            }
        }
    }

    void OnGuildSkillStudyInfo(ClientEvent eve)
    {
        // The event's parameters are not read here; every row is redrawn.
        if (m_SkillList != null)
            m_SkillList.ChangeAllItem();
    }
}

/// <summary>
/// Parameter slots of the guild skill events: GuildManager adds the server response as the
/// event's first parameter.
/// </summary>
enum ARGTYPE
{
    RESPOND = 0,
}
