/*
 * Holds sender metadata for cross-server and team chat in a single lazily created shared instance.
 * Serial passes the fields through a bit stream, and the version byte decides whether the id and
 * team fields follow it.
 */
using UnityEngine;
using T3Network;

namespace FenteDex
{
	/// <summary>
    /// 只是用来处理跨服聊天已经组队聊天的信息
	/// </summary>
    public class CChatSyncInfo
    {
        public static CChatSyncInfo ChaterSyncInfo
        {
            get
            {
                if (mChaterSyncInfo == null)
                {
                    mChaterSyncInfo = new CChatSyncInfo();
                }
                return mChaterSyncInfo;
            }
        }

        static private CChatSyncInfo mChaterSyncInfo = null;

        public byte version;

        /// <summary>
        /// 发言者全局ID
        /// </summary>
        public ulong id;

        /// <summary>
        /// 发言者是否组队
        /// </summary>
        public ushort teamId;


        public CChatSyncInfo()
        {
            version  = 0;
            id       = 0;
            teamId   = 0;
        }


        /// <summary>
        /// Version 0 puts only the version byte on the stream. Version 1 or higher adds the 64-bit
        /// sender id and then the team id, in that order, so both sides of the stream must use the
        /// same layout.
        /// </summary>
        public void Serial(ref BitMemStream impulse)
        {
            if (impulse == null)
            {
                return;
            }

            impulse.Serial(ref version);
            if (version >= 1)
            {
                impulse.SerialUInt64(ref id);
                impulse.Serial(ref teamId);

            }

        }


    }

};
