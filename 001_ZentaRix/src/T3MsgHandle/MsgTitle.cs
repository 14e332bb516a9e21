/*
 * Handles character-title network traffic. It binds three inbound message ids to handlers, and two
 * static overloads send the matching title-change requests. Each handler decodes a protobuf
 * payload and does nothing if decoding returns null. A return code of 1 is treated as success; any
 * other code is shown through the message code manager.
 */
namespace T3MsgHandle
{
    using Common;
    using ZentaRix;
    using FenteDex;
    using T3Network;
    using T3StringManager;

    public class MsgTitle : MsgSuperFather
    {
        public MsgTitle()
        {
        }

        /// <summary>
        /// Each response or notice id is paired with the handler method that decodes its payload.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            base.AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_Title_Change_Response, new MsgHeaderDelegate(this.OnTitleChangeResponse));
            base.AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_CharaceterTitle_Notice, new MsgHeaderDelegate(this.OnCharaceterTitleNotice));
            base.AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_ChangeCharacterTitle_Response, new MsgHeaderDelegate(this.OnChangeCharacterTitleResponse));
        }

        private void OnCharaceterTitleNotice(ref BitMemStream msg)
        {
            PBMsgTitleInfoNotice notice = msg.ReadPB<PBMsgTitleInfoNotice>();
            if (notice != null)
            {
                // Entries are forwarded one at a time in list order, so an empty list changes
                // nothing.
                for (int i = 0; i < notice.info.Count; i++)
                {
                    Singleton<TitleManager>.GetInstance().OnCharaceterTitleNotice(notice.info[i]);
                }
            }
        }

        private void OnChangeCharacterTitleResponse(ref BitMemStream msg)
        {
            PBMsgChangeTitleResponse response = msg.ReadPB<PBMsgChangeTitleResponse>();
            if (response != null)
            {
                // A failure code is shown as its decimal string, so code 5 is looked up as "5".
                // Success produces no feedback here.
                if (response.ret_code != 1)
                {
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                }
            }
        }

        public void OnTitleChangeResponse(ref BitMemStream msg)
        {
            PBTitleChangeResponse response = msg.ReadPB<PBTitleChangeResponse>();
            if (response != null)
            {
                if (response.ret_code != 1)
                {
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage(response.ret_code.ToString());
                }
                else
                {
                    // On success, the confirmation text is shown first, then the marriage title
                    // panel is closed, and only then does the title manager receive the response.
                    Singleton<MessageCodeMgr>.GetInstance().ShowMsgText(StringManagerParser.instance().GetStaticStringVal("ChangeTitle"));
                    GameUIManager.instance.CloseWindowToRollback("marry_title_panel");
                    Singleton<TitleManager>.GetInstance().OnTitleChangeResponse(response);
                }
            }
        }

        /// <summary>
        /// Overloads are chosen by argument types: this one takes (uint, EUseTitleType) and sends
        /// the character-title request id.
        /// </summary>
        public static void SendTitleChangeRequest(uint sheetid, EUseTitleType type)
        {
            PBMsgChangeTitleRequest pb = new PBMsgChangeTitleRequest();
            pb.title_sheet = sheetid;
            pb.type = type;
            MsgSuperFather.SendToServer<PBMsgChangeTitleRequest>(ZentaRix.EDalrotecMessageId.MSG_ChangeCharacterTitle_Request, pb);
        }

        /// <summary>
        /// This overload takes (int, uint) and sends the title-change request id, which is answered
        /// through OnTitleChangeResponse.
        /// </summary>
        public static void SendTitleChangeRequest(int type, uint sheetId)
        {
            PBTitleChangeRequest pb = new PBTitleChangeRequest();
            pb.title_type = type;
            pb.select_sheet = sheetId;
            MsgSuperFather.SendToServer<PBTitleChangeRequest>(ZentaRix.EDalrotecMessageId.MSG_Title_Change_Request, pb);
        }
    }
}
