/*
 * Client-side message layer for team play: ordinary parties, activity matchmaking, team-follow AI,
 * scheduled PVE matches and cross-server corps. Outgoing methods each build one protobuf request
 * and pass it to SendToServer. RegisterMessageHandler binds each incoming response or notice id to
 * a handler, and handlers run only after that binding. Most handlers decode with ReadPB, drop a
 * null result, and report a failing code through MessageCodeMgr. On success they push data into
 * singletons such as TeamManager and TeamAIController and raise ClientEventManager events so views
 * can redraw. Shared state is small: a static pending-invite flag used by the proposal notice, the
 * two answer methods and the scene-load hook, plus a few request and ActivityTeamInfo objects
 * reused across calls.
 */
using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Network;
using T3Sheets;
using T3StringManager;
using UnityEngine;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// Most members are static and need no instance. The instance members are the registration
    /// method, the scene-load hook, the three opposite-tip notice handlers with their Force
    /// callbacks, and the two PVP team match handlers.
    /// </summary>
    public class MsgTeam : MsgSuperFather
    {
        /// <summary>
        /// True from the moment a team proposal notice arrives until JoinProposalAccept or
        /// JoinPropersalDecline runs. LoadSceneComplete reads it to refuse an invitation that is
        /// still open when a scene finishes loading. Because it is static, every MsgTeam instance
        /// sees the same value.
        /// </summary>
        static bool mInviteStatus = false;

        /// <summary>
        /// Binds each message id to the handler that decodes it. All handlers take the BitMemStream
        /// by ref, which is the form AddDalrotecMessageHandler accepts here. The bindings are
        /// grouped as plain team, match, follow AI, PVE scheduled match and cross-server corps.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // The build, dismiss, leader-change, leave and kick responses mostly just report their
            // result codes. Dismiss also clears applicants, and a successful leave also shows a
            // message and raises an event.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamBuild_Response, OnBuildResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamDismiss_Response, OnDismissResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamChangeLeader_Response, OnSetLeaderResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamLeave_Response, OnLeaveResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamKick_Response, OnKickMemberResponce);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamProposalAnswer_Response, OnJoinPropersalResponce);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamApply_Response, OnApplyResponse);
            // A proposal notice is the only thing that sets the pending-invite flag, in
            // OnTeamSureNotify.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamProposal_Notice, OnTeamSureNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamApplyAnswer_Response, OnApplyAcceptResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamProposal_Response, OnJoinOtherResponce);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamBaseDataUpdate_Notice, OnUpdateMemberBasicDataNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamSyncHPMPUpdate_Notice, OnUpdateMemberHpMpNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamSyncPosUpdate_Notice, OnUpdateMemberPosNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamSyncBuffUpdate_Notice, OnUpdateMemberBuffNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamFlagUpdate_Notice, OnUpdateTeamFlagNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamMemberClear_Notice, OnUpdateMemberClearNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamApplyerBaseData_Notice, OnUpdateApplyerBasicDataNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamApplyerClear_Notice, OnUpdateApplyerClearNotify);
            // These three opposite-tip notices are bound to instance methods because their confirm
            // dialogs call back into ForceBuild, ForceDimiss and ForceLeave.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamBuildOppositeTip_Notice, OnBuildTeamNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamDismissOppositeTip_Notice, OnDismissTeamNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamLeaveOppositeTip_Notice, OnLeaveTeamNotify);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamProposalExamine_Notice, OnTeamExamine);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamProposalExamineAnswer_Response, OnExamineAnswerResponse);
            // Activity matchmaking covers the queue list, the confirmation prompt, sign-up and
            // cancel.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchList_Response, OnMatchListResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchConfirm_Notice, OnMatchConfirmNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchConfirmAnswer_Response, OnMatchConfirmAnswerResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchSignedUp_Response, OnMatchSignedUpResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchCancel_Response, OnMatchCancelResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchList_Notice, OnMatchListNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamCallFriend_Response, OnTeamCallFriendResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamJoinCall_Response, OnTeamJoinCallResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ScreenPlayerInfo_Response, OnScreenPlayerInfoResponse);
            // Follow bindings feed TeamAIController with leader position, follow index, mount,
            // auto-fight and auto-follow state.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamLeaderFollowOrder_Response, OnTeamLeaderFollowOrderResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamMemberFollowOrder_Response, OnTeamMemberFollowOrderResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamLeaderFollowOrder_Notice, OnTeamLeaderFollowOrderNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamMemberFollowEnterList_Response, OnTeamMemberFollowEnterListResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamMemberFollow_Response, OnTeamMemberFollowResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamMemberFollowInfo_Notice, OnTeamMemberFollowInfoNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamMemberAutoFollow_Response, OnTeamMemberAutoFollowResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchTeam_Response, OnMatchTeamResponse);
            // This team list handler and the span match list handler further down both write the
            // same TeamManager.mActivityTeamInfo field.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamList_Reponse, OnTeamListResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SetTeamPurpose_Reponse, OnCreateTargetActiveTeamResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TeamPurpose_Notice, NotifyTargetActiveTeam);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MatchEnter_Notice, MatchEnterNotice);
            // The two PVP team match handlers are instance methods. Their only state change is
            // TeamManager.m_MatchTeamAct.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PVPTeamMatch_Response, OnPVPTeamMatchSignUpResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PVPTeamMatch_Cancel_Response, OnPVPTeamMatchCancelResponse);
            // This line subscribes to a client event, not a network message. After every scene
            // load, LoadSceneComplete refuses any invitation that is still pending.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GELoadSceneEnd, LoadSceneComplete);

            //主线格子赛程
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PveMatch_Response, OnPveMatchResponse);
            // Apply, leave, call-friend, list and leader-sync handlers for scheduled PVE matches.
            // Their requests are sent from the Pve Match region.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PveMatchApply_Response, OnPveMatchApplyResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PveMatchLeave_Response, OnPveMatchLeaveResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PveMatchCallFriend_Response, OnPveMatchCallFriendResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GetMatchList_Response, OnGetMatchListResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SyncSpanPveInfo_Notice, OnSyncSpanPveTeamNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CancelPveMatch_Response, OnCancelPveMatchResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PveMatchApplyCallFriend_Response, OnPveMatchApplyCallFriendResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SyncSpanPveLeader_Notice, OnSyncSpanPveTeamLeaderNotice);

            // 多人赛程
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_CropsList_Response, OnCropsListResponse);
            // Cross-server corps bindings cover membership, invitations and their examination,
            // battle reports, matching and ready status, rankings, finals and liveness rewards.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_ApplyJoinCrop_Response, OnApplyJoinCropsResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_JoinCrops_Notice, OnJoinCropsNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_JoinCrops_Response, OnJoinCropsResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_CropInfo_Response, OnCropsInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_InviteFriend_Response, OnInviteFriendResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_CropInvite_Notice, OnCropInviteNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_InviteAnswer_Response, OnCropInviteAnswerResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_InviteExamine_Notice, OnCropInviteExamineNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_LeaderExamine_Response, OnCropLeaderExamineResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_ChangeLeader_Response, OnCropChangeLeaderResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_KickOut_Response, OnKickOutCropsResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_DisbandedCrops_Response, OnDisbandedCropsResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_ExitCrop_Response, OnExitCropResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_CreateCrop_Response, OnCreateCropsResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_MyCropInfo_Response, OnMyCropInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_MyCropInfo_Notice, OnMyCropInfoNotice);
            // The four battle-report notices are handed to TeamManager without any result-code
            // check.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_Battle_End_Notice, OnSTBattleEndNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_FinalBattle_End_Notice, OnSTFinalBattleEndNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_Battle_Notice, OnSTBattleNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_FinalBattle_Notice, OnSTFinalBattleNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_FightTable_Info_Response, OnFightTableCropsInfoResponse);
            // The start/cancel matching responses and the get-ready/cancel-ready responses write
            // two TeamManager status fields, mCurMatchStatus and mCurReadyStatus.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_Start_Matching_Response, OnStartMatchingResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_GetReady_Matching_Response, OnGetReadyMatchingResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_Ready_Status_Notice, OnCropsMemberStatusNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_Battle_Status_Notice, OnSpanTeamBattleStatusNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_CropsRank_Response, OnRankCropsInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_FinalMatch_Response, OnSTFinalMatchResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_FinalWatch_Response, OnSTFinalWatchResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_GetLivenessReward_Response, OnLivenessGetRewardResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_Liveness_Response, OnLivenessResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_Member_Ready_Notice, OnSpanTeamMemberReadyNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_CancelMatchingResponse, OnCancelMatchingResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SpanTeam_CancelReadyResponse, OnCancelReadyStatusResponse);
        }

        /// <summary>
        /// Runs on every GELoadSceneEnd event. The ClientEvent argument is not read.
        /// </summary>
        public void LoadSceneComplete(ClientEvent eve)
        {
            if (mInviteStatus)
            {
                // Declining also clears mInviteStatus, so a later scene load does not send the
                // refusal a second time.
                JoinPropersalDecline();
            }
        }

        #region Team

        /// <summary>发送建立队伍</summary>
        public static void Build(bool bForce = false)
        {
            // is_force is false on a normal build. ForceBuild resends this request with true after
            // the player confirms the warning shown by OnBuildTeamNotify.
            PBMsgTeamBuildRequest req = new PBMsgTeamBuildRequest();
            req.is_force = bForce;
            SendToServer(EDalrotecMessageId.MSG_TeamBuild_Request, req);
        }
        /// <summary>建立队伍回应</summary>
        public static void OnBuildResponse(ref BitMemStream msg)
        {
            // A null decode is ignored without a message. Otherwise a failing code is shown, and
            // success needs no further work here.
            PBMsgTeamBuildResponse response = msg.ReadPB<PBMsgTeamBuildResponse>();
            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
        }

        //创建目标队伍
        public static void CreateTargetActiveTeam(int activeType, uint sheetId)
        {
            // sheetId is narrowed from uint to int for func_id. Under the default unchecked
            // conversion, values above int.MaxValue come out negative.
            PBMsgSetTeamPurposeRequest req = new PBMsgSetTeamPurposeRequest();
            req.func_type = activeType;
            req.func_id = (int)sheetId;
            SendToServer(EDalrotecMessageId.MSG_SetTeamPurpose_Request, req);
        }
        /// <summary>
        /// Reports only the result code. The team purpose data itself is applied in
        /// NotifyTargetActiveTeam.
        /// </summary>
        public static void OnCreateTargetActiveTeamResponse(ref BitMemStream msg)
        {
            PBMsgSetTeamPurposeResponse response = msg.ReadPB<PBMsgSetTeamPurposeResponse>();
            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
        }
        public static void NotifyTargetActiveTeam(ref BitMemStream msg)
        {
            // Passed to TeamManager.SetTeamActive with no null check, so a failed decode hands
            // null onward.
            PBMsgTeamPurposeNotice notice = msg.ReadPB<PBMsgTeamPurposeNotice>();
            Singleton<TeamManager>.GetInstance().SetTeamActive(notice);
        }

        /// <summary>发送解散队伍</summary>
        public static void Dismiss(bool bForce = false)
        {
            // bForce works as in Build. ForceDimiss resends with true once the player confirms the
            // dismiss warning.
            PBMsgTeamDismissRequest req = new PBMsgTeamDismissRequest();
            req.is_force = bForce;
            SendToServer(EDalrotecMessageId.MSG_TeamDismiss_Request, req);
        }
        /// <summary>解散队伍回应</summary>
        public static void OnDismissResponse(ref BitMemStream msg)
        {
            PBMsgTeamDismissResponse response = msg.ReadPB<PBMsgTeamDismissResponse>();
            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
            // Runs even when decoding failed or the code was an error, so the local applicant list
            // is cleared after any dismiss response.
            Singleton<TeamManager>.GetInstance().ClearTeamApplyer();
        }

        /// <summary>设置队长</summary>
        public static void SetLeader(ulong fullId)
        {
            // fullId names the member who is to become leader. The outcome arrives in
            // OnSetLeaderResponse, which only reports the code.
            PBMsgTeamChangeLeaderRequest req = new PBMsgTeamChangeLeaderRequest();
            req.new_leader_full_id = fullId;
            SendToServer(EDalrotecMessageId.MSG_TeamChangeLeader_Request, req);
        }
        /// <summary>设置队长回应</summary>
        public static void OnSetLeaderResponse(ref BitMemStream msg)
        {
            PBMsgTeamChangeLeaderResponse response = msg.ReadPB<PBMsgTeamChangeLeaderResponse>();
            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
        }

        /// <summary>发送离开队伍</summary>
        public static void Leave(bool bForce = false)
        {
            // ForceLeave resends this request with true after the leave warning from
            // OnLeaveTeamNotify is confirmed.
            PBMsgTeamLeaveRequest req = new PBMsgTeamLeaveRequest();
            req.is_force = bForce;
            SendToServer(EDalrotecMessageId.MSG_TeamLeave_Request, req);
        }
        /// <summary>离开队伍回应</summary>
        public static void OnLeaveResponse(ref BitMemStream msg)
        {
            PBMsgTeamLeaveResponse response = msg.ReadPB<PBMsgTeamLeaveResponse>();

            if (response != null)
            {
                // A failing code is reported here. The success branch below compares against
                // LeaveTeamCode rather than the team-wide success value used by
                // ShowErrorMsgIfErrorCode.
                ShowErrorMsgIfErrorCode(response.ret_code);
            }

            if (response != null && response.ret_code == (int)LeaveTeamCode.enLeaveTeamCode_Success)
            {
                // On success the player sees the AllreadyLeaveTeam static string and
                // GERefreshMatchTeam is raised so matching views can redraw.
                Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(StringManagerParser.instance().GetStaticStringVal("AllreadyLeaveTeam"));
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchTeam);
            }
        }

        /// <summary>踢人</summary>
        public static void KickMember(ulong fullId)
        {
            // kicked_full_id is the member to remove. Only a result code comes back, in
            // OnKickMemberResponce.
            PBMsgTeamKickRequest req = new PBMsgTeamKickRequest();
            req.kicked_full_id = fullId;
            SendToServer(EDalrotecMessageId.MSG_TeamKick_Request, req);
        }
        /// <summary>踢人回应</summary>
        public static void OnKickMemberResponce(ref BitMemStream msg)
        {
            PBMsgTeamKickResponse response = msg.ReadPB<PBMsgTeamKickResponse>();

            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
        }

        /// <summary>接受邀请</summary>
        public static void JoinProposalAccept()
        {
            // The flag is cleared before sending, so LoadSceneComplete cannot later send a refusal
            // for an invitation already accepted.
            mInviteStatus = false;
            PBMsgTeamProposalAnswerRequest req = new PBMsgTeamProposalAnswerRequest();
            // The team id is read back from TeamManager, which received the proposal notice in
            // OnTeamSureNotify.
            req.team_id = Singleton<TeamManager>.GetInstance().GetInviteTeamId();
            req.answer_type = PBTeamAnswerType.enPBTeamAnswerType_Agree;
            SendToServer(EDalrotecMessageId.MSG_TeamProposalAnswer_Request, req);
        }
        /// <summary>拒绝邀请</summary>
        public static void JoinPropersalDecline()
        {
            // This is also the path LoadSceneComplete takes. Clearing the flag first stops later
            // scene loads from refusing the same invitation again.
            mInviteStatus = false;
            PBMsgTeamProposalAnswerRequest req = new PBMsgTeamProposalAnswerRequest();
            req.team_id = Singleton<TeamManager>.GetInstance().GetInviteTeamId();
            req.answer_type = PBTeamAnswerType.enPBTeamAnswerType_Refuse;
            SendToServer(EDalrotecMessageId.MSG_TeamProposalAnswer_Request, req);
        }
        /// <summary>
        /// Accept and refuse share this response, and it only reports the result code.
        /// </summary>
        public static void OnJoinPropersalResponce(ref BitMemStream msg)
        {
            PBMsgTeamProposalAnswerResponse response = msg.ReadPB<PBMsgTeamProposalAnswerResponse>();

            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
        }

        /// <summary>邀请玩家加入队伍</summary>
        public static void JoinOther(UInt64 charId)
        {
            // The protocol spells the field invatee_full_id. charId is the full id of the player
            // being invited.
            PBMsgTeamProposalRequest req = new PBMsgTeamProposalRequest();
            req.invatee_full_id = charId;
            SendToServer(EDalrotecMessageId.MSG_TeamProposal_Request, req);
        }
        /// <summary>邀请玩家加入队伍回应</summary>
        public static void OnJoinOtherResponce(ref BitMemStream msg)
        {
            PBMsgTeamProposalResponse response = msg.ReadPB<PBMsgTeamProposalResponse>();

            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }

            // The InviteSucceed text appears only when the response decoded and its code equals
            // InviteTeamErrorCode success.
            if (response != null && response.ret_code == (int)InviteTeamErrorCode.enInviteTeamErrorCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(StringManagerParser.instance().GetStaticStringVal("InviteSucceed"));
            }
        }

        /// <summary>申请加入队伍</summary>
        public static void Apply(UInt64 charId, bool isForce = false)
        {
            // isForce is passed through unchanged. No method in this class sets it to true.
            PBMsgTeamApplyRequest req = new PBMsgTeamApplyRequest();
            req.member_full_id = charId;
            req.is_force = isForce;
            SendToServer(EDalrotecMessageId.MSG_TeamApply_Request, req);
        }
        /// <summary>申请加入队伍回应</summary>
        public static void OnApplyResponse(ref BitMemStream msg)
        {
            PBMsgTeamApplyResponse response = msg.ReadPB<PBMsgTeamApplyResponse>();

            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
        }

        /// <summary>批准玩家加入</summary>
        public static void ApplyAccept(ulong fullId)
        {
            // Accept and decline build the same request and differ only in answer_type. Both
            // answers come back through OnApplyAcceptResponse.
            PBMsgTeamApplyAnswerRequest req = new PBMsgTeamApplyAnswerRequest();
            req.applyer_full_id = fullId;
            req.answer_type = PBTeamAnswerType.enPBTeamAnswerType_Agree;
            SendToServer(EDalrotecMessageId.MSG_TeamApplyAnswer_Request, req);
        }
        /// <summary>拒绝玩家加入队伍</summary>
        public static void ApplyDecline(ulong fullId)
        {
            PBMsgTeamApplyAnswerRequest req = new PBMsgTeamApplyAnswerRequest();
            req.applyer_full_id = fullId;
            req.answer_type = PBTeamAnswerType.enPBTeamAnswerType_Refuse;
            SendToServer(EDalrotecMessageId.MSG_TeamApplyAnswer_Request, req);
        }
        /// <summary>批准玩家加入回应</summary>
        public static void OnApplyAcceptResponse(ref BitMemStream msg)
        {
            PBMsgTeamApplyAnswerResponse response = msg.ReadPB<PBMsgTeamApplyAnswerResponse>();

            if (response != null)
            {
                ShowErrorMsgIfErrorCode(response.ret_code);
            }
        }

        /// <summary>
        /// Passes only the activity sheet field of the notice to TeamManager.MatchingEntryNotice.
        /// </summary>
        public static void MatchEnterNotice(ref BitMemStream msg)
        {
            PBMsgMatchEnterNotice notice = msg.ReadPB<PBMsgMatchEnterNotice>();

            if (notice == null)
                return;

            // A notice that fails to decode is dropped before TeamManager is called.
            Singleton<TeamManager>.GetInstance().MatchingEntryNotice(notice.act_sheet);
        }

        /// <summary>队长确认加入队伍</summary>
        public static void OnTeamSureNotify(ref BitMemStream msg)
        {
            // The flag is raised before decoding. Even a notice that fails to decode marks an
            // invitation as pending until it is answered or a scene load refuses it.
            mInviteStatus = true;
            PBMsgTeamProposalNotice notice = msg.ReadPB<PBMsgTeamProposalNotice>();
            Singleton<TeamManager>.GetInstance().OnTeamSureNotify(notice);
        }

        /// <summary>显示错误信息</summary>
        static bool ShowErrorMsgIfErrorCode(int code)
        {
            // Returns false only for the success code. Already_Team_Leader returns true but shows
            // nothing, and any other code is shown and returns true. For example, success gives
            // false with no message, while a code of 7 passes "7" to ShowMessage and returns true.
            // The follow handlers negate this result to get a success flag.
            if (code == (int)TeamNormalErrorCode.enTeamErrorCode_Success)
            {
                return false;
            }
            else if (code != (int)TeamNormalErrorCode.enTeamErrorCode_Already_Team_Leader)
            {
                // The numeric code itself, turned into text, is what MessageCodeMgr.ShowMessage
                // receives.
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(code.ToString());
            }

            return true;
        }

        /// <summary>队员基本信息更新</summary>
        public static void OnUpdateMemberBasicDataNotify(ref BitMemStream msg)
        {
            // The member and applicant update notices below go straight to TeamManager with no
            // null check. TeamManager receives whatever ReadPB returned.
            PBMsgTeamBaseDataUpdateNotice notice = msg.ReadPB<PBMsgTeamBaseDataUpdateNotice>();
            Singleton<TeamManager>.GetInstance().OnUpdateMemberBasicNotify(notice);
        }

        /// <summary>队员HP MP更新</summary>
        public static void OnUpdateMemberHpMpNotify(ref BitMemStream msg)
        {
            PBMsgTeamSyncHPMPUpdateNotice notice = msg.ReadPB<PBMsgTeamSyncHPMPUpdateNotice>();
            // HP/MP, buff and position updates each reach their own TeamManager method. This class
            // keeps none of that data.
            Singleton<TeamManager>.GetInstance().OnUpdateMemberHpMpNotify(notice);
        }

        /// <summary>队员Buff更新</summary>
        public static void OnUpdateMemberBuffNotify(ref BitMemStream msg)
        {
            PBMsgTeamSyncBuffInfoUpdateNotice notice = msg.ReadPB<PBMsgTeamSyncBuffInfoUpdateNotice>();
            Singleton<TeamManager>.GetInstance().OnUpdateMemberBuffNotify(notice);
        }

        /// <summary>设置位置信息</summary>
        public static void OnUpdateMemberPosNotify(ref BitMemStream msg)
        {
            PBMsgTeamSyncPosUpdateNotice notice = msg.ReadPB<PBMsgTeamSyncPosUpdateNotice>();
            Singleton<TeamManager>.GetInstance().OnUpdateMemberPosNotify(notice);
        }

        /// <summary>队伍参数更新</summary>
        public static void OnUpdateTeamFlagNotify(ref BitMemStream msg)
        {
            PBMsgTeamFlagUpdateNotice notice = msg.ReadPB<PBMsgTeamFlagUpdateNotice>();
            Singleton<TeamManager>.GetInstance().OnUpdateTeamFlagNotify(notice);
        }

        /// <summary>队员清除</summary>
        public static void OnUpdateMemberClearNotify(ref BitMemStream msg)
        {
            PBMsgTeamMemberClearNotice notice = msg.ReadPB<PBMsgTeamMemberClearNotice>();
            // Member-clear and applicant-clear notices are likewise forwarded unchanged for
            // TeamManager to apply.
            Singleton<TeamManager>.GetInstance().OnUpdateMemberClearNotify(notice);
        }

        /// <summary>申请者基本信息更新</summary>
        public static void OnUpdateApplyerBasicDataNotify(ref BitMemStream msg)
        {
            PBMsgTeamApplyerBaseDataNotice notice = msg.ReadPB<PBMsgTeamApplyerBaseDataNotice>();
            Singleton<TeamManager>.GetInstance().OnUpdateApplyerBasicDataNotify(notice);
        }

        /// <summary>申请者清除</summary>
        public static void OnUpdateApplyerClearNotify(ref BitMemStream msg)
        {
            PBMsgTeamApplyerClearNotice notice = msg.ReadPB<PBMsgTeamApplyerClearNotice>();
            Singleton<TeamManager>.GetInstance().OnUpdateApplyerClearNotify(notice);
        }

        /// <summary>其他人建立了队伍的通知</summary>
        public void OnBuildTeamNotify(ref BitMemStream msg)
        {
            // A null decode returns before any dialog is shown.
            PBMsgTeamBuildOppositeTipNotice notice = msg.ReadPB<PBMsgTeamBuildOppositeTipNotice>();

            if (notice == null)
            {
                return;
            }

            string str = string.Empty;
            // The numeric notice_code, as text, is the key used to fetch the warning shown to the
            // player.
            Singleton<StrMgrEx>.GetInstance().GetStrEx(notice.notice_code.ToString(), out str);

            // Confirming the dialog calls ForceBuild, which resends the build request with the
            // force flag set.
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, ForceBuild);
        }

        /// <summary>
        /// This is the dialog callback. It needs an instance, which is why OnBuildTeamNotify is not
        /// static.
        /// </summary>
        private void ForceBuild()
        {
            Build(true);
        }

        /// <summary>其他人解散了队伍的通知</summary>
        public void OnDismissTeamNotify(ref BitMemStream msg)
        {
            // Same flow as OnBuildTeamNotify, but confirmation resends the dismiss request with
            // force set.
            PBMsgTeamDismissOppositeTipNotice notice = msg.ReadPB<PBMsgTeamDismissOppositeTipNotice>();

            if (notice == null)
            {
                return;
            }

            string str = string.Empty;
            Singleton<StrMgrEx>.GetInstance().GetStrEx(notice.notice_code.ToString(), out str);

            // ForceDimiss is passed as the confirm callback for the text fetched from notice_code.
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, ForceDimiss);
        }

        /// <summary>
        /// Calls Dismiss with bForce true once the dismiss warning is confirmed.
        /// </summary>
        private void ForceDimiss()
        {
            Dismiss(true);
        }

        /// <summary>其他人离开了队伍的通知</summary>
        public void OnLeaveTeamNotify(ref BitMemStream msg)
        {
            // Same flow again, but for leaving. The warning text is keyed by notice_code.
            PBMsgTeamLeaveOppositeTipNotice notice = msg.ReadPB<PBMsgTeamLeaveOppositeTipNotice>();

            if (notice == null)
            {
                return;
            }

            string str = string.Empty;
            Singleton<StrMgrEx>.GetInstance().GetStrEx(notice.notice_code.ToString(), out str);

            // ForceLeave is passed as the confirm callback.
            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(str, ForceLeave);
        }

        /// <summary>
        /// Calls Leave with bForce true once the leave warning is confirmed.
        /// </summary>
        private void ForceLeave()
        {
            Leave(true);
        }

        /// <summary>队长收到要求确认加入队伍</summary>
        public static void OnTeamExamine(ref BitMemStream msg)
        {
            // The leader-side examine notice is forwarded to TeamManager.OnTeamLeaderSureNotify.
            // The leader's verdict goes back through SendExamineAnswerRequest.
            PBMsgTeamProposalExamineNotice notice = msg.ReadPB<PBMsgTeamProposalExamineNotice>();

            if (notice == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().OnTeamLeaderSureNotify(notice);
        }

        /// <summary>队长请求确认加入队伍</summary>
        public static void SendExamineAnswerRequest(PBTeamAnswerType type, UInt64 invId, UInt64 inaId)
        {
            // invId fills the invitee field and inaId the inviter field, keeping the protocol's
            // spellings. type carries agree or refuse.
            PBMsgTeamProposalExamineAnswerRequest req = new PBMsgTeamProposalExamineAnswerRequest();
            req.answer_type = type;
            req.invatee_full_id = invId;
            req.invater_full_id = inaId;
            SendToServer(EDalrotecMessageId.MSG_TeamProposalExamineAnswer_Request, req);
        }

        /// <summary>队长回应加入队伍</summary>
        public static void OnExamineAnswerResponse(ref BitMemStream msg)
        {
            // The variable is named notice but holds the examine-answer response. Only its code is
            // reported.
            PBMsgTeamProposalExamineAnswerResponse notice = msg.ReadPB<PBMsgTeamProposalExamineAnswerResponse>();

            if (notice == null)
            {
                return;
            }

            ShowErrorMsgIfErrorCode(notice.ret_code);
        }
        #endregion

        #region Match

        /// <summary>获取匹配内容数据</summary>
        public static void SendMatchListRequest()
        {
            // An empty request. OnMatchListResponse reads only ret_code, and list contents are
            // handled in OnMatchListNotice.
            PBMsgMatchListRequest request = new PBMsgMatchListRequest();
            SendToServer(EDalrotecMessageId.MSG_MatchList_Request, request);
        }
        /// <summary>
        /// Shows the code only on failure. A successful response changes no state.
        /// </summary>
        public static void OnMatchListResponse(ref BitMemStream msg)
        {
            PBMsgMatchListResponse notice = msg.ReadPB<PBMsgMatchListResponse>();

            if (notice == null)
            {
                return;
            }

            ShowErrorMsgIfErrorCode(notice.ret_code);
        }

        /// <summary>请求确认加入匹配</summary>
        public static void OnMatchConfirmNotice(ref BitMemStream msg)
        {
            // Forwards the confirmation notice to TeamManager.TeamSureNotice. The player's answer
            // is sent with SendMatchConfirmAnswerRequest.
            PBMsgMatchConfirmNotice notice = msg.ReadPB<PBMsgMatchConfirmNotice>();

            if (notice == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().TeamSureNotice(notice);
        }

        /// <summary>回应加入匹配</summary>
        public static void SendMatchConfirmAnswerRequest(uint funcId, uint funcType, PBMatchConfirmAnswerType type)
        {
            // funcId and funcType identify the activity being confirmed. type carries the player's
            // answer.
            PBMsgMatchConfirmAnswerRequest req = new PBMsgMatchConfirmAnswerRequest();
            req.answer = type;
            req.func_id = funcId;
            req.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_MatchConfirmAnswer_Request, req);
        }
        public static void OnMatchConfirmAnswerResponse(ref BitMemStream msg)
        {
            //成功由匹配数据更新驱动
            PBMsgMatchConfirmAnswerResponse response = msg.ReadPB<PBMsgMatchConfirmAnswerResponse>();

            // Only the code is reported here. Match state changes arrive through
            // OnMatchListNotice.
            if (response == null)
            {
                return;
            }

            //显示提示信息
            ShowErrorMsgIfErrorCode(response.ret_code);
        }

        /// <summary>报名活动</summary>
        public static void SendMatchSignedUpRequest(uint funcId, uint funcType)
        {
            // Individual sign-up. Its result is handled by OnMatchSignedUpResponse, while the PVP
            // team variant below has its own handler.
            PBMsgMatchSignedUpRequest req = new PBMsgMatchSignedUpRequest();
            req.func_id = funcId;
            req.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_MatchSignedUp_Request, req);

        }

        /// <summary>
        /// PVP team sign-up. On success, OnPVPTeamMatchSignUpResponse sets
        /// TeamManager.m_MatchTeamAct.
        /// </summary>
        public static void SendTeamMatchSignedUpRequest(uint funcId, uint funcType)
        {
            PBMsgPVPTeamMatchRequest req = new PBMsgPVPTeamMatchRequest();
            req.func_id = funcId;
            req.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_PVPTeamMatch_Request, req);
        }

        /// <summary>
        /// Cancels the PVP team sign-up. On success, OnPVPTeamMatchCancelResponse clears
        /// m_MatchTeamAct.
        /// </summary>
        public static void SendTeamMatchCancelMatchRequest(uint funcId, uint funcType)
        {
            PBMsgPVPTeamMatchCancelRequest req = new PBMsgPVPTeamMatchCancelRequest();
            req.func_id = funcId;
            req.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_PVPTeamMatch_Cancel_Request, req);
        }

        public static void SendMatchInfoRequest(uint funcId, uint funcType)
        {
            // Sends the same func id and type pair as the other match requests, under
            // MSG_GetMatchInfo_Request.
            PBMsgGetMatchInfoRequest req = new PBMsgGetMatchInfoRequest();
            req.func_id = funcId;
            req.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_GetMatchInfo_Request, req);
        }
        /// <summary>报名活动回应</summary>
        public static void OnMatchSignedUpResponse(ref BitMemStream msg)
        {
            // There are three outcomes. Any code other than CODE_EnterSucceed or AlreadyMatching
            // shows a server message with code_param and stops. CODE_EnterSucceed shows a sign-up
            // text and continues. AlreadyMatching continues with no text. Both continuing cases
            // then either open the activity panel or raise GERefreshMatchAct.
            PBMsgMatchSignedUpResponse response = msg.ReadPB<PBMsgMatchSignedUpResponse>();

            if (response == null)
            {
                return;
            }
            // 除了匹配状态，所有错误都在这里显示
            if (response.ret_code != (uint)MatchSignedUpCode.CODE_EnterSucceed &&
                response.ret_code != (uint)MatchSignedUpCode.AlreadyMatching)
            {
                // ShowServerMessageCode receives code_param along with the code, unlike the plain
                // ShowMessage used elsewhere.
                Singleton<MessageCodeMgr>.GetInstance().ShowServerMessageCode(response.ret_code.ToString(), response.code_param);
                return;
            }
            if (response.ret_code == (uint)MatchSignedUpCode.CODE_EnterSucceed)
            {
                // The dungeon name is added only when func_id resolves to a DungeonSheet.
                // Otherwise the plain Sign_Success text without a name is shown.
                DungeonSheet sheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(response.func_id);
                string msgStr = string.Empty;
                if (sheet != null)
                {
                    Singleton<StrMgrEx>.GetInstance().GetStrEx("Sign_Success_Ex", out msgStr);
                    // Sign_Success_Ex is a format string whose {0} receives the dungeon sheet's
                    // Name.
                    msgStr = string.Format(msgStr, sheet.Name);
                    Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(msgStr);
                }
                else
                {
                    Singleton<StrMgrEx>.GetInstance().GetStrEx("Sign_Success", out msgStr);
                    Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(msgStr);
                }
            }

            // Multi-match room activities jump to the activity panel. Any other activity type just
            // raises a refresh event.
            if (Singleton<ActivityManager>.GetInstance().IsMultiMatchRoomAct(response.func_type))
            {
                // 组队大厅界面调用，调组队大厅界面
                int idx = 0;
                // idx is an out value the lookup requires but nothing reads afterwards.
                ActivityEntrySheet actsheet = Singleton<ActivityManager>.GetInstance().GetActivitySheetContainDungeon(response.func_id, out idx);
                // If no activity entry is found, or the entry has no sheetID, the method returns
                // without opening the panel or raising the refresh event.
                if (actsheet == null || actsheet.sheetID == null)
                {
                    return;
                }
                
                int TabIndex = 0;
                int InsIndex = 0;
                // TabIndex and InsIndex are filled from the entry's sheet name. They keep their
                // starting 0 if the call does not set them.
                Singleton<ActivityManager>.GetInstance().GetActivityTabIndex(ref TabIndex, ref InsIndex, actsheet.sheetID.Name);

                // The panel takes its parameters as strings, tab index first and then entry index,
                // for example ["2", "0"].
                List<string> param = new List<string>();

                param.Add(TabIndex.ToString());
                param.Add(InsIndex.ToString());

                // The second argument to ShowWindow is true. The parameter list travels with it.
                GameUIManager.instance.ShowWindow("activity_panel", true, param);
            }
            else
            {
                // Event parameters are positional: func_id first, then the flag. The flag is true
                // on this sign-up path and false on both cancel paths.
                bool bCancel = true;

                ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchAct);
                if (eve != null)
                {
                    eve.AddParameter(response.func_id);
                    eve.AddParameter(bCancel);
                }
            }
        }

        // 跨服组队报名
        void OnPVPTeamMatchSignUpResponse(ref BitMemStream msg)
        {
            // Unlike the individual sign-up handler, success here is judged against CommonErrCode,
            // and a failure shows only the code.
            PBMsgPVPTeamMatchResponse response = msg.ReadPB<PBMsgPVPTeamMatchResponse>();

            if (response == null)
            {
                return;
            }

            // 除了匹配状态，所有错误都在这里显示
            if (response.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return ;
            }

            // m_MatchTeamAct is set only on success. OnPVPTeamMatchCancelResponse clears it.
            Singleton<TeamManager>.GetInstance().m_MatchTeamAct = true;
        }

        void OnPVPTeamMatchCancelResponse(ref BitMemStream msg)
        {
            // Same shape as the sign-up handler. A failing code is shown and the flag is left as
            // it was.
            PBMsgPVPTeamMatchCancelResponse response = msg.ReadPB<PBMsgPVPTeamMatchCancelResponse>();

            if (response == null)
            {
                return;
            }

            // 除了匹配状态，所有错误都在这里显示
            if (response.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return ;
            }

            // Cleared only after a successful cancel.
            Singleton<TeamManager>.GetInstance().m_MatchTeamAct = false;
        }

        /// <summary>取消申请加入匹配</summary>
        public static void SendMatchCancelRequest(uint funcId, uint funcType)
        {
            // Generic match cancel. The PVE variant, SendCancelPveMatchRequest, has a separate
            // handler that repeats the same UI steps.
            PBMsgMatchCancelRequest req = new PBMsgMatchCancelRequest();
            req.func_id = funcId;
            req.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_MatchCancel_Request, req);
        }
        public static void OnMatchCancelResponse(ref BitMemStream msg)
        {
            // Unlike sign-up, this handler carries on after an error. The state tip is turned off
            // and GERefreshMatchAct is raised whatever the code.
            PBMsgMatchCancelResponse response = msg.ReadPB<PBMsgMatchCancelResponse>();

            if (response == null)
            {
                return;
            }

            //显示信息
            ShowErrorMsgIfErrorCode(response.ret_code);

            // Success is tested against MatchAnswerErrorCode, which is a separate constant from
            // the one ShowErrorMsgIfErrorCode checks.
            if (response.ret_code == (int)MatchAnswerErrorCode.enMatchErrorCode_Success)
            {
                // func_id is cast to uint for the sheet lookup and again for the event parameter
                // below.
                DungeonSheet sheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet((uint)response.func_id);
                string msgStr = string.Empty;
                if (sheet != null)
                {
                    Singleton<StrMgrEx>.GetInstance().GetStrEx("UnSign_Success_Ex", out msgStr);
                    msgStr = string.Format(msgStr, sheet.Name);
                    Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(msgStr);
                }
                else
                {
                    Singleton<StrMgrEx>.GetInstance().GetStrEx("UnSign_Success", out msgStr);
                    Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(msgStr);
                }
            }

            //改变tips显示
            Singleton<StateTipManager>.GetInstance().ChangeState(false, StateTipType.Pvp, StateTipStatus.Matching);

            // false here marks a cancel for GERefreshMatchAct listeners, against true on the
            // sign-up path.
            bool bCancel = false;
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchAct);
            if (eve != null)
            {
                eve.AddParameter((uint)response.func_id);
                eve.AddParameter(bCancel);
            }
        }

        /// <summary>请求匹配列表，由MSG_MatchList_Response驱动</summary>
        public static void OnMatchListNotice(ref BitMemStream msg)
        {
            // Order matters. TeamManager's cached list is refreshed before the three events are
            // added, so anything reading the cache sees the new data. GERefreshMatchState also
            // carries notice.matchingList directly as its parameter.
            PBMsgMatchListNotice notice = msg.ReadPB<PBMsgMatchListNotice>();

            if (notice == null)
            {
                return;
            }

            //更新缓存数据
            Singleton<TeamManager>.GetInstance().RefreshMacthList(notice);
            //匹配界面刷新
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMacth);

            //活动界面
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEActivityMatchChange);

            //提示框刷新
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchState);
            // The parameter is attached only if AddEvent returned an event. The state tip is
            // refreshed last, after all three events have been added.
            if (eve != null)
            {
                eve.AddParameter(notice.matchingList);
            }

            // 进入匹配会更新提示框
            Singleton<ActivityManager>.GetInstance().ShowStateTip();
        }
#endregion

  //Activity Team Start //

        //获取队伍列表信息
        public static void SendMatchTeamRequire()
        {
            // The request has no body. The reply is handed to TeamManager.RefreshMathTeam.
            PBEmpty pBEmpty = new PBEmpty();
            SendToServer(EDalrotecMessageId.MSG_MatchTeam_Request, pBEmpty);
        }
        /// <summary>
        /// The decoded list is passed on without a null check, then GERefreshMatchTeamList is
        /// raised.
        /// </summary>
        public static void OnMatchTeamResponse(ref BitMemStream msg)
        {
            PBActivityTeamListResponse rs = msg.ReadPB<PBActivityTeamListResponse>();
            Singleton<TeamManager>.GetInstance().RefreshMathTeam(rs);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchTeamList);
        }
        //获取队伍信息

        static PBMsgTeamListRequest s_pbMsgTeamListRequest;
        /// <summary>
        /// One ActivityTeamInfo is reused for every team list response.
        /// TeamManager.mActivityTeamInfo points at this same object, so each new response rewrites
        /// its fields in place rather than replacing it.
        /// </summary>
        static TeamManager.ActivityTeamInfo s_ActivityTeamInfo;
        /// <summary>
        /// The request object is created on first use and then reused. Only func_id and func_type
        /// are overwritten before each send.
        /// </summary>
        public static void SendActTeamListRequest(uint funcId, uint funcType)
        {
            // Created only once. Later calls skip the allocation.
            if (s_pbMsgTeamListRequest == null) s_pbMsgTeamListRequest = new PBMsgTeamListRequest();
            s_pbMsgTeamListRequest.func_id = funcId;
            s_pbMsgTeamListRequest.func_type = funcType;

            SendToServer(EDalrotecMessageId.MSG_TeamList_Request, s_pbMsgTeamListRequest);
        }
        public static void OnTeamListResponse(ref BitMemStream msg)
        {
            PBMsgTeamListResponse rs = msg.ReadPB<PBMsgTeamListResponse>();

            if (rs == null)
            {
                return;
            }

            // On error the previous list stays in TeamManager and no refresh event is raised.
            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

            if (s_ActivityTeamInfo == null) s_ActivityTeamInfo = new TeamManager.ActivityTeamInfo();
            s_ActivityTeamInfo.m_ActParam = rs.func_id;
            s_ActivityTeamInfo.m_ActType = rs.func_type;
            // The team list from the response is stored by reference in the shared info object.
            s_ActivityTeamInfo.mActivityTeamInfoList = rs.team;

            // OnGetMatchListResponse assigns a different object to this same field. Whichever of
            // the two responses arrived last decides what TeamManager holds.
            Singleton<TeamManager>.GetInstance().mActivityTeamInfo = s_ActivityTeamInfo;

            //匹配界面刷新
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEActivityTeamChange);
        }

        #region  team call friend
        /// <summary>
        /// funcId and type name the activity for which friends are called.
        /// </summary>
        public static void SendTeamCallFriendRequest(UInt32 funcId, UInt32 type)
        {
            PBMsgTeamCallFriendRequest rs = new PBMsgTeamCallFriendRequest();
            rs.func_id = funcId;
            rs.func_type = type;
            SendToServer(EDalrotecMessageId.MSG_TeamCallFriend_Request, rs);
        }

        public static void OnTeamCallFriendResponse(ref BitMemStream msg)
        {
            PBMsgTeamCallFriendResponse rs = msg.ReadPB<PBMsgTeamCallFriendResponse>();

            if (rs == null)
            {
                return;
            }

            // Code 4 is handled the same as success and shows the call-friend text. Other failures
            // show a server message together with code_param.
            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success
                && rs.ret_code != 4)
            {

                Singleton<MessageCodeMgr>.GetInstance().ShowServerMessageCode(rs.ret_code.ToString(), rs.code_param);
                return;
            }

            // CALL_FRIEND_SUCCESS is passed as the message key on both accepted codes.
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CALL_FRIEND_SUCCESS");
        }
        #endregion

        #region  team join call

        /// <summary>
        /// teamId names the team to join from a call. Only the result code comes back.
        /// </summary>
        public static void SendTeamJoinCallRequest(int teamId)
        {
            PBMsgTeamJoinCallRequest rs = new PBMsgTeamJoinCallRequest();
            rs.team_id = teamId;

            SendToServer(EDalrotecMessageId.MSG_TeamJoinCall_Request, rs);
        }

        /// <summary>
        /// Reports only the result code through the shared team reporter.
        /// </summary>
        public static void OnTeamJoinCallResponse(ref BitMemStream msg)
        {
            PBMsgTeamJoinCallResponse rs = msg.ReadPB<PBMsgTeamJoinCallResponse>();
            if (rs == null)
            {
                return;
            }

            ShowErrorMsgIfErrorCode(rs.ret_code);
        }
        #endregion

        //team call end
        public static void SendScreenPlayerInfoRequest()
        {
            // Collects the ids of player entities currently in EntityManager.entityList, skipping
            // empty slots and duplicates, and sends them in one request. For example, slots
            // [player 7, null, monster 9, player 7, player 12] give player_id [7, 12].
            EntityCL[] entitys = Singleton<EntityManager>.GetInstance().entityList;

            List<long> list = new List<long>();
            for (int i = 0; i < entitys.Length; i++)
			{
			    // Empty slots in the entity array are skipped before the type check.
			    if (entitys[i] == null)
                {
                    continue;
                }
                // Contains scans the list, so each duplicate check costs time in proportion to the
                // ids collected so far.
                if (entitys[i].GetEntityType() == EntityType.Player && !(list.Contains(entitys[i].mEntityID)))
			    {
			        list.Add(entitys[i].mEntityID);
			    } 
			}
 
            // An empty list is still sent when no player entity is present.
            PBMsgScreenPlayerInfoRequest rs = new PBMsgScreenPlayerInfoRequest();
            rs.player_id = list;

            SendToServer(EDalrotecMessageId.MSG_ScreenPlayerInfo_Request,rs);

        }

        /// <summary>
        /// The reply goes whole to TeamManager.OnOpenInvitUI, after a null check.
        /// </summary>
        public static void OnScreenPlayerInfoResponse(ref BitMemStream msg)
        {
            PBMsgScreenPlayerInfoResponse rs = msg.ReadPB<PBMsgScreenPlayerInfoResponse>();

            if (rs == null)
            {
                return;
            }

          Singleton<TeamManager>.GetInstance().OnOpenInvitUI(rs);

        }

      

        #region  TeamAI
        /// <summary>
        /// send request
        /// </summary>
        public static void SendTeamAIRequest(bool isLeader)
        {
            // Returns without sending when the player cannot act on their own or is holding
            // someone. Both checks receive the key HoldMe_TeamAI_Error.
            if(AIController.CanOperateSelf("HoldMe_TeamAI_Error") == false || 
                Singleton<HoldManager>.GetInstance().CheckMeHoldSomeOne("HoldMe_TeamAI_Error") == true)
            {
                return;
            }

            // A leader starts follow mode with a Start follow order, while a member asks to follow
            // instead. Their replies come back through different handlers:
            // OnTeamLeaderFollowOrderResponse and OnTeamMemberFollowResponse.
            if (isLeader)
            {
                PBMsgTeamFollowOrderRequest rs = new PBMsgTeamFollowOrderRequest();
                rs.is_follow = (int)PBTeamFollowType.enPBTeamFollowType_Start;

                SendToServer(EDalrotecMessageId.MSG_TeamLeaderFollowOrder_Request, rs);
            }
            else
            {
                // The member request carries no fields.
                PBMsgTeamMemberFollowRequest rs = new PBMsgTeamMemberFollowRequest();
                SendToServer(EDalrotecMessageId.MSG_TeamMemberFollow_Request, rs);
            
            }
            
            // Logs a message name chosen by the isLeader branch.
            DebugLog.Log(isLeader ? "MSG_TeamMemberFollowOrder_Request" : "MSG_TeamMemberFollow_Request");
        }

        /// <summary>
        /// The leader's follow-order reply only reports its code. Members get the leader position
        /// through their own notices.
        /// </summary>
        public static void OnTeamLeaderFollowOrderResponse(ref BitMemStream msg)
        {
            PBMsgTeamFollowOrderResponse rs = msg.ReadPB<PBMsgTeamFollowOrderResponse>();
            if (rs == null)
            {
                return;
            }

            ShowErrorMsgIfErrorCode(rs.ret_code);
        }

        /// <summary>
        /// Without leader_info the notice is ignored.
        /// </summary>
        public static void OnTeamLeaderFollowOrderNotice(ref BitMemStream msg)
        {
            PBMsgTeamFollowOrderNotice rs = msg.ReadPB<PBMsgTeamFollowOrderNotice>();
            if (rs == null || rs.leader_info == null)
            {
                return;
            }

            // map_id and line_id are narrowed to ushort for TeamAIController.
            ushort mapId = (ushort)rs.leader_info.map_id;
            Vector3 leaderPos = Vector3.zero;
            // The server's x and y, with a height of 0, are converted into client space for the
            // leader's map before the controller sees them.
            GameClient.ServerPosToClientPos(rs.leader_info.pos_x, rs.leader_info.pos_y, 0, ref leaderPos.x, ref leaderPos.y, ref leaderPos.z, mapId);
            // The second vector passed is Vector3.zero.
            Singleton<TeamAIController>.GetInstance().UpdateTeamLeaderInfo(leaderPos, Vector3.zero , mapId , (ushort)rs.leader_info.line_id);
            
            // Leader info is updated before the AI switches to TeamAIBeginResponse.
            Singleton<TeamAIController>.GetInstance().ChangeTeamAIType(EmTeamAIType.TeamAIBeginResponse, null);

            DebugLog.Log("OnTeamLeaderFollowOrderNotice");
        }

        public static void SendMemberTeamAIConfirmInfo(bool agree)
        {
            PBMsgTeamMemberFollowOrderRequest rs = new PBMsgTeamMemberFollowOrderRequest();
            // The protocol takes an int: 1 for agree, 0 for refuse.
            rs.is_accept = agree ? 1 : 0;

            SendToServer(EDalrotecMessageId.MSG_TeamMemberFollowOrder_Request, rs);

            DebugLog.Log("MSG_TeamMemberFollowOrder_Request");
        }

        /// <summary>
        /// Moves the member toward the leader only when the answer succeeded and the reply carries
        /// leader_info.
        /// </summary>
        public static void OnTeamMemberFollowOrderResponse(ref BitMemStream msg)
        {
            PBMsgTeamMemberFollowOrderResponse rs = msg.ReadPB<PBMsgTeamMemberFollowOrderResponse>();
            // success stays false on a null decode, so the && below never reads leader_info from a
            // null rs.
            bool success = false;
            if (rs != null)
            {
                // ShowErrorMsgIfErrorCode returns false on success, hence the negation.
                // Already_Team_Leader also counts as failure here, though nothing is shown for it.
                success = !ShowErrorMsgIfErrorCode(rs.ret_code);
            }

            if (success && rs.leader_info != null)
            {
                ushort mapId = (ushort)rs.leader_info.map_id;
                Vector3 leaderPos = Vector3.zero;
                GameClient.ServerPosToClientPos(rs.leader_info.pos_x, rs.leader_info.pos_y, 0, ref leaderPos.x, ref leaderPos.y, ref leaderPos.z, mapId);
                Singleton<TeamAIController>.GetInstance().UpdateTeamLeaderInfo(leaderPos, Vector3.zero, mapId, (ushort)rs.leader_info.line_id);

                // The AI switches to TeamAIMoveTo only after the leader's position has been
                // stored.
                Singleton<TeamAIController>.GetInstance().ChangeTeamAIType(EmTeamAIType.TeamAIMoveTo, null);
            }
        }

        public static void SendTeamMemberFollowEnterListRequest()
        {
            // An empty request. The member's place in the follow list comes back in list_index.
            PBMsgTeamMemberFollowEnterListRequest rs = new PBMsgTeamMemberFollowEnterListRequest();
            SendToServer(EDalrotecMessageId.MSG_TeamMemberFollowEnterList_Request, rs);

            DebugLog.Log("MSG_TeamMemberFollowEnterList_Request");
        }

        public static void OnTeamMemberFollowEnterListResponse(ref BitMemStream msg)
        {
            PBMsgTeamMemberFollowEnterListResponse rs = msg.ReadPB<PBMsgTeamMemberFollowEnterListResponse>();
            bool success = false;
            if (rs != null)
            {
                success = !ShowErrorMsgIfErrorCode(rs.ret_code);
            }
            if (success)
            {
                // A list_index of 0 is raised to 1. For example, 0 gives 1 and 3 stays 3, while
                // negative values pass through unchanged.
                int index = rs.list_index;
                index = index == 0 ? 1 : index;
                DebugLog.Log("index = " + index);
                // The index is set before the AI switches to FollowTeamLeader.
                Singleton<TeamAIController>.GetInstance().SetTeamAIInfo(index);
                Singleton<TeamAIController>.GetInstance().ChangeTeamAIType(EmTeamAIType.FollowTeamLeader, null);
            }
        }

        //ver2.0
        //protocol update
        public static void OnTeamMemberFollowResponse(ref BitMemStream msg)
        {
            // Same flow as OnTeamMemberFollowOrderResponse: on success with leader_info it
            // converts the leader position and moves toward it.
            PBMsgTeamMemberFollowResponse rs = msg.ReadPB<PBMsgTeamMemberFollowResponse>();
            bool success = false;
            if (rs != null)
            {
                success = !ShowErrorMsgIfErrorCode(rs.ret_code);
            }

            if (success && rs.leader_info != null)
            {
                ushort mapId = (ushort)rs.leader_info.map_id;
                Vector3 leaderPos = Vector3.zero;
                GameClient.ServerPosToClientPos(rs.leader_info.pos_x, rs.leader_info.pos_y, 0, ref leaderPos.x, ref leaderPos.y, ref leaderPos.z, mapId);
                Singleton<TeamAIController>.GetInstance().UpdateTeamLeaderInfo(leaderPos, Vector3.zero, mapId, (ushort)rs.leader_info.line_id);

                Singleton<TeamAIController>.GetInstance().ChangeTeamAIType(EmTeamAIType.TeamAIMoveTo, null);
            }
        }

        //ver2.0
        //protocol update
        public static void SendTeamAIBreakToServer(bool isLeader)
        {
            // A leader stops with a Break follow order. A member sends a cancel report, which has
            // no response handler registered.
            if (isLeader)
            {
                PBMsgTeamFollowOrderRequest rs = new PBMsgTeamFollowOrderRequest();
                rs.is_follow = (int)PBTeamFollowType.enPBTeamFollowType_Break;
                SendToServer(EDalrotecMessageId.MSG_TeamLeaderFollowOrder_Request, rs);
            }
            else
            {
                PBMsgTeamMemberFollowCancelReport rs = new PBMsgTeamMemberFollowCancelReport();
                SendToServer(EDalrotecMessageId.MSG_TeamMemberFollowCancel_Report, rs);
            }

            DebugLog.Log(isLeader ? "MSG_TeamLeaderFollowOrder_Request is_Follow = 0" : "MSG_TeamMemberFollowCancel_Report");
        }

        /// <summary>
        /// type is a set of flag bits. Each block below masks one PBTeamFollowInfoType flag and
        /// runs when that flag is present, so one notice can update leader position, follow index,
        /// mount, auto-fight and auto-follow, in that order.
        /// </summary>
        public static void OnTeamMemberFollowInfoNotice(ref BitMemStream msg)
        {
            PBMsgTeamMemberFollowInfoNotice rs = msg.ReadPB<PBMsgTeamMemberFollowInfoNotice>();

            if (rs == null)
            {
                return;
            }

            // Logs the raw type before the flags are examined.
            int type = rs.type;
            DebugLog.Log("OnTeamMemberFollowInfoNotice type = " + type);

            // Masking with the flag and comparing back to it tests whether the flag is present. A
            // type holding LeaderInfo and Mount, for example, runs this block and the mount block
            // only.
            PBTeamFollowInfoType followInfoType = (PBTeamFollowInfoType)(type & (int)PBTeamFollowInfoType.enPBTeamFollowInfoType_LeaderInfo);
            // A LeaderInfo flag that arrives without leader_info is skipped.
            if (followInfoType == PBTeamFollowInfoType.enPBTeamFollowInfoType_LeaderInfo && rs.leader_info != null)
            {
                ushort mapId = (ushort)rs.leader_info.map_id;
                Vector3 leaderPos = Vector3.zero;
                GameClient.ServerPosToClientPos(rs.leader_info.pos_x, rs.leader_info.pos_y, 0, ref leaderPos.x, ref leaderPos.y, ref leaderPos.z, mapId);
                Singleton<TeamAIController>.GetInstance().UpdateTeamLeaderInfo(leaderPos, Vector3.zero, mapId, (ushort)rs.leader_info.line_id);

                // As in the follow responses, the leader position is stored before the switch to
                // TeamAIMoveTo.
                Singleton<TeamAIController>.GetInstance().ChangeTeamAIType(EmTeamAIType.TeamAIMoveTo, null);
                DebugLog.Log("OnTeamMemberFollowInfoNotice type = " + type + " mapID = " + mapId);
            }

            followInfoType = (PBTeamFollowInfoType)(type & (int)PBTeamFollowInfoType.enPBTeamFollowInfoType_ListIndex);
            if (followInfoType == PBTeamFollowInfoType.enPBTeamFollowInfoType_ListIndex)
            {
                // is_following decides between taking a follow index, with 0 raised to 1, and
                // stopping the team AI. Any value other than Start stops it.
                if (rs.is_following == (int)PBTeamFollowType.enPBTeamFollowType_Start)
                {
                    int index = rs.list_index;
                    index = index == 0 ? 1 : index;
                    DebugLog.Log("index = " + index);
                    Singleton<TeamAIController>.GetInstance().SetTeamAIInfo(index);
                }
                else
                {
                    Singleton<TeamAIController>.GetInstance().StopTeamAI();
                }

                DebugLog.Log("OnTeamMemberFollowInfoNotice type = " + type + " is_following = " + rs.is_following);
            }
            followInfoType = (PBTeamFollowInfoType)(type & (int)PBTeamFollowInfoType.enPBTeamFollowInfoType_Mount);
            if (followInfoType == PBTeamFollowInfoType.enPBTeamFollowInfoType_Mount)
            {
                // CheckMountState gets true only for the Mount value, and only NotMount starts the
                // rest timer. A third value would count as not mounted without starting the timer.
                Singleton<TeamAIController>.GetInstance().CheckMountState(rs.is_mount == (int)PBIsMountType.enPBIsMountType_Mount);
                if (rs.is_mount == (int)PBIsMountType.enPBIsMountType_NotMount)
                {
                    Singleton<TeamAIController>.GetInstance().StartMountRestTimer();
                }
                DebugLog.Log("OnTeamMemberFollowInfoNotice type = " + type + " is_mount = " + rs.is_mount);
            }

            followInfoType = (PBTeamFollowInfoType)(type & (int)PBTeamFollowInfoType.enPBTeamFollowInfoType_AutoFight);
            if (followInfoType == PBTeamFollowInfoType.enPBTeamFollowInfoType_AutoFight)
            {
                // The AI state moves to MissTeamLeader before the auto-fight setting is applied.
                Singleton<TeamAIController>.GetInstance().ChangeTeamAIType(EmTeamAIType.MissTeamLeader, null);
                Singleton<TeamAIController>.GetInstance().SetTeamAIAutoFight(rs.is_autofight == (int)AutoFightStatus.AutoFight);
                DebugLog.Log("OnTeamMemberFollowInfoNotice type = " + type + " response.is_autofight = " + rs.is_autofight);
            }
            followInfoType = (PBTeamFollowInfoType)(type & (int)PBTeamFollowInfoType.enPBTeamFollowInfoType_AutoFollow);
            if (followInfoType == PBTeamFollowInfoType.enPBTeamFollowInfoType_AutoFollow)
            {
                // Only enPBIsAutoFollow_AutoYes turns auto-follow on. Any other value turns it
                // off.
                Singleton<TeamAIController>.GetInstance().SetAutoTeamAI(rs.is_autofollow == (int)PBIsAutoFollow.enPBIsAutoFollow_AutoYes);
                DebugLog.Log("OnTeamMemberFollowInfoNotice type = " + type + " response.is_autofollow = " + rs.is_autofollow);
            }
        }


        //ver2.0
        //自动跟随
        public static void SendTeamMemberAutoFollowRequest(bool isAuto)
        {
            // Converts the bool into the protocol's AutoYes or AutoNo value.
            PBMsgTeamMemberAutoFollowRequest rs = new PBMsgTeamMemberAutoFollowRequest();
            rs.is_auto = isAuto ? (int)PBIsAutoFollow.enPBIsAutoFollow_AutoYes : (int)PBIsAutoFollow.enPBIsAutoFollow_AutoNo;

            SendToServer(EDalrotecMessageId.MSG_TeamMemberAutoFollow_Request, rs);
            DebugLog.Log("MSG_TeamMemberAutoFollow_Request");
        }

        /// <summary>
        /// Reports only the result. The auto-follow state itself is applied only in
        /// OnTeamMemberFollowInfoNotice.
        /// </summary>
        public static void OnTeamMemberAutoFollowResponse(ref BitMemStream msg)
        {
            PBMsgTeamMemberAutoFollowResponse rs = msg.ReadPB<PBMsgTeamMemberAutoFollowResponse>();
            if (rs != null)
            {
                ShowErrorMsgIfErrorCode(rs.ret_code);
            }
        }

        /// <summary>
        /// Notice This request message may not be handled
        /// </summary>
        public static void SendTeamLeaderMissRequest()
        {
            // Report messages have no response handler registered. This method only sends and
            // logs.
            PBMsgTeamMemberFollowLoseReport rs = new PBMsgTeamMemberFollowLoseReport();
            SendToServer(EDalrotecMessageId.MSG_TeamMemberFollowLose_Report, rs);

            DebugLog.Log("MSG_TeamMemberFollowLose_Report");
        }


        /// <summary>
        /// Notice This request message may not be handled
        /// </summary>
        public static void SendTeamMemberSpeedChangeRequest(bool isRun)
        {
            PBMsgTeamMemberFollowSpeedReport rs = new PBMsgTeamMemberFollowSpeedReport();
            // true maps to Running and false to Walking.
            rs.is_run = isRun ? (int)PBIsRun.enPBIsRun_Running : (int)PBIsRun.enPBIsRun_Walking;

            SendToServer(EDalrotecMessageId.MSG_TeamMemberFollowSpeed_Report, rs);
            DebugLog.Log("MSG_TeamMemberFollowSpeed_Report is_run = " + isRun);
        }
        #endregion

        #region Pve Match
        /// <summary>
        /// 发送赛程匹配
        /// </summary>
        public static void SendPveMatchRequest(uint funcId, uint type)
        {
            // The result arrives in OnPveMatchResponse, which acts only on failure.
            PBMsgPveMatchRequest req = new PBMsgPveMatchRequest();
            req.func_id = funcId;
            req.func_type = type;
            SendToServer(EDalrotecMessageId.MSG_PveMatch_Request, req);
        }

        public static void OnPveMatchResponse(ref BitMemStream msg)
        {
            PBMsgPveMatchResponse rs = msg.ReadPB<PBMsgPveMatchResponse>();
            if (rs == null)
            {
                return;
            }
            // Code 4 is accepted alongside success. Nothing further is done here on success.
            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success && rs.ret_code != 4 )
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowServerMessageCode(rs.ret_code.ToString(), rs.code_param);
                return;
            }

        }
        /// <summary>
        /// 发送赛程匹配请求
        /// </summary>
        public static void SendPveMatchApplyRequest(uint funcId, uint type, uint matchId)
        {
            // funcId and type name the activity, and matchId the match to join.
            PBMsgPveMatchApplyRequest req = new PBMsgPveMatchApplyRequest();
            req.func_id = funcId;
            req.func_type = type;
            req.matchId = matchId;
            SendToServer(EDalrotecMessageId.MSG_PveMatchApply_Request, req);
        }
        public static void OnPveMatchApplyResponse(ref BitMemStream msg)
        {
            PBMsgPveMatchApplyResponse rs = msg.ReadPB<PBMsgPveMatchApplyResponse>();
            if (rs == null)
            {
                return;
            }
            // Same acceptance rule as OnPveMatchResponse: success or code 4 passes silently, and
            // anything else shows a server message with code_param.
            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success && rs.ret_code != 4)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowServerMessageCode(rs.ret_code.ToString(), rs.code_param);
                return;
            }
        }
        /// <summary>
        /// 发送赛程离开匹配
        /// </summary>
        public static void SendPveMatchLeaveRequest(uint funcId, uint type, uint matchId)
        {
            // Uses the same three fields as the apply request.
            PBMsgPveMatchLeaveRequest req = new PBMsgPveMatchLeaveRequest();
            req.func_id = funcId;
            req.func_type = type;
            req.matchId = matchId;
            SendToServer(EDalrotecMessageId.MSG_PveMatchLeave_Request, req);
        }
        public static void OnPveMatchLeaveResponse(ref BitMemStream msg)
        {
            PBMsgPveMatchLeaveResponse rs = msg.ReadPB<PBMsgPveMatchLeaveResponse>();
            if (rs == null)
            {
                return;
            }
            // The shared reporter shows failures first. Success is then tested against
            // PveMatchErrorCode.Code_Success.
            ShowErrorMsgIfErrorCode(rs.ret_code);
            // GERefreshMatchTeam is raised only after a successful leave.
            if (rs.ret_code == (uint)PveMatchErrorCode.Code_Success)
            {
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchTeam);
            }
        }

        public static void SendCancelPveMatchRequest(uint funcId, uint funcType)
        {
            // Cancels PVE matching for one activity. OnCancelPveMatchResponse handles the result.
            PBMsgCancelPveMatchRequest req = new PBMsgCancelPveMatchRequest();
            req.func_id = funcId;
            req.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_CancelPveMatch_Request, req);
        }

        /// <summary>
        /// Mirrors OnMatchCancelResponse. The error is shown, a success text names the dungeon when
        /// it is known, and then the tip is turned off and GERefreshMatchAct is raised whatever the
        /// code.
        /// </summary>
        public static void OnCancelPveMatchResponse(ref BitMemStream msg)
        {
            PBMsgCancelPveMatchResponse rs = msg.ReadPB<PBMsgCancelPveMatchResponse>();
            if (rs == null)
            {
                return;
            }

            //显示信息
            ShowErrorMsgIfErrorCode(rs.ret_code);

            // Success is compared against MatchAnswerErrorCode, as in the generic cancel.
            if (rs.ret_code == (int)MatchAnswerErrorCode.enMatchErrorCode_Success)
            {
                DungeonSheet sheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(rs.func_id);
                string msgStr = string.Empty;
                if (sheet != null)
                {
                    Singleton<StrMgrEx>.GetInstance().GetStrEx("UnSign_Success_Ex", out msgStr);
                    // UnSign_Success_Ex takes the dungeon name as {0}. UnSign_Success is used when
                    // the sheet lookup returns null.
                    msgStr = string.Format(msgStr, sheet.Name);
                    Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(msgStr);
                }
                else
                {
                    Singleton<StrMgrEx>.GetInstance().GetStrEx("UnSign_Success", out msgStr);
                    Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(msgStr);
                }
            }

            //改变tips显示
            Singleton<StateTipManager>.GetInstance().ChangeState(false, StateTipType.Pvp, StateTipStatus.Matching);

            // false marks this as a cancel for GERefreshMatchAct listeners.
            bool bCancel = false;
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMatchAct);
            if (eve != null)
            {
                eve.AddParameter(rs.func_id);
                eve.AddParameter(bCancel);
            }
        }

        public static void SendPveMatchCallFriendRequest()
        {
            // An empty request. The reply only reports its code.
            PBMsgPveMatchCallFriendRequest req = new PBMsgPveMatchCallFriendRequest();
            SendToServer(EDalrotecMessageId.MSG_PveMatchCallFriend_Request, req);
        }

        public static void OnPveMatchCallFriendResponse(ref BitMemStream msg)
        {
            PBMsgPveMatchCallFriendResponse rs = msg.ReadPB<PBMsgPveMatchCallFriendResponse>();
            if (rs == null)
            {
                return;
            }
            ShowErrorMsgIfErrorCode(rs.ret_code);
        }
        /// <summary>
        /// 发送请求查看组队匹配房间
        /// </summary>
        public static void SendGetMatchListRequest(UInt32 funcId, UInt32 funcType)
        {
            // Reuses one request object across calls, overwriting func_id and func_type each time.
            if (pbMsg == null) pbMsg = new PBMsgGetMatchListRequest();

            pbMsg.func_id = funcId;
            pbMsg.func_type = funcType;
            SendToServer(EDalrotecMessageId.MSG_GetMatchList_Request, pbMsg);
        }
        /// <summary>
        /// Created lazily by SendGetMatchListRequest and shared by every call.
        /// </summary>
        static PBMsgGetMatchListRequest pbMsg;

        public static void OnGetMatchListResponse(ref BitMemStream msg)
        {
            PBMsgGetMatchListResponse rs = msg.ReadPB<PBMsgGetMatchListResponse>();

            if (rs == null)
            {
                return;
            }

            // On error the previous list is kept and no event is raised.
            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

            // This ActivityTeamInfo is separate from s_ActivityTeamInfo but is assigned to the
            // same TeamManager field. It is reused and rewritten in place.
            if (ActivityTeamInfoSpan == null) ActivityTeamInfoSpan = new TeamManager.ActivityTeamInfo();
            ActivityTeamInfoSpan.m_ActParam = rs.func_id;
            ActivityTeamInfoSpan.m_ActType = rs.func_type;
            ActivityTeamInfoSpan.mActivityTeamInfoList = rs.team;

            // After this assignment TeamManager references ActivityTeamInfoSpan until another list
            // response replaces it.
            Singleton<TeamManager>.GetInstance().mActivityTeamInfo = ActivityTeamInfoSpan;

            //匹配界面刷新
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEActivityTeamChange);
        }

        /// <summary>
        /// Holds the latest span match list. It is created on the first successful
        /// OnGetMatchListResponse.
        /// </summary>
        static TeamManager.ActivityTeamInfo ActivityTeamInfoSpan;
        /// <summary>
        /// 服务器通知玩家是队长还是队员
        /// </summary>
        /// <param name="msg"></param>

        public static void OnSyncSpanPveTeamNotice(ref BitMemStream msg)
        {
            // Decoded temporary team info goes to TeamManager.SetMyTempTeamInfo.
            PBMsgSyncSpanPveTeamNotice rs = msg.ReadPB<PBMsgSyncSpanPveTeamNotice>();
            if(rs == null)
            {
                return;
            }
            Singleton<TeamManager>.GetInstance().SetMyTempTeamInfo(rs);
        }

        /// <summary>
        /// 队长呼叫好友
        /// </summary>
        public static void SendPveMatchApplyCallFriendRequest(uint funcId, uint type, uint matchId)
        {
            // funcId, type and matchId work as in SendPveMatchApplyRequest, but the protocol
            // spells the field matchid here.
            PBMsgPveMatchApplyCallFriendRequest req = new PBMsgPveMatchApplyCallFriendRequest();
            req.func_id = funcId;
            req.func_type = type;
            req.matchid = matchId;
            SendToServer(EDalrotecMessageId.MSG_PveMatchApplyCallFriend_Request, req);
        }

        public static void OnPveMatchApplyCallFriendResponse(ref BitMemStream msg)
        {
            PBMsgPveMatchApplyCallFriendResponse rs = msg.ReadPB<PBMsgPveMatchApplyCallFriendResponse>();
            if (rs == null)
            {
                return;
            }
            // On failure, the code's text is looked up with rs.param as its single format argument
            // and shown as clause text. Success shows nothing.
            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                string msgstr = Singleton<StrMgrEx>.GetInstance().GetStr(rs.ret_code.ToString(), new string[] { rs.param.ToString() });
                Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(msgstr);
                return;
            }
        }
        /// <summary>
        /// 获取队长状态，主要是如果断线重连后，主要需要他提示
        /// </summary>
        /// <param name="msg"></param>
        public static void OnSyncSpanPveTeamLeaderNotice(ref BitMemStream msg)
        {
            // Only the isleader field is used.
            PBMsgSyncSpanPveTeamLeaderNotice rs = msg.ReadPB<PBMsgSyncSpanPveTeamLeaderNotice>();
            if (rs == null)
            {
                return;
            }
            // Passed to TeamManager.SetPveMatchLeader as received.
            Singleton<TeamManager>.GetInstance().SetPveMatchLeader(rs.isleader);
        }

        #endregion

        #region 多人赛程 跨服组队
        /// <summary>
        /// An empty request object, created once by SendCropsListRequest and reused.
        /// </summary>
        static PBMsgCropsListRequest pbMsgTeam;
        public static void SendCropsListRequest()
        {
            if (pbMsgTeam == null) pbMsgTeam = new PBMsgCropsListRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_CropsList_Request, pbMsgTeam);
        }

        /// <summary>
        /// The corps handlers share one pattern. A null decode is ignored, any code other than
        /// CommonErrCode success shows its number through ShowMessage and stops, and only success
        /// reaches TeamManager or shows a confirmation key.
        /// </summary>
        public static void OnCropsListResponse(ref BitMemStream msg)
        {
            PBMsgCropsListResponse rs = msg.ReadPB<PBMsgCropsListResponse>();

            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // The whole response goes to TeamManager.OnCropsList.
            Singleton<TeamManager>.GetInstance().OnCropsList(rs);
        }

        #region  申请
        /// <summary>
        /// cropsId names the corps being applied to.
        /// </summary>
        public static void SendApplyJoinCropsRequest(UInt64 cropsId)
        {
            PBMsgApplyJoinCropsRequest rs = new PBMsgApplyJoinCropsRequest();
            rs.crops_id = cropsId;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_ApplyJoinCrop_Request, rs);
        }

        public static void OnApplyJoinCropsResponse(ref BitMemStream msg)
        {
            PBMsgApplyJoinCropsResponse rs = msg.ReadPB<PBMsgApplyJoinCropsResponse>();
           
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

            // Success shows CORPS_APPLY_TEAM. The membership change itself is not applied here.
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CORPS_APPLY_TEAM");
        }
        #endregion

        #region 加入军团的操作，以及被邀请的通知

        /// <summary>
        /// Forwarded to TeamManager.JoinCropsNotice after a null check.
        /// </summary>
        public static void OnJoinCropsNotice(ref BitMemStream msg)
        {
            PBMsgJoinCropsNotice rs = msg.ReadPB<PBMsgJoinCropsNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().JoinCropsNotice(rs);
        }

        /// <summary>
        /// roldId is the applicant's role id and bagree carries accept or refuse.
        /// </summary>
        public static void SendJoinCropsRequest(UInt32 roldId,bool bagree)
        {
            PBMsgJoinCropsRequest rs = new PBMsgJoinCropsRequest();
            rs.role_id = roldId;
            rs.bagree = bagree;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_JoinCrops_Request, rs);
        }

        public static void OnJoinCropsResponse(ref BitMemStream msg)
        {
            PBMsgJoinCropsResponse rs = msg.ReadPB<PBMsgJoinCropsResponse>();
           
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // Both apply views are refreshed after a successful answer.
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamApplyRefresh);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamApplyListRefresh);
        }
        #endregion

        #region  玩家查看军团信息

        /// <summary>
        /// cropId names the corps whose details are requested.
        /// </summary>
        public static void SendCropsInfoRequest(UInt64 cropId)
        {
            PBMsgCropsInfoRequest rs = new PBMsgCropsInfoRequest();
            rs.crop_id = cropId;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_CropInfo_Request, rs);
        }

        public static void OnCropsInfoResponse(ref BitMemStream msg)
        {
            PBMsgCropsInfoResponse rs = msg.ReadPB<PBMsgCropsInfoResponse>();
          
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // Only crops_info is forwarded, to OpenTeamDelInfo.
            Singleton<TeamManager>.GetInstance().OpenTeamDelInfo(rs.crops_info);
        }

        #endregion

        #region 邀请好友

        /// <summary>
        /// invitedId is the friend invited into the player's corps.
        /// </summary>
        public static void SendInviteFriendRequest( UInt32 invitedId)
        {
            PBMsgInviteFriendRequest rs = new PBMsgInviteFriendRequest();
            rs.invited_id = invitedId;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_InviteFriend_Request, rs);
        }

        public static void OnInviteFriendResponse(ref BitMemStream msg)
        {
            PBMsgInviteFriendResponse rs = msg.ReadPB<PBMsgInviteFriendResponse>();

            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // Success shows CORPS_INVITE_FRIEND.
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CORPS_INVITE_FRIEND");
        }

        //军长收到邀请申请
		public static void OnCropInviteNotice(ref BitMemStream msg)
        {
            // The invitation notice is forwarded to TeamManager.CropInviteNotice.
            PBMsgCropInviteNotice rs = msg.ReadPB<PBMsgCropInviteNotice>();

           if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().CropInviteNotice(rs);
        }


        /// <summary>
        /// baccept answers the invitation sent by invitorId for corps cropId.
        /// </summary>
        public static void SendCropInviteAnswerRequest(UInt64 cropId, UInt32 invitorId, bool baccept)
        {
            PBMsgCropInviteAnswerRequest rs = new PBMsgCropInviteAnswerRequest();
            rs.crop_id = cropId;
            rs.invitor_id = invitorId;
            rs.baccept = baccept;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_InviteAnswer_Request, rs);
        }

        /// <summary>
        /// 只是玩家自己的请求成功，加入其他军团，还没有得到军团的同意，需要等后续的OnCropInviteExamineNotice结果
        /// </summary>
        /// <param name="msg"></param>
        public static void OnCropInviteAnswerResponse(ref BitMemStream msg)
        {
            // Success causes no message or state change here.
            PBMsgCropInviteAnswerResponse rs = msg.ReadPB<PBMsgCropInviteAnswerResponse>();

            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

        }

        /// <summary>
        /// 军长收到请求，判断是否同意, 也任意一个玩家的请求，只要有一个接受，请求就失效了
        /// </summary>
        /// <param name="msg"></param>
        public static void OnCropInviteExamineNotice(ref BitMemStream msg)
        {
            // Forwarded to TeamManager.CropOtherInviteNotice after a null check.
            PBMsgCropInviteExamineNotice rs = msg.ReadPB<PBMsgCropInviteExamineNotice>();

            if(rs == null)
	        {
                return;
	        }
            //人物信息，申请信息
            Singleton<TeamManager>.GetInstance().CropOtherInviteNotice(rs);
        }


        /// <summary>
        /// The leader's verdict on invitedId, who was invited by invitorId.
        /// </summary>
        public static void SendCropLeaderExamineRequest(UInt32 invitedId, UInt32 invitorId, bool bagree)
        {
            PBMsgCropLeaderExamineRequest rs = new PBMsgCropLeaderExamineRequest();
            rs.invited_id = invitedId;
            rs.invitor_id = invitorId;
            rs.bagree = bagree;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_LeaderExamine_Request, rs);
        }

        //军团长确定邀请，需要通知玩家,只是自己操作成功
        public static void OnCropLeaderExamineResponse(ref BitMemStream msg)
        {
            // Success shows CORPS_NOTICE_LEADER and nothing else.
            PBMsgCropLeaderExamineResponse rs = msg.ReadPB<PBMsgCropLeaderExamineResponse>();

            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

               Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CORPS_NOTICE_LEADER");
        }

        #endregion

        #region  转让军长
        /// <summary>
        /// The corps id, new leader and old leader are all sent. PNMsg is the protocol's own prefix
        /// for this type.
        /// </summary>
        public static void SendCropChangeLeaderRequest(UInt64 cropId, UInt32 newleader, UInt32 oldleader)
        {
            PNMsgCropChangeLeaderRequest rs = new PNMsgCropChangeLeaderRequest();
            rs.crop_id = cropId;
            rs.new_leader = newleader;
            rs.old_leader = oldleader;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_ChangeLeader_Request, rs);
        }

        /// <summary>
        /// Success causes nothing further here.
        /// </summary>
        public static void OnCropChangeLeaderResponse(ref BitMemStream msg)
        {
            PBMsgCropChangeLeaderResponse rs = msg.ReadPB<PBMsgCropChangeLeaderResponse>();

            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
        }
        #endregion

        #region 军团，踢出成员

        /// <summary>
        /// roleId is the corps member to remove.
        /// </summary>
        public static void SendKickOutCropsRequest(UInt32 roleId)
        {
            PBMsgKickOutCropsRequest rs = new PBMsgKickOutCropsRequest();
            rs.role_id = roleId;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_KickOut_Request, rs);
        }

        /// <summary>
        /// Success causes nothing further here.
        /// </summary>
        public static void OnKickOutCropsResponse(ref BitMemStream msg)
        {
            PBMsgKickOutCropsResponse rs = msg.ReadPB<PBMsgKickOutCropsResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

        }
        #endregion


        #region  解散军团

        /// <summary>
        /// An empty request that disbands the player's corps.
        /// </summary>
        public static void SendDisbandedCropsRequest()
        {
            PBMsgDisbandedCropsRequest rs = new PBMsgDisbandedCropsRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_DisbandedCrops_Request, rs);
        }

        /// <summary>
        /// Success shows TEAM_DISMISS.
        /// </summary>
        public static void OnDisbandedCropsResponse(ref BitMemStream msg)
        {
            PBMsgDisbandedCropsResponse rs = msg.ReadPB<PBMsgDisbandedCropsResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("TEAM_DISMISS");
        }
        #endregion

        #region 军团成员退出

        /// <summary>
        /// An empty request for leaving the corps.
        /// </summary>
        public static void SendExitCropRequest()
        {
            PBMsgExitCropRequest rs = new PBMsgExitCropRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_ExitCrop_Request, rs);
        }

        /// <summary>
        /// Success causes nothing further here.
        /// </summary>
        public static void OnExitCropResponse(ref BitMemStream msg)
        {
            PBMsgExitCropResponse rs = msg.ReadPB<PBMsgExitCropResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
        }
        #endregion

        #region  创建军团
        /// <summary>
        /// corpsName is sent as given. Nothing here checks it for length or emptiness.
        /// </summary>
        public static void SendCreateCorpsRequest(string corpsName)
        {
            PBMsgCreateCorpsRequest rs = new PBMsgCreateCorpsRequest();
            rs.corps_name = corpsName;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_CreateCrop_Request, rs);
        }

        /// <summary>
        /// Success shows CORPS_CREATE_TEAM.
        /// </summary>
        public static void OnCreateCropsResponse(ref BitMemStream msg)
        {
            PBMsgCreateCropsResponse rs = msg.ReadPB<PBMsgCreateCropsResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CORPS_CREATE_TEAM");
        }

        #endregion

        //查看军团信息
        #region  军团信息，玩家自己的军团信息
        public static void SendMyCropInfoRequest()
        {
            // An empty request. The reply carries the player's own corps info.
            PBMsgMyCropInfoRequest rs = new PBMsgMyCropInfoRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_MyCropInfo_Request, rs);
        }

        /// <summary>
        /// No result code is checked. Any decoded response updates TeamManager and raises
        /// GETeamInfoRefresh.
        /// </summary>
        public static void OnMyCropInfoResponse(ref BitMemStream msg)
        {
            PBMsgMyCropInfoResponse rs = msg.ReadPB<PBMsgMyCropInfoResponse>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().OnMyCropInfo(rs.crops_info);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamInfoRefresh);
        }

        /// <summary>
        /// The notice does more than the response. It also sets mCurCrops and raises apply-refresh
        /// and status-sync events.
        /// </summary>
        public static void OnMyCropInfoNotice(ref BitMemStream msg)
        {
            PBMsgMyCropInfoNotice rs = msg.ReadPB<PBMsgMyCropInfoNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().OnMyCropInfo(rs.crops_info);
            // mCurCrops is assigned after OnMyCropInfo has processed the same info.
            Singleton<TeamManager>.GetInstance().mCurCrops = rs.crops_info;
            // Three events are raised, so info, apply list and status views all redraw.
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamInfoRefresh);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamApplyRefresh);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamStatusSyn);
        }
        #endregion

        #region  20160913  跨服组队，战斗结果信息
        //定级赛轮次战报
        public static void OnSTBattleEndNotice(ref BitMemStream msg)
        {
            // A per-round qualifier report, forwarded to STBattleRegularSummary.
            PBMsgSTBattleEndNotice rs = msg.ReadPB<PBMsgSTBattleEndNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().STBattleRegularSummary(rs);
            
        }

        //定级赛总战报
        public static void OnSTFinalBattleEndNotice(ref BitMemStream msg)
        {
            // The overall qualifier report, forwarded to STBattleFinalSummary.
            PBMsgSTFinalBattleEndNotice rs = msg.ReadPB<PBMsgSTFinalBattleEndNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().STBattleFinalSummary(rs);
        }

        //定级赛每场战报
        public static void OnSTBattleNotice(ref BitMemStream msg)
        {
            // A per-match qualifier report, forwarded to STBattleRegular.
            PBMsgSTBattleNotice rs = msg.ReadPB<PBMsgSTBattleNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().STBattleRegular(rs);
        }

        //总决赛每场战报
        public static void OnSTFinalBattleNotice(ref BitMemStream msg)
        {
            // A per-match finals report, forwarded to STBattleFinal.
            PBMsgSTFinalBattleNotice rs = msg.ReadPB<PBMsgSTFinalBattleNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().STBattleFinal(rs);
        }
        #endregion


        #region 20160918   客户端配合跨服组队匹配过程 & 查看军团信息

        public static void SendFightTableCropsInfoRequest()
        {
            // An empty request. The reply goes whole to FightTableCropsInfo.
            PBMsgFightTableCropsInfoRequest rs = new PBMsgFightTableCropsInfoRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_FightTable_Info_Request, rs);
        }

        /// <summary>
        /// Not checked for a result code beyond the null test.
        /// </summary>
        public static void OnFightTableCropsInfoResponse(ref BitMemStream msg)
        {
            PBMsgFightTableCropsInfoResponse rs = msg.ReadPB<PBMsgFightTableCropsInfoResponse>();
            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().FightTableCropsInfo(rs);
        }

        public static void SendStartMatchingRequest()
        {
            // Start and cancel matching both write TeamManager.mCurMatchStatus from the status the
            // server returns.
            PBMsgStartMatchingRequest rs = new PBMsgStartMatchingRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_Start_Matching_Request, rs);
        }

        //开始匹配
        public static void OnStartMatchingResponse(ref BitMemStream msg)
        {
            PBMsgStartMatchingResponse rs = msg.ReadPB<PBMsgStartMatchingResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // The server-reported status is stored first, then GETeamMatchStatus is raised for
            // views.
            Singleton<TeamManager>.GetInstance().mCurMatchStatus = rs.status;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamMatchStatus);
        }

        public static void SendGetReadyMatchingRequest()
        {
            // Get-ready and cancel-ready both write TeamManager.mCurReadyStatus.
            PBMsgGetReadyMatchingRequest rs = new PBMsgGetReadyMatchingRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_GetReady_Matching_Request, rs);
        }

        public static void OnGetReadyMatchingResponse(ref BitMemStream msg)
        {
            PBMsgGetReadyMatchingResponse rs = msg.ReadPB<PBMsgGetReadyMatchingResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // Stored only on success, followed by the same status event used for matching.
            Singleton<TeamManager>.GetInstance().mCurReadyStatus = rs.status;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamMatchStatus);
        }
        //更新状态
        public static void OnCropsMemberStatusNotice(ref BitMemStream msg)
        {
            // Member status changes go to TeamManager.SynCropsMemberStatus.
            PBMsgCropsMemberStatusNotice rs = msg.ReadPB<PBMsgCropsMemberStatusNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().SynCropsMemberStatus(rs);
        }

        /// <summary>
        /// The battle status is cast to uint before it is handed to SetBattleStatus.
        /// </summary>
        public static void OnSpanTeamBattleStatusNotice(ref BitMemStream msg)
        {
            PBMsgSpanTeamBattleStatusNotice rs = msg.ReadPB<PBMsgSpanTeamBattleStatusNotice>();

            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().SetBattleStatus((uint)rs.status);
        }

        public static void SendCropRankListRequest()
        {
            // An empty request. The ranking reply goes whole to RankCropsInfo.
            PBMsgCropRankListRequest rs = new PBMsgCropRankListRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_CropsRank_Request, rs);
        }

        public static void OnRankCropsInfoResponse(ref BitMemStream msg)
        {
            // Not checked for a result code beyond the null test.
            PBMsgRankCropsInfoResponse rs = msg.ReadPB<PBMsgRankCropsInfoResponse>();
            if (rs == null)
            {
                return;
            }

            Singleton<TeamManager>.GetInstance().RankCropsInfo(rs);
        }

        public static void SendSTFinalMatchRequest()
        {
            // An empty request to join the finals matching.
            PBMsgSTFinalMatchRequest rs = new PBMsgSTFinalMatchRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_FinalMatch_Request, rs);
        }

        public static void OnSTFinalMatchResponse(ref BitMemStream msg)
        {
            // Success causes nothing further here.
            PBMsgSTFinalMatchResponse rs = msg.ReadPB<PBMsgSTFinalMatchResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            //开始匹配总决赛
        }
        public static void SendSTFinalWatchRequest()
        {
            // An empty request to watch the finals.
            PBMsgSTFinalWatchRequest rs = new PBMsgSTFinalWatchRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_FinalWatch_Request, rs);
        }

        public static void OnSTFinalWatchResponse(ref BitMemStream msg)
        {
            // Success causes nothing further here.
            PBMsgSTFinalWatchResponse rs = msg.ReadPB<PBMsgSTFinalWatchResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            //开始观战 
        }
        //军团活跃度奖励领取
        public static void SendLivenessGetRewardRequest(int rewardId)
        {
            // rewardId names the liveness reward to claim.
            PBMsgLivenessGetRewardRequest rs = new PBMsgLivenessGetRewardRequest();
            rs.reward_id = rewardId;
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_GetLivenessReward_Request, rs);
        }

        public static void OnLivenessGetRewardResponse(ref BitMemStream msg)
        {
            PBMsgLivenessGetRewardResponse rs = msg.ReadPB<PBMsgLivenessGetRewardResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }

            // A successful claim is passed whole to LivenessAwardInfo.
            Singleton<TeamManager>.GetInstance().LivenessAwardInfo(rs);
        }
        //军团活跃度排行
        public static void SendLivenessRequest()
        {
            // An empty request for the liveness ranking.
            PBMsgLivenessRequest rs = new PBMsgLivenessRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_Liveness_Request, rs);
        }

        public static void OnLivenessResponse(ref BitMemStream msg)
        {
            PBMsgLivenessResponse rs = msg.ReadPB<PBMsgLivenessResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // The ranking data is passed whole to LivenessInfo on success.
            Singleton<TeamManager>.GetInstance().LivenessInfo(rs);
        }
        /// <summary>
        /// The message body is never read. Receiving the notice is enough to call
        /// NoticeMemberReady.
        /// </summary>
        public static void OnSpanTeamMemberReadyNotice(ref BitMemStream msg)
        {
            Singleton<TeamManager>.GetInstance().NoticeMemberReady();
 
        }

        #region  取消匹配
        public static void SendCancelMatingRequest()
        {
            // An empty request. The new match status comes back in the response.
            PBMsgCancelMatingRequest rs = new PBMsgCancelMatingRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_CancelMatchingRequest, rs);
        }

        public static void OnCancelMatchingResponse(ref BitMemStream msg)
        {
            PBMsgCancelMatchingResponse rs = msg.ReadPB<PBMsgCancelMatchingResponse>();
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // Writes the same mCurMatchStatus field that starting a match writes, then raises
            // GETeamMatchStatus.
            Singleton<TeamManager>.GetInstance().mCurMatchStatus = rs.status;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamMatchStatus);
        }

        public static void SendCancelReadyStatusRequest()
        {
            // An empty request. The new ready status comes back in the response.
            PBMsgCancelReadyStatusRequest rs = new PBMsgCancelReadyStatusRequest();
            SendToServer(EDalrotecMessageId.MSG_SpanTeam_CancelReadyRequest, rs);
        }

        public static void OnCancelReadyStatusResponse(ref BitMemStream msg)
        {
            PBMsgCancelReadyStatusResponse rs = msg.ReadPB<PBMsgCancelReadyStatusResponse>();
            
            if (rs == null)
            {
                return;
            }

            if (rs.ret_code != (uint)CommonErrCode.enCommonCode_Success)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(rs.ret_code.ToString());
                return;
            }
            // Writes the same mCurReadyStatus field that getting ready writes, then raises
            // GETeamMatchStatus.
            Singleton<TeamManager>.GetInstance().mCurReadyStatus = rs.status;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamMatchStatus);
        }
        #endregion

        #endregion

        #endregion
    }
}
