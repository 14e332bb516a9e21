/*
 * Handles the VIP login gift exchange. Two static methods send an empty PBCommonNoParam body under
 * different request ids, and the registered response handler passes the decoded ok field to
 * VipManager.SendStateEvent.
 */
using UnityEngine;
using T3Network;
using ZentaRix;

namespace T3MsgHandle
{
    class MsgVip : MsgSuperFather
    {
        public MsgVip()
        {
        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_LoginGift_Response, OnLoginGiftResponse);
        }

        public static void OnLoginGiftResponse(ref BitMemStream msg)
        {
            PBLoginGiftResponse response = msg.ReadPB<PBLoginGiftResponse>();
            // A null decode is ignored, so no state event is raised for it.
            if(null != response)
            {
                FenteDex.Singleton<VipManager>.GetInstance().SendStateEvent(response.ok);
            }
        }

        public static void GainVipLoginGift()
        {
            PBCommonNoParam pb = new PBCommonNoParam();
            SendToServer(EDalrotecMessageId.MSG_GetLoginGift_Request, pb);
        }

        public static void VipLoginGiftStateRequest()
        {
            PBCommonNoParam pb = new PBCommonNoParam();
            SendToServer(EDalrotecMessageId.MSG_LoginGift_Request, pb);
        }
    }
}
