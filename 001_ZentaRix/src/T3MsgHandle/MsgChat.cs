/*
 * Receives and sends chat. Incoming PBChatContent is routed by channel. Current, Team and Guild
 * messages from blacklisted senders are dropped. Rumor messages are filtered, turned into markup
 * and sent to the universe and camp windows, a horn-notice event and HornInfomationManager. System
 * messages go to both HornInfomationManager and ChatManager, and every other channel goes straight
 * to ChatManager.ReceivedChat. Outgoing chat is built as PBChatRequire or PBPrivateChat and passed
 * to SendToServer.
 */
using System;
using System.Linq;
using FenteDex;
using Common;
using T3Network;
using T3StringManager;
using UnityEngine;
using ZentaRix;
using T3Globalization;

namespace T3MsgHandle
{
    // 聊天
    public class MsgChat : MsgSuperFather
    {

        public MsgChat()
        {


        }

        /// <summary>
        /// The limit is counted in UTF-16 chars (string.Length) and only SendChannelChat checks it:
        /// 128 passes, 129 is rejected.
        /// </summary>
        const int MAX_LENGTH = 128;
        public override void RegisterMessageHandler()
        {

            // 聊天
            AddDalrotecMessageHandler(EDalrotecMessageId.MSG_Chat_Response, ImpulseChatReceivedEx);
        }



        // 收到聊天内容
        static public void ImpulseChatReceivedEx(ref BitMemStream impulse)
        {

            if (null == impulse) return;
            PBChatContent pb = impulse.ReadPB<PBChatContent>();
            if (null == pb)
            {
                Debug.LogError("NULL == pb");
                return;
            }

            uint ChannelID = pb.chat_channel;

            // Blacklist filtering applies only to these three channels and to Rumor; System and
            // all other channels pass through whoever the sender is.
            if (ChannelID == (uint)ZentaRix.EDalrotecChatChannel.Current || ChannelID == (uint)ZentaRix.EDalrotecChatChannel.Team
                || ChannelID == (uint)ZentaRix.EDalrotecChatChannel.Guild)
            {
                if (true == Singleton<FriendManager>.GetInstance().IsInBlackList(pb.sender_id))
                {
                    return;
                }
            }

            if (ChannelID == (uint)ZentaRix.EDalrotecChatChannel.Rumor)
            {
                string contentStr = StrMgrEx.GetInstance().GetStr(pb.chat_content);
                string nameStr = pb.sender_name;
                UInt64 senderID = pb.sender_id;

                if (true == Singleton<FriendManager>.GetInstance().IsInBlackList(senderID)) return;


                string[] tempStrArr = ChatManager.GetInstance().GetInvalidWords();
                if (tempStrArr != null)
                {
                    // Each listed word is replaced in array order, so an earlier replacement can
                    // create or break a match for a later entry. With a null list the content is
                    // left unchanged.
                    for (UInt32 i = 0; i < tempStrArr.Length; ++i)
                    {
                        if (contentStr.Contains(tempStrArr[i]))
                        {
                            contentStr = contentStr.Replace(tempStrArr[i], ChatManager.GetInstance().replaceStr);
                        }
                    }
                }

                // Expression parsing runs after the word filter, so it sees the filtered text.
                ExpressionManager.GetInstance().PhraseExpressions(ref contentStr);

                StringBuilderEx hornNoticeBuild = new StringBuilderEx();

                hornNoticeBuild.Length = 0;
                // There are three layouts. A vip_level of exactly 255 uses a fixed icon tag,
                // levels 1 to GetVipMaxLevel use an icon numbered by level, and any other value, 0
                // included, has no icon. Placeholders are {0} logo, {1} sender id, {2}/{3} name,
                // {4} camp text from key "SSCamp"+camp_type, {5} icon, {6} content and {7}
                // camp_type. In the no-icon form, content moves to {5} and camp_type to {6}.
                if (pb.vip_level == 255)
                {
                    string str = "[I=1,72,28]#vip:vip[/I]";
                    hornNoticeBuild.Length = 0;
                    hornNoticeBuild.AppendFormat("[S=ChnVIP]{0}[E=29,{1},{2}][S=Camp{7}]{4}[/S][S=ChtPlayer]◆{3}[/S][/E]{5}: {6}[/S]", T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_vip"),
                        senderID, nameStr, nameStr, T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCamp" + pb.camp_type), str, contentStr, pb.camp_type);
                }
                else if (pb.vip_level > 0 && pb.vip_level <= Singleton<VipManager>.GetInstance().GetVipMaxLevel())
                {
                    // For example, vip_level 3 gives "[I=1,80,32]#vip:vip3[/I]".
                    string str = string.Format("[I=1,80,32]#vip:vip{0}[/I]", pb.vip_level);
                    hornNoticeBuild.Length = 0;
                    hornNoticeBuild.AppendFormat("[S=ChnVIP]{0}[E=29,{1},{2}][S=Camp{7}]{4}[/S][S=ChtPlayer]◆{3}[/S][/E]{5}: {6}[/S]", T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_vip"),
                        senderID, nameStr, nameStr, T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCamp" + pb.camp_type), str, contentStr, pb.camp_type);
                }
                else
                {
                    hornNoticeBuild.AppendFormat("[S=ChnVIP]{0}[E=29,{1},{2}][S=Camp{6}]{4}[/S][S=ChtPlayer]◆{3}[/S][/E]: {5}[/S]", T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_vip"), senderID,
                       nameStr, nameStr, T3StringManager.StringManagerParser.instance().GetStaticStringVal("SSCamp" + pb.camp_type), contentStr, pb.camp_type);
                }


                StringBuilderEx chatInfoStr = new StringBuilderEx(32);

                chatInfoStr.Length = 0;
                // The header uses placeholders {0} sender id, {1} name, {2} team_id, {3} name, {4}
                // icon and {5} logo. In the no-icon form the logo moves to {4}.
                if (pb.vip_level == 255)
                {
                    string str = "[I=1,72,28]#vip:vip[/I]";
                    chatInfoStr.Length = 0;
                    chatInfoStr.AppendFormat("[S=ChnVIP]{5}[E=29,{0},{1},{2}][S=ChtPlayer]{3}[/S][/E]{4}[/S]", senderID.ToString(), nameStr, pb.team_id, nameStr, str, T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_vip"));
                }
                else if (pb.vip_level > 0 && pb.vip_level <= Singleton<VipManager>.GetInstance().GetVipMaxLevel())
                {
                    // The icon text is built in the same buffer and captured by ToString before
                    // Length is reset, so the header then overwrites it.
                    string str = chatInfoStr.AppendFormat("[I=1,80,32]#vip:vip{0}[/I]", pb.vip_level).ToString();
                    chatInfoStr.Length = 0;
                    chatInfoStr.AppendFormat("[S=ChnVIP]{5}[E=29,{0},{1},{2}][S=ChtPlayer]{3}[/S][/E]{4}[/S]", senderID.ToString(), nameStr, pb.team_id, nameStr, str, T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_vip"));
                }
                else
                {
                    chatInfoStr.AppendFormat("[S=ChnVIP]{4}[E=29,{0},{1},{2}][S=ChtPlayer]{3}[/S][/E][/S]", senderID.ToString(), nameStr, pb.team_id, nameStr, T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_vip"));


                }


                // The message always goes to the universe window. The next check adds a
                // camp-window copy when there is no local player or the sender's camp matches the
                // player's.
                Singleton<ChatManager>.GetInstance().SendNewChatToWindow(TChatChannel.universe, senderID, chatInfoStr.ToString(), contentStr, pb.role, pb.gender, pb.head_icon, EChatSysType.enMessage);

                UserEntity mainPlayer = Singleton<EntityManager>.GetInstance().GetUserEntity();
                if (mainPlayer == null || mainPlayer.mSSCampType == pb.camp_type)
                    Singleton<ChatManager>.GetInstance().SendNewChatToWindow(TChatChannel.camp, senderID, chatInfoStr.ToString(), contentStr, pb.role, pb.gender, pb.head_icon, EChatSysType.enMessage);

                // Parameters are added in this order: horn markup, TChatChannel.HornNotice,
                // EChatSysType.enMessage.
                ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShowChannelChanged);
                if (evt != null)
                {
                    evt.SetID(GameEventID.GEShowChannelChanged);
                    evt.AddParameter(hornNoticeBuild.ToString());
                    evt.AddParameter(TChatChannel.HornNotice);
                    evt.AddParameter(EChatSysType.enMessage);
                }



                Singleton<HornInfomationManager>.GetInstance().PushNotice(pb, false);

            }
            else if (pb.chat_channel == (uint)EDalrotecChatChannel.System)
            {


                // System messages are pushed as notices with the flag true and are then also shown
                // as normal chat.
                Singleton<HornInfomationManager>.GetInstance().PushNotice(pb,true);
                Singleton<ChatManager>.GetInstance().ReceivedChat(pb);
            }
            else
            {

                Singleton<ChatManager>.GetInstance().ReceivedChat(pb);
            }


        }

        // 发送普通聊天
        static public void SendChannelChat(byte channel, ref string content, uint slotId = 0)
        {
            // content must be non-null. Over-limit text shows CHAT_WORDS_LIMIT and nothing is
            // sent.
            if (content.Length > MAX_LENGTH)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CHAT_WORDS_LIMIT");
                return;
            }

            PBChatRequire pb = new PBChatRequire();
            pb.chat_channel = channel;
            pb.chat_content = content;
            pb.item_slot = slotId;

            SendToServer<PBChatRequire>(EDalrotecMessageId.MSG_Chat_Require, pb);
        }

        // 发送私聊
        static public void SendPrivateChat(ulong fullId, ref string content)
        {
            PBPrivateChat pb = new PBPrivateChat();
            // Only the bits of fullId from bit 24 up are kept, truncated to 32 bits. For example,
            // fullId 7·2^24+100 = 117440612 gives role_id 7.
            pb.role_id = (uint)((fullId >> 24));
            pb.chat_content = content;




            SendToServer<PBPrivateChat>(EDalrotecMessageId.MSG_Chat_Private_Require, pb);
        }

    }
}
