/// <summary>
/// One row of the guild boss damage ranking (from PBWildBossRankInfo), as MsgGuild passes it with
/// GEGuildBossListChange (a list) and GEGuildBossPlayerDamageChange (the user's own row).
/// </summary>
public class WildBossData
{
    public string playerName = string.Empty;
    public uint playerDamage;
    /// <summary>The rank in the list (1 is first), not a damage value.</summary>
    public uint playerHurt;
}
