/*
 * Routes the server message "HIDEORSHOW:SERVER_RECEIEVE_FLAG" to the shared ShowSthManager
 * instance, which reads the new hide/show mask from the stream.
 */
namespace T3MsgHandle
{
    /// <summary>
    /// 需要隐藏的东西
    /// </summary>
    public class MsgShowSth : MsgSuperFather
    {
        public MsgShowSth(){}

        public override void RegisterMessageHandler()
        {            
            AddMessageHandler("HIDEORSHOW:SERVER_RECEIEVE_FLAG", ImpulseReceieveFlag);
        }

        public static void ImpulseReceieveFlag(ref T3Network.BitMemStream bms)
        {
            FenteDex.Singleton<FenteDex.ShowSthManager>.GetInstance().ReceieveFlag(ref bms);
        }
    }
}
