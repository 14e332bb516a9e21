/*
 * Binds the hold message family to handlers and sends hold requests to the server. Requests are
 * built as PBMsg objects in static helpers and passed to SendToServer. Replies are read from the
 * BitMemStream, and a reply that reads as null is ignored. When a response's ret_code is not 1,
 * its code is shown through MessageCodeMgr; otherwise the reply becomes a client event or a flag
 * on HoldManager or CInteractionManager. In the auto-shield response and notice, is_action decides
 * which flag receives is_shield.
 */
using Games.LogicObj;
using ZentaRix;
using FenteDex;
using T3Network;
using Common;

namespace T3MsgHandle
{
    public class MsgHold : MsgSuperFather
    {
        /// <summary>
        /// Seven incoming ids are bound here. The request ids are only ever sent and have no
        /// handler.
        /// </summary>
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Hold_Response, OnHoldResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Hold_Ack_Notice, OnHoldAckNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Hold_Ack_Response, OnHoldAckResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Hold_Down_Response, OnHoldDownResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Hold_Interrupt_Notice, OnHoldInterruptNotice);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Hold_AutoShield_Response, OnHoldAutoShieldResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Hold_AutoShield_Notice, OnHoldAutoShieldNotice);
        }

        public static void HoldOtherRequest(ulong charId)
        {
            PBMsgHoldRequest request = new PBMsgHoldRequest();
            request.char_id = charId;
            SendToServer(EDalrotecMessageId.MSG_Hold_Request, request);
        }

        private static void OnHoldResponse(ref BitMemStream msg)
        {
            PBMsgHoldResponse response = msg.ReadPB<PBMsgHoldResponse>();
            if (response == null)
            {
                return;
            }

            // A ret_code of 1 means success. Any other value is passed to ShowMessage as its
            // decimal text (code 5 becomes the string "5"), and no event is raised.
            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            ClientEventManager.GetInstance().AddEvent(GameEventID.GEHoldOther);
        }

        private static void OnHoldAckNotice(ref BitMemStream msg)
        {
            PBMsgHoldAckNotice response = msg.ReadPB<PBMsgHoldAckNotice>();
            if (response == null)
            {
                return;
            }

           // The whole notice is attached as the event's parameter, so listeners of GEInviteHold
           // read it from there. If AddEvent returns null, the notice goes nowhere.
           ClientEvent members = ClientEventManager.GetInstance().AddEvent(GameEventID.GEInviteHold);
           if (members != null)
           {
               members.AddParameter(response);
           }
        }

        public static void HoldAckRequest(ulong charId, bool isAgree)
        {
            PBMsgHoldAckRequest request = new PBMsgHoldAckRequest();
            request.char_id = charId;
            request.is_agree = isAgree;

            SendToServer(EDalrotecMessageId.MSG_Hold_Ack_Request, request);
        }

        private static void OnHoldAckResponse(ref BitMemStream msg)
        {
            PBMsgHoldAckResponse response = msg.ReadPB<PBMsgHoldAckResponse>();

            if (response == null)
            {
                return;
            }

            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // As with the invite notice, the full response is the event parameter. Unlike that
            // notice, it is attached only after ret_code is 1.
            ClientEvent members = ClientEventManager.GetInstance().AddEvent(GameEventID.GEInviteHoldResult);
            if (members != null)
            {
                members.AddParameter(response);
            }
        }

        public static void HoldDownRequest(EHoldDownType downType)
        {
            PBMsgHoldDownRequest request = new PBMsgHoldDownRequest();
            request.down_type = downType;

            SendToServer(EDalrotecMessageId.MSG_Hold_Down_Request, request);
        }

        public static void OnHoldDownResponse(ref BitMemStream msg)
        {
            PBMsgHoldDownResponse response = msg.ReadPB<PBMsgHoldDownResponse>();

            if (response == null)
            {
                return;
            }

            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }

            // GEHoldDown is raised with no parameter, so listeners get no data from the response.
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEHoldDown);
        }

        public static void OnHoldInterruptNotice(ref BitMemStream msg)
        {
            PBMsgHoldInterruptNotice response = msg.ReadPB<PBMsgHoldInterruptNotice>();

            if (response == null)
            {
                return;
            }

            // No ret_code check is made here; the parsed notice goes straight to HoldManager.
            HoldManager.GetInstance().HoldInterrupt(response);

        }

        /// <summary>
        /// Despite its On prefix, this sends a request. is_action is fixed to false, so a response
        /// that echoes it back takes the HoldManager branch, not the interaction ban.
        /// </summary>
        public static void OnHoldAutoShieldRequest(bool isShield)
        {
            PBMsgHoldAutoShieldRequest request = new PBMsgHoldAutoShieldRequest();
            request.is_shield = isShield;
            request.is_action = false;

            SendToServer(EDalrotecMessageId.MSG_Hold_AutoShield_Request, request);
        }
        public static void OnHoldAutoShieldResponse(ref BitMemStream msg)
        {
            PBMsgHoldAutoShieldResponse response = msg.ReadPB<PBMsgHoldAutoShieldResponse>();

            if (response == null)
            {
                return;
            }

            if (response.ret_code != 1)
            {
                MessageCodeMgr.GetInstance().ShowMessage(response.ret_code.ToString());
                return;
            }
            // is_action picks the target flag. True sets CInteractionManager.ForbidInteraction and
            // false sets HoldManager.mIsShieldHold; both take is_shield.
            if (response.is_action)
            {
                CInteractionManager.GetInstance().ForbidInteraction = response.is_shield;
            }
            else
            {
                HoldManager.GetInstance().mIsShieldHold = response.is_shield;
            }
            // The event is raised only on success and after the flag is set, so listeners already
            // see the new value.
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEHoldAutoShieldResponse);
        }
        public static void OnHoldAutoShieldNotice(ref BitMemStream msg)
        {
            PBMsgHoldAutoShieldNotice response = msg.ReadPB<PBMsgHoldAutoShieldNotice>();

            if (response == null)
            {
                return;
            }

            // Unlike the response, a notice has no ret_code to check and raises no event. It only
            // updates the flag that is_action chooses.
            if (response.is_action)
            {
                CInteractionManager.GetInstance().ForbidInteraction = response.is_shield;
            }
            else
            {
                HoldManager.GetInstance().mIsShieldHold = response.is_shield;
            }
        }
    }
}
