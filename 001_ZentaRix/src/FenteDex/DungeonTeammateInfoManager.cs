/*
 * Tracks dungeon teammates as parallel lists with one entry per teammate at the same index, using
 * the slot number as the key for lookups. Init rebuilds the lists from a full roster message,
 * TeammateJoin and TeammateLeave add or remove one entry, and UpdateMateLevel records a level
 * change. Those three handlers each raise a ClientEventManager event carrying the slot so the UI
 * can refresh. Every handler reads the whole record in the stream's fixed order, even when it uses
 * only the slot, so the stream position stays correct.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

namespace FenteDex
{
	class DungeonTeammateInfoManager : Singleton<DungeonTeammateInfoManager>
	{
        /// <summary>
        /// Counts the teammates; it is raised and lowered together with list adds and removes, and
        /// reset by clear.
        /// </summary>
        public System.UInt32 mMateNum;
        public List<string> mMateName = new List<string>();
        public List<System.UInt32> mMateLevel = new List<System.UInt32>();
        public List<System.UInt32> mMateHp = new List<System.UInt32>();
        public List<System.UInt32> mMateMp = new List<System.UInt32>();
        public List<System.UInt32> mMateVipLevel = new List<System.UInt32>();
        public List<System.UInt32> mMateSlot = new List<System.UInt32>();
		/// <summary>
		/// mNewLevel and mSlot hold only the last level update; UpdateMateLevel does not change the
		/// mMateLevel list.
		/// </summary>
		public System.UInt32 mNewLevel = 0;
		public System.UInt32 mSlot = 0;
		public byte mEntityFirstSlot = 0;
		public byte mEntitySecondSlot = 0;

        public DungeonTeammateInfoManager()
        {

        }

        /// <summary>
        /// Returns false on a null stream or a read failure, and true once every record has been
        /// read.
        /// </summary>
        public bool Init(ref T3Network.BitMemStream stream)
        {
            if (stream == null)
            {
                return false;
            }

            try
            {
                // The lists are cleared first, so after a failure they hold only teammates from
                // this message.
                clear();

                stream.Serial(ref mMateNum);

                // Each record is a unicode name, then level, hp, mp, VIP level and slot, all as
                // uint except the name.
                for (System.UInt32 teammateIndex = 0; teammateIndex < mMateNum; ++teammateIndex)
                {
                    string mateName = string.Empty;
                    System.UInt32 level = 0;
                    System.UInt32 hp = 0;
                    System.UInt32 mp = 0;
                    System.UInt32 vipLevel = 0;
                    System.UInt32 slot = 0;
                    stream.SerialUnicodeString(ref mateName);
                    stream.Serial(ref level);
                    stream.Serial(ref hp);
                    stream.Serial(ref mp);
                    stream.Serial(ref vipLevel);
                    stream.Serial(ref slot);

                    mMateName.Add(mateName);
                    mMateLevel.Add(level);
                    mMateHp.Add(hp);
                    mMateMp.Add(mp);
                    mMateVipLevel.Add(vipLevel);
                    mMateSlot.Add(slot);
                }

                return true;
            }
            catch (System.Exception exception)
            {
                Debug.LogError("Teammate info serial error!" + exception.ToString());
                return false;
            }
        }

        // 显示
        public void ShowMateInfoWindow()
        {

        }

        public void UpdateMateLevel(ref T3Network.BitMemStream stream)
        {
            if (stream == null)
            {
                return;
            }

            // The stream carries the new level first, then the slot it belongs to.
            stream.Serial(ref mNewLevel);
            stream.Serial(ref mSlot);


            //队友等级发生变化
            ClientEvent changeTeammateEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIUpdateTeammateLevelInfo);
            // The event carries the level, then the slot, both cast to int; if AddEvent returns
            // null, nothing is raised.
            if (changeTeammateEvent != null)
            {
                changeTeammateEvent.SetID(GameEventID.GEUIUpdateTeammateLevelInfo);
                changeTeammateEvent.AddParameter((int)mNewLevel);
                changeTeammateEvent.AddParameter((int)mSlot);
            }
            
        }

        // 队友进入
        public void TeammateJoin(ref T3Network.BitMemStream stream)
        {
            if (stream == null)
            {
                return;
            }

            string mateName = string.Empty;
            System.UInt32 level = 0;
            System.UInt32 hp = 0;
            System.UInt32 mp = 0;
            System.UInt32 slot = 0;
            // The second event parameter is true for a join, and TeammateLeave sends false.
            bool atk = true;

            // A join record has no VIP level field, unlike Init's roster records.
            stream.SerialUnicodeString(ref mateName);
            stream.Serial(ref level);
            stream.Serial(ref hp);
            stream.Serial(ref mp);
            stream.Serial(ref slot);

            // A slot that is already present is not added again, but the join event is still
            // raised. Joins do not append to mMateVipLevel, so that list can be shorter than the
            // others.
            if (!mMateSlot.Contains(slot))
            {
                ++mMateNum;
                mMateName.Add(mateName);
                mMateLevel.Add(level);
                mMateHp.Add(hp);
                mMateMp.Add(mp);
                mMateSlot.Add(slot);
            }


            //更新人数
            ClientEvent changeTeammateEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIUpdateTeammateJoin);
            if (changeTeammateEvent != null)
            {
                changeTeammateEvent.SetID(GameEventID.GEUIUpdateTeammateJoin);
                changeTeammateEvent.AddParameter((int)slot);
                changeTeammateEvent.AddParameter(atk);
            }
        }

        // 队友离开
        public void TeammateLeave(ref T3Network.BitMemStream stream)
        {
            if (stream == null)
            {
                return;
            }

            string mateName = string.Empty;
            System.UInt32 level = 0;
            System.UInt32 hp = 0;
            System.UInt32 mp = 0;
            System.UInt32 slot = 0;
            bool atk = false;

            stream.SerialUnicodeString(ref mateName);
            stream.Serial(ref level);
            stream.Serial(ref hp);
            stream.Serial(ref mp);
            stream.Serial(ref slot);

            // Finds the first entry with this slot. An unknown slot removes nothing, but the leave
            // event is still raised.
            int mateIndex = mMateSlot.IndexOf(slot);
            if (mateIndex >= 0)
            {
                --mMateNum;
                mMateName.RemoveAt(mateIndex);
                mMateLevel.RemoveAt(mateIndex);
                mMateHp.RemoveAt(mateIndex);
                mMateMp.RemoveAt(mateIndex);
                // This bound check keeps RemoveAt in range, because joins never add a VIP level
                // entry.
                if (mateIndex < mMateVipLevel.Count)
                {
                    mMateVipLevel.RemoveAt(mateIndex);
                }
                mMateSlot.RemoveAt(mateIndex);
            }


            //更新人数
            ClientEvent changeTeammateEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIUpdateTeammateLeave);
            if (changeTeammateEvent != null)
            {
                changeTeammateEvent.SetID(GameEventID.GEUIUpdateTeammateLeave);
                changeTeammateEvent.AddParameter((int)slot);
                changeTeammateEvent.AddParameter(atk);
            }
        }

        /// <summary>
        /// Empties the lists in place, keeping the same instances, and zeroes the count and the
        /// last-update and slot fields.
        /// </summary>
        public void clear()
        {
            if (mMateName != null)
            {
                mMateName.Clear();
            }
            if (mMateLevel != null)
            {
                mMateLevel.Clear();
            }
            if (mMateHp != null)
            {
                mMateHp.Clear();
            }
            if (mMateVipLevel != null)
            {
                mMateVipLevel.Clear();
            }
            if (mMateMp != null)
            {
                mMateMp.Clear();
            }
            if (mMateSlot != null)
            {
                mMateSlot.Clear();
            }
            mMateNum = 0;
            mNewLevel = 0;
            mSlot = 0;
            mEntityFirstSlot = 0;
            mEntitySecondSlot = 0;
        }
	}
}
