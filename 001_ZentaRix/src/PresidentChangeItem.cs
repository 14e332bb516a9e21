using FenteDex;
using UnityEngine;
using ZentaRix;

/// <summary>
/// Row of the guild president handover list (CGuildPresidentChangePanel): one officer's name,
/// level, job and combat power (labels named as in the applicant rows). Its button (b_agree)
/// asks for confirmation and then hands the guild leadership to that member.
/// </summary>
public class PresidentChangeItem : EXUIListItemTest
{
    private UILabel m_Level;
    private UILabel m_CharName;
    private UILabel m_Battle;
    private UILabel m_Job;
    private PBGuildMember m_Data;

    public override void Init(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        base.Init(obj);
        m_Level = ObjectCommon.GetChildUILabel(obj, "it/l_lv");
        m_CharName = ObjectCommon.GetChildUILabel(obj, "NameLabel");
        m_Battle = ObjectCommon.GetChildUILabel(obj, "PowerLabel");
        m_Job = ObjectCommon.GetChildUILabel(obj, "JobLabel");
        UIButton change = ObjectCommon.GetChildUIButton(obj, "b_agree");
        if (change != null)
        {
            EventDelegate.Set(change.onClick, OnClickChange);
        }
    }

    public void SetMemberApplyItem(PBGuildMember member)
    {
        m_Data = member;
        if (member == null)
        {
            return;
        }
        if (m_CharName != null)
        {
            m_CharName.text = member.char_name;
        }
        if (m_Level != null)
        {
            m_Level.text = member.char_level.ToString();
        }
        if (m_Battle != null)
        {
            m_Battle.text = member.combat_power.ToString();
        }
        if (m_Job != null)
        {
            m_Job.text = ClientCommon.GetRoleName((Common.ERole)member.occupation);
        }
    }

    public override void DataClear()
    {
        m_Data = null;
    }

    private void OnClickChange()
    {
        if (m_Data == null)
        {
            return;
        }
        Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmPresidentChange");
        Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmChange;
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    private void OnConfirmChange()
    {
        // The row may have been cleared while the confirm dialog was open.
        if (m_Data == null)
        {
            return;
        }
        T3MsgHandle.MsgGuild.SendGuildLeaderChangeRequest(m_Data.char_id);
    }
}
