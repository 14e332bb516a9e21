using System;
using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// The player's guild ("group") as seen from shops, messages and the members panel: its level,
/// the recruiting call, and system texts put into the guild and universe chat windows.
/// </summary>
public class GroupManager : Singleton<GroupManager>
{
    /// <summary>Cost paid for the last recruiting call (checked by the panel before calling).</summary>
    public int mLastRecruitCost;

    public void Clear()
    {
        mLastRecruitCost = 0;
    }

    /// <summary>Level of the player's guild, 0 without one.</summary>
    public int getGroupLevel()
    {
        PBGuildSummary summary = Singleton<GuildManager>.GetInstance().m_MyGuildSummary;
        return summary == null ? 0 : summary.guild_level;
    }

    /// <summary>Posts the guild's recruiting call, advertising its manifesto.</summary>
    public void Recruit(int cost)
    {
        mLastRecruitCost = cost;
        PBGuildSummary summary = Singleton<GuildManager>.GetInstance().m_MyGuildSummary;
        T3MsgHandle.MsgGuild.SendGuildRecruitAdRequest(summary == null ? string.Empty : summary.manifesto);
    }

    /// <summary>Shows a system text in the guild chat window.</summary>
    public void sendMsgToGuildIU(string text)
    {
        Singleton<ChatManager>.GetInstance().SendNewChatToWindow(TChatChannel.guild, 0, string.Empty, text);
    }

    /// <summary>Shows a system text in the universe (world) chat window.</summary>
    public void sendMsgToUniverseIU(string text)
    {
        Singleton<ChatManager>.GetInstance().SendNewChatToWindow(TChatChannel.universe, 0, string.Empty, text);
    }
}
