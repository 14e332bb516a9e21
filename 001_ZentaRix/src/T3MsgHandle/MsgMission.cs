using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// Quest progress the client reports.
    /// </summary>
    public class MsgMission : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }

        /// <summary>
        /// Reports a client event (a GameEventID, -1 for none) that quests may wait for.
        /// </summary>
        public static void SendClientEvent(int eventId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("MISSION:CLIENT_EVENT", ref outMsg))
            {
                outMsg.Serial(ref eventId);
                PushToServer(outMsg);
            }
        }
    }
}
