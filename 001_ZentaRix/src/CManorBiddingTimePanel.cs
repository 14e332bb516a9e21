/*
 * Shows the bidding-phase screen: a countdown to the end of signing, the sorted list of bids and
 * the player's own bid line. Its button opens the bid-entry dialog for guild members whose post is
 * below eGuildPostLimitNum. On show it draws from cached manager data, subscribes to sign-info and
 * battle-status events, and starts SendSignInfoRequest, which re-queues itself with Invoke until
 * OnClose cancels it. Update ticks the countdown locally between server refreshes. OnClose also
 * zeroes CManorManager.mBidLimit, the value the bid dialog checks against.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;
using T3StringManager;

public class CManorBiddingTimePanel : GameUIPanelBase
{
    public ExUIButton m_ExitBtn;
    public UIButton m_BiddingBtn;
    public UILabel m_BiddingTimeLab;
    public UIListView m_BiddingList;
    public UILabel m_MineRank;
    public UILabel m_MineServer;
    public UILabel m_MineGuild;
    public ExUIRichLabel m_MineBiddingCost;
    public UIButton m_TipsBtn;
    public GameObject m_BiddingNoteGo;

    /// <summary>
    /// Seconds left in the signing phase. Each refresh sets it from the manager, and Update
    /// decrements it but does nothing once it is 0.
    /// </summary>
    int m_LeftCDTime = 0;
    /// <summary>
    /// Time accumulated toward the next one-second tick.
    /// </summary>
    float m_StartTime = 0f;
    bool mEveListen = false;

    void Update()
    {
        if (m_LeftCDTime <= 0)
            return;

        m_StartTime += Time.deltaTime;
        // On each tick the accumulator is reset to 0 rather than reduced by 1, so leftover time is
        // dropped: two 0.6 s frames reach 1.2, count one second and discard 0.2.
        if (m_StartTime >= 1.0f)
        {
            m_StartTime = 0f;
            m_LeftCDTime--;
            OnTimeChanged();
        }
    }

    public override void OnReflectionInit()
    {
        base.OnStart();

        if (m_ExitBtn != null)
            m_ExitBtn.OnButtonClick = OnClickExit;
        if (m_BiddingBtn != null)
            EventDelegate.Set(m_BiddingBtn.onClick, OnBiddingBtnClicked);
        if (m_TipsBtn != null)
            EventDelegate.Set(m_TipsBtn.onClick, OnTipsBtnClick);

        if (m_BiddingTimeLab != null)
            m_BiddingTimeLab.text = string.Empty;
        if (m_MineRank != null)
            m_MineRank.text = string.Empty;
        if (m_MineServer != null)
            m_MineServer.text = string.Empty;
        if (m_MineGuild != null)
            m_MineGuild.text = string.Empty;
        if (m_MineBiddingCost != null)
            m_MineBiddingCost.text = string.Empty;
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        // Draw from whatever the manager already holds before the fresh request answers.
        FlushUI(null);
        SendSignInfoRequest();
    }

    public override void OnClose()
    {
        m_LeftCDTime = 0;
        m_StartTime = 0f;
        SetEventListen(false);
        // Stops the self-repeating request loop started in OnShow; without it, requests would
        // continue after the panel closes.
        CancelInvoke("SendSignInfoRequest");

        Singleton<CManorManager>.GetInstance().mBidLimit = 0;
    }

    public override void OnRemove()
    {
        m_ExitBtn = null;
        m_BiddingBtn = null;
        m_BiddingTimeLab = null;
        m_BiddingList = null;
        m_MineRank = null;
        m_MineServer = null;
        m_MineGuild = null;
        m_MineBiddingCost = null;
        m_TipsBtn = null;
        m_BiddingNoteGo = null;
    }

    void OnClickExit()
    {
        if (GameUIManager.instance.IsPanelVisible("lingdi_bidding_time_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("lingdi_bidding_time_panel");
        }
    }

    void OnBiddingBtnClicked()
    {
        // Players with no guild membership get no response at all.
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
            return;
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= ZentaRix.PBGuildPos.eGuildPostLimitNum)
        {
            Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("donthaveextentofpower");
            return;
        }

        GameUIManager.instance.ShowWindow("lingdi_jingjia_panel");
    }

    void OnTipsBtnClick()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("lingdi_jingjia_panel");
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESignInfoUpdate, FlushUI);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEIMBattleStatusUpdate, FlushUI);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESignInfoUpdate, FlushUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEIMBattleStatusUpdate, FlushUI);
            mEveListen = false;
        }
    }

    void FlushUI(ClientEvent cvt)
    {
        SetBiddingTime();
        FlushBiddingList();
    }
    //发送竞价信息
    void SendSignInfoRequest()
    {
        Singleton<CManorManager>.GetInstance().SendRequireSignInfo(true, 0);
        // Schedules the next call of this same method, which forms a loop at the configured
        // interval that only the CancelInvoke in OnClose ends.
        Invoke("SendSignInfoRequest", xyjClient.Setting.BiddingUpateTime);
    }

    void SetBiddingTime()
    {
        if (m_BiddingTimeLab == null)
            return;

        PBBattleType stauts = Singleton<CManorManager>.GetInstance().GetCurProgressStatus();
        if (stauts == PBBattleType.eBattleType_Sign)
        {
            // Only the signing phase runs a countdown; the remaining time is cast to int, which
            // truncates fractional seconds.
            m_LeftCDTime = (int)Singleton<CManorManager>.GetInstance().GetDeltaTimeToEnd();
            OnTimeChanged();
        }
        else if (stauts == PBBattleType.eBattleType_RaceOne ||
                 stauts == PBBattleType.eBattleType_RaceTwo ||
                 stauts == PBBattleType.eBattleType_RaceThree ||
                 stauts == PBBattleType.eBattleType_ActEnd ||
                 stauts == PBBattleType.eBattleType_forceEnd ||
                 stauts == PBBattleType.eBattleType_Idle)
        {
            // The listed race, end and idle phases stop the countdown and show the time-over text.
            // Any status not listed leaves both the label and the countdown as they were.
            m_LeftCDTime = 0;
            m_BiddingTimeLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Bidding_Time"), StringManagerParser.instance().GetStaticStringVal("TimeOver"));
        }
    }

    void OnTimeChanged()
    {
        if (m_BiddingTimeLab == null)
            return;
        // Reached when Update counts down to 0 or when a refresh brings no time left.
        if (m_LeftCDTime <= 0)
        {
            OnTimeCountEnd();
            return;
        }
        string szDescTime = ClientRTextSupport.GetCountDownRTextEx3(m_LeftCDTime);
        m_BiddingTimeLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Bidding_Time"), szDescTime);
    }

    void OnTimeCountEnd()
    {
        if (m_BiddingTimeLab == null)
            return;
        m_BiddingTimeLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Bidding_Time"), StringManagerParser.instance().GetStaticStringVal("TimeOver"));
    }
    void FlushBiddingList()
    {
        List<PBSignCamp> biddingList = Singleton<CManorManager>.GetInstance().GetSortedBiddingList();
        // With no list, neither the rows nor the player's own line are redrawn.
        if (biddingList == null || m_BiddingList == null)
            return;

        m_BiddingList.Clear();
        // Only the row count is passed; each ManorBiddingItem fetches its own entry from the
        // sorted list by index.
        m_BiddingList.AddItem<ManorBiddingItem>(biddingList.Count);

        PBSignCamp mineInfo = Singleton<CManorManager>.GetInstance().GetMyBiddingInfo();
        SetMineBiddingInfo(mineInfo);
    }

    void SetMineBiddingInfo(PBSignCamp mine)
    {
        if (mine == null || mine.apply == null || mine.camp == null)
        {
            // Without a complete own bid (both apply and camp present), the note object is shown
            // and the own-bid labels keep their old text. The activeSelf checks skip redundant
            // SetActive calls.
            if (m_BiddingNoteGo != null && !m_BiddingNoteGo.activeSelf)
                m_BiddingNoteGo.SetActive(true);
            return;
        }
        else
        {
            if (m_BiddingNoteGo != null && m_BiddingNoteGo.activeSelf)
                m_BiddingNoteGo.SetActive(false);
        }
        if (m_MineRank != null)
        {
            int rank = Singleton<CManorManager>.GetInstance().GetMyBiddingRank();
            string szText = StringManagerParser.instance().GetStaticStringVal("Rank_Ranking");
            m_MineRank.text = string.Format(szText, rank);
            Singleton<CManorManager>.GetInstance().SetRankColorLable(m_MineRank, rank);
        }
        if (m_MineServer != null)
        {
            // The server name is looked up by the camp's externGWId divided by ten and cast to
            // int, the same lookup ManorBiddingItem uses.
            m_MineServer.text = Singleton<FenteDex.ServiceManager>.GetInstance().GetServerNameByGWID((int)(mine.camp.externGWId / 10));
        }
        if (m_MineGuild != null)
        {
            m_MineGuild.text = mine.camp.name;
        }
        if (m_MineBiddingCost != null)
        {
            // Prefixes the cost with an inline icon tag in the rich-label markup.
            m_MineBiddingCost.text = "[I=1,34,34]#ui_icon_1:bangpaizijin[/I]" + mine.apply.apply_cost;
        }
    }
}
