/*
 * Client-side guild networking: it builds protobuf request messages from caller arguments and
 * sends them through the base class's SendToServer, and it decodes server responses and notices
 * from a BitMemStream before passing them on to game managers. RegisterMessageHandler binds each
 * incoming message id to one handler method, and several ids share a handler. Many responses check
 * a status first, either DalrotecMessageManager.MessageCode or the decoded ret_code, and show
 * MessageCodeMgr text for anything other than 1 before data reaches GuildManager, IMBattleManager
 * or CManorManager. Sending and receiving are not linked here: a Send method returns at once, and
 * the reply is handled later by whichever handler is registered for its id. A few handlers also
 * drive UI windows, guild chat or client events directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Network;
using MsgID = ZentaRix.EDalrotecMessageId;
using Common;

namespace T3MsgHandle
{
    /// <summary>
    /// Message handler for guild, guild battle, guild boss, guild store, red bag, manor battle and
    /// liveness traffic. Most members are static, so UI and manager code can call the Send methods
    /// without an instance. The instance methods registered as handlers are bound to whichever
    /// MsgGuild object runs RegisterMessageHandler.
    /// </summary>
    public class MsgGuild : MsgSuperFather
    {
        /// <summary>
        /// Adds no state of its own, so all setup happens in the base constructor and in
        /// RegisterMessageHandler.
        /// </summary>
        public MsgGuild()
            : base()
        {
        }

        /// <summary>
        /// Fills the base class's dispatch table, one AddDalrotecMessageHandler call per incoming
        /// id. An id that is not listed here never reaches any method of this class, even if a
        /// matching On method exists below. Passing a method group creates a delegate. For static
        /// methods it holds no instance. For the non-static handlers, such as
        /// GuildGetRewardResponse, ManorWorshipResponse and the guild area and guild fire handlers,
        /// it captures this object.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(MsgID.MSG_GuildCreate_Response, OnMessageGuildCreateResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildSearch_Response, OnMessageGuildSearchResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildApplyJoin_Response, OnMessageGuildApplyJoinResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildCancelApply_Response, OnMessageGuildCancelApplyResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildDismiss_Notice, OnMessageGuildDismissNotice);
            AddDalrotecMessageHandler(MsgID.MSG_GuildApplyConfirm_Response, OnMessageGuildApplyConfirmResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildKickout_Response, OnMessageKickoutResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildModify_Response, OnMessageGuildModifyResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildMemberModify_Response, OnMessageGuildMemberModifyResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildDetail_Response, OnMessageGuildDetailResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildDonate_Response, OnMessageGuildDonateResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildLeaderChange_Response, OnMessageGuildLeaderChangeResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildApplicants_Response, OnMessageGuildApplicantsResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildQuickJoin_Response, OnMessageGuildQuickJoinResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildRecruitAd_Response, OnMessageGuildRecruitAdResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildQuit_Response, OnMessageGuildQuitResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildMemberPostChange_Response, OnMessageMemberPostChangeResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildLevelup_Response, OnMessageGuildLevelupResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildMemberList_Response, OnMessageGuildMemberListResponse);

            // GuildId_Inform is a notice. Its handler decodes the body without reading any status
            // code first.
            AddDalrotecMessageHandler(MsgID.MSG_GuildId_Inform, OnMessageGuildIdInformNotice);

            AddDalrotecMessageHandler(MsgID.MSG_GuildRecord_Response, OnMessageGuildRecordResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildPayoff_Response, OnMessageGuildPayoffResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildPayoffConfirm_Response, OnMessageGuildPayoffConfirmResponse);
            AddDalrotecMessageHandler(MsgID.MSG_BuildingLvUp_Response, OnMessageGuildBuildingLvUpResponse);
            // The skill info response is routed to the method named SendGuildSkillInfoResponse.
            // Despite its name, that method decodes the reply and forwards it; it sends nothing.
            AddDalrotecMessageHandler(MsgID.MSG_GuildSkillInfo_Response, SendGuildSkillInfoResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SkillLearn_Response, OnMessageGuildSkillLearnResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SkillStudy_Response, OnMessageGuildSkillStudyResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SkillCDTime_Response, OnMessageGuildSkillCDTimeResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SkillStudyInfo_Response, OnMessageGuildSkillStudyInfoResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildBless_Response, OnMessageGuildBlessResponse);
            AddDalrotecMessageHandler(MsgID.MSG_EnterDrunkery_Notice, OnMessageEnterDrunkeryNotice);
            AddDalrotecMessageHandler(MsgID.MSG_LeaveDrunkery_Notice, OnMessageLeaveDrunkeryNotice);
            AddDalrotecMessageHandler(MsgID.MSG_Drink_Response, OnMessageGuildDrinkResponse);
            AddDalrotecMessageHandler(MsgID.MSG_OpenBanquet_Response, OnMessageGuildOpenBanquetResponse);
            AddDalrotecMessageHandler(MsgID.MSG_MakeWine_Response, OnMessageGuildMakeWineResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildInvite_Response, OnMessageGuildInviteResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildInvite_Notice, OnMessageGuildInviteNotice);
            AddDalrotecMessageHandler(MsgID.MSG_BeKickouted_Notice, OnMessageBeKickoutedNotice);
            AddDalrotecMessageHandler(MsgID.MSG_GuildDismiss_Response, OnMessageGuildDismissResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildCancelDismiss_Response, OnMessageGuildCancelDismissResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GetBattleLord_Response, OnGetBattleLordResponse);
            AddDalrotecMessageHandler(MsgID.MSG_ApplyRank_Response, OnApplyRankResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SignGuildBattle_Response, OnSignGuildBattleResponse);
            AddDalrotecMessageHandler(MsgID.MSG_JoinIMBattle_Response, OnJoinBattle);
            AddDalrotecMessageHandler(MsgID.MSG_BattleDynamicInfo_Notice, OnBattleDynamicInfoNotice);
            AddDalrotecMessageHandler(MsgID.MSG_BattleReward_Notice, OnBattleRewardNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SetCampMember_Notice, OnSetCampMemberNotice);
            AddDalrotecMessageHandler(MsgID.MSG_AddCampMember_Notice, OnAddCampMemberNotice);
            AddDalrotecMessageHandler(MsgID.MSG_DeleteCampMember_Notice, OnDeleteCampMemberNotice);
            AddDalrotecMessageHandler(MsgID.MSG_ModifyCampMember_Notice, OnModifyCampMemberNotice);
            AddDalrotecMessageHandler(MsgID.MSG_MemberKillInfo_Notice, OnMemberKillInfoNotice);

            AddDalrotecMessageHandler(MsgID.MSG_OpenGuildBoss_Response, OnMessageOpenGuildBossResponse);
            AddDalrotecMessageHandler(MsgID.MSG_OpenGuildBoss_Notice, OnMessageOpenGuildBossNotice);
            AddDalrotecMessageHandler(MsgID.MSG_ImmortalMembersInfo_Request, OnMessageGuildBossEndNotice);
            AddDalrotecMessageHandler(MsgID.MSG_GuildBossDamage_Notice, OnMessageGuildBossDamageNotice);
            AddDalrotecMessageHandler(MsgID.MSG_GuildBossStatus_Response, OnMessageGuildBossStatusResponse);

            AddDalrotecMessageHandler(MsgID.MSG_GuildMemberHelpTelport_Response, OnGuildMemberHelpTelportResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildMemberKill_Response, OnGuildMemberKillResponse);

            AddDalrotecMessageHandler(MsgID.MSG_Nation_CampUnion_Notice, OnMessageCampUnionNotice);

            AddDalrotecMessageHandler(MsgID.MSG_Guild_Day_Reward_Info_Notice, OnGuildDayRewardNotice);
            // GuildGetRewardResponse is an instance method, so this registration keeps a reference
            // to the current MsgGuild object inside the handler table.
            AddDalrotecMessageHandler(MsgID.MSG_Guild_Get_Day_Reward_Response, GuildGetRewardResponse);

            AddDalrotecMessageHandler(MsgID.MSG_GuildStore_Info_Notice, OnGuildStoreNotice);
            AddDalrotecMessageHandler(MsgID.MSG_GuildStore_Message_Notice, OnGuildStoreLogResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildStore_ExtenBag_Response, OnBagExpandResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildStore_GrantGoods_Response, OnGrantGoodsResponse);

            AddDalrotecMessageHandler(MsgID.MSG_RedBag_Send_Response, OnRedBagSendResponse);
            AddDalrotecMessageHandler(MsgID.MSG_RedBag_Notice, OnRedBagNotice);
            AddDalrotecMessageHandler(MsgID.MSG_RedBag_List_Response, OnRedBagListResponse);
            AddDalrotecMessageHandler(MsgID.MSG_RedBag_Open_Response, OnRedBagOpenResponse);
            AddDalrotecMessageHandler(MsgID.MSG_RedBag_Count_Response, OnRedBagCountResponse);
            AddDalrotecMessageHandler(MsgID.MSG_RedBag_Login_Notice, OnRedBagLoginNotice);

            // The four guild area and guild fire handlers are private instance methods. They can
            // only be reached through these delegates.
            AddDalrotecMessageHandler(MsgID.MSG_Enter_GuildManor_Response, OnEnterGuildAreaResponse);
            AddDalrotecMessageHandler(MsgID.MSG_Open_GuildFire_Response, OnOpenGuildFireResponse);
            AddDalrotecMessageHandler(MsgID.MSG_GuildFire_Time_Notice, OnOpenGuildFireTimeNotice);
            AddDalrotecMessageHandler(MsgID.MSG_Open_GuildFire_Notice, OnOpenGuildFireNotice);

            AddDalrotecMessageHandler(MsgID.MSG_ManorWorship_Response, ManorWorshipResponse);

            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_MonorFight_Response, OnMonorFightBattleResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattleInfo_Notice, OnMonorBattleInfoNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_BattleFlag_Response, OnBattleFlagDefenseResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_FightForHegemony_Response, OnFightForHegemonyResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_Enter_Monor_Response, OnEnterMonorResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_Watch_Battle_Response, OnWatchMonorBattleResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_EnterBattle_Response, OnMonorBattleEnterBattleResponse);

            // The RaceOne, RaceTwo and RaceThree settle notices share one handler. All three must
            // carry a PBMonorBattleSettleNotice body, because the handler decodes only that type.
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceOne_Settle_Notice, OnMonorBattleSettleNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceTwo_Settle_Notice, OnMonorBattleSettleNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceThree_Settle_Notice, OnMonorBattleSettleNotice);

            // The three race rank notices likewise share OnMonorBattleScoreNotice and are decoded
            // as PBMsgMonorBattleScoreNotice whatever the race.
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceOne_Rank_Notice, OnMonorBattleScoreNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceTwo_Rank_Notice, OnMonorBattleScoreNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceThree_Rank_Notice, OnMonorBattleScoreNotice);

            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceTwo_Capture_Rate_Notice, OnMonorBattleCaptureRateNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceThree_Fight_Response, OnMonorBattleFightResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceThree_Unfight_Response, OnMonorBattleUnfightResponse);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceThree_Fight_Member_Notice, OnMonorBattleFightNotice);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBattle_RaceThree_Round_Notice, OnMonorBattleRoundNotice);

            // Both the sign reply and the sign-info reply go to OnResponseSignInfo, so both are
            // decoded as PBResponseSignInfo and forwarded to CManorManager the same way.
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_Sign_Response, OnResponseSignInfo);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_SignInfo_Response, OnResponseSignInfo);

            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_GetMonorReward_Response, OnGetMonorRewardResponse);
            // The can-enter-battle notice uses the Ex variant. It decodes the same
            // PBMsgMonorBattleInfoNotice type but calls a different CManorManager method than
            // MSG_SPMonorBattleInfo_Notice does.
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_OnCanEnterBattle_Notice, OnMonorBattleInfoNoticeEx);
            AddDalrotecMessageHandler(MsgID.MSG_SPMonorBat_GetScore_Notice, OnGetScoreNotice);

            AddDalrotecMessageHandler(MsgID.MSG_Guild_Liveness_Info_Response, OnLivenessResponse);
            AddDalrotecMessageHandler(MsgID.MSG_Guild_Liveness_Get_Reward_Response, OnLivenessGetRewardResponse);

            AddDalrotecMessageHandler(MsgID.MSG_Guild_WildBossDmgRank_Notice, OnWildBossRankNotice);
        }

        /// <summary>
        /// Decodes the guild id notice and drops it when the body or its guild_info is null, so
        /// GuildManager only ever receives a populated guild_info from here.
        /// </summary>
        public static void OnMessageGuildIdInformNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildIdInform>();
            if (data == null || data.guild_info == null)
                return;
            GuildManager.GetInstance().DisposeGuildIdInformNotice(data);
        }

        /// <summary>
        /// Builds a create request whose guild_info summary carries name, icon id, manifesto and
        /// minimum combat power, with the currency type at the top level. Nothing is validated
        /// here: empty names or negative power are sent as given and left for the server to judge.
        /// </summary>
        public static void SendGuildCreateRequest(ZentaRix.PBCurrencyType type, string name, int id, string manifesto, int limit_combat_power)
        {
            ZentaRix.PBGuildCreateRequest message = new ZentaRix.PBGuildCreateRequest();
            message.cost_type = type;
            message.guild_info = new ZentaRix.PBGuildSummary();
            message.guild_info.guild_name = name;
            message.guild_info.icon_id = id;
            message.guild_info.manifesto = manifesto;
            message.guild_info.limit_combat_power = limit_combat_power;
            SendToServer<ZentaRix.PBGuildCreateRequest>(MsgID.MSG_GuildCreate_Request, message);
            return;
        }

        /// <summary>
        /// The status is read from DalrotecMessageManager.MessageCode, not from the payload. The
        /// body is decoded only when the status equals 1. Any other code is shown as text through
        /// MessageCodeMgr, keyed by its decimal string; for example, code 17 becomes the key "17".
        /// </summary>
        public static void OnMessageGuildCreateResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildCreateResponse>();
            if (data == null || data.guild_info == null)
                return;
            GuildManager.GetInstance().DisposeGuildCreateResponse(data);
        }

        /// <summary>
        /// guild_id and same_city are passed straight into the search request; any combination is
        /// left for the server to interpret.
        /// </summary>
        public static void SendGuildSearchRequest(ulong guild_id, bool same_city)
        {
            ZentaRix.PBGuildSearchRequest message = new ZentaRix.PBGuildSearchRequest();
            message.guild_id = guild_id;
            message.same_city = same_city;
            SendToServer<ZentaRix.PBGuildSearchRequest>(MsgID.MSG_GuildSearch_Request, message);
            return;
        }

        /// <summary>
        /// On success, the reply is forwarded only when guild_list is present. A null list is
        /// ignored, so an earlier search result held by GuildManager is not cleared by this path.
        /// </summary>
        public static void OnMessageGuildSearchResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildSearchResponse>();
            if (data == null || data.guild_list == null)
                return;
            GuildManager.GetInstance().DisposeGuildSearchResponse(data);
        }

        /// <summary>
        /// Sends only the target guild id. The outcome arrives in OnMessageGuildApplyJoinResponse.
        /// </summary>
        public static void SendGuildApplyJoinRequest(ulong guildid)
        {
            ZentaRix.PBGuildApplyJoinRequest message = new ZentaRix.PBGuildApplyJoinRequest();
            message.guild_id = guildid;
            SendToServer<ZentaRix.PBGuildApplyJoinRequest>(MsgID.MSG_GuildApplyJoin_Request, message);
            return;
        }

        /// <summary>
        /// Code 4 is checked before the general failure branch, so it returns without any message.
        /// Code 1 calls the manager, and every other code is shown through MessageCodeMgr. The
        /// reply body is never decoded.
        /// </summary>
        public static void OnMessageGuildApplyJoinResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code == 4)
                return;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildApplyJoinResponse();
        }

        /// <summary>
        /// Sends the guild id whose application should be withdrawn. The reply carries no data that
        /// this class reads.
        /// </summary>
        public static void SendGuildCancelApplyRequest(ulong guildid)
        {
            ZentaRix.PBGuildCancelApplyRequest message = new ZentaRix.PBGuildCancelApplyRequest();
            message.guild_id = guildid;
            SendToServer<ZentaRix.PBGuildCancelApplyRequest>(MsgID.MSG_GuildCancelApply_Request, message);
        }

        /// <summary>
        /// On status 1, GuildManager is told the cancel succeeded without any payload. Other codes
        /// only produce a message.
        /// </summary>
        public static void OnMessageGuildCancelApplyResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildCancelApplyResponse();
        }

        /// <summary>
        /// Packs one agreed character and any number of refused ones into a single request. A
        /// charid of 0 means nobody is accepted; because charid is ulong, the &gt; 0 test only
        /// excludes 0. Zero entries in refusedList are skipped and a null list adds nothing.
        /// Example: charid 0 and refusedList [5, 0, 7] give agreed_char_id empty and
        /// refused_char_id [5, 7].
        /// </summary>
        public static void SendGuildApplyConfirmRequest(ulong charid, List<ulong> refusedList)
        {
            ZentaRix.PBGuildApplyConfirmRequest message = new ZentaRix.PBGuildApplyConfirmRequest();
            if (charid > 0)
            {
                message.agreed_char_id.Add(charid);
            }
            if (refusedList != null)
            {
                for (int i = 0; i < refusedList.Count; i++)
                {
                    if (refusedList[i] <= 0)
                        continue;
                    message.refused_char_id.Add(refusedList[i]);
                }
            }
            SendToServer<ZentaRix.PBGuildApplyConfirmRequest>(MsgID.MSG_Guild_InnerOpIdxStart, message);
        }

        /// <summary>
        /// All three of the body, applicants and my_guild_info must be present before GuildManager
        /// is called. A reply missing any of them is dropped silently even when the status was 1.
        /// </summary>
        public static void OnMessageGuildApplyConfirmResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildApplyConfirmResponse>();
            if (data == null || data.applicants == null || data.my_guild_info == null)
                return;
            GuildManager.GetInstance().DisposeGuildApplyConfirmResponse(data);
        }

        /// <summary>
        /// A null list returns before anything is sent. Zero ids are filtered out, but a list that
        /// holds only zeros still sends a request with an empty char_id list.
        /// </summary>
        public static void SendKickoutRequest(List<ulong> charid)
        {
            ZentaRix.PBGuildKickoutRequest message = new ZentaRix.PBGuildKickoutRequest();
            if (charid == null)
                return;
            for (int i = 0; i < charid.Count; i++)
            {
                if (charid[i] <= 0)
                    continue;
                message.char_id.Add(charid[i]);
            }
            SendToServer<ZentaRix.PBGuildKickoutRequest>(MsgID.MSG_GuildKickout_Request, message);
        }

        /// <summary>
        /// On success the reply body is ignored and the member list is requested again, so the
        /// roster view is refreshed through OnMessageGuildMemberListResponse rather than from this
        /// reply.
        /// </summary>
        public static void OnMessageKickoutResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            SendGuildMemberListRequest();
        }

        /// <summary>
        /// Full settings overload. Name and manifesto are copied only when non-empty, so passing
        /// null or "" leaves those fields at their defaults. Join limit type, combat power, icon
        /// and level are always written, and zero values are written as given. Example: ("",
        /// "hello", t, 0, 3, 10) sends manifesto "hello", limit_combat_power 0, icon 3 and level
        /// 10, with no name.
        /// </summary>
        public static void SendGuildModifyRequest(string name, string info, ZentaRix.PBEGuildJointLimitType type, int guild_power, int iconID, int level)
        {
            ZentaRix.PBGuildModifyRequest message = new ZentaRix.PBGuildModifyRequest();
            if (message.guild_info == null)
            {
                message.guild_info = new ZentaRix.PBGuildSummary();
            }
            if (message.guild_info.detail == null)
            {
                message.guild_info.detail = new ZentaRix.PBGuildDetail();
            }
            if (!string.IsNullOrEmpty(name))
            {
                message.guild_info.guild_name = name;
            }
            if (!string.IsNullOrEmpty(info))
            {
                message.guild_info.manifesto = info;
            }
            message.guild_info.limit_type = type;
            message.guild_info.limit_combat_power = guild_power;
            message.guild_info.icon_id = iconID;
            message.guild_info.limit_level = level;

            SendToServer<ZentaRix.PBGuildModifyRequest>(MsgID.MSG_GuildModify_Request, message);
        }

        /// <summary>
        /// Manifesto-only overload. Unlike the full overload, null or empty text is assigned
        /// without a check, and no other summary field is set.
        /// </summary>
        public static void SendGuildModifyRequest(string manifesto)
        {
            ZentaRix.PBGuildModifyRequest message = new ZentaRix.PBGuildModifyRequest();
            if (message.guild_info == null)
            {
                message.guild_info = new ZentaRix.PBGuildSummary();
            }
            message.guild_info.manifesto = manifesto;
            SendToServer<ZentaRix.PBGuildModifyRequest>(MsgID.MSG_GuildModify_Request, message);
        }

        /// <summary>
        /// Direct-join overload. The caller's list object is assigned to direct_limit, not copied
        /// element by element, so changes the caller makes before serialization are visible in the
        /// message.
        /// </summary>
        public static void SendGuildModifyRequest(List<ZentaRix.PBEGuildDirectJoin> JionTypeList, int vip_level, int power)
        {
            ZentaRix.PBGuildModifyRequest message = new ZentaRix.PBGuildModifyRequest();
            if (message.guild_info == null)
            {
                message.guild_info = new ZentaRix.PBGuildSummary();
            }
            message.guild_info.direct_limit = JionTypeList;
            message.guild_info.direct_vip_level = vip_level;
            message.guild_info.limit_combat_power = power;

            SendToServer<ZentaRix.PBGuildModifyRequest>(MsgID.MSG_GuildModify_Request, message);
        }

        /// <summary>
        /// Only limit_combat_power is set. The other summary fields keep whatever defaults the new
        /// message starts with.
        /// </summary>
        public static void SendGuildModifyRequest(int limit_combat_power)
        {
            ZentaRix.PBGuildModifyRequest message = new ZentaRix.PBGuildModifyRequest();
            if (message.guild_info == null)
            {
                message.guild_info = new ZentaRix.PBGuildSummary();
            }
            message.guild_info.limit_combat_power = limit_combat_power;

            SendToServer<ZentaRix.PBGuildModifyRequest>(MsgID.MSG_GuildModify_Request, message);
        }

        /// <summary>
        /// Success shows the "GuildSetUp" prompt and then forwards the data. The prompt appears
        /// only when guild_info is present, because the null check returns first.
        /// </summary>
        public static void OnMessageGuildModifyResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildModifyResponse>();
            if (data == null || data.guild_info == null)
                return;
            MessageCodeMgr.GetInstance().ShowMessage("GuildSetUp");
            GuildManager.GetInstance().DisposeGuildModifyResponse(data);
        }

        /// <summary>
        /// A null list sends nothing. Null entries are skipped, and each remaining PBGuildMember
        /// object is added by reference.
        /// </summary>
        public static void SendGuildMemberModifyRequest(List<ZentaRix.PBGuildMember> list)
        {
            if (list == null)
            {
                return;
            }
            ZentaRix.PBGuildMemberModifyRequest message = new ZentaRix.PBGuildMemberModifyRequest();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == null)
                    continue;
                message.guild_member.Add(list[i]);
            }
            SendToServer<ZentaRix.PBGuildMemberModifyRequest>(MsgID.MSG_GuildMemberModify_Request, message);
        }

        /// <summary>
        /// Forwards the modified member data only when status is 1 and guild_member is non-null.
        /// </summary>
        public static void OnMessageGuildMemberModifyResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildMemberModifyResponse>();
            if (data == null || data.guild_member == null)
                return;
            GuildManager.GetInstance().DisposeGuildMemberModifyResponse(data);
        }

        /// <summary>
        /// Requests details for one guild id. The reply is handled by OnMessageGuildDetailResponse.
        /// </summary>
        public static void SendGuildDetailRequest(ulong guild_id)
        {
            ZentaRix.PBGuildDetailRequest message = new ZentaRix.PBGuildDetailRequest();
            message.guild_id = guild_id;
            SendToServer<ZentaRix.PBGuildDetailRequest>(MsgID.MSG_GuildDetail_Request, message);
            return;
        }

        /// <summary>
        /// The null guard on guild_info means GuildManager.DisposeGuildDetailResponse never
        /// receives a reply without guild info from this handler.
        /// </summary>
        public static void OnMessageGuildDetailResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildDetailResponse>();
            if (data == null || data.guild_info == null)
                return;
            GuildManager.GetInstance().DisposeGuildDetailResponse(data);
        }

        /// <summary>
        /// Donation type and count go out unchecked; a count of 0 or below is still sent.
        /// </summary>
        public static void SendGuildDonateRequest(ZentaRix.PBEGuildDonateType type, int count)
        {
            ZentaRix.PBGuildDonateRequest message = new ZentaRix.PBGuildDonateRequest();
            message.type = type;
            message.count = count;
            SendToServer<ZentaRix.PBGuildDonateRequest>(MsgID.MSG_GuildDonate_Request, message);
            return;
        }

        /// <summary>
        /// Needs my_info in the reply. Without it, a successful donation reply is ignored.
        /// </summary>
        public static void OnMessageGuildDonateResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildDonateResponse>();
            if (data == null || data.my_info == null)
                return;
            GuildManager.GetInstance().DisposeGuildDonateResponse(data);
        }

        /// <summary>
        /// Sends the character id that should take over leadership.
        /// </summary>
        public static void SendGuildLeaderChangeRequest(ulong new_leader_id)
        {
            ZentaRix.PBGuildLeaderChangeRequest message = new ZentaRix.PBGuildLeaderChangeRequest();
            message.new_leader_id = new_leader_id;
            SendToServer<ZentaRix.PBGuildLeaderChangeRequest>(MsgID.MSG_GuildLeaderChange_Request, message);
            return;
        }

        /// <summary>
        /// Requires both my_info and new_leader. The "Guild_Appoint_Success" prompt is shown only
        /// after GuildManager has processed the change, so a dropped reply shows no prompt.
        /// </summary>
        public static void OnMessageGuildLeaderChangeResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildLeaderChangeResponse>();
            if (data == null || data.my_info == null || data.new_leader == null)
                return;
            GuildManager.GetInstance().DisposeGuildLeaderChangeResponse(data);

            MessageCodeMgr.GetInstance().ShowMessage("Guild_Appoint_Success");
        }

        /// <summary>
        /// The applicants request has no fields; an empty message object is enough.
        /// </summary>
        public static void SendGuildApplicantsRequest()
        {
            ZentaRix.PBGuildApplicantsRequest message = new ZentaRix.PBGuildApplicantsRequest();

            SendToServer<ZentaRix.PBGuildApplicantsRequest>(MsgID.MSG_GuildApplicants_Request, message);
            return;
        }

        /// <summary>
        /// The body and the applicants list are checked one after the other. Either being null
        /// drops the reply without a message.
        /// </summary>
        public static void OnMessageGuildApplicantsResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildApplicantsResponse>();
            if (data == null)
                return;
            if (data.applicants == null)
                return;
            GuildManager.GetInstance().DisposeGuildApplicantsResponse(data);
        }

        /// <summary>
        /// Quick join sends PBEmpty under its own id, so the id alone tells the server what is
        /// wanted.
        /// </summary>
        public static void SendGuildQuickJoinRequest()
        {
            ZentaRix.PBEmpty message = new ZentaRix.PBEmpty();
            SendToServer<ZentaRix.PBEmpty>(MsgID.MSG_GuildQuickJoin_Request, message);
            return;
        }

        /// <summary>
        /// Same status rule as apply-join: code 4 returns silently, other non-1 codes show text,
        /// and only success decodes PBGuildQuickJoinResponse.
        /// </summary>
        public static void OnMessageGuildQuickJoinResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code == 4)
                return;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildQuickJoinResponse>();
            if (data == null)
                return;
            GuildManager.GetInstance().DisposeGuildQuickJoinResponse(data);
        }

        /// <summary>
        /// The description string is sent as given, with no length or empty check.
        /// </summary>
        public static void SendGuildRecruitAdRequest(string description)
        {
            ZentaRix.PBGuildRecruitAdRequest message = new ZentaRix.PBGuildRecruitAdRequest();
            message.description = description;
            SendToServer<ZentaRix.PBGuildRecruitAdRequest>(MsgID.MSG_GuildRecruitAd_Request, message);
            return;
        }

        /// <summary>
        /// Success carries no payload that this class reads; GuildManager is only notified.
        /// </summary>
        public static void OnMessageGuildRecruitAdResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildRecruitAdResponse();
        }

        /// <summary>
        /// Quitting needs no parameters, so an empty PBEmpty body is sent.
        /// </summary>
        public static void SendGuildQuitRequest()
        {
            ZentaRix.PBEmpty message = new ZentaRix.PBEmpty();
            SendToServer<ZentaRix.PBEmpty>(MsgID.MSG_GuildQuit_Request, message);
            return;
        }

        /// <summary>
        /// The quit reply body is never decoded. Status 1 alone triggers DisposeGuildQuitResponse.
        /// </summary>
        public static void OnMessageGuildQuitResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildQuitResponse();
        }

        /// <summary>
        /// Every id in the list is added, including zeros, unlike the kickout and apply-confirm
        /// builders, which drop zero ids. A null list sends nothing; an empty list sends a request
        /// with no members.
        /// </summary>
        public static void SendMemberPostChangeRequest(List<ulong> list, ZentaRix.PBEGuildMemberPost post)
        {
            if (list == null)
            {
                return;
            }
            ZentaRix.PBGuildMemberPostChangeRequest message = new ZentaRix.PBGuildMemberPostChangeRequest();
            for (int i = 0; i < list.Count; i++)
            {
                message.member_char_id.Add(list[i]);
            }
            message.post = post;
            SendToServer<ZentaRix.PBGuildMemberPostChangeRequest>(MsgID.MSG_GuildMemberPostChange_Request, message);
        }

        /// <summary>
        /// After a successful post change, the same "Guild_Appoint_Success" prompt as the leader
        /// change is shown, and only once GuildManager has handled the updated members.
        /// </summary>
        public static void OnMessageMemberPostChangeResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildMemberPostChangeResponse>();
            if (data == null || data.guild_member == null)
                return;
            GuildManager.GetInstance().DisposeMemberPostChangeResponse(data);

            MessageCodeMgr.GetInstance().ShowMessage("Guild_Appoint_Success");
        }

        /// <summary>
        /// Guild level-up needs no arguments and sends PBEmpty.
        /// </summary>
        public static void SendGuildLevelupRequest()
        {
            ZentaRix.PBEmpty message = new ZentaRix.PBEmpty();
            SendToServer<ZentaRix.PBEmpty>(MsgID.MSG_GuildLevelup_Request, message);
            return;
        }

        /// <summary>
        /// A reply without guild_info is dropped after a success status, so the manager only sees
        /// level-ups that carry the new guild summary.
        /// </summary>
        public static void OnMessageGuildLevelupResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildLevelupResponse>();
            if (data == null || data.guild_info == null)
                return;
            GuildManager.GetInstance().DisposeGuildLevelupResponse(data);
        }

        /// <summary>
        /// Also called internally by OnMessageKickoutResponse to refresh the roster after a kick.
        /// </summary>
        public static void SendGuildMemberListRequest()
        {
            ZentaRix.PBEmpty message = new ZentaRix.PBEmpty();
            SendToServer<ZentaRix.PBEmpty>(MsgID.MSG_GuildMemberList_Request, message);
            return;
        }

        /// <summary>
        /// Decodes PBGuildMemberListesponse and calls DisposeGuildMemberListesponse, both names as
        /// spelled in the generated types. A null guild_member list is ignored.
        /// </summary>
        public static void OnMessageGuildMemberListResponse(ref BitMemStream msg)
        {
            int code = DalrotecMessageManager.GetInstance().MessageCode;
            if (code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
                return;
            }
            var data = msg.ReadPB<ZentaRix.PBGuildMemberListesponse>();
            if (data == null || data.guild_member == null)
                return;
            GuildManager.GetInstance().DisposeGuildMemberListesponse(data);
        }

        /// <summary>
        /// The list is walked with foreach, so it must not be null. Each record type is appended in
        /// list order, and operator_type takes the int as given.
        /// </summary>
        public static void SendGuildRecordRequest(List<ZentaRix.PBEGuildDailyRecordType> list, int type)
        {
            ZentaRix.PBGuildRecordRequest message = new ZentaRix.PBGuildRecordRequest();
            message.operator_type = type;
            foreach (var i in list)
            {
                message.record_type.Add(i);
            }

            SendToServer<ZentaRix.PBGuildRecordRequest>(MsgID.MSG_GuildRecord_Request, message);
        }

        /// <summary>
        /// This handler checks no status code at all. Any decoded reply that has record_info is
        /// forwarded.
        /// </summary>
        public static void OnMessageGuildRecordResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildRecordResponse>();
            if (data == null || data.record_info == null)
                return;
            GuildManager.GetInstance().DisposeGuildRecordResponse(data);
        }

        /// <summary>
        /// The payoff request is sent with no fields set.
        /// </summary>
        public static void SendGuildPayoffRequest()
        {
            ZentaRix.PBGuildPayoffRequest message = new ZentaRix.PBGuildPayoffRequest();

            SendToServer<ZentaRix.PBGuildPayoffRequest>(MsgID.MSG_GuildPayoff_Request, message);
            return;
        }

        /// <summary>
        /// From here on, many handlers take the status from ret_code in the decoded body instead of
        /// the manager's MessageCode. A null body returns silently, and a non-1 ret_code is shown
        /// as text.
        /// </summary>
        public static void OnMessageGuildPayoffResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildPayoffResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildPayoffResponse(data);
        }

        public static void SendGuildPayoffConfirmRequest(ZentaRix.PBEGuildPayoffType type)
        {
            ZentaRix.PBGuildPayoffConfirmRequest message = new ZentaRix.PBGuildPayoffConfirmRequest();
            message.payoff_type = type;

            SendToServer<ZentaRix.PBGuildPayoffConfirmRequest>(MsgID.MSG_GuildPayoffConfirm_Request, message);
            return;
        }

        /// <summary>
        /// Success closes the "guild_pay_panel" window through CloseWindowToRollback. No manager is
        /// told about the confirmed payoff.
        /// </summary>
        public static void OnMessageGuildPayoffConfirmResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildPayoffConfirmResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }

            GameUIManager.instance.CloseWindowToRollback("guild_pay_panel");
        }

        /// <summary>
        /// Sends the building type to upgrade. Level and cost checks are left to the server.
        /// </summary>
        public static void SendGuildBuildingLvUpRequest(ZentaRix.PBEGuildingBuildingType type)
        {
            ZentaRix.PBBuildingLvUpRequest message = new ZentaRix.PBBuildingLvUpRequest();
            message.building_type = type;

            SendToServer<ZentaRix.PBBuildingLvUpRequest>(MsgID.MSG_BuildingLvUp_Request, message);
            return;
        }

        /// <summary>
        /// Forwards the level-up reply to GuildManager only when ret_code is 1.
        /// </summary>
        public static void OnMessageGuildBuildingLvUpResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBBuildingLvUpResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildBuildingLvUpResponse(data);
        }

        public static void SendGuildSkillInfoRequest()
        {
            ZentaRix.PBGuildSkillInfoRequest message = new ZentaRix.PBGuildSkillInfoRequest();
            SendToServer<ZentaRix.PBGuildSkillInfoRequest>(MsgID.MSG_GuildSkillInfo_Request, message);
        }

        /// <summary>
        /// No ret_code check: any decoded skill info reply goes to GuildManager.
        /// </summary>
        public static void SendGuildSkillInfoResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildSkillInfoResponse>();
            if (data == null)
                return;
            GuildManager.GetInstance().DisposeGuildSkillInfoResponse(data);
        }

        // 技能升级
        public static void SendGuildSkillLearnRequest(int secial_id)
        {
            // secial_id is the field name on the generated message and is passed through
            // unchanged.
            ZentaRix.PBSkillLearnRequest message = new ZentaRix.PBSkillLearnRequest();
            message.secial_id = secial_id;
            SendToServer<ZentaRix.PBSkillLearnRequest>(MsgID.MSG_SkillLearn_Request, message);
        }


        /// <summary>
        /// On success, the "SkillLvUp" prompt plays the audio looked up for ExAudioType.SkillUpLv.
        /// EmDonotAffectOthers is passed as its pop type, and the prompt is queued before
        /// GuildManager processes the result.
        /// </summary>
        public static void OnMessageGuildSkillLearnResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBSkillLearnResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }

            MessagePromptMgr.GetInstance().AddMessagePromptByStaticString("SkillLvUp", "SkillLvUp", null, AudioConfigManager.GetInstance().GetAudioNameByType(ExAudioType.SkillUpLv), EmMessagePopType.EmDonotAffectOthers);
            GuildManager.GetInstance().DisposeGuildSkillLearnResponse(data);
        }

        // 技能修炼开始
        public static void SendGuildSkillStudyRequest(int secial_id)
        {
            // Starts study for the given secial_id. The reply is checked by
            // OnMessageGuildSkillStudyResponse.
            ZentaRix.PBSkillStudyRequest message = new ZentaRix.PBSkillStudyRequest();
            message.secial_id = secial_id;
            SendToServer<ZentaRix.PBSkillStudyRequest>(MsgID.MSG_SkillStudy_Request, message);
        }

        public static void OnMessageGuildSkillStudyResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBSkillStudyResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildSkillStudyResponse(data);
        }

        // 技能冷却开始
        public static void SendGuildSkillCDTimeRequest(int secial_id)
        {
            // Requests cooldown handling for one secial_id. The result is forwarded by
            // OnMessageGuildSkillCDTimeResponse.
            ZentaRix.PBSkillCDTimeRequest message = new ZentaRix.PBSkillCDTimeRequest();
            message.secial_id = secial_id;
            SendToServer<ZentaRix.PBSkillCDTimeRequest>(MsgID.MSG_SkillCDTime_Request, message);
        }

        /// <summary>
        /// As with the other skill replies, a non-1 ret_code stops processing after the message is
        /// shown.
        /// </summary>
        public static void OnMessageGuildSkillCDTimeResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBSkillCDTimeResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildSkillCDTimeResponse(data);
        }

        public static void SendGuildSkillStudyInfoRequest()
        {
            // 修炼

            ZentaRix.PBSkillStudyInfoRequest message = new ZentaRix.PBSkillStudyInfoRequest();

            // An empty PBSkillStudyInfoRequest is enough to ask for the current study state.
            SendToServer<ZentaRix.PBSkillStudyInfoRequest>(MsgID.MSG_SkillStudyInfo_Request, message);
        }

        /// <summary>
        /// Study info is forwarded only on ret_code 1, so GuildManager keeps its previous state
        /// when the server reports an error.
        /// </summary>
        public static void OnMessageGuildSkillStudyInfoResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBSkillStudyInfoResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildSkillStudyInfoResponse(data);
        }

        // 公会 祝福
        public static void SendGuildBlessRequest()
        {
            // The bless request carries no fields.
            ZentaRix.PBGuildBlessRequest message = new ZentaRix.PBGuildBlessRequest();

            SendToServer<ZentaRix.PBGuildBlessRequest>(MsgID.MSG_GuildBless_Request, message);
        }

        /// <summary>
        /// Shows the error text and returns for non-1 codes. Otherwise
        /// GuildManager.DisposeGuildBlessResponse receives the decoded reply.
        /// </summary>
        public static void OnMessageGuildBlessResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildBlessResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildBlessResponse(data);
        }

        /// <summary>
        /// Entry notices without wine data are ignored, so the manager always receives a non-null
        /// wine field from here.
        /// </summary>
        public static void OnMessageEnterDrunkeryNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBEnterDrunkeryNotice>();
            if (data == null || data.wine == null)
                return;

            GuildManager.GetInstance().DisposeGuildEnterDrunkeryNotice(data);
        }


        /// <summary>
        /// The leave notice is forwarded as soon as it decodes; no field is checked.
        /// </summary>
        public static void OnMessageLeaveDrunkeryNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBLeaveDrunkeryNotice>();
            if (data == null)
                return;
            GuildManager.GetInstance().DisposeGuildLeaveDrunkeryNotice(data);
        }

        // 请求 喝酒
        public static void SendGuildDrinkRequest(int wine_type)
        {
            // The wine type is sent as a plain int with no range check.
            ZentaRix.PBDrinkRequest message = new ZentaRix.PBDrinkRequest();
            message.wine_type = wine_type;

            SendToServer<ZentaRix.PBDrinkRequest>(MsgID.MSG_Drink_Request, message);
        }
        /// <summary>
        /// The drink reply decodes PBDrinkeResponse and is forwarded without any ret_code check, so
        /// error replies also reach DisposeGuildDrinkeResponse.
        /// </summary>
        public static void OnMessageGuildDrinkResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBDrinkeResponse>();
            if (data == null)
                return;

            GuildManager.GetInstance().DisposeGuildDrinkeResponse(data);
        }

        /// <summary>
        /// The parameterless overload sends the empty open-banquet request.
        /// </summary>
        public static void SendGuildOpenBanquetRequest()
        {
            ZentaRix.PBOpenBanquetRequest message = new ZentaRix.PBOpenBanquetRequest();

            SendToServer<ZentaRix.PBOpenBanquetRequest>(MsgID.MSG_OpenBanquet_Request, message);
        }

        /// <summary>
        /// Banquet results reach GuildManager only on ret_code 1.
        /// </summary>
        public static void OnMessageGuildOpenBanquetResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBOpenBanquetResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }

            GuildManager.GetInstance().DisposeGuildOpenBanquetResponse(data);

        }

        /// <summary>
        /// This int overload builds a PBMakeWineRequest carrying type and sends it under
        /// MSG_MakeWine_Request. Its reply is handled by OnMessageGuildMakeWineResponse, not the
        /// banquet handler.
        /// </summary>
        public static void SendGuildOpenBanquetRequest(int type)
        {
            ZentaRix.PBMakeWineRequest message = new ZentaRix.PBMakeWineRequest();
            message.type = type;
            SendToServer<ZentaRix.PBMakeWineRequest>(MsgID.MSG_MakeWine_Request, message);
        }

        /// <summary>
        /// Forwards the make-wine result when ret_code is 1; other codes only show their text.
        /// </summary>
        public static void OnMessageGuildMakeWineResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMakeWineResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildMakeWineResponse(data);
        }

        /// <summary>
        /// 发出邀请
        /// </summary>
        public static void SendGuildInviteRequest(ulong char_id)
        {
            // Sends the character id to invite. The invited player's side is handled by
            // OnMessageGuildInviteNotice.
            ZentaRix.PBGuildInviteRequest message = new ZentaRix.PBGuildInviteRequest();
            message.char_id = char_id;
            SendToServer<ZentaRix.PBGuildInviteRequest>(MsgID.MSG_GuildInvite_Request, message);
        }

        /// <summary>
        /// Only failures have a visible effect here: a non-1 code is shown, and success does
        /// nothing further.
        /// </summary>
        public static void OnMessageGuildInviteResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildInviteResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Incoming invites from other guilds are passed to GuildManager without a status check.
        /// </summary>
        public static void OnMessageGuildInviteNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildInviteNotice>();
            if (data == null)
                return;

            GuildManager.GetInstance().DisposeGuildInviteNotice(data);
        }

        /// <summary>
        /// 收到通知    被踢出公会
        /// </summary>
        public static void OnMessageBeKickoutedNotice(ref BitMemStream msg)
        {
            // Passes the kick notice to GuildManager as soon as it decodes.
            var data = msg.ReadPB<ZentaRix.PBBeKickoutedNotice>();
            if (data == null)
                return;

            GuildManager.GetInstance().DisposeBeKickoutedNotice(data);
        }

        //发送解散公会申请
        public static void SendGuildDismissRequest()
        {
            // The dismiss request is an empty message; the guild is implied by the sender.
            ZentaRix.PBMsgGuildDismissRequest message = new ZentaRix.PBMsgGuildDismissRequest();
            SendToServer<ZentaRix.PBMsgGuildDismissRequest>(MsgID.MSG_GuildDismiss_Request, message);
        }

        //解散公会请求  返回
        public static void OnMessageGuildDismissResponse(ref BitMemStream msg)
        {
            // A successful dismiss request is forwarded; failure codes are shown and stop here.
            var data = msg.ReadPB<ZentaRix.PBMsgGuildDismissResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildDismissResponse(data);
        }

        //取消解散公会申请
        public static void SendGuildCancelDismissRequest()
        {
            // Withdraws a pending dismiss with an empty request message.
            ZentaRix.PBMsgGuildCancelDismissRequest message = new ZentaRix.PBMsgGuildCancelDismissRequest();
            SendToServer<ZentaRix.PBMsgGuildCancelDismissRequest>(MsgID.MSG_GuildCancelDismiss_Request, message);
        }

        //解散取消请求返回
        public static void OnMessageGuildCancelDismissResponse(ref BitMemStream msg)
        {
            // Forwards the cancel result only on ret_code 1.
            var data = msg.ReadPB<ZentaRix.PBMsgGuildCancelDismissResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGuildCancelDismissResponse(data);
        }

        //公会解散通知
        public static void OnMessageGuildDismissNotice(ref BitMemStream msg)
        {
            // The message body is never read. Receiving this id alone makes GuildManager tear down
            // its guild state.
            GuildManager.GetInstance().DisposeGuildDestroyResponse();
        }

        /// <summary>
        /// Returns true when the caller should stop. Code 1 returns false and shows nothing. Code 4
        /// returns true without a message, and any other code returns true after showing its text.
        /// Example: 1 gives false; 4 gives true silently; 9 gives true and shows "9". Only the
        /// guild battle handlers below use this helper.
        /// </summary>
        private static bool ShowErrorMsgIfErrorCode(int code)
        {
            if (code == 1)
                return false;
            if (code != 4)
                MessageCodeMgr.GetInstance().ShowMessage(code.ToString());
            return true;
        }

        /// <summary>
        /// The battle lord request has no fields; the reply is routed to
        /// IMBattleManager.OnGetBattleLord.
        /// </summary>
        public static void SendGetBattleLordRequest()
        {
            ZentaRix.PBMsgGetBattleLordRequest request = new ZentaRix.PBMsgGetBattleLordRequest();
            SendToServer(MsgID.MSG_GetBattleLord_Request, request);
        }

        /// <summary>
        /// The null check and ShowErrorMsgIfErrorCode both stop processing, so IMBattleManager is
        /// only called for a decoded reply with ret_code 1.
        /// </summary>
        public static void OnGetBattleLordResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgGetBattleLordResponse>();
            if (received == null)
                return;
            if (ShowErrorMsgIfErrorCode(received.ret_code))
                return;
            IMBattleManager.GetInstance().OnGetBattleLord(received);
        }

        /// <summary>
        /// Asks for the application ranking of one battle id.
        /// </summary>
        public static void SendApplyRankRequest(ulong battleId)
        {
            ZentaRix.PBMsgApplyRankRequest request = new ZentaRix.PBMsgApplyRankRequest();
            request.battle_id = battleId;
            SendToServer(MsgID.MSG_ApplyRank_Request, request);
        }

        /// <summary>
        /// Forwards the rank data to IMBattleManager.OnGetApplyRank after the shared error-code
        /// check.
        /// </summary>
        public static void OnApplyRankResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgApplyRankResponse>();
            if (received == null)
                return;
            if (ShowErrorMsgIfErrorCode(received.ret_code))
                return;
            IMBattleManager.GetInstance().OnGetApplyRank(received);
        }

        /// <summary>
        /// mCost becomes apply_cost and battleid becomes battle_id. Neither is validated before
        /// sending.
        /// </summary>
        public static void SendSignGuildBattleRequest(int mCost, ulong battleid)
        {
            ZentaRix.PBMsgSignGuildBattleRequest request = new ZentaRix.PBMsgSignGuildBattleRequest();
            request.apply_cost = mCost;
            request.battle_id = battleid;
            SendToServer(MsgID.MSG_SignGuildBattle_Request, request);
        }

        /// <summary>
        /// After the error check nothing else happens on success, so signing up has no client-side
        /// follow-up here.
        /// </summary>
        public static void OnSignGuildBattleResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgSignGuildBattleResponse>();
            if (received == null)
                return;
            if (ShowErrorMsgIfErrorCode(received.ret_code))
                return;
        }

        /// <summary>
        /// Sends the battle id to join; the battle info reply goes through OnJoinBattle.
        /// </summary>
        public static void SendJoinBattle(ulong battleid)
        {
            ZentaRix.PBMsgJoinIMBattleRequest request = new ZentaRix.PBMsgJoinIMBattleRequest();
            request.battle_id = battleid;
            SendToServer(MsgID.MSG_JoinIMBattle_Request, request);
        }

        /// <summary>
        /// A successful join hands the reply to IMBattleManager.OnGetBattleInfo. Code 4 is
        /// swallowed silently by the shared helper.
        /// </summary>
        public static void OnJoinBattle(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgJoinIMBattleResponse>();
            if (received == null)
                return;
            if (ShowErrorMsgIfErrorCode(received.ret_code))
                return;
            IMBattleManager.GetInstance().OnGetBattleInfo(received);
        }

        /// <summary>
        /// Notices from here on skip any status check and forward whatever decodes.
        /// </summary>
        public static void OnBattleDynamicInfoNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgBattleDynamicInfoNotice>();
            if (received == null)
                return;
            IMBattleManager.GetInstance().OnBattlePVPInfo(received);
        }

        public static void OnBattleRewardNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgBattleRewardNotice>();
            if (received == null)
                return;
            IMBattleManager.GetInstance().OnBattleReward(received);
        }

        /// <summary>
        /// The set, add and delete camp member notices each map to their own IMBattleManager
        /// method, so the manager can rebuild, extend or shrink its camp lists separately.
        /// </summary>
        public static void OnSetCampMemberNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgSetCampMemberNotice>();
            if (received == null)
                return;
            IMBattleManager.GetInstance().OnBattleSetMemeber(received);
        }

        public static void OnAddCampMemberNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgAddCampMemberNotice>();
            if (received == null)
                return;
            IMBattleManager.GetInstance().OnBattleAddMember(received);
        }

        public static void OnDeleteCampMemberNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgDeleteCampMemberNotice>();
            if (received == null)
                return;
            IMBattleManager.GetInstance().OnBattleDeleteMember(received);
        }

        public static void OnModifyCampMemberNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgModifyCampMemberNotice>();
            if (received == null)
                return;
        }

        /// <summary>
        /// Kill information is forwarded to IMBattleManager.OnKillInfos unchanged.
        /// </summary>
        public static void OnMemberKillInfoNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgMemberKillInfoNotice>();
            if (received == null)
                return;
            IMBattleManager.GetInstance().OnKillInfos(received);
        }

        /// <summary>
        /// The dungeon id is sent as a string, exactly as the caller supplies it.
        /// </summary>
        public static void SendOpenGuildBossRequest(string dungeon_id)
        {
            ZentaRix.PBOpenGuildBossRequest message = new ZentaRix.PBOpenGuildBossRequest();
            message.dungeon_id = dungeon_id;
            SendToServer<ZentaRix.PBOpenGuildBossRequest>(MsgID.MSG_OpenGuildBoss_Request, message);
        }

        /// <summary>
        /// On success GuildManager processes the reply first. Then the GroupBoss state tip is
        /// switched on with status Open.
        /// </summary>
        public static void OnMessageOpenGuildBossResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBOpenGuildBossResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeOpenGuildBossResponse(data);
            StateTipManager.GetInstance().ChangeState(true, StateTipType.GroupBoss, StateTipStatus.Open);
        }

        /// <summary>
        /// Another member opening the boss reaches the client through this notice, which switches
        /// on the same GroupBoss tip as the direct response does.
        /// </summary>
        public static void OnMessageOpenGuildBossNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBOpenGuildBossNotice>();
            if (data == null)
                return;

            GuildManager.GetInstance().DisposeOpenGuildBossNotice(data);
            StateTipManager.GetInstance().ChangeState(true, StateTipType.GroupBoss, StateTipStatus.Open);
        }

        /// <summary>
        /// The end notice calls ChangeState with false for GroupBoss, switching off the tip that
        /// the open response or notice switched on.
        /// </summary>
        public static void OnMessageGuildBossEndNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildBossEndNotice>();
            if (data == null)
                return;

            GuildManager.GetInstance().DisposeGuildBossEndNotice(data);
            StateTipManager.GetInstance().ChangeState(false, StateTipType.GroupBoss, StateTipStatus.Open);
        }

        /// <summary>
        /// Damage notices go to GuildManager without a status check.
        /// </summary>
        public static void OnMessageGuildBossDamageNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBGuildBossDamageNotice>();
            if (data == null)
                return;

            GuildManager.GetInstance().DisposeGuildBossDamageNotice(data);
        }
        
        /// <summary>
        /// Sends the dungeon id under MSG_EnterGuildBoss_Report; this method does not wait for any
        /// reply.
        /// </summary>
        public static void SendEnterGuildBossReport(string dungeon_id)
        {
            ZentaRix.PBEnterGuildBossReport message = new ZentaRix.PBEnterGuildBossReport();
            message.dungeon_id = dungeon_id;
            SendToServer<ZentaRix.PBEnterGuildBossReport>(MsgID.MSG_EnterGuildBoss_Report, message);
        }

        /// <summary>
        /// Despite its name, this method sends a PBMsgGuildBossStatusRequest; the reply comes back
        /// through OnMessageGuildBossStatusResponse.
        /// </summary>
        public static void SendGuildBossStatusResponse()
        {
            ZentaRix.PBMsgGuildBossStatusRequest message = new ZentaRix.PBMsgGuildBossStatusRequest();
            SendToServer<ZentaRix.PBMsgGuildBossStatusRequest>(MsgID.MSG_GuildBossStatus_Request, message);
        }

        public static void OnMessageGuildBossStatusResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGuildBossStatusResponse>();
            if (data == null)
                return;

            GuildManager.GetInstance().DisposeGuildBossStatusResponse(data);
        }

        /// <summary>
        /// The member kill request carries no fields.
        /// </summary>
        public static void SendGuildMemberKillRequest()
        {
            ZentaRix.PBMsgGuildMemberKillRequest message = new ZentaRix.PBMsgGuildMemberKillRequest();
            SendToServer<ZentaRix.PBMsgGuildMemberKillRequest>(MsgID.MSG_GuildMemberKill_Request, message);
        }
        

        /// <summary>
        /// On success, composes a guild chat line from the "HelpClanRevenge" template instead of
        /// calling a manager. It needs the local UserEntity and returns silently if there is none.
        /// </summary>
        public static void OnGuildMemberKillResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGuildMemberKillResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }

            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (user == null)
            {
                return;
            }

            // line_id from the reply is used as the server id and appears twice in the format
            // arguments: once as {0} and again, cast to int, as {8}.
            Int32 serverId = data.line_id;
            Int32 mapId = data.map_id;
            
            // The scene name comes from the client's current GameClient MapID, not from
            // data.map_id, so it names the map the local player is on.
            string sceneName = CMapManager.GetInstance().GetSceneShowName(GameClient.GetInstance().MapID);
            Int32 pos_x = data.pos_x;
            Int32 pos_y = data.pos_y;
            string campStr = GetCampIconByID(data.camp_id);
            // The template receives twelve arguments, {0} to {11}. Camp and scene are joined with
            // "·", which stays at the front when the camp is unknown and GetCampIconByID returns
            // empty. {5} and {6} are fixed zeros. The user's entity id is followed by server and
            // camp ids, and the last two are the player's x and z coordinates truncated to int.
            // Example: x 12.7 and z -3.2 become 12 and -3.
            string sendMsg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("HelpClanRevenge"), 
                serverId, campStr + "·" + sceneName, mapId, pos_x, pos_y, 0, 0, user.mEntityID, (int)serverId, (int)data.camp_id, (int)user.GetPosition().x, (int)user.GetPosition().z);
            ChatManager.GetInstance().SendChannelChat(TChatChannel.guild, sendMsg);
        }

        /// <summary>
        /// Maps camp 1, 2 and 3 to the static strings "SSCamp1" to "SSCamp3". Every other value,
        /// including 0 and negatives, gives string.Empty.
        /// </summary>
        static string GetCampIconByID(int camp_id)
        {
            string camp_str = string.Empty;
            switch (camp_id)
            {
                case 1:
                    camp_str = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCamp1");
                    break;
                case 2:
                    camp_str = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCamp2");
                    break;
                case 3:
                    camp_str = T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCamp3");
                    break;
                default:
                    camp_str = string.Empty;
                    break;
            }
            return camp_str;
            
        }

        /// <summary>
        /// Sends the character id of the member to teleport toward.
        /// </summary>
        public static void SendGuildMemberHelpTelportRequest(ulong char_id)
        {
            ZentaRix.PBMsgGuildMemberHelpTelportRequest message = new ZentaRix.PBMsgGuildMemberHelpTelportRequest();
            message.char_id = char_id;
            SendToServer<ZentaRix.PBMsgGuildMemberHelpTelportRequest>(MsgID.MSG_GuildMemberHelpTelport_Request, message);
        }

        /// <summary>
        /// Mirrors the kill response but uses the "GoClanRevenge" template. It returns when the
        /// local user entity is null.
        /// </summary>
        public static void OnGuildMemberHelpTelportResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGuildMemberHelpTelportResponse>();
            if (data == null)
                return;

            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }

            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (user == null)
            {
                return;
            }

            // The name placed in {0} is the local user's short name. data.char_id is the character
            // sent as {7}.
            string char_name = user.GetShortName();
            Int32 server_id = data.line_id;
            Int32 map_id = data.map_id;
            Int32 pos_x = data.pos_x;
            Int32 pos_y = data.pos_y;
            string campStr = GetCampIconByID(data.camp_id);
            string sceneName = CMapManager.GetInstance().GetSceneShowName(GameClient.GetInstance().MapID);
            // Ten arguments this time. The location parts match the kill message, but there are no
            // trailing player coordinates; server and camp ids close the list as {8} and {9}.
            string sendMsg = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GoClanRevenge"),
                char_name, campStr + "·" + sceneName, map_id, pos_x, pos_y, 0, 0, data.char_id, (int)server_id, (int)data.camp_id);

            ChatManager.GetInstance().SendChannelChat(TChatChannel.guild, sendMsg);
        }

        /// <summary>
        /// Both the notice and its union_data wrapper must be non-null. The inner union_data is
        /// what GuildManager.UpdateCampUnionInfo receives.
        /// </summary>
        public static void OnMessageCampUnionNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBCampUnionNotice>();
            if (data == null)
                return;

            if (data.union_data == null)
                return;

            GuildManager.GetInstance().UpdateCampUnionInfo(data.union_data.union_data);
        }

        /// <summary>
        /// The reward flag is inverted from getreward: 0 means not yet collected, so
        /// m_IsGuildDayReward becomes true. Any non-zero value sets it false. The red-dot event is
        /// raised in both cases, so listeners refresh after every notice.
        /// </summary>
        public static void OnGuildDayRewardNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGuildDayRewardInfoNotice>();
            if (data == null)
                return;
            GuildManager.GetInstance().m_IsGuildDayReward = data.getreward == 0 ? true : false;
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEGuildRewardRedpointChange);
        }

        /// <summary>
        /// The daily reward claim request is empty; the claim result is handled by
        /// GuildGetRewardResponse.
        /// </summary>
        public static void SendGuildGetRewardRequest()
        {
            var msg = new ZentaRix.PBMsgGetGuildDayRewardRequest();

            SendToServer<ZentaRix.PBMsgGetGuildDayRewardRequest>(MsgID.MSG_Guild_Get_Day_Reward_Request, msg);
        }

        /// <summary>
        /// A successful claim clears m_IsGuildDayReward directly and raises the same red-dot event
        /// as the notice. The client flag therefore changes without waiting for a new reward info
        /// notice.
        /// </summary>
        public void GuildGetRewardResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGetGuildDayRewardResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().m_IsGuildDayReward = false;
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEGuildRewardRedpointChange);
        }

        /// <summary>
        /// The decoded store notice is passed on with no null or status check, so a failed decode
        /// reaches DisposeGuildStoreResponse as null.
        /// </summary>
        public static void OnGuildStoreNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGuildStoreNotice>();
            GuildManager.GetInstance().DisposeGuildStoreResponse(data);
        }

        /// <summary>
        /// Store log messages are likewise passed straight to GuildManager, unchecked.
        /// </summary>
        public static void OnGuildStoreLogResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBStoreMessageParm>();
            GuildManager.GetInstance().DisposeGuildStoreLogResponse(data);
        }

        /// <summary>
        /// Despite its name, this method sends the bag-expand request. The slot index goes into
        /// solt_index and the inventory enum is cast to int. Without the second argument it targets
        /// enInvGuildStore.
        /// </summary>
        public static void OnBagExpandRequest(uint nDestSlot, INVENTORY.TInventory type = INVENTORY.TInventory.enInvGuildStore)
        {
            var msg = new ZentaRix.PBMsgGuildStoreExtenBagRequest();
            msg.solt_index = nDestSlot;
            msg.inv_type = (int)type;

            SendToServer<ZentaRix.PBMsgGuildStoreExtenBagRequest>(MsgID.MSG_GuildStore_ExtenBag_Request, msg);
        }

        /// <summary>
        /// The expand reply is forwarded unchecked; any ret_code handling is left to GuildManager.
        /// </summary>
        public static void OnBagExpandResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGuildStoreExtenBagResponse>();
            GuildManager.GetInstance().DisposeBagExpandResponse(data);
        }

        /// <summary>
        /// The caller's PBGrantGoods list object is assigned as props, and charID names the
        /// recipient.
        /// </summary>
        public static void OnGrantGoodsRequest(List<ZentaRix.PBGrantGoods> list, ulong charID)
        {
            var msg = new ZentaRix.PBMsgGuildStoreGrantGoodsRequest();
            msg.props = list;
            msg.char_id = charID;
            SendToServer<ZentaRix.PBMsgGuildStoreGrantGoodsRequest>(MsgID.MSG_GuildStore_GrantGoods_Request, msg);
        }

        /// <summary>
        /// A null decode is logged with Debug.LogError and then ignored. A non-1 ret_code shows
        /// text; only ret_code 1 reaches DisposeGrantGoodsResponse.
        /// </summary>
        public static void OnGrantGoodsResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMsgGuildStoreGrantGoodsResponse>();
            if (data == null)
            {
                Debug.LogError("PBMsgGuildStoreGrantGoodsResponse == null");
                return;
            }
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().DisposeGrantGoodsResponse(data);
        }

        // Set Worship
        public static void SendWorshipRequest(uint datasetId)
        {
            // Sends the dataset id under MSG_EventWorship_Request. That id is not among the
            // registrations above, so no handler in this class processes a reply.
            var msg = new ZentaRix.PBEventWorship_Request();
            msg.worship_creature_dataset = datasetId;

            SendToServer<ZentaRix.PBEventWorship_Request>(MsgID.MSG_EventWorship_Request, msg);
        }


        /// <summary>
        /// The manor variant uses creature_dataset instead of worship_creature_dataset and a
        /// separate message id, with ManorWorshipResponse as its reply handler.
        /// </summary>
        public static void SendManorWorshipRequest(uint datasetId)
        {
            var msg = new ZentaRix.PBManorWorship_Request();
            msg.creature_dataset = datasetId;

            SendToServer<ZentaRix.PBManorWorship_Request>(MsgID.MSG_ManorWorship_Request, msg);
        }

        /// <summary>
        /// Only a failing ret_code has any effect, which is showing its text; success is not acted
        /// on here.
        /// </summary>
        public void ManorWorshipResponse(ref BitMemStream msg)
        {
			var data = msg.ReadPB<ZentaRix.PBManorWorship_Response>();
			if (data == null)
				return;
			if (data.ret_code != 1)
			{
				MessageCodeMgr.GetInstance().ShowMessage((data.ret_code).ToString());
				return;
			}
		}

        /// <summary>
        /// sendNum becomes send_val, getNum becomes draw_char_num, and the description and type
        /// strings are copied as given, including null.
        /// </summary>
        public static void SendRedBagSendRequest(int sendNum, int getNum, string redDes, string redType)
        {
            var msg = new ZentaRix.PBMSGRedBagSendRequest();
            msg.send_val = sendNum;
            msg.red_des = redDes;
            msg.draw_char_num = getNum;
            msg.red_type = redType;
            SendToServer<ZentaRix.PBMSGRedBagSendRequest>(MsgID.MSG_RedBag_Send_Request, msg);
        }

        /// <summary>
        /// A successful send opens the guild chat window and then closes "guild_hbgive_panel", in
        /// that order.
        /// </summary>
        public static void OnRedBagSendResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMSGRedBagSendResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            else
            {
                ChatManager.GetInstance().ShowChatWindow(TChatChannel.guild);
                GameUIManager.instance.CloseWindowToRollback("guild_hbgive_panel");
            }
        }

        /// <summary>
        /// role_id 0 routes the notice to GetRedBagNotice. Any other role_id goes to
        /// GetRedBagSystemNotice. Example: role_id 0 uses the first path, and role_id 42 uses the
        /// system path.
        /// </summary>
        public static void OnRedBagNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMSGRedBagNotice>();
            if (data == null)
                return;
            if (data.role_id == 0)
            {
                GuildManager.GetInstance().GetRedBagNotice(data);
            }
            else
            {
                GuildManager.GetInstance().GetRedBagSystemNotice(data);
            }
        }

        /// <summary>
        /// Asks for the current red bag list. Besides UI callers, OnRedBagLoginNotice calls it
        /// after login.
        /// </summary>
        public static void SendRedBagListRequest()
        {
            var msg = new ZentaRix.PBMSGRedBagListRequest();
            SendToServer<ZentaRix.PBMSGRedBagListRequest>(MsgID.MSG_RedBag_List_Request, msg);
        }

        /// <summary>
        /// The list is handed to GuildManager.GetGuildRedBagList only after ret_code 1.
        /// </summary>
        public static void OnRedBagListResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMSGRedBagListResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().GetGuildRedBagList(data);
        }

        /// <summary>
        /// Sends the id of the red bag to open.
        /// </summary>
        public static void SendRedBagOpenRequest(ulong redId)
        {
            var msg = new ZentaRix.PBMSGRedBagOpenRequest();
            msg.red_id = redId;
            SendToServer<ZentaRix.PBMSGRedBagOpenRequest>(MsgID.MSG_RedBag_Open_Request, msg);
        }

        /// <summary>
        /// A successful open passes the whole reply to GetRedBagInfo.
        /// </summary>
        public static void OnRedBagOpenResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMSGRedBagOpenResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().GetRedBagInfo(data);
        }

        public static void SendRedBagCountRequest()
        {
            var msg = new ZentaRix.PBMSGRedBagCountRequest();
            SendToServer<ZentaRix.PBMSGRedBagCountRequest>(MsgID.MSG_RedBag_Count_Request, msg);
        }

        /// <summary>
        /// Only char_count from the reply is used, as the value for GetGuildRedBagLimit.
        /// </summary>
        public static void OnRedBagCountResponse(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMSGRedBagCountResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().GetGuildRedBagLimit(data.char_count);
        }

        /// <summary>
        /// Records send_type and is_localshard in GuildManager first, then decides whether to fetch
        /// the list.
        /// </summary>
        public static void OnRedBagLoginNotice(ref BitMemStream msg)
        {
            var data = msg.ReadPB<ZentaRix.PBMSGRedBagLoginNotice>();
            if (data == null)
                return;
            GuildManager.GetInstance().SetRedBagType(data.send_type);
            GuildManager.GetInstance().SetIsMySever(data.is_localshard);
            // The list is requested only when the player has a guild id above 0 and is_localshard
            // is 0. Example: guild id 12 with is_localshard 0 sets IsEnterGame and sends
            // SendRedBagListRequest. With guild id 0, or is_localshard 1, nothing is requested.
            if (GuildManager.GetInstance().m_MyGuildID > 0 && data.is_localshard == 0)
            {
                GuildManager.GetInstance().IsEnterGame = true;
                SendRedBagListRequest();
            }
        }

        /// <summary>
        /// Also used as the confirm action of the guild fire dialog, through OnConfirmEnter.
        /// </summary>
        public static void SendEnterGuildAreaRequest()
        {
            var msg = new ZentaRix.PBEnterGuildManorRequest();
            SendToServer<ZentaRix.PBEnterGuildManorRequest>(MsgID.MSG_Enter_GuildManor_Request, msg);
        }

        /// <summary>
        /// Checks msg for null before decoding. After that, only a failing ret_code leads to any
        /// visible result.
        /// </summary>
        void OnEnterGuildAreaResponse(ref BitMemStream msg)
        {
            if (msg == null)
                return;
            var data = msg.ReadPB<ZentaRix.PBEnterGuildManorResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
        }

        public static void SendOpenGuildFireRequest()
        {
            var msg = new ZentaRix.PBOpenGuildFireRequest();
            SendToServer<ZentaRix.PBOpenGuildFireRequest>(MsgID.MSG_Open_GuildFire_Request, msg);
        }

        /// <summary>
        /// Same pattern as the area response: decode, show non-1 codes, do nothing more on success.
        /// </summary>
        void OnOpenGuildFireResponse(ref BitMemStream msg)
        {
            if (msg == null)
                return;
            var data = msg.ReadPB<ZentaRix.PBOpenGuildFireResponse>();
            if (data == null)
                return;
            if (data.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(data.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Passes re_time from the notice to ShowGuildFireCountDown. No status code is involved.
        /// </summary>
        void OnOpenGuildFireTimeNotice(ref BitMemStream msg)
        {
            if (msg == null)
                return;
            var data = msg.ReadPB<ZentaRix.PBOGuildFireTimeNotice>();
            if (data == null)
                return;
            GuildManager.GetInstance().ShowGuildFireCountDown(data.re_time);
        }

        /// <summary>
        /// Offers to enter the guild area only when the current scene play type is main city, wild,
        /// BianJing or span wild. In any other scene the notice is ignored after decoding.
        /// </summary>
        void OnOpenGuildFireNotice(ref BitMemStream msg)
        {
            if (msg == null)
                return;
            var data = msg.ReadPB<ZentaRix.PBOpenGuildFireNotice>();
            if (data == null)
                return;
            var playType = CMapManager.GetInstance().GetScenePlayType(GameClient.GetInstance().MapID);
            if (playType == ZentaRix.PBEScenePlayType.eSPT_MainCity ||
                playType == ZentaRix.PBEScenePlayType.eSPT_Wild ||
                playType == ZentaRix.PBEScenePlayType.esPT_BianJing ||
                playType == ZentaRix.PBEScenePlayType.eSPT_SpanWild)
            {
                // The warning text and confirm callback are set on AffrimManager before
                // affirm_panel is shown, so the panel opens with this notice's text and action
                // already in place.
                AffrimManager.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuildFireOpen");
                AffrimManager.GetInstance().OnAffirmed = OnConfirmEnter;
                GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
            }
        }

        /// <summary>
        /// Callback for the affirm panel. Confirming sends the enter guild area request.
        /// </summary>
        void OnConfirmEnter()
        {
            SendEnterGuildAreaRequest();
        }
        /// <summary>
        /// The manor fight request carries no fields.
        /// </summary>
        public static void SendMonorFightBattleRequest()
        {
            ZentaRix.PBMsgMonorFightBattleRequest request = new ZentaRix.PBMsgMonorFightBattleRequest();
            SendToServer(MsgID.MSG_SPMonorBat_MonorFight_Request, request);
        }

        /// <summary>
        /// Only failures are visible: a non-1 code shows text, and success is not acted on in this
        /// class.
        /// </summary>
        public static void OnMonorFightBattleResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgMonorFightBattleResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Passes battle_type to SetCurProgressStatus. The Ex handler below passes the same field
        /// to SetCurProgressStatusNotice instead.
        /// </summary>
        public static void OnMonorBattleInfoNotice(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMsgMonorBattleInfoNotice>();
            if (recevie == null)
                return;
            CManorManager.GetInstance().SetCurProgressStatus(recevie.battle_type);
        }

        public static void OnMonorBattleInfoNoticeEx(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMsgMonorBattleInfoNotice>();
            if (recevie == null)
                return;
            CManorManager.GetInstance().SetCurProgressStatusNotice(recevie.battle_type);
        }

        /// <summary>
        /// The flag defense request has no fields; its reply only reports errors.
        /// </summary>
        public static void SendBattleFlagDefenseRequest()
        {
            ZentaRix.PBMsgBattleFlagDefenseRequest request = new ZentaRix.PBMsgBattleFlagDefenseRequest();
            SendToServer(MsgID.MSG_SPMonorBat_BattleFlag_Request, request);
        }

        public static void OnBattleFlagDefenseResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgBattleFlagDefenseResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Empty hegemony request; the reply handler shows failures only.
        /// </summary>
        public static void SendFightForHegemonyRequest()
        {
            ZentaRix.PBFightForHegemonyRequest request = new ZentaRix.PBFightForHegemonyRequest();
            SendToServer(MsgID.MSG_SPMonorBat_FightForHegemony_Request, request);
        }

        public static void OnFightForHegemonyResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBFightForHegemonyResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// The enter request has no parameters. A non-1 reply code is shown, and a successful reply
        /// does nothing further here.
        /// </summary>
        public static void SendEnterMonorRequest()
        {
            ZentaRix.PBMsgEnterMonorRequest request = new ZentaRix.PBMsgEnterMonorRequest();
            SendToServer(MsgID.MSG_SPMonorBat_Enter_Monor_Request, request);
        }

        public static void OnEnterMonorResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgEnterMonorResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Sends a watch request with no fields; OnWatchMonorBattleResponse reports failures only.
        /// </summary>
        public static void SendWatchMonorBattleRequest()
        {
            ZentaRix.PBMsgWatchMonorBattleRequest request = new ZentaRix.PBMsgWatchMonorBattleRequest();
            SendToServer(MsgID.MSG_SPMonorBat_Watch_Battle_Request, request);
        }

        public static void OnWatchMonorBattleResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgWatchMonorBattleResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Requests entry into the running manor battle; the reply is checked only for errors.
        /// </summary>
        public static void SendMonorBattleEnterBattleRequest()
        {
            ZentaRix.PBMsgMonorBattleEnterBattleRequest request = new ZentaRix.PBMsgMonorBattleEnterBattleRequest();
            SendToServer(MsgID.MSG_SPMonorBat_EnterBattle_Request, request);
        }

        public static void OnMonorBattleEnterBattleResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgMonorBattleEnterBattleResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Handles the settle notice of every race id registered for it, forwarding the decoded
        /// body to CManorManager unchanged.
        /// </summary>
        public static void OnMonorBattleSettleNotice(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMonorBattleSettleNotice>();
            if (recevie == null)
                return;
            CManorManager.GetInstance().OnMonorBattleSettleNotice(recevie);
        }

        /// <summary>
        /// Score notices from all three races reach CManorManager.OnMonorBattleScoreNotice.
        /// </summary>
        public static void OnMonorBattleScoreNotice(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMsgMonorBattleScoreNotice>();
            if (recevie == null)
                return;
            CManorManager.GetInstance().OnMonorBattleScoreNotice(recevie);
        }

        public static void OnMonorBattleGetSumScoreNotice(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMsgMonorBattleGetSumScoreNotice>();
            if (recevie == null)
                return;
        }

        /// <summary>
        /// The capture rate notice, registered only for RaceTwo, is forwarded without checks.
        /// </summary>
        public static void OnMonorBattleCaptureRateNotice(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMsgMonorBattleCaptureRateNotice>();
            if (recevie == null)
                return;
            CManorManager.GetInstance().OnMonorBattleCaptureRateNotice(recevie);
        }

        /// <summary>
        /// The RaceThree fight request carries no fields; its reply is only checked for error
        /// codes.
        /// </summary>
        public static void SendMonorBattleFightRequest()
        {
            ZentaRix.PBMsgMonorBattleFightRequest request = new ZentaRix.PBMsgMonorBattleFightRequest();
            SendToServer(MsgID.MSG_SPMonorBattle_RaceThree_Fight_Request, request);
        }

        public static void OnMonorBattleFightResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgMonorBattleFightResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// The matching unfight request, also empty, with the same error-only reply handling.
        /// </summary>
        public static void SendMonorBattleUnfightRequest()
        {
            ZentaRix.PBMsgMonorBattleUnfightRequest request = new ZentaRix.PBMsgMonorBattleUnfightRequest();
            SendToServer(MsgID.MSG_SPMonorBattle_RaceThree_Unfight_Request, request);
        }

        public static void OnMonorBattleUnfightResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgMonorBattleUnfightResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Fight member notices go to CManorManager.OnMonorBattleFightNotice unchanged.
        /// </summary>
        public static void OnMonorBattleFightNotice(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMsgMonorBattleFightNotice>();
            if (recevie == null)
                return;
            CManorManager.GetInstance().OnMonorBattleFightNotice(recevie);
        }

        /// <summary>
        /// Round notices for RaceThree are passed on as soon as they decode.
        /// </summary>
        public static void OnMonorBattleRoundNotice(ref BitMemStream msg)
        {
            var recevie = msg.ReadPB<ZentaRix.PBMsgMonorBattleRoundNotice>();
            if (recevie == null)
                return;
            CManorManager.GetInstance().OnMonorBattleRoundNotice(recevie);
        }

        /// <summary>
        /// force and the match id are sent as given; the reply comes back through
        /// OnResponseSignInfo.
        /// </summary>
        public static void SendRequireSignInfo(bool force, ulong matchId)
        {
            ZentaRix.PBRequireSignInfo request = new ZentaRix.PBRequireSignInfo();
            request.force = force;
            request.match_id = matchId;
            SendToServer(MsgID.MSG_SPMonorBat_SignInfo_Request, request);
        }

        /// <summary>
        /// Because both sign ids share this handler, CManorManager.OnResponseSignInfo receives the
        /// reply both after signing up and after a plain info request.
        /// </summary>
        public static void OnResponseSignInfo(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBResponseSignInfo>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
            CManorManager.GetInstance().OnResponseSignInfo(received);
        }

        /// <summary>
        /// appendCost becomes append_cost on the sign request. The server's answer is decoded as
        /// PBResponseSignInfo by the shared handler.
        /// </summary>
        public static void SendRequireSignBattle(int appendCost, ulong matchId)
        {
            ZentaRix.PBRequireSignBattle request = new ZentaRix.PBRequireSignBattle();
            request.append_cost = appendCost;
            request.match_id = matchId;
            SendToServer(MsgID.MSG_SPMonorBat_Sign_Request, request);
        }

        /// <summary>
        /// The reward claim is an empty request; its reply only reports errors.
        /// </summary>
        public static void SendGetMonorRewardRequest()
        {
            ZentaRix.PBMsgGetMonorRewardRequest request = new ZentaRix.PBMsgGetMonorRewardRequest();
            SendToServer(MsgID.MSG_SPMonorBat_GetMonorReward_Request, request);
        }

        public static void OnGetMonorRewardResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgGetMonorRewardResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
        }

        /// <summary>
        /// Score update notices go to CManorManager.UpTextInfo unchanged.
        /// </summary>
        public static void OnGetScoreNotice(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgGetScoreNotice>();
            if (received == null)
                return;
            CManorManager.GetInstance().UpTextInfo(received);
        }

        /// <summary>
        /// Calls the base class SendToServer explicitly by class name; the message type is inferred
        /// from the request argument.
        /// </summary>
        public static void SendLivenessRequest()
        {
            ZentaRix.PBMsgLivenessRequest request = new ZentaRix.PBMsgLivenessRequest();
            MsgSuperFather.SendToServer(MsgID.MSG_Guild_Liveness_Info_Request, request);
        }

        /// <summary>
        /// Liveness info reaches GuildManager.LivenessInfo only with ret_code 1.
        /// </summary>
        public static void OnLivenessResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgLivenessResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().LivenessInfo(received);
        }

        /// <summary>
        /// Sends the chosen reward id; nothing here checks whether it has already been claimed.
        /// </summary>
        public static void SendLivenessGetRewardRequest(int rewardId)
        {
            ZentaRix.PBMsgLivenessGetRewardRequest request = new ZentaRix.PBMsgLivenessGetRewardRequest();
            request.reward_id = rewardId;
            MsgSuperFather.SendToServer<ZentaRix.PBMsgLivenessGetRewardRequest>(MsgID.MSG_Guild_Liveness_Get_Reward_Request, request);
        }

        /// <summary>
        /// A successful claim passes the reply to LivenessAwardInfo so the manager can update its
        /// reward state.
        /// </summary>
        public static void OnLivenessGetRewardResponse(ref BitMemStream msg)
        {
            var received = msg.ReadPB<ZentaRix.PBMsgLivenessGetRewardResponse>();
            if (received == null)
                return;
            if (received.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(received.ret_code.ToString());
                return;
            }
            GuildManager.GetInstance().LivenessAwardInfo(received);
        }

        /// <summary>
        /// Turns the rank notice into WildBossData entries and publishes them through two client
        /// events. A missing body or missing rank_info ends the method before either event is
        /// raised.
        /// </summary>
        public static void OnWildBossRankNotice(ref BitMemStream msg)
        {  
            var receive = msg.ReadPB<ZentaRix.PBMsgWildBossRankNotice>();
            if (receive is null || receive.rank_info is null )
            {
                return;
            }
         
            // A new list is built on each notice. Null entries are skipped, so three entries with
            // one null give a list of two, in the server's order.
            List<WildBossData> wildBossDataList = new List<WildBossData>();
            for (int i = 0; i < receive.rank_info.Count; ++i)
            {
                if (receive.rank_info[i] is null)
                {
                    continue;
                }
                WildBossData wildBossData = new WildBossData();
                wildBossData.playerName = receive.rank_info[i].guild_name;
                wildBossData.playerDamage = receive.rank_info[i].damage;
                // The server's rank value is stored in playerHurt, and guild_name in playerName.
                wildBossData.playerHurt = receive.rank_info[i].rank;
                wildBossDataList.Add(wildBossData);
            }
            // GEGuildBossListChange is raised even when the list is empty. The parameter is
            // attached only when AddEvent returns an event object.
            ClientEvent eventData = ClientEventManager.GetInstance().AddEvent(GameEventID.GEGuildBossListChange);
            if (ReferenceEquals(eventData, null) == false)
                eventData.AddParameter(wildBossDataList);

            // When my_damage_info is absent, the list event has already gone out and only the
            // personal damage event is skipped.
            if (ReferenceEquals(receive.my_damage_info, null))
            {
                return;
            }

            // The player's own entry uses the same field mapping as the list entries and is
            // attached to GEGuildBossPlayerDamageChange.
            WildBossData myBossData = new WildBossData();
            myBossData.playerName = receive.my_damage_info.guild_name;
            myBossData.playerDamage = receive.my_damage_info.damage;
            myBossData.playerHurt = receive.my_damage_info.rank;
            ClientEvent myEventData = ClientEventManager.GetInstance().AddEvent(GameEventID.GEGuildBossPlayerDamageChange);
            if (ReferenceEquals(myEventData, null) == false)
                myEventData.AddParameter(myBossData);
        }
    }
}
