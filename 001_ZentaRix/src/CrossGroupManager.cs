/*
 * Keeps the client-side state of the cross-server guild battle. It loads the bet and reward XML
 * configs through the config loader and stores what server messages deliver: match status, sign-up
 * bidding, current and past rounds, live member sync, bet rankings and end-of-battle rewards. UI
 * code then queries that stored state. Incoming messages enter through the public Impulse and
 * On...Response methods, which reject null, check ret_code where present, and pass the data to
 * private Update methods; these replace the cached fields and raise a ClientEvent so listeners
 * refresh. Outgoing requests are direct pass-throughs to MsgGroupWar, and Free together with
 * ClearAllCrossData drops the cached battle data.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Common;
using FenteDex;
using T3StringManager;

/// <summary>
/// 缩写全称: Span(XX) Immediate Battle;
/// 中文名称: 异服务器非即时帮战;
/// 目前(2018/2/5日)业务逻辑和即时帮战完全一样, 可以理解为跨服帮战, 俗称跨战;
/// 相关缩写命名示例: SpanImBattle;
/// </summary>
public class CrossGroupManager : Singleton<CrossGroupManager>
{
    /// <summary>
    /// 击杀排行榜默认取前64名
    /// </summary>
    const int MAX_TEAM = 64;
    int mBiddingRank;
    /// <summary>
    /// Parsed bet config; GetBetByIndex and GetBetIndexByNum map bet levels to amounts through its
    /// bet_list, and it stays null until LoadBattleBetConfig succeeds or after ClearConfig.
    /// </summary>
    ZentaRix.PBBattleBetCfg mBattleBetConfig;
    /// <summary>
    /// Only basic.win_score is read from it here, by GetMaxBattleScore.
    /// </summary>
    ZentaRix.PBConfigSpimDg mBattleRewardConfig; // 战斗结束的奖励配置数据

    /// <summary>
    /// -1 means no round is selected; Free puts it back to -1.
    /// </summary>
    public int mCurSelectRound = -1;
    /// <summary>
    /// Latest match snapshot; its match_status drives GetCurProgressStatus and the state tip, and
    /// null means no match is known yet.
    /// </summary>
    ZentaRix.PBMatchBasic mCurSpanImBattle;
    /// <summary>
    /// This guild's own sign-up entry from the last successful sign-info response; cleared by
    /// ClearSignData.
    /// </summary>
    ZentaRix.PBSignCamp mMySignCamp;
    /// <summary>
    /// Bidding list taken by reference from the sign info and kept sorted by CompareByBidding.
    /// </summary>
    List<ZentaRix.PBSignCamp> mCurSpanBiddingList;
    /// <summary>
    /// Remaining-time value copied from the last sign info; the same value is also sent as the
    /// GESignInfoUpdate event parameter.
    /// </summary>
    uint mDeltaTimeToEnd;
    /// <summary>
    /// Last end-of-battle payload; set by UpdateIMBattleRewardInfo and nulled by Free.
    /// </summary>
    ZentaRix.PBImpBattleEnd mCurBattleReward;
    /// <summary>
    /// Latest member sync; the order of members is taken as the kill rank, with index 0 being rank
    /// 1 in GetCurMyKillData.
    /// </summary>
    ZentaRix.PBIMBattleMemberSync mCurBattleMemberData;
    /// <summary>
    /// Rebuilt on every member sync with the members whose camp_id differs from the local player's;
    /// it stays empty when the local player is not in the sync.
    /// </summary>
    public List<ZentaRix.PBMemberSync> mEnemyMemberList;
    /// <summary>
    /// Bet ranking per guild, searched by guild_id.
    /// </summary>
    List<ZentaRix.PBSpanbtlBetData> mBetBattleRankList;
    /// <summary>
    /// The local player's bets, keyed by the pair round_index and guild_id.
    /// </summary>
    List<ZentaRix.PBBetCharInfo> mMyBetBattleList;

    /// <summary>
    /// Local player's area_score from the previous sync, used to compute the floating score gain on
    /// the next sync; ClearRaceData resets it to 0.
    /// </summary>
    float mCurBattleScore;
    ZentaRix.PBRound mCurPBRound; //当前轮的信息
    List<ZentaRix.PBRound> mHistoryBattleList; //历史记录列表
    /// <summary>
    /// 单次战斗的id;
    /// </summary>
    UInt64 mBattleID;
    /// <summary>
    /// 阵营值变化 reason=1 EMemberStatusReason_JoinIn有效
    /// </summary>
    public int mBattleCampValue;
    /// <summary>
    /// 是否从菜单栏跳转到战斗列表
    /// </summary>
    public bool mIsGoBattleList;

    /// <summary>
    /// Registers both config loaders; each one is paired with ClearConfig, so clearing either
    /// config drops both cached configs.
    /// </summary>
    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eBattleBetConfig, "battle_bet_config", LoadBattleBetConfig, ClearConfig);
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eBattleRewardConfig, "span_battle_reward_config", LoadBattleRewardConfig, ClearConfig);
    }

    public void ClearConfig()
    {
        mBattleBetConfig = null;
        mBattleRewardConfig = null;
    }

    /// <summary>
    /// Resets match-level fields and then the sign and race data; the loaded configs survive
    /// because only ClearConfig drops them.
    /// </summary>
    public void Free()
    {
        mCurSpanImBattle = null;
        mCurBattleReward = null;
        mCurSelectRound = -1;
        mBattleID = 0;
        mIsGoBattleList = false;
        if (mCurSpanBiddingList != null)
        {
            // Clear empties the list object before the reference is dropped, so a caller still
            // holding the list from GetSortedBiddingList sees it empty.
            mCurSpanBiddingList.Clear();
            mCurSpanBiddingList = null;
        }
        ClearAllCrossData();
    }
    /// <summary>
    /// Parses the bet config XML; an empty string returns early and keeps the previous value, and a
    /// parse failure is only logged, so the assignment is skipped.
    /// </summary>
    void LoadBattleBetConfig(string bytes)
    {
        if (string.IsNullOrEmpty(bytes))
        {
            return;
        }
        try
        {
            mBattleBetConfig = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBBattleBetCfg>(bytes);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogWarning(ex.ToString());
        }
    }
    /// <summary>
    /// Same pattern as LoadBattleBetConfig, for the reward config.
    /// </summary>
    void LoadBattleRewardConfig(string bytes)
    {
        if (string.IsNullOrEmpty(bytes))
        {
            return;
        }
        try
        {
            mBattleRewardConfig = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBConfigSpimDg>(bytes);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogWarning(ex.ToString());
        }
    }

    /// <summary>
    /// 获取当前状态
    /// </summary>
    /// <returns></returns>
    public ProgressStatus GetCurProgressStatus()
    {
        // Without a match snapshot the status is enInvalid; otherwise match_status is cast
        // straight to ProgressStatus, so the server value must follow the enum's numbering.
        if (mCurSpanImBattle == null)
        {
            return ProgressStatus.enInvalid;
        }

        return (ProgressStatus)(mCurSpanImBattle.match_status);
    }
    /// <summary>
    /// 获取我的竞价
    /// </summary>
    /// <returns></returns>
    public ZentaRix.PBSignCamp GetMyBiddingInfo()
    {
        return mMySignCamp;
    }
    /// <summary>
    /// 获取公会的排名
    /// </summary>
    /// <returns></returns>
    public int GetMyBiddingRank()
    {
        // 0 stands for no rank when this guild has no sign-up entry yet.
        if (mMySignCamp == null)
        {
            return 0;
        }
        return mMySignCamp.rank;
    }

    public uint GetDeltaTimeToEnd()
    {
        return mDeltaTimeToEnd;
    }

    public ZentaRix.PBRound GetCurRound()
    {
        return mCurPBRound;
    }
    public ZentaRix.PBMatchBasic GetMatchBasic()
    {
        return mCurSpanImBattle;
    }

    public List<ZentaRix.PBRound> GetHistoryBattleList()
    {
        return mHistoryBattleList;
    }

    //是否可以进入战斗列表
    public bool CanEnterBattleList()
    {
        if (mCurSpanImBattle == null)
        {
            return false;
        }

        // Entry is blocked only while match_id still equals origin_match_id and server time is
        // before race_start_time. Example: ids 7 and 7 with the current time before the start
        // returns false; ids 8 and 7 return true at any time.
        if (mCurSpanImBattle.match_id == mCurSpanImBattle.origin_match_id && ClientCommon.GetServerCurTime() < mCurSpanImBattle.race_start_time)
        {
            return false;
        }
        return true;
    }
    //获取我的战斗
    public ZentaRix.PBBattle GetMyBattleInfo()
    {
        // Scans the current round for the battle in which the local guild (m_MyGuildID) owns
        // camp_a or camp_b; returns the first match, or null when no round or battle list exists.
        if (mCurPBRound == null || mCurPBRound.battle_list == null)
        {
            return null;
        }

        ulong iuid = Singleton<GuildManager>.GetInstance().m_MyGuildID;
        ZentaRix.PBBattle battle = null;
        for (int i = 0; i < mCurPBRound.battle_list.Count; i++)
        {
            battle = mCurPBRound.battle_list[i];
            if (battle == null)
            {
                continue;
            }
            if (IsMyBattle(battle, iuid))
            {
                return battle;
            }
        }
        return null;
    }

    /// <summary>
    /// Checks camp_a first and returns at once on a match, then falls back to camp_b.
    /// </summary>
    bool IsMyBattle(ZentaRix.PBBattle battle, UInt64 iuID)
    {
        bool isMyCamp = false;
        if (battle == null)
        {
            return false;
        }

        isMyCamp = IsMyBattleCamp(battle.camp_a, iuID);
        if (isMyCamp)
        {
            return isMyCamp;
        }

        isMyCamp = IsMyBattleCamp(battle.camp_b, iuID);

        return isMyCamp;
    }
    //判断是否是攻方防方
    public bool IsMyBattleCamp(ZentaRix.PBBattleCamp battleCamp, UInt64 iuID)
    {
        // iuID is unsigned, so this rejects only 0: a player without a guild owns no camp.
        if (battleCamp == null || battleCamp.camp == null || iuID <= 0)
        {
            return false;
        }
        //内部ID等于外部ID为方
        if (battleCamp.camp.externId == iuID)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取我的战斗数据(即时帮战中的个人战斗信息 通过状态委派)
    /// </summary>
    /// <returns></returns>
    public ZentaRix.PBMemberSync GetMyBattleMemberInfo()
    {
        // Finds the local character in the last member sync by RoleID; returns null without sync
        // data, without a selected character, or when the role is absent.
        if (mCurBattleMemberData == null || mCurBattleMemberData.members == null)
        {
            return null;
        }

        CharSummary charSummary = Singleton<GameClient>.GetInstance().GetSelectChar();
        if (charSummary == null)
        {
            return null;
        }

        for (int i = 0; i < mCurBattleMemberData.members.Count; i++)
        {
            if (mCurBattleMemberData.members[i] == null)
            {
                continue;
            }
            if (mCurBattleMemberData.members[i].role_id == charSummary.RoleID)
            {
                return mCurBattleMemberData.members[i];
            }
        }
        return null;
    }

    public ZentaRix.PBImpBattleEnd GetCurBattleRewardInfo()
    {
        return mCurBattleReward;
    }

    /// <summary>
    /// Same lookup as GetMyBattleMemberInfo, but it also writes the 1-based list position to
    /// myRank, which stays unchanged when nothing is found. Example: a match at index 2 gives
    /// myRank 3.
    /// </summary>
    public ZentaRix.PBMemberSync GetCurMyKillData(ref int myRank)
    {
        if (mCurBattleMemberData == null || mCurBattleMemberData.members == null)
        {
            return null;
        }

        CharSummary charSummary = Singleton<GameClient>.GetInstance().GetSelectChar();
        if (charSummary == null)
        {
            return null;
        }

        for (int i = 0; i < mCurBattleMemberData.members.Count; i++)
        {
            if (mCurBattleMemberData.members[i] == null)
            {
                continue;
            }
            if (mCurBattleMemberData.members[i].role_id == charSummary.RoleID)
            {
                myRank = i + 1;
                return mCurBattleMemberData.members[i];
            }
        }
        return null;
    }
    //3 蓝方
    public bool IsBlueKillCamp(int campID)
    {
        // Only camp id 3 counts as the blue side; every other value returns false.
        if (campID == 3)
        {
            return true;
        }
        return false;
    }

    public List<ZentaRix.PBMemberSync> GetCurKillRankList()
    {
        if (mCurBattleMemberData == null)
        {
            return null;
        }

        // Returns the sync's own list, not a copy.
        return mCurBattleMemberData.members;
    }

    public List<ZentaRix.PBIMBattleCampInfo> GetCampScoreList()
    {
        if (mCurBattleMemberData == null)
        {
            return null;
        }

        return mCurBattleMemberData.camps;
    }

    public ZentaRix.PBMemberSync GetKillRankMemberByIndex(int index)
    {
        if (mCurBattleMemberData == null || mCurBattleMemberData.members == null)
        {
            return null;
        }

        // Out-of-range indexes, negatives included, return null instead of throwing.
        if (index < 0 || index >= mCurBattleMemberData.members.Count)
        {
            return null;
        }

        return mCurBattleMemberData.members[index];
    }

    /// <summary>
    /// 获取下注排行榜
    /// </summary>
    /// <returns></returns>
    public List<ZentaRix.PBSpanbtlBetData> GetBetRankList()
    {
        return mBetBattleRankList;
    }

    /// <summary>
    /// 获取自己在下注排行榜的数据
    /// </summary>
    /// <returns></returns>
    public ZentaRix.PBSpanbtlBetData GetMyBetData()
    {
        if (mBetBattleRankList == null)
        {
            return null;
        }

        // Linear scan for the entry whose guild_id equals the local guild id; the first match
        // wins.
        for (int i = 0; i < mBetBattleRankList.Count; i++)
        {
            if (mBetBattleRankList[i] == null)
            {
                continue;
            }
            if (Singleton<GuildManager>.GetInstance().m_MyGuildID == mBetBattleRankList[i].guild_id)
            {
                return mBetBattleRankList[i];
            }
        }
        return null;
    }

    public ZentaRix.PBBattleBetCfg GetBetConfigData()
    {
        return mBattleBetConfig;
    }
    /// <summary>
    /// Maps a bet level to its amount (byb_val); the first entry with that bet_lv wins, and 0 is
    /// returned when the config or the level is missing.
    /// </summary>
    public int GetBetByIndex(int index)
    {
        if (mBattleBetConfig == null || mBattleBetConfig.bet_list == null)
        {
            return 0;
        }

        for (int i = 0; i < mBattleBetConfig.bet_list.Count; i++)
        {
            if (mBattleBetConfig.bet_list[i] == null)
            {
                continue;
            }
            if (mBattleBetConfig.bet_list[i].bet_lv == index)
            {
                return mBattleBetConfig.bet_list[i].byb_val;
            }
        }

        return 0;
    }
    /// <summary>
    /// Reverse of GetBetByIndex, from amount to level; an amount not in the table also yields 0.
    /// </summary>
    public int GetBetIndexByNum(int num)
    {
        if (mBattleBetConfig == null || mBattleBetConfig.bet_list == null)
        {
            return 0;
        }

        for (int i = 0; i < mBattleBetConfig.bet_list.Count; i++)
        {
            if (mBattleBetConfig.bet_list[i] == null)
            {
                continue;
            }
            if (mBattleBetConfig.bet_list[i].byb_val == num)
            {
                return mBattleBetConfig.bet_list[i].bet_lv;
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the first ranking entry with the given guild_id, or null.
    /// </summary>
    public ZentaRix.PBSpanbtlBetData GetBetRankDataByID(ulong id)
    {
        if (mBetBattleRankList == null)
        {
            return null;
        }

        for (int i = 0; i < mBetBattleRankList.Count; i++)
        {
            if (mBetBattleRankList[i] == null)
            {
                continue;
            }
            if (mBetBattleRankList[i].guild_id == id)
            {
                return mBetBattleRankList[i];
            }
        }
        return null;
    }

    public ZentaRix.PBBetCharInfo GetBetData(int roundIndex, ulong guildID)
    {
        if (mMyBetBattleList == null)
        {
            return null;
        }

        // A bet is identified by round index and guild id together; both must match.
        for (int i = 0; i < mMyBetBattleList.Count; i++)
        {
            if (mMyBetBattleList[i] == null)
            {
                continue;
            }
            if (mMyBetBattleList[i].round_index == roundIndex && mMyBetBattleList[i].guild_id == guildID)
            {
                return mMyBetBattleList[i];
            }
        }
        return null;
    }

    #region 获得配置文件
    //获取积分胜利的阈值(积分达到此项则战斗胜利)
    public int GetMaxBattleScore()
    {
        // Returns 0 until the reward config and its basic section have been loaded.
        if (mBattleRewardConfig == null || mBattleRewardConfig.basic == null)
        {
            return 0;
        }
        return mBattleRewardConfig.basic.win_score;
    }
    #endregion

    #region 更新数据
    public void ClearAllCrossData()
    {
        // Drops sign data first and race data second; configs and the match snapshot are left in
        // place.
        ClearSignData();
        ClearRaceData();
    }

    void UpdateSpanBattleBasic(ZentaRix.PBMatchBasic pbSpanImBattle)
    {
        if (pbSpanImBattle == null)
        {
            return;
        }
        // The state tip is updated before the snapshot is replaced, and the status event is raised
        // after it, so listeners read the new snapshot.
        PushStateTipInfo(pbSpanImBattle);

        mCurSpanImBattle = pbSpanImBattle;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEIMBattleStatusUpdate);     //战斗状态改变
    }

    //Tips通知
    void PushStateTipInfo(ZentaRix.PBMatchBasic pbSpanImBattle)
    {
        if (pbSpanImBattle == null)
        {
            return;
        }

        ProgressStatus status = (ProgressStatus)pbSpanImBattle.match_status;
        // The cross-group state tip is switched on only in the sign and race phases and switched
        // off for every other status.
        if (status == ProgressStatus.enSign || status == ProgressStatus.enRace)
        {
            Singleton<StateTipManager>.GetInstance().ChangeState(true, StateTipType.CrossGroupBattle, StateTipStatus.Open, 0);
        }
        else
        {
            Singleton<StateTipManager>.GetInstance().ChangeState(false, StateTipType.CrossGroupBattle, StateTipStatus.Open, 0);
        }
    }

    void ClearSignData()
    {
        mMySignCamp = null;
    }
    void ClearRaceData()
    {
        // Resets all in-battle and bet data; lists are cleared before their references are
        // dropped, so anyone still holding them sees them emptied.
        mCurPBRound = null;
        mBattleCampValue = 0;
        mCurBattleMemberData = null;
        mEnemyMemberList = null;
        mCurBattleScore = 0.0f;
        if (mHistoryBattleList != null)
        {
            mHistoryBattleList.Clear();
            mHistoryBattleList = null;
        }
        if (mBetBattleRankList != null)
        {
            mBetBattleRankList.Clear();
            mBetBattleRankList = null;
        }
        if (mMyBetBattleList != null)
        {
            mMyBetBattleList.Clear();
            mMyBetBattleList = null;
        }
    }

    void UpdateSignInfoData(ZentaRix.PBSignInfo pbSignInfo)
    {
        if (pbSignInfo == null)
        {
            return;
        }
        // The received list is kept by reference and sorted in place.
        mCurSpanBiddingList = pbSignInfo.sign_list;
        if (mCurSpanBiddingList != null)
        {
            mCurSpanBiddingList.Sort(CompareByBidding);
        }
        mDeltaTimeToEnd = pbSignInfo.delta_time_to_end;
        // The event parameter is added only when AddEvent returns an event object.
        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESignInfoUpdate);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(pbSignInfo.delta_time_to_end);
        }
    }

    /// <summary>
    /// 获取排序的竞价排行
    /// </summary>
    /// <returns></returns>
    public List<ZentaRix.PBSignCamp> GetSortedBiddingList()
    {
        if (mCurSpanBiddingList == null)
        {
            return null;
        }
        // Sorts again on every call, so entries changed in place since the last update are
        // reordered before the stored list itself is returned.
        mCurSpanBiddingList.Sort(CompareByBidding);
        return mCurSpanBiddingList;
    }

    int CompareByBidding(ZentaRix.PBSignCamp x, ZentaRix.PBSignCamp y)
    {
        int result = 0;
        // Any pair with a missing entry or a missing apply compares as equal.
        if (x == null || x.apply == null || y == null || y.apply == null)
        {
            return 0;
        }

        // Higher apply_cost comes first, and on equal cost the earlier apply_time does. Example:
        // costs 500 and 300 put 500 first; two 500 bids at times 10 and 20 put the time-10 bid
        // first.
        result = y.apply.apply_cost.CompareTo(x.apply.apply_cost);
        if (result == 0)
        {
            result = x.apply.apply_time.CompareTo(y.apply.apply_time);
        }

        return result;
    }

    void UpdateRoundData(ZentaRix.PBRound pbRound, List<ZentaRix.PBRound> roundlist)
    {
        // A null current round is ignored entirely, so the history is not replaced either.
        if (pbRound == null)
        {
            return;
        }
        mCurPBRound = pbRound;
        mHistoryBattleList = roundlist;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMatchRoundUpdate);
    }

    void UpdateIMBattleRewardInfo(ZentaRix.PBImpBattleEnd pbImpBattleEnd)
    {
        if (pbImpBattleEnd == null)
        {
            return;
        }
        mCurBattleReward = pbImpBattleEnd;

        // Hides the active panels, asks for the summary panel through a GEUIOPEN event that
        // carries its name, then rolls back the melee battle panel.
        GameUIManager.instance.HideAllActivePanel(false);
        ClientEvent clientEvent1 = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIOPEN);
        if (clientEvent1 != null)
        {
            clientEvent1.AddParameter("bangpai_summary_panel");
        }

        GameUIManager.instance.CloseWindowToRollback("melee_battle_panel");
    }

    void UpdateIMBattleMemberSync(ZentaRix.PBIMBattleMemberSync pbMemberSync)
    {
        if (pbMemberSync == null)
        {
            return;
        }
        //存储成员数据
        mCurBattleMemberData = pbMemberSync;

        //存储阵营信息
        ZentaRix.PBMemberSync mine = GetMyBattleMemberInfo();
        if (mine != null)
        {
            mBattleCampValue = mine.camp_id;
        }

        // Flags the entity manager to refresh player names after each member sync.
        Singleton<EntityManager>.GetInstance().needFlushPlayerName = true;

        //飘字数据处理
        int myRank = 0;
        ZentaRix.PBMemberSync myKill = GetCurMyKillData(ref myRank);
        if (myKill != null)
        {
            // The floating prompt appears only when area_score rose. Example: stored 120 and new
            // 150 formats the string with 30; a drop or no change shows nothing, yet the stored
            // score still follows the new value.
            if (myKill.area_score - mCurBattleScore > 0)
            {
                string content = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Add_Score"), myKill.area_score - mCurBattleScore);
                content = string.Format("[b]{0}[/b]", content);
                Singleton<MessagePromptMgr>.GetInstance().AddMessagePrompt(content, "AddScore", null, null, EmMessagePopType.EmDonotAffectOthers, 0.8f);
            }

            // Records the new score as the baseline for the next sync's difference.
            Singleton<CrossGroupManager>.GetInstance().mCurBattleScore = myKill.area_score;
        }

        // The enemy list object is reused across syncs, so references taken earlier see it
        // refilled.
        if (mEnemyMemberList == null)
        {
            mEnemyMemberList = new List<ZentaRix.PBMemberSync>();
        }
        else
        {
            mEnemyMemberList.Clear();
        }

        // Without a local entry no enemies are collected and the list stays empty.
        if (mine != null && pbMemberSync.members != null)
        {
            for (int i = 0; i < pbMemberSync.members.Count; i++)
            {
                if (pbMemberSync.members[i] == null)
                {
                    continue;
                }
                if (pbMemberSync.members[i].camp_id != mine.camp_id)
                {
                    mEnemyMemberList.Add(pbMemberSync.members[i]);
                }
            }
        }

        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEIMBattleMemberSync);
    }

    void UpdateBetInfo(ZentaRix.PBSpanbtlBetInfoResponse response)
    {
        if (response == null)
        {
            return;
        }
        // Both bet lists are replaced by the response's lists as they are, and then the bet info
        // event is raised.
        mBetBattleRankList = response.bet_battle;
        mMyBetBattleList = response.bet_charinfo;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.emEvent_CrossGroup_BetInfo);
    }
    #endregion

    #region 接收数据
    public bool ImpulseSpanImBattle(ZentaRix.PBMatchBasic pbSpanImBattle)
    {
        // Null snapshots are rejected with false; otherwise the snapshot is applied and the call
        // returns true.
        if (pbSpanImBattle == null)
        {
            return false;
        }

        UpdateSpanBattleBasic(pbSpanImBattle);
        return true;
    }

    /// <summary>
    /// 发送跨战状态请求
    /// </summary>
    public void SendSpanBattleRequest()
    {
        T3MsgHandle.MsgGroupWar.SendSpanBattleRequest();
    }

    /// <summary>
    /// 发送竞价信息请求
    /// </summary>
    public void SendSignInfoRequest(bool force)
    {
        T3MsgHandle.MsgGroupWar.SendSignInfoRequest(force);
    }

    /// <summary>
    /// 接收竞价信息响应
    /// </summary>
    /// <param name="signInfo"></param>
    /// <returns></returns>
    public bool OnSignInfoResponse(ZentaRix.PBResponseSignInfo signInfo)
    {
        if (signInfo == null)
        {
            return false;
        }

        // Only ret_code 1 counts as success; any other code is shown through MessageCodeMgr as its
        // decimal string, and no state changes.
        if (signInfo.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(signInfo.ret_code.ToString());
            return false;
        }

        // On success, guild money, the own sign-up entry and the sign info are applied in that
        // order; a null sign_info leaves the bidding list and remaining time unchanged.
        Singleton<GuildManager>.GetInstance().SetGuildMoney(signInfo.guild_money);
        mMySignCamp = signInfo.my_guild;
        UpdateSignInfoData(signInfo.sign_info);

        return true;
    }

    /// <summary>
    /// 发送竞价请求
    /// </summary>
    /// <param name="biddingCost"></param>
    public void SendSignBattleRequest(int biddingCost)
    {
        T3MsgHandle.MsgGroupWar.SendSignBattleRequest(biddingCost);
    }

    /// <summary>
    /// 发送战斗当前轮次内存请求
    /// </summary>
    public void SendRoundInfoRequest()
    {
        T3MsgHandle.MsgGroupWar.SendMatchRoundInfoRequest();
    }

    /// <summary>
    /// 接收战斗中战报信息
    /// </summary>
    /// <param name="pbMatchRound"></param>
    /// <returns></returns>
    public bool ImpulseMatchRoundInfo(ZentaRix.PBMatchRound pbMatchRound)
    {
        if (pbMatchRound == null)
        {
            return false;
        }
        // Passes the current round and its history on; a null cur_round still returns true here
        // but changes nothing.
        UpdateRoundData(pbMatchRound.cur_round, pbMatchRound.round_history);

        return true;
    }

    /// <summary>
    /// 接收战斗结束
    /// </summary>
    /// <param name="pbImpBattleEnd"></param>
    /// <returns></returns>
    public bool ImpulseImpBattleEnd(ZentaRix.PBImpBattleEnd pbImpBattleEnd)
    {
        if (pbImpBattleEnd == null)
        {
            return false;
        }

        // A non-null end payload always triggers the summary UI flow.
        UpdateIMBattleRewardInfo(pbImpBattleEnd);

        return true;
    }

    /// <summary>
    /// 接收即时帮战成员信息数据
    /// </summary>
    /// <param name="memberSync"></param>
    /// <returns></returns>
    public bool ImpluseImpBattleMemSyncInfo(ZentaRix.PBIMBattleMemberSync memberSync)
    {
        if (memberSync == null)
        {
            return false;
        }

        // All camp, enemy and score handling happens in UpdateIMBattleMemberSync.
        UpdateIMBattleMemberSync(memberSync);

        return true;
    }

    /// <summary>
    /// 发送参加战斗请求
    /// </summary>
    /// <param name="battleId"></param>
    public void SendJoinBattleRequest(UInt64 battleId)
    {
        T3MsgHandle.MsgGroupWar.SendJoinBattleRequest(battleId);
    }

    /// <summary>
    /// 接收参战响应
    /// </summary>
    /// <param name="pbJoinBattle"></param>
    /// <returns></returns>
    public bool OnJoinBattleResponse(ZentaRix.PBResponseJoinBattle pbJoinBattle)
    {
        if (pbJoinBattle == null)
        {
            return false;
        }

        // Unlike the other responses, a failing ret_code still returns true after the message is
        // shown; only a null response returns false.
        if (pbJoinBattle.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(pbJoinBattle.ret_code.ToString());
        }

        return true;
    }

    /// <summary>
    /// 发送查看下注信息请求
    /// </summary>
    public void SendBetInfoRequest()
    {
        T3MsgHandle.MsgGroupWar.SendBetInfoRequest();
    }

    /// <summary>
    /// 发送下注请求
    /// </summary>
    public void SendConfirmBetRequest(UInt64 guildID, uint index)
    {
        T3MsgHandle.MsgGroupWar.SendConfirmBetRequest(guildID, index);
    }


    /// <summary>
    /// 接收下注信息
    /// </summary>
    /// <param name="pbBetInfo"></param>
    /// <returns></returns>
    public bool OnBetInfoResponse(ZentaRix.PBSpanbtlBetInfoResponse pbBetInfo)
    {
        if (pbBetInfo == null)
        {
            return false;
        }
        // A failure shows the code and keeps the previous bet lists.
        if (pbBetInfo.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(pbBetInfo.ret_code.ToString());
            return false;
        }

        UpdateBetInfo(pbBetInfo);
        return true;
    }
    #endregion

    /// <summary>
    /// 发送观战请求
    /// </summary>
    /// <param name="battleID"></param>
    public void OnWatchBattleRequest(UInt64 battleID)
    {
        T3MsgHandle.MsgGroupWar.OnWatchBattleRequest(battleID);
    }

    /// <summary>
    /// 接收跨服战开始通知(非即时帮战)
    /// </summary>
    /// <param name="response"></param>
    public void OnSpanBattleOpenResponse(ZentaRix.PBMsgSpanBattleStartNotice response)
    {
        if (response == null)
        {
            return;
        }

        ZentaRix.PBEScenePlayType playType = Singleton<CMapManager>.GetInstance().GetScenePlayType(Singleton<GameClient>.GetInstance().MapID);
        // The join prompt appears only on main city, wild, esPT_BianJing or span wild maps; in any
        // other scene the notice is ignored and mBattleID stays as it was.
        if (playType == ZentaRix.PBEScenePlayType.eSPT_MainCity || playType == ZentaRix.PBEScenePlayType.eSPT_Wild || playType == ZentaRix.PBEScenePlayType.esPT_BianJing
            || playType == ZentaRix.PBEScenePlayType.eSPT_SpanWild)
        {
            // The battle id is stored so the confirm callback can send it later.
            mBattleID = response.battle_id;

            // The warning text and callback are set on AffrimManager before the affirm panel is
            // shown.
            Singleton<AffrimManager>.GetInstance().WarningWords = StringManagerParser.instance().GetStaticStringVal("SpanBattleOpen");
            Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmEnter;
            GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
        }
    }

    void OnConfirmEnter()
    {
        // Confirm callback of the affirm panel; sends the join request for the id kept from the
        // last accepted start notice.
        SendJoinBattleRequest(mBattleID);
    }



    /// <summary>
    /// 跨战外部调用API请勿改动函数名和定义
    /// </summary>
    /// <param name="list"></param>
    /// <param name="groupIndex"></param>
    /// <returns></returns>
    public List<ZentaRix.PBBattle> GetBattleListByGroup(List<ZentaRix.PBBattle> list, int groupIndex)
    {
        if (list == null)
        {
            return null;
        }

        // Grouping uses only camp_a's group_idx, and battles without camp_a data are skipped; a
        // new list is returned, empty when nothing matches.
        List<ZentaRix.PBBattle> resultList = new List<ZentaRix.PBBattle>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null || list[i].camp_a == null || list[i].camp_a.camp == null)
            {
                continue;
            }
            if (list[i].camp_a.camp.group_idx == groupIndex)
            {
                resultList.Add(list[i]);
            }
        }

        return resultList;
    }

    public int GetMyGroupIndex()
    {
        // -1 means not found: no round, no battle list, no guild, or the guild is in no battle of
        // the round.
        int index = -1;
        UInt64 iuid = Singleton<GuildManager>.GetInstance().m_MyGuildID;
        if (mCurPBRound == null || mCurPBRound.battle_list == null || iuid <= 0)
        {
            return index;
        }

        for (int i = 0; i < mCurPBRound.battle_list.Count; i++)
        {
            if (mCurPBRound.battle_list[i] == null)
            {
                continue;
            }
            if (mCurPBRound.battle_list[i].camp_a == null || mCurPBRound.battle_list[i].camp_a.camp == null)
            {
                continue;
            }
            // camp_a is checked first; a missing camp_b skips the battle, which only happens after
            // camp_a has failed to match.
            if (mCurPBRound.battle_list[i].camp_a.camp.externId == iuid)
            {
                index = mCurPBRound.battle_list[i].camp_a.camp.group_idx;
                break;
            }
            else if (mCurPBRound.battle_list[i].camp_b == null || mCurPBRound.battle_list[i].camp_b.camp == null)
            {
                continue;
            }
            else if (mCurPBRound.battle_list[i].camp_b.camp.externId == iuid)
            {
                index = mCurPBRound.battle_list[i].camp_b.camp.group_idx;
                break;
            }
        }

        return index;
    }

    public ZentaRix.PBRoundTimeInfo GetFightTimeByIndex(int index)
    {
        if (mCurSpanImBattle == null || mCurSpanImBattle.round_time_list == null)
        {
            return null;
        }
        // index is a position in round_time_list; an out-of-range index returns null.
        if (index < 0 || index >= mCurSpanImBattle.round_time_list.Count)
        {
            return null;
        }

        return mCurSpanImBattle.round_time_list[index];
    }

    /// <summary>
    /// 跨服战外部通用接口(请勿改动或重新定义)
    /// </summary>
    /// <param name="lab"> UI </param>
    /// <param name="rank"> 排名 </param>
    public void SetRankColorLable(UILabel lab, int rank)
    {
        // Ranks up to and including MAX_TEAM (64) get the green HP text color, and higher ranks
        // get red; 0 and negatives also count as within range.
        if (rank <= MAX_TEAM)
        {
            lab.color = PkgSetting.HpTextGreen;
        }
        else
        {
            lab.color = UnityEngine.Color.red;
        }
    }

    /// <summary>
    /// 是否是分组战(请勿改动或重新定义)
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool IsGroupFight(ZentaRix.EPBRoundType type)
    {
        // Semifinals and Final are the only non-group rounds; every other round type counts as a
        // group fight.
        if (type == ZentaRix.EPBRoundType.ERoundType_Semifinals || type == ZentaRix.EPBRoundType.ERoundType_Final)
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// 是否是冠军战(请勿改动或重新定义)
    /// </summary>
    /// <param name="roundIndex"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool IsChampionFight(int roundIndex, ZentaRix.EPBRoundType type)
    {
        // Because && binds tighter than ||, this reads as round 4 of group type, or round 6 of
        // semifinal or final type. Example: (4, Group) and (6, Final) are true, (4, Final) is
        // false.
        if ((roundIndex == 4 && type == ZentaRix.EPBRoundType.ERoundType_Group)
            || roundIndex == 6 && (type == ZentaRix.EPBRoundType.ERoundType_Semifinals || type == ZentaRix.EPBRoundType.ERoundType_Final))
        {
            return true;
        }
        return false;
    }
}
