using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// Player-to-player interactions (hugs and the like).
    /// </summary>
    public class MsgInteraction : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
        }

        /// <summary>
        /// on true accepts other players' interactions, false shields them.
        /// </summary>
        public static void SwitchInteraction(bool on)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("INTERACTION:SWITCH", ref outMsg))
            {
                outMsg.Serial(ref on);
                PushToServer(outMsg);
            }
        }
    }
}
