/*
 * Shows the founding costs from GuildManager's guild config and sends a creation request with the
 * typed name and manifesto, in the currency of the button pressed. Costs are filled on each
 * OnShow. With no config or no creation_config, the cost labels keep their previous text.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3MsgHandle;

/// <summary>
/// 公会创建(面板界面): a name and manifesto, founded for gold coins or blue diamonds
/// </summary>
class CGuildEstablishPanel : GameUIPanelBase
{
    UIInput m_Name = null;              //公会名称
    UIInput m_Manifesto = null;         //公会宣言
    UILabel m_CoinCost = null;          //金币花费
    UILabel m_DiamondCost = null;       //钻石花费

    void Awake()
    {
        UIButton btn = null;
        GameObject WindowObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (WindowObj != null)
        {
            m_Name = ObjectCommon.GetChildUIInput(WindowObj, "Input1");
            m_Manifesto = ObjectCommon.GetChildUIInput(WindowObj, "Input2");
            m_CoinCost = ObjectCommon.GetChildUILabel(WindowObj, "Btn0/Label1");
            m_DiamondCost = ObjectCommon.GetChildUILabel(WindowObj, "Btn1/Label1");

            btn = ObjectCommon.GetChildUIButton(WindowObj, "Btn0");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickCoinBtn);
            }

            btn = ObjectCommon.GetChildUIButton(WindowObj, "Btn1");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickDiamondBtn);
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Both labels need creation_config, so a config without it is treated as no config at all.
        PBConfigGuild Config = GuildManager.GetInstance().m_GuildConfig;
        if (Config == null || Config.creation_config == null)
        {
            return;
        }

        if (m_CoinCost != null)
        {
            m_CoinCost.text = Config.creation_config.coin_cost.ToString();
        }

        if (m_DiamondCost != null)
        {
            m_DiamondCost.text = Config.creation_config.diamond_cost.ToString();
        }
    }

    public override void OnClose()
    {
    }

    public override void OnRemove()
    {
        m_Name = null;
        m_Manifesto = null;
        m_CoinCost = null;
        m_DiamondCost = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    void OnClickCoinBtn()
    {
        SendCreate(PBCurrencyType.eCT_GoldCoin);
    }

    void OnClickDiamondBtn()
    {
        SendCreate(PBCurrencyType.eCT_BlueDiamond);
    }

    // The answer comes as GEGuildCreateSuccess, on which CGuildGeneralPanel opens the guild home.
    void SendCreate(PBCurrencyType type)
    {
        // A missing input sends an empty string. The text is sent as typed, with no trimming or
        // length check in this panel.
        string name = (m_Name != null) ? m_Name.value : string.Empty;
        string manifesto = (m_Manifesto != null) ? m_Manifesto.value : string.Empty;
        // Both zero arguments are the same for every creation; only the currency, name and
        // manifesto vary.
        MsgGuild.SendGuildCreateRequest(type, name, 0, manifesto, 0);
    }
}
