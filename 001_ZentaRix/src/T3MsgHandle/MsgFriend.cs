using Common;
using FenteDex;
using T3Network;
using ZentaRix;

namespace T3MsgHandle
{
    /// <summary>
    /// Friend-server requests. Each names the player (GameClient.UserRoleId) as the source and the
    /// other character's full id as the target.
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

        private static ulong SelfId
        {
            get { return GameClient.GetInstance().UserRoleId; }
        }

        /// <summary>
        /// Adds the character to the given list (the black list for EFriendAddType_Black).
        /// </summary>
        public static void SendAddFriend(EFriendAddType addType, ulong charId)
        {
            PBFriendServerAddFriendOneRequest pb = new PBFriendServerAddFriendOneRequest();
            pb.add_ty = addType;
            pb.src_char_id = SelfId;
            pb.dest_char_id = charId;
            SendToServer<PBFriendServerAddFriendOneRequest>(EDalrotecMessageId.MSG_FriendAddFriend_Request, pb);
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
            PBFriendServerAddFriendAckRequest pb = new PBFriendServerAddFriendAckRequest();
            pb.src_char_id = SelfId;
            pb.dest_char_id = charId;
            pb.is_agree = (int)ack;
            SendToServer<PBFriendServerAddFriendAckRequest>(EDalrotecMessageId.MSG_FriendAddFriendAck_Request, pb);
        }

        public static void SendRemoveFriendWith(ulong charId)
        {
            PBFriendServerRemoveFriendRequest pb = new PBFriendServerRemoveFriendRequest();
            pb.src_char_id = SelfId;
            pb.dest_char_id = charId;
            SendToServer<PBFriendServerRemoveFriendRequest>(EDalrotecMessageId.MSG_FriendRemoveFriend_Request, pb);
        }

        /// <summary>
        /// Puts the character on the recent-contacts list.
        /// </summary>
        public static void SendAddContach(ulong charId)
        {
            PBFriendServerAddContactRequest pb = new PBFriendServerAddContactRequest();
            pb.src_char_id = SelfId;
            pb.dest_char_id = charId;
            SendToServer<PBFriendServerAddContactRequest>(EDalrotecMessageId.MSG_FriendAddContact_Request, pb);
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
            PBFriendServerMoveTargetRequest pb = new PBFriendServerMoveTargetRequest();
            pb.src_char_id = SelfId;
            pb.dest_char_id = charId;
            pb.from_ty = (int)EFriendType.EFriendType_Contact;
            pb.to_ty = 0;
            SendToServer<PBFriendServerMoveTargetRequest>(EDalrotecMessageId.MSG_FriendMoveTarget_Request, pb);
        }

        private static void SendMoveTarget(ulong charId, EFriendType from, EFriendType to)
        {
            PBFriendServerMoveTargetRequest pb = new PBFriendServerMoveTargetRequest();
            pb.src_char_id = SelfId;
            pb.dest_char_id = charId;
            pb.from_ty = (int)from;
            pb.to_ty = (int)to;
            SendToServer<PBFriendServerMoveTargetRequest>(EDalrotecMessageId.MSG_FriendMoveTarget_Request, pb);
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
