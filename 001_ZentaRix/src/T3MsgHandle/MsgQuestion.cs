/*
 * Connects the daily and wisdom quiz events to the server. Static Send methods build request
 * messages, and static handlers decode replies and notices and pass them to the QuestionManager
 * singleton. RegisterMessageHandler binds eleven incoming ids to those handlers on
 * DalrotecMessageManager, and it must run before the first reply or notice can be routed. Requests
 * carry the activity id, and answer requests also carry the question index and the chosen answer
 * id, so the server can match an answer to a question. No handler checks or changes the decoded
 * message; QuestionManager interprets it, including any error codes.
 */
namespace T3MsgHandle
{
    using FenteDex;
    using T3Network;

    public class MsgQuestion : MsgSuperFather
    {
        public MsgQuestion()
        {
        }

        /// <summary>
        /// Some ids ending in _Response answer a Send method of this class. The _Notice ids have no
        /// matching request here, so their handlers can run whenever the server pushes one after
        /// registration.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventDailyQuestInform_Response, OnReceiveDailyQuestInform_Response);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventDailyQuestAnswer_Response, OnReceiveDailyQuestAnswer_Response);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomQuestInform_Response, OnReceiveWisdomQuestInformResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomQuestInfo_Notice, OnReceiveWisdomQuestInfoNotice);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomQuestStat_Notice, OnReceiveWisdomQuestStatNotice);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomQuestResult_Notice, OnReceiveWisdomQuestResultNotice);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomQuestActEnd_Notice, OnReceiveWisdomQuestActEndNotice);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomFirstAnswer_Response, OnReceiveWisdomFirstAnswerResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomSecondAnswer_Response, OnReceiveWisdomSecondAnswerResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventWisdomCancel_Response, OnReceiveWisdomCancelResponse);
            AddDalrotecMessageHandler(ZentaRix.EDalrotecMessageId.MSG_EventQuestRealRankList_Notice, OnReceiveRankData);
        }

        /// <summary>
        /// Asks for the daily quiz state of activity actID. The reply comes back through
        /// OnReceiveDailyQuestInform_Response.
        /// </summary>
        public static void SendDailyQuestInform_Request(int actID)
        {
            ZentaRix.PBEvtDailyQuestInfo_Request request = new ZentaRix.PBEvtDailyQuestInfo_Request {
                act_id = actID
            };
            MsgSuperFather.SendToServer<ZentaRix.PBEvtDailyQuestInfo_Request>(ZentaRix.EDalrotecMessageId.MSG_EventDailyQuestInform_Request, request);
        }

        /// <summary>
        /// questIndex and answer_id are sent as given, with no range check on the client. For
        /// example, (7, 2, 3) asks the server to record answer 3 for question 2 of activity 7.
        /// </summary>
        public static void SendDailyQuestAnswer_Request(int actID, int questIndex, int answer_id)
        {
            ZentaRix.PBEvtDailyQuestAnswer_Request request = new ZentaRix.PBEvtDailyQuestAnswer_Request {
                act_id = actID,
                quest_index = questIndex,
                answer_id = answer_id
            };
            MsgSuperFather.SendToServer<ZentaRix.PBEvtDailyQuestAnswer_Request>(ZentaRix.EDalrotecMessageId.MSG_EventDailyQuestAnswer_Request, request);
        }

        /// <summary>
        /// This is the wisdom quiz counterpart of SendDailyQuestInform_Request. Its reply arrives
        /// through OnReceiveWisdomQuestInformResponse, while the question, stat and result notices
        /// arrive separately.
        /// </summary>
        public static void SendWisdomQuestInformRequest(int actID)
        {
            ZentaRix.PBEvtWisdomQuestInfo_Request request = new ZentaRix.PBEvtWisdomQuestInfo_Request {
                act_id = actID
            };
            MsgSuperFather.SendToServer<ZentaRix.PBEvtWisdomQuestInfo_Request>(ZentaRix.EDalrotecMessageId.MSG_EventWisdomQuestInform_Request, request);
        }

        /// <summary>
        /// The first and second answer requests carry the same three fields and differ only in
        /// message id, so the id alone tells the server which answer round this is.
        /// </summary>
        public static void SendWisdomFirstAnswerRequest(int actID, int questIndex, int answerID)
        {
            ZentaRix.PBEvtWisdomFirstAnswer_Request request = new ZentaRix.PBEvtWisdomFirstAnswer_Request {
                act_id = actID,
                quest_index = questIndex,
                answer_id = answerID
            };
            MsgSuperFather.SendToServer<ZentaRix.PBEvtWisdomFirstAnswer_Request>(ZentaRix.EDalrotecMessageId.MSG_EventWisdomFirstAnswer_Request, request);
        }

        public static void SendWisDomSecondeAnswerRequest(int actID, int questIndex, int answerID)
        {
            ZentaRix.PBEvtWisdomSecondAnswer_Request request = new ZentaRix.PBEvtWisdomSecondAnswer_Request {
                act_id = actID,
                quest_index = questIndex,
                answer_id = answerID
            };
            MsgSuperFather.SendToServer<ZentaRix.PBEvtWisdomSecondAnswer_Request>(ZentaRix.EDalrotecMessageId.MSG_EventWisdomSecondAnswer_Request, request);
        }

        /// <summary>
        /// Carries no fields; the request id alone asks for the cancel, and the reply goes to
        /// OnReceiveWisdomCancelResponse.
        /// </summary>
        public static void SendWisdomCancelRequest()
        {
            ZentaRix.PBEvtWisdomCancel_Request message = new ZentaRix.PBEvtWisdomCancel_Request();
            MsgSuperFather.SendToServer<ZentaRix.PBEvtWisdomCancel_Request>(ZentaRix.EDalrotecMessageId.MSG_EventWisdomCancel_Request, message);
        }

        /// <summary>
        /// Each handler below follows one pattern: decode the type registered for its id, then
        /// forward it to the matching QuestionManager method. The type read must match what the
        /// server sent for that id.
        /// </summary>
        public static void OnReceiveDailyQuestInform_Response(ref BitMemStream msg)
        {
            ZentaRix.PBEvtDailyQuestInfo_Response response = msg.ReadPB<ZentaRix.PBEvtDailyQuestInfo_Response>();
            QuestionManager.Instance.OnPBEvtDailyQuestInfoResponse(response);
        }

        public static void OnReceiveDailyQuestAnswer_Response(ref BitMemStream msg)
        {
            ZentaRix.PBEvtDailyQuestAnswer_Response response = msg.ReadPB<ZentaRix.PBEvtDailyQuestAnswer_Response>();
            QuestionManager.Instance.OnPBEvtDailyQuestAnswerResponse(response);
        }

        public static void OnReceiveWisdomQuestInformResponse(ref BitMemStream msg)
        {
            ZentaRix.PBEvtWisdomQuestInfo_Response response = msg.ReadPB<ZentaRix.PBEvtWisdomQuestInfo_Response>();
            QuestionManager.Instance.OnReceiveWisdomQuestInformResponse(response);
        }

        /// <summary>
        /// Notices like this one may arrive with no preceding request from this client.
        /// </summary>
        public static void OnReceiveWisdomQuestInfoNotice(ref BitMemStream msg)
        {
            ZentaRix.PBEvtWisdomQuestInfo_Notice response = msg.ReadPB<ZentaRix.PBEvtWisdomQuestInfo_Notice>();
            QuestionManager.Instance.OnReceiveWisdomQuestInfoNotice(response);
        }

        public static void OnReceiveWisdomQuestStatNotice(ref BitMemStream msg)
        {
            ZentaRix.PBEvtWisdomQuestStat_Notice response = msg.ReadPB<ZentaRix.PBEvtWisdomQuestStat_Notice>();
            QuestionManager.Instance.OnReceiveWisdomQuestStatNotice(response);
        }

        public static void OnReceiveWisdomQuestResultNotice(ref BitMemStream msg)
        {
            ZentaRix.PBEvtWisdomQuestResult_Notice response = msg.ReadPB<ZentaRix.PBEvtWisdomQuestResult_Notice>();
            QuestionManager.Instance.OnReceiveWisdomQuestResultNotice(response);
        }

        public static void OnReceiveWisdomQuestActEndNotice(ref BitMemStream msg)
        {
            // The decoded type is PBEvtWisdomQuestEnd_Notice while the id says ActEnd; the
            // registered id is what routes the message here.
            ZentaRix.PBEvtWisdomQuestEnd_Notice response = msg.ReadPB<ZentaRix.PBEvtWisdomQuestEnd_Notice>();
            QuestionManager.Instance.OnReceiveWisdomQuestActEndNotice(response);
        }

        public static void OnReceiveWisdomFirstAnswerResponse(ref BitMemStream msg)
        {
            ZentaRix.PBEvtWisdomFirstAnswer_Response response = msg.ReadPB<ZentaRix.PBEvtWisdomFirstAnswer_Response>();
            QuestionManager.Instance.OnReceiveWisdomFirstAnswerResponse(response);
        }

        public static void OnReceiveWisdomSecondAnswerResponse(ref BitMemStream msg)
        {
            ZentaRix.PBEvtWisdomSecondAnswer_Response response = msg.ReadPB<ZentaRix.PBEvtWisdomSecondAnswer_Response>();
            QuestionManager.Instance.OnReceiveWisdomSecondAnswerResponse(response);
        }

        public static void OnReceiveWisdomCancelResponse(ref BitMemStream msg)
        {
            ZentaRix.PBEvtWisdomCancel_Response response = msg.ReadPB<ZentaRix.PBEvtWisdomCancel_Response>();
            QuestionManager.Instance.OnReceiveWisdomCancelResponse(response);
        }

        /// <summary>
        /// Rank list notices have no matching request in this class and come only from the server.
        /// </summary>
        public static void OnReceiveRankData(ref BitMemStream msg)
        {
            ZentaRix.PBEvtQuestRealRankList_Notice response = msg.ReadPB<ZentaRix.PBEvtQuestRealRankList_Notice>();
            QuestionManager.Instance.OnReceiveRankData(response);
        }
    }
}
