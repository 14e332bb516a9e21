/*
 * Handles PvP matching, one-to-one challenges, duels and battlefield sign-ups over two message
 * families. String-named messages are registered with AddMessageHandler and sent through the
 * shared MsgClient.mOutMsg: Reset, PushNameToStream, any body, then PushToServer. Dalrotec-id
 * messages are built as PB objects, sent with SendToServer and read back with ReadPB. Incoming
 * results are forwarded to PvPManager, PlayerMenuManager, StateTipManager, ClientEventManager and
 * MessageCodeMgr. Several response handlers treat ret_code 1 as success and otherwise show the
 * code as a message key.
 */
using Common;
using ZentaRix;
using System;
using T3Network;
using UnityEngine;

namespace T3MsgHandle
{
    using FenteDex;

    internal class MsgPvP : MsgSuperFather
    {
        public MsgPvP()
        {
        }

        /// <summary>
        /// String-named PVP headers are registered first, then the Dalrotec ids. Each delegate
        /// receives the stream it reads its body from.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddMessageHandler("PVP:MATCH_OK", new MsgHeaderDelegate(this.ImpulseMatchOk));
            AddMessageHandler("PVP:OTHER_PLAYER_LATE_IN", new MsgHeaderDelegate(this.ImpulseOtherLateIn));
            AddMessageHandler("PVP:CHALENGE_YOU", new MsgHeaderDelegate(this.ImpulseChallengeYou));
            // PVP_WAIT_STATE is parsed by PvPManager.PvPWaitStateChange, while the Dalrotec
            // wait-state notice below only raises an event.
            AddMessageHandler("PVP:PVP_WAIT_STATE", new MsgHeaderDelegate(this.ImpulsePvPWaitStateChange));

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EventMatchPVP_Response, new MsgHeaderDelegate(OnMatchPVPResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SinglePvPEnter_Notice, new MsgHeaderDelegate(this.ImpulsePlayerEnter));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SinglePvPCountDown_Notice, new MsgHeaderDelegate(OnSinglePvPCountDown));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_SinglePvPWaitingState_Notice, new MsgHeaderDelegate(OnSinglePvPWaitingState));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ArenaGetPvPKills_Response, new MsgHeaderDelegate(OnGetPvPKills));            

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PlayerPKRequest_Response, new MsgHeaderDelegate(OnPlayerPKRequestResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PlayerPKRequest_Notice, new MsgHeaderDelegate(OnPlayerPKNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PlayerPKReject_Notice, new MsgHeaderDelegate(OnPlayerPKRejecNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PlayerPKReject_Notice, new MsgHeaderDelegate(OnPlayerPKRejecNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_PlayerPKResult_Notice, new MsgHeaderDelegate(OnPlayerPKResultNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ApplyDuel_Response, new MsgHeaderDelegate(OnApplyDuelResponse));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DuelInfo_Notice, new MsgHeaderDelegate(OnDuelInfoNotice));
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DoDuel_Response, new MsgHeaderDelegate(OnDuelAcceptResponse));


        }

        /// <summary>
        /// These header-level handlers read nothing from the stream and only signal PvPManager.
        /// </summary>
        public void ImpulseMatchOk(ref BitMemStream impulse)
        {
            PvPManager.GetInstance().OnMatchOk();
        }

        public void ImpulseDenyIn(ref BitMemStream impulse)
        {
            PvPManager.GetInstance().OnOtherMatchCanceled();
        }

        public void ImpulseAskingOk(ref BitMemStream impulse)
        {
            PvPManager.GetInstance().OnAskOk();
        }

        public void ImpulseOtherLateIn(ref BitMemStream impulse)
        {
            PvPManager.GetInstance().OnOtherLateIn();
        }

        public void ImpulseLateIn(ref BitMemStream impulse)
        {
            PvPManager.GetInstance().OnLateIn();
        }

        public void ImpulseMatchAgain(ref BitMemStream impulse)
        {
            PvPManager.GetInstance().OnReMatching();
        }

        /// <summary>
        /// Received Challenge Msg.
        /// </summary>
        /// <param name="impulse"></param>
        public void ImpulseChallengeYou(ref BitMemStream impulse)
        {
            string pvpName = string.Empty;
            impulse.SerialUnicodeString(ref pvpName);
        }

        /// <summary>
        /// Get Enemy Info.
        /// </summary>
        /// <param name="impulse"></param>
        public void ImpulsePlayerEnter(ref BitMemStream impulse)
        {
            // PvPManager reads the enemy data directly from the stream, so the body layout is
            // handled there.
            PvPManager.GetInstance().GetEnemyInfo(ref impulse);
        }

        /// <summary>
        /// PvP WaitState Change.
        /// </summary>
        /// <param name="impulse"></param>
        public void ImpulsePvPWaitStateChange(ref BitMemStream impulse)
        {
            PvPManager.GetInstance().PvPWaitStateChange(ref impulse);
        }

        /// <summary>
        /// 申请匹配pvp
        /// type=1 所有pvp 类型=0 普通pvp
        /// </summary>
        /// <param name="type"></param>
        public static void AskForMatchPvP(int type = 0)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVP:ASK_FOR_MATCH", ref outMsg))
            {
                // The type is narrowed to one byte, so the default 0 is sent as a single 0 byte
                // and only values 0 to 255 keep their value.
                byte matchType = (byte)type;
                outMsg.Serial(ref matchType);
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// 取消匹配pvp
        /// </summary>
        public static void CancleMatchPvP()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVP:CANCLE_MATCH", ref outMsg))
            {
                // The cancel body is a single byte fixed at 0.
                byte direction = 0;
                outMsg.Serial(ref direction);
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// ok inPvp
        /// </summary>
        public static void OkInPvP()
        {
            // Header-only message: OK_IN, CANCLE_IN, ENTER_WILD, ENTER_HL_WILD and LOAD_SCENE_END
            // all carry nothing after the name.
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVP:OK_IN", ref outMsg))
            {
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// cancle inPvp
        /// </summary>
        public static void CancleInPvP()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVP:CANCLE_IN", ref outMsg))
            {
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// Enter PvP
        /// </summary>
        public static void EnterWild()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVP:ENTER_WILD", ref outMsg))
            {
                PushToServer(outMsg, false);
            }
        }

        /// <summary>
        /// 高龙野外
        /// </summary>
        public static void EnterHLWild()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVP:ENTER_HL_WILD", ref outMsg))
            {
                PushToServer(outMsg, false);
            }
        }

        public static void CancelPKRequest()
        {
            // The cancel report has no fields set, so the message id alone carries the request.
            PBMsgPlayerPKCancelReport pkReport = new PBMsgPlayerPKCancelReport();
            SendToServer(EDalrotecMessageId.MSG_PlayerPKCancel_Report, pkReport);
        }

        /// <summary>
        /// 玩家挑战请求
        /// </summary>
        public static void Challenge(UInt64 id)
        {
            PBMsgPlayerPKRequestRequest request = new PBMsgPlayerPKRequestRequest();
            // The unsigned id is reinterpreted as a signed long. Ids up to long.MaxValue are
            // unchanged; larger ones keep the same 64 bits but read as negative, so ulong.MaxValue
            // becomes -1.
            request.player_id = (long)id;
            SendToServer(EDalrotecMessageId.MSG_PlayerPKRequest_Request, request);
        }

        /// <summary>
        /// 挑战回复
        /// </summary>
        public static void OnPlayerPKRequestResponse(ref BitMemStream msg)
        {
            PBMsgPlayerPKRequestResponse response = msg.ReadPB<PBMsgPlayerPKRequestResponse>();
            if (response == null)
            {
                return;
            }

            // ret_code 1 counts as success. Any other code is shown by passing its decimal text as
            // the MessageCodeMgr key, so code 7 becomes "7".
            if (response.ret_code == 1)//成功
            {
                PvPManager.GetInstance().OnPkRequestSucces();
            }
            else
            {
                MessageCodeMgr.Instance.ShowMessage(response.ret_code.ToString());
            }
        }

        /// <summary>
        /// 挑战Notice
        /// </summary>
        public static void OnPlayerPKNotice(ref BitMemStream msg)
        {
            PBMsgPlayerPKRequestNotice response = msg.ReadPB<PBMsgPlayerPKRequestNotice>();
            if (response != null)
            {
                // Passes the challenger's name, character level and role to
                // PvPManager.OnSBChallengeYou. Nothing is done when the notice fails to decode.
                PvPManager.GetInstance().OnSBChallengeYou((string)response.player_name, response.char_level, response.char_role);
            }
        }


        /// <summary>
        /// 拒绝
        /// </summary>
        public static void OnPlayerPKRejecNotice(ref BitMemStream msg)
        {
            PBMsgPlayerPKRejectNotice response = msg.ReadPB<PBMsgPlayerPKRejectNotice>();
            if (response != null)
            {
                // Shows the challenge_reject text, then closes message_box_panel through
                // CloseWindowToRollback.
                MessageCodeMgr.Instance.ShowMessage("challenge_reject");
                GameUIManager.instance.CloseWindowToRollback("message_box_panel");      
            }
        }


        /// <summary>
        /// 挑战结果
        /// </summary>
        public static void OnPlayerPKResultNotice(ref BitMemStream msg)
        {
            PBMsgPlayerPKResultNotice response = msg.ReadPB<PBMsgPlayerPKResultNotice>();
            if (response != null)
            {
               // Only the result field of the notice is used.
               PvPManager.GetInstance().OnPkPlayerResult(response.result);
            }
        }

        /// <summary>
        /// 决斗邀请
        /// </summary>
        public static void SendApplyDuelRequest(UInt64 roleId, uint gateWayId, int itemSlot)
        {
            PBMsgApplyDuelRequest request = new PBMsgApplyDuelRequest();
            // roleId is narrowed to uint, keeping the low 32 bits: 0x100000005 is sent as 5. The
            // gateway id and item slot are passed through unchanged.
            request.dec_roleid = (uint)roleId;
            request.gatewayid = gateWayId;
            request.slot = itemSlot;
            SendToServer(EDalrotecMessageId.MSG_ApplyDuel_Request, request);
        }

        private static void OnApplyDuelResponse(ref BitMemStream msg)
        {
            PBMsgApplyDuelResponse response = msg.ReadPB<PBMsgApplyDuelResponse>();
            // Any ret_code other than 1 shows its decimal text as a message key and stops; code 1
            // shows DUEL_CHALLENGE_SUCCESS.
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            MessageCodeMgr.Instance.ShowMessage("DUEL_CHALLENGE_SUCCESS");
        }

        //决斗信息
        private void OnDuelInfoNotice(ref BitMemStream msg)
        {
            PBMsgDuelInfoNotice response = msg.ReadPB<PBMsgDuelInfoNotice>();
            // The whole notice is handed to PlayerMenuManager before the state tip and panel are
            // updated.
            PlayerMenuManager.GetInstance().SetPlayerDuelClass(response);

            // Only DuelState_Wait counts as waiting. Every other state is treated as ended: it
            // clears the open flag and end time and closes juedou_panel.
            bool isWaiting = response.duel_state == PBDuelState.DuelState_Wait ? true : false;
            FenteDex.StateTipManager.GetInstance().ChangeState(isWaiting, Common.StateTipType.SpanDuel, Common.StateTipStatus.Open);

            if (!isWaiting)
            {
                PlayerMenuManager.GetInstance().mDuelIsOpened = false;
                PlayerMenuManager.GetInstance().mDuelEndTime = 0;
                GameUIManager.instance.CloseWindowToRollback("juedou_panel");
                return;
            }

            // mDuelIsOpened keeps repeated wait notices from opening juedou_panel again. It is
            // reset when a non-wait state arrives, so the next duel can open the panel.
            if (!PlayerMenuManager.GetInstance().mDuelIsOpened)
            {
                PlayerMenuManager.GetInstance().mDuelIsOpened = true;
                GameUIManager.instance.ShowWindow("juedou_panel");
            }

        }

        /// <summary>
        /// 决斗邀请
        /// </summary>
        public static void SendDuelAcceptRequest(PBDuelOperate operate)
        {
            PBMsgDoDuelRequest request = new PBMsgDoDuelRequest();
            // The reply arrives as MSG_DoDuel_Response and is read by OnDuelAcceptResponse.
            request.optype = operate;
            SendToServer(EDalrotecMessageId.MSG_DoDuel_Request, request);
        }

        private void OnDuelAcceptResponse(ref BitMemStream msg)
        {
            PBMsgDoDuelResponse response = msg.ReadPB<PBMsgDoDuelResponse>();

            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // After a successful reply, only reject and despise show a confirmation text; any
            // other optype shows nothing here.
            if (response.optype == PBDuelOperate.Duel_Reject)
            {
                MessageCodeMgr.Instance.ShowMessage("DUEL_REFUSE_SUCCESS");
            }
            else if (response.optype == PBDuelOperate.Duel_Despise)
            {
                MessageCodeMgr.Instance.ShowMessage("DUEL_SCORN_SUCCESS");
            }
        }

        /// <summary>
        /// 接受挑战
        /// </summary>
        public static void AcceptChallenge(bool bAccept)
        {
            PBMsgPlayerPKResponseReport response = new PBMsgPlayerPKResponseReport();
            // Sends the caller's accept or decline choice as a report.
            response.accept = bAccept;
            SendToServer(EDalrotecMessageId.MSG_PlayerPKResponse_Report, response);
        }

        /// <summary>
        /// Load PvP Scene ok.
        /// </summary>
        public static void SendLoadPvPSceneEnd()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("PVP:LOAD_SCENE_END", ref outMsg))
            {
                PushToServer(outMsg, false);
            }
        }

        #region Nex PvP

        /// <summary>
        /// 申请匹配响应
        /// </summary>
        public static void OnMatchPVPResponse(ref BitMemStream msg)
        {
            PBMatchPVP_Response response = msg.ReadPB<PBMatchPVP_Response>();
            if (response == null)
            {
                return;
            }
            // Maps result codes to PvPManager callbacks: -2 triggers OnReMatching and 2 triggers
            // OnAskOkSpan. Codes outside -2 to 2 are ignored.
            switch (response.ret_code)
            {
                case -2:
                    PvPManager.GetInstance().OnReMatching();
                    break;
                case -1:
                    PvPManager.GetInstance().OnOtherMatchCanceled();
                    break;
                case 0:
                    PvPManager.GetInstance().OnLateIn();
                    break;
                case 1:
                    PvPManager.GetInstance().OnAskOk();
                    break;
                case 2:
                    PvPManager.GetInstance().OnAskOkSpan();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 战场申请
        /// </summary>
        public static void SendPvPApply()
        {
            PBMsgMatchSignedUpRequest apply = new PBMsgMatchSignedUpRequest();
            // Both apply methods send counter_battle_pk as func_type. They differ only in which
            // arena name, m_EntryArenaName or m_CrossEntryArenaName, SheetManager turns into
            // func_id.
            apply.func_type = (uint)FenteDex.ECounterType.counter_battle_pk;
            apply.func_id = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(PvPManager.GetInstance().m_EntryArenaName);
            SendToServer(EDalrotecMessageId.MSG_MatchSignedUp_Request, apply);
        }

        //全服战场申请
        public static void SendAllPvPApply()
        {
            PBMsgMatchSignedUpRequest apply = new PBMsgMatchSignedUpRequest();
            apply.func_type = (uint)FenteDex.ECounterType.counter_battle_pk;
            apply.func_id = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(PvPManager.GetInstance().m_CrossEntryArenaName);
            SendToServer(EDalrotecMessageId.MSG_MatchSignedUp_Request, apply);
        }

        /// <summary>
        /// 取消战场申请
        /// </summary>
        public static void SendCancleApply()
        {
            // Uses the same func_type and name lookup as SendPvPApply, so it carries the same
            // func_id as that sign-up while m_EntryArenaName is unchanged.
            PBMsgMatchCancelRequest cancle = new PBMsgMatchCancelRequest();
            cancle.func_type = (uint)FenteDex.ECounterType.counter_battle_pk;
            cancle.func_id = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(PvPManager.GetInstance().m_EntryArenaName);
            SendToServer(EDalrotecMessageId.MSG_MatchCancel_Request, cancle);
        }

        //全部战场功能
        public static void SendAllCancleApply()
        {
            // Cross-server counterpart of SendCancleApply, paired with SendAllPvPApply through
            // m_CrossEntryArenaName.
            PBMsgMatchCancelRequest cancle = new PBMsgMatchCancelRequest();
            cancle.func_type = (uint)FenteDex.ECounterType.counter_battle_pk;
            cancle.func_id = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(PvPManager.GetInstance().m_CrossEntryArenaName);
            SendToServer(EDalrotecMessageId.MSG_MatchCancel_Request, cancle);
        }

        /// <summary>
        /// 请求个人战场击杀次数
        /// </summary>
        public static void SendGetPvPKills()
        {
            // The request is empty; the count comes back as MSG_ArenaGetPvPKills_Response, handled
            // by OnGetPvPKills.
            PBMsgArenaGetPvPKillsRequest request = new PBMsgArenaGetPvPKillsRequest();
            SendToServer(EDalrotecMessageId.MSG_ArenaGetPvPKills_Request, request);
        }

        /// <summary>
        /// 个人战场申请回复
        /// </summary>
        public static void OnPvPApply(ref BitMemStream msg)
        {
            // Same success rule as the other responses: code 1 calls PvPManager.OnAskOk, and other
            // codes are shown as message keys.
            PBMsgMatchSignedUpResponse response = msg.ReadPB<PBMsgMatchSignedUpResponse>();
            if (response == null)
            {
                return;
            }

            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            PvPManager.GetInstance().OnAskOk();
        }

        /// <summary>
        /// 进入战场倒数读秒
        /// </summary>
        public static void OnSinglePvPCountDown(ref BitMemStream msg)
        {
            PBMsgSinglePvPCountDownNotice response = msg.ReadPB<PBMsgSinglePvPCountDownNotice>();
            if (response == null)
            {
                return;
            }

            // AddEvent may return null, in which case no countdown is raised. Otherwise the event
            // carries count_down as text, so 5 becomes "5".
            ClientEvent evt = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEPvPCountDown);
            if (evt != null)
            {
                evt.SetID(Common.GameEventID.GEPvPCountDown);
                evt.AddParameter(response.count_down.ToString());
            }

        }

        //个人/全服战场类型改变
        public static void OnSinglePvPWaitingState(ref BitMemStream msg)
        {
            PBMsgSinglePvPWaitStateNotice response = msg.ReadPB<PBMsgSinglePvPWaitStateNotice>();
            if (response == null)
            {
                return;
            }
            // The event is raised with no parameters; none of the notice fields are passed on.
            ClientEvent evt = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEPVPStateChanged);

        }

        public static void OnGetPvPKills(ref BitMemStream msg)
        {
            PBMsgArenaGetPvPKillsResponse response = msg.ReadPB<PBMsgArenaGetPvPKillsResponse>();
            if (response == null)
            {
                return;
            }
            if (response.ret_code != (int)PBErrorCode.SUCCESS)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // The kill count is stored before GEBattleScoreChanged is raised, so listeners see the
            // new value. A failing ret_code returns earlier and leaves c_Kills unchanged.
            PvPManager.GetInstance().c_Kills = response.kills;
            ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEBattleScoreChanged);
        }


        #endregion


    }
}
