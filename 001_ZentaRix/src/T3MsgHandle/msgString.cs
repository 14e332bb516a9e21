/*
 * Receives server text by message name or by id and shows it as notices, messages or chat, and
 * asks the server for strings by numeric id. RegisterMessageHandler puts five name-based handlers
 * into this instance's handler list and one id-based handler on DalrotecMessageManager, so the two
 * kinds take different dispatch paths.
 */
using Client;
using FenteDex;
using T3StringManager;
using T3Network;
using Common;

namespace T3MsgHandle
{
    public class MsgString : MsgSuperFather
    {
        public MsgString()
        {
        }

        public override void RegisterMessageHandler()
        {
            AddMessageHandler("STRING_MANAGER:STRING_RESP", impulseStringResp);
            AddMessageHandler("STRING_MANAGER:PHRASE_SEND", impulsePhraseSend);

            AddMessageHandler("STRING:DYN_STRING", ImpulseDynString);
            AddMessageHandler("STRING:UCSTRING", ImpulseRecvString);
			AddMessageHandler("STRING:MSG_KEY", ImpulseMsgKey);
			AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_DynamicNotice_Response, ImpluseDynamicNotice);
        }
		private void ImpluseDynamicNotice(ref BitMemStream impulse )
		{
			// The decoded PBDynStr goes to MessageCodeMgr without a null check.
			ZentaRix.PBDynStr pDynStrData = impulse.ReadPB<ZentaRix.PBDynStr>();
			MessageCodeMgr.Instance.OnReceiveDynStr(pDynStrData);


		}
        //接受字符串处理
        public void ImpulseRecvString(ref BitMemStream impulse)
        {
            // The string is read before the flag, matching their order in the stream. Only a false
            // flag pushes the text as a notice.
            string msgContent = string.Empty;
            impulse.Serial(ref msgContent);

            bool needTran = false;
            impulse.Serial(ref needTran);

            if (needTran)
            {
            }
            else
            {
                AnnounceNoticeManagerEx.Instance.PushNotice(msgContent);
            }
        }
		public void ImpulseMsgKey(ref BitMemStream impulse)
		{
			string key = string.Empty;
			impulse.Serial(ref key);
			MessageCodeMgr.Instance.ShowMessage(key);
		}

        public void impulseStringResp(ref BitMemStream impulse)
        {
            uint keyCode = 0;
            string content = string.Empty;

            // Key code comes first and content second. Reading them in another order would
            // misalign the stream, so this must match the sender.
            impulse.Serial(ref keyCode);
            impulse.Serial(ref content);

            StringManagerClient.instance().receiveString(keyCode, content);
        }

        public void impulsePhraseSend(ref BitMemStream impulse)
        {
            StringManagerClient.instance().receiveDynString(impulse);            
        }

        public void impulseLoadCache(ref BitMemStream impulse)
        {
        }

        private void ImpulseDynString(ref BitMemStream impulse)
        {
            uint _synResult = 0;

            impulse.Serial(ref _synResult);

            ChatManager.Instance.ReceivedChat(15, _synResult);
        }

        // 向服务器请求字符串
        public static void GetStringC2S(uint stringID)
        {
            // Shares MsgClient.mOutMsg with the other senders. When the name is unknown the
            // request is dropped, and only a debug log line records it.
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;

            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("STRING_MANAGER:STRING_RQ", ref outMsg))
            {
                outMsg.Serial(ref stringID);
                PushToServer(outMsg);
            }
            else
            {
                DebugLog.Log("<CStringManagerClient::getString> unknown message name 'STRING_MANAGER:STRING_RQ'");
            }
        }
    }
}
