/*
 * Keeps the client's copy of the team state that server notices push in, and turns player actions
 * into team requests. Member notices are matched to a fixed array of slots by role id:
 * GetOrAddMember reuses the slot holding that role or takes the first free one, and the team flag
 * decides whether any slot counts as a team at all. Applicants, screened players, match lists,
 * cross-server team lists and battle reports are each replaced or patched by their own handler,
 * which then raises a ClientEventManager event so windows can refresh. Invitations and match
 * confirmations open a confirm window whose callbacks send the answer, while Update counts the
 * liveness timer down each frame.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using T3MsgHandle;
using T3Network;
using UnityEngine;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// Holds the player's team as the server reports it: up to MaxTeamMateCount members (one slot per
    /// role id), the team flag (in team, leader, me), the applicants, the matching lists, and the
    /// cross-server team ("crops") state with its battle reports and liveness. Requests go out through
    /// T3MsgHandle.MsgTeam; the handlers there raise the UI events after calling in here.
    /// </summary>
    public partial class TeamManager : Singleton<TeamManager>
    {
        public enum EnTeamOp
        {
            Unkown = 0,
            EnCreate,
            EnInvite,
        }

        /// <summary>
        /// SetBattleStatus casts the server's number straight to this enum, so 0, 1 and 2 map to
        /// the three names and any other value is kept as an unnamed member.
        /// </summary>
        public enum enSpanTeamStatus
        {
            enNone = 0,
            enRegularRace,
            enFinalRace,
        }

        /// <summary>The team list of one activity (func_type/func_id), as filled by MsgTeam.</summary>
        public class ActivityTeamInfo
        {
            public int m_ActType;
            public int m_ActParam;
            public List<PBMsgTeamInfo> mActivityTeamInfoList;
        }

        /// <summary>An activity the player has signed up to match for.</summary>
        public class MatchActivity
        {
            public uint m_funcType;
            public uint m_funcId;
        }

        /// <summary>A nearby player offered for invitation, from the screen-player reply.</summary>
        public class ScreenPlayer
        {
            public ulong mFullId;
            public int mLevel;
            public int mVipLevel;
            public int mPower;
            public string mFamily = string.Empty;
        }

        /// <summary>
        /// Read once by the constructor to size the member array; the array is never rebuilt, so
        /// changing this field later alters no slot count, and the loops over members use
        /// mMembers.Length instead.
        /// </summary>
        public int MaxTeamMateCount = 4;
        /// <summary>
        /// Fixed capacity of the applicant array; once all 20 slots hold present applicants, a
        /// notice for a new applicant is dropped.
        /// </summary>
        private const int MaxApplyerCount = 20;

        /// <summary>
        /// One entry per team slot, created once and reused; a slot is free when its Present flag
        /// is false, not when the entry is null.
        /// </summary>
        private CTeamMemberDataEx[] mMembers;
        /// <summary>
        /// Applicant slots stay null until filled, and removal sets them back to null, so every
        /// reader checks for null first.
        /// </summary>
        private CTMBasicData[] mApplyers;
        /// <summary>
        /// A full Clear replaces this with a fresh flag, and team flag notices update it in place;
        /// CTeamFlag works out slot indexes by calling back into this manager.
        /// </summary>
        private CTeamFlag mTeamFlag = new CTeamFlag();
        /// <summary>
        /// Team id of the newest invitation shown by OnTeamSureNotify; a later invitation
        /// overwrites it.
        /// </summary>
        private uint mInviteTeamId;

        public EnTeamOp mTeamOp = EnTeamOp.Unkown;
        public bool mTeamPanelIsOpen;
        /// <summary>
        /// When true, OnTeamSureNotify drops incoming invitations without asking the player.
        /// </summary>
        public bool m_ShildTeamInvite;
        public bool m_MatchTeamAct;
        public ActivityTeamInfo mActivityTeamInfo;
        /// <summary>
        /// Activities the server reports the player as matching for; RefreshMacthList rebuilds it
        /// wholesale and IsMatching searches it.
        /// </summary>
        public List<MatchActivity> m_MacthList = new List<MatchActivity>();
        public List<string> mMatchEntrySheets = new List<string>();
        /// <summary>
        /// Null when the team has no stated purpose, because SetTeamActive stores a notice only
        /// when its no_purpose flag is false.
        /// </summary>
        public PBMsgTeamPurposeNotice mTeamPurpose;
        /// <summary>
        /// Filled by OnOpenInvitUI and emptied by every Clear, scene changes included, so the list
        /// lives only within one scene.
        /// </summary>
        private List<ScreenPlayer> mScreenPlayers = new List<ScreenPlayer>();

        // span pve temporary team
        private uint mTempMatchId;
        /// <summary>
        /// Match id and member count from the last span PVE team notice; both read 0 after a full
        /// Clear.
        /// </summary>
        private uint mTempMatchNum;
        private bool mPveMatchLeader;

        // cross-server team (crops)
        public PBCropsInfo mCurCrops;
        /// <summary>
        /// My own cross-server team, or null when the server reports crops id 0. mCurCrops can hold
        /// a different team that was opened from the list.
        /// </summary>
        private PBCropsInfo mMyCrops;
        /// <summary>
        /// The team last opened from the list through OpenTeamDelInfo; ClearOtherCrops drops it.
        /// </summary>
        private PBCropsInfo mOtherCrops;
        private List<PBCropsInfo> mCropList = new List<PBCropsInfo>();
        private List<PBMsgRankCropsInfo> mRankCropsList = new List<PBMsgRankCropsInfo>();
        private List<PBFightTableCropsInfo> mFightTableList = new List<PBFightTableCropsInfo>();
        private List<PBCropsMemberStatus> mMemberStatus = new List<PBCropsMemberStatus>();
        private enSpanTeamStatus mBattleStatus = enSpanTeamStatus.enNone;
        public EMatchStatus mCurMatchStatus = EMatchStatus.EMatchStatus_UnMatching;
        public EReadyStatus mCurReadyStatus = EReadyStatus.EReadyStatus_UnReady;
        /// <summary>
        /// Counts final-round battle reports. STBattleFinal adds one for each report, and Clear
        /// does not reset it.
        /// </summary>
        public int mFinalRound;
        public PBMsgSTBattleEndNotice mRegularSummary;
        public PBMsgSTFinalBattleEndNotice mFinalSummary;
        public PBMsgSTBattleNotice mRegularReport;
        public PBMsgSTFinalBattleNotice mFinalReport;
        /// <summary>
        /// Camps copied from the last regular-round summary, handed out by GetMyTeamInfo.
        /// </summary>
        private PBSTBattleEndCamp mCampMy;
        private PBSTBattleEndCamp mCampOther;

        // liveness
        public int CurAllLiveness;
        public int MaxAllLiveness = 100;
        /// <summary>
        /// Bit set of claimed liveness rewards, where bit n stands for reward id n; GetAwardState
        /// reads it.
        /// </summary>
        private uint mRewardStatus;

        /// <summary>The liveness reward boxes: the ones of the activity setup.</summary>
        public List<ActivitiesReward> mActivitiesRewardList
        {
            // Nothing is stored here: every read goes to ActivityManager's current list, so it
            // shows whatever that manager holds at the time.
            get { return Singleton<ActivityManager>.GetInstance().m_ActivitiesRewardList; }
        }
        /// <summary>
        /// Seconds left on the liveness countdown. LivenessInfo sets it and Update lowers it, never
        /// below zero.
        /// </summary>
        public float mRemainTime;

        /// <summary>
        /// Field initializers run before this body, so MaxTeamMateCount is 4 here and four empty
        /// member entries are created; the applicant slots are left null.
        /// </summary>
        public TeamManager()
        {
            mMembers = new CTeamMemberDataEx[MaxTeamMateCount];
            for (int i = 0; i < mMembers.Length; ++i)
            {
                mMembers[i] = new CTeamMemberDataEx();
            }
            mApplyers = new CTMBasicData[MaxApplyerCount];
        }

        public void Init()
        {
            // Init resets exactly as a logout does.
            Clear(false);
        }

        /// <summary>
        /// Clear(true) runs on a scene change: only the matching and invitation state is dropped, the
        /// team itself stays. Clear(false) (return to login) forgets everything.
        /// </summary>
        public void Clear(bool sceneChanged)
        {
            m_MatchTeamAct = false;
            mScreenPlayers.Clear();
            if (sceneChanged)
            {
                return;
            }
            // Member entries are emptied in place rather than replaced, so references held
            // elsewhere to a slot stay valid and read as absent.
            for (int i = 0; i < mMembers.Length; ++i)
            {
                mMembers[i].Clear();
            }
            ClearTeamApplyer();
            // A new flag object reads as not in a team, and its index properties return 255.
            mTeamFlag = new CTeamFlag();
            mInviteTeamId = 0;
            mTeamOp = EnTeamOp.Unkown;
            mActivityTeamInfo = null;
            m_MacthList.Clear();
            mMatchEntrySheets.Clear();
            mTeamPurpose = null;
            mTempMatchId = 0;
            mTempMatchNum = 0;
            mPveMatchLeader = false;
            mCurCrops = null;
            mMyCrops = null;
            mOtherCrops = null;
            mCropList.Clear();
            mRankCropsList.Clear();
            mFightTableList.Clear();
            mMemberStatus.Clear();
            mBattleStatus = enSpanTeamStatus.enNone;
            mCurMatchStatus = EMatchStatus.EMatchStatus_UnMatching;
            mCurReadyStatus = EReadyStatus.EReadyStatus_UnReady;
            mRegularSummary = null;
            mFinalSummary = null;
            mRegularReport = null;
            mFinalReport = null;
            mCampMy = null;
            mCampOther = null;
            CurAllLiveness = 0;
            mRewardStatus = 0;
            mRemainTime = 0;
        }

        /// <summary>Counts the liveness countdown down once a frame.</summary>
        public void Update()
        {
            if (mRemainTime > 0)
            {
                // Clamped so a long frame leaves exactly 0 instead of a negative time; for
                // example, 0.3 s left and a 0.5 s frame gives 0.
                mRemainTime = Math.Max(0f, mRemainTime - Time.deltaTime);
            }
        }

        /// <summary>Same comparison as FriendManager.IsShortIdEqual.</summary>
        public static bool IsShortIdEqual(ulong a, ulong b)
        {
            return FriendManager.IsShortIdEqual(a, b);
        }

        #region team members
        public bool IsInTeam()
        {
            return mTeamFlag.mIsInTeam;
        }

        public bool IsLeader()
        {
            // Compares the role ids from the last flag notice; outside a team the result is false
            // even if the stored ids happen to match.
            return mTeamFlag.mIsInTeam && mTeamFlag.leader_id == mTeamFlag.my_id;
        }

        public int GetLeaderIndex()
        {
            // Widens the flag's byte index. It is 255 outside a team, and also 255 when the
            // leader's role id is in no slot, because -1 wraps to 255 when cast to byte.
            return mTeamFlag.mLeaderIndex;
        }

        public int GetMIndex()
        {
            // Follows the same rule as GetLeaderIndex, for my own slot.
            return mTeamFlag.mMyIndex;
        }

        public bool IsMine(int index)
        {
            // The IsInTeam guard comes first because outside a team the index is 255. Only slots 0
            // to 3 can ever be mine.
            return IsInTeam() && index == mTeamFlag.mMyIndex;
        }

        /// <summary>Full id of the leader, 0 outside a team.</summary>
        public ulong getLeaderId()
        {
            if (!IsInTeam())
            {
                return 0;
            }
            // A leader whose basic data has not arrived yet holds no present slot, so the result
            // is 0 in that case as well.
            int index = GetIndexByRoleId(mTeamFlag.leader_id);
            return index < 0 ? 0 : mMembers[index].FullId;
        }

        /// <summary>Slot of the member with this role id, -1 when none holds it.</summary>
        public int GetIndexByRoleId(uint roleId)
        {
            // Linear scan over the slots. Absent slots are skipped, so a cleared slot whose RoleId
            // was reset to 0 never matches role 0.
            for (int i = 0; i < mMembers.Length; ++i)
            {
                if (mMembers[i].Present && mMembers[i].RoleId == roleId)
                {
                    return i;
                }
            }
            return -1;
        }

        public CTeamMemberDataEx GetTeamMember(int index)
        {
            // Out-of-range indexes, including the 255 that the flag indexes give, return null
            // instead of throwing.
            if (index < 0 || index >= mMembers.Length)
            {
                return null;
            }
            return mMembers[index];
        }

        public int GetMemberCount()
        {
            int count = 0;
            for (int i = 0; i < mMembers.Length; ++i)
            {
                if (mMembers[i].Present)
                {
                    ++count;
                }
            }
            return count;
        }

        /// <summary>True when the entity (a player's full id) is a member of my team other than me.</summary>
        public bool IsTeammate(long entityId)
        {
            if (!IsInTeam())
            {
                return false;
            }
            // If my role id is in no slot, mMyIndex is 255 and no slot is skipped. Ids are
            // compared through IsShortIdEqual, not plain equality.
            for (int i = 0; i < mMembers.Length; ++i)
            {
                if (i != mTeamFlag.mMyIndex && mMembers[i].Present && IsShortIdEqual(mMembers[i].FullId, (ulong)entityId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>True when the entity belongs to my cross-server team.</summary>
        public bool IsSpanTeammate(long entityId)
        {
            PBCropsInfo crops = mMyCrops ?? mCurCrops;
            if (crops == null || crops.member == null)
            {
                return false;
            }
            for (int i = 0; i < crops.member.Count; ++i)
            {
                // Compares each member's char_id, not its role_id.
                if (IsShortIdEqual(crops.member[i].char_id, (ulong)entityId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Finds the slot for a role id: the one holding it, else the first free one.</summary>
        private CTeamMemberDataEx GetOrAddMember(uint roleId)
        {
            // Reusing the slot that already holds this role lets repeated basic-data notices
            // update a member instead of duplicating it.
            int index = GetIndexByRoleId(roleId);
            if (index >= 0)
            {
                return mMembers[index];
            }
            for (int i = 0; i < mMembers.Length; ++i)
            {
                if (!mMembers[i].Present)
                {
                    // Clearing first wipes the HP, position and buffs of the previous occupant.
                    // The slot still reads absent until InitBasic sets Present.
                    mMembers[i].Clear();
                    mMembers[i].RoleId = roleId;
                    return mMembers[i];
                }
            }
            // When every slot is present with other roles, null is returned and the caller drops
            // the notice.
            return null;
        }

        public void OnUpdateMemberBasicNotify(PBMsgTeamBaseDataUpdateNotice notice)
        {
            if (notice == null || notice.base_data == null)
            {
                return;
            }
            // The base_data check above matters: CTMBasicData.Init ignores a null message, which
            // would leave a claimed slot tagged with the role id but still absent.
            CTeamMemberDataEx member = GetOrAddMember(notice.role_id);
            if (member == null)
            {
                return;
            }
            // InitBasic marks the slot present, and that is what lets later HP, buff and position
            // notices for this role find it.
            member.InitBasic(notice.base_data);
            member.RoleId = notice.role_id;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUITeamIdentityChanged);
        }

        public void OnUpdateMemberHpMpNotify(PBMsgTeamSyncHPMPUpdateNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            // Sync notices for a role with no present slot are ignored, so HP or MP sent before
            // the basic data is lost rather than kept for later.
            int index = GetIndexByRoleId(notice.role_id);
            if (index >= 0)
            {
                mMembers[index].InitHPMP(notice.hpmp_data);
            }
        }

        public void OnUpdateMemberBuffNotify(PBMsgTeamSyncBuffInfoUpdateNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            int index = GetIndexByRoleId(notice.role_id);
            if (index >= 0)
            {
                // The member's buff list is replaced by the notice's ids, not appended to.
                mMembers[index].InitBuff(notice.buffInfo);
            }
        }

        public void OnUpdateMemberPosNotify(PBMsgTeamSyncPosUpdateNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            int index = GetIndexByRoleId(notice.role_id);
            if (index >= 0)
            {
                mMembers[index].InitPos(notice.pos_data);
            }
        }

        /// <summary>Leaving the team empties every slot and the applicant list.</summary>
        public void OnUpdateTeamFlagNotify(PBMsgTeamFlagUpdateNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            // Read before Init, so that the team-change event below fires only on an actual join
            // or leave.
            bool wasInTeam = mTeamFlag.mIsInTeam;
            mTeamFlag.Init(notice);
            // While still in a team the slots are left untouched; only leaving the team empties
            // them.
            if (!mTeamFlag.mIsInTeam)
            {
                for (int i = 0; i < mMembers.Length; ++i)
                {
                    mMembers[i].Clear();
                }
                ClearTeamApplyer();
            }
            if (wasInTeam != mTeamFlag.mIsInTeam)
            {
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchTeam);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUITeamIdentityChanged);
        }

        public void OnUpdateMemberClearNotify(PBMsgTeamMemberClearNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            // The identity event fires only when the role actually held a slot.
            int index = GetIndexByRoleId(notice.role_id);
            if (index >= 0)
            {
                mMembers[index].Clear();
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUITeamIdentityChanged);
            }
        }
        #endregion

        #region applicants and invitations
        public CTMBasicData GetTeamApplyer(int index)
        {
            // Entries may be null, so callers have to check.
            if (index < 0 || index >= mApplyers.Length)
            {
                return null;
            }
            return mApplyers[index];
        }

        public void ClearTeamApplyer()
        {
            for (int i = 0; i < mApplyers.Length; ++i)
            {
                mApplyers[i] = null;
            }
        }

        /// <summary>An applicant already listed is updated in place, a new one takes the first free slot.</summary>
        public void OnUpdateApplyerBasicDataNotify(PBMsgTeamApplyerBaseDataNotice notice)
        {
            if (notice == null || notice.base_data == null)
            {
                return;
            }
            // A single pass both looks for this applicant by full id and remembers the first null
            // or absent slot. For example, with slots 0 and 2 taken and the applicant not listed,
            // free ends as 1.
            int free = -1;
            for (int i = 0; i < mApplyers.Length; ++i)
            {
                if (mApplyers[i] != null && mApplyers[i].Present && mApplyers[i].FullId == notice.base_data.full_id)
                {
                    // Updating an applicant who is already listed raises no refresh event, unlike
                    // adding a new one.
                    mApplyers[i].Init(notice.base_data);
                    return;
                }
                if (free < 0 && (mApplyers[i] == null || !mApplyers[i].Present))
                {
                    free = i;
                }
            }
            // All 20 slots hold present applicants, so the newcomer is dropped without an event.
            if (free < 0)
            {
                return;
            }
            CTMBasicData data = new CTMBasicData();
            data.Init(notice.base_data);
            mApplyers[free] = data;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamApplyListRefresh);
        }

        public void OnUpdateApplyerClearNotify(PBMsgTeamApplyerClearNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            // Every entry with this full id is removed, not just the first, and Present is not
            // checked. The refresh event fires even when nothing matched.
            for (int i = 0; i < mApplyers.Length; ++i)
            {
                if (mApplyers[i] != null && mApplyers[i].FullId == notice.applyer_full_id)
                {
                    mApplyers[i] = null;
                }
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamApplyListRefresh);
        }

        public uint GetInviteTeamId()
        {
            return mInviteTeamId;
        }

        /// <summary>
        /// Someone invites me: unless invitations are shielded the player is asked, and the answer goes
        /// out for this team id.
        /// </summary>
        public void OnTeamSureNotify(PBMsgTeamProposalNotice notice)
        {
            if (notice == null || m_ShildTeamInvite)
            {
                return;
            }
            // Stored before the window opens; only the newest team id is kept.
            mInviteTeamId = notice.team_id;
            // The inviter's name arrives as raw UTF-8 bytes, and a missing name becomes empty
            // text.
            string name = notice.invater_name == null ? string.Empty : Encoding.UTF8.GetString(notice.invater_name);
            string words = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("TeamInviteYou"), name);
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(words, MsgTeam.JoinProposalAccept, MsgTeam.JoinPropersalDecline);
        }

        /// <summary>A member invited someone: the leader is asked to approve.</summary>
        public void OnTeamLeaderSureNotify(PBMsgTeamProposalExamineNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            // Copied into locals that the callbacks capture, so the answer carries this notice's
            // ids whatever arrives later.
            ulong inviter = notice.invater_full_id;
            ulong invitee = notice.invatee_full_id;
            string name = notice.invatee_name == null ? string.Empty : Encoding.UTF8.GetString(notice.invatee_name);
            string words = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("TeamExamineInvite"), name);
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(words,
                () => MsgTeam.SendExamineAnswerRequest(PBTeamAnswerType.enPBTeamAnswerType_Agree, invitee, inviter),
                () => MsgTeam.SendExamineAnswerRequest(PBTeamAnswerType.enPBTeamAnswerType_Refuse, invitee, inviter));
        }

        public void OnOpenInvitUI(PBMsgScreenPlayerInfoResponse rs)
        {
            // Cleared before the null check, so a bad reply leaves the list empty and opens no
            // window.
            mScreenPlayers.Clear();
            if (rs == null || rs.infos == null)
            {
                return;
            }
            for (int i = 0; i < rs.infos.Count; ++i)
            {
                PBScreenPlayerInfo info = rs.infos[i];
                ScreenPlayer sp = new ScreenPlayer();
                // player_id is cast to ulong, and a null guild name is stored as empty text below.
                sp.mFullId = (ulong)info.player_id;
                sp.mLevel = info.level;
                sp.mVipLevel = info.vip_level;
                sp.mPower = info.fight_power;
                sp.mFamily = info.guild_name ?? string.Empty;
                mScreenPlayers.Add(sp);
            }
            GameUIManager.instance.ShowWindow("team_invite_panel");
        }

        /// <summary>The screened player with this id; with shortId the ids are compared by role id.</summary>
        public ScreenPlayer GetScreenPlayerById(long id, bool shortId)
        {
            for (int i = 0; i < mScreenPlayers.Count; ++i)
            {
                ulong fullId = mScreenPlayers[i].mFullId;
                // With shortId the ids go through IsShortIdEqual; otherwise the long id, cast to
                // ulong, must equal the full id exactly.
                if (shortId ? IsShortIdEqual(fullId, (ulong)id) : fullId == (ulong)id)
                {
                    return mScreenPlayers[i];
                }
            }
            return null;
        }

        public void JoinProposal(ulong fullId)
        {
            MsgTeam.JoinOther(fullId);
        }

        public void ApplyTeam(ulong fullId, bool isForce = false)
        {
            MsgTeam.Apply(fullId, isForce);
        }

        public void LeaveTeam()
        {
            MsgTeam.Leave(false);
        }

        public void DisMissTeam()
        {
            MsgTeam.Dismiss(false);
        }

        public void KickMember(ulong fullId)
        {
            MsgTeam.KickMember(fullId);
        }

        public void SetLeader(ulong fullId)
        {
            MsgTeam.SetLeader(fullId);
        }

        public void SetTeamActive(PBMsgTeamPurposeNotice notice)
        {
            // A notice flagged no_purpose is stored as null, the same state as having no notice.
            mTeamPurpose = (notice == null || notice.no_purpose) ? null : notice;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchTeam);
        }
        #endregion

        #region matching
        /// <summary>True when I am signed up to match for this activity.</summary>
        public bool IsMatching(uint sheetId, ECounterType counterType)
        {
            // funcId is compared with sheetId and funcType with counterType's number; for example,
            // sheet 7 with counter type 3 matches an entry with m_funcId 7 and m_funcType 3.
            for (int i = 0; i < m_MacthList.Count; ++i)
            {
                if (m_MacthList[i].m_funcId == sheetId && m_MacthList[i].m_funcType == (uint)counterType)
                {
                    return true;
                }
            }
            return false;
        }

        public void RefreshMacthList(PBMsgMatchListNotice notice)
        {
            // Cleared even when the notice is null, which leaves no activities matching.
            m_MacthList.Clear();
            if (notice == null || notice.matchingList == null)
            {
                return;
            }
            for (int i = 0; i < notice.matchingList.Count; ++i)
            {
                MatchActivity act = new MatchActivity();
                act.m_funcType = notice.matchingList[i].func_type;
                act.m_funcId = notice.matchingList[i].func_id;
                m_MacthList.Add(act);
            }
        }

        public void MatchingEntryNotice(List<string> actSheets)
        {
            // The names are copied, so later changes to the caller's list do not show here.
            mMatchEntrySheets.Clear();
            if (actSheets != null)
            {
                mMatchEntrySheets.AddRange(actSheets);
            }
        }

        /// <summary>The server found a match: the player confirms or refuses it.</summary>
        public void TeamSureNotice(PBMsgMatchConfirmNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            // Copied into locals for the two callbacks, so the answer names this match even if
            // another confirmation arrives.
            uint funcId = notice.func_id;
            uint funcType = notice.func_type;
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MatchConfirm"),
                () => MsgTeam.SendMatchConfirmAnswerRequest(funcId, funcType, PBMatchConfirmAnswerType.PBMatchConfirmAnswerType_Agree),
                () => MsgTeam.SendMatchConfirmAnswerRequest(funcId, funcType, PBMatchConfirmAnswerType.PBMatchConfirmAnswerType_Refuse));
        }

        public void SendBook(uint sheetId, uint counterType)
        {
            MsgTeam.SendMatchSignedUpRequest(sheetId, counterType);
        }

        public void SendCancleBook(uint sheetId, uint counterType)
        {
            MsgTeam.SendMatchCancelRequest(sheetId, counterType);
        }

        public void SendTeamMatchRequest(uint sheetId, uint counterType)
        {
            MsgTeam.SendTeamMatchSignedUpRequest(sheetId, counterType);
        }

        public void SendCancelTeamMatchRequest(uint sheetId, uint counterType)
        {
            MsgTeam.SendTeamMatchCancelMatchRequest(sheetId, counterType);
        }

        /// <summary>Calls friends to the team for an activity (the name is the activity's, for the call text).</summary>
        public void SendFriend(uint sheetId, uint counterType, string activityName)
        {
            MsgTeam.SendTeamCallFriendRequest(sheetId, counterType);
        }

        public void SendJoinFriend(int teamId)
        {
            MsgTeam.SendTeamJoinCallRequest(teamId);
        }

        public void SendActivityTeamListReq(uint counterType, uint sheetId)
        {
            // Mind the order: this method takes counterType first, but
            // MsgTeam.SendActTeamListRequest receives sheetId first.
            MsgTeam.SendActTeamListRequest(sheetId, counterType);
        }

        public void RefreshMathTeam(PBActivityTeamListResponse rs)
        {
            // Only a reply with a nonzero result changes anything, by dropping the stored activity
            // list. A zero result or a null reply leaves it as it was.
            if (rs != null && rs.result != 0)
            {
                mActivityTeamInfo = null;
            }
        }

        public void SetMyTempTeamInfo(PBMsgSyncSpanPveTeamNotice rs)
        {
            if (rs == null)
            {
                return;
            }
            // Both values are overwritten together from the notice.
            mTempMatchId = rs.matchid;
            mTempMatchNum = rs.membernum;
        }

        public void SetPveMatchLeader(bool isLeader)
        {
            mPveMatchLeader = isLeader;
        }

        public uint GetCurMatchId()
        {
            return mTempMatchId;
        }

        public uint GetCurMatchNum()
        {
            return mTempMatchNum;
        }
        #endregion

        #region cross-server team
        public PBCropsInfo GetMyCrops()
        {
            return mMyCrops;
        }

        public PBCropsInfo GetOtherCrops()
        {
            return mOtherCrops;
        }

        public void ClearOtherCrops()
        {
            mOtherCrops = null;
        }

        public void OnMyCropInfo(PBCropsInfo info)
        {
            // A crops id of 0 means having no team and is stored as null, so callers of GetMyCrops
            // test a single condition.
            mMyCrops = (info == null || info.crops_id == 0) ? null : info;
        }

        /// <summary>
        /// A team looked at from the list (not necessarily mine): the team window shows it as the
        /// current team, and its cards and apply button act on it.
        /// </summary>
        public void OpenTeamDelInfo(PBCropsInfo info)
        {
            mOtherCrops = info;
            mCurCrops = info;
            GameUIManager.instance.ShowWindow("activity_teambattleteam_panel", true, null, null);
        }

        public void OnCropsList(PBMsgCropsListResponse rs)
        {
            // The list is replaced wholesale, and the change event fires even for a null reply.
            mCropList.Clear();
            if (rs != null && rs.crops_list != null)
            {
                mCropList.AddRange(rs.crops_list);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEActivityTeamChange);
        }

        public List<PBCropsInfo> GetCropList()
        {
            return mCropList;
        }

        /// <summary>I lead this team when its master is my role.</summary>
        public bool IsTeamLeader(PBCropsInfo crops)
        {
            if (crops == null)
            {
                return false;
            }
            // master_role_id is compared with the local user entity's id through IsShortIdEqual.
            // With no user entity yet, the answer is false.
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            return user != null && IsShortIdEqual(crops.master_role_id, (ulong)user.mEntityID);
        }

        /// <summary>A new member joined my team: added to the member list once.</summary>
        public void JoinCropsNotice(PBMsgJoinCropsNotice rs)
        {
            if (rs == null || mMyCrops == null)
            {
                return;
            }
            // Duplicates are caught by role_id, so a repeated notice changes nothing and raises no
            // event.
            for (int i = 0; i < mMyCrops.member.Count; ++i)
            {
                if (mMyCrops.member[i].role_id == rs.role_id)
                {
                    return;
                }
            }
            // Built from the notice's fields; member fields the notice lacks stay at their
            // defaults.
            PBCropsMemberInfo member = new PBCropsMemberInfo();
            member.role_id = rs.role_id;
            member.char_name = rs.char_name;
            member.char_role = rs.char_role;
            member.char_gender = rs.char_gender;
            member.char_level = rs.char_level;
            member.head_icon = rs.head_icon;
            member.camp_id = rs.camp_id;
            mMyCrops.member.Add(member);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamInfoRefresh);
        }

        public void CropInviteNotice(PBMsgCropInviteNotice rs)
        {
            if (rs == null)
            {
                return;
            }
            // Copied into locals captured by the accept and refuse callbacks.
            ulong cropId = rs.crop_id;
            uint invitor = rs.invitor_id;
            string words = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CropInviteYou"), rs.invitor_name, rs.crops_name);
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(words,
                () => MsgTeam.SendCropInviteAnswerRequest(cropId, invitor, true),
                () => MsgTeam.SendCropInviteAnswerRequest(cropId, invitor, false));
        }

        public void CropOtherInviteNotice(PBMsgCropInviteExamineNotice rs)
        {
            if (rs == null)
            {
                return;
            }
            // The answer sends both the invited and the inviting id back with the decision.
            uint invited = rs.invited_id;
            uint invitor = rs.invitor_id;
            string words = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CropExamineInvite"), rs.invitor_name, rs.invited_name);
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(words,
                () => MsgTeam.SendCropLeaderExamineRequest(invited, invitor, true),
                () => MsgTeam.SendCropLeaderExamineRequest(invited, invitor, false));
        }

        public void SynCropsMemberStatus(PBMsgCropsMemberStatusNotice rs)
        {
            // Replaced wholesale, and GETeamMemberStatus fires even when the notice is null.
            mMemberStatus.Clear();
            if (rs != null && rs.status != null)
            {
                mMemberStatus.AddRange(rs.status);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamMemberStatus);
        }

        public List<PBCropsMemberStatus> GetMemberStatus()
        {
            return mMemberStatus;
        }

        public void SetBattleStatus(uint status)
        {
            // Unchecked cast: values other than 0, 1 and 2 are stored as unnamed enum values.
            mBattleStatus = (enSpanTeamStatus)status;
        }

        public enSpanTeamStatus GetBattleStatus()
        {
            return mBattleStatus;
        }

        public void RankCropsInfo(PBMsgRankCropsInfoResponse rs)
        {
            mRankCropsList.Clear();
            if (rs != null && rs.rank_crops_list != null)
            {
                mRankCropsList.AddRange(rs.rank_crops_list);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamRegularRank);
        }

        public List<PBMsgRankCropsInfo> GetRankCropsList()
        {
            return mRankCropsList;
        }

        /// <summary>Row of my team in the ranking, 0 when it is not ranked.</summary>
        public int GetRankCropsListMyIndex()
        {
            // Zero-based row found by matching crops_id; without a team of my own the result is 0.
            if (mMyCrops == null)
            {
                return 0;
            }
            for (int i = 0; i < mRankCropsList.Count; ++i)
            {
                if (mRankCropsList[i].crops_id == mMyCrops.crops_id)
                {
                    return i;
                }
            }
            return 0;
        }

        public void FightTableCropsInfo(PBMsgFightTableCropsInfoResponse rs)
        {
            // The reply carries no table yet (its fields are not known), so the list is only emptied.
            mFightTableList.Clear();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamFinalList);
        }

        public List<PBFightTableCropsInfo> GetFightTableList()
        {
            return mFightTableList;
        }

        public void STBattleRegularSummary(PBMsgSTBattleEndNotice rs)
        {
            mRegularSummary = rs;
            // The camps are copied out of the notice before the summary window opens, so
            // GetMyTeamInfo can hand them out later.
            mCampMy = rs.my_camp;
            mCampOther = rs.other_camp;
            GameUIManager.instance.ShowWindow("teambattle_regular_summary_panel");
        }

        public void STBattleFinalSummary(PBMsgSTFinalBattleEndNotice rs)
        {
            mFinalSummary = rs;
        }

        public void STBattleRegular(PBMsgSTBattleNotice rs)
        {
            mRegularReport = rs;
        }

        public void STBattleFinal(PBMsgSTFinalBattleNotice rs)
        {
            mFinalReport = rs;
            // Each final report bumps the round counter; three reports give mFinalRound 3.
            ++mFinalRound;
        }

        /// <summary>My camp and the other camp of the last round report; false when there is none.</summary>
        public bool GetMyTeamInfo(ref PBSTBattleEndCamp my, ref PBSTBattleEndCamp other)
        {
            // Only the summary is checked. On false, the ref arguments keep whatever the caller
            // passed in.
            if (mRegularSummary == null)
            {
                return false;
            }
            my = mCampMy;
            other = mCampOther;
            return true;
        }

        public void NoticeMemberReady()
        {
            // Sets my ready state back to unready and raises the match-status event.
            mCurReadyStatus = EReadyStatus.EReadyStatus_UnReady;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamMatchStatus);
        }
        #endregion

        #region liveness
        public void LivenessInfo(PBMsgLivenessResponse rs)
        {
            if (rs == null)
            {
                return;
            }
            CurAllLiveness = rs.liveness;
            mRewardStatus = rs.reward_status;
            // remain_time seeds the countdown that Update lowers each frame.
            mRemainTime = rs.remain_time;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamLiveness);
        }

        public void LivenessAwardInfo(PBMsgLivenessGetRewardResponse rs)
        {
            if (rs == null)
            {
                return;
            }
            // Only the claim bits change; liveness points and the timer keep their values.
            mRewardStatus = rs.reward_status;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamLiveness);
        }

        /// <summary>
        /// Reward id n (0..31) is taken when bit n of the server's reward status is set; any other
        /// valid id reads as not yet earned.
        /// </summary>
        public ELivenessAwardState GetAwardState(int rewardId)
        {
            // The bounds check is needed because C# masks a uint shift count to its low five bits,
            // so 1u << 32 would equal 1 and report reward 0's bit.
            if (rewardId < 0 || rewardId >= 32)
            {
                return ELivenessAwardState.e_Reward_Unknown;
            }
            // For example, status 5 (binary 101) gives Received for ids 0 and 2, and NotEnough for
            // id 1.
            if ((mRewardStatus & (1u << rewardId)) != 0)
            {
                return ELivenessAwardState.e_Reward_Received;
            }
            return ELivenessAwardState.e_Reward_NotEnough;
        }
        #endregion
    }
}
