/*
 * Registers no handlers, so no message is routed to this class.
 */
using T3Network;
using FenteDex;
using Client;
using Common;
using T3MsgHandle;

class MsgRedPack : MsgSuperFather
{

    public override void RegisterMessageHandler()
    {
    }
}
