/*
 * Shows the player's guild level, funds, upkeep costs, level-up cost and construction progress,
 * all read from GuildManager's cached summary, detail and config. PlushInfo fills the labels when
 * the panel is shown and again after each GEGuildLevelUpSuccess event. The OK button sends the
 * level-up request, and the add button opens the donation window. The success handler is
 * registered in OnShow and removed in OnClose, with mEveListen keeping that pairing balanced.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3MsgHandle;

/// <summary>
/// 公会升级(面板界面)
/// </summary>
class CGuildLevelupPanel : GameUIPanelBase
{
    UILabel m_Level = null;             //公会等级
    UILabel m_Money = null;             //公会金币
    UILabel m_CurExpend = null;         //当前维护费
    UILabel m_NextExpend = null;        //下一级维护费
    UILabel m_UpExpend = null;          //升级费用
    UILabel m_BuildValue = null;        //建设度数文本
    UISlider m_BuildBar = null;         //建设度数滚动条
    bool mEveListen = false;

    /// <summary>
    /// The single btn variable is reused for both buttons. Each button is wired only if its node
    /// exists under Anchor/Window.
    /// </summary>
    void Awake()
    {
        UIButton btn = null;
        GameObject WindowObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (WindowObj != null)
        {
            m_Level = ObjectCommon.GetChildUILabel(WindowObj, "group1/Label1");
            m_Money = ObjectCommon.GetChildUILabel(WindowObj, "group1/Label2");
            m_CurExpend = ObjectCommon.GetChildUILabel(WindowObj, "group1/Label3");
            m_NextExpend = ObjectCommon.GetChildUILabel(WindowObj, "group1/Label4");
            m_UpExpend = ObjectCommon.GetChildUILabel(WindowObj, "group1/Label5");
            m_BuildValue = ObjectCommon.GetChildUILabel(WindowObj, "group1/Label6");
            m_BuildBar = ObjectCommon.GetChildUISlider(WindowObj, "group1/bar");

            btn = ObjectCommon.GetChildUIButton(WindowObj, "group0/Btn0");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickAddBtn);
            }

            btn = ObjectCommon.GetChildUIButton(WindowObj, "Btn1");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickOKBtn);
            }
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
        m_Level = null;
        m_Money = null;
        m_CurExpend = null;
        m_NextExpend = null;
        m_UpExpend = null;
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
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildLevelUpSuccess, OnLevelUpSuccess);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildLevelUpSuccess, OnLevelUpSuccess);
            mEveListen = false;
        }
    }
    #endregion

    /// <summary>
    /// When any of the summary, detail or config is missing, it returns without touching any label,
    /// so the labels keep whatever they showed before.
    /// </summary>
    public void PlushInfo()
    {
        PBGuildSummary GuildSummary = GuildManager.GetInstance().m_MyGuildSummary;
        PBGuildDetail GuildDetail = GuildManager.GetInstance().m_MyGuildDetail;
        PBConfigGuild Config = GuildManager.GetInstance().m_GuildConfig;

        if (GuildSummary == null || GuildDetail == null||Config == null)
        {
            return;
        }

        if (m_Level != null)
        {
            m_Level.text = string.Format("Lv.{0}", GuildSummary.guild_level);
        }
        
        if (m_Money != null)
        {
            m_Money.text = GuildDetail.guild_money.ToString();
        }
        
        if (m_CurExpend != null)
        {
            // The current-upkeep label is filled from next_maintenance_cost, and the next-level
            // label from levelup_maintenance_cost.
            m_CurExpend.text = GuildDetail.next_maintenance_cost.ToString();
        }
        
        if (m_NextExpend != null)
        {
            m_NextExpend.text = GuildDetail.levelup_maintenance_cost.ToString();
        }
        
        if (m_UpExpend != null)
        {
            m_UpExpend.text = GuildDetail.levelup_cost.ToString();
        }

        if (m_BuildValue != null)
        {
            // Progress is the guild's exp over the guild_exp of the level_config entry indexed by
            // guild_level. For example, exp 300 against an entry of 1200 shows "300/1200".
            m_BuildValue.text = string.Format("{0}/{1}", GuildDetail.guild_exp, Config.level_config[GuildSummary.guild_level].guild_exp);  
        }

        if (m_BuildBar != null)
        {
            // The float casts make this a floating-point division, so 300 over 1200 gives a fill
            // of 0.25 rather than 0.
            m_BuildBar.value = (float)GuildDetail.guild_exp / (float)Config.level_config[GuildSummary.guild_level].guild_exp;  
        }
    }

    void OnClickOKBtn()
    {
        // Nothing is checked locally before sending. The labels refresh only when
        // GEGuildLevelUpSuccess arrives.
        MsgGuild.SendGuildLevelupRequest();
    }

    void OnClickAddBtn()
    {
        // Opens the panel registered as guild_donation_panel.
        GameUIManager.instance.ShowWindow("guild_donation_panel", true, null, null);
    }

    public void OnLevelUpSuccess(ClientEvent eve)
    {
        PlushInfo();
    }
}
