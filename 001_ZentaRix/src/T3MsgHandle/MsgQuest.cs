/*
 * Turns quest-related server replies into calls on the QuestMgrEx singleton, and sends quest,
 * teleport and phone-binding requests. RegisterMessageHandler must run before any reply arrives,
 * because it binds each reply id to a static handler on DalrotecMessageManager. Each handler
 * decodes the stream into a protocol message and forwards it. Only the teleport reply is checked
 * here, and a ret_code of 1 counts as success. All sends go through the inherited SendToServer,
 * which rebuilds one shared static message and hands it to the network manager.
 */
using Client;
using FenteDex;
using T3Network;
using Common;

namespace T3MsgHandle
{
    /// <summary>
    /// Passes quest replies from the server to QuestMgrEx and builds quest requests. Handlers are
    /// registered by message id with DalrotecMessageManager.
    /// </summary>
    public class MsgQuest : MsgSuperFather
    {
        public MsgQuest()
        {
        }

        /// <summary>
        /// Ten of the eleven reply ids carry a PBQuestChangeResponse, so the id alone decides which
        /// QuestMgrEx method reads it. An id paired with the wrong handler still decodes but
        /// reaches the wrong QuestMgrEx method.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestCanAcc_Response, OnAccQuestResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestAccepted_Response, OnAcceptedQuestResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Daily_RESPONSE, OnDailyResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestOther_Response, OnOtherQuestResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestVIP_Response, OnVIPQuestResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestCanAward_Response, OnCanQuestResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestGroup_Response, OnAccQuestGroupResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestRand_Response, OnAccQuestRandResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestGroupCanAcc_Response, OnAcceptedGroupCanResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestRandCanAcc_Response, OnAcceptedRandCanResponse);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_QuestTeleport_Response, OnPortal);
        }
    
		/// <summary>
		/// Unlike OnPortal, there is no null check here: whatever ReadPB yields is passed on
		/// unchanged, and QuestMgrEx decides what to do with it.
		/// </summary>
		public static void OnAccQuestResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnCacAccQuestResonse(pb);
		}

		public static void OnAcceptedQuestResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnAcceptedQuestResponse(pb);
		}

		public static void OnDailyResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnDailyResponse(pb);
		}

		public static void OnOtherQuestResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnOtherQuestResponse(pb);
		}

		public static void OnVIPQuestResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnVIPQuestResponse(pb);
		}

		public static void OnCanQuestResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnCanQuestResponse(pb);
		}

		public static void OnAccQuestGroupResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnAccQuestGroupResponse(pb);
		}

		public static void OnAccQuestRandResponse(ref BitMemStream msg)
		{
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnAccQuestRandResponse(pb);
		}

        public static void OnAcceptedGroupCanResponse(ref BitMemStream msg)
        {
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnAcceptedGroupCanResponse(pb);
        }

        public static void OnAcceptedRandCanResponse(ref BitMemStream msg)
        {
			ZentaRix.PBQuestChangeResponse pb = msg.ReadPB<ZentaRix.PBQuestChangeResponse>();
			QuestMgrEx.Instance.OnAcceptedRandCanResponse(pb);
        }

		/// <summary>
		/// Sends a fixed status of 1 under MSG_BindPhoneSuccess_Request. The caller supplies no
		/// data, and the true result of the inherited SendToServer is dropped.
		/// </summary>
		public static void SendPhoneBindSuccess()
		{
			ZentaRix.PBPhoneBindSuccessRequest pb = new ZentaRix.PBPhoneBindSuccessRequest();
			pb.status = 1;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_BindPhoneSuccess_Request, pb);
		}

		/// <summary>
		/// Optype defaults to 1, so SendPortal(1001) sends quest_id 1001 with op_type 1. The
		/// outcome arrives later through OnPortal.
		/// </summary>
		public static void SendPortal(uint questId, uint Optype = 1)
		{
			ZentaRix.PBQuestTeleportRequest pb = new ZentaRix.PBQuestTeleportRequest();
			pb.quest_id = questId;
			pb.op_type = Optype;
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_QuestTeleport_Request, pb);
		}

		public static void OnPortal(ref BitMemStream msg)
		{
			ZentaRix.PBQuestTeleportResponse pb = msg.ReadPB<ZentaRix.PBQuestTeleportResponse>();
			if (pb == null)
				return;

			// Any code other than 1 (CallResult.Success) is shown as text, so 45010 becomes
			// ShowMessage("45010"), and mPortalFlag keeps its previous value.
			if (pb.ret_code != 1)
			{
				MessageCodeMgr.Instance.ShowMessage(pb.ret_code.ToString());
				return;
			}
			
			// Only a successful reply sets the flag, and nothing in this class clears it.
			QuestMgrEx.Instance.mPortalFlag = true;
		}
		public static void SendQuestOtherRequest()
		{
			ZentaRix.PBQuestOtherRequest pb = new ZentaRix.PBQuestOtherRequest();
			SendToServer(ZentaRix.EDalrotecMessageId.MSG_QuestOther_Request, pb);
		}
        /// <summary>
        /// The caller chooses the message id, so one PBQuest body carrying only quest_id can be
        /// sent under any request id.
        /// </summary>
        public static void SendQuestCommitRequest(uint questId, ZentaRix.EDalrotecMessageId questDefind)
        {
            ZentaRix.PBQuest pb = new ZentaRix.PBQuest();
            pb.quest_id = questId;
            SendToServer(questDefind, pb);
        }
    }
}
