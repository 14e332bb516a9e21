/*
 * Drives the XiuXian flow over four request and response pairs: info, cooldown reset, XueWei
 * level-up and DuJie. Each static Send method builds a request and calls SendToServer. The
 * matching instance handler decodes the reply, returns on null, treats any ret_code other than 1
 * as a failure, and otherwise forwards the relevant fields to XiuxianManager. The info reply has
 * no code check and hands over its info field directly.
 */
using ZentaRix;
using T3Network;
using FenteDex;

namespace T3MsgHandle
{
    class MsgXiuxian : MsgSuperFather
    {
        public MsgXiuxian()
        {
        }

        public override void RegisterMessageHandler()
        {
            // The handlers are instance methods bound through this, so they belong to the
            // MsgXiuxian instance on which RegisterMessageHandler runs.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_XiuXianInfo_Response, this.XiuxianInfoResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_XiuXianResetCD_Response, this.XiuxianResetCDResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_XueWeiUp_Response, this.XiuxianXueweiUpResponse); 
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DuJie_Response, XiuxianDujieResponse); 
        }

        public static void SendXiuxianInfoRequest()
        {
            PBMsgXiuXianInfoRequest xiuxianInfoEnterMessage = new PBMsgXiuXianInfoRequest();
            SendToServer(EDalrotecMessageId.MSG_XiuXianInfo_Request, xiuxianInfoEnterMessage);
        }

        public void XiuxianInfoResponse(ref BitMemStream impulse)
        {
            PBMsgXiuXianInfoResponse message = impulse.ReadPB<PBMsgXiuXianInfoResponse>();
            if (null == message)
            {
                return;
            }
            // Only the info member of the reply reaches the manager.
            Singleton<XiuxianManager>.GetInstance().XiuxianInfoRes(message.info);
        }

        public static void SendXiuxianResetCDRequest()
        {
            PBMsgXiuXianResetCDRequest resetCDenterMessage = new PBMsgXiuXianResetCDRequest();
            SendToServer(EDalrotecMessageId.MSG_XiuXianResetCD_Request, resetCDenterMessage);
        }

        public void XiuxianResetCDResponse(ref BitMemStream impulse)
        {
            PBMsgXiuXianResetCDResponse message = impulse.ReadPB<PBMsgXiuXianResetCDResponse>();
            if (null == message)
            {
                return;
            }
            if (message.ret_code != 1)
            {
                Common.MessageCodeMgr.Instance.ShowMessage(message.ret_code.ToString());
                return;
            }

            // A successful reset carries no data; the manager is only told that it happened.
            Singleton<XiuxianManager>.GetInstance().XiuxianResetCDResponse();
        }

        public static void SendXueweiUpRequest(int channelSheetID)
        {
            PBMsgXueWeiUpRequest xueweiUpEnterMessage = new PBMsgXueWeiUpRequest();
            // The caller's channelSheetID is sent in jing_mai_index.
            xueweiUpEnterMessage.jing_mai_index = channelSheetID;
            SendToServer(EDalrotecMessageId.MSG_XueWeiUp_Request, xueweiUpEnterMessage);
        }

        public void XiuxianXueweiUpResponse(ref BitMemStream impulse)
        {
            PBMsgXueWeiUpResponse message = impulse.ReadPB<PBMsgXueWeiUpResponse>();
            if (null == message)
            {
                return;
            }
            if (message.ret_code != 1)
            {
                // For a VIP card user, any failure code opens the reset-cooldown confirmation
                // instead of the error text. For example, a code of 5 shows that prompt to a VIP
                // user and the plain message to anyone else.
                if (Singleton<XiuxianManager>.GetInstance().IsVipCardUser())
                {
                    Singleton<XiuxianManager>.GetInstance().ShowVipResetCDAffirm();
                }
                else
                {
                    Common.MessageCodeMgr.Instance.ShowMessage(message.ret_code.ToString());
                }
                return;
            }

            // On success the new cooldown time and jing_mai state are passed together, so the
            // manager updates both in one call.
            Singleton<XiuxianManager>.GetInstance().XiuxianPointLevelUpResponse(message.cd_time, message.jing_mai);
        }

        public static void SendXiuDujieRequest()
        {
            PBMsgDuJieReqeust dujieReqMessage = new PBMsgDuJieReqeust();
            SendToServer(EDalrotecMessageId.MSG_DuJie_Request, dujieReqMessage);
        }

        public void XiuxianDujieResponse(ref BitMemStream impulse)
        {
            PBMsgDuJieResponse message = impulse.ReadPB<PBMsgDuJieResponse>();
            if (null == message)
            {
                return;
            }
            if (message.ret_code != 1)
            {
                // A failed DuJie reply is shown as text only; unlike the XueWei level-up, no VIP
                // prompt is offered.
                Common.MessageCodeMgr.Instance.ShowMessage(message.ret_code.ToString());
                return;
            }

            Singleton<XiuxianManager>.GetInstance().XiuxianDujieResponse(message.info);
        }
    }
}
