/*
 * Plain data holders for the friend system: FriendInfo reads itself from a bit stream, while
 * FriendDate and RecommonFriend only carry values that other code fills in.
 */
using System;

using T3Sheets;
using Common;
using T3Network;
using ZentaRix;


namespace FenteDex
{
    #region structure

    public class FriendInfo
    {
        public bool     isOnline;
        public string   name;
        public uint     roleID;
        public byte     level;
        public ERole    role;
        public int pvpScore;
		public int battleScore;
        public  ESex sex = ESex.NoSex;
        public ulong fullID;
        public ulong GuildID;
        public string GuildName;
        public int giveEnergyToFriendTimes;
        public int friendGiveEnergyTimes;

        /// <summary>
        /// Fields are read in a fixed order that must match the sender's layout: online flag,
        /// level, sex, battle score, pvp score, role type, role id, name and full id, followed by
        /// an optional energy block. Reading out of order would shift every later field. GuildID
        /// and GuildName are not read here.
        /// </summary>
        public void SerialInfo(ref BitMemStream msg)
        {
            uint roleType = 0;
            // Sex and role are read into plain integer types first and cast to ESex and ERole
            // after all fixed fields are read.
            byte tempSex  = 2;
            msg.Serial(ref isOnline);
            msg.Serial(ref level);
            msg.Serial(ref tempSex);
            msg.Serial(ref battleScore);
            msg.Serial(ref pvpScore);

            msg.Serial(ref roleType);
            msg.Serial(ref roleID);
            msg.SerialUnicodeString(ref name);
            msg.SerialUInt64(ref fullID);
            role  = (Common.ERole)roleType;
        sex = (ESex)tempSex;

            // The two energy counters are present in the stream only when this flag is true;
            // otherwise they keep their previous values.
            bool isSendGuildInfo = false;
            msg.Serial(ref isSendGuildInfo);
            if (isSendGuildInfo)
            {
                msg.Serial(ref giveEnergyToFriendTimes);
                msg.Serial(ref friendGiveEnergyTimes);
            }
        }
    }

    /// <summary>
    /// Per-friend record holding the base data in char_base plus relation and energy state; type
    /// defaults to EFriendType_Positive and char_sign to an empty string.
    /// </summary>
    public class FriendDate
    {
        public PBCharFriendBase     char_base;
        public int                  focus_state;
        public int                  friend_val;
        public string               char_sign;
        public EFriendType          type = EFriendType.EFriendType_Positive;
        public uint                 gather_status;
        public int                  gather_energy;
        public uint                 give_status;
        public int                  give_energy;
        public ulong                guild_id;
        public bool IsChat;
        public int mPrivate;
        public int mEnergySortWeight;

        public FriendDate()
        {
            char_sign       = string.Empty;
        }
    }

    public class RecommonFriend
    {
        public UInt64               char_id;
        public string               char_name;
        public Int32                char_level;
        public Int32                char_job;
        public Int32                char_gender;
        public Int32                char_head;
        public Int64                add_time;
        public UInt32               char_state;
        public Int32                power;
        public Int32                camp_type;
        public string               headIcon;

        /// <summary>
        /// Both strings start empty, so they are not null before they are assigned.
        /// </summary>
        public RecommonFriend()
        {
            char_name           = string.Empty;
            headIcon = string.Empty;
        }
    }


    #endregion
}
