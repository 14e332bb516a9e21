using FenteDex;
using T3Network;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// The seven-day (new server) activity and the online-time gifts: the server's notices and
    /// answers go to Activity7DaysManager.
    /// </summary>
    public class MsgActivity7days : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewserverActivityCfg_Notice, OnActivityCfgNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewserverActivityState_Notice, OnActivityStateNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewserverActivity_Response, OnActivityAwardResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_NewserverShopDiscountBuy_Response, OnShopDiscountBuyResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_OnlineGiftsRewardStatus_Notice, OnOnlineGiftsStatusNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_GetOnlineGifts_Response, OnGetOnlineGiftsResponse);
        }

        /// <summary>
        /// Claims the reward of the seven-day task (day, id); the answer comes as
        /// MSG_NewserverActivity_Response.
        /// </summary>
        public static void SendActivityAwardRequest(int day, int id)
        {
            PBMsgNewserverActivityRequest pb = new PBMsgNewserverActivityRequest();
            pb.day = day;
            pb.id = id;
            SendToServer<PBMsgNewserverActivityRequest>(EDalrotecMessageId.MSG_NewserverActivity_Request, pb);
        }

        public static void OnActivityCfgNotice(ref BitMemStream msg)
        {
            PBMsgNewservreActivityCfgNotice pb = msg.ReadPB<PBMsgNewservreActivityCfgNotice>();
            Singleton<Activity7DaysManager>.GetInstance().ActivityCfgDataResolve(pb);
        }

        /// <summary>
        /// The manager's state update needs a notice, so an unreadable one is dropped here.
        /// </summary>
        public static void OnActivityStateNotice(ref BitMemStream msg)
        {
            PBMsgNewserverActivityStateNotice pb = msg.ReadPB<PBMsgNewserverActivityStateNotice>();
            if (pb == null)
                return;
            Singleton<Activity7DaysManager>.GetInstance().UpdateActivityState(pb);
        }

        /// <summary>
        /// A failed claim (ret_code other than 1) shows its code and leaves the day's state alone.
        /// </summary>
        public static void OnActivityAwardResponse(ref BitMemStream msg)
        {
            PBMsgNewserverActivityResponse pb = msg.ReadPB<PBMsgNewserverActivityResponse>();
            if (pb == null || ShowErrorCode(pb.ret_code))
                return;
            Singleton<Activity7DaysManager>.GetInstance().ActivityAwardResponse(pb);
        }

        public static void OnShopDiscountBuyResponse(ref BitMemStream msg)
        {
            PBMsgNewserverShopDiscountBuyResponse pb = msg.ReadPB<PBMsgNewserverShopDiscountBuyResponse>();
            if (pb == null || ShowErrorCode(pb.ret_code))
                return;
            Singleton<Activity7DaysManager>.GetInstance().ActivityAwardResponse(pb);
        }

        public static void OnOnlineGiftsStatusNotice(ref BitMemStream msg)
        {
            PBMsgOnlineGiftsRewardStatusNotice pb = msg.ReadPB<PBMsgOnlineGiftsRewardStatusNotice>();
            if (pb == null)
                return;
            Singleton<Activity7DaysManager>.GetInstance().OnlineDataNotice(pb.status_info);
        }

        /// <summary>
        /// Only a failure needs the answer: the gift states come with the status notice.
        /// </summary>
        public static void OnGetOnlineGiftsResponse(ref BitMemStream msg)
        {
            PBMsgGetOnlineGiftsResponse pb = msg.ReadPB<PBMsgGetOnlineGiftsResponse>();
            if (pb != null)
                ShowErrorCode(pb.ret_code);
        }

        // Success shows nothing; any other code is shown and true is returned.
        private static bool ShowErrorCode(int code)
        {
            if (code == T3ErrorDefine.ERROR_SUCCESS)
                return false;
            Common.MessageCodeMgr.Instance.ShowMessage(code.ToString());
            return true;
        }

        /// <summary>
        /// Claims gift index of the online-time activity actId.
        /// </summary>
        public static void SendGetOnlineGiftsRequest(uint actId, uint index)
        {
            PBMsgGetOnlineGiftsRequest pb = new PBMsgGetOnlineGiftsRequest();
            pb.act_id = actId;
            pb.index = index;
            SendToServer<PBMsgGetOnlineGiftsRequest>(EDalrotecMessageId.MSG_GetOnlineGifts_Request, pb);
        }
    }
}
