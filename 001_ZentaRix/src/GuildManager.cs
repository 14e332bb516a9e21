/*
 * Client-side cache and message handler for the player's guild. Server responses arrive through
 * the Dispose and Get methods, which copy their payloads into this singleton's public fields and
 * then queue a ClientEvent so panels can redraw from those fields. Init registers loaders that
 * fill the guild, boss, manifesto, store-expansion and red-bag configs. Helpers such as
 * GetAwardState, ClickOpenGuildBoss and CalcGuildStoreExpandCost combine those configs with the
 * cached server state. Outgoing requests go through T3MsgHandle.MsgGuild, sometimes behind a
 * confirm dialog whose callback AffrimManager holds. ClearData resets the guild state when the
 * player has no guild, and Clear drops the loaded configs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;
using FenteDex;
using ZentaRix;
using INVENTORY;
using UnityEngine;

/// <summary>
/// Other code reaches it through Singleton&lt;GuildManager&gt;.GetInstance(). Several methods below
/// also reach their own fields through that instance rather than through this.
/// </summary>
public class GuildManager : Singleton<GuildManager>
{
    /// <summary>
    /// Mode of the guild panel. ClearData puts it back to GOT_Detial.
    /// </summary>
    public GuildOperateType m_GuildOperateType = GuildOperateType.GOT_Detial;
    public GuildType m_GuildType = GuildType.GT_Jion;
    public GuildRankType m_GuildRankType = GuildRankType.GRT_Battle;
    /// <summary>
    /// Filled by LoadeGuildConfig. It is null until that loader runs and again after Clear, so
    /// every reader below checks it for null first.
    /// </summary>
    public PBConfigGuild m_GuildConfig = null;
    public List<string> m_ClanManifestoList = new List<string>();

    /// <summary>
    /// Id of the player's guild. It is kept equal to m_MyGuildSummary.guild_id by
    /// SetMyGuildSummaryInfo and set to 0 by ClearData.
    /// </summary>
    public ulong m_MyGuildID = 0;
    /// <summary>
    /// This instance is never replaced in this class. Updates overwrite its fields one by one, so a
    /// reference held elsewhere keeps seeing current values.
    /// </summary>
    public PBGuildSummary m_MyGuildSummary = new PBGuildSummary();
    public PBGuildDetail m_MyGuildDetail = new PBGuildDetail();
    /// <summary>
    /// Roster of the player's guild. SetMyGuildMemberList rebuilds it, and the modify and
    /// leader-change handlers patch single entries by char_id.
    /// </summary>
    public List<PBGuildMember> m_MyGuildMemberList = new List<PBGuildMember>();
    public PBGuildBuilding m_MyGuildBuilding = new PBGuildBuilding();
    public GuildSkillInfo m_GuildSkillInfo = new GuildSkillInfo();
    /// <summary>
    /// Own character id, stored by DisposeGuildIdInformNotice. SetMyGuildMemberList compares each
    /// member's char_id with it to refresh m_MyGuildMember, so it must be set before any member
    /// list is processed.
    /// </summary>
    public ulong m_MyCharID = (ulong)0;

    /// <summary>
    /// Copy of the player's own roster entry, updated field by field in SetMyGuildMemberInfo. Its
    /// post drives the permission checks in ClickOpenGuildBoss, IsHaveNewGuilStoreItem and
    /// GetJobList.
    /// </summary>
    public PBGuildMember m_MyGuildMember = new PBGuildMember();
    /// <summary>
    /// Pending join applications. They are replaced by the applicant list and apply-confirm
    /// responses and read by IsHaveGuildApplicant for the red dot.
    /// </summary>
    public List<PBGuildApplicant> m_PBGuildApplicantList = new List<PBGuildApplicant>();
    /// <summary>
    /// Result of the unfiltered search, meaning a request with guild_id 0 and same_city false.
    /// Every other search result goes to m_SearchGuildList instead.
    /// </summary>
    public List<PBGuildSummary> m_AllGuildList = new List<PBGuildSummary>();
    //所有已经申请的军团ID
    public List<ulong> m_AllApplyID = new List<ulong>();
    /// <summary>
    /// Result of a filtered search by id or same city. It is replaced whole on each such response.
    /// </summary>
    public List<PBGuildSummary> m_SearchGuildList = new List<PBGuildSummary>();
    public List<ulong> m_SearchApplyID = new List<ulong>();

    /// <summary>
    /// General guild records, filled when DisposeGuildRecordResponse gets operator_type 0.
    /// </summary>
    public List<PBGuildDailyRecord> m_GuildRecordList = new List<PBGuildDailyRecord>();
    /// <summary>
    /// Donation records, filled when DisposeGuildRecordResponse gets operator_type 1.
    /// </summary>
    public List<PBGuildDailyRecord> m_GuildDonationRecordList = new List<PBGuildDailyRecord>();
    /// <summary>
    /// Boss state. SetGuildBoss replaces it with the reference from the guild info. The boss open
    /// and end handlers then patch entries matched by dungeon_sheet.
    /// </summary>
    public PBGuildBoss m_PBGuildBoss = new PBGuildBoss();
    /// <summary>
    /// Boss config, filled by LoadeGuildBossConfig and set to null by Clear. ClickOpenGuildBoss
    /// reads its open_cost tiers.
    /// </summary>
    public PBGuildBossCfg m_PBGuildBossCfg = new PBGuildBossCfg();
    /// <summary>
    /// Sheet ids of closed bosses. IsGuildBossOpen returns e_None while this is null, e_Close for
    /// an id in it, and e_Open for any other id.
    /// </summary>
    public List<uint> m_CloseBossList = new List<uint>();
    
    public string m_SelectActivityGuildSheetName = string.Empty;
    /// <summary>
    /// Guild id of the pending apply or cancel request. This class only reads it, in the two apply
    /// responses, so it must hold the target guild before those responses arrive.
    /// </summary>
    public ulong m_OperateApplyGuildID = (ulong)0;
    /// <summary>
    /// Filled together with m_GuildAllSalary by DisposeGuildPayoffResponse.
    /// </summary>
    public int m_GuildContri = 0;
    public int m_GuildAllSalary = 0;
    public List<PBGuildMember> m_TempGuildMemberList = new List<PBGuildMember>();
    /// <summary>
    /// Formatted store log lines, newest first. DisposeGuildStoreLogResponse trims it to the
    /// configured maximum.
    /// </summary>
    public List<string> mGuildStoreLogList = new List<string>();
    public List<PBGuildSummary> m_TmpGuildList = new List<PBGuildSummary>();

    /// <summary>
    /// Plain public index. This class does not read or write it.
    /// </summary>
    public int mCurBuildIndex = 0;
    //为了解决显示军团总贡献和军团捐赠个人贡献不统一的问题，现默认使用客户端缓存的贡献值。
    private int mMyGuildContribution = 0;
    /// <summary>
    /// Per-slot store expansion costs, indexed by slot number. GetGuildStoreExpandCostBySlotIndex
    /// reads it and Clear sets it to null.
    /// </summary>
    public PBExpandInvCostCfg m_GuildStoreExpandCostCfg = null;

    /// <summary>
    /// Camp unions from UpdateCampUnionInfo. While it is null or empty, both union queries return
    /// false.
    /// </summary>
    private List<PBCampUnionData> mCampUnionData = null;

    public  bool m_IsOpenGuildPanel = false; //是否打开军团界面
    public  bool m_IsGuildDayReward = false;//是否服务器首次登陆领取军团红包
    /// <summary>
    /// Member selected in the UI. ClearData sets it to null.
    /// </summary>
    public PBGuildMember mCurSelectGuildMember = null;
    /// <summary>
    /// Snapshot taken by SetGuildStoreData. Clear sets it to null.
    /// </summary>
    public List<TInvLocation> mGuildStoreList = null;
    /// <summary>
    /// Jobs the player may appoint. GetJobList picks them from the config row that matches the
    /// player's post. ClearData and GetJobList both set this to null.
    /// </summary>
    public List<PBGuildChangeJob> m_CanAppointList = new List<PBGuildChangeJob>();

    /// <summary>
    /// Written only by ShowGuildFireCountDown, from the time the server sends.
    /// </summary>
    public  int m_GuildFireCount = 0;//军团篝火结束倒计时
    /// <summary>
    /// Makes ShowGuildFireCountDown create the bonfire particle only once. Only ClearData sets it
    /// back to false.
    /// </summary>
    private bool m_bShowEffect = false;
    private ParticleInstance m_GuildFireEffect = null;//军团篝火的特效
    public  bool IsTeamGuildBoss = false;

    /// <summary>
    /// Dungeon sheet remembered from the latest boss open response or notice. OnConfirmEnter sends
    /// it when the player confirms the entry prompt.
    /// </summary>
    private string dungeon_id = string.Empty;

    /// <summary>
    /// Registers two event handlers and five config loaders, each keyed by config id and file name.
    /// Each loader later receives the raw XML text. This method always returns true.
    /// </summary>
    public bool Init()
    {
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOpenIUApply, OnOpenIUApply);
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCGuildConfig, "guild_config", LoadeGuildConfig);
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCGuildBoss, "guild_boss_cfg", LoadeGuildBossConfig);
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eClanManifesto, "clan_manifesto", LoadeClanManifesto);
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eGuildStoreExpandCostCfg, "guildstore_expand_cost", LoadGuildStoreExpandCost);
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCGuildRedBagConfig, "guild_redbag_config", LoadeGuildRedBagConfig);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEQuickJionGuild, OnQuickJionGuild);
        return true;
    }

    /// <summary>
    /// Reads the guild id from the event's string parameter and sends a join application for it.
    /// </summary>
    void OnOpenIUApply(ClientEvent eve)
    {
        string id = string.Empty;
        eve.GetParameterString(ref id);
        ulong guildId = 0;
        try
        {
            guildId = Convert.ToUInt64(id);
        }
        catch
        {
            Debug.LogError("i have here");
        }        
        T3MsgHandle.MsgGuild.SendGuildApplyJoinRequest(guildId);
    }

    /// <summary>
    /// Drops the loaded configs and the cached store item list. The guild state handled by
    /// ClearData is left alone. Until the loaders run again, the config getters return null or 0.
    /// </summary>
    public void Clear()
    {
        m_GuildConfig = null;
        m_PBGuildBossCfg = null;
        m_GuildStoreExpandCostCfg = null;
        if (m_ClanManifestoList != null)
        {
            m_ClanManifestoList.Clear();
        }
        mGuildStoreList = null;
        pbConfigRedBag = null;
        IsTeamGuildBoss = false;
    }

    /// <summary>
    /// Sets the client-side contribution value that GetMyGuildContribution returns. ClearData sets
    /// it back to 0.
    /// </summary>
    public void SetMyGuildContribution(int num)
    {
        mMyGuildContribution = num;
    }

    public int GetMyGuildContribution()
    {
        return mMyGuildContribution;
    }

    /// <summary>
    /// Rebuilds the manifesto list from XML. Each element named info that has attributes adds its
    /// value attribute, in document order. An info element whose attributes lack value adds null.
    /// Null or empty text logs an error and keeps the old list.
    /// </summary>
    void LoadeClanManifesto(string config)
    {
        if (m_ClanManifestoList == null)
        {
            DebugLog.LogError("m_ClanManifestoList is null!");
            return;
        }
        if (String.IsNullOrEmpty(config))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }
        // The list is cleared only after the input checks pass, so rejected input keeps the
        // previous entries.
        m_ClanManifestoList.Clear();
        XmlReader xmlReader = XmlReader.Create(new StringReader(config));
        if(xmlReader==null)
        {
            Debug.LogError("xmlReader null");
            return;
        }
        while (xmlReader.Read())
        {
            // MoveToContent skips whitespace, comments and declarations, so only content nodes are
            // tested for the info name.
            if (xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name == "info")
            {
                if (xmlReader.HasAttributes)
                {
                    string content = xmlReader.GetAttribute("value");
                    m_ClanManifestoList.Add(content);
                }
            }
        }
        xmlReader.Close();
    }

    /// <summary>
    /// Replaces m_GuildConfig with the deserialized XML. Empty text logs an error and keeps the
    /// previous config.
    /// </summary>
    void LoadeGuildConfig(string config)
    {
        if (String.IsNullOrEmpty(config))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }
        m_GuildConfig = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBConfigGuild>(config);
    }

    /// <summary>
    /// Same pattern as LoadeGuildConfig, for the store expansion cost table.
    /// </summary>
    private void LoadGuildStoreExpandCost(string config)
    {
        if (String.IsNullOrEmpty(config))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }
        m_GuildStoreExpandCostCfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBExpandInvCostCfg>(config);
    }

    /// <summary>
    /// Same pattern as LoadeGuildConfig, for the boss config. Its result replaces the instance
    /// created at field initialization.
    /// </summary>
    void LoadeGuildBossConfig(string config)
    {
        if (String.IsNullOrEmpty(config))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }
        m_PBGuildBossCfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBGuildBossCfg>(config);
    }

    

    /// <summary>
    /// Returns a random manifesto, or an empty string when none are loaded. Random.Range with int
    /// arguments excludes the upper bound. With 5 entries, the index is 0 to 4.
    /// </summary>
    public string GetClanRandomManifesto()
    {
        if (m_ClanManifestoList == null || m_ClanManifestoList.Count <= 0)
        {
            return string.Empty;
        }

        int random = m_ClanManifestoList.Count;
        if (random < 1)
        {
            return string.Empty;
        }
        int randomIndex = UnityEngine.Random.Range(0, random);
        return m_ClanManifestoList[randomIndex];
    }
    #region 军团活跃
    /// <summary>
    /// Bit mask of claimed liveness rewards. Bit n set means the reward with id n has been
    /// received.
    /// </summary>
    private uint mLivenessAwardState = 0;
    /// <summary>
    /// Total guild liveness from the latest LivenessInfo call.
    /// </summary>
    private int mCurAllLiveness = 0;

    public int CurAllLiveness
    {
        get
        {
            return mCurAllLiveness;
        }
    }

    /// <summary>
    /// Returns null when the config, its guild_liveness section or its liveness_reward part is
    /// null.
    /// </summary>
    public List<PBLivenessReward> GetLivenessAward()
    {
        if (m_GuildConfig == null || m_GuildConfig.guild_liveness == null || m_GuildConfig.guild_liveness.liveness_reward == null)
            return null;
        return m_GuildConfig.guild_liveness.liveness_reward.reward;
    }
    /// <summary>
    /// Returns 0 under the same conditions in which GetLivenessAward returns null.
    /// </summary>
    public int GetMaxLiveness()
    {
        if (m_GuildConfig == null || m_GuildConfig.guild_liveness == null || m_GuildConfig.guild_liveness.liveness_reward == null)
            return 0;
        return m_GuildConfig.guild_liveness.liveness_reward.max_liveness;        
    }

    /// <summary>
    /// Takes both the liveness total and the claim mask from the server. It then queues
    /// GETeamLiveness so the panel can re-query GetAwardState.
    /// </summary>
    public void LivenessInfo(PBMsgLivenessResponse response)
    {
        if (response == null)
        {
            return;
        }
        mCurAllLiveness = response.liveness;
        mLivenessAwardState = response.reward_status;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamLiveness);
    }

    /// <summary>
    /// A claim response carries only the new mask. The stored liveness total is kept.
    /// </summary>
    public void LivenessAwardInfo(PBMsgLivenessGetRewardResponse response)
    {
        if (response == null)
        {
            return;
        }
        mLivenessAwardState = response.reward_status;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamLiveness);
    }

    /// <summary>
    /// Checks run in this order. An id outside 0 to 4 is unknown, a set bit means received, an
    /// absent reward config is unknown, too little liveness is not enough, and anything else is
    /// claimable. Example: awardId 2 tests mask 1 &lt;&lt; 2 = 4. With reward_status 5 (binary 101)
    /// the bit is set and the result is e_Reward_Received. With status 3 (binary 011) it falls
    /// through to the liveness comparison.
    /// </summary>
    public ELivenessAwardState GetAwardState(int awardId)
    {
        if (awardId < 0 || awardId > 4)
        {
            return ELivenessAwardState.e_Reward_Unknown;
        }
        uint flag = 1;
        // The claim bit is tested before the liveness total. A received reward therefore stays
        // received whatever the current liveness is.
        if ((mLivenessAwardState & (flag << awardId)) > 0)
        {
            return ELivenessAwardState.e_Reward_Received;
        }
        PBLivenessReward reward = GetRewardCfgById(awardId);
        if (reward == null)
        {
            return ELivenessAwardState.e_Reward_Unknown;
        }
        if (mCurAllLiveness < reward.liveness)
        {
            return ELivenessAwardState.e_Reward_NotEnough;
        }
        return ELivenessAwardState.e_Reward_Normal;
    }

    /// <summary>
    /// Linear search by id over the configured rewards. It returns the first non-null match, or
    /// null when nothing matches or no config is loaded.
    /// </summary>
    public PBLivenessReward GetRewardCfgById(int rewardId)
    {
        List<PBLivenessReward> rewardList = GetLivenessAward();
        if (rewardList == null)
        {
            return null;
        }
        for (int i = 0; i < rewardList.Count; i++)
        {
            if (rewardList[i] == null || rewardList[i].id != rewardId)
            {
                continue;
            }
            return rewardList[i];
        }
        return null;
    }
   
    #endregion

    /// <summary>
    /// Sorts the given list in place and returns the same list. Online members come before offline
    /// ones, and within the same online state higher combat_power comes first. Each pass picks the
    /// best remaining member and swaps it into slot i. Example: [A offline 900, B online 100, C
    /// online 500] becomes [C, B, A]. The swaps can reorder members that tie.
    /// </summary>
    public List<PBGuildMember> GuildMemberSorting(List<PBGuildMember> memberList)
    {
        for (int i = 0; i < memberList.Count; i++)
        {
            int minIndex = i;
            int j;
            for (j = i + 1; j < memberList.Count; j++)
            {
                // An online candidate beats an offline current best whatever its power. An offline
                // candidate never replaces an online best, because neither branch matches.
                if (memberList[j].is_online == true && memberList[minIndex].is_online == false)
                {
                    minIndex = j;
                }
                else if (memberList[j].is_online == memberList[minIndex].is_online)
                {
                    if (memberList[j].combat_power > memberList[minIndex].combat_power)
                    {
                        minIndex = j;
                    }
                }   
            }

            if (minIndex != i)
            {
                PBGuildMember guildMemberSwap = memberList[minIndex];
                memberList[minIndex] = memberList[i];
                memberList[i] = guildMemberSwap;
            }
        }
        return memberList;
    }

    /// <summary>
    /// True when the guild's id is in m_AllApplyID. That list is kept by the full search, by the
    /// apply and cancel responses, and by a failed quick join. A null guild or a null list gives
    /// false.
    /// </summary>
    public bool CheckGuildApplyState(PBGuildSummary guild)
    {
        bool isApply = false;
        if (guild == null || m_AllApplyID == null)
        {
            return false;
        }
        for (int i = 0; i < m_AllApplyID.Count; i++)
        {
            if (guild.guild_id == m_AllApplyID[i])
            {
                isApply = true;
                break;
            }
        }
        return isApply;
    }

    #region 服务器返回信息处理
    /// <summary>
    /// 设置我的军团信息
    /// </summary>
    /// <param name="guild_info"></param>
    private void SetMyGuildInfo(ZentaRix.PBGuildSummary guild_info)
    {
        // Without detail nothing is updated, not even the summary. Otherwise the summary, the
        // detail fields, the member list, the buildings and the boss are all refreshed from the
        // same message, in that order.
        if (guild_info == null || guild_info.detail == null)
        {
            return;
        }
        this.SetMyGuildSummaryInfo(guild_info);
        this.m_MyGuildDetail.history_money = guild_info.detail.history_money;
        this.m_MyGuildDetail.create_time = guild_info.detail.create_time;
        this.m_MyGuildDetail.guild_money = guild_info.detail.guild_money;
        this.m_MyGuildDetail.guild_score = guild_info.detail.guild_score;
        this.m_MyGuildDetail.city_member = guild_info.detail.city_member;
        this.m_MyGuildDetail.next_maintenance_cost = guild_info.detail.next_maintenance_cost;
        this.m_MyGuildDetail.last_maintenance_time = guild_info.detail.last_maintenance_time;
        this.m_MyGuildDetail.levelup_cost = guild_info.detail.levelup_cost;
        this.m_MyGuildDetail.levelup_maintenance_cost = guild_info.detail.levelup_maintenance_cost;
        this.m_MyGuildDetail.bulletin = guild_info.detail.bulletin;
        this.m_MyGuildDetail.guild_exp = guild_info.detail.guild_exp;
        // To refresh m_MyGuildMember, this step needs m_MyCharID to already hold the player's id.
        this.SetMyGuildMemberList(guild_info.detail.members);
        this.SetMyGuildBuildingInfo(guild_info.guild_building);
        this.SetGuildBoss(guild_info.guild_boss);
    }
    
    /// <summary>
    /// 设置我的军团简略信息
    /// </summary>
    /// <param name="guild_info"></param>
    private void SetMyGuildSummaryInfo(ZentaRix.PBGuildSummary guild_info)
    {
        if (guild_info == null)
        {
            return;
        }
        // The id is stored both here and in the summary, so m_MyGuildID and
        // m_MyGuildSummary.guild_id stay equal.
        this.m_MyGuildID = guild_info.guild_id;

        this.m_MyGuildSummary.leader_sex = guild_info.leader_sex;
        this.m_MyGuildSummary.guild_icon = guild_info.guild_icon;

        this.m_MyGuildSummary.guild_id = guild_info.guild_id;
        this.m_MyGuildSummary.guild_name = guild_info.guild_name;
        this.m_MyGuildSummary.leader_name = guild_info.leader_name;
        this.m_MyGuildSummary.manifesto = guild_info.manifesto;
        this.m_MyGuildSummary.icon_id = guild_info.icon_id;
        this.m_MyGuildSummary.leader_sex = guild_info.leader_sex;
        this.m_MyGuildSummary.member_num = guild_info.member_num;
        this.m_MyGuildSummary.max_member = guild_info.max_member;
        this.m_MyGuildSummary.city_id = guild_info.city_id;
        this.m_MyGuildSummary.guild_level = guild_info.guild_level;
        this.m_MyGuildSummary.guild_power = guild_info.guild_power;
        this.m_MyGuildSummary.limit_type = guild_info.limit_type;
        this.m_MyGuildSummary.limit_level = guild_info.limit_level;
        this.m_MyGuildSummary.limit_combat_power = guild_info.limit_combat_power;
        this.m_MyGuildSummary.is_payoff = guild_info.is_payoff;
        this.m_MyGuildSummary.last_payoff_type = guild_info.last_payoff_type;
        this.m_MyGuildSummary.dismiss = guild_info.dismiss;
        this.m_MyGuildSummary.direct_vip_level = guild_info.direct_vip_level;
        this.m_MyGuildSummary.direct_limit = guild_info.direct_limit;
        this.m_MyGuildSummary.guild_battle = guild_info.guild_battle;
    }
    /// <summary>
    /// 军团boss信息
    /// </summary>
    /// <param name="boss"></param>
    private void SetGuildBoss(PBGuildBoss boss)
    {
        // A null boss keeps the previous boss data. Otherwise the incoming reference is stored as
        // is.
        if (boss == null)
        {
            return;
        }
        this.m_PBGuildBoss = boss;
    }
    /// <summary>
    /// 设置我的军团成员信息
    /// </summary>
    /// <param name="members"></param>
    private void SetMyGuildMemberList(List<ZentaRix.PBGuildMember> members)
    {
        // Null or empty input leaves the cached roster unchanged, so an empty list cannot clear
        // it. ClearData is what empties it.
        if (members == null || members.Count == 0)
        {
            return;
        }
        this.m_MyGuildMemberList.Clear();
        for (int i = 0; i < members.Count; ++i)
        {
            if (members[i] == null)
            {
                continue;
            }
            // The player's own entry is also copied into m_MyGuildMember. When no entry matches
            // m_MyCharID, m_MyGuildMember keeps its previous values.
            if (this.m_MyCharID == members[i].char_id)
            {
                this.SetMyGuildMemberInfo(members[i]);
            }
            this.m_MyGuildMemberList.Add(members[i]);
        }
    }
    /// <summary>
    /// 设置我的军团自己的信息
    /// </summary>
    /// <param name="member"></param>
    private void SetMyGuildMemberInfo(ZentaRix.PBGuildMember member)
    {
        // Copies into the existing m_MyGuildMember. Every caller checks member for null first.
        // awards and wine are List references, so the bless and wine handlers later add to the
        // very lists this message carried.
        this.m_MyGuildMember.char_id = member.char_id;
        this.m_MyGuildMember.char_name = member.char_name;
        this.m_MyGuildMember.char_level = member.char_level;
        this.m_MyGuildMember.combat_power = member.combat_power;
        this.m_MyGuildMember.occupation = member.occupation;
        this.m_MyGuildMember.vip_level = member.vip_level;
        this.m_MyGuildMember.city_id = member.city_id;
        this.m_MyGuildMember.post = member.post;
        this.m_MyGuildMember.post_special = member.post_special;
        this.m_MyGuildMember.is_online = member.is_online;
        this.m_MyGuildMember.is_friend = member.is_friend;
        this.m_MyGuildMember.is_same_city = member.is_same_city;
        this.m_MyGuildMember.offline_time = member.offline_time;
        this.m_MyGuildMember.own_contribution = member.own_contribution;
        this.m_MyGuildMember.cur_week_contri = member.cur_week_contri;
        this.m_MyGuildMember.last_week_contri = member.last_week_contri;
        this.m_MyGuildMember.do_request = member.do_request;
        this.m_MyGuildMember.do_bless = member.do_bless;
        this.m_MyGuildMember.awards = member.awards;
        this.m_MyGuildMember.make_wine = member.make_wine;
        this.m_MyGuildMember.wine = member.wine;
        this.m_MyGuildMember.make_wine_end_time = member.make_wine_end_time;
    }

    /// <summary>
    /// 设置我的军团建筑信息
    /// </summary>
    /// <param name="building"></param>
    private void SetMyGuildBuildingInfo(PBGuildBuilding building)
    {
        // A null building keeps all cached building data.
        if (building == null)
        {
            return;
        }
        this.m_MyGuildBuilding.building_task = building.building_task;
        this.m_MyGuildBuilding.due_time = building.due_time;
        this.m_MyGuildBuilding.finish_task_count = building.finish_task_count;
        this.m_MyGuildBuilding.publish_count = building.publish_count;

        this.m_MyGuildBuilding.banquet_end_time = building.banquet_end_time;
        this.m_MyGuildBuilding.open_banquet_count = building.open_banquet_count;
        // The buildings and skill tower lists are emptied and refilled only when the message
        // carries them, skipping null entries. A message without them leaves the cached lists as
        // they were.
        if (building.buildings != null)
        {
            if (m_MyGuildBuilding.buildings == null)
            {
                m_MyGuildBuilding.buildings = new List<PBBuilding>();
            }
            else
            {
                m_MyGuildBuilding.buildings.Clear();
            }
            for (int i = 0; i < building.buildings.Count; ++i)
            {
                if (building.buildings[i] == null)
                {
                    continue;
                }
                this.m_MyGuildBuilding.buildings.Add(building.buildings[i]);
            }
        }
        if (building.skill_tower_level != null)
        {
            if (m_MyGuildBuilding.skill_tower_level == null)
            {
                m_MyGuildBuilding.skill_tower_level = new List<PBSkillStudy>();
            }
            else
            {
                m_MyGuildBuilding.skill_tower_level.Clear();
            }
            for (int i = 0; i < building.skill_tower_level.Count; ++i)
            {
                if (building.skill_tower_level[i] == null)
                {
                    continue;
                }
                this.m_MyGuildBuilding.skill_tower_level.Add(building.skill_tower_level[i]);
            }
        }
        
    }
    /// <summary>
    /// Resets state for a player with no guild: summary, detail, own member entry, roster, search
    /// and apply lists, records, store log, red-bag data, appoint list and bonfire effect. Configs
    /// stay loaded, since Clear handles those. Buildings, skills, boss data and m_CloseBossList are
    /// not touched here.
    /// </summary>
    public void ClearData()
    {
        this.m_MyGuildID = (ulong)0;
        this.m_MyGuildSummary.guild_id = (ulong)0;
        this.m_MyGuildSummary.guild_name = string.Empty;
        this.m_MyGuildSummary.leader_name = string.Empty;
        this.m_MyGuildSummary.manifesto = string.Empty;
        this.m_MyGuildSummary.icon_id = 0;
        this.m_MyGuildSummary.member_num = 0;
        this.m_MyGuildSummary.max_member = 0;
        this.m_MyGuildSummary.city_id = 0;
        this.m_MyGuildSummary.guild_level = 0;
        this.m_MyGuildSummary.guild_power = 0;
        this.m_MyGuildSummary.limit_type = ZentaRix.PBEGuildJointLimitType.eGJLT_Open;
        this.m_MyGuildSummary.limit_level = 0;
        this.m_MyGuildSummary.limit_combat_power = 0;

        this.m_MyGuildDetail.create_time = 0;
        this.m_MyGuildDetail.guild_money = 0;
        this.m_MyGuildDetail.guild_score = 0;
        this.m_MyGuildDetail.city_member = 0;
        this.m_MyGuildDetail.next_maintenance_cost = 0;
        this.m_MyGuildDetail.last_maintenance_time = 0;
        this.m_MyGuildDetail.levelup_cost = 0;
        this.m_MyGuildDetail.levelup_maintenance_cost = 0;
        this.m_MyGuildMemberList.Clear();

        this.m_MyGuildMember.char_id = (ulong)0;
        this.m_MyGuildMember.char_name = string.Empty;
        this.m_MyGuildMember.char_level = 0;
        this.m_MyGuildMember.combat_power = 0;
        this.m_MyGuildMember.occupation = 0;
        this.m_MyGuildMember.vip_level = 0;
        this.m_MyGuildMember.city_id = 0;
        this.m_MyGuildMember.post = ZentaRix.PBEGuildMemberPost.eGMP_Normal;
        this.m_MyGuildMember.is_online = false;
        this.m_MyGuildMember.is_friend = false;
        this.m_MyGuildMember.is_same_city = false;
        this.m_MyGuildMember.offline_time = 0;
        this.m_MyGuildMember.own_contribution = 0;
        this.m_MyGuildMember.cur_week_contri = 0;
        this.m_MyGuildMember.last_week_contri = 0;                 
        m_GuildRecordList.Clear();
        m_GuildDonationRecordList.Clear();
        m_SearchGuildList.Clear();
        m_AllGuildList.Clear();
        m_PBGuildApplicantList.Clear();
        m_AllApplyID.Clear();
        mMyGuildContribution = 0;
        if (mGuildStoreLogList != null)
        {
            mGuildStoreLogList.Clear();
        }

        if (m_TmpGuildList != null)
        {
            m_TmpGuildList.Clear();
        }
        this.mCurSelectGuildMember = null;
        m_GuildOperateType = GuildOperateType.GOT_Detial;

        if (mRedBagList != null)
        {
            mRedBagList.Clear();
        }
        // With mRedBagList null, GetRedBagNotice will not insert into it and IsHaveNoGetRedBag
        // returns false, until SetGuildRedList stores a list again.
        mRedBagList = null;
        mDrawCount = 0;
        mSendCount = 0;
        IsEnterGame = false;
        mGuildRedBagRedIcon = 0;
        IsQuikRobRed = false;
		m_CanAppointList = null;

        //清除军团篝火
        m_bShowEffect = false;
        // m_bShowEffect is reset first, so the next ShowGuildFireCountDown can create the effect
        // again.
        ClearGuildFireEffect();
    }
    /// <summary>
    /// Returns the level of the cached building whose type, cast to int, equals the task's type. It
    /// returns 0 when the task is null, buildings are not loaded, or no building matches.
    /// </summary>
    public int GetBuildLevel(PBBuildingTask build)
    {
        if (build == null)
        {
            return 0;
        }
        PBGuildBuilding guildInfo = Singleton<GuildManager>.GetInstance().m_MyGuildBuilding;
        if (guildInfo == null || guildInfo.buildings == null)
        {
            return 0;
        }
        for (int i = 0; i < guildInfo.buildings.Count; i++)
        {
            if (guildInfo.buildings[i] == null)
            {
                continue;
            }
            if ((int)guildInfo.buildings[i].type == build.type)
            {
                return guildInfo.buildings[i].level;
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the first skill tower entry with the given secial_id, or null.
    /// </summary>
    public PBSkillStudy GetGSStudyInfo(int secial_id)
    {
        PBGuildBuilding guildInfo = Singleton<GuildManager>.GetInstance().m_MyGuildBuilding;
        if (guildInfo == null || guildInfo.skill_tower_level == null)
        {
            return null;
        }
        List<PBSkillStudy> skillList = guildInfo.skill_tower_level;
        for (int j = 0; j < skillList.Count; j++)
        {
            if (skillList[j] == null)
            {
                continue;
            }
            if (skillList[j].secial_id == secial_id)
            {
                return skillList[j];
            }
        }
        return null;
    }
    /// <summary>
    /// Searches the learned skills in m_GuildSkillInfo by skill_secial_id and returns the first
    /// match, or null.
    /// </summary>
    public PBSkillInfo GetSkillInfo(int secial_id)
    {
        GuildSkillInfo skillInfo = Singleton<GuildManager>.GetInstance().m_GuildSkillInfo;
        if (skillInfo == null || skillInfo.m_SkillList == null)
        {
            return null;
        }
        for (int j = 0; j < skillInfo.m_SkillList.Count; j++)
        {
            if (skillInfo.m_SkillList[j] == null)
            {
                continue;
            }
            if (skillInfo.m_SkillList[j].skill_secial_id == secial_id)
            {
                return skillInfo.m_SkillList[j];
            }
        }
        return null;
    }
    /// <summary>
    /// 玩家军团变化
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildIdInformNotice(ZentaRix.PBGuildIdInform response)
    {
        // guild_info is required even when guild_id is 0. m_MyCharID is stored before anything
        // else so that SetMyGuildInfo can find the player's own roster entry.
        if (response == null || response.guild_info == null)
        {
            return;
        }

        m_MyCharID = response.my_char_id;
        //玩家已经退出军团或被踢出军团
        if (response.guild_id == 0)
        {
            // A zero guild_id clears all guild state and raises GEKickOutSuccess. Any other id
            // loads the guild and raises GEGuildJionSuccess.
            ClearData();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEKickOutSuccess);
        }
        else
        {
            this.SetMyGuildInfo(response.guild_info);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildJionSuccess);
        }
    }
    /// <summary>
    /// 创建军团返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildCreateResponse(ZentaRix.PBGuildCreateResponse response)
    {
        // Unlike the other guild-info handlers, this one also requires the detail and its member
        // list before loading.
        if (response == null || response.guild_info == null || response.guild_info.detail == null || response.guild_info.detail.members == null)
        {
            return;
        }
        this.SetMyGuildInfo(response.guild_info);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildCreateSuccess);
    }
    /// <summary>
    /// 军团搜索返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildSearchResponse(ZentaRix.PBGuildSearchResponse response)
    {
        // The full list is a request with guild_id 0 and same_city false. It replaces
        // m_AllGuildList and the applied ids and raises GEAllGuildList. Any other request replaces
        // only m_SearchGuildList and raises GEGuildSearch, leaving the applied ids unchanged.
        if (response == null || response.guild_list == null || response.request == null)
        {
            return;
        }

        if (response.request.guild_id == 0 && !response.request.same_city )
        {
            this.m_AllGuildList.Clear();
            for (int i = 0; i < response.guild_list.Count; ++i)
            {
                if (response.guild_list[i] == null)
                {
                    continue;
                }
                this.m_AllGuildList.Add(response.guild_list[i]);
            }

            this.m_AllApplyID.Clear();
            for (int i = 0; i < response.applied_guild_id.Count; ++i)
            {           
                this.m_AllApplyID.Add(response.applied_guild_id[i]);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEAllGuildList);
        }
        else
        {
            this.m_SearchGuildList.Clear();
            for (int i = 0; i < response.guild_list.Count; ++i)
            {
                if (response.guild_list[i] == null)
                {
                    continue;
                }
                this.m_SearchGuildList.Add(response.guild_list[i]);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildSearch);
        }
    }
    /// <summary>
    /// 发送军团申请入团返回
    /// </summary>
    public void DisposeGuildApplyJoinResponse()
    {                       
        // The Contains check keeps the id list free of duplicates when the same response arrives
        // twice.
        if (!m_AllApplyID.Contains(m_OperateApplyGuildID))
        {
            this.m_AllApplyID.Add(m_OperateApplyGuildID);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildApplyJoin);
    }
    /// <summary>
    /// 发送取消申请加入军团返回
    /// </summary>
    public void DisposeGuildCancelApplyResponse()
    {          
        // Removes the cancelled guild's id. The event is raised even if the id was not in the
        // list.
        if (m_AllApplyID.Contains(m_OperateApplyGuildID))
        {
            this.m_AllApplyID.Remove(m_OperateApplyGuildID);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildCancelApply);
    }
    /// <summary>
    /// 解散军团返回
    /// </summary>
    public void DisposeGuildDestroyResponse()
    {
        // The guild no longer exists, so all guild state is cleared before GEGuildDestroy is
        // raised.
        this.ClearData();
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildDestroy);
    }

    /// <summary>
    /// 审核入团返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildApplyConfirmResponse(ZentaRix.PBGuildApplyConfirmResponse response)
    {
        // Refreshes the guild and replaces the applicant list in one step, skipping null
        // applicants.
        if (response == null || response.applicants == null || response.my_guild_info == null)
        {
            return;
        }
        this.SetMyGuildInfo(response.my_guild_info);
        this.m_PBGuildApplicantList.Clear();
        for (int i = 0; i < response.applicants.Count; i++)
        {
            if (response.applicants[i] == null)
            {
                continue;
            }
            this.m_PBGuildApplicantList.Add(response.applicants[i]);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildApplyConfirm);
    }
    /// <summary>
    /// 修改军团信息
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildModifyResponse(ZentaRix.PBGuildModifyResponse response)
    {
        if (response == null || response.guild_info == null)
        {
            return;
        }
        this.SetMyGuildInfo(response.guild_info);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildModify);
    }
    /// <summary>
    /// 成员信息变化
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildMemberModifyResponse(ZentaRix.PBGuildMemberModifyResponse response)
    {
        // Replaces roster entries whose char_id matches an incoming member. Incoming members not
        // already in the roster are not added, and m_MyGuildMember is not refreshed here.
        if (response == null || response.guild_member == null)
        {
            return;
        }           

        for (int i = 0; i < response.guild_member.Count; i++)
        {
            if (response.guild_member[i] == null)
            {
                continue;
            }
            // The scan runs from the end of the roster and stops at the first match.
            for (int j = m_MyGuildMemberList.Count - 1; j >= 0; j--)
            {
                if (m_MyGuildMemberList[j] == null)
                {
                    continue;
                }
                if (m_MyGuildMemberList[j].char_id == response.guild_member[i].char_id)
                {
                    m_MyGuildMemberList[j] = response.guild_member[i];
                    break;
                }
            }
        }        
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildModify);
    }
    /// <summary>
    /// 获取军团详情返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildDetailResponse(ZentaRix.PBGuildDetailResponse response)
    {
        if (response == null || response.guild_info == null)
        {
            return;
        }
        this.SetMyGuildInfo(response.guild_info);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildDetail);
    }
    /// <summary>
    /// 军团捐款返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildDonateResponse(ZentaRix.PBGuildDonateResponse response)
    {
        // Refreshes m_MyGuildMember from my_info. It then takes the guild's current and historical
        // money from the response.
        if (response == null || response.my_info == null)
        {
            return;
        }
        this.SetMyGuildMemberInfo(response.my_info);              
        this.m_MyGuildDetail.guild_money = response.guild_money;
        this.m_MyGuildDetail.history_money = response.history_money;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildDonate);
    }
    /// <summary>
    /// 军团长禅让返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildLeaderChangeResponse(ZentaRix.PBGuildLeaderChangeResponse response)
    {
        // Refreshes the player's own entry, replaces the new leader's roster entry by char_id, and
        // updates the leader name in the summary.
        if (response == null || response.my_info == null || response.new_leader == null)
        {
            return;
        }
        this.SetMyGuildMemberInfo(response.my_info);

        for (int i = m_MyGuildMemberList.Count - 1; i >= 0; i--)
        {
            if (m_MyGuildMemberList[i] == null)
            {
                continue;
            }
            if (m_MyGuildMemberList[i].char_id == response.new_leader.char_id)
            {
                m_MyGuildMemberList[i] = response.new_leader;
                break;
            }
        }

        this.m_MyGuildSummary.leader_name = response.new_leader.char_name;
        
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESLeaderChange);
    }
    /// <summary>
    /// 获取待审核入团申请列表返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildApplicantsResponse(ZentaRix.PBGuildApplicantsResponse response)
    {
        // Replaces the pending applications, skipping null entries. IsHaveGuildApplicant reads the
        // result.
        if (response == null || response.applicants == null)
        {
            return;
        }
        this.m_PBGuildApplicantList.Clear();
        for (int i = 0; i < response.applicants.Count; i++)
        {
            if (response.applicants[i] == null)
            {
                continue;
            }
            this.m_PBGuildApplicantList.Add(response.applicants[i]);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildApplicants);
    }
    /// <summary>
    /// 快速加入军团返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildQuickJoinResponse(ZentaRix.PBGuildQuickJoinResponse response)
    {
        // Exactly one of new_applied_guild_id and my_guild is expected. Ids alone mean failure and
        // replace m_AllApplyID. A guild alone means success and loads it. If both are null the
        // method returns early. If both are set, neither branch runs and no event is raised.
        if (response == null)
        {
            return;
        }
        if (response.new_applied_guild_id == null && response.my_guild == null)
        {
            return;
        }
        //快速加入失败，返回可加入军团列表
        if (response.new_applied_guild_id != null && response.my_guild == null)
        {                            
            this.m_AllApplyID.Clear();
            for (int i = 0; i < response.new_applied_guild_id.Count; ++i)
            {         
                this.m_AllApplyID.Add(response.new_applied_guild_id[i]);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildQuickJoinFail);
        }
        //快速加入成功，返回军团信息
        else if (response.new_applied_guild_id == null && response.my_guild != null)
        {
            this.SetMyGuildInfo(response.my_guild);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildQuickJoinSuccess);
        }
    }
    /// <summary>
    /// 通告发布返回
    /// </summary>
    public void DisposeGuildRecruitAdResponse()
    {
        // Raises GEGuildRecruitAdResponse only. No state changes.
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildRecruitAdResponse);
    }
    /// <summary>
    /// 退出军团返回
    /// </summary>
    public void DisposeGuildQuitResponse()
    {
        // Leaving the guild clears all guild state before the event is raised.
        ClearData();
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildQuitResponse);
    }
    /// <summary>
    /// 成员职位变动返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeMemberPostChangeResponse(ZentaRix.PBGuildMemberPostChangeResponse response)
    {
        // A post change arrives as a full roster, which rebuilds the list and refreshes the
        // player's own entry.
        if (response == null || response.guild_member == null)
        {
            return;
        }
        this.SetMyGuildMemberList(response.guild_member);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMemberPostChange);
    }
    /// <summary>
    /// 军团升级返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildLevelupResponse(ZentaRix.PBGuildLevelupResponse response)
    {
        // The level-up reply carries the whole guild info, so everything SetMyGuildInfo covers is
        // refreshed.
        if (response == null || response.guild_info == null)
        {
            return;
        }
        this.SetMyGuildInfo(response.guild_info);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildLevelUpSuccess);
    }
    /// <summary>
    /// 军团成员列表返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildMemberListesponse(ZentaRix.PBGuildMemberListesponse response)
    {
        // Same rebuild as the post-change handler, with its own event.
        if (response == null || response.guild_member == null)
        {
            return;
        }
        this.SetMyGuildMemberList(response.guild_member);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildMemberListResponse);
    }
    /// <summary>
    /// 军团成员记录返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildRecordResponse(ZentaRix.PBGuildRecordResponse response)
    {
        // operator_type 1 fills the donation record list and 0 fills the general record list.
        // Other values change nothing and raise no event.
        if (response == null || response.record_info == null)
        {
            return;
        }

        if (response.operator_type == 1)
        {
            this.m_GuildDonationRecordList.Clear();
            for (int i = 0; i < response.record_info.records.Count; i++)
            {
                if (response.record_info.records[i] == null)
                {
                    continue;
                }
                this.m_GuildDonationRecordList.Add(response.record_info.records[i]);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildDonationRecord);
        }
        else if (response.operator_type == 0)
        {
            this.m_GuildRecordList.Clear();
            for (int i = 0; i < response.record_info.records.Count; i++)
            {
                if (response.record_info.records[i] == null)
                {
                    continue;
                }
                this.m_GuildRecordList.Add(response.record_info.records[i]);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildRecord);
        }
        
    }

    /// <summary>
    /// Stores the contribution and total salary from the payoff reply, then raises GEGuildPayOff.
    /// </summary>
    public void DisposeGuildPayoffResponse(ZentaRix.PBGuildPayoffResponse response)
    {
        if (response == null)
        {
            return;
        }
        this.m_GuildContri = response.guild_contri;
        this.m_GuildAllSalary = response.all_salary;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildPayOff);
    }
    #endregion

    #region 军团建筑
    /// <summary>
    /// 军团建筑升级返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildBuildingLvUpResponse(ZentaRix.PBBuildingLvUpResponse response)
    {
        // A non-OK ret_code shows a message and stops. Nothing is cached from a failed upgrade.
        if (response == null)
        {
            return;
        }
        if (response.ret_code != (int)ZentaRix.PBEBuildingProc.eBuildingProc_OK)
        {
            // The numeric code, turned into a string, is the message key.
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
            return;
        }
        if (this.m_MyGuildBuilding == null)
        {
            return;
        }
        this.m_MyGuildBuilding.due_time = response.left_time;
        this.m_MyGuildBuilding.finish_task_count = response.finish_task_count;
        this.m_MyGuildBuilding.publish_count = response.publish_times;
        // Every entry with the same type is replaced. If none matched, the new building is
        // appended. Nothing is added while the cached buildings list is null.
        if (response.building != null && m_MyGuildBuilding.buildings != null)
        {
            bool isNew = false;
            for (int i = 0; i < m_MyGuildBuilding.buildings.Count; ++i)
            {
                PBBuilding building = m_MyGuildBuilding.buildings[i];
                if (building == null)
                {
                    continue;
                }
                if (building.type == response.building.type)
                {
                    m_MyGuildBuilding.buildings[i] = response.building;
                    isNew = true;
                }
            }
            if (!isNew)
            {
                m_MyGuildBuilding.buildings.Add(response.building);
            }
        }

        this.m_MyGuildDetail.guild_money = response.guild_money;

        // The response rides on GEGuildBuildingLvUp as a parameter. GERefreshBuildOutTask and the
        // success message follow.
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildBuildingLvUp);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshBuildOutTask);
        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Guild_Building_Success");
    }
    #endregion

    #region 军团技能
    /// <summary>
    /// 军团技能信息
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildSkillInfoResponse(ZentaRix.PBGuildSkillInfoResponse response)
    {
        // Replaces the fight power, the whole property list and the whole skill list, skipping
        // null entries. The response is attached to GEGuildSkillInfo.
        if (response == null || response.properties == null || response.properties.properties == null || response.skills_info == null)
        {
            return;
        }
        if (m_GuildSkillInfo == null)
        {
            return;
        }
        this.m_GuildSkillInfo.m_FightPower = response.fight_power;
        if (this.m_GuildSkillInfo.m_PropertyList == null)
        {
            this.m_GuildSkillInfo.m_PropertyList = new List<PBProperty>();
        }
        else
        {
            this.m_GuildSkillInfo.m_PropertyList.Clear();
        }
        for (int i = 0; i < response.properties.properties.Count; ++i)
        {
            if (response.properties.properties[i] == null)
            {
                continue;
            }
            this.m_GuildSkillInfo.m_PropertyList.Add(response.properties.properties[i]);
        }
        if (this.m_GuildSkillInfo.m_SkillList == null)
        {
            this.m_GuildSkillInfo.m_SkillList = new List<PBSkillInfo>();
        }
        else
        {
            this.m_GuildSkillInfo.m_SkillList.Clear();
        }
        for (int i = 0; i < response.skills_info.Count; ++i)
        {
            if (response.skills_info[i] == null)
            {
                continue;
            }
            this.m_GuildSkillInfo.m_SkillList.Add(response.skills_info[i]);
        }

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildSkillInfo);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团技能学习
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildSkillLearnResponse(ZentaRix.PBSkillLearnResponse response)
    {
        // Properties are replaced whole, but only the one learned skill is upserted by
        // skill_secial_id. The other cached skills stay as they were.
        if (response == null || response.properties == null || response.properties.properties == null || response.skill_info == null)
        {
            return;
        }
        if (m_GuildSkillInfo == null)
        {
            return;
        }
        this.m_GuildSkillInfo.m_FightPower = response.fight_power;
        if (this.m_GuildSkillInfo.m_PropertyList == null)
        {
            this.m_GuildSkillInfo.m_PropertyList = new List<PBProperty>();
        }
        else
        {
            this.m_GuildSkillInfo.m_PropertyList.Clear();
        }
        for (int i = 0; i < response.properties.properties.Count; ++i)
        {
            if (response.properties.properties[i] == null)
            {
                continue;
            }
            this.m_GuildSkillInfo.m_PropertyList.Add(response.properties.properties[i]);
        }
        if (this.m_GuildSkillInfo.m_SkillList == null)
        {
            this.m_GuildSkillInfo.m_SkillList = new List<PBSkillInfo>();
        }
        bool isNew = false;
        for (int j = 0; j < m_GuildSkillInfo.m_SkillList.Count; ++j)
        {
            if (m_GuildSkillInfo.m_SkillList[j] == null)
            {
                continue;
            }
            if (m_GuildSkillInfo.m_SkillList[j].skill_secial_id == response.skill_info.skill_secial_id)
            {
                m_GuildSkillInfo.m_SkillList[j] = response.skill_info;
                isNew = true;
                break;
            }
        }
        if (!isNew)
        {
            m_GuildSkillInfo.m_SkillList.Add(response.skill_info);
        }

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildSkillLearn);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团技能研究
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildSkillStudyResponse(ZentaRix.PBSkillStudyResponse response)
    {
        // Upserts one skill tower entry by secial_id and takes the new guild money. If the tower
        // list was never loaded, the method returns without raising GEGuildSkillStudy.
        if (response == null || response.skill_tower_level == null)
        {
            return;
        }
        if (m_MyGuildBuilding == null || m_MyGuildBuilding.skill_tower_level == null)
        {
            return;
        }
        bool isNew = false;
        for (int i = 0; i < m_MyGuildBuilding.skill_tower_level.Count; ++i)
        {
            if (m_MyGuildBuilding.skill_tower_level[i] == null)
            {
                continue;
            }
            if (m_MyGuildBuilding.skill_tower_level[i].secial_id == response.skill_tower_level.secial_id)
            {
                m_MyGuildBuilding.skill_tower_level[i] = response.skill_tower_level;
                isNew = true;
                break;
            }
        }
        if (!isNew)
        {
            m_MyGuildBuilding.skill_tower_level.Add(response.skill_tower_level);
        }

        if (m_MyGuildDetail != null)
        {
            this.m_MyGuildDetail.guild_money = response.guild_money;
        }

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildSkillStudy);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团技能冷却通知
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildSkillCDTimeResponse(ZentaRix.PBSkillCDTimeResponse response)
    {
        // Only replaces an existing tower entry. An unknown secial_id is ignored, but the event is
        // still raised.
        if (response == null || response.skill_tower_level == null)
        {
            return;
        }

        if (m_MyGuildBuilding == null || m_MyGuildBuilding.skill_tower_level == null)
        {
            return;
        }
        for (int i = 0; i < m_MyGuildBuilding.skill_tower_level.Count; ++i)
        {
            if (m_MyGuildBuilding.skill_tower_level[i] == null)
            {
                continue;
            }
            if (m_MyGuildBuilding.skill_tower_level[i].secial_id == response.skill_tower_level.secial_id)
            {
                m_MyGuildBuilding.skill_tower_level[i] = response.skill_tower_level;
                break;
            }
        }

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildSkillCDTime);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团技能学习研究信息
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildSkillStudyInfoResponse(ZentaRix.PBSkillStudyInfoResponse response)
    {
        // Rebuilds the whole skill tower list from the response, creating the list if needed, and
        // skips null entries.
        if (response == null || response.skill_tower_level == null)
        {
            return;
        }
        if (this.m_MyGuildBuilding == null)
        {
            return;
        }
        if (this.m_MyGuildBuilding.skill_tower_level == null)
        {
            this.m_MyGuildBuilding.skill_tower_level = new List<PBSkillStudy>();
        }
        else
        {
            m_MyGuildBuilding.skill_tower_level.Clear();
        }
        for (int i = 0; i < response.skill_tower_level.Count; ++i)
        {
            if (response.skill_tower_level[i] == null)
            {
                continue;
            }
            this.m_MyGuildBuilding.skill_tower_level.Add(response.skill_tower_level[i]);
        }

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildSkillStudyInfo);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    #endregion

    #region 军团祝福和军团酒会
    /// <summary>
    /// 军团祝福返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildBlessResponse(ZentaRix.PBGuildBlessResponse response)
    {
        // Copies do_bless and appends the award to the player's award list, creating the list when
        // it is null. The award is appended as received, even if it is null.
        if (response == null)
        {
            return;
        }
        if (m_MyGuildMember != null)
        {
            m_MyGuildMember.do_bless = response.do_bless;
            if (m_MyGuildMember.awards == null)
            {
                m_MyGuildMember.awards = new List<PBGBlessAward>();
                m_MyGuildMember.awards.Add(response.award);
            }
            else
            {
                m_MyGuildMember.awards.Add(response.award);
            }            
        }        

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildBlessResponse);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团篝火的倒计时
    /// </summary>
    /// <param name="time"></param>
    public void ShowGuildFireCountDown(int time)
    {
        // Runs only while the current scene play type is the guild manor dungeon. Each call stores
        // the remaining time and reopens the statistics panel. The particle is created at most
        // once, guarded by m_bShowEffect.
        if(Singleton<CMapManager>.GetInstance().CurScenePlayType != PBEScenePlayType.eSPT_GuildManorDungeon)
        {
            return;
        }

        m_GuildFireCount = time;
        GameUIManager.instance.ShowWindow("fuben_statistics_panel", true, null, null);
        PBEScenePlayType sceneType = Singleton<CMapManager>.GetInstance().GetScenePlayType(Singleton<GameClient>.GetInstance().MapID);
        if (sceneType == PBEScenePlayType.eSPT_GuildManorDungeon && !m_bShowEffect)//军团篝火副本，播放篝火特效
        {
            // The effect name and position come from client settings. The instance is kept so
            // ClearGuildFireEffect can stop it later.
            m_GuildFireEffect = Singleton<ParticleManager>.GetInstance().CreateParticleInstance(xyjClient.Setting.GuildFireEffect, xyjClient.Setting.GuildFirePosition, 0, false, Ixlelia.Common.EParticleType.Unknown, true);
            if (m_GuildFireEffect != null)
            {
                m_GuildFireEffect.Play();
            }
            m_bShowEffect = true;
        }
    }
    /// <summary>
    /// 清除军团篝火副本的特效
    /// </summary>
    public void ClearGuildFireEffect()
    {
        //清除篝火
        if (m_GuildFireEffect != null)
        {
            // Stops the particle, passes it to ParticleManager.AddFX with a 0 delay, and drops the
            // reference. This method leaves m_bShowEffect unchanged; ClearData resets it
            // separately.
            m_GuildFireEffect.Stop();
            Singleton<ParticleManager>.GetInstance().AddFX(m_GuildFireEffect, 0f);
            m_GuildFireEffect = null;
        }
    }
    /// <summary>
    /// 请求开启军团篝火
    /// </summary>
    public void SendOpenFireRequest()
    {
        // Sends the request directly. Any state change arrives later through the countdown and
        // notices.
        T3MsgHandle.MsgGuild.SendOpenGuildFireRequest();
    }

    public void SendEnterGuildAreaRequest()
    {
        // Sends the request directly. This class keeps no state for it.
        T3MsgHandle.MsgGuild.SendEnterGuildAreaRequest();
    }


    /// <summary>
    /// 军团酒会进入返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildEnterDrunkeryNotice(ZentaRix.PBEnterDrunkeryNotice response)
    {
        // Replaces the player's wine list with the one from the notice, opens the drink panel,
        // then raises the event with the notice.
        if (response == null || response.wine == null)
        {
            return;
        }
        if (m_MyGuildMember != null)
        {
            m_MyGuildMember.wine = response.wine;
        }
        GameUIManager.instance.ShowWindow("guild_drink_panel", true, null, null);

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEEnterDrunkeryNotice);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团酒会离开返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildLeaveDrunkeryNotice(ZentaRix.PBLeaveDrunkeryNotice response)
    {
        // Closes the drink panel through CloseWindowToRollback before raising the leave event.
        if (response == null)
        {
            return;
        }
        GameUIManager.instance.CloseWindowToRollback("guild_drink_panel");
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GELeaveDrunkeryNotice);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团酒会喝酒返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildDrinkeResponse(ZentaRix.PBDrinkeResponse response)
    {
        // Shows the gained experience as floating text, prefixed with a plus sign, before raising
        // the event.
        if (response == null)
        {
            return;
        }
        BattleModule.BattleUilities.SendFloatTextInfo(0, "+" + response.increase_exp, 0.0f, "GetExp");        
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildDrinkResponse);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 开启礼宴返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildOpenBanquetResponse(ZentaRix.PBOpenBanquetResponse response)
    {
        // Stores left_time as the banquet end time on the cached buildings.
        if (response == null)
        {
            return;
        }
        if (m_MyGuildBuilding != null)
        {
            this.m_MyGuildBuilding.banquet_end_time = response.left_time;
        }

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEOpenBanquetResponse);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团酒会做酒返回
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildMakeWineResponse(ZentaRix.PBMakeWineResponse response)
    {
        // Stores left_time as the wine-making end time, then upserts the produced wine by type. It
        // creates the list when null and otherwise replaces the first entry of the same type or
        // appends.
        if (response == null)
        {
            return;
        }
        if (m_MyGuildMember != null)
        {
            this.m_MyGuildMember.make_wine_end_time = response.left_time;
            if (m_MyGuildMember.wine == null)
            {
                m_MyGuildMember.wine = new List<PBWine>();
                m_MyGuildMember.wine.Add(response.wine);
            }
            else
            {
                bool isEexist = false;
                for (int i = 0; i < m_MyGuildMember.wine.Count; i++)
                {
                    if (m_MyGuildMember.wine[i] == null)
                    {
                        continue;
                    }
                    if (m_MyGuildMember.wine[i].type == response.wine.type)
                    {
                        this.m_MyGuildMember.wine[i] = response.wine;
                        isEexist = true;
                        break;
                    }
                }
                if (!isEexist)
                {
                    m_MyGuildMember.wine.Add(response.wine);
                }                
            }
        }

        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildMakeWineResponse);
        if (eve != null)
        {
            eve.AddParameter(response);
        }            
    }
    #endregion

    #region 军团邀请加入   
    /// <summary>
    /// 军团邀请
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildInviteNotice(ZentaRix.PBGuildInviteNotice response)
    {
        // Remembers the guild id and opens the shared confirm panel with the inviter and guild
        // names. Confirming sends a join application. A later invite overwrites both
        // m_GuildInviteID and the AffrimManager callback, so the dialog acts on the most recent
        // invite.
        if (response == null)
        {
            return;
        }
        this.m_GuildInviteID = response.guild_id;
        Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildInviteNotice"), response.player_name, response.guild_name);
        Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmInvite;
        GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
    }
    /// <summary>
    /// Guild id from the last invite notice, read by OnConfirmInvite.
    /// </summary>
    ulong m_GuildInviteID = 0;
    void OnConfirmInvite()
    {
        T3MsgHandle.MsgGuild.SendGuildApplyJoinRequest(m_GuildInviteID);
    }
    #endregion

    /// <summary>
    /// 玩家被踢出同盟
    /// </summary>
    /// <param name="response"></param>
    public void DisposeBeKickoutedNotice(ZentaRix.PBBeKickoutedNotice response)
    {
        // Clears the guild state, shows the Guild_KICKED message, and raises GEBeKickoutGuild with
        // the notice.
        if (response == null)
        {
            return;
        }
        this.ClearData();
        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Guild_KICKED");
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBeKickoutGuild);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 解散军团的响应
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildDismissResponse(ZentaRix.PBMsgGuildDismissResponse response)
    {
        // Stores left_cd, cast to uint, in the summary's dismiss field.
        // DisposeGuildCancelDismissResponse sets that field back to 0.
        if (response == null)
        {
            return;
        }
        if (this.m_MyGuildSummary != null)
        {
            this.m_MyGuildSummary.dismiss = (uint)response.left_cd;
        }
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildDismiss);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 取消解散军团的响应
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildCancelDismissResponse(ZentaRix.PBMsgGuildCancelDismissResponse response)
    {
        if (response == null)
        {
            return;
        }
        if (this.m_MyGuildSummary != null)
        {
            this.m_MyGuildSummary.dismiss = 0;
        }
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildCancelDismiss);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }

    /// <summary>
    /// 军团boss开启
    /// </summary>
    /// <param name="response"></param>
    public void DisposeOpenGuildBossResponse(ZentaRix.PBOpenGuildBossResponse response)
    {
        // Remembers dungeon_sheet, replaces the matching boss entry, and removes the boss's sheet
        // id from m_CloseBossList so IsGuildBossOpen reports it open. It then raises
        // GEGuildBossOpen. When m_CloseBossList is null, the method returns before the event.
        if (response == null || response.boss_info == null)
        {
            return;
        }
        if (m_PBGuildBoss == null)
        {
            return;
        }
        this.dungeon_id = response.boss_info.dungeon_sheet;
        for (int i = 0; i < m_PBGuildBoss.info.Count; i++)
        {
            if (m_PBGuildBoss.info[i] == null)
            {
                continue;
            }
            if (m_PBGuildBoss.info[i].dungeon_sheet == response.boss_info.dungeon_sheet)
            {
                m_PBGuildBoss.info[i] = response.boss_info;

                break;
            }
        }
        if (m_CloseBossList == null)
        {
            return;
        }
        for (int i = 0; i < m_CloseBossList.Count; i++)
        {
            // The closed list holds sheet ids, so the dungeon sheet name goes through SheetManager
            // before the comparison. Only the first match is removed.
            if (m_CloseBossList[i] == Singleton<SheetManager>.GetInstance().GetSheetIDByName(response.boss_info.dungeon_sheet))
            {
                m_CloseBossList.RemoveAt(i);
                break;
            }
        }
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildBossOpen);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团boss开启公告
    /// </summary>
    /// <param name="response"></param>
    public void DisposeOpenGuildBossNotice(ZentaRix.PBOpenGuildBossNotice response)
    {
        // dungeon_id changes only when a matching boss entry exists. The enter prompt appears only
        // in main city, wild, esPT_BianJing or span-wild scenes. Players in other scenes only get
        // the event.
        if (response == null || response.boss_info == null)
        {
            return;
        }
        if (m_PBGuildBoss == null)
        {
            return;
        }
        for (int i = 0; i < m_PBGuildBoss.info.Count; i++)
        {
            if (m_PBGuildBoss.info[i] == null)
            {
                continue;
            }
            if (m_PBGuildBoss.info[i].dungeon_sheet == response.boss_info.dungeon_sheet)
            {
                m_PBGuildBoss.info[i] = response.boss_info;
                this.dungeon_id = response.boss_info.dungeon_sheet;
                break;
            }
        }

        PBEScenePlayType sceneType = Singleton<CMapManager>.GetInstance().GetScenePlayType(Singleton<GameClient>.GetInstance().MapID);
        if (sceneType == PBEScenePlayType.eSPT_MainCity || sceneType == PBEScenePlayType.eSPT_Wild || sceneType == PBEScenePlayType.esPT_BianJing || sceneType == PBEScenePlayType.eSPT_SpanWild)
        {
            Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildBossOpen");
            Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmEnter;
            GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
        }
        
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildBossOpen);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// Sends whichever dungeon sheet the last boss response or notice stored.
    /// </summary>
    void OnConfirmEnter()
    {
        T3MsgHandle.MsgGuild.SendEnterGuildBossReport(this.dungeon_id);
    }
    /// <summary>
    /// 军团boss结束通知
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildBossEndNotice(ZentaRix.PBGuildBossEndNotice response)
    {
        // Marks as closed the boss whose dungeon_sheet text equals dungeon_id. m_CloseBossList is
        // not changed here, so IsGuildBossOpen waits for the next status response.
        if (response == null)
        {
            return;
        }
        if (m_PBGuildBoss == null)
        {
            return;
        }
        for (int i = 0; i < m_PBGuildBoss.info.Count; i++)
        {
            if (m_PBGuildBoss.info[i] == null)
            {
                continue;
            }
            if (m_PBGuildBoss.info[i].dungeon_sheet.ToString() == response.dungeon_id)
            {
                m_PBGuildBoss.info[i].boss_status = PBEGuildBossStatus.eGuildBoss_Close;
                break;
            }
        }
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildBossEnd);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }
    /// <summary>
    /// 军团boss伤害公告
    /// </summary>
    /// <param name="response"></param>
    public void DisposeGuildBossDamageNotice(ZentaRix.PBGuildBossDamageNotice response)
    {
        if (response == null)
        {
            return;
        }
        ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGuildBossDamageNotice);
        if (eve != null)
        {
            eve.AddParameter(response);
        }
    }

    /// <summary>
    /// Stores the server list by reference. A null closed_boss makes IsGuildBossOpen return e_None.
    /// </summary>
    public void DisposeGuildBossStatusResponse(ZentaRix.PBMsgGuildBossStatusResponse response)
    {
        if (response == null)
        {
            return;
        }
        this.m_CloseBossList = response.closed_boss;
    }

    /// <summary>
    /// Formats and prepends each log entry first. The inventory manager then applies the notice and
    /// a final refresh event is raised.
    /// </summary>
    public void DisposeGuildStoreResponse(ZentaRix.PBMsgGuildStoreNotice notice)
    {
        if (notice == null || notice.info == null || notice.info.notice == null)
        {
            return;
        }

        for (int i=0; i < notice.info.notice.Count; ++i)
        {
            DisposeGuildStoreLogResponse(notice.info.notice[i]);
        }

        Singleton<PlayerInvManager>.GetInstance().OnUpdateGuildStoreInfo(notice);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshGuildStore);
    }

    /// <summary>
    /// Builds a line from the local date of msg_time, a newline, and the localized text for parm,
    /// then puts it at the front of the log.
    /// </summary>
    public void DisposeGuildStoreLogResponse(ZentaRix.PBStoreMessageParm param)
    {
        if (param == null)
        {
            return;
        }
        if (mGuildStoreLogList == null)
        {
            mGuildStoreLogList = new List<string>();
        }

        string szLogTime = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx2((UInt32)param.msg_time, ClientRTextSupport.TDateTimeType.enDate, ref szLogTime);

        string szLog = szLogTime + "\n" + Singleton<StrMgrEx>.GetInstance().GetStr(param.parm);
        if (string.IsNullOrEmpty(szLog))
        {
            return;
        }
        mGuildStoreLogList.Insert(0, szLog);

        if (m_GuildConfig == null || m_GuildConfig.store_config == null)
        {
            return;
        }
        // Each insert adds one line and this removes one line from the end. The log therefore
        // stays at max_history_msg_num once full. With a limit of 50, the 51st line drops the
        // oldest. Without a store config, nothing is trimmed and no refresh event is raised.
        if (mGuildStoreLogList.Count > m_GuildConfig.store_config.max_history_msg_num)
        {
            mGuildStoreLogList.RemoveAt(mGuildStoreLogList.Count - 1);
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshGuildStore);
    }

    /// <summary>
    /// Forwards the target slot and inventory type, which defaults to the guild store, to the
    /// expand request.
    /// </summary>
    public void DisposeBagExpandRequest(UInt32 nDestSlot, INVENTORY.TInventory type = INVENTORY.TInventory.enInvGuildStore)
    {
        T3MsgHandle.MsgGuild.OnBagExpandRequest(nDestSlot, type);
    }

    /// <summary>
    /// PlayerInvManager handles the result and receives the player's own member entry with it.
    /// </summary>
    public void DisposeBagExpandResponse(ZentaRix.PBMsgGuildStoreExtenBagResponse response)
    {
        Singleton<PlayerInvManager>.GetInstance().OnBagExpandResponse(response, m_MyGuildMember);
    }

    /// <summary>
    /// Wraps one slot and quantity in a one-element list for the grant request. Nothing is sent
    /// when there is no local user entity.
    /// </summary>
    public void DisposeGrantGoodsRequest(int slot, int quantity, ulong charID)
    {
        List<PBGrantGoods> lstGoods = new List<PBGrantGoods>();
        PBGrantGoods goods = new PBGrantGoods();
        goods.slot = (uint)slot;
        goods.num = (uint)quantity;
        lstGoods.Add(goods);

        var entity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
        {
            return;
        }

        T3MsgHandle.MsgGuild.OnGrantGoodsRequest(lstGoods, charID);
    }
    public void DisposeGrantGoodsResponse(ZentaRix.PBMsgGuildStoreGrantGoodsResponse response)
    {
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshGuildStore);
    }

    /// <summary>
    /// Lets other code set the guild money directly, for example after a purchase reply handled
    /// elsewhere.
    /// </summary>
    public void SetGuildMoney(int money)
    {
        if (this.m_MyGuildDetail != null)
        {
            this.m_MyGuildDetail.guild_money = money;
        }
    }

    public PBGuildDonateConfig GetGuildDonateConfig()
    {
        if (m_GuildConfig == null)
        {
            return null;
        }
        return m_GuildConfig.donate_config;
    }

    /// <summary>
    /// Returns the skill study configs, or null while the config or its guild_building section is
    /// null.
    /// </summary>
    public List<PBSkillStudyCfg> GetSkillStudyList()
    {
        if (m_GuildConfig == null || m_GuildConfig.guild_building == null)
        {
            return null;
        }
        return m_GuildConfig.guild_building.skill_study;
    }

    public List<PBSkillLearnCfg> GetSkillLearnList()
    {
        if (m_GuildConfig == null || m_GuildConfig.guild_building == null)
        {
            return null;
        }
        return m_GuildConfig.guild_building.skill_learn;
    }

    #region 军团红点判断
    /// <summary>
    /// Red-dot check: true when at least one pending application is cached.
    /// </summary>
    public  bool IsHaveGuildApplicant()
    {
        if (m_PBGuildApplicantList == null || m_PBGuildApplicantList.Count <= 0)
        {
            return false;
        }
        return true;
    }   
    /// <summary>
    /// Red-dot check: true when any cached boss entry has status eGuildBoss_Open.
    /// </summary>
    public bool IsHaveOpenBoss()
    {
        if (m_PBGuildBoss == null || m_PBGuildBoss.info == null || m_PBGuildBoss.info.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < m_PBGuildBoss.info.Count; i++)
        {
            if (m_PBGuildBoss.info[i] == null)
            {
                continue;
            }
            if (m_PBGuildBoss.info[i].boss_status == PBEGuildBossStatus.eGuildBoss_Open)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fetches the store items from PlayerInvManager, keeps them in mGuildStoreList and returns
    /// them.
    /// </summary>
    public  List<INVENTORY.TInvLocation> SetGuildStoreData()
    {
        mGuildStoreList = Singleton<PlayerInvManager>.GetInstance().GetAllGuildStoreItem();
        return mGuildStoreList;
    }

    /// <summary>
    /// Only players whose post comes before eGMP_Normal in enum order get the store red dot.
    /// ClickOpenGuildBoss uses the same ordering for its permission check. The dot shows when any
    /// store item reports IsNewItem.
    /// </summary>
    public bool IsHaveNewGuilStoreItem()
    {
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= ZentaRix.PBEGuildMemberPost.eGMP_Normal)
        {
            return false;
        }
        List<INVENTORY.TInvLocation> tmpItemList = Singleton<PlayerInvManager>.GetInstance().GetAllGuildStoreItem();
        if (tmpItemList == null)
        {
            return false;
        }
        for (int i = 0; i < tmpItemList.Count; ++i)
        {
            if (tmpItemList[i] == null)
            {
                continue;
            }
            GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(tmpItemList[i]);
            if (item == null)
            {
                continue;
            }
            if (item.IsNewItem())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Clears the new flag on every store item. It raises enGEItemNewItemRemove once if at least
    /// one SetNewItem call returned true.
    /// </summary>
    public void ClearGuilStoreRedIcon()
    {
        List<INVENTORY.TInvLocation> tmpItemList = Singleton<PlayerInvManager>.GetInstance().GetAllGuildStoreItem();
        if (tmpItemList == null)
        {
            return;
        }
        bool isClear = false;
        for (int i = 0; i < tmpItemList.Count; ++i)
        {
            if (tmpItemList[i] == null)
            {
                continue;
            }
            GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(tmpItemList[i]);
            if (item == null)
            {
                continue;
            }
            if (item.SetNewItem(false))
            {
                if (!isClear)
                {
                    isClear = true;
                }
            }
        }
        if (isClear)
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enGEItemNewItemRemove);
        }
    }

    #endregion

    /// <summary>
    /// Sums the per-slot costs from nOpenCount through nDestSlotIndex inclusive. A target below
    /// nOpenCount costs 0. Example: nOpenCount 10 and nDestSlotIndex 12 add the costs of slots 10,
    /// 11 and 12. Slots beyond the cost table add 0.
    /// </summary>
    public int CalcGuildStoreExpandCost(int nOpenCount, int nDestSlotIndex)
    {
        int nCost = 0;
        if (nDestSlotIndex >= nOpenCount)
        {
            for (int i = nOpenCount; i <= nDestSlotIndex; i++)
            {
                // Each long cost is cast to int before it is added.
                nCost += (int)GetGuildStoreExpandCostBySlotIndex(i);
            }            
        }
        return nCost;         
    }

    /// <summary>
    /// Bounds-checked lookup into cost_cfg by slot index. A null config, a null table or an
    /// out-of-range index gives 0.
    /// </summary>
    public long GetGuildStoreExpandCostBySlotIndex(int slotIndex)
    {
        if (m_GuildStoreExpandCostCfg == null 
            || m_GuildStoreExpandCostCfg.cost_cfg == null 
            || slotIndex < 0 
            || slotIndex >= m_GuildStoreExpandCostCfg.cost_cfg.Count)
        {
            return 0;
        }
        return m_GuildStoreExpandCostCfg.cost_cfg[slotIndex].open_slot_cost;
    }

    /// <summary>
    /// For the boss's state, e_Open sends the enter request, e_Close starts the open-confirmation
    /// flow, and e_None does nothing.
    /// </summary>
    public void ClickGuildBossBtn(string counterParam)
    {
        EGuildBossState state = IsGuildBossOpen(counterParam);
        if (state == EGuildBossState.e_None)
        {
            return;
        }
        if (state == EGuildBossState.e_Open)
        {
            T3MsgHandle.MsgGuild.SendEnterGuildBossReport(counterParam);
        }
        else if (state == EGuildBossState.e_Close)
        {
            ClickOpenGuildBoss(counterParam);
        }
    }

    /// <summary>
    /// A post not before eGMP_Normal gets a no-permission message. Otherwise the method finds the
    /// boss config whose dungeon_id equals counterParam, picks the guild_money cost of the next
    /// opening, and shows a confirm prompt. Confirming sends the open request.
    /// </summary>
    public void ClickOpenGuildBoss(string counterParam)
    {
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
        {
            return;
        }
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= PBEGuildMemberPost.eGMP_Normal)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("donthaveextentofpower");
            return;
        }
        int times = 0;
        int goldVal = 0;
        PBGuildBossCfg bossCfg = Singleton<GuildManager>.GetInstance().m_PBGuildBossCfg;
        if (bossCfg == null || bossCfg.guild_boss == null || bossCfg.guild_boss.Count <= 0)
        {
            return;
        }
        PBGBossCfg pbBossCfg = null;
        for (int i = 0; i < bossCfg.guild_boss.Count; i++)
        {
            if (bossCfg.guild_boss[i] == null)
            {
                continue;
            }
            if (bossCfg.guild_boss[i].dungeon_id == counterParam)
            {
                pbBossCfg = bossCfg.guild_boss[i];
                break;
            }
        }
        if (pbBossCfg == null || pbBossCfg.open_cost == null || pbBossCfg.open_cost.Count <= 0)
        {
            return;
        }
        PBGuildBoss PBBoss = Singleton<GuildManager>.GetInstance().m_PBGuildBoss;
        // Without any boss info, the first cost tier is used. Otherwise the tier index is that
        // boss's open_count, clamped to the last tier; with 3 tiers and open_count 5 the cost
        // comes from index 2. If no info entry matches counterParam, goldVal stays 0 in the
        // prompt.
        if (PBBoss == null || PBBoss.info == null || PBBoss.info.Count <= 0)
        {
            times = 0;
            goldVal = pbBossCfg.open_cost[times].guild_money;
        }
        else
        {
            for (int i = 0; i < PBBoss.info.Count; i++)
            {
                if (PBBoss.info[i] == null)
                {
                    continue;
                }
                if (PBBoss.info[i].dungeon_sheet == counterParam)
                {
                    if (PBBoss.info[i].open_count >= pbBossCfg.open_cost.Count)
                    {
                        goldVal = pbBossCfg.open_cost[pbBossCfg.open_cost.Count - 1].guild_money;
                    }
                    else
                    {
                        goldVal = pbBossCfg.open_cost[PBBoss.info[i].open_count].guild_money;
                    }
                    break;
                }
            }
        }
        Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("OpenGuildBoss"), goldVal);
        // The lambda captures counterParam, so confirming sends the boss id passed to this call.
        Singleton<AffrimManager>.GetInstance().OnAffirmed = () => { T3MsgHandle.MsgGuild.SendOpenGuildBossRequest(counterParam); };
        GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
    }
    
    /// <summary>
    /// Converts the sheet name to its id and looks for it in the closed list. A null list gives
    /// e_None, a found id gives e_Close, and anything else gives e_Open.
    /// </summary>
    public  EGuildBossState IsGuildBossOpen(string counterParam)
    {
        if (m_CloseBossList == null)
        {
            return EGuildBossState.e_None;
        }

        uint taskID = Singleton<SheetManager>.GetInstance().GetSheetIDByName(counterParam);

        for (int i = 0; i < m_CloseBossList.Count; i++)
        {
            if (m_CloseBossList[i] == taskID)
            {
                return EGuildBossState.e_Close;
            }
        }
        return EGuildBossState.e_Open;
    }
    /// <summary>
    /// If the parameter is absent or TryParse fails, guildId stays 0, and nothing is sent for 0.
    /// </summary>
    private void OnQuickJionGuild(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        ulong guildId = 0;
        if (eve.GetParametersCout() > 0)
        {
            string id = string.Empty;
            eve.GetParameterString(ref id);
            UInt64.TryParse(id, out guildId);
        }
        if (guildId > 0)
        {
            T3MsgHandle.MsgGuild.SendGuildApplyJoinRequest(guildId);
        }
    }
    #region 国战需求
    /// <summary>
    /// Does nothing unless UnionFunctionSwitch is on. Otherwise it queues GEUnionCampChanged,
    /// stores the list by reference, and asks EntityManager to refresh how player names are shown.
    /// </summary>
    public void UpdateCampUnionInfo(List<PBCampUnionData> campUnionData)
    {
        if (!xyjClient.Setting.UnionFunctionSwitch)
        {
            return;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUnionCampChanged);
        mCampUnionData = campUnionData;
        FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().UpdatePlayerShowNameByUnion();
    }

    /// <summary>
    /// True only when a single union lists both camps. Camps found in different unions give false.
    /// When camp1 equals camp2, the result is true whenever a union contains that camp.
    /// </summary>
    public bool IsCampUnion(int camp1, int camp2)
    {
        if (mCampUnionData == null || mCampUnionData.Count == 0)
            return false;

        PBCampUnionData union = null;
        for (int i = 0; i < mCampUnionData.Count; i++)
        {
            union = mCampUnionData[i];
            if (union == null)
                continue;

            if (union.camp_id.Count == 0)
                continue;

            if (!union.camp_id.Contains(camp1))
                continue;

            if (!union.camp_id.Contains(camp2))
                continue;

            return true;
        }
        return false;
    }

    /// <summary>
    /// True when any union lists the camp. A union with an empty camp list never matches.
    /// </summary>
    public bool IfHasUnionCamp(int camp)
    {
        if (mCampUnionData == null || mCampUnionData.Count == 0)
            return false;

        PBCampUnionData union = null;
        for (int i = 0; i < mCampUnionData.Count; i++)
        {
            union = mCampUnionData[i];
            if (union == null)
                continue;

            if (union.camp_id.Contains(camp))
                return true;
        }
        return false;
    }
    #endregion


    #region 军团红包
    public bool IsEnterGame = false;//是否进入游戏红点提示
    public int mGuildRedBagRedIcon = 0;//红包小红点
    public bool IsQuikRobRed = false;//是否单手显示

    /// <summary>
    /// Stores the sorted list first. On the first list after entering the game, an undrawn bag sets
    /// the red icon and may pop up the suggestion panel. Any later list response opens the give
    /// panel instead.
    /// </summary>
    public void GetGuildRedBagList(PBMSGRedBagListResponse response)
    {
        if (response == null || response.guild_red_bag == null || response.guild_red_bag.red_bag_list == null)
        {
            return;
        }
        SetGuildRedList(response.guild_red_bag.red_bag_list);
        //如果是登录角色界面刷新小红点的逻辑，如果不是登录角色界面于军团红包界面是否打开，是否播放抢红包特效
        if (Singleton<GuildManager>.GetInstance().IsEnterGame == true)
        {
            // The flag is used up here, so only one list response takes the login path.
            Singleton<GuildManager>.GetInstance().IsEnterGame = false;
            if (IsHaveNoGetRedBag() == true)
            {
                // The popup is skipped while the chat panel is visible. The red icon is set either
                // way.
                if (GameUIManager.instance.IsPanelVisible("chat_panel") == false)
                {
                    Singleton<EquipSuggestionManager>.GetInstance().m_ShowType = EquipSuggestionType.EST_RedBag;
                    if (xyjClient.Setting != null)
                    {
                        GameUIManager.instance.ShowWindow("equip_suggestion_panel", true, xyjClient.Setting.RedBagSheet, null);
                    }
                    else
                    {
                        // When client settings are null, a fixed sheet name is passed to the popup
                        // instead of the configured one.
                        GameUIManager.instance.ShowWindow("equip_suggestion_panel", true, "280001111.sitem", null);
                    }
                }
                mGuildRedBagRedIcon = 1;
            }
        }
        else
        {
            GameUIManager.instance.ShowWindow("guild_hbgive_panel", true, null, null);           
        }
    }

    /// <summary>
    /// Sorted bags: those the player has not drawn, newest first, then those drawn, newest first.
    /// It is null until SetGuildRedList runs and again after ClearData.
    /// </summary>
    private List<PBRedBag> mRedBagList = null;

    /// <summary>
    /// Splits the bags by whether the player drew a share, sorts each group by send_time
    /// descending, and stores undrawn followed by drawn.
    /// </summary>
    public void SetGuildRedList(List<PBRedBag> mlist)
    {
        if (mlist == null)
        {
            return;
        }

        List<PBRedBag> alllist = new List<PBRedBag>();
        List<PBRedBag> nogetlist = new List<PBRedBag>();
        UserEntity entity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
        {
            // Without a user entity, the incoming list is stored as is, unsorted.
            mRedBagList = mlist;
            return;
        }

        for (int i = 0; i < mlist.Count; i++)
        {
            // Bags with a null allot list are left out of the stored result entirely.
            if (mlist[i] == null || mlist[i].redbag_allot == null)
            {
                continue;
            }
            bool isGet = false;
            for (int j = 0; j < mlist[i].redbag_allot.Count; j++)
            {
                PBRedBagAllot itemadd = mlist[i].redbag_allot[j];
                if (itemadd == null || itemadd.draw_char == null)
                {
                    continue;
                }
                // The local entity id, shifted right by 24 bits, is compared with the share's
                // role_id. The ownership checks in this region all use the same shift.
                if ((long)itemadd.draw_char.role_id == entity.mEntityID >> 24)//如果玩家领取了红包
                {
                    isGet = true;
                    alllist.Add(mlist[i]);
                    break;
                }
                else//没有领取
                {
                    continue;
                }
            }
            if (isGet == false)//没领取
            {
                nogetlist.Add(mlist[i]);
            }
        }

        // The negated CompareTo sorts by send_time descending. Send times 100, 300, 200 become
        // 300, 200, 100.
        nogetlist.Sort((param1, param2) => -param1.send_time.CompareTo(param2.send_time));
        alllist.Sort((param1, param2) => -param1.send_time.CompareTo(param2.send_time));
        // Appending the drawn group after the undrawn one puts every claimable bag ahead of all
        // drawn ones.
        nogetlist.AddRange(alllist);

        mRedBagList = nogetlist;
    }

    public List<PBRedBag> GetGuildRedBagList()
    {
        return mRedBagList;
    }

    /// <summary>
    /// 是否有没领的红包
    /// </summary>
    /// <returns></returns>
    public bool IsHaveNoGetRedBag()
    {
        // True for the first bag that still has an open share (draw_char null) and no share drawn
        // by the player. It is false while the list is null or there is no user entity.
        if (mRedBagList != null)
        {
            var entity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
            if (entity == null)
            {
                return false;
            }
            for (int i = 0; i < mRedBagList.Count; i++)
            {
                if (mRedBagList[i] == null || mRedBagList[i].redbag_allot == null)
                {
                    continue;
                }
                bool issave = false;
                bool ishave = false;
                for (int j = 0; j < mRedBagList[i].redbag_allot.Count; j++)
                {
                    if (mRedBagList[i].redbag_allot[j] == null)
                    {
                        continue;
                    }
                    if (mRedBagList[i].redbag_allot[j].draw_char == null)
                    {
                        issave = true;
                    }
                    else
                    {
                        if (mRedBagList[i].redbag_allot[j].draw_char.role_id == (uint)(entity.mEntityID >> 24))
                        {
                            ishave = true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                if (issave == true && ishave == false)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Finds the bag by red_id, hands it back through node, and returns IsGetedRedBag for it. True
    /// therefore means the player already drew from it or every share is taken. When no bag
    /// matches, it returns false and node is unchanged.
    /// </summary>
    public bool IsHaveNoGetRedBagEx(ulong redId, ref PBRedBag node)
    {
        if (mRedBagList != null)
        {
            for (int i = 0; i < mRedBagList.Count; i++)
            {
                if (mRedBagList[i] == null || mRedBagList[i].redbag_allot == null)
                {
                    continue;
                }
                if (mRedBagList[i].red_id == redId)
                {
                    node = mRedBagList[i];
                   return (IsGetedRedBag(mRedBagList[i]));
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 玩家是否可以抢
    /// </summary>
    /// <param name="node"></param>
    /// <returns></returns>
    public bool IsHaveNoGetRedBag(PBRedBag node)
    {
        // Same test as the list version, for one bag: true only when a share is still open and
        // none belongs to the player.
        if(node == null|| node.redbag_allot == null)
        {
            return false;
        }
        var entity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
        {
            return false;
        }
        bool issave = false;
        bool ishave = false;
        for (int j = 0; j < node.redbag_allot.Count; j++)
        {
            if (node.redbag_allot[j] == null)
            {
                continue;
            }
            if (node.redbag_allot[j].draw_char == null)
            {
                issave = true;
            }
            else
            {
                if (node.redbag_allot[j].draw_char.role_id == (uint)(entity.mEntityID >> 24))
                {
                    ishave = true;
                }
                else
                {
                    continue;
                }
            }
        }
        if (issave == true && ishave == false)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否抢过
    /// </summary>
    /// <param name="redBag"></param>
    /// <returns></returns>
    public bool IsGetedRedBag(PBRedBag redBag)
    {
        // True when the player drew a share, or when every entry of redbag_allot has a draw_char.
        // Null entries count in limit but never in indexs, so such a list cannot count as fully
        // drawn. Example: 3 shares, 2 drawn by others, gives false; all 3 drawn gives true.
        var entity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (entity == null)
        {
            return false;
        }

        if (redBag == null|| redBag.redbag_allot == null)
        {
            return false;
        }

        int limit = redBag.redbag_allot.Count;
        int indexs = 0;
        for (int j = 0; j < limit; j++)
        {
            PBRedBagAllot item = redBag.redbag_allot[j];
            if (item == null || item.draw_char == null)
            {
                continue;
            }
            indexs++;
            if (item.draw_char.role_id == (uint)(entity.mEntityID >> 24))
            {
                return true;
            }
        }
        if (indexs == limit)
        {
            return true;
        }
        return false;
    }
    //领取红包的次数
    public int mDrawCount = 0;
    //发红包的次数
    public int mSendCount = 0;

    /// <summary>
    /// Stores the weekly draw and send counts, which WeekGetUp and WeekGiveUp bound, then raises
    /// GERedBagWeekLimit.
    /// </summary>
    public void GetGuildRedBagLimit(PBRedBagCharCount node)
    {
        if (node == null)
        {
            return;
        }
        mDrawCount = node.draw_count;
        mSendCount = node.send_count;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERedBagWeekLimit);
    }

    /// <summary>
    /// Compares each member's char_id, shifted right by 24 bits and truncated to uint, with mId,
    /// scanning from the end. An unknown id gives eGMP_Normal.
    /// </summary>
    public PBEGuildMemberPost GetGuildMemberPostByID(uint mId)
    {
        if (m_MyGuildMemberList != null)
        {
            for (int i = m_MyGuildMemberList.Count - 1; i >= 0; i--)
            {
                if (m_MyGuildMemberList[i] == null)
                {
                    continue;
                }
                if ((uint)(m_MyGuildMemberList[i].char_id >> 24) == mId)
                {
                    return m_MyGuildMemberList[i].post;
                }
            }
        }
        return PBEGuildMemberPost.eGMP_Normal;
    }

    /// <summary>
    /// Posts a guild chat line for a newly sent bag, using the sender's post, name, gender, head
    /// icon and a tagged source name. It then records the bag, shows the popup when chat is hidden,
    /// and sets the red icon.
    /// </summary>
    public void GetRedBagNotice(PBMSGRedBagNotice response)
    {
        if (response == null || response.red_bag == null || response.red_bag.send_char == null)
        {
            return;
        }
        PBEGuildMemberPost curPost = GetGuildMemberPostByID(response.red_bag.send_char.role_id);
        string name = response.red_bag.send_char.char_name;
        int genderType = (int)response.red_bag.send_char.gender;
        int vipLevel = (int)response.red_bag.send_char.char_role;
        string headIcon = response.red_bag.send_char.head_icon;
        string content = string.Empty;
        ulong redId = response.red_bag.red_id;
        // sys_type 0 uses red_des as is, even if it is empty. Other types fall back to the
        // RedBagDefaultDes string when red_des is empty.
        if (response.red_bag.sys_type == 0)//普通红包类型
        {
            content = response.red_bag.red_des;
        }
        else//系统红包类型
        {
            if (String.IsNullOrEmpty(response.red_bag.red_des))
            {
                content = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagDefaultDes");
            }
            else
            {
                content = response.red_bag.red_des;
            }
        }
        // Builds the tagged source name from the sender's char_id, name and gateway_id, followed
        // by the plain name, and passes it to ChatManager.
        string sourceName = string.Format("[E=29,{0},{1},{2},{3}][/E]{4}", response.red_bag.send_char.char_id, name, 0, response.red_bag.send_char.gateway_id, name);
        Singleton<ChatManager>.GetInstance().RefreshChatInfo(TChatChannel.guild, response.red_bag.send_char.role_id, name, content, false, vipLevel, genderType, (uint)curPost, headIcon, sourceName, EChatSysType.enRedBag,redId);
        bool ishave = false;
        // The bag is put at the front only when the list exists and holds no bag with the same
        // red_id. A null list, as after ClearData, stays null.
        if (mRedBagList != null)
        {
            for (int i = 0; i < mRedBagList.Count; i++)
            {
                if (mRedBagList[i] == null)
                {
                    continue;
                }
                if (mRedBagList[i].red_id == response.red_bag.red_id)
                {
                    ishave = true;
                }
            }
            if (ishave == false)
            {
                mRedBagList.Insert(0, response.red_bag);
            }
        }
        if (GameUIManager.instance.IsPanelVisible("chat_panel") == false)
        {
            Singleton<EquipSuggestionManager>.GetInstance().m_ShowType = EquipSuggestionType.EST_RedBag;
            if (xyjClient.Setting != null)
            {
                GameUIManager.instance.ShowWindow("equip_suggestion_panel", true, xyjClient.Setting.RedBagSheet, null);
            }
            else
            {
                GameUIManager.instance.ShowWindow("equip_suggestion_panel", true, "280001111.sitem", null);
            }
        }
        mGuildRedBagRedIcon = 1;
    }

    /// <summary>
    /// Announces a share being drawn. It refreshes the cached bag, builds a message from the share
    /// drawn by response.role_id, and posts it to guild chat with that drawer's post.
    /// </summary>
    public void GetRedBagSystemNotice(PBMSGRedBagNotice response)
    {
        if (response == null || response.red_bag == null || response.red_bag.send_char == null)
        {
            return;
        }
        // RefreshRed runs first, so the cached bag shows the new shares even when the method
        // returns early below.
        RefreshRed(response.red_bag);
        string name = response.red_bag.send_char.char_name;
        int genderType = (int)response.red_bag.send_char.gender;
        int vipLevel = (int)response.red_bag.send_char.char_role;
        string headIcon = response.red_bag.send_char.head_icon;
        string content = string.Empty;
        ulong redId = response.red_bag.red_id;

        PBEGuildMemberPost curPost = PBEGuildMemberPost.eGMP_Normal;


        // Without a share list, no chat line is posted at all.
        if (response.red_bag.redbag_allot == null)
        {
            return;
        }

        // The template depends on whether the player sent the bag and whether the player is the
        // drawer. If no share matches role_id, content stays empty and the post stays eGMP_Normal,
        // but the chat line is still posted. A null user entity ends the method without a chat
        // line.
        for (int i = 0; i < response.red_bag.redbag_allot.Count; i++)
        {
            if (response.red_bag.redbag_allot[i] == null || response.red_bag.redbag_allot[i].draw_char == null)
            {
                continue;
            }
            if (response.red_bag.redbag_allot[i].draw_char.role_id == response.role_id)
            {
                var entity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
                if (entity == null)
                {
                    return;
                }
                curPost = GetGuildMemberPostByID(response.red_bag.redbag_allot[i].draw_char.role_id);
                // The two branches differ only in the icon tag placed before allot_val. The
                // template choice is the same in both.
                if (response.red_bag.red_type == "700001010.sitem")//系统红包类型
                {
                    if ((long)response.red_bag.send_char.role_id == entity.mEntityID >> 24)
                    {
                        if ((long)entity.mEntityID >> 24 != response.role_id)
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagYouRedByOtherNotice"), response.red_bag.redbag_allot[i].draw_char.char_name, "[I=1,34,34]#ui_icon_1:xianyu[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                        else
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagYouNotice"), name, "[I=1,34,34]#ui_icon_1:xianyu[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                    }
                    else
                    {
                        if ((long)entity.mEntityID >> 24 != response.role_id)
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagNotice"), response.red_bag.redbag_allot[i].draw_char.char_name, name, "[I=1,34,34]#ui_icon_1:xianyu[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                        else
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagYouNotice"), name, "[I=1,34,34]#ui_icon_1:xianyu[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                    }
                }
                else
                {
                    if ((long)response.red_bag.send_char.role_id == entity.mEntityID >> 24)
                    {
                        if ((long)entity.mEntityID >> 24 != response.role_id)
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagYouRedByOtherNotice"), response.red_bag.redbag_allot[i].draw_char.char_name, "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                        else
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagYouNotice"), name, "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                    }
                    else
                    {
                        if ((long)entity.mEntityID >> 24 != response.role_id)
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagNotice"), response.red_bag.redbag_allot[i].draw_char.char_name, name, "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                        else
                        {
                            content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedBagYouNotice"), name, "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]"+response.red_bag.redbag_allot[i].allot_val);
                        }
                    }
                }
                break;
            }
        }
        Singleton<ChatManager>.GetInstance().RefreshChatInfo(TChatChannel.guild, response.role_id, name, content, false, vipLevel, genderType, (uint)curPost, headIcon, name, EChatSysType.enRedBagSystem,0);
    }

    /// <summary>
    /// Copies the new share list onto the cached bag with the same red_id and returns. When no
    /// cached bag matches, the current list is re-sorted through SetGuildRedList, and the incoming
    /// bag is not added.
    /// </summary>
    void RefreshRed(PBRedBag node)
    {
        if (node == null||mRedBagList==null)
        {
            return;
        }
        for(int i=0;i<mRedBagList.Count;i++)
        {
            if(mRedBagList[i]==null)
            {
                continue;
            }
            if (mRedBagList[i].red_id == node.red_id)
            {
                mRedBagList[i].redbag_allot = node.redbag_allot;
                return;
            }
        }
        SetGuildRedList(mRedBagList);
    }

    public void GetRedBagInfo(PBMSGRedBagOpenResponse response)
    {
        if (response == null || response.red_bag == null)
        {
            return;
        }
        // Re-sorting moves a bag the player just drew into the drawn group before the list event
        // is raised and the open panel shows the bag.
        SetGuildRedList(mRedBagList);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERedBagListData);
        GameUIManager.instance.ShowWindow("guild_hbopen_panel", true, response.red_bag, null);
    }
    /// <summary>
    /// Red-bag config from LoadeGuildRedBagConfig, set to null by Clear. The getters below return 0
    /// while it is null.
    /// </summary>
    PBConfigRedBag pbConfigRedBag;

    /// <summary>
    /// Weekly send limit: send_count.count_val, or 0 when the config or that part is null.
    /// </summary>
    public int WeekGiveUp()
    {
        if (pbConfigRedBag == null || pbConfigRedBag.send_count == null)
        {
            return 0;
        }
        return pbConfigRedBag.send_count.count_val;
    }

    /// <summary>
    /// Weekly draw limit: draw_count.count_val, or 0 when the config or that part is null.
    /// </summary>
    public int WeekGetUp()
    {
        if (pbConfigRedBag == null || pbConfigRedBag.draw_count == null)
        {
            return 0;
        }
        return pbConfigRedBag.draw_count.count_val;
    }

    /// <summary>
    /// Returns the config's max_yb, or 0 without a config.
    /// </summary>
    public int RedBagGoldMax()
    {
        if (pbConfigRedBag == null)
        {
            return 0;
        }
         return pbConfigRedBag.max_yb;
    }

    /// <summary>
    /// Returns the config's max_allot, or 0 without a config. RedBagAllotMin does the same for
    /// min_allot.
    /// </summary>
    public int RedBagAllotMax()
    {
        if (pbConfigRedBag == null)
        {
            return 0;
        }
        return pbConfigRedBag.max_allot;
    }

    public int RedBagAllotMin()
    {
        if (pbConfigRedBag == null)
        {
            return 0;
        }
        return pbConfigRedBag.min_allot;
    }
    /// <summary>
    /// Same loader pattern as the other configs. Empty text logs an error and keeps the previous
    /// red-bag config.
    /// </summary>
    void LoadeGuildRedBagConfig(string config)
    {
        if (String.IsNullOrEmpty(config))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }
        pbConfigRedBag = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBConfigRedBag>(config);
    }

    /// <summary>
    /// The default is the same literal that GetRedBagSystemNotice compares red_type against.
    /// SetRedBagType overwrites it with any string.
    /// </summary>
    string redtype = "700001010.sitem";

    public void SetRedBagType(string redBagType)
    {
        redtype = redBagType;
    }

    public string RedBagType()
    {
        return redtype;
    }

    #region 跨服用
    /// <summary>
    /// A plain int that SetIsMySever stores unchanged and GetlocalShard returns. This class does
    /// not read it anywhere else.
    /// </summary>
    int Islocalshard = 0;

    public void SetIsMySever(int redBagType)
    {
        Islocalshard = redBagType;
    }

    public int GetlocalShard()
    {
        return Islocalshard;
    }
    #endregion
    #endregion

    #region 军团职位

    /// <summary>
    /// First sets m_CanAppointList to null. It then takes change_job_info from the config row whose
    /// guild_job equals the player's post cast to int. If several rows match, the last one wins.
    /// With no match, or without a config or member, the result is null.
    /// </summary>
    public List<PBGuildChangeJob> GetJobList()
    {
        if(m_GuildConfig == null || m_GuildConfig.change_job == null || m_MyGuildMember == null)
        {
            return null;
        }
        this.m_CanAppointList = null;
        List<PBGuildJobList> list = m_GuildConfig.change_job.change_job_list;
        if (m_GuildConfig.change_job.change_job_list == null || m_GuildConfig.change_job.change_job_list.Count < 0)
        {
            return null;
        }
        PBGuildJobList tmp = null;
        for (int i = 0; i < list.Count; ++i)
        {
            tmp = list[i];
            if (tmp == null)
            {
                continue;
            }
            if (tmp.guild_job == (int)m_MyGuildMember.post)//自己的职位与可以任命职位相同，那么这一组就是可以任命的一组
            {
                // Also stored in m_CanAppointList, so other code can read the last computed list
                // without calling this again.
                this.m_CanAppointList = tmp.change_job_info;
            }
        }
        return this.m_CanAppointList;
    }
    #endregion
}
