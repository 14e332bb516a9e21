/*
 * Requests and receives XinFa data. RequestXinFaInfo and RequestXinFaUpgrade send to the server,
 * and the two registered handlers decode the replies. Any result other than 1 is shown through
 * MessageCodeMgr. Successful replies go to XinFaManager: InitData for the full info, and
 * RefreshData after an upgrade.
 */
using ZentaRix;
using T3Network;
using FenteDex;

namespace T3MsgHandle
{
    public class MsgXinFa : MsgSuperFather
    {
        public MsgXinFa()
        {

        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Xinfa_Info_Response, OnXinfaInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Xinfa_Upgrade_Request, OnXinfaUpgradeResponse);
        }

        public static void RequestXinFaInfo()
        {
            PBMsgXinfaInfoRequest request = new PBMsgXinfaInfoRequest();
            SendToServer(EDalrotecMessageId.MSG_Xinfa_Info_Request, request);
        }

        void OnXinfaInfoResponse(ref BitMemStream msg)
        {
            // Each handler guards the stream, then the decoded body, then ret_code, and returns at
            // the first failure, so XinFaManager never receives a failed response.
            if(null == msg)
            {
                return;
            }

            PBMsgXinfaInfoResponse response = msg.ReadPB<PBMsgXinfaInfoResponse>();
            if(null == response)
            {
                return;
            }

            if(response.ret_code != 1)
            {
                Common.MessageCodeMgr.Instance.ShowMessage(response.ret_code.ToString());
                return;
            }

            Singleton<XinFaManager>.GetInstance().InitData(response);
        }

        public static void RequestXinFaUpgrade(uint slot)
        {
            PBMsgXinfaUpgradeRequest request = new PBMsgXinfaUpgradeRequest();
            // The caller's slot id is sent as given, and the server's reply decides success.
            request.slot_id = slot;
            SendToServer(EDalrotecMessageId.MSG_Xinfa_Upgrade_Request, request);
        }

        void OnXinfaUpgradeResponse(ref BitMemStream msg)
        {
            if(null == msg)
            {
                return;
            }
            PBMsgXinfaUpgradeResponse response = msg.ReadPB<PBMsgXinfaUpgradeResponse>();
            if(null == response)
            {
                return;
            }

            if(response.ret_code != 1)
            {
                Common.MessageCodeMgr.Instance.ShowMessage(response.ret_code.ToString());
                return;
            }

            // A successful upgrade reply is handed whole to RefreshData.
            Singleton<XinFaManager>.GetInstance().RefreshData(response);
        }
    }
}
