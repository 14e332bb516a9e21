/*
 * Carries the job-change, camp-transfer and equipment-transfer exchanges between client code and
 * the server. RegisterMessageHandler binds each response or notice id to a handler. The static
 * Send/Ask methods build a protobuf request and pass it to SendToServer, and the matching handler
 * later decodes the reply with ReadPB. Handlers that check ret_code treat 1 as success and hand
 * the payload to CJobManager, CCampManager or the client event queue. No state is kept in this
 * class; results are stored in those singletons.
 */
using FenteDex;
using T3Network;
using ZentaRix;
using Common;
using UnityEngine;
using T3Globalization;

namespace T3MsgHandle
{
    class MsgChangeJob : MsgSuperFather
    {
        public MsgChangeJob()
        {

        }

        /// <summary>
        /// The camp-transfer handlers below are instance methods while the others are static, so
        /// both kinds are accepted here. A reply whose id is not bound here never reaches this
        /// class.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // 换职
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ChangeJob_Response, OnChangeJobResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ChangeJob_Query_Response, OnChangeJobQueryResponse);

            // 转职
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CheckTransCamp_Response, OnCheckTransCampResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_ReadyTransCamp_Response, OnReadyTransCampResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TransCampSingle_Response, OnTransCampSingleResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TransCampLeader_Response, OnTransCampLeaderResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TransCampMember_Notice, OnTransCampWaitMemberNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_TransCampSuccess_Notice, OnTransCampSuccessNotice);
            // 	血脉继承
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EquipTrans_Response, OnEquipTransResponse);

            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_EquipTrans_Cost_Response, OnEquipTransCostResponse);





            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CharSignalDataNotice, OnCharSignalNotice);
        }

        #region 换职

        /// <summary>
        /// Role, gender and clothing id are sent unchecked, so the ret_code in OnChangeJobResponse
        /// is the only validation this class sees.
        /// </summary>
        static public void AskChangeJob(int selectedRole, int selectedSex, int clothId)
        {
            PBChangeJobRequest pbChangeJoc = new PBChangeJobRequest();
            pbChangeJoc.role = selectedRole;
            pbChangeJoc.gender = selectedSex;
            pbChangeJoc.color = clothId;

            SendToServer<PBChangeJobRequest>(EDalrotecMessageId.MSG_ChangeJob_Request, pbChangeJoc);
        }

        static public void OnChangeJobResponse(ref BitMemStream msg)
        {

            PBChangeJobResponse pbChangeJoc = msg.ReadPB<PBChangeJobResponse>();
            if (pbChangeJoc == null) return;

            // Success raises GEChangeJob without adding any parameters from the response.
            if (pbChangeJoc.ret_code == 1)
            {
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChangeJob);
            }
            else
            {
                // A failure code is passed as its decimal text; for example ret_code 12 becomes
                // ShowMessage("12").
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(pbChangeJoc.ret_code.ToString());
            }
        }

        #endregion

        #region 换绑定角色

        /// <summary>
        /// Only the target role is sent. On success, OnChangeJobQueryResponse passes the whole
        /// response to CJobManager.InitChangeBack.
        /// </summary>
        static public void SendChangeJobQueryRequest(int dstrole)
        {
            PBMsgChangeJobQueryRequest pbChangeJoc = new PBMsgChangeJobQueryRequest();
            pbChangeJoc.dst_role = dstrole;

            SendToServer<PBMsgChangeJobQueryRequest>(EDalrotecMessageId.MSG_ChangeJob_Query_Request, pbChangeJoc);
        }

        static public void OnChangeJobQueryResponse(ref BitMemStream msg)
        {
            PBMsgChangeJobQueryResponse pbChangeJoc = msg.ReadPB<PBMsgChangeJobQueryResponse>();
            if (pbChangeJoc == null) return;

            if (pbChangeJoc.ret_code == 1)
            {
                Singleton<CJobManager>.GetInstance().InitChangeBack(pbChangeJoc);
                
            }
            else
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(pbChangeJoc.ret_code.ToString());
            }

        }

        #endregion


        #region 转职
        /// <summary>
        /// Unlike the job handlers, a ret_code other than 1 is dropped with no message. On success
        /// the camp list is stored before the panel is shown.
        /// </summary>
        void OnCheckTransCampResponse(ref BitMemStream strm)
        {
            PBMsgCheckTransCampResponse msg = strm.ReadPB<PBMsgCheckTransCampResponse>();
            if (msg == null)
            {
                return;
            }
            if (msg.ret_code == 1)
            {
                Singleton<CCampManager>.GetInstance().SetCampInfoList(msg.camp_list);
                GameUIManager.instance.ShowWindow("changecamp_panel");
            }
          
        }
        /// <summary>
        /// On success this opens the confirmation dialog for dest_camp_id; failures are ignored.
        /// </summary>
        void OnReadyTransCampResponse(ref BitMemStream strm)
        {
            PBMsgReadyTransCampResponse msg = strm.ReadPB<PBMsgReadyTransCampResponse>();
            if (msg == null)
            {
                return;
            }
            if (msg.ret_code == 1)
            {
                Singleton<CCampManager>.GetInstance().ShowReadyDialog(msg.dest_camp_id);
            }
        }
        void OnTransCampSingleResponse(ref BitMemStream strm)
        {
        }
        void OnTransCampLeaderResponse(ref BitMemStream strm)
        {
        }
        void OnTransCampWaitMemberNotice(ref BitMemStream strm)
        {
            PBMsgTransCampMemberNotice msg = strm.ReadPB<PBMsgTransCampMemberNotice>();
            if (msg == null)
            {
                return;
            }
            // Only camp ids from 1 to CURRENT_CAMP_COUNT pass, so with a count of 3 a dest_camp of
            // 0 or 4 is ignored. wait_second is cast to int for ShowWaitTime.
            if ((msg.dest_camp > 0) && (msg.dest_camp <= Singleton<CCampManager>.GetInstance().CURRENT_CAMP_COUNT))
            {
                Singleton<CCampManager>.GetInstance().ShowWaitTime((int)msg.wait_second, msg.parter_name, msg.dest_camp);
            }
        }
        /// <summary>
        /// There is no ret_code check: any notice that decodes raises GEChangeCampSuccess, with no
        /// parameters added.
        /// </summary>
        void OnTransCampSuccessNotice(ref BitMemStream strm)
        {
            PBMsgTransCampSuccessNotice msg = strm.ReadPB<PBMsgTransCampSuccessNotice>();
            if (msg == null)
            {
                return;
            }
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChangeCampSuccess);
        }

        /// <summary>
        /// This starts the transfer flow. The reply goes to OnCheckTransCampResponse, which stores
        /// the camp list and opens changecamp_panel.
        /// </summary>
        static public void SendTransCampCheck()
        {
            PBMsgCheckTransCampRequest req = new PBMsgCheckTransCampRequest();
            SendToServer<PBMsgCheckTransCampRequest>(EDalrotecMessageId.MSG_CheckTransCamp_Request, req);
        }
        /// <summary>
        /// dest_camp_id is sent unchecked; the answer comes back through OnReadyTransCampResponse.
        /// </summary>
        static public void SendTransCampReadyRequest(int campid)
        {
            PBMsgReadyTransCampRequest req = new PBMsgReadyTransCampRequest();
            req.dest_camp_id = campid;
            SendToServer<PBMsgReadyTransCampRequest>(EDalrotecMessageId.MSG_ReadyTransCamp_Request, req);
        }
        /// <summary>
        /// The solo and leader requests below carry the same field and differ only in message type
        /// and id.
        /// </summary>
        static public void SendTransCampSingleRequest(int campid)
        {
            PBMsgTransCampSingleRequest req = new PBMsgTransCampSingleRequest();
            req.dest_camp_id = campid;
            SendToServer<PBMsgTransCampSingleRequest>(EDalrotecMessageId.MSG_TransCampSingle_Request, req);
        }
        static public void SendTransCampLeaderRequest(int campid)
        {
            PBMsgTransCampLeaderRequest req = new PBMsgTransCampLeaderRequest();
            req.dest_camp_id = campid;
            SendToServer<PBMsgTransCampLeaderRequest>(EDalrotecMessageId.MSG_TransCampLeader_Request, req);
        }
        /// <summary>
        /// Cancel and agree carry no fields; only the message id tells them apart.
        /// </summary>
        static public void SendTransCampMemberCancelRequest()
        {
            PBMsgTransMemberCancelRequest req = new PBMsgTransMemberCancelRequest();
            SendToServer<PBMsgTransMemberCancelRequest>(EDalrotecMessageId.MSG_TransMemberCancel_Request, req);
        }
        static public void SendTransCampMemberAgreeRequest()
        {
            PBMsgTransMemberOkRequest req = new PBMsgTransMemberOkRequest();
            SendToServer<PBMsgTransMemberOkRequest>(EDalrotecMessageId.MSG_TransMemberOk_Request, req);
        }
        #endregion

        #region 血脉继承
        /// <summary>
        /// The slot and isInherit flag are sent together. On success, OnEquipTransResponse passes
        /// the full response to CJobManager.ChangeEquipSuccess.
        /// </summary>
        static public void SendEquipTransRequest(PBMsgSlot pbSlot, bool isInherit)
        {
            PBMsgEquipTransRequest pbChangeJoc = new PBMsgEquipTransRequest();
            pbChangeJoc.legacy_slot = pbSlot;
            pbChangeJoc.is_inherit = isInherit;

            SendToServer<PBMsgEquipTransRequest>(EDalrotecMessageId.MSG_EquipTrans_Request, pbChangeJoc);
        }

        static public void OnEquipTransResponse(ref BitMemStream msg)
        {
            PBMsgEquipTransResponse pbChangeJoc = msg.ReadPB<PBMsgEquipTransResponse>();
            if (pbChangeJoc == null) return;

            if (pbChangeJoc.ret_code == 1)
            {
                Singleton<CJobManager>.GetInstance().ChangeEquipSuccess(pbChangeJoc);
            }
            else
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(pbChangeJoc.ret_code.ToString());
            }
        }

        /// <summary>
        /// Asks the server for the cost of transferring this slot; the result reaches
        /// CJobManager.ChangeEquipCost.
        /// </summary>
        static public void SendEquipTransCostRequest(PBMsgSlot slot)
        {
            PBMsgEquipTransCostRequest pbChangeJoc = new PBMsgEquipTransCostRequest();
            pbChangeJoc.legacy_slot = slot;

            SendToServer<PBMsgEquipTransCostRequest>(EDalrotecMessageId.MSG_EquipTrans_Cost_Request, pbChangeJoc);
        }
        static public void OnEquipTransCostResponse(ref BitMemStream msg)
        {
            PBMsgEquipTransCostResponse pbChangeJoc = msg.ReadPB<PBMsgEquipTransCostResponse>();
            if (pbChangeJoc == null) return;

            if (pbChangeJoc.ret_code == 1)
            {
                Singleton<CJobManager>.GetInstance().ChangeEquipCost(pbChangeJoc);
            }
            else
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(pbChangeJoc.ret_code.ToString());
            }
        }

        #endregion
        #region pb通知
        /// <summary>
        /// Copies two values from a server notice, with no ret_code involved: is_change_role goes
        /// into CJobManager.IsChangeJob, and the number of days from last_quit_time to now goes
        /// into CBubbleSpeakManager.OfflineDays.
        /// </summary>
        static public void OnCharSignalNotice(ref BitMemStream msg)
        {
            PBMsgCharSignalNotice pbMessage = msg.ReadPB<PBMsgCharSignalNotice>();
            if (pbMessage == null) return;

            Singleton<CJobManager>.GetInstance().IsChangeJob = pbMessage.is_change_role;

            // 天数
            uint day = ClientRTextSupport.GetDaysFromNow(pbMessage.last_quit_time);
            Singleton<CBubbleSpeakManager>.GetInstance().OfflineDays = day;

        }
        #endregion

    }
}
