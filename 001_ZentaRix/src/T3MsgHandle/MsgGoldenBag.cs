/*
 * Sends the requests for the golden bag ("元宝世界") open count and for opening one, and handles the
 * two server replies. The count reply is stored in GoldenBagManager before GEFlushGoldenBag is
 * raised, and the open reply is passed whole to GoldenBagManager.
 */
using System;
using Common;
using T3Network;
using FenteDex;
using ZentaRix;
using T3.Helper;

namespace T3MsgHandle
{
    /// <summary>
    /// 消息-元宝世界
    /// </summary>
    class MsgGoldenBag : MsgSuperFather
    {
        public MsgGoldenBag()
        {

        }

        /// <summary>
        /// 注册消息
        /// </summary>
        public override void RegisterMessageHandler()
        {
            // Only the times and use replies are registered here; the open request below is sent
            // as a generic special item-use message.
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GoldenBagTimes_Response, OnGoldenBagTimesResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GoldenBagUse_Response, OnGoldenBagUseResponse);
        }

        /// <summary>
        /// 请求开启次数
        /// </summary>
        public static void AskOpenGoldenBagTimes()
        {
            // The times request has no fields.
            PBMsgGoldenBagTimesRequest req = new PBMsgGoldenBagTimesRequest();
            SendToServer<PBMsgGoldenBagTimesRequest>(ZentaRix.EDalrotecMessageId.MSG_GoldenBagTimes_Request, req);
        }
        /// <summary>
        /// 返回开启次数
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGoldenBagTimesResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgGoldenBagTimesResponse rspCote = msg.ReadPB<PBMsgGoldenBagTimesResponse>();
            if ( rspCote != null )
            {
                UInt32 uTime = rspCote.times;
                // The count is stored before the refresh event is raised, so listeners handling
                // GEFlushGoldenBag read the new value; a reply that fails to decode changes
                // nothing and raises no event.
                FenteDex.Singleton<GoldenBagManager>.GetInstance().SetGoldenBagUseTimes(uTime);
                FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFlushGoldenBag);
            }
        }

        /// <summary>
        /// 返回开启元宝世界
        /// </summary>
        /// <param name="msg"></param>
        public static void OnGoldenBagUseResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgGoldenBagUseResponse rspCote = msg.ReadPB<PBMsgGoldenBagUseResponse>();
            // The decoded reply goes to OnMsgItemInfo without a null or ret_code check here, so
            // any checks are left to GoldenBagManager.
            FenteDex.Singleton<GoldenBagManager>.GetInstance().OnMsgItemInfo(rspCote);
        }

        /// <summary>
        /// 元宝世界开箱请求
        /// </summary>
        /// <param name="nSlot"></param>
        /// <param name="openType"></param>
        public static void GoldenBagUseRequest(int nSlot, int openType = 1)
        {
            // Opens exactly one item from the given bag slot, with logic_code fixed at 1 and
            // open_type defaulting to 1 unless the caller passes another value.
            PBMsgItemUseSpecialRequest req = new PBMsgItemUseSpecialRequest();
            req.slot = nSlot;
            req.count = 1;
            req.logic_code = 1;
            req.open_type = openType;
            SendToServer<PBMsgItemUseSpecialRequest>(ZentaRix.EDalrotecMessageId.MSG_ItemUse_Special_Request, req);
        }
    }
}
