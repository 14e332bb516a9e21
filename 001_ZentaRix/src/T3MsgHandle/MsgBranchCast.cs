using FenteDex;
using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// Server lines (branches) of the current map; the answers go to ServerBranchManager.
    /// </summary>
    public class MsgBranchCast : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
            AddMessageHandler("BRANCH:LINE_NUM", OnLineNum);
            AddMessageHandler("BRANCH:NEW_LINE", OnNewLine);
        }

        /// <summary>
        /// How many lines the map has (the answer to SendToGetLineNum).
        /// </summary>
        public static void OnLineNum(ref BitMemStream msg)
        {
            Singleton<ServerBranchManager>.GetInstance().OnGetLineNum(ref msg);
        }

        /// <summary>
        /// The line the player is on now (after RequireChangeLine or on entering a map).
        /// </summary>
        public static void OnNewLine(ref BitMemStream msg)
        {
            Singleton<ServerBranchManager>.GetInstance().OnNewLine(ref msg);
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
