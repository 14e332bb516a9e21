/*
 * Guild settings dialog: it shows the guild's current join rules and sends edited ones to the
 * server. When the panel is shown, PlushInfo copies the combat-power and VIP thresholds from
 * GuildManager's guild summary into the two inputs and into the cached m_ScoreValue and
 * m_VipValue. It also ticks the checkboxes for the modes listed in direct_limit. Typing goes
 * through OnChangeVip or OnChangeScore, which check the text and update only the cached ints. The
 * OK button sends those ints with the checked join modes and then closes the window back to the
 * previous one.
 */
using UnityEngine;
using System.Collections.Generic;
using Engine.Utility;
using FenteDex;
using ZentaRix;
using T3MsgHandle;
/// <summary>
/// 公会设置界面
/// </summary>
class CGuildSettingPanel : GameUIPanelBase
{
    /// <summary>
    /// OnChangeVip applies this upper bound only to the cached value and does not rewrite the input
    /// text, so typing 20 leaves "20" on screen while m_VipValue becomes 15.
    /// </summary>
    const int mMaxVipValue = 15;

    UIInput m_VipInput;
    UIInput m_ScoreInput;

    ExUICheckbox m_VipCheckbox;
    ExUICheckbox m_ScoreCheckbox;
    ExUICheckbox m_DirectCheckbox;

    /// <summary>
    /// OnClickOkBtn sends these cached thresholds and does not read the inputs again. PlushInfo and
    /// the input change handlers are what set them.
    /// </summary>
    int m_VipValue;
    int m_ScoreValue;

    bool mEveListen = false;

    void Awake()
    {
        UIButton noticeBtn = null;

        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (window != null)
        {
            noticeBtn = ObjectCommon.GetChildUIButton(window, "lv0/b_close");
            if (noticeBtn != null)
                EventDelegate.Set(noticeBtn.onClick, OnClickCloseBtn);

            noticeBtn = ObjectCommon.GetChildUIButton(window, "lv1/b1");
            if (noticeBtn != null)
                EventDelegate.Set(noticeBtn.onClick, OnClickOkBtn);

            m_VipCheckbox = ObjectCommon.GetChildCheckBox(window, "lv1/ro1");
            if (m_VipCheckbox != null)
                m_VipCheckbox.isChecked = false;
            m_ScoreCheckbox = ObjectCommon.GetChildCheckBox(window, "lv1/ro2");
            if (m_ScoreCheckbox != null)
                m_ScoreCheckbox.isChecked = false;
            m_DirectCheckbox = ObjectCommon.GetChildCheckBox(window, "lv1/ro3");
            if (m_DirectCheckbox != null)
                m_DirectCheckbox.isChecked = false;

            m_VipInput = ObjectCommon.GetChildUIInput(window, "lv1/ro1/InputVip");
            if (m_VipInput != null)
                EventDelegate.Set(m_VipInput.onChange, OnChangeVip);
            m_ScoreInput = ObjectCommon.GetChildUIInput(window, "lv1/ro2/InputMoney");
            if (m_ScoreInput != null)
                EventDelegate.Set(m_ScoreInput.onChange, OnChangeScore);
        }
    }

    public override void OnShow(object showParam = null)
    {
        PlushInfo();
        SetEventListen(true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_VipInput = null;
        m_ScoreInput = null;

        m_VipCheckbox = null;
        m_ScoreCheckbox = null;
        m_DirectCheckbox = null;
    }

    public override void GetRollbackdata(ref object data)
    {
	}

    /// <summary>
    /// This only records the listening state in mEveListen; the panel attaches no event handlers
    /// here.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            mEveListen = true;
        }
        else
        {
            mEveListen = false;
        }
    }

    /// <summary>
    /// If the guild summary is null, this returns early and leaves the inputs and cached values as
    /// they were from the previous show.
    /// </summary>
    void PlushInfo()
    {
        PBGuildSummary myGuildInfo = GuildManager.GetInstance().m_MyGuildSummary;
        if (myGuildInfo == null)
            return;
        
        if (m_ScoreInput != null)
        {
            m_ScoreInput.value = myGuildInfo.limit_combat_power.ToString();
            m_ScoreValue = myGuildInfo.limit_combat_power;
        }
        if (m_VipInput != null)
        {
            m_VipInput.value = myGuildInfo.direct_vip_level.ToString();
            m_VipValue = myGuildInfo.direct_vip_level;
        }
        

        // The boxes are cleared first so that a mode dropped from direct_limit does not stay
        // ticked. Each listed mode then ticks its box; a duplicate only ticks it again, and any
        // other enum value is ignored.
        if (m_VipCheckbox != null)
            m_VipCheckbox.isChecked = false;
        if (m_ScoreCheckbox != null)
            m_ScoreCheckbox.isChecked = false;
        if (m_DirectCheckbox != null)
            m_DirectCheckbox.isChecked = false;
        if (myGuildInfo.direct_limit != null && myGuildInfo.direct_limit.Count > 0)
        {
            for (int i = 0; i < myGuildInfo.direct_limit.Count; ++i)
            {
                if (myGuildInfo.direct_limit[i] == PBEGuildDirectJoin.eGDJ_VIP)
                {
                    if (m_VipCheckbox != null)
                        m_VipCheckbox.isChecked = true;
                }                
                else if (myGuildInfo.direct_limit[i] == PBEGuildDirectJoin.eGDJ_BattleScore)
                {
                    if (m_ScoreCheckbox != null)
                        m_ScoreCheckbox.isChecked = true;
                }
                else if (myGuildInfo.direct_limit[i] == PBEGuildDirectJoin.eGDJ_Direct)
                {
                    if (m_DirectCheckbox != null)
                        m_DirectCheckbox.isChecked = true;
                }
        	}
        }
    }

    void OnChangeVip()
    {
        int value = 0;
        bool bConvert = int.TryParse(UIInput.current.value, out value);
        // Text that is not an integer, or is zero, resets the field to "0" and the cached value to
        // 0, so an emptied field shows "0" again.
        if (!bConvert || value == 0)
        {
            UIInput.current.value = "0";
            m_VipValue = 0;
            return;
        }

        if (value > mMaxVipValue)
        {
            value = mMaxVipValue;
        }

        m_VipValue = value;
    }

    void OnChangeScore()
    {
        int value = 0;
        bool bConvert = int.TryParse(UIInput.current.value, out value);
        // Unlike the VIP field, an invalid or zero entry clears the text instead of writing "0".
        // Any other parsed number is kept with no upper bound.
        if (!bConvert || value == 0)
        {
            UIInput.current.value = string.Empty;
            m_ScoreValue = 0;
            return;
        }

        m_ScoreValue = value;
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("guild_setting_panel");
    }

    void OnClickOkBtn()
    {
        // Modes are added in the fixed order VIP, battle score, direct. With nothing checked, an
        // empty list is sent.
        List<PBEGuildDirectJoin> directLimit = new List<PBEGuildDirectJoin>();

        if (m_VipCheckbox != null && m_VipCheckbox.isChecked)
            directLimit.Add(PBEGuildDirectJoin.eGDJ_VIP);
        if (m_ScoreCheckbox != null && m_ScoreCheckbox.isChecked)
            directLimit.Add(PBEGuildDirectJoin.eGDJ_BattleScore);
        if (m_DirectCheckbox != null && m_DirectCheckbox.isChecked)
            directLimit.Add(PBEGuildDirectJoin.eGDJ_Direct);

        MsgGuild.SendGuildModifyRequest(directLimit, m_VipValue, m_ScoreValue);

        GameUIManager.instance.CloseWindowToRollback("guild_setting_panel");     
    }
}
