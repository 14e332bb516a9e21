using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Sheets;
using ZentaRix;

/// <summary>
/// The leaderboards: the layout (RankSetting, the categories and boards of UIRankPanelDev), the
/// board the panel shows (tab, row, scope, rank type; player boards are types 0-98, guild boards
/// 100-198), the lists received per scope and rank type with the player's / guild's own place,
/// and the rounds of the cross-server guild battle ranking (CSpanBattleRankPanel pages through
/// them). GEFlushPlayerInfo (scope, rank type) tells the panel a board is ready.
/// </summary>
public class RankNewManager : Singleton<RankNewManager>
{
    public class RankInfo
    {
        public List<PBMsgRankCharNode> mCharList = new List<PBMsgRankCharNode>();
        public List<PBMsgRankGuildNode> mGuildList = new List<PBMsgRankGuildNode>();
    }

    /// <summary>The player's place on a board, -1 when not ranked.</summary>
    public class RankMineInfo
    {
        public int rankMine = -1;
    }

    /// <summary>The player's guild's place on a board, -1 when not ranked.</summary>
    public class GuildMineInfo
    {
        public int rankMine = -1;
    }

    public static RankClassify RankSetting = new RankClassify();

    public int mTabSelectIndex = 0;
    public int mSelectIndex = 0;
    public int mInnerTabIndex = 0;
    public ERankScope mRankScopeType = ERankScope.ERankScope_Global;
    public ERankType mRankRankType = ERankType.ERank_PlayerBegin;
    public List<RankClassify.RankItemInfo> m_TitleChildList = null;

    public List<PBMsgRankCharNode> mRankPlayerInfos = null;
    public List<PBMsgRankGuildNode> mRankGroupInfos = null;
    public int mRankMine = -1;
    public int mGuildMine = -1;

    private readonly Dictionary<long, RankInfo> mRankInfos = new Dictionary<long, RankInfo>();
    private readonly Dictionary<long, RankMineInfo> mRankMineInfos = new Dictionary<long, RankMineInfo>();
    private readonly Dictionary<long, GuildMineInfo> mGuildMineInfos = new Dictionary<long, GuildMineInfo>();

    private readonly List<SpanRankData> mSpanRankRounds = new List<SpanRankData>();
    private int mCurSpanRankRound = 0;

    private static long Key(ERankScope scope, ERankType type)
    {
        return ((long)scope << 32) | (uint)type;
    }

    public void Init()
    {
        Clear();
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCRank, "rank_config", LoadRankConfig, ClearRankConfig);
    }

    /// <summary>The boards' layout (config rank_config): categories and their boards.</summary>
    private void LoadRankConfig(string xmlText)
    {
        RankClassify setting = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<RankClassify>(xmlText);
        if (setting != null)
        {
            RankSetting = setting;
        }
    }

    private void ClearRankConfig()
    {
        RankSetting = new RankClassify();
    }

    /// <summary>Forgets every received board and the selection (on leaving the game).</summary>
    public void Clear()
    {
        mRankInfos.Clear();
        mRankMineInfos.Clear();
        mGuildMineInfos.Clear();
        mSpanRankRounds.Clear();
        mCurSpanRankRound = 0;
        mTabSelectIndex = 0;
        mSelectIndex = 0;
        mInnerTabIndex = 0;
        mRankScopeType = ERankScope.ERankScope_Global;
        mRankRankType = ERankType.ERank_PlayerBegin;
        m_TitleChildList = null;
        mRankPlayerInfos = null;
        mRankGroupInfos = null;
        mRankMine = -1;
        mGuildMine = -1;
    }

    #region boards
    public RankInfo getRankInfo(ERankScope scope, ERankType type)
    {
        RankInfo info;
        return mRankInfos.TryGetValue(Key(scope, type), out info) ? info : null;
    }

    public RankMineInfo getRankMineInfo(ERankScope scope, ERankType type)
    {
        RankMineInfo info;
        return mRankMineInfos.TryGetValue(Key(scope, type), out info) ? info : null;
    }

    public GuildMineInfo getGuildMineInfo(ERankScope scope, ERankType type)
    {
        GuildMineInfo info;
        return mGuildMineInfos.TryGetValue(Key(scope, type), out info) ? info : null;
    }

    /// <summary>Asks the server for a board; its answer raises GEFlushPlayerInfo (scope, rank type).</summary>
    public void RequireRankList(ERankScope scope, ERankType type)
    {
        T3MsgHandle.MsgNewRank.SendRankInfoRequest(scope, type);
    }

    public void OnCharRankResponse(PBMsgCharRankResponse response)
    {
        RankInfo info = new RankInfo();
        info.mCharList = response.rank_chars;
        OnRankInfo((ERankScope)response.rank_scope, (ERankType)response.rank_ty, info);
    }

    public void OnGuildRankResponse(PBMsgGuildRankResponse response)
    {
        RankInfo info = new RankInfo();
        info.mGuildList = response.rank_guilds;
        OnRankInfo((ERankScope)response.rank_scope, (ERankType)response.rank_ty, info);
    }

    private void OnRankInfo(ERankScope scope, ERankType type, RankInfo info)
    {
        mRankInfos[Key(scope, type)] = info;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushPlayerInfo, scope, type);
    }

    /// <summary>The player's (or, for a guild board, his guild's) place on a board.</summary>
    public void OnRankMine(ERankScope scope, ERankType type, int rankMine, bool guild)
    {
        if (guild)
        {
            GuildMineInfo mine = new GuildMineInfo();
            mine.rankMine = rankMine;
            mGuildMineInfos[Key(scope, type)] = mine;
        }
        else
        {
            RankMineInfo mine = new RankMineInfo();
            mine.rankMine = rankMine;
            mRankMineInfos[Key(scope, type)] = mine;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushPlayerInfo, scope, type);
    }

    /// <summary>The board entry of the layout with that rank type, or null.</summary>
    public RankClassify.RankItemInfo GetRankItemInfoByERankType(ERankType type)
    {
        if (RankSetting == null || RankSetting.RankItemList == null)
        {
            return null;
        }
        for (int i = 0; i < RankSetting.RankItemList.Count; i++)
        {
            RankClassify.RankItem item = RankSetting.RankItemList[i];
            if (item == null || item.RankClassifyList == null)
            {
                continue;
            }
            for (int j = 0; j < item.RankClassifyList.Count; j++)
            {
                RankClassify.RankType category = item.RankClassifyList[j];
                if (category == null || category.RankTypeList == null)
                {
                    continue;
                }
                for (int k = 0; k < category.RankTypeList.Count; k++)
                {
                    if (category.RankTypeList[k] != null && category.RankTypeList[k].Id == (int)type)
                    {
                        return category.RankTypeList[k];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The reward table of a board in a scope: the board entry names one RankRewardSheet per scope
    /// (RewardSheetNames, indexed by ERankScope); null when it names none.
    /// </summary>
    public RankRewardSheet GetNewRankRewardSheet(ERankScope scope, ERankType type)
    {
        RankClassify.RankItemInfo info = GetRankItemInfoByERankType(type);
        int index = (int)scope;
        if (info == null || info.RewardSheetNames == null || index < 0 || index >= info.RewardSheetNames.Count)
        {
            return null;
        }
        if (string.IsNullOrEmpty(info.RewardSheetNames[index]))
        {
            return null;
        }
        return Singleton<SheetManager>.GetInstance().GetSheetByName(info.RewardSheetNames[index]) as RankRewardSheet;
    }
    #endregion

    #region cross-server guild battle rounds
    /// <summary>
    /// Asks for the cross-server guild battle ranking. No message of this protocol carries it, so
    /// the rounds already held are kept and the page is put back on the latest round.
    /// </summary>
    public void RequestSpanRankData()
    {
        mCurSpanRankRound = mSpanRankRounds.Count > 0 ? mSpanRankRounds.Count - 1 : 0;
    }

    public int GetSpanRankRoundCount()
    {
        return mSpanRankRounds.Count;
    }

    public SpanRankData GetCurSpanRankRound()
    {
        if (mCurSpanRankRound < 0 || mCurSpanRankRound >= mSpanRankRounds.Count)
        {
            return null;
        }
        return mSpanRankRounds[mCurSpanRankRound];
    }

    /// <summary>Steps one round left (earlier) or right (later), staying inside the rounds held.</summary>
    public SpanRankData SetCurSpanRankRound(bool left)
    {
        int next = left ? mCurSpanRankRound - 1 : mCurSpanRankRound + 1;
        if (next >= 0 && next < mSpanRankRounds.Count)
        {
            mCurSpanRankRound = next;
        }
        return GetCurSpanRankRound();
    }

    /// <summary>"current/total", one-based; "0/0" when no round is held.</summary>
    public string GetPageStr()
    {
        if (mSpanRankRounds.Count == 0)
        {
            return "0/0";
        }
        return string.Format("{0}/{1}", mCurSpanRankRound + 1, mSpanRankRounds.Count);
    }
    #endregion
}
