/*
 * Lets a guild member donate yuanbao or items and shows the guild's funds and the member's
 * contribution. OnShow fills the two count inputs and the per-unit rates from GuildManager's
 * donate config. PlushInfo then copies guild money, history money and own contribution from the
 * cached guild detail and member. A GEGuildDonate listener, added in OnShow and removed in
 * OnClose, runs PlushInfo again after each donation. Each donate button parses its own input and
 * sends a typed request through MsgGuild.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3MsgHandle;

/// <summary>
/// 公会捐献(面板界面): yuanbao (eGuildDonate_Blue) or items (eGuildDonate_Item), a count each
/// </summary>
class CGuildDonationPanel : GameUIPanelBase
{
    UIInput m_BlueCount = null;         //捐献元宝数
    UIInput m_ItemCount = null;         //捐献物品数
    UILabel m_BlueRate = null;          //每元宝公会资金
    UILabel m_ItemRate = null;          //每物品公会资金
    UILabel m_Money = null;             //公会资金
    UILabel m_HistoryMoney = null;      //历史资金
    UILabel m_Contribution = null;      //个人贡献
    /// <summary>
    /// Tracks whether OnGuildDonate is registered, so repeated showings or a close without a show
    /// never add or remove it twice.
    /// </summary>
    bool mEveListen = false;

    void Awake()
    {
        UIButton btn = null;
        // Without Anchor/Window no widget is found and the buttons stay unbound.
        GameObject WindowObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (WindowObj != null)
        {
            m_BlueCount = ObjectCommon.GetChildUIInput(WindowObj, "group0/Input");
            m_BlueRate = ObjectCommon.GetChildUILabel(WindowObj, "group0/Label1");
            m_ItemCount = ObjectCommon.GetChildUIInput(WindowObj, "group1/Input");
            m_ItemRate = ObjectCommon.GetChildUILabel(WindowObj, "group1/Label1");
            m_Money = ObjectCommon.GetChildUILabel(WindowObj, "group2/Label1");
            m_HistoryMoney = ObjectCommon.GetChildUILabel(WindowObj, "group2/Label2");
            m_Contribution = ObjectCommon.GetChildUILabel(WindowObj, "group2/Label3");

            btn = ObjectCommon.GetChildUIButton(WindowObj, "group0/Btn0");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickBlueBtn);
            }

            btn = ObjectCommon.GetChildUIButton(WindowObj, "group1/Btn0");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickItemBtn);
            }

            btn = ObjectCommon.GetChildUIButton(WindowObj, "Btn0");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickCloseBtn);
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // With no config, the inputs and rates keep whatever they showed before, but the funds are
        // still refreshed.
        PBGuildDonateConfig Config = GuildManager.GetInstance().GetGuildDonateConfig();
        if (Config != null)
        {
            if (m_BlueCount != null)
            {
                // Defaults are reset on every showing, which discards counts typed during an
                // earlier visit.
                m_BlueCount.value = Config.default_blue_count.ToString();
            }
            if (m_ItemCount != null)
            {
                m_ItemCount.value = Config.default_item_count.ToString();
            }
            if (m_BlueRate != null)
            {
                m_BlueRate.text = Config.blue_rate.ToString();
            }
            if (m_ItemRate != null)
            {
                m_ItemRate.text = Config.item_rate.ToString();
            }
        }
        PlushInfo();
        SetEventListen(true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_BlueCount = null;
        m_ItemCount = null;
        m_BlueRate = null;
        m_ItemRate = null;
        m_Money = null;
        m_HistoryMoney = null;
        m_Contribution = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    #region 事件消息注册
    void SetEventListen(bool bListen)
    {
        // Asking for the state already in place does nothing.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildDonate, OnGuildDonate);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildDonate, OnGuildDonate);
            mEveListen = false;
        }
    }
    #endregion

    public void PlushInfo()
    {
        PBGuildDetail GuildDetail = GuildManager.GetInstance().m_MyGuildDetail;
        PBGuildMember GuildMember = GuildManager.GetInstance().m_MyGuildMember;

        // Each value is written only when its source exists, so a missing guild detail or member
        // leaves the old numbers on screen.
        if (m_Money != null && GuildDetail != null)
        {
            m_Money.text = GuildDetail.guild_money.ToString();
        }

        if (m_HistoryMoney != null && GuildDetail != null)
        {
            m_HistoryMoney.text = GuildDetail.history_money.ToString();
        }

        if (m_Contribution != null && GuildMember != null)
        {
            m_Contribution.text = GuildMember.own_contribution.ToString();
        }
    }

    void OnClickBlueBtn()
    {
        SendDonate(PBEGuildDonateType.eGuildDonate_Blue, m_BlueCount);
    }

    void OnClickItemBtn()
    {
        SendDonate(PBEGuildDonateType.eGuildDonate_Item, m_ItemCount);
    }

    void SendDonate(PBEGuildDonateType type, UIInput input)
    {
        // Text that does not parse, such as an empty string or "abc", sends a count of 0, while
        // "15" sends 15.
        int count = 0;
        if (input != null)
        {
            int.TryParse(input.value, out count);
        }
        MsgGuild.SendGuildDonateRequest(type, count);
    }

    void OnClickCloseBtn()
    {
        // Closes by its registered name through the rollback path.
        GameUIManager.instance.CloseWindowToRollback("guild_donation_panel");
    }

    public void OnGuildDonate(ClientEvent eve)
    {
        PlushInfo();
    }
}
