using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// Server lines (branches) of the current map.
    /// </summary>
    public class MsgBranchCast : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }

        public static void SendToGetLineNum()
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("BRANCH:GET_LINE_NUM", ref outMsg))
            {
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Asks to move to line (1-based; 0 is no line and is not sent).
        /// </summary>
        public static void RequireChangeLine(byte line)
        {
            if (line == 0)
                return;
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("BRANCH:CHANGE_LINE", ref outMsg))
            {
                outMsg.Serial(ref line);
                PushToServer(outMsg);
            }
        }
    }
}
