/*
 * Keeps the client's copy of the territory battle, which server responses and notices replace
 * piece by piece, and raises a client event after each change so the panels can refresh. Camp
 * members are stored per camp union id. Which key counts as my camp comes from the joined battle's
 * myCampIndex, so member lookups relative to the player only make sense after OnGetBattleInfo has
 * stored a battle. Set-camp notices replace a whole camp, while add and delete notices edit the
 * stored lists in place.
 */
using System.Collections.Generic;
using Common;
using FenteDex;
using ZentaRix;

/// <summary>
/// The guild territory battle (IM battle) as the server reports it: the battles and their lords,
/// the sign-up ranking, the battle the player joined (both camps, scores, the token holder), the
/// camps' members, the kill ranking and the rewards. The manor panels hear GEIMBattleStatusUpdate,
/// GEIMBattleMemberSync and GEIMBATTLETOKENCHANGE.
/// </summary>
public class IMBattleManager : Singleton<IMBattleManager>
{
    public List<PBIMBattle> mBattleLords = new List<PBIMBattle>();
    public ulong mApplyBattleId;
    public List<PBIMBattleApply> mApplyList = new List<PBIMBattleApply>();
    public PBIMBattleInfo mBattleInfo;
    public PBIMBattleDynamicInfo mDynamicInfo;
    public PBIMBattleReward mReward;
    public PBIMKillInfo mKillInfo;
    /// <summary>The members of each camp (by its union id) in the battle.</summary>
    private readonly Dictionary<ulong, IMBattleCampMembers> mCampMembers = new Dictionary<ulong, IMBattleCampMembers>();
    /// <summary>The end-of-battle summary; null until one arrives.</summary>
    private PBMsgIUBtlEndNotice mResultData;

    /// <summary>
    /// Resets every piece of battle state at once and raises no event, so panels open at that
    /// moment keep showing old data until the next notice.
    /// </summary>
    public void Clear()
    {
        mBattleLords.Clear();
        mApplyBattleId = 0;
        mApplyList.Clear();
        mBattleInfo = null;
        mDynamicInfo = null;
        mReward = null;
        mKillInfo = null;
        mCampMembers.Clear();
        mResultData = null;
    }

    public void OnGetBattleLord(PBMsgGetBattleLordResponse res)
    {
        // A null response or list becomes an empty list, so readers can iterate mBattleLords
        // without a null check.
        mBattleLords = res != null && res.guild_battle != null ? res.guild_battle : new List<PBIMBattle>();
        Raise(GameEventID.GEIMBattleStatusUpdate);
    }

    public void OnGetApplyRank(PBMsgApplyRankResponse res)
    {
        // A null response keeps the previous sign-up data and raises no event.
        if (res == null)
        {
            return;
        }
        mApplyBattleId = res.battle_id;
        mApplyList = res.apply_list ?? new List<PBIMBattleApply>();
        Raise(GameEventID.GEIMBattleStatusUpdate);
    }

    /// <summary>Joined a battle: its camps, scores and my camp's members.</summary>
    public void OnGetBattleInfo(PBMsgJoinIMBattleResponse res)
    {
        if (res == null || res.battle_info == null)
        {
            return;
        }
        mBattleInfo = res.battle_info;
        // Joining drops all stored camps. mBattleInfo is assigned first so GetMyCampId reads the
        // new battle; for example, myCampIndex 1 files these members under campBId.
        mCampMembers.Clear();
        if (mBattleInfo.members != null)
        {
            SetCamp(mBattleInfo.battleId, GetMyCampId(), mBattleInfo.members);
        }
        Raise(GameEventID.GEIMBattleStatusUpdate);
    }

    /// <summary>Scores and the token holder changed.</summary>
    public void OnBattlePVPInfo(PBMsgBattleDynamicInfoNotice notice)
    {
        if (notice == null || notice.info == null)
        {
            return;
        }
        mDynamicInfo = notice.info;
        // Scores are copied into the battle info only when the notice is for the joined battle.
        // mDynamicInfo and the event are updated either way.
        if (mBattleInfo != null && mBattleInfo.battleId == mDynamicInfo.battleId)
        {
            mBattleInfo.campAScore = mDynamicInfo.campAScore;
            mBattleInfo.campBScore = mDynamicInfo.campBScore;
        }
        Raise(GameEventID.GEIMBATTLETOKENCHANGE);
    }

    public void OnBattleReward(PBMsgBattleRewardNotice notice)
    {
        if (notice == null)
        {
            return;
        }
        mReward = notice.reward;
        Raise(GameEventID.GEIMBattleStatusUpdate);
    }

    /// <summary>A camp's whole member list.</summary>
    public void OnBattleSetMemeber(PBMsgSetCampMemberNotice notice)
    {
        if (notice == null || notice.camp_member == null)
        {
            return;
        }
        // SetCamp goes through NewCamp, so an earlier list for the same union id is replaced, not
        // merged.
        SetCamp(notice.camp_member.battleId, notice.camp_member.iuId, notice.camp_member.members);
        Raise(GameEventID.GEIMBattleMemberSync);
    }

    /// <summary>A member joined: he goes to the camp of his guild's union, or mine when unknown.</summary>
    public void OnBattleAddMember(PBMsgAddCampMemberNotice notice)
    {
        if (notice == null || notice.member == null)
        {
            return;
        }
        // A camp is matched by a member of the same guild already listed in it, so the first
        // reported member of an unlisted guild lands in my camp.
        IMBattleCampMembers camp = FindCampOf(notice.member.guild_id);
        if (camp == null)
        {
            // With no battle joined, both the camp key and the battle id fall back to 0.
            ulong myCamp = GetMyCampId();
            if (!mCampMembers.TryGetValue(myCamp, out camp))
            {
                camp = NewCamp(mBattleInfo != null ? mBattleInfo.battleId : 0, myCamp);
            }
        }
        // The player id is removed before adding, so a repeated join notice updates the entry
        // instead of duplicating it.
        camp.members.RemoveAll(m => m.playerId == notice.member.player_id);
        camp.members.Add(ToMember(notice.member));
        Raise(GameEventID.GEIMBattleMemberSync);
    }

    public void OnBattleDeleteMember(PBMsgDeleteCampMemberNotice notice)
    {
        if (notice == null || notice.member == null)
        {
            return;
        }
        foreach (IMBattleCampMembers camp in mCampMembers.Values)
        {
            // The notice names no camp, so the player id is removed from every camp.
            camp.members.RemoveAll(m => m.playerId == notice.member.player_id);
        }
        Raise(GameEventID.GEIMBattleMemberSync);
    }

    public void OnKillInfos(PBMsgMemberKillInfoNotice notice)
    {
        if (notice == null)
        {
            return;
        }
        mKillInfo = notice.kill_info;
        Raise(GameEventID.GEIMBattleMemberSync);
    }

    /// <summary>The members of the camp facing mine, as last reported (null before any list).</summary>
    public IMBattleCampMembers GetLastestEnemyMembers()
    {
        // If more than one camp besides mine is stored, which one is returned depends on
        // dictionary enumeration order.
        ulong myCamp = GetMyCampId();
        foreach (KeyValuePair<ulong, IMBattleCampMembers> pair in mCampMembers)
        {
            if (pair.Key != myCamp)
            {
                return pair.Value;
            }
        }
        return null;
    }

    /// <summary>The union id of my camp in the joined battle (0 when none).</summary>
    public ulong GetMyCampId()
    {
        if (mBattleInfo == null)
        {
            return 0;
        }
        // Index 0 means camp A and any other value means camp B.
        return mBattleInfo.myCampIndex == 0 ? mBattleInfo.campAId : mBattleInfo.campBId;
    }

    public PBMsgIUBtlEndNotice GetIMBattleResultData()
    {
        return mResultData;
    }

    /// <summary>My camp's and the other camp's names in the joined battle; false when not in one.</summary>
    public bool GetIMBattleGroupName(out string myName, out string otherName)
    {
        myName = string.Empty;
        otherName = string.Empty;
        if (mBattleInfo == null)
        {
            return false;
        }
        bool mineIsA = mBattleInfo.myCampIndex == 0;
        myName = mineIsA ? mBattleInfo.campAName : mBattleInfo.campBName;
        otherName = mineIsA ? mBattleInfo.campBName : mBattleInfo.campAName;
        return true;
    }

    /// <summary>My camp's part of the battle summary.</summary>
    public PBBtlEndCampInfo GetSelfCampInfo()
    {
        if (mResultData == null)
        {
            return null;
        }
        ulong myCamp = GetMyCampId();
        // Camp A is chosen only when its union id matches mine. Otherwise camp B is returned
        // unchecked, including when camp A is null.
        if (mResultData.campA_info != null && mResultData.campA_info.iu_id == myCamp)
        {
            return mResultData.campA_info;
        }
        return mResultData.campB_info;
    }

    public PBBtlEndCampInfo GetRivalryCampInfo()
    {
        if (mResultData == null)
        {
            return null;
        }
        PBBtlEndCampInfo self = GetSelfCampInfo();
        // The rival is picked by reference: whichever summary part is not the one GetSelfCampInfo
        // returned.
        return self == mResultData.campA_info ? mResultData.campB_info : mResultData.campA_info;
    }

    private IMBattleCampMembers NewCamp(ulong battleId, ulong iuId)
    {
        IMBattleCampMembers camp = new IMBattleCampMembers();
        camp.battleId = battleId;
        camp.iuId = iuId;
        camp.members = new List<IMBattleMemberInfo>();
        // The indexer overwrites any camp already stored under this union id, so callers always
        // get a fresh empty member list.
        mCampMembers[iuId] = camp;
        return camp;
    }

    private void SetCamp(ulong battleId, ulong iuId, List<PBIMMember> members)
    {
        IMBattleCampMembers camp = NewCamp(battleId, iuId);
        if (members == null)
        {
            return;
        }
        for (int i = 0; i < members.Count; i++)
        {
            // Null entries in the server list are skipped rather than converted.
            if (members[i] != null)
            {
                camp.members.Add(ToMember(members[i]));
            }
        }
    }

    private IMBattleCampMembers FindCampOf(ulong guildId)
    {
        foreach (IMBattleCampMembers camp in mCampMembers.Values)
        {
            // Returns the first camp in enumeration order that already holds a member of this
            // guild.
            if (camp.members.Exists(m => m.guildId == guildId))
            {
                return camp;
            }
        }
        return null;
    }

    private static IMBattleMemberInfo ToMember(PBIMMember pb)
    {
        IMBattleMemberInfo info = new IMBattleMemberInfo();
        info.playerId = pb.player_id;
        info.playerName = pb.player_name;
        info.guildId = pb.guild_id;
        return info;
    }

    private static void Raise(GameEventID id)
    {
        // Every state change in this class sends its notification through this one call.
        Singleton<ClientEventManager>.GetInstance().AddEvent(id);
    }
}
