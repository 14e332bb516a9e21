/*
 * Routes mailbox traffic between the server and MailManager. RegisterMessageHandler binds the
 * mailbox response id to OnMailResponse, which decodes the protobuf body and hands it straight to
 * the MailManager singleton, while SendRequire sends a request the caller has already built.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;

namespace T3MsgHandle
{
    public class MsgMail : MsgSuperFather
    {
        public MsgMail()
            : base()
        {
        }

        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_MailBox_Response, OnMailResponse);
        }

        public static void OnMailResponse(ref T3Network.BitMemStream msg)
        {
            PBMailResponse response = msg.ReadPB<PBMailResponse>();
            Singleton<MailManager>.GetInstance().OnMailResponse(response);
        }

        public static void SendRequire(PBMailRequire pbRequire)
        {
            SendToServer<PBMailRequire>(EDalrotecMessageId.MSG_MailBox_Require, pbRequire);
        }
    }
}
