/*
 * Holds one chat message: sender ids, channel, VIP level, phrase id, text, team id, camp type,
 * head icon and a config id. The default constructor and Clear set the same zero or empty values,
 * so an instance can be reused.
 */
using Common;
using GameWindow;
using ProtoTable;
using FenteDex;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace FenteDex
{
    public class CChatMsg
    {
        public ulong CharId;             // 发送者CHaracterId
        public uint SenderNameId;        // 发送者名字
        public byte Channel;             // 消息频道
        public byte VipLevel;            // 玩家VIP等级

        public uint PhraseId;            // 短语频道cid
        public string Content;           // 消息内容
        public ushort TeamId;            // 玩家组队队伍唯一ID (保存消息同时保存TeamId,用于判断消息是否由本队队员发送)

        public int campType;             // 战场聊天头像显示
        public string headIcon;			 // 玩家控制的NPC传递的内容
        public uint GetwayId;			 // ping这种的传来的配置ID
        public CChatMsg()
        {
            CharId = 0;
            SenderNameId = 0;
            Channel = 0;
            PhraseId = 0;
            Content = string.Empty;
            VipLevel = 0;
            TeamId = 0;
            campType = 0;
            headIcon = string.Empty;
            GetwayId = 0;
        }

        /// <summary>
        /// TeamId is always 0 here and has to be set by the caller afterwards; vipLvl and headicon
        /// default to 0 and an empty string.
        /// </summary>
        public CChatMsg(uint getwayId, ulong charId, uint senderNameId, byte channel, uint phraseId, string content, int camptype,byte vipLvl = 0,string headicon="")
        {
            CharId = charId;
            SenderNameId = senderNameId;
            Channel = channel;
            PhraseId = phraseId;
            Content = content;
            VipLevel = vipLvl;
            TeamId = 0;
            campType = camptype;
            headIcon = headicon;
            GetwayId = getwayId;
        }

        /// <summary>
        /// Resets every field to the default constructor's values, with strings set to empty rather
        /// than null.
        /// </summary>
        public void Clear()
        {
            CharId = 0;
            SenderNameId = 0;
            Channel = 0;
            PhraseId = 0;
            Content = string.Empty;
            VipLevel = 0;
            TeamId = 0;
            campType = 0;
            headIcon = string.Empty;
            GetwayId = 0;
        }
    }

}
