/*
 * Turns chat traffic into the text shown in the chat window and in the per-channel history used by
 * other UI. Incoming messages come in two ways: protobuf content goes straight to processContent,
 * and id-only messages are queued and later resolved in Update once their strings arrive.
 * processContent builds the sender header and handles channels that need special routing. It then
 * feeds RefreshNewChat / SendNewChatToWindow, which fill the ChatInfo rows, and RefreshChat, which
 * fills the formatted string lines; both raise client events for the UI. On the way out,
 * SendChannelChat applies per-channel cooldowns, local commands, face and rich-text filters, and
 * pet, item and mall link rewriting before sending. Channel on/off settings, the invalid-word list
 * and the auto-play voice queue are also kept here.
 */
using System;
using System.Collections.Generic;
using Common;
using ZentaRix;
using INVENTORY;
using TInventory = INVENTORY.TInventory;
using T3StringManager;
using System.Text;
using T3Sheets;
using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// Several methods reach their own fields through Singleton&lt;ChatManager&gt;.GetInstance()
    /// rather than this, so they assume the object they run on is the singleton instance.
    /// </summary>
    internal class ChatManager : Singleton<ChatManager>
    {
        /// <summary>
        /// One row of the chat window history for a channel; rows pushed out of a full channel list
        /// are recycled through Reset rather than reallocated.
        /// </summary>
        public class ChatInfo
        {
            public TChatChannel channel;
            public ulong fullId;
            public string name;
            public string content;
            public int role;
            public int gender;
            public string headIcon;
            public EChatSysType type;
            /// <summary>
            /// Red bag id carried with the row, passed through from RefreshChatInfo or set to 0.
            /// </summary>
            public ulong redId;
            /// <summary>
            /// Time value from CountDownManager.GetTimeNow for non-private channels, or 0 for
            /// private chat rows built by RefreshNewChat.
            /// </summary>
            public uint timeDiff;

            public ChatInfo(TChatChannel channel, ulong fullId, string name, string content, int role, int gender,
                string headIcon, EChatSysType type, ulong redId, uint timeDiff)
            {
                Reset(channel, fullId, name, content, role, gender, headIcon, type, redId, timeDiff);
            }

            /// <summary>
            /// Assigns every field, so a recycled row keeps nothing from the message it held
            /// before.
            /// </summary>
            public void Reset(TChatChannel channel, ulong fullId, string name, string content, int role, int gender,
                string headIcon, EChatSysType type, ulong redId, uint timeDiff)
            {
                this.channel = channel;
                this.fullId = fullId;
                this.name = name;
                this.content = content;
                this.role = role;
                this.gender = gender;
                this.headIcon = headIcon;
                this.type = type;
                this.redId = redId;
                this.timeDiff = timeDiff;
            }
        }

        /// <summary>
        /// Item link template: {0} role id, {1} inventory type, {2} slot and {4} gateway id go
        /// inside the tag, while {3} (the item name rich text) is the visible text between the
        /// tags.
        /// </summary>
        private const string ItLinkSty = "[E=42,{0},{1},{2},{4}]{3}[/E]";

        /// <summary>
        /// Pet link template: {0} user entity id, {1} pet entity id and {3} gateway id go inside
        /// the tag, and {2} (the pet name rich text) is the visible text.
        /// </summary>
        private const string petLinkSty = "[E=42,{0},{1},{3}]{2}[/E]";

        /// <summary>
        /// Mall link template: {0} is the raw token found between '&amp;' marks and {1} is the
        /// display name ConsignManager returned for it.
        /// </summary>
        private const string mallLinkSty = "[E=913,{0}]{1}[/E]";

        //rpc推送的聊天请求
        private List<CChatMsg> mChatMsg = new List<CChatMsg>();
        /// <summary>
        /// Pool of spent CChatMsg objects; Update clears and returns processed messages here, and
        /// CreateChatMsg takes from the front before allocating.
        /// </summary>
        private List<CChatMsg> mFreeChatMsg = new List<CChatMsg>();
        /// <summary>
        /// Cap on rows kept per channel in both mChatLists and mChatInfoList; the constructor
        /// replaces this default with the configured value.
        /// </summary>
        private byte         MaxLinePerChannel = 30;

        /// <summary>
        /// Callback raised by Reset after all histories are cleared, so an attached UI can drop
        /// what it shows.
        /// </summary>
        public VoidDelegate mUIClear = null;

        /// <summary>
        /// Shared scratch builder for headers and formatted lines; processContent, RefreshNewChat
        /// and RefreshChat each empty it before use, so its contents are only valid until the next
        /// of these calls.
        /// </summary>
        private StringBuilderEx mStrBuilder = new StringBuilderEx(32);

        /// <summary>
        /// Scratch builder for outgoing link rewriting; TransItemLink and TransMallItemLink set its
        /// length to 0 before building.
        /// </summary>
        private StringBuilderEx mItLKStrBuilder = new StringBuilderEx(512);

        /// <summary>
        /// Formatted string history, one list per client channel index, created in the constructor.
        /// </summary>
        private List<string>[] mChatLists  = new List<string>[(int)TChatChannel.clientChannelCount];
        /// <summary>
        /// Time.time of the last send per channel, indexed by channel byte. Each starts at minus a
        /// speak interval, so a first send already looks that interval old.
        /// </summary>
        private float[]        mLastSpeechTime = new float[15]
        {
            -xyjClient.Setting.SpeakInternal,-xyjClient.Setting.SpeakInternal,-xyjClient.Setting.SpeakInternal,-xyjClient.Setting.SpeakInternal,
            -xyjClient.Setting.SpeakInternal,-xyjClient.Setting.SpeakInternalTwo,-xyjClient.Setting.SpeakInternal,-xyjClient.Setting.SpeakInternalTwo,
            -xyjClient.Setting.SpeakInternalTwo,-xyjClient.Setting.SpeakInternalTwo,-xyjClient.Setting.SpeakInternalTwo,-xyjClient.Setting.SpeakInternalTwo,
            -xyjClient.Setting.SpeakInternalTwo,-xyjClient.Setting.SpeakInternalTwo,-xyjClient.Setting.SpeakInternalTwo,
        };

        /// <summary>
        /// Minimum seconds between sends per channel index; entries from the ChannelCD setting
        /// overwrite these in the constructor.
        /// </summary>
        private float[] mMinDeltaTime = new float[15]
        {
            0f,0f,0f,0f,0f,xyjClient.Setting.SpeakInternal,0f,xyjClient.Setting.SpeakInternal,
            0f,0f,0f,0f,0f,0f,0f
        };

        /// <summary>
        /// Time lock stamped on the next GEShowChannelChanged event; RefreshChat advances it to
        /// space out successive chat lines.
        /// </summary>
        private float          mLastHudShowTime = 0f;
        /// <summary>
        /// Characters FilterRichText replaces with mFilterReplaceSymbol in outgoing text.
        /// </summary>
        private char[]         mFilterCharList = new char[] { '[', ']', '[', ']' };
        private char           mFilterReplaceSymbol = '*';
        /// <summary>
        /// Marker counted by FilterFace to limit how many faces one message carries.
        /// </summary>
        private char           mFilterFaceSymbol = '#';
        public string          ChannelOpenSetKey => xyjClient.Setting.ChannelOpenSetKey;

        /// <summary>
        /// Channel the chat panel should open on; clientChannelCount stands for no particular
        /// channel.
        /// </summary>
        private TChatChannel mUIChatChannel = TChatChannel.camp;
        /// <summary>
        /// Flag read by GetIsGuide; while it is true, ShowChatWindow leaves mUIChatChannel
        /// unchanged.
        /// </summary>
        private bool IsGuild = false;

        public ChatManager()
        {
            // Replaces the field-initialized 15-entry list with 11 entries indexed by channel;
            // with auto-play voice enabled, indices 2 and 3 start checked. AutoPlayVoice ignores
            // channels at or beyond the list length.
            if (xyjClient.Setting.mIsOpenAutoPlayVoice)
            {
                mCheckBox = new List<bool>(11)
                {
                    false, false, true, true,
                    false, false, false, false,
                    false, false, false
                };
            }
            else
            {
                mCheckBox = new List<bool>(11)
                {
                    false, false, false, false,
                    false, false, false, false,
                    false, false, false
                };
            }

            // mChatInfoList is declared further down, but field initializers run before this
            // constructor body, so the array already exists here.
            for (int i = 0; i < (int)TChatChannel.clientChannelCount; i++)
            {
                mChatLists[i] = new List<string>();
                mChatInfoList[i] = new List<ChatInfo>();
            }

            // The configured value is cast to byte, so anything above 255 wraps (300 becomes 44).
            MaxLinePerChannel = (byte)xyjClient.Setting.Chat.ChatMaxLinePerChannel;
            try
            {
                // ChannelCD is a ';'-separated list of seconds matched by position to channel
                // indexes, for example "0;0;3" sets channel 2 to 3 seconds. A field that fails to
                // parse sets its slot to 0. More than 15 fields throws on the array index, and the
                // catch logs it after the earlier slots are already set.
                string[] cdArray = xyjClient.Setting.ChannelCD.Split(new char[] { ';' });
                for (int i = 0; i < cdArray.Length; i++)
                {
                    float.TryParse(cdArray[i], out mMinDeltaTime[i]);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
        }

        public void Init()
        {
            // Registers Load to receive the invalid chat words file, and clears the chosen UI
            // channel when the user goes back to login.
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadLangFunction(ELangConfigID.eLCInvalidWords,
                "invalid_chat_words", Load);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEReturnLogin, OnUserReturnLogin);
        }

        /// <summary>
        /// Empties the queued and pooled messages and every channel history, then notifies the UI
        /// through mUIClear.
        /// </summary>
        public void Reset()
        {
            mChatMsg.Clear();
            mFreeChatMsg.Clear();
            for (int i = 0; i < (int)TChatChannel.clientChannelCount; i++)
            {
                mChatLists[i].Clear();
                mChatInfoList[i].Clear();
            }
            if (mUIClear != null)
            {
                mUIClear();
            }

            // Also resets the HUD counter, the cached chat string and the last chat time; a zero
            // mLastChatTime turns off time separators in SendNewChatToWindow.
            mHUDCount = 0;

            mChatCacheStr = string.Empty;
            mLastChatTime = 0;
        }

        public void ShowChatWindow(TChatChannel channel, List<string> args = null)
        {
            // clientChannelCount is accepted alongside the valid channels, so the window can be
            // opened without a specific channel after ResetUIChatChannel.
            if (IsChannelValid(channel) || channel == TChatChannel.clientChannelCount)
            {
                // While the guide flag is set, the requested channel is not stored, so the stored
                // channel is what stays selected.
                if (!GetIsGuide())
                {
                    mUIChatChannel = channel;
                }
                switch (channel)
                {
                    case TChatChannel.guild:
                        GameUIManager.instance.ShowWindow("chat_panel", true, args);
                        break;
                    case TChatChannel.universe:
                        GameUIManager.instance.ShowWindow("chat_panel", true, args);
                        break;
                    case TChatChannel.team:
                        GameUIManager.instance.ShowWindow("chat_panel", true, args);
                        break;
                    default:
                        GameUIManager.instance.ShowWindow("chat_panel", true, args);
                        break;
                }
            }
        }

        public TChatChannel GetUIChatChannel()
        {
            return mUIChatChannel;
        }

        public void SetUIChatChannel(TChatChannel channel)
        {
            mUIChatChannel = channel;
        }

        public bool GetIsGuide()
        {
            return IsGuild;
        }

        public void SetIsGuide(bool value = false)
        {
            IsGuild = value;
        }

        public void ResetUIChatChannel()
        {
            mUIChatChannel = TChatChannel.clientChannelCount;
        }

        /// <summary>
        /// Only these eight channels can be chosen as the window's channel; channels such as system
        /// or privateChat return false.
        /// </summary>
        public bool IsChannelValid(TChatChannel channel)
        {
            if (channel == TChatChannel.synthetical ||
                 channel == TChatChannel.universe ||
                 channel == TChatChannel.guild ||
                 channel == TChatChannel.team ||
                 channel == TChatChannel.activity ||
                 channel == TChatChannel.callFriend ||
                 channel == TChatChannel.camp ||
                 channel == TChatChannel.spanhorn)
            {
                return true;
            }
            return false;
        }
        public List<ChatInfo> GetChatInfoList(TChatChannel channel)
        {
            int index = (int)channel;
            // An index outside the history array returns null instead of throwing, so callers must
            // check for null.
            if (mChatInfoList == null || index < 0 || index >= mChatInfoList.Length)
                return null;

            return mChatInfoList[index];
        }

        public void ReceivedChat(byte channel, uint contentId)
        {
            // Without a user entity there is no camp to stamp on the message, so the message is
            // dropped.
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null)
            {
                return;
            }

            // Queues a message with only a channel and a phrase id, with no speaker or name id.
            // Update resolves the phrase through the string manager later and then processes it.
            CChatMsg chatMsg = CreateChatMsg(0, 0, 0, channel, contentId, null, userEntity.mSSCampType, 0, 0);
            mChatMsg.Add(chatMsg);
        }

        public void ReceivedChat(PBChatContent chatContent)
        {
            if (chatContent == null)
            {
                return;
            }

            // The content id is resolved immediately through StrMgrEx, and VIP level and team id
            // are narrowed to byte and ushort to fit processContent.
            processContent(chatContent.gateway_id, chatContent.sender_id, chatContent.sender_name,
                (byte) chatContent.chat_channel, Singleton<StrMgrEx>.GetInstance().GetStr(chatContent.chat_content),
                (byte) chatContent.vip_level, (ushort) chatContent.team_id, chatContent.camp_type, chatContent.role,
                chatContent.gender, chatContent.guild_title, chatContent.head_icon, chatContent);
        }

        private CChatMsg CreateChatMsg(uint getWayId, ulong speakerId, uint senderNameId, byte channel, uint phraseID, string content, int campType, byte vipLvl = 0,
            ushort teamId = 0, string headico = "")
        {
            CChatMsg chatMessage = null;
            // Reuses the oldest pooled message when there is one; every field is overwritten
            // below, so nothing from its last use carries over.
            if (mFreeChatMsg.Count != 0)
            {
                chatMessage = mFreeChatMsg[0];
                mFreeChatMsg.RemoveAt(0);
            }
            else
            {
                chatMessage = new CChatMsg();
            }
            // Kept as a guard; callers receive null if no message object could be obtained.
            if (chatMessage == null)
            {
                return null;
            }
            chatMessage.CharId = speakerId;
            chatMessage.SenderNameId = senderNameId;
            chatMessage.Channel = channel;
            chatMessage.PhraseId = phraseID;
            chatMessage.Content = content;
            chatMessage.VipLevel = vipLvl;
            chatMessage.TeamId = teamId;
            chatMessage.campType = campType;
            chatMessage.headIcon = headico;
            chatMessage.GetwayId = getWayId;
            return chatMessage;
        }

        public void processContent(uint getwayId, UInt64 speakerId, string senderName, byte channel, string content, byte vipLvl,
            ushort teamId, int campType, int role = -1, int gender = -1, uint guildTitle = 2, string headicon = "", PBChatContent chatContent = null)
        {
            // Voice markers are queued from the raw content before any formatting, for every
            // channel including private chat.
            AutoPlayVoice((TChatChannel)channel, content);
            string HUDName = string.Empty;
            // Keeps the name as received; the private chat route hands this unshortened name to
            // FriendChatManager, while senderName is later replaced by the formatted header.
            string HUDSenderName = senderName;
            if (!string.IsNullOrEmpty(senderName))
            {
                // Cuts the name at the first '$', so "Ann$7" becomes "Ann".
                getShortSenderName(ref senderName);
                string strCamp = string.Empty;
                // The camp string is only filled for these channels; for the others strCamp stays
                // empty and the header formats get an empty argument.
                if (channel == (byte)TChatChannel.universe || channel == (byte)TChatChannel.camp ||
                     channel == (byte)TChatChannel.guild || channel == (byte)TChatChannel.team ||
                     channel == (byte)TChatChannel.activity)
                    strCamp = ClientCommon.GetCurCammpStr(campType);
                string shotServerName = string.Empty;
                // A sender from a different gateway gets a short server name. An empty server name
                // selects the SameServer format keys below, and a non-empty one selects the
                // cross-server keys.
                if (getwayId != Singleton<ServiceManager>.GetInstance().ActiveGatewayID)
                {
                    shotServerName = Singleton<ServiceManager>.GetInstance().GetShortServerNameByGWID((int)getwayId);
                }
                // The shared builder is emptied here because the header built below is read back
                // into senderName after the branches.
                mStrBuilder.Remove(0, mStrBuilder.Length);
                string strFormat = string.Empty;
                // VIP level 255 gets its own fixed icon markup instead of the numbered icon used
                // by the next branch. The shared format receives speaker id, name, team id, camp
                // string, name again, icon, server name and gateway id as arguments 0 to 7.
                if (vipLvl == 255)
                {
                    strFormat = string.IsNullOrEmpty(shotServerName) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormatSameServer") :
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormat");
                    mStrBuilder.AppendFormat(strFormat, speakerId, senderName, teamId, strCamp, senderName, "[I=1,72,28]#vip:vip[/I]",
                        shotServerName, getwayId);
                    // For guild, team and activity the HUD name uses separate format keys whose
                    // argument list leaves out the camp string, so its placeholder numbers differ
                    // from the main header.
                    if (channel == (byte)TChatChannel.guild || channel == (byte)TChatChannel.team || channel == (byte)TChatChannel.activity)
                    {
                        strFormat = string.IsNullOrEmpty(shotServerName) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormatGuildOrCampSameServer") :
                                                                                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormatGuildOrCamp");
                        HUDName = string.Format(strFormat, speakerId, senderName, teamId, senderName,
                            "[I=1,72,28]#vip:vip[/I]", shotServerName, getwayId);
                    }
                    else
                        HUDName = mStrBuilder.ToString();
                }
                else if (vipLvl > 0 &&
                         vipLvl <= Singleton<VipManager>.GetInstance().GetVipMaxLevel())
                {
                    // The builder first renders the numbered VIP icon (level 3 gives "#vip:vip3"
                    // inside the icon tag), copies it out, and is then cleared so the header can
                    // be built in the same builder.
                    string vipShowStr = mStrBuilder.AppendFormat
                    (
                        "[I=1,80,32]#vip:vip{0}[/I]",
                        vipLvl
                    ).ToString();
                    // Required because AppendFormat would otherwise append the header after the
                    // icon text still in the builder.
                    mStrBuilder.Remove(0, mStrBuilder.Length);
                    strFormat = string.IsNullOrEmpty(shotServerName) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormatSameServer") :
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormat");
                    mStrBuilder.AppendFormat(strFormat, speakerId, senderName, teamId, strCamp, senderName, vipShowStr,
                        shotServerName, getwayId);
                    if (channel == (byte)TChatChannel.guild || channel == (byte)TChatChannel.team || channel == (byte)TChatChannel.activity)
                    {
                        strFormat = string.IsNullOrEmpty(shotServerName) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormatGuildOrCampSameServer") :
                                                                                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatVipFormatGuildOrCamp");
                        HUDName = string.Format(strFormat, speakerId, senderName, teamId, senderName, vipShowStr, shotServerName, getwayId);
                    }
                    else
                        HUDName = mStrBuilder.ToString();
                }
                else
                {
                    // Senders with VIP level 0 or above the maximum fall here; these formats have
                    // no icon argument, so server name and gateway id move to positions 5 and 6.
                    strFormat = string.IsNullOrEmpty(shotServerName) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatNotVipFormatSameServer") :
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatNotVipFormat");
                    mStrBuilder.AppendFormat(strFormat, speakerId, senderName, teamId, strCamp, senderName, shotServerName, getwayId);
                    if (channel == (byte)TChatChannel.guild || channel == (byte)TChatChannel.team || channel == (byte)TChatChannel.activity)
                    {
                        strFormat = string.IsNullOrEmpty(shotServerName) ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatNotVipFormatGuildOrCampSameServer") :
                                                                                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChatNotVipFormatGuildOrCamp");
                        HUDName = string.Format(strFormat, speakerId, senderName, teamId, senderName, shotServerName, getwayId);
                    }
                    else
                        HUDName = mStrBuilder.ToString();
                }
                // From here on senderName holds the full formatted header, and the sender's plain
                // name survives only in HUDSenderName.
                senderName =  mStrBuilder.ToString();
            }

            // Camp and callFriend do extra work and then continue to RefreshChatInfo below;
            // privateChat and cdkReward return and never reach it.
            switch (channel)
            {
                // Besides the normal chat path, camp messages raise a team pop event carrying the
                // speaker id and the unformatted content.
                case (byte)TChatChannel.camp:
                    ClientEvent ClientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETeamPoPChatInfoChanged);
                    if (ClientEvent != null)
                    {
                        ClientEvent.SetID(GameEventID.GETeamPoPChatInfoChanged);
                        ClientEvent.AddParameter(speakerId);
                        ClientEvent.AddParameter(content);
                    }
                    break;
                // Two prefixes are used: the event gets prefix 3 plus the content, and the stored
                // chat line gets prefix 1 plus the content.
                case (byte)TChatChannel.callFriend:
                    string callFriendPrefix2 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MUL_PLAYER_ACTIVITY_CHAT_3");
                    string callFriendPrefix = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MUL_PLAYER_ACTIVITY_CHAT_1");


                    string callFriendResult2 = string.Format("{0}{1}", callFriendPrefix2, content);

                    ClientEvent ClientEvent2 = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShowCallFriendChanged);
                    if (ClientEvent2 != null)
                    {
                        ClientEvent2.SetID(GameEventID.GEShowCallFriendChanged);
                        ClientEvent2.AddParameter(callFriendResult2);
                    }

                    // content is replaced here, so the text that goes on to RefreshChatInfo
                    // already carries the prefix.
                    string callFriendResult = string.Format("{0}{1}", callFriendPrefix, content);
                    content = callFriendResult;

                    break;
                // Private messages skip the normal window path; they go to FriendChatManager and
                // the string history only.
                case (byte)TChatChannel.privateChat:
                    // Sends an add-contact request for the speaker when FriendManager's
                    // CheckIsLast check returns false for them.
                    if (!Singleton<FriendManager>.GetInstance().CheckIsLast(speakerId))
                    {
                        T3MsgHandle.MsgFriend.SendAddContach(speakerId);
                    }
                    Singleton<ExpressionManager>.GetInstance().PhraseExpressions(ref content);
                    Singleton<FriendChatManager>.GetInstance().AddInfo(speakerId, HUDSenderName, content, headicon, role, gender);
                    // Passes 2 as the guild title, which only matters on the guild branch of
                    // RefreshChat.
                    RefreshChat((TChatChannel)channel, speakerId, senderName, content, 2, EChatSysType.enMessage);
                    return;
                // cdkReward content is shown as a server message code and never enters any chat
                // history.
                case (byte)TChatChannel.cdkReward:
                    Singleton<MessageCodeMgr>.GetInstance().ShowServerMessageCode(content);
                    return;
            }
            // showName is false here, so guild rows built from received messages keep the sender
            // header.
            RefreshChatInfo((TChatChannel)channel, speakerId, senderName, content, false, role, gender, guildTitle, headicon, HUDName);
        }

        public void RefreshChatInfo(TChatChannel channel, UInt64 speakerId, string senderName, string content, bool showName = false,
            int role = -1, int gender = -1, uint guildTitle = 2, string headicon = "",
            string HUDName = "", EChatSysType type = EChatSysType.enMessage, UInt64 redBagId = 0)
        {
            // Expressions are parsed before the brackets are swapped, so expression parsing still
            // sees the text as it was received.
            Singleton<ExpressionManager>.GetInstance().PhraseExpressions(ref content);
            // Angle brackets become the square brackets used by this file's markup, so tags
            // written with '<' and '>' are rendered.
            content = content.Replace('<', '[');
            content = content.Replace('>', ']');
            RefreshNewChat(channel, speakerId, HUDName, content, showName, role, gender, guildTitle, headicon, 
                type, redBagId);
            RefreshChat(channel, speakerId, senderName, content, guildTitle, type);
        }

        /// <summary>
        /// Fills only the window rows: RefreshChat is never called, no string history line or
        /// GEShowChannelChanged event is produced, and the bracket swap of RefreshChatInfo is not
        /// applied.
        /// </summary>
        public void RefreshChatInfoNoHud(TChatChannel channel, UInt64 speakerId, string senderName, string content, bool showName = false,
            int role = -1, int gender = -1, uint guildTitle = 2, string headicon = "")
        {
            Singleton<ExpressionManager>.GetInstance().PhraseExpressions(ref content);
            RefreshNewChat(channel, speakerId, senderName, content, showName, role, gender, guildTitle, headicon,
                EChatSysType.enMessage);
        }

        void getShortSenderName(ref string senderName)
        {
            // Only the part before the first '$' is kept; a name with no '$' is left as it is.
            int index = senderName.IndexOf("$");
            if (index != -1)
            {
                senderName = senderName.Substring(0, index);
            }
        }

        void RefreshNewChat(TChatChannel channel, UInt64 speakerId, string senderName, string content, bool showName = false,
            int role = -1, int gender = -1, uint guildTitle = 2, string headicon = "",
            EChatSysType type = EChatSysType.enMessage, UInt64 redBagId = 0)
        {
            string timeStr = string.Empty;
            uint t = 0;
            // Private chat shows a formatted local HH:mm:ss time in the header and passes t = 0,
            // while other channels get an empty time text and carry the raw time as the row's
            // timeDiff.
            if (channel == TChatChannel.privateChat)
            {
                uint time = Singleton<CountDownManager>.GetInstance().GetTimeNow();
                ClientRTextSupport.GetLocalTimeRTextEx(time, ClientRTextSupport.TDateTimeType.enTimeHHmmss, ref timeStr);
            }
            else
                t = Singleton<CountDownManager>.GetInstance().GetTimeNow();
            // Emptied before building the header, because the same builder still holds text from
            // processContent.
            mStrBuilder.Remove(0, mStrBuilder.Length);
            switch (channel)
            {
                case TChatChannel.universe:
                    mStrBuilder.AppendFormat(
                       "[S=ChnWorld]{0}[/S] {1}",
                       senderName, timeStr
                    );
                    break;
                case TChatChannel.guild:
                    // With showName set, the guild header is built without the sender name.
                    if (showName)
                    {
                        senderName = string.Empty;
                    }
                    PBEGuildMemberPost intTitle = PBEGuildMemberPost.eGMP_Normal;
                    string flower = string.Empty;
                    // A title of 100 or more is shifted down by 100 and the flower prefix is
                    // added, so 103 shows post 3 with the flower and 3 shows post 3 without it.
                    // The post enum's name is then looked up as a string key.
                    if (guildTitle >= 100)
                    {
                        intTitle = (PBEGuildMemberPost)((int)(guildTitle - 100));
                        flower = T3StringManager.StringManagerParser.instance().GetStaticStringVal("flower_speak");
                    }
                    else
                    {
                        intTitle = (PBEGuildMemberPost)((int)guildTitle);
                    }
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("guild_new_chat"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal(intTitle.ToString()),flower,
                        senderName,timeStr
                    );
                    // Raises a parameterless group chat count change event for every guild row.
                    ClientEvent GROUPCHATCOUNTCHANGE= Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGROUPCHATCOUNTCHANGE);
                    break;
                case TChatChannel.team:
                    // Leader and member lines differ only in the label string; speaker and leader
                    // ids are compared with TeamManager.IsShortIdEqual.
                    if (TeamManager.IsShortIdEqual(speakerId, Singleton<TeamManager>.GetInstance().getLeaderId()))
                    {
                        mStrBuilder.AppendFormat
                        (
                            "[S=ChnTeam]{0}[/S]{1} {2}",
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal("team_leader_speak"),
                            senderName, timeStr
                        );
                    }
                    else
                    {
                        mStrBuilder.AppendFormat
                        (
                            "[S=ChnTeam]{0}[/S]{1} {2}",
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal("team_member_speak"),
                            senderName, timeStr
                        );
                    }
                    break;
                case TChatChannel.activity:
                    mStrBuilder.AppendFormat
                    (
                        "[S=ChnGroup]{0}[/S]{1} {2}",
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_battle"),
                        senderName, timeStr
                    );
                    break;
                case TChatChannel.callFriend:
                    mStrBuilder.AppendFormat
                    (
                "[S=ChnWorld]{0}[/S] {1}",
                        senderName, timeStr
                    );
                    break;
                case TChatChannel.camp:
                    mStrBuilder.AppendFormat
                    (
                        "[S=ChnWorld]{0}[/S] {1}",
                        senderName, timeStr
                    );
                    break;
                // The system header ends with a newline and carries no sender name.
                case TChatChannel.system:
                    mStrBuilder.AppendFormat
                    (
                        "[S=ChnSystem]{0}[/S]{1}\n",
                         T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_sys"), timeStr
                    );
                    break;
                case TChatChannel.spanhorn:
                    mStrBuilder.AppendFormat
                    (
                        "[S=ChnSpan]{0}[/S] {1}",
                        senderName, timeStr
                    );
                    break;
                // Channels not listed get an empty header, and the row is still sent to the
                // window.
                default:
                    break;
            }

            // The header becomes the row's name, and t becomes its timeDiff.
            SendNewChatToWindow(channel, speakerId, mStrBuilder.ToString(), content, role, gender, headicon,
                 type, redBagId, t);
        }

        public void SendNewChatToWindow(TChatChannel channel, UInt64 speakerId, string name, string content, 
            int role = -1, int gender = -1, string headicon = "",
            EChatSysType type = EChatSysType.enMessage, UInt64 redBagId=0, uint timeDiff = 0)
        {
            // Channels at or beyond the history array are dropped; negative values are not checked
            // here.
            if ((int) channel >= mChatInfoList.Length)
            {
                return;
            }

            ChatInfo info = null;
            // A full channel normally gives up its oldest row for reuse. While the record view is
            // showing this same channel nothing is removed, so that list can grow past the cap.
            if (mChatInfoList[(int) channel].Count >= MaxLinePerChannel)
            {
                if (!UIChatPanel2.m_IsShowRecord || UIChatPanel2.mShowChannel != channel)
                {
                    info = mChatInfoList[(int) channel][0];
                    mChatInfoList[(int) channel].RemoveAt(0);
                }
            }

            // When mLastChatTime is non-zero and enough time has passed since it, an extra row
            // holding a formatted date-time is added before the message. That row uses the
            // enRedBagSystem type and the message's name and speaker.
            if (Singleton<ChatManager>.GetInstance().mLastChatTime != 0 && xyjClient.Setting != null)
            {
                if (timeDiff - Singleton<ChatManager>.GetInstance().mLastChatTime  >= xyjClient.Setting.ChatSpaceTime)
                {
                    string time = string.Empty;
                    ClientRTextSupport.GetLocalTimeRTextEx(timeDiff,
                        ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref time);
                    ChatInfo spaceInfo = new ChatInfo(channel, speakerId, name, time, role, gender, headicon,
                        EChatSysType.enRedBagSystem, redBagId, timeDiff);
                    mChatInfoList[(int) channel].Add(spaceInfo);
                }
            }
            
            // A row taken from the full list is reset in place; otherwise a new row is allocated.
            if (info == null)
            {
                info = new ChatInfo(channel, speakerId, name, content, role, gender, headicon, type, redBagId, timeDiff);
            }
            else
            {
                info.Reset(channel, speakerId, name, content, role, gender, headicon, type, redBagId, timeDiff);
            }

            mChatInfoList[(int) channel].Add(info);

            // Every channel except system is mirrored into the synthetical list with the same
            // ChatInfo object, which drops its oldest row when it reaches the cap.
            if (channel != TChatChannel.system)
            {
                if (mChatInfoList[(int) TChatChannel.synthetical].Count == MaxLinePerChannel)
                {
                    mChatInfoList[(int) TChatChannel.synthetical].RemoveAt(0);
                }

                mChatInfoList[(int) TChatChannel.synthetical].Add(info);
            }

            //try to refresh my chat window if it's shown
            ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GENewChatChanged);
            if (clientEvent != null)
            {
                // The UI reads these parameters by position, so their order (channel, name,
                // content, speaker, role, gender, icon, type, red bag id, time) must stay fixed.
                clientEvent.SetID(GameEventID.GENewChatChanged);
                clientEvent.AddParameter(channel);
                clientEvent.AddParameter(name);
                clientEvent.AddParameter(content);
                clientEvent.AddParameter(speakerId);
                clientEvent.AddParameter(role);
                clientEvent.AddParameter(gender);
                clientEvent.AddParameter(headicon);
                clientEvent.AddParameter(type);
                clientEvent.AddParameter(redBagId);
                clientEvent.AddParameter(timeDiff);
            }
        }

        void RefreshChat(TChatChannel channel, UInt64 speakerId, string senderName, string content, uint guildTitle = 2, EChatSysType type = EChatSysType.enMessage)
        {
            // Lines for channels the player has switched off are never formatted or stored, and no
            // event is raised for them.
            if ((int)channel >= (int)TChatChannel.clientChannelCount || !Singleton<ChatManager>.GetInstance().CheckChannelIsOpen((int)channel))
            {
                return;
            }
            // Emptied because the shared builder may still hold the header from RefreshNewChat.
            mStrBuilder.Remove(0, mStrBuilder.Length);
            switch (channel)
            {
                case TChatChannel.say:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_say"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_present"),
                        senderName, content
                    );
                    break;
                case TChatChannel.guild:
                    PBEGuildMemberPost intTitle = PBEGuildMemberPost.eGMP_Normal;
                    string flower = string.Empty;
                    if (guildTitle >= 100)
                    {
                        intTitle = (PBEGuildMemberPost)((int)(guildTitle - 100));
                        flower = T3StringManager.StringManagerParser.instance().GetStaticStringVal("flower_speak");
                    }
                    else
                    {
                        intTitle = (PBEGuildMemberPost)((int)guildTitle);
                    }
                    // Normal guild messages use the guild_speak format with post, flower, name and
                    // content. Red bag rows show only senderName, and red bag system rows show
                    // only content.
                    if (type == EChatSysType.enMessage)
                    {
                        mStrBuilder.AppendFormat
                        (
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal("guild_speak"),
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal(intTitle.ToString()),flower,
                            senderName, content
                        );
                    }
                    else if (type == EChatSysType.enRedBag)
                    {
                        // The name itself is passed as the format string, so any braces in it are
                        // treated as format items.
                        mStrBuilder.AppendFormat(
                            senderName
                        );
                    }
                    else if (type == EChatSysType.enRedBagSystem)
                    {
                        mStrBuilder.AppendFormat(
                            content
                        );
                    }

                    break;
                case TChatChannel.team:
                    if (TeamManager.IsShortIdEqual(speakerId, Singleton<TeamManager>.GetInstance().getLeaderId()))
                    {
                        mStrBuilder.AppendFormat
                        (
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_team"),
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal("team_leader_speak"),
                            senderName, content
                        );
                    }
                    else
                    {
                        mStrBuilder.AppendFormat
                        (
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_team"),
                            T3StringManager.StringManagerParser.instance().GetStaticStringVal("team_member_speak"),
                            senderName, content
                        );
                    }
                    break;
                case TChatChannel.universe:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_universe"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_world"),
                        senderName, content
                    );
                    break;
                case TChatChannel.activity:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_guild"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_battle"),
                        senderName, content
                    );
                    break;
                case TChatChannel.callFriend:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_callFriend"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_cteam"),
                        senderName, content
                    );
                    break;
                case TChatChannel.camp:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_camp"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_camp"),
                        senderName, content
                    );
                    break;
                case TChatChannel.privateChat:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_privateChat"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_friend"),
                        senderName, content
                    );
                    break;
                case TChatChannel.spanhorn:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_duel"),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_duel"),
                        senderName, content
                    );
                    break;
                case TChatChannel.system:
                    mStrBuilder.AppendFormat
                    (
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_format_system"),
                         T3StringManager.StringManagerParser.instance().GetStaticStringVal("chat_logo_sys"),
                        senderName, content
                    );
                    break;
                default:
                    return;
            }
            // content now holds the finished line, which is what gets stored and sent in the
            // event.
            content = mStrBuilder.ToString();
            // Each channel keeps at most MaxLinePerChannel lines, dropping the oldest before
            // appending.
            if (mChatLists[(int)channel].Count == MaxLinePerChannel)
            {
                mChatLists[(int)channel].RemoveAt(0);
            }
            mChatLists[(int)channel].Add(content);
            // As with the window rows, every non-system line is also copied into the synthetical
            // list under the same cap.
            if (channel != TChatChannel.system)
            {
                if (mChatLists[(int)TChatChannel.synthetical].Count == MaxLinePerChannel)
                {
                    mChatLists[(int)TChatChannel.synthetical].RemoveAt(0);
                }
                mChatLists[(int)TChatChannel.synthetical].Add(content);

            }

            // If more than DeltaChatInfoTime passed since the lock, it moves to now; otherwise it
            // moves one delta later. With a delta of 2 and a lock of 10, a line at 11 sets 12, and
            // another at 11.5 sets 14, so bursts are spaced out.
            mLastHudShowTime = (Time.time - mLastHudShowTime) > xyjClient.Setting.DeltaChatInfoTime ? Time.time
                            : (mLastHudShowTime + xyjClient.Setting.DeltaChatInfoTime);

            //try to refresh my chat window if it's shown
            ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShowChannelChanged);
            if (clientEvent != null)
            {
                clientEvent.SetID(GameEventID.GEShowChannelChanged);
                clientEvent.AddParameter(content);
                clientEvent.AddParameter(channel);
                clientEvent.AddParameter(type);
                // The content, channel and type are read by position, and the lock computed above
                // is attached so the event is held until then.
                clientEvent.SetTimelock(mLastHudShowTime);
            }
        }

        public bool CheckChannelIsOpen(int channelId)
        {
            // Channels with no recorded setting count as open, so everything is open until
            // SetChannelOpenStatus has filled the map.
            if (mDefaultSetting != null && mDefaultSetting.ContainsKey(channelId))
            {
                return mDefaultSetting[channelId];
            }

            return true;
        }

        public void SetChannelOpenStatus()
        {
            // Rebuilds the open flags for every client channel: a stored PlayerPrefs value wins,
            // and otherwise the configured default is used.
            if (mDefaultSetting == null)
            {
                mDefaultSetting = new Dictionary<int, bool>();
            }

            for (int i = 0; i < (int)TChatChannel.clientChannelCount; i++)
            {
                // Keys are the configured prefix followed by the channel index, so channel 3 uses
                // prefix + "3".
                string key = ChannelOpenSetKey + i.ToString();
                if (PlayerPrefs.HasKey(key))
                {
                    int value = PlayerPrefs.GetInt(key);
                    // Only a stored value of 1 means open; any other stored integer closes the
                    // channel.
                    bool b = value == 1 ? true : false;
                    if (mDefaultSetting.ContainsKey(i))
                    {
                        mDefaultSetting[i] = b;
                    } 
                    else
                    {
                        mDefaultSetting.Add(i, b);
                    }
                }
                else
                {
                    bool b = GetCfgChannelSetting(i);
                    if (mDefaultSetting.ContainsKey(i))
                    {
                        mDefaultSetting[i] = b;
                    }
                    else
                    {
                        mDefaultSetting.Add(i, b);
                    }
                }
            }
        }

        //保存各聊天频道的开关配置
        private Dictionary<int, bool> mDefaultSetting = new Dictionary<int, bool>();
        private Dictionary<int, bool> mCfgChannelSetting;
        /// <summary>
        /// Parses the ChannelSetting config only once and caches the result; later calls only read
        /// the cached map.
        /// </summary>
        private bool GetCfgChannelSetting(int channelId)
        {
            if (mCfgChannelSetting == null)
            {
                mCfgChannelSetting = new Dictionary<int, bool>();
                string fullStr = xyjClient.Setting.ChannelSetting;
                // Entries look like "channel3=false;channel4=true"; entries without exactly one
                // '=' are skipped.
                string[] setArray = fullStr.Split(new char[] {';'});
                if (setArray != null && setArray.Length > 0)
                {
                    for (int i = 0; i < setArray.Length; i++)
                    {
                        if (setArray[i] == null)
                        {
                            continue;
                        }
                        string[] setStrArray = setArray[i].Split(new char[] { '=' });
                        if (setStrArray == null || setStrArray.Length != 2 || setStrArray[0] == null)
                        {
                            continue;
                        }

                        int channelIndex = 0;
                        // The "channel" text is stripped and the rest is parsed as the index; a
                        // non-numeric index becomes 0.
                        int.TryParse(setStrArray[0].Replace("channel", string.Empty), out channelIndex);
                        // Any value other than the exact text "false" counts as open. A repeated
                        // index makes Dictionary.Add throw, which stops parsing part way through.
                        mCfgChannelSetting.Add(channelIndex, setStrArray[1] == "false" ? false : true);
                    }
                }
            }

            // Channels absent from the config default to open.
            if (mCfgChannelSetting.ContainsKey(channelId))
            {
                return mCfgChannelSetting[channelId];
            }

            return true;
        }

        /// <summary>
        /// Raw text of the invalid words file as received by Load.
        /// </summary>
        public string mInvalidWords = string.Empty;

        public string replaceStr = "***";
        
        private char[] mInvalidSymbolChars = { ',', '[', ']', '#', '%', '&', '\'', '/', ':', ';', '=', '?', '@', '"', '<', '>', '|', '+' };

        /// <summary>
        /// Cached split of mInvalidWords; Load sets it to null so the next GetInvalidWords call
        /// splits the new text.
        /// </summary>
        private string[] mInvalidWordsArrary = null;
        

        /* 勾选机制，存储的都是Bool值，是否勾选 */
        public List<bool> mCheckBox = new List<bool>(15)
                                    {
                                        false, false, false, false,
                                       false, false, false, false,
                                       false, false, false, false,
                                       false, false, false
                                    };   //AutoVoiceMark

        /// <summary>
        /// Queue of voice ids waiting to play; Update plays the head and Remove takes it off once
        /// playback finishes.
        /// </summary>
        public List<string> voiceIdList = new List<string>();

        /// <summary>
        /// Set to true when SendChannelChat rejects a message for being sent too soon.
        /// </summary>
        public bool mIsFast = false;

        public int mHUDCount = 0;

        public string mChatCacheStr = string.Empty;

        /// <summary>
        /// Reference time for separator rows in SendNewChatToWindow; zero means no separators.
        /// </summary>
        public uint mLastChatTime =0;

        //各频道的聊天内容缓存
        private List<ChatInfo>[] mChatInfoList = new List<ChatInfo>[(int)TChatChannel.clientChannelCount];

        /// <summary>
        /// Counts the guild window rows, including any time separator rows added there.
        /// </summary>
        public uint getGroupAllChatInfoCount()
        {
            uint result = 0;
            if (mChatInfoList[(int)TChatChannel.guild] == null)
                return 0;

            result = (uint)mChatInfoList[(int)TChatChannel.guild].Count;
            return result;
        }

        public void Update()
        {
            // Iterates from the end so that RemoveAt on a processed message does not shift
            // messages not yet visited.
            for (int i = mChatMsg.Count -1; i >= 0; i--)
            {
                CChatMsg msg = mChatMsg[i];
                if (msg == null)
                {
                    continue;
                }
                string senderName = string.Empty;
                string content = string.Empty;
                bool getSuccess = true;
                // A zero name id means no sender name, which also skips the header formatting in
                // processContent.
                if (msg.SenderNameId != 0)
                {
                    getSuccess &= T3StringManager.StringManagerClient.instance().getString(msg.SenderNameId, ref senderName);
                    // Only the text before the first carriage return is kept as the name.
                    string[] splitedStrs = senderName.Split('\r');
                    if (splitedStrs.Length > 0)
                    {
                        senderName = splitedStrs[0];
                    }
                }
                // With a phrase id the text comes from the dynamic string table; otherwise the
                // message's literal Content is used.
                if (msg.PhraseId != 0)
                {
                    getSuccess &= T3StringManager.StringManagerClient.instance().getDynString(msg.PhraseId, ref content);
                }
                else
                {
                    content = msg.Content;
                }

                // If either lookup has not succeeded yet, the message stays queued and is tried
                // again on the next Update.
                if (getSuccess)
                {
                    processContent(msg.GetwayId, msg.CharId, senderName, msg.Channel, content, msg.VipLevel, msg.TeamId, msg.campType);

                    // Cleared before going back to the pool, then removed from the pending queue.
                    mChatMsg[i].Clear();
                    mFreeChatMsg.Add(mChatMsg[i]);
                    mChatMsg.RemoveAt(i);
                }
            }

            // Plays the head of the voice queue whenever nothing is playing; the id stays queued
            // until Remove is called.
            if (voiceIdList != null && voiceIdList.Count > 0 && voiceIdList[0] != null)
            {
                if (!VoiceManager.instance.mIsVoicePlaying && !string.IsNullOrEmpty(voiceIdList[0]))
                {
                    VoiceManager.instance.PlayVoice(voiceIdList[0]);
                }
            }
        }

        public void SendChannelChat(TChatChannel channel, string content, bool filterSymbol = false, uint slotId =0)
        {
            // With Platform 0, empty text is ignored, and text starting with "\sys" or "/sys"
            // followed by a space is swallowed without sending. Everything else goes on to the
            // normal send path, including text on the system channel.
            if (xyjClient.Setting.Platform == 0)
            {
                if (string.IsNullOrEmpty(content))
                {
                    return;
                }

                // The command is the text before the first space, so "/sys hello" gives "/sys".
                int index = content.IndexOf(' ');
                if (index != -1)
                {
                    string commandStr = content.Substring(0, index);
                    if (commandStr == "\\sys" || commandStr == "/sys")
                    {
                        string message = content.Substring(index + 1, content.Length - index - 1);
                        return;
                    }
                }
            }
            else if(channel == TChatChannel.system)
            {

                // On other platforms the system channel only takes local commands, and nothing
                // typed there is ever sent.
                if (content == "repairmyui")
                {
                    T3MsgHandle.MsgBotChat.sendRepairUI();
                    return;
                }
                else if (content == "fps on")
                {
                    ClientEvent ChangeShowFpsEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECHANGESHOWFPS);
                    if (ChangeShowFpsEvent != null)
                    {
                        ChangeShowFpsEvent.SetID(GameEventID.GECHANGESHOWFPS);
                        ChangeShowFpsEvent.AddParameter(true);
                    }

                }
                else if(content == "fps off")
                {
                    ClientEvent ChangeShowFpsEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECHANGESHOWFPS);
                    if (ChangeShowFpsEvent != null)
                    {
                        ChangeShowFpsEvent.SetID(GameEventID.GECHANGESHOWFPS);
                        ChangeShowFpsEvent.AddParameter(false);
                    }
                }
                else if (content.Contains("quality"))
                {
                    // Text containing "quality" and at least 9 characters long logs everything
                    // from index 7 onward.
                    if (content.Length >= 9)
                    {
                        Debug.LogError(content.Substring(7));
                    }
                }
                else if (content == "clearNotice")
                {
                    Singleton<AnnounceNoticeManagerEx>.GetInstance().Clear();
                }

                // Every system-channel input ends here, whether or not it matched a command.
                return;

            }

            // Channels whose byte value is past either timing array cannot be sent on at all.
            if (mLastSpeechTime.Length <= (byte)channel || mMinDeltaTime.Length <= (byte)channel)
            {
                return;
            }
            // Text starting with a backslash bypasses the cooldown. Otherwise a channel with a 3
            // second minimum that was last used at 10.0 rejects a send at 12.0.
            if (!content.StartsWith("\\") &&
                 (Time.time - mLastSpeechTime[(byte)channel]) < mMinDeltaTime[(byte)channel])
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SPEAK_TOOFAST");
                mIsFast = true;
                return;
            }
            // The time is recorded before local commands run, so a debug command also restarts the
            // channel's cooldown.
            mLastSpeechTime[(byte)channel] = Time.time;

            // Local commands only run in debug builds; a handled command is not sent.
            if (Debug.isDebugBuild && ExecuteLocalCommand(content))
            {
                return;
            }

            // Faces are trimmed first and rich-text symbols second; links are added after both, so
            // their own markup is not filtered.
            if (xyjClient.Setting.FilterChatFace)
            {
                content = FilterFace(content);
            }

            if (filterSymbol && xyjClient.Setting.FilterRTextSymbol)
            {
                content = FilterRichText(content);
            }
            // Pet and item markers are always rewritten into links, while mall links are only
            // rewritten when ConsignManager reports a pending tooltip response.
            content = TransItemLink(content);
            bool isHaveMsg = Singleton<ConsignManager>.GetInstance().IsHaveMsgConsignToolTipResponse();
            if (isHaveMsg)
            {
                content = TransMallItemLink(content);
            }
            // content is passed by reference, so the send call may change it.
            T3MsgHandle.MsgChat.SendChannelChat((byte)channel, ref content, slotId);
            // Guild messages also report client event -1 to the mission system.
            if (channel == TChatChannel.guild)
            {
                T3MsgHandle.MsgMission.SendClientEvent(-1);
            }
        }

        public string FilterFace(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return content;
            }

            // The limit is twice the configured face count plus one. With ChatFaceMax 2 the limit
            // is 5, so the text is cut just before the fifth '#' and at most four remain.
            uint maxSymbolCount = (uint)xyjClient.Setting.ChatFaceMax * 2 + 1;
            uint symbolCount = 0;
            for (int i = 0, length = content.Length; i < length; i++)
            {
                if (content[i] == mFilterFaceSymbol)
                {
                    symbolCount++;
                }

                // Compared after counting the current character, so the cut position is the index
                // of the marker that reached the limit.
                if (symbolCount == maxSymbolCount)
                {
                    content = content.Substring(0, i);
                    break;
                }
            }

            return content;
        }

        public string FilterRichText(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return content;
            }

            if (mFilterCharList == null)
            {
                return content;
            }

            // Every listed character is replaced with the replace symbol, so a '[' in "[b]" gives
            // "*b*".
            for (int i = 0; i < mFilterCharList.Length; i++)
            {
                content = content.Replace(mFilterCharList[i], mFilterReplaceSymbol);
            }

            return content;
        }

        private string TransItemLink(string content)
        {
            // Cleared up front so a failed earlier call cannot leave text in front of this call's
            // output.
            mItLKStrBuilder.Length = 0;
            if (string.IsNullOrEmpty(content))
            {
                return content;
            }

            //pet link
            string[] petTokens = content.Split('#');
            // Pet pass: the text is split on '#', and each piece may start with an 8-character pet
            // code.
            if (petTokens != null && petTokens.Length > 1)
            {
                for (int i = 0, Max = petTokens.Length; i < Max; i++)
                {
                    string petInfoStr = petTokens[i];
                    string petComStr = petInfoStr;
                    // The '#' removed by Split is put back on every piece after the first, so
                    // pieces that do not become links come out unchanged.
                    if (i != 0)
                    {
                        petComStr = string.Format("{0}{1}", '#', petComStr);
                    }

                    // Pieces shorter than 8 characters, or any piece when there is no current pet,
                    // are copied through as they were.
                    if (petInfoStr == null || petInfoStr.Length < 8)
                    {
                        mItLKStrBuilder.Append(petComStr);
                        continue;
                    }

                    PBPetInfo selfPetInfo = Singleton<PetManager>.GetInstance().m_CurPetInfo;
                    if (selfPetInfo == null)
                    {
                        mItLKStrBuilder.Append(petComStr);
                        continue;
                    }

                    // Only the first 8 characters are decoded; the pet data is built with the
                    // current pet's entity id before decoding.
                    string tempStr = petInfoStr.Substring(0, 8);
                    PetChatTipData petChatTip = new PetChatTipData(null, selfPetInfo.entity_id);    
                    if (!petChatTip.FromChatString(tempStr))
                    {
                        mItLKStrBuilder.Append(petComStr);
                        continue;
                    }

                    if (petChatTip == null || petChatTip.Empty())
                    {
                        mItLKStrBuilder.Append(petComStr);
                        continue;
                    }

                    UserEntity usr = Singleton<EntityManager>.GetInstance().GetUserEntity();
                    long entityId = 0;
                    if (usr != null)
                    {
                        entityId = usr.mEntityID;
                    }
                    // A decoded piece becomes a pet link and its leading '#' is not kept, so the
                    // marker is consumed by the link.
                    string urlLink = string.Format(petLinkSty, entityId, petChatTip.GetEntityId(),
                        petChatTip.GetNameRText(true),
                        (uint)Singleton<ServiceManager>.GetInstance().ActiveGatewayID
                    );

                    // Whatever followed the 8-character code in the piece stays after the link.
                    urlLink += petInfoStr.Substring(8);
                    mItLKStrBuilder.Append(urlLink);
                }

                content = mItLKStrBuilder.ToString();
                // The builder is emptied so the item pass below starts from nothing.
                mItLKStrBuilder.Length = 0;
            }

            // Item pass: the text is split on '$', and without at least one '$' it is returned
            // unchanged.
            string[] tokens = content.Split('$');
            if (tokens == null || tokens.Length <= 1)
            {
                return content;
            }
            // Links need the selected character's role id; without a selected character the text
            // stays as it is.
            CharSummary selfInfo = Singleton<GameClient>.GetInstance().GetSelectChar();
            if (selfInfo == null)
            {
                return content;
            }

            for (int i = 0, Max = tokens.Length; i < Max; i++)
            {
                string infoStr = tokens[i];
                string commonStr = infoStr;
                if (i != 0)
                {
                    commonStr = string.Format("{0}{1}", '$', commonStr);
                }

                // As in the pet pass, pieces after the first regain their '$', and pieces shorter
                // than 6 characters are copied through.
                if (infoStr == null || infoStr.Length < 6)
                {
                    mItLKStrBuilder.Append(commonStr);
                    continue;
                }

                string tempStr = infoStr.Substring(0, 6);
                TInvLocation smallLoc = new TInvLocation();
                // A piece whose first 6 characters do not decode returns the text as it was before
                // this pass, so item links already built for earlier pieces are not used.
                if (!smallLoc.FromChatString(tempStr))
                {
                    return content;
                }

                string invName = string.Empty;
                string gameItemSlotName = string.Empty;
                // Rune equipment locations take their name from the current mount's rune sheet,
                // coloured by the item class level; all other locations read the player's
                // inventory slot.
                if (smallLoc.InvType == TInventory.enRuneEquip)
                {
                    RuneUnit runeU = Singleton<MountManager>.GetInstance().GetCurMountRuneUnit(smallLoc);
                    if (runeU != null)
                    {
                        ItemSheet sheet = runeU.m_Sheet;
                        if (sheet == null)
                        {
                            continue;
                        }
                        gameItemSlotName = $"[S=TipNameLv{sheet.itemClassValue}]{sheet.m_Name}[/S]\n";
                    }
                }
                else
                {
                    GameItemSlot slot = Singleton<PlayerInvManager>.GetInstance().GetItem(smallLoc);
                    if (slot == null || slot.Empty())
                    {
                        mItLKStrBuilder.Append(commonStr);
                        continue;
                    }

                    gameItemSlotName = slot.GetNameRText(true);
                }

                // The link carries role id, inventory type as an integer, slot and gateway id,
                // with the item name as its visible text; the leading '$' of the piece is not
                // kept.
                invName = string.Format(ItLinkSty, selfInfo.RoleID, (int)smallLoc.InvType, smallLoc.Slot, 
                    gameItemSlotName,
                    (uint)Singleton<ServiceManager>.GetInstance().ActiveGatewayID
                );

                // Text after the 6-character code stays after the link.
                invName += infoStr.Substring(6);
                mItLKStrBuilder.Append(invName);
            }
            return mItLKStrBuilder.ToString();
        }

        private string TransMallItemLink(string content)
        {
            mItLKStrBuilder.Length = 0;
            if (string.IsNullOrEmpty(content))
            {
                return content;
            }
            string[] tokens = content.Split('&');
            // At least three pieces, meaning two '&' marks, are needed before a mall link is
            // tried.
            if (tokens == null || tokens.Length <= 2)
            {
                return content;
            }
            int splitLen = tokens.Length;
            int linkIndex = 0;
            bool getSuccess = false;
            string showName = string.Empty;
            // Stops at the first piece ConsignManager can name; only that one piece becomes a
            // link.
            for (int i = 0; i < splitLen; i++)
            {
                getSuccess = Singleton<ConsignManager>.GetInstance().GetShowItemName(tokens[i], ref showName);
                if (getSuccess)
                {
                    linkIndex = i;
                    break;
                }
                else
                {
                    continue;
                }
            }

            if (!getSuccess)
            {
                return content;
            }

            // Rebuilds the text with the named piece as a link. For "buy &X& now" the pieces are
            // "buy ", "X" and " now", giving "buy " + link + " now" with both '&' marks dropped.
            for (int i = 0; i < splitLen; i++)
            {
                if (linkIndex == i)
                {
                    string itemLink = string.Format(mallLinkSty, tokens[i], showName);
                    mItLKStrBuilder.Append(itemLink);
                }
                else if ((linkIndex + 1) == i || (linkIndex - 1) == i)
                {
                    // The pieces next to the link are appended without their '&', since those
                    // marks bounded the link.
                    mItLKStrBuilder.Append(tokens[i]);
                }
                else
                {
                    // Pieces further away get an '&' put back in front of them.
                    mItLKStrBuilder.Append('&' + tokens[i]);
                }
            }
            return mItLKStrBuilder.ToString();
        }

        /// <summary>
        /// Callback registered in Init; the bytes are read as UTF-8, and the cache is dropped and
        /// rebuilt at once.
        /// </summary>
        private void Load(byte[] invalidWordsBytes)
        {
            mInvalidWordsArrary = null;
            mInvalidWords = System.Text.Encoding.UTF8.GetString(invalidWordsBytes);
            GetInvalidWords();
        }

        /// <summary>
        /// Returns null while no word text is loaded. Otherwise the text is split on CRLF with
        /// empty lines removed and cached until the next Load.
        /// </summary>
        public string [] GetInvalidWords()
        {
            if (string.IsNullOrEmpty(mInvalidWords))
            {
                return null;
            }

            if (mInvalidWordsArrary != null)
            {
                return mInvalidWordsArrary;
            }

            mInvalidWordsArrary = mInvalidWords.Trim().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            return mInvalidWordsArrary;
        }

        /// <summary>
        /// An empty or null name counts as invalid, while a missing word list lets any non-empty
        /// name through.
        /// </summary>
        public bool IsContainInvalidWord(string nameStr)
        {
            if (string.IsNullOrEmpty(nameStr))
            {
                return true;
            }

            string[] invalidWordsArrary = GetInvalidWords();
            if (invalidWordsArrary == null || invalidWordsArrary.Length == 0)
            {
                return false;
            }

            for (int i = 0; i < invalidWordsArrary.Length; i++)
            {
                if (string.IsNullOrEmpty(invalidWordsArrary[i]))
                {
                    continue;
                }

                // Plain substring match, case-sensitive and ordinal, so a listed word anywhere in
                // the name fails it.
                if (nameStr.Contains(invalidWordsArrary[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only while a dungeon is running and its type is Battlefield.
        /// </summary>
        public bool IsBattlefield()
        {
            bool dgRun = Singleton<DungeonManager>.GetInstance().DungeonPlaying();
            if (dgRun)
            {
                TDungeonType type = Singleton<DungeonManager>.GetInstance().GetDunType();
                if (type == TDungeonType.Battlefield)
                {
                   return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// 自动播放语音功能
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="content"></param>
        private void AutoPlayVoice(TChatChannel channel, string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            // Channels at or beyond the checkbox list, or with their box unchecked, never queue
            // voice.
            if (Singleton<ChatManager>.GetInstance().mCheckBox.Count <= (int)channel)
            {
                return;
            }

            if (!Singleton<ChatManager>.GetInstance().mCheckBox[(int)channel])
            {
                return;
            }

            // Only content containing the "Voice$$" marker is treated as a voice message.
            if (!content.Contains("Voice$$"))
            {
                return;
            }
            
            // The voice id is taken as the fourth ':'-separated field, so "Voice$$:a:b:ID" queues
            // "ID"; content with fewer fields is ignored.
            string[] tempArray = content.Split(':');
            if (tempArray.Length >= 4)
            {
                voiceIdList.Add(tempArray[3]);
            }
        }

        private bool ExecuteLocalCommand(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return false;
            }
            
            // "\hide" hides the chat panel, disables the current UI camera and deactivates the
            // head info root, skipping any that are null, and reports the command as handled.
            if (content.StartsWith("\\hide"))
            {
                if (GameUIManager.instance != null)
                {
                    GameUIManager.instance.ShowWindow("chat_panel", false);
                }
                if (UICamera.currentCamera != null)
                {
                    UICamera.currentCamera.enabled = false;
                }
                if (UIHeadInfoPanelEx.GetHeadRoot() != null)
                {
                    UIHeadInfoPanelEx.GetHeadRoot().SetActive(false);
                }
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 播放完毕移除
        /// </summary>
        public void Remove()
        {
            // List.Remove takes out the first equal entry, which is the head itself, so this pops
            // the voice that Update started.
            if (Singleton<ChatManager>.GetInstance().voiceIdList != null && Singleton<ChatManager>.GetInstance().voiceIdList.Count > 0 && Singleton<ChatManager>.GetInstance().voiceIdList[0] != null)
            {
                Singleton<ChatManager>.GetInstance().voiceIdList.Remove(Singleton<ChatManager>.GetInstance().voiceIdList[0]);
            }
        }
        
        /// <summary>
        /// 清空语音数据
        /// </summary>
        public void ClearAutoData()
        {
            // Empties the whole voice queue, including the id that may be playing.
            if (Singleton<ChatManager>.GetInstance().voiceIdList != null)
            {
                Singleton<ChatManager>.GetInstance().voiceIdList.Clear();
            }
        }
        
        /// <summary>
        /// Clears the chosen channel to clientChannelCount on returning to login, so the next
        /// window opening starts with no channel.
        /// </summary>
        private void OnUserReturnLogin(ClientEvent eve)
        {
            ResetUIChatChannel();
        }
    }
}
