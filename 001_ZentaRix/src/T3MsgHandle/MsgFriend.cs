using Common;
using FenteDex;
using T3Network;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// Friend requests, each naming the other character by its full id (the client's PBMsg
    /// classes; the PBFriendServer ones are the friend server's own, their ids not on the wire).
    /// </summary>
    public class MsgFriend : MsgSuperFather
    {
        public override void RegisterMessageHandler()
        {
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_FriendAddFriend_Response, OnAddFriendResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_FriendAddContact_Response, OnAddFriendResponse);
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_FriendRemoveFriend_Response, OnRemoveFriendResponse);
        }

        /// <summary>
        /// Relations the server added (a friend, a black-listed player, a recent contact).
        /// </summary>
        public static void OnAddFriendResponse(ref BitMemStream msg)
        {
            PBMsgFriendAddTFriendsNotice response = msg.ReadPB<PBMsgFriendAddTFriendsNotice>();
            if (response != null)
            {
                Singleton<FriendManager>.GetInstance().AddFriends(response);
            }
        }

        public static void OnRemoveFriendResponse(ref BitMemStream msg)
        {
            PBMsgFriendRemoveTFriendsNotice response = msg.ReadPB<PBMsgFriendRemoveTFriendsNotice>();
            if (response != null)
            {
                Singleton<FriendManager>.GetInstance().RemoveFriends(response);
            }
        }

        /// <summary>
        /// Adds the character to the given list (the black list for EFriendAddType_Black).
        /// </summary>
        public static void SendAddFriend(EFriendAddType addType, ulong charId)
        {
            PBMsgFriendAddTFriendRequest pb = new PBMsgFriendAddTFriendRequest();
            pb.add_ty = addType;
            pb.char_id = charId;
            SendToServer<PBMsgFriendAddTFriendRequest>(EDalrotecMessageId.MSG_FriendAddFriend_Request, pb);
        }

        /// <summary>
        /// A friend request: the other character is asked and answers with SendAddFriendAck.
        /// </summary>
        public static void SendAddFriendWithAck(ulong charId)
        {
            SendAddFriend(EFriendAddType.EFriendAddType_Friend, charId);
        }

        /// <summary>
        /// Answers the friend request of charId.
        /// </summary>
        public static void SendAddFriendAck(ulong charId, EFriendAck ack)
        {
            PBMsgFriendAddFriendAckRequest pb = new PBMsgFriendAddFriendAckRequest();
            pb.char_id = charId;
            pb.is_agree = (int)ack;
            SendToServer<PBMsgFriendAddFriendAckRequest>(EDalrotecMessageId.MSG_FriendAddFriendAck_Request, pb);
        }

        public static void SendRemoveFriendWith(ulong charId)
        {
            PBMsgFriendRemoveFriendRequest pb = new PBMsgFriendRemoveFriendRequest();
            pb.char_id = charId;
            SendToServer<PBMsgFriendRemoveFriendRequest>(EDalrotecMessageId.MSG_FriendRemoveFriend_Request, pb);
        }

        /// <summary>
        /// Puts the character on the recent-contacts list.
        /// </summary>
        public static void SendAddContach(ulong charId)
        {
            PBMsgAddContachRequest pb = new PBMsgAddContachRequest();
            pb.char_id = charId;
            SendToServer<PBMsgAddContachRequest>(EDalrotecMessageId.MSG_FriendAddContact_Request, pb);
        }

        /// <summary>
        /// Moves a friend to the black list.
        /// </summary>
        public static void SendMoveBlack(ulong charId)
        {
            SendMoveTarget(charId, EFriendType.EFriendType_Normal, EFriendType.EFriendType_Black);
        }

        /// <summary>
        /// Takes the character off the recent-contacts list (to type 0: no list).
        /// </summary>
        public static void SendRemoveRecent(ulong charId)
        {
            PBMsgFriendMoveTargetRequest pb = new PBMsgFriendMoveTargetRequest();
            pb.char_id = charId;
            pb.from_ty = (int)EFriendType.EFriendType_Contact;
            pb.to_ty = 0;
            SendToServer<PBMsgFriendMoveTargetRequest>(EDalrotecMessageId.MSG_FriendMoveTarget_Request, pb);
        }

        private static void SendMoveTarget(ulong charId, EFriendType from, EFriendType to)
        {
            PBMsgFriendMoveTargetRequest pb = new PBMsgFriendMoveTargetRequest();
            pb.char_id = charId;
            pb.from_ty = (int)from;
            pb.to_ty = (int)to;
            SendToServer<PBMsgFriendMoveTargetRequest>(EDalrotecMessageId.MSG_FriendMoveTarget_Request, pb);
        }

        /// <summary>
        /// Asks for the chat history kept with the character.
        /// </summary>
        public static void SendChatSync(ulong charId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("FRIEND:CHAT_SYNC", ref outMsg))
            {
                outMsg.Serial(ref charId);
                PushToServer(outMsg);
            }
        }

        /// <summary>
        /// Asks for the player menu of the player entity datasetId; the reply opens the menu.
        /// </summary>
        public static void ShowMenu(uint datasetId)
        {
            MsgClient.mOutMsg.Reset();
            BitMemStream outMsg = MsgClient.mOutMsg;
            if (GenericXmlMsgHeaderManager.Instance.PushNameToStream("FRIEND:SHOW_MENU", ref outMsg))
            {
                outMsg.Serial(ref datasetId);
                PushToServer(outMsg);
            }
        }
    }
}
