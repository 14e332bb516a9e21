/*
 * Shows a cross-server ranking board one round at a time: the first, second and third guilds with
 * their server, guild name and leader, plus a round title and a page label. Awake finds every
 * widget by child path once. OnShow and the two arrow buttons each get a round from the
 * RankNewManager singleton and pass it to FlushRoundInfo, which redraws the whole panel. The
 * manager holds which round is current, so the panel keeps no paging state of its own. When the
 * manager reports no rounds, placeholder blocks stand in for the rank blocks.
 */
using UnityEngine;
using FenteDex;
using ZentaRix;

public class CSpanBattleRankPanel : TempPanelBase
{
    /// <summary>
    /// Round title. Its localized format takes the round number as its first argument.
    /// </summary>
    private UILabel m_Title;
    /// <summary>
    /// Each rank has three labels: the server (plain label), then the guild and the leader (rich
    /// labels). The same three repeat for second and third place.
    /// </summary>
    private UILabel m_ChampionServer;
    private NewUIRichLabel m_ChampionGuild;
    private NewUIRichLabel m_ChampionLeader;
    private UILabel m_SecondServer;
    private NewUIRichLabel m_SecondGuild;
    private NewUIRichLabel m_SecondLeader;
    private UILabel m_ThirdServer;
    private NewUIRichLabel m_ThirdGuild;
    private NewUIRichLabel m_ThirdLeader;
    /// <summary>
    /// Arrow buttons that move the manager's current round. If one is not found, it is simply left
    /// unwired.
    /// </summary>
    private UIButton m_LeftBtn;
    private UIButton m_RightBtn;
    private UILabel m_RoundLabel;
    /// <summary>
    /// Rank blocks holding each rank's labels. A block is shown only while its rank has guild data.
    /// </summary>
    private GameObject m_GJObj;
    private GameObject m_YJObj;
    private GameObject m_JJObj;
    /// <summary>
    /// Placeholders under a separate "Tips" root. Each is toggled opposite to its matching rank
    /// block.
    /// </summary>
    private GameObject m_GJNone;
    private GameObject m_YJNone;
    private GameObject m_JJNone;

	/// <summary>
	/// If a child path is not found, that field stays null. Label writes check for null, so a
	/// layout change must keep these paths in step.
	/// </summary>
	void Awake () 
    {
        m_Title = ObjectCommon.GetChildUILabel(this.gameObject, "l1");
        m_ChampionServer = ObjectCommon.GetChildUILabel(this.gameObject, "Tips1/guanjun/l1_1");
        m_ChampionGuild = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, "Tips1/guanjun/l2");
        m_ChampionLeader = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, "Tips1/guanjun/l3");
        m_SecondServer = ObjectCommon.GetChildUILabel(this.gameObject, "Tips1/yajun/l1_1");
        m_SecondGuild = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, "Tips1/yajun/l2");
        m_SecondLeader = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, "Tips1/yajun/l3");
        m_ThirdServer = ObjectCommon.GetChildUILabel(this.gameObject, "Tips1/jijun/l1_1");
        m_ThirdGuild = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, "Tips1/jijun/l2");
        m_ThirdLeader = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, "Tips1/jijun/l3");
        m_LeftBtn = ObjectCommon.GetChildUIButton(this.gameObject, "b_left");
        if (m_LeftBtn != null)
        {
            // Set replaces any click delegates already on the list instead of adding another one.
            EventDelegate.Set(m_LeftBtn.onClick, new EventDelegate.Callback(OnClickLeftBtn));
        }
        m_RightBtn = ObjectCommon.GetChildUIButton(this.gameObject, "b_right");
        if (m_RightBtn != null)
        {
            EventDelegate.Set(m_RightBtn.onClick, new EventDelegate.Callback(OnClickRightBtn));
        }
        m_RoundLabel = ObjectCommon.GetChildUILabel(this.gameObject, "page/Label");
        m_GJObj = ObjectCommon.GetChild(this.gameObject, "Tips1/guanjun", false);
        m_YJObj = ObjectCommon.GetChild(this.gameObject, "Tips1/yajun", false);
        m_JJObj = ObjectCommon.GetChild(this.gameObject, "Tips1/jijun", false);
        m_GJNone = ObjectCommon.GetChild(this.gameObject, "Tips/Tips1", false);
        m_YJNone = ObjectCommon.GetChild(this.gameObject, "Tips/Tips2", false);
        m_JJNone = ObjectCommon.GetChild(this.gameObject, "Tips/Tips3", false);
	}

    /// <summary>
    /// The show parameter is ignored. The round displayed is whatever the manager reports as
    /// current.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SpanRankData data = RankNewManager.GetInstance().GetCurSpanRankRound();
        FlushRoundInfo(data);
    }

    /// <summary>
    /// Drops every widget reference. Only Awake fills them in again.
    /// </summary>
    public override void OnRemove()
    {
        m_Title = null;
        m_ChampionServer = null;
        m_ChampionGuild = null;
        m_ChampionLeader = null;
        m_SecondServer = null;
        m_SecondGuild = null;
        m_SecondLeader = null;
        m_ThirdServer = null;
        m_ThirdGuild = null;
        m_ThirdLeader = null;
        m_LeftBtn = null;
        m_RightBtn = null;
        m_RoundLabel = null;
        m_GJObj = null;
        m_YJObj = null;
        m_JJObj = null;
        m_GJNone = null;
        m_YJNone = null;
        m_JJNone = null;
    }

    public override void OnClose()
    {
    }

    private void OnClickLeftBtn()
    {
        // Passes true here and false for the right button. The manager returns the round that is
        // now current, possibly null, and the panel redraws from it.
        SpanRankData data = RankNewManager.GetInstance().SetCurSpanRankRound(true);
        FlushRoundInfo(data);
    }

    private void OnClickRightBtn()
    {
        SpanRankData data = RankNewManager.GetInstance().SetCurSpanRankRound(false);
        FlushRoundInfo(data);
    }

    /// <summary>
    /// CheckData runs first, so the empty state is applied even when a null round makes this return
    /// early. Each rank block is set opposite to its placeholder, so one of each pair is visible.
    /// Example: a round with first and second place but no third shows two filled blocks and the
    /// third placeholder.
    /// </summary>
    private void FlushRoundInfo(SpanRankData round)
    {
        CheckData();
        if (round == null)
        {
            return;
        }
        if (m_Title != null)
        {
            // The empty state uses this same title key, filling it with 1 instead of a round
            // number.
            string title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankTitle");
            m_Title.text = string.Format(title, round.m_Round);
        }
        // Ranks are looked up by result value, so each missing rank is handled on its own.
        SpanRankGuildInfo guildInfo1 = round.GetSpanGuildInfoByRank(EPBRoundResult.ERoundResult_First);
        if (guildInfo1 != null)
        {
            NGUITools.SetActiveSelf(m_GJObj, true);
            NGUITools.SetActiveSelf(m_GJNone, false);
            if (m_ChampionServer != null)//服务器
            {
                m_ChampionServer.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankServer"), guildInfo1.m_ServerName);
            }
            if (m_ChampionGuild != null)//公会
            {
                m_ChampionGuild.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankGuildName"), guildInfo1.m_GuildName);
            }
            if (m_ChampionLeader != null)//会长
            {
                // The leader format key differs per rank (Fir, Sec, Thi). The server and guild
                // keys are shared by all three ranks.
                m_ChampionLeader.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankGuildLeaderFir"), guildInfo1.m_LeaderName);
            }
        }
        else
        {
            NGUITools.SetActiveSelf(m_GJObj, false);
            NGUITools.SetActiveSelf(m_GJNone, true);
        }
        SpanRankGuildInfo guildInfo2 = round.GetSpanGuildInfoByRank(EPBRoundResult.ERoundResult_Second);
        if (guildInfo2 != null)
        {
            NGUITools.SetActiveSelf(m_YJObj, true);
            NGUITools.SetActiveSelf(m_YJNone, false);
            if (m_SecondServer != null)//服务器
            {
                m_SecondServer.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankServer"), guildInfo2.m_ServerName);
            }
            if (m_SecondGuild != null)//公会
            {
                m_SecondGuild.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankGuildName"), guildInfo2.m_GuildName);
            }
            if (m_SecondLeader != null)//会长
            {
                m_SecondLeader.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankGuildLeaderSec"), guildInfo2.m_LeaderName);
            }
        }
        else
        {
            NGUITools.SetActiveSelf(m_YJObj, false);
            NGUITools.SetActiveSelf(m_YJNone, true);
        }
        SpanRankGuildInfo guildInfo3 = round.GetSpanGuildInfoByRank(EPBRoundResult.ERoundResult_Third);
        if (guildInfo3 != null)
        {
            NGUITools.SetActiveSelf(m_JJObj, true);
            NGUITools.SetActiveSelf(m_JJNone, false);
            if (m_ThirdServer != null)//服务器
            {
                m_ThirdServer.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankServer"), guildInfo3.m_ServerName);
            }
            if (m_ThirdGuild != null)//公会
            {
                m_ThirdGuild.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankGuildName"), guildInfo3.m_GuildName);
            }
            if (m_ThirdLeader != null)//会长
            {
                m_ThirdLeader.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankGuildLeaderThi"), guildInfo3.m_LeaderName);
            }
        }
        else
        {
            NGUITools.SetActiveSelf(m_JJObj, false);
            NGUITools.SetActiveSelf(m_JJNone, true);
        }
        if (m_RoundLabel != null)
        {
            // The manager builds this page text. The panel formats it itself only in the empty
            // state.
            m_RoundLabel.text = RankNewManager.GetInstance().GetPageStr();
        }
    }

    //当前没有数据时显示提示未开启界面
    private void CheckData()
    {
        // Only a count of zero or less changes anything here.
        int count = RankNewManager.GetInstance().GetSpanRankRoundCount();
        if (count <= 0)
        {
            HideContentWhileNoData(true);
        }
    }

    /// <summary>
    /// Switches all three ranks between rank blocks and placeholders together. Text is reset only
    /// when hiding: the page label gets 0 and 0, and the title is formatted for round 1.
    /// </summary>
    private void HideContentWhileNoData(bool bhide)
    {
        NGUITools.SetActiveSelf(m_GJNone, bhide);
        NGUITools.SetActiveSelf(m_YJNone, bhide);
        NGUITools.SetActiveSelf(m_JJNone, bhide);
        NGUITools.SetActiveSelf(m_GJObj, !bhide);
        NGUITools.SetActiveSelf(m_YJObj, !bhide);
        NGUITools.SetActiveSelf(m_JJObj, !bhide);
        if (bhide)
        {
            if (m_RoundLabel != null)
            {
                m_RoundLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankPage"), 0, 0);
            }
            if (m_Title != null)
            {
                string title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SpanRankTitle");
                m_Title.text = string.Format(title, 1);
            }
        }
    }
}
