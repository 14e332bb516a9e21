/*
 * Shows applicants to the player's own guild for review. It copies the non-null entries of
 * GuildManager.m_PBGuildApplicantList into the static m_GuildApplicantList, optionally keeping
 * only those whose combat_power meets the guild's limit_combat_power, and then creates one
 * MemberApplyItem row per kept entry. The field flag holds the filter state, and the power button
 * toggles it and relabels itself. A GEGuildApplicants event rebuilds everything, while a
 * GEGuildApplyConfirm event recomputes the data through ChangeMemberList and then recreates the
 * rows. Handlers are registered in OnShow and removed in OnClose.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using FenteDex;
using t3GlobalDefineNameSpace;
using T3MsgHandle;
using T3StringManager;

/// <summary>
/// 公会成员申请审核
/// </summary>
class CGuildMemberApplyPanel : GameUIPanelBase
{
    UIListView m_ApplyList = null;                                          //申请列表
    UILabel m_SiftValue = null;                                             //实力战力按钮
    /// <summary>
    /// Starts false, which shows every applicant. Its value persists for the life of this instance,
    /// and each rebuild passes it in.
    /// </summary>
    bool flag = false;                                                      //true为根据实力战力筛选成员     
    bool mEveListen = false;
    /// <summary>
    /// Because it is public and static, this list outlives any panel instance and is shared by
    /// every reader; OnRemove empties it.
    /// </summary>
    public static List<PBGuildApplicant> m_GuildApplicantList = new List<PBGuildApplicant>();       //存储伪成员的列表

    /// <summary>
    /// The filter button is hidden at once, but its label and click handler are still set. Since
    /// flag is false here, the label reads GuildPowerSift.
    /// </summary>
    void Awake()
    {
        UIButton btn = null;
        GameObject WindowObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (WindowObj != null)
        {
            m_ApplyList = ObjectCommon.GetChildComponent<UIListView>(WindowObj, "listview/ListView");

            btn = ObjectCommon.GetChildUIButton(WindowObj, "group0/btn0");
            if (btn != null)
            {
                btn.gameObject.SetActive(false);
                m_SiftValue = ObjectCommon.GetChildUILabel(btn.gameObject, "Label");
                if (m_SiftValue != null)
                {
                    if (!flag)
                    {
                        m_SiftValue.text = StringManagerParser.instance().GetStaticStringVal("GuildPowerSift");
                    }
                    else
                    {
                        m_SiftValue.text = StringManagerParser.instance().GetStaticStringVal("CancelPowerSift");
                    }
                }
                EventDelegate.Set(btn.onClick, OnClickPowerBtn);
            }
        }   
    }

    public override void OnShow(object showParam = null)
    {
        PlushMemberApplyList(flag);
        SetEventListen(true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_ApplyList = null;
        m_SiftValue = null;
        m_GuildApplicantList.Clear();
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    #region 事件消息注册
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildApplyConfirm, GuildApplyConfirm);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildApplicants, ObtainApplyEnent);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildApplyConfirm, GuildApplyConfirm);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildApplicants, ObtainApplyEnent);
            mEveListen = false;
        }
    }
    #endregion

    /// <summary>
    /// The parameter shadows the field of the same name. Without a guild summary or list view it
    /// returns before clearing, so the old rows stay. With the filter on, a limit of 10000 keeps
    /// applicants at 10000 and 12000 and drops 9000, because the comparison is greater-or-equal.
    /// </summary>
    public void PlushMemberApplyList(bool flag)
    {
        PBGuildSummary m_GuildSummary = GuildManager.GetInstance().m_MyGuildSummary;
        if (m_GuildSummary == null)
        {
            return;
        }

        if (m_ApplyList == null)
        {
            return;
        }

        // The rows are cleared before rebuilding so AddItem does not append to the old rows.
        m_ApplyList.Clear();
        if (flag)
        {
            m_GuildApplicantList.Clear();
            for (int i = 0; i < GuildManager.GetInstance().m_PBGuildApplicantList.Count; i++)
            {
                if (GuildManager.GetInstance().m_PBGuildApplicantList[i] == null)
                {
                    continue;
                }

                if (GuildManager.GetInstance().m_PBGuildApplicantList[i].combat_power >= m_GuildSummary.limit_combat_power)
                {
                    m_GuildApplicantList.Add(GuildManager.GetInstance().m_PBGuildApplicantList[i]);
                }
            }
        }
        else
        {
            m_GuildApplicantList.Clear();
            for (int i = 0; i < GuildManager.GetInstance().m_PBGuildApplicantList.Count; i++)
            {
                if (GuildManager.GetInstance().m_PBGuildApplicantList[i] == null)
                {
                    continue;
                }
                m_GuildApplicantList.Add(GuildManager.GetInstance().m_PBGuildApplicantList[i]);
            }
        }

        if(m_GuildApplicantList == null)
        {
            return;
        }
            
        int Count = m_GuildApplicantList.Count;

        m_ApplyList.AddItem<MemberApplyItem>(Count, false);
    }

    /// <summary>
    /// Collects the char_id of every non-null applicant from the manager's full list, not the
    /// filtered one, and sends them in one request with 0 as the first argument. With no
    /// applicants, no request is sent.
    /// </summary>
    void OnClickRefuseBtn()
    {
        if (GuildManager.GetInstance().m_PBGuildApplicantList == null || GuildManager.GetInstance().m_PBGuildApplicantList.Count == 0)
        {
            return;
        }

        List<ulong> m_CharIdList = new List<ulong>();
        for (int i = 0; i < GuildManager.GetInstance().m_PBGuildApplicantList.Count; i++)
        {
            if (GuildManager.GetInstance().m_PBGuildApplicantList[i] == null)
            {
                continue;
            }
            m_CharIdList.Add(GuildManager.GetInstance().m_PBGuildApplicantList[i].char_id);
        }

        MsgGuild.SendGuildApplyConfirmRequest(0, m_CharIdList);
    }

    void OnClickPowerBtn()
    {
        // Toggles the filter, updates the label text to match the new state, and then rebuilds
        // both the data list and the rows.
        flag = !flag;
        if (m_SiftValue != null)
        {
            if (!flag)
            {
                m_SiftValue.text = StringManagerParser.instance().GetStaticStringVal("GuildPowerSift");
            }
            else
            {
                m_SiftValue.text = StringManagerParser.instance().GetStaticStringVal("CancelPowerSift");
            }
        }
        PlushMemberApplyList(flag);
    }

    /// <summary>
    /// Rebuilds the filtered list, then clears the rows and adds them again with the new row
    /// count.
    /// </summary>
    public void GuildApplyConfirm(ClientEvent eve)
    {
        // ChangeMemberList returns without changes when no guild summary exists, so the rows below
        // are then rebuilt from the previous contents of the static list.
        ChangeMemberList(flag);

        if (m_ApplyList != null)
        {
            m_ApplyList.Clear();
            m_ApplyList.AddItem<MemberApplyItem>(m_GuildApplicantList.Count, false);
        }
    }

    public void ObtainApplyEnent(ClientEvent eve)
    {
        PlushMemberApplyList(flag);
    }

    /// <summary>
    /// Applies the same selection rule as PlushMemberApplyList but never touches the list view, so
    /// the caller decides when to recreate the rows.
    /// </summary>
    void ChangeMemberList(bool flag)
    {
        PBGuildSummary m_GuildSummary = GuildManager.GetInstance().m_MyGuildSummary;

        if (m_GuildSummary == null)
        {
            return;
        }

        if (flag)
        {
            m_GuildApplicantList.Clear();
            for (int i = 0; i < GuildManager.GetInstance().m_PBGuildApplicantList.Count; i++)
            {
                if (GuildManager.GetInstance().m_PBGuildApplicantList[i] == null)
                {
                    continue;
                }

                if (GuildManager.GetInstance().m_PBGuildApplicantList[i].combat_power >= m_GuildSummary.limit_combat_power)
                {
                    m_GuildApplicantList.Add(GuildManager.GetInstance().m_PBGuildApplicantList[i]);
                }
            }
        }
        else
        {
            m_GuildApplicantList.Clear();
            for (int i = 0; i < GuildManager.GetInstance().m_PBGuildApplicantList.Count; i++)
            {
                if (GuildManager.GetInstance().m_PBGuildApplicantList[i] == null)
                {
                    continue;
                }
                m_GuildApplicantList.Add(GuildManager.GetInstance().m_PBGuildApplicantList[i]);
            }
        }
    }
}
