/*
 * Runs the bid-entry dialog. The player types an amount, which is checked against the guild's
 * money while typing and against the manager's minimum bid on confirm; a valid bid sends the
 * request and closes the dialog. While shown, the dialog listens for sign-info updates and redraws
 * the guild funds, the player's current rank and bid cost from CManorManager and GuildManager.
 * OnShow and OnClose pair the subscription, and mEveListen keeps it from being added or removed
 * twice.
 */
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;
using T3StringManager;

public class CManorBiddingPanel : GameUIPanelBase
{
    public UIButton m_SureBtn;
    public UIButton m_CancelBtn;
    public UILabel m_Rank;
    public UILabel m_BiddingCost;
    public UILabel m_GuildAsset;
    public UIInput m_InputCost;
    /// <summary>
    /// True while FlushUI is registered for GESignInfoUpdate. SetEventListen compares against it,
    /// so repeated shows or closes neither register twice nor remove a handler that isn't there.
    /// </summary>
    bool mEveListen = false;

    public override void OnReflectionInit()
    {
        base.OnStart();

        if (m_SureBtn != null)
            EventDelegate.Set(m_SureBtn.onClick, OnClickSure);
        if (m_CancelBtn != null)
            EventDelegate.Set(m_CancelBtn.onClick, OnClickCancel);
        if (m_InputCost != null)
            EventDelegate.Add(m_InputCost.onChange, OnInputChanged);

        if (m_Rank != null)
            m_Rank.text = string.Empty;
        if (m_BiddingCost != null)
            m_BiddingCost.text = string.Empty;
        if (m_GuildAsset != null)
            m_GuildAsset.text = string.Empty;
        if (m_InputCost != null)
            m_InputCost.value = string.Empty;
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FlushPanelInfo();
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_SureBtn = null;
        m_CancelBtn = null;
        m_Rank = null;
        m_BiddingCost = null;
        m_GuildAsset = null;
        m_InputCost = null;
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESignInfoUpdate, FlushUI);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESignInfoUpdate, FlushUI);
            mEveListen = false;
        }   
    }

    //取消按钮响应
    void OnClickCancel()
    {
        if (GameUIManager.instance.IsPanelVisible("lingdi_jingjia_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("lingdi_jingjia_panel");
        }
    }

    //确认按钮响应
    void OnClickSure()
    {
        if (m_InputCost == null)
            return;

        int nCost = 0;
        // A non-numeric entry leaves nCost at 0 and nothing happens. With a limit of 100, typing
        // 80 shows the limit message, while 100 sends the bid and closes the dialog.
        int.TryParse(m_InputCost.value, out nCost);
        if (nCost > 0)
        {
            if (nCost >= Singleton<CManorManager>.GetInstance().mBidLimit)
            {
                Singleton<CManorManager>.GetInstance().SendRequireSignBattle(nCost);
                GameUIManager.instance.CloseWindowToRollback("lingdi_jingjia_panel");
            }
            else
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("Monor_Bidding_Limit");
            }
        }
    }

    void OnInputChanged()
    {
        if (m_InputCost == null)
            return;

        int nCost = 0;
        // UIInput.current is the input whose change is being reported; a failed parse or a zero
        // clears the field.
        bool bIsNum = int.TryParse(UIInput.current.value, out nCost);
        if (!bIsNum || nCost == 0)
        {
            m_InputCost.value = string.Empty;
            return;
        }

        PBGuildDetail biddingGuild = Singleton<GuildManager>.GetInstance().m_MyGuildDetail;
        if (biddingGuild == null)
            return;

        // Caps the entry at the guild's money: with 500 available, typing 800 rewrites the field
        // to 500, while 300 is kept as typed. Negative numbers pass through here and are then
        // ignored by OnClickSure.
        if (nCost < biddingGuild.guild_money)
        {
            m_InputCost.value = UIInput.current.value;
        }
        else
        {
            m_InputCost.value = biddingGuild.guild_money.ToString();
        }
    }

    void FlushUI(ClientEvent evt)
    {
        FlushPanelInfo();
    }

    void FlushPanelInfo()
    {
        if (m_GuildAsset != null)
        {
            PBGuildDetail biddingGuild = Singleton<GuildManager>.GetInstance().m_MyGuildDetail;
            if (biddingGuild != null)
            {
                m_GuildAsset.text = biddingGuild.guild_money.ToString();
            }
        }

        PBSignCamp biddingInfo = Singleton<CManorManager>.GetInstance().GetMyBiddingInfo();
        // Without a bid of our own, the rank, cost and input keep what they showed before; only
        // the guild funds above are refreshed.
        if (biddingInfo == null || biddingInfo.apply == null)
        {
            return;
        }
        if (m_Rank != null)
        {
            int nRank = Singleton<CManorManager>.GetInstance().GetMyBiddingRank();
            m_Rank.text = nRank.ToString();
            Singleton<CrossGroupManager>.GetInstance().SetRankColorLable(m_Rank, nRank);
        }
        if (m_BiddingCost != null)
        {
            m_BiddingCost.text = biddingInfo.apply.apply_cost.ToString();
        }
        if (m_InputCost != null)
        {
            // Because the input is cleared here, a sign-info update that arrives while the player
            // is typing also empties the field.
            m_InputCost.value = string.Empty;
        }
    }
}
