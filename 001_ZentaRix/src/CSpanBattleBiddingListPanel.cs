/*
 * Shows the cross-server bidding countdown, the sorted list of guild bids and the player's guild's
 * own entry, all read from CrossGroupManager. OnShow subscribes FlushUI to GESignInfoUpdate and
 * draws once. Each flush resets the countdown from the manager and rebuilds the list, whose rows
 * fill themselves from the same sorted list. Update then counts the seconds down locally until
 * zero. OnClose stops the countdown and unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;
using T3StringManager;

/// <summary>
/// 跨服战竞价排行 (new_bidding_time_panel, opened by the guild activities' bidding button of the
/// cross-server battle after it asked CrossGroupManager for the sign info): the time left to bid,
/// the guilds' bids as CrossGroupManager sorts them, and the player's guild's own standing.
/// </summary>
public class CSpanBattleBiddingListPanel : GameUIPanelBase
{
    public ExUIButton m_ExitBtn;
    public UILabel m_BiddingTimeLab;
    public UIListView m_BiddingList;
    public UILabel m_MineRank;
    public UILabel m_MineServer;
    public UILabel m_MineGuild;
    public ExUIRichLabel m_MineBiddingCost;
    public GameObject m_BiddingNoteGo;

    /// <summary>
    /// Seconds left to bid; Update only ticks while this is positive.
    /// </summary>
    int m_LeftCDTime = 0;
    /// <summary>
    /// Seconds gathered since the last tick, not a start time.
    /// </summary>
    float m_StartTime = 0f;

    void Update()
    {
        if (m_LeftCDTime <= 0)
            return;

        // The accumulator is reset to zero rather than reduced by one second, so with 0.3 s frames
        // a tick comes at 1.2 s.
        m_StartTime += Time.deltaTime;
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
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESignInfoUpdate, FlushUI);
        FlushUI(null);
    }

    public override void OnClose()
    {
        m_LeftCDTime = 0;
        m_StartTime = 0f;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESignInfoUpdate, FlushUI);
    }

    public override void OnRemove()
    {
        m_ExitBtn = null;
        m_BiddingTimeLab = null;
        m_BiddingList = null;
        m_MineRank = null;
        m_MineServer = null;
        m_MineGuild = null;
        m_MineBiddingCost = null;
        m_BiddingNoteGo = null;
    }

    void OnClickExit()
    {
        GameUIManager.instance.CloseWindowToRollback("new_bidding_time_panel");
    }

    void FlushUI(ClientEvent cvt)
    {
        SetBiddingTime();
        FlushBiddingList();
    }

    void SetBiddingTime()
    {
        // The sign-up stage counts down to its end; any later stage shows the time-over text.
        bool isSign = Singleton<CrossGroupManager>.GetInstance().GetCurProgressStatus() == ProgressStatus.enSign;
        // GetDeltaTimeToEnd is cut to whole seconds. Outside the sign stage the count is 0, which
        // shows TimeOver and keeps Update idle.
        m_LeftCDTime = isSign ? (int)Singleton<CrossGroupManager>.GetInstance().GetDeltaTimeToEnd() : 0;
        OnTimeChanged();
    }

    void OnTimeChanged()
    {
        if (m_BiddingTimeLab == null)
            return;
        string szDescTime = m_LeftCDTime <= 0 ? StringManagerParser.instance().GetStaticStringVal("TimeOver") : ClientRTextSupport.GetCountDownRTextEx3(m_LeftCDTime);
        m_BiddingTimeLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Bidding_Time"), szDescTime);
    }

    void FlushBiddingList()
    {
        List<PBSignCamp> biddingList = Singleton<CrossGroupManager>.GetInstance().GetSortedBiddingList();
        if (biddingList == null || m_BiddingList == null)
            return;

        // The list view gets one row per entry, and each CSpanBattleBiddingItem reads its entry by
        // index from the same sorted list.
        m_BiddingList.Clear();
        m_BiddingList.AddItem<CSpanBattleBiddingItem>(biddingList.Count);

        SetMineBiddingInfo(Singleton<CrossGroupManager>.GetInstance().GetMyBiddingInfo());
    }

    void SetMineBiddingInfo(PBSignCamp mine)
    {
        // The note shows while the player's guild has no bid.
        bool noBid = mine == null || mine.apply == null || mine.camp == null;
        if (m_BiddingNoteGo != null)
            m_BiddingNoteGo.SetActive(noBid);
        // Without a bid, the player's-guild labels keep their earlier text, which OnReflectionInit
        // starts as empty.
        if (noBid)
            return;

        if (m_MineRank != null)
        {
            // Here both the text and the colour use the rank the manager reports for the player's
            // guild.
            int rank = Singleton<CrossGroupManager>.GetInstance().GetMyBiddingRank();
            m_MineRank.text = string.Format(StringManagerParser.instance().GetStaticStringVal("Rank_Ranking"), rank);
            Singleton<CrossGroupManager>.GetInstance().SetRankColorLable(m_MineRank, rank);
        }
        if (m_MineServer != null)
            m_MineServer.text = Singleton<ServiceManager>.GetInstance().GetServerNameByGWID((int)(mine.camp.externGWId / 10));
        if (m_MineGuild != null)
            m_MineGuild.text = mine.camp.name;
        if (m_MineBiddingCost != null)
            m_MineBiddingCost.text = "[I=1,34,34]#ui_icon_1:bangpaizijin[/I]" + mine.apply.apply_cost;
    }
}
