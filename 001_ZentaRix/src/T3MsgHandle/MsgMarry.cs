/*
 * Carries the client side of the marriage, negotiated divorce, forced divorce and marriage march
 * exchanges. Static Send methods build a protobuf request, fill at most one field from their
 * argument, and pass it to SendToServer under the matching request id, while
 * RegisterMessageHandler binds fourteen response and notice ids to the On handlers. Each handler
 * decodes its body with ReadPB and returns early on null, and most then act only when ret_code is
 * 1. Results go to the MarryManager singleton, GameUIManager windows or PetEmotionManager, and
 * marry_panel is opened only after MarryManager already holds the partner data.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;

namespace T3MsgHandle
{
    public class MsgMarry : MsgSuperFather
    {
        public MsgMarry()
            : base()
        {
        }

        /// <summary>
        /// The leader-ack flows register both a Response id and a Notice id with different
        /// handlers: the Response handlers close or ignore UI, while the Notice handlers pass
        /// parter_info on to MarryManager.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marriage_Ready_Response, OnMarryReadyResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marry_LeaderAck_Response, OnMarryLeaderAckResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marry_LeaderAck_Notice, OnMarryLeaderAckNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marry_MemberAck_Response, OnMarryMemberAckResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marry_MemberCancel_Response, OnMarryMemberCancelResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DivorceDeal_LeaderAck_Response, OnDivorceDealLeaderAckResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DivorceDeal_LeaderAck_Notice, OnDivorceDealLeaderAckNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DivorceDeal_MemberAck_Response, OnDivorceDealMemberAckResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DivorceDeal_MemberCancel_Response, OnDivorceDealMemberCancelResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_DivorceForce_Response, OnForceDivorceResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marriage_Info_Notice, OnMarryInfoNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marriage_Success_Notice, OnMarrySuccessNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marriage_March_Response, OnMarriageMarchResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Marriage_MarchReady_Response, OnMarriageMarchReadyResponse);
        }

        /// <summary>
        /// OnMarryReadyResponse switches on the response's own event_type, not on any value kept
        /// here, so no client state ties this request to its reply.
        /// </summary>
        public static void SendMarryReadyRequest(PBMarryReadyType ReadyType)
        {
            // 发送的消息
            PBMsgMarryReadyRequest pbMsg = new PBMsgMarryReadyRequest();
            pbMsg.event_type = ReadyType;
            SendToServer<PBMsgMarryReadyRequest>(EDalrotecMessageId.MSG_Marriage_Ready_Request, pbMsg);
        }

        public static void OnMarryReadyResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgMarryReadyResponse response = msg.ReadPB<PBMsgMarryReadyResponse>();
            if (null == response)
            {
                return;
            }

            // Only ret_code 1 opens a panel; any other code returns silently with no message
            // shown.
            if (response.ret_code == 1)
            {
                switch (response.event_type)
                { 
                    case PBMarryReadyType.enMarry:
                        // Partner data is stored before the window opens so marry_panel can read
                        // it from MarryManager; the two divorce panels get no data from this
                        // message.
                        Singleton<MarryManager>.GetInstance().mParterInfo = response.parter_info;
                        GameUIManager.instance.ShowWindow("marry_panel", true, null);
                        break;
                    case PBMarryReadyType.enDealDivorce:
                        GameUIManager.instance.ShowWindow("deal_divorce_panel", true, null);
                        break;
                    case PBMarryReadyType.enForceDivorce:
                        GameUIManager.instance.ShowWindow("force_divorce_panel", true, null);
                        break;
                    // An unrecognised ready type opens no window.
                    default:
                        break;
                }
            }
        }

        public static void SendMarryLeaderAckRequest()
        {
            // The request carries no fields, so the message id is all that distinguishes it.
            PBMsgMarryLeaderAckRequest pbMsg = new PBMsgMarryLeaderAckRequest();
            SendToServer<PBMsgMarryLeaderAckRequest>(EDalrotecMessageId.MSG_Marry_LeaderAck_Request, pbMsg);
        }

        public static void OnMarryLeaderAckResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgMarryLeaderAckResponse response = msg.ReadPB<PBMsgMarryLeaderAckResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
                // On 1 the marry_panel opened by the ready response is closed through
                // CloseWindowToRollback.
                GameUIManager.instance.CloseWindowToRollback("marry_panel");
            }
        }

        public static void OnMarryLeaderAckNotice(ref T3Network.BitMemStream msg)
        {
            PBMsgMarryLeaderAckNotice response = msg.ReadPB<PBMsgMarryLeaderAckNotice>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
                // Partner info from this notice goes to WaitLeaderAckNotice rather than into
                // mParterInfo, and this path opens no window itself.
                Singleton<MarryManager>.GetInstance().WaitLeaderAckNotice(response.parter_info);
            }
        }

        /// <summary>
        /// Member ack and cancel requests, like the divorce-deal ones below, send empty bodies
        /// under their own ids.
        /// </summary>
        public static void SendMarryMemberAckRequest()
        {
            PBMsgMarryMemberAckRequest pbMsg = new PBMsgMarryMemberAckRequest();
            SendToServer<PBMsgMarryMemberAckRequest>(EDalrotecMessageId.MSG_Marry_MemberAck_Request, pbMsg);
        }

        public static void OnMarryMemberAckResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgMarryMemberAckResponse response = msg.ReadPB<PBMsgMarryMemberAckResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {

            }
        }

        public static void SendMarryMemberCancelRequest()
        {
            PBMsgMarryMemberCancelRequest pbMsg = new PBMsgMarryMemberCancelRequest();
            SendToServer<PBMsgMarryMemberCancelRequest>(EDalrotecMessageId.MSG_Marry_MemberCancel_Request, pbMsg);
        }

        public static void OnMarryMemberCancelResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgMarryMemberCancelResponse response = msg.ReadPB<PBMsgMarryMemberCancelResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
            }
        }

        /// <summary>
        /// The divorce-deal requests mirror the marry leader and member requests one for one,
        /// differing only in message id.
        /// </summary>
        public static void SendDivorceDealLeaderAckRequest()
        {
            PBMsgDivorceDealLeaderAckRequest pbMsg = new PBMsgDivorceDealLeaderAckRequest();
            SendToServer<PBMsgDivorceDealLeaderAckRequest>(EDalrotecMessageId.MSG_DivorceDeal_LeaderAck_Request, pbMsg);
        }

        public static void OnDivorceDealLeaderAckResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgDivorceDealLeaderAckResponse response = msg.ReadPB<PBMsgDivorceDealLeaderAckResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
            }
        }

        public static void OnDivorceDealLeaderAckNotice(ref T3Network.BitMemStream msg)
        {
            PBMsgDivorceDealLeaderAckNotice response = msg.ReadPB<PBMsgDivorceDealLeaderAckNotice>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
                // Mirrors OnMarryLeaderAckNotice for the divorce-deal flow, handing parter_info to
                // WaitDivorceDealLeaderAckNotice.
                Singleton<MarryManager>.GetInstance().WaitDivorceDealLeaderAckNotice(response.parter_info);
            }
        }

        public static void SendDivorceDealMemberAckRequest()
        {
            PBMsgDivorceDealMemberAckRequest pbMsg = new PBMsgDivorceDealMemberAckRequest();
            SendToServer<PBMsgDivorceDealMemberAckRequest>(EDalrotecMessageId.MSG_DivorceDeal_MemberAck_Request, pbMsg);
        }

        public static void OnDivorceDealMemberAckResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgDivorceDealMemberAckResponse response = msg.ReadPB<PBMsgDivorceDealMemberAckResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
            }
        }

        public static void SendDivorceDealMemberCancelRequest()
        {
            PBMsgDivorceDealMemberCancelRequest pbMsg = new PBMsgDivorceDealMemberCancelRequest();
            SendToServer<PBMsgDivorceDealMemberCancelRequest>(EDalrotecMessageId.MSG_DivorceDeal_MemberCancel_Request, pbMsg);
        }

        public static void OnDivorceDealMemberCancelResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgDivorceDealMemberCancelResponse response = msg.ReadPB<PBMsgDivorceDealMemberCancelResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
            }
        }

        /// <summary>
        /// Forced divorce has a single request and response pair, with no leader and member ack
        /// split as in the negotiated flow.
        /// </summary>
        public static void SendForceDivorceRequest()
        {
            PBMsgForceDivorceRequest pbMsg = new PBMsgForceDivorceRequest();
            SendToServer<PBMsgForceDivorceRequest>(EDalrotecMessageId.MSG_DivorceForce_Request, pbMsg);
        }

        public static void OnForceDivorceResponse(ref T3Network.BitMemStream msg)
        {
            PBMsgForceDivorceResponse response = msg.ReadPB<PBMsgForceDivorceResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
            }
        }

        /// <summary>
        /// There is no ret_code check here: every non-null info notice is passed whole to
        /// UpdataMarryInfo.
        /// </summary>
        public static void OnMarryInfoNotice(ref T3Network.BitMemStream msg)
        {
            PBMsgMarriageInfoNotice response = msg.ReadPB<PBMsgMarriageInfoNotice>();
            if (null == response)
            {
                return;
            }

            Singleton<MarryManager>.GetInstance().UpdataMarryInfo(response);
        }

        public static void OnMarrySuccessNotice(ref T3Network.BitMemStream msg)
        {
            PBMsgMarriageSuccessNotice response = msg.ReadPB<PBMsgMarriageSuccessNotice>();
            if (null == response)
            {
                return;
            }

            // No field of the notice is read; a non-null result alone triggers the Marry bubble,
            // with null as the extra argument.
            Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.Marry, null);
        }

        /// <summary>
        /// march_type carries the caller's PBMarriageMarchType; the march and march-ready requests
        /// set the same field but go out under different ids.
        /// </summary>
        public static void SendMarriageMarchRequest(PBMarriageMarchType type)
        {
            PBMarriageMarchRequest pbMsg = new PBMarriageMarchRequest();
            pbMsg.march_type = type;
            SendToServer<PBMarriageMarchRequest>(EDalrotecMessageId.MSG_Marriage_March_Request, pbMsg);
        }

        public static void OnMarriageMarchResponse(ref T3Network.BitMemStream msg)
        {
            PBMarriageMarchResponse response = msg.ReadPB<PBMarriageMarchResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
            }
        }

        /// <summary>
        /// Same march type as the march request, sent under the march-ready id; its response is the
        /// one that reaches MarryManager.
        /// </summary>
        public static void SendMarriageMarchReadyRequest(PBMarriageMarchType type)
        {
            PBMarriageMarchReadyRequest pbMsg = new PBMarriageMarchReadyRequest();
            pbMsg.march_type = type;
            SendToServer<PBMarriageMarchReadyRequest>(EDalrotecMessageId.MSG_Marriage_MarchReady_Request, pbMsg);
        }

        public static void OnMarriageMarchReadyResponse(ref T3Network.BitMemStream msg)
        {
            PBMarriageMarchReadyResponse response = msg.ReadPB<PBMarriageMarchReadyResponse>();
            if (null == response)
            {
                return;
            }

            if (response.ret_code == 1)
            {
                // The whole response goes to MarryMarchCost only on ret_code 1; other codes leave
                // MarryManager untouched here.
                Singleton<MarryManager>.GetInstance().MarryMarchCost(response);
            }
        }
    }
}
