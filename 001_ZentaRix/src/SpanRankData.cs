using System.Collections.Generic;
using ZentaRix;

/// <summary>
/// A guild placed in a round of the cross-server guild battle: its result (first, second, third
/// ...), server, guild and leader names.
/// </summary>
public class SpanRankGuildInfo
{
    public EPBRoundResult m_Rank = EPBRoundResult.ERoundResult_None;
    public string m_ServerName = string.Empty;
    public string m_GuildName = string.Empty;
    public string m_LeaderName = string.Empty;
}

/// <summary>
/// One round of the cross-server guild battle ranking (RankNewManager, shown by
/// CSpanBattleRankPanel): the round number and its placed guilds.
/// </summary>
public class SpanRankData
{
    public int m_Round = 0;
    public List<SpanRankGuildInfo> m_GuildList = new List<SpanRankGuildInfo>();

    /// <summary>The guild with that result in this round, or null.</summary>
    public SpanRankGuildInfo GetSpanGuildInfoByRank(EPBRoundResult rank)
    {
        for (int i = 0; i < m_GuildList.Count; ++i)
        {
            if (m_GuildList[i] != null && m_GuildList[i].m_Rank == rank)
            {
                return m_GuildList[i];
            }
        }
        return null;
    }
}
