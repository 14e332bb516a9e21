/*
 * Drives the tower rush feature through two paths. Older requests are written by name into the
 * shared MsgClient.mOutMsg stream and pushed raw, and protocol requests are sent through
 * SendToServer. Replies on the protocol path are bound per instance, and each handler hands the
 * undecoded stream to the ShilianRushManager singleton, which does all the reading. Because the
 * handlers are instance methods, the registered delegates are tied to the MsgShilianRush object
 * that called RegisterMessageHandler.
 */
using Client;
using FenteDex;
using T3Network;
using Common;

namespace T3MsgHandle
{
    class MsgShilianRush : MsgSuperFather
    {
        public MsgShilianRush()
        {
        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_TowerRush_Response, OnTowerRushResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_TowerRushResult_Notice, OnTowerRushResultNotice);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_TowerRushState_Response, OnTowerRushStateResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_TowerRushClearCD_Response, OnTowerRushClearCDResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_TowerRushCancel_Response, OnTowerRushCancelResponse);
        }

        public static void ImpluseGetClearReuslt(ref BitMemStream impluse)
        {

        }
		public static void ImpluseGetShilianInfo(ref BitMemStream impluse)
		{

		}
        public static void ImpluseShilianRushResult(ref BitMemStream impluse)
        {


        }

		public static void StartRushShilian(byte rushWave)
		{
			// mOutMsg is one shared buffer. Reset clears what the previous send left, then the
			// name header is written and the wave byte after it, so the payload always follows the
			// header.
			MsgClient.mOutMsg.Reset();
			BitMemStream outMsg = MsgClient.mOutMsg;
			// If GenericXmlMsgHeaderManager does not know the name, PushNameToStream returns false
			// and nothing is sent, with no log and no error to the caller.
			if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("SHILIAN_RUSH:RUSH_SHILIAN", ref outMsg))
			{
				outMsg.Serial(ref rushWave);
				PushToServer(outMsg);
			}
		}
		public static void GetShilianInfo()
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream outMsg = MsgClient.mOutMsg;
			// Same name-only pattern as StartRushShilian, with no payload after the header.
			if(GenericXmlMsgHeaderManager.Instance.PushNameToStream("SHILIAN_RUSH:GET_SHILIAN_INFO", ref outMsg))
			{
				PushToServer(outMsg);
			}
		}

		public static void ClearRushTime()
		{
			MsgClient.mOutMsg.Reset();
			BitMemStream outMsg = MsgClient.mOutMsg;
			if(GenericXmlMsgHeaderManager.Instance.PushNameToStream("SHILIAN_RUSH:CLEAR_SHILIAN_TIME", ref outMsg))
			{
				PushToServer(outMsg);
			}
		}

        public static void CancelForShilianRush()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("SHILIAN_RUSH:CANCEL_SHILIAN_RUSH", ref outMsg))
            {
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Values are sent as given. The result comes back through OnTowerRushResponse and,
        /// separately, OnTowerRushResultNotice.
        /// </summary>
        public static void SendTowerRushRequest(ZentaRix.PBETowerDifficulty difficulty, int max_rush_layer)
        {
            ZentaRix.PBTowerRushRequest pb = new ZentaRix.PBTowerRushRequest();
            pb.difficulty = difficulty;
            pb.max_rush_layer = max_rush_layer;
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_TowerRush_Request, pb);
        }
        public void OnTowerRushResponse(ref BitMemStream msg)
        {
            // The stream is passed by ref and still unread, so ShilianRushManager must read it in
            // the order the server wrote it.
            ShilianRushManager.Instance.OnTowerRushResponse(ref msg);
        }
        public void OnTowerRushResultNotice(ref BitMemStream msg)
        {
            ShilianRushManager.Instance.OnTowerRushResultNotice(ref msg);
        }
        public static void SendTowerRushStateRequest()
        {
            // An empty request; the current state arrives through OnTowerRushStateResponse.
            ZentaRix.PBMsgTowerRushStateRequest pb = new ZentaRix.PBMsgTowerRushStateRequest();
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_TowerRushState_Request, pb);
        }
        public void OnTowerRushStateResponse(ref BitMemStream msg)
        {
            ShilianRushManager.Instance.OnTowerRushStateResponse(ref msg);
        }
        public static void SendTowerRushClearCDRequest()
        {
            ZentaRix.PBMsgTowerRushClearCDRequest pb = new ZentaRix.PBMsgTowerRushClearCDRequest();
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_TowerRushClearCD_Request, pb);
        }
        public void OnTowerRushClearCDResponse(ref BitMemStream msg)
        {
            ShilianRushManager.Instance.OnTowerRushClearCDResponse(ref msg);
        }
        public static void SendTowerRushCancelRequest()
        {
            // The request type PBMsgTowerRushCancalRequest is used as it stands, and the message
            // carries no fields.
            ZentaRix.PBMsgTowerRushCancalRequest pb = new ZentaRix.PBMsgTowerRushCancalRequest();
            SendToServer(ZentaRix.EDalrotecMessageId.MSG_TowerRushCancel_Request, pb);
        }
        public void OnTowerRushCancelResponse(ref BitMemStream msg)
        {
            ShilianRushManager.Instance.OnTowerRushCancelResponse(ref msg);
        }
    }
}
