/*
 * Handles character renaming. ChangeNameRequest sends the item slot and new name to the server.
 * The response handler forwards result_code to listeners as the single parameter of a
 * GEChangeNameResponse client event.
 */
using ZentaRix;
using T3Network;
using FenteDex;

namespace T3MsgHandle
{
    class MsgChangeName : MsgSuperFather
    {
        public MsgChangeName()
        { }
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_CharNameChange_Response, OnChangeNameResponse);
        }

        static public void OnChangeNameResponse(ref BitMemStream msg)
        {
            PBMsgCharNameChangeResponse rsp = msg.ReadPB<PBMsgCharNameChangeResponse>();
            if (rsp != null)
            {
                int nResultCode = rsp.result_code;
                ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEChangeNameResponse);
                // If AddEvent returns null, the result code is dropped and no other feedback is
                // given.
                if (null != clientEvent)
                {
                    clientEvent.AddParameter(nResultCode);
                }
            }
        }

        /// <summary>
        /// The name is sent without any length or character check on the client.
        /// </summary>
        static public void ChangeNameRequest(int nSlot, string sNewName)
        {
            PBMsgCharNameChangeRequest request = new PBMsgCharNameChangeRequest();
            request.item_slot = nSlot;
            request.new_name = sNewName;
            SendToServer<PBMsgCharNameChangeRequest>(EDalrotecMessageId.MSG_CharNameChange_Request, request);
        }
    }
}
