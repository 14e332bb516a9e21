using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using ZentaRix;
using T3MsgHandle;

/// <summary>
/// Row of the guild applicant list. It reads its applicant by mIndex from
/// CGuildMemberApplyPanel.m_GuildApplicantList and shows name, level, job and combat power
/// (labels named as in the member rows). Its agree button (b_agree) accepts the applicant and its
/// refuse button (b_refuse) turns them down.
/// </summary>
public class MemberApplyItem : UIListItem
{
    private UILabel m_Level;
    private UILabel m_CharName;
    private UILabel m_Battle;
    private UILabel m_Job;
    private PBGuildApplicant m_Data;

    void Awake()
    {
        m_Level = ObjectCommon.GetChildUILabel(gameObject, "it/l_lv");
        m_CharName = ObjectCommon.GetChildUILabel(gameObject, "NameLabel");
        m_Battle = ObjectCommon.GetChildUILabel(gameObject, "PowerLabel");
        m_Job = ObjectCommon.GetChildUILabel(gameObject, "JobLabel");
        UIButton agree = ObjectCommon.GetChildUIButton(gameObject, "b_agree");
        if (agree != null)
        {
            EventDelegate.Set(agree.onClick, OnClickAgree);
        }
        UIButton refuse = ObjectCommon.GetChildUIButton(gameObject, "b_refuse");
        if (refuse != null)
        {
            EventDelegate.Set(refuse.onClick, OnClickRefuse);
        }
    }

    public override void OnInitItem()
    {
        List<PBGuildApplicant> list = CGuildMemberApplyPanel.m_GuildApplicantList;
        m_Data = null;
        // A row past the list is hidden rather than left showing an applicant already handled.
        gameObject.SetActive(list != null && mIndex > -1 && mIndex < list.Count);
        if (list == null || mIndex < 0 || mIndex >= list.Count || list[mIndex] == null)
        {
            return;
        }
        m_Data = list[mIndex];
        if (m_CharName != null)
        {
            m_CharName.text = m_Data.char_name;
        }
        if (m_Level != null)
        {
            m_Level.text = m_Data.char_level.ToString();
        }
        if (m_Battle != null)
        {
            m_Battle.text = m_Data.combat_power.ToString();
        }
        if (m_Job != null)
        {
            m_Job.text = ClientCommon.GetRoleName((ERole)m_Data.occupation);
        }
    }

    private void OnClickAgree()
    {
        if (m_Data == null)
        {
            return;
        }
        MsgGuild.SendGuildApplyConfirmRequest(m_Data.char_id, null);
    }

    private void OnClickRefuse()
    {
        if (m_Data == null)
        {
            return;
        }
        List<ulong> refused = new List<ulong>();
        refused.Add(m_Data.char_id);
        MsgGuild.SendGuildApplyConfirmRequest(0, refused);
    }
}
