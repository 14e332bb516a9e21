/*
 * Keeps the MeridianManager singleton in step with the server's Xiuzhen data. Two static methods
 * send either an info request or an upgrade request, and three instance handlers bound in
 * RegisterMessageHandler decode the replies with ReadPB. The notice and a successful upgrade
 * response write data into MeridianManager, while any ret_code other than 1 is shown to the player
 * through MessageCodeMgr.
 */
using UnityEngine;
using ZentaRix;
using Net;
using FenteDex;
using Common;


namespace T3MsgHandle
{
    public class MsgMeridian : MsgSuperFather
    {
        public MsgMeridian()
            : base()
        {

        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Xiuzhen_Info_Response, OnMeridianInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Xiuzhen_Upgrade_Response, OnMeridianUpgradeResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Xiuzhen_Info_Notice, OnMeridianInfoNotice);
        }

        /// <summary>
        /// Unlike the two responses, the notice has no ret_code gate: the list and total battle
        /// score are applied whenever decoding yields a result.
        /// </summary>
        void OnMeridianInfoNotice(ref T3Network.BitMemStream msg)
        { 
            if ( msg == null ) return;

            PBMsgXiuzhenInfoNotice response = msg.ReadPB<PBMsgXiuzhenInfoNotice>();
            if(response == null) return;
            Singleton<MeridianManager>.GetInstance().SetMeridianData(response.mai_item_list, response.total_battle_score);
            return;
        }

        void OnMeridianInfoResponse(ref T3Network.BitMemStream msg)
        { 
            if ( msg == null ) return;

            PBMsgXiuzhenInfoResponse response = msg.ReadPB<PBMsgXiuzhenInfoResponse>();
            if (response == null) return;
            // Any code other than 1 goes to ShowMessage as its decimal string, so 5 becomes "5";
            // code 1 returns without touching MeridianManager.
            if (response.ret_code != 1)
            { 
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            return;
        }

        void OnMeridianUpgradeResponse(ref T3Network.BitMemStream msg)
        {
            if (msg == null) return;
            PBMsgXiuzhenUpgradeResponse response = msg.ReadPB<PBMsgXiuzhenUpgradeResponse>();
            if (response == null) return;
            if (response.ret_code != 1)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // Only ret_code 1 reaches this line, and the full response is handed over for
            // MeridianManager to read.
            Singleton<MeridianManager>.GetInstance().RefreshMeridianData(response);
        }

        public static void RequestMeridianInfo()
        {
            PBMsgXiuzhenInfoRequest pbMsg = new PBMsgXiuzhenInfoRequest();
            SendToServer<PBMsgXiuzhenInfoRequest>(EDalrotecMessageId.MSG_Xiuzhen_Info_Request, pbMsg);
        }

        /// <summary>
        /// The three arguments are copied unchanged into mai_id, chong_id and xue_id in that order;
        /// the client does not check their range.
        /// </summary>
        public static void SendUpgradeMeridianRequest(uint type, uint page, uint slot)
        {
            PBMsgXiuzhenUpgradeRequest pbMsg = new PBMsgXiuzhenUpgradeRequest();
            pbMsg.mai_id = type;
            pbMsg.chong_id = page;
            pbMsg.xue_id = slot;
            SendToServer<PBMsgXiuzhenUpgradeRequest>(EDalrotecMessageId.MSG_Xiuzhen_Upgrade_Request, pbMsg);
           
        }
    }
}
