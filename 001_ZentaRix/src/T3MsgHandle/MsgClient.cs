using T3Network;

namespace T3MsgHandle
{
    /// <summary>
    /// Client-session messages. mOutMsg is the one outgoing stream the handlers share: a sender
    /// pushes a message name and its body and sends it; NetManager.SendActionGeneric empties it.
    /// </summary>
    public class MsgClient : MsgSuperFather
    {
        public static BitMemStream mOutMsg = new BitMemStream();

        public override void RegisterMessageHandler()
        {
        }
    }
}
