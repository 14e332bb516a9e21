using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// The seven-day and online-time gift activities.
    /// </summary>
    public class MsgActivity7days : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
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
