using System;
using System.Collections.Generic;
using Common;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// Holds the player's relations (friends, recent contacts, black list, close friends, applicants)
    /// as FriendDate entries, the list the friend panel shows (mCurList) and the panel's selection and
    /// private-chat state. Ids are compared by role id (IsShortIdEqual), so a full id and a short id
    /// of one character match.
    /// </summary>
    public partial class FriendManager : Singleton<FriendManager>
    {
        public List<FriendDate> mFriendList = new List<FriendDate>();
        public List<FriendDate> mLastList = new List<FriendDate>();
        public List<FriendDate> mBlackList = new List<FriendDate>();
        public List<FriendDate> mCloseList = new List<FriendDate>();
        public List<FriendDate> mApplyList = new List<FriendDate>();
        public List<FriendDate> mCurList = new List<FriendDate>();

        public EFriendTab mFriendTab = EFriendTab.EMyFriend;
        public FriendDate mFriendInfo;
        public bool mPrivate;
        public bool mPrivateRed;
        public bool mIsRefreshStatus;
        public ulong mLastCharId;
        public ulong mCurAddId;

        /// <summary>Relation kinds IsFriendOrBlackOrLast answers.</summary>
        public const int RelationNone = 0;
        public const int RelationLast = 1;
        public const int RelationFriend = 2;
        public const int RelationBlack = 3;

        public void Init()
        {
            Clear();
        }

        public void Clear()
        {
            mFriendList.Clear();
            mLastList.Clear();
            mBlackList.Clear();
            mCloseList.Clear();
            mApplyList.Clear();
            mCurList.Clear();
            mFriendTab = EFriendTab.EMyFriend;
            mFriendInfo = null;
            mPrivate = false;
            mPrivateRed = false;
            mIsRefreshStatus = false;
            mLastCharId = 0;
            mCurAddId = 0;
        }

        /// <summary>
        /// True when both ids name the same character: a full id carries the role id above its low 24
        /// bits, a short id is the role id itself.
        /// </summary>
        public static bool IsShortIdEqual(ulong a, ulong b)
        {
            return ShortId(a) == ShortId(b);
        }

        private static ulong ShortId(ulong id)
        {
            ulong high = id >> 24;
            return high != 0 ? high : id;
        }

        private static bool Contains(List<FriendDate> list, ulong charId)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i] != null && list[i].char_base != null && IsShortIdEqual(list[i].char_base.char_id, charId))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsFriend(ulong charId)
        {
            return Contains(mFriendList, charId);
        }

        public bool IsInBlackList(ulong charId)
        {
            return Contains(mBlackList, charId);
        }

        /// <summary>True when the player is among the recent contacts.</summary>
        public bool CheckIsLast(ulong charId)
        {
            return Contains(mLastList, charId);
        }

        /// <summary>Black list first, then friends, then recent contacts (see the Relation constants).</summary>
        public int IsFriendOrBlackOrLast(ulong charId)
        {
            if (IsInBlackList(charId))
            {
                return RelationBlack;
            }
            if (IsFriend(charId))
            {
                return RelationFriend;
            }
            if (CheckIsLast(charId))
            {
                return RelationLast;
            }
            return RelationNone;
        }

        /// <summary>True when the full id is exactly the local player's.</summary>
        public bool IsMySelf(ulong charId)
        {
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            return user != null && (ulong)user.mEntityID == charId;
        }

        /// <summary>Like IsMySelf, but matching by role id only.</summary>
        public bool IsMySelfEx(ulong charId)
        {
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            return user != null && IsShortIdEqual((ulong)user.mEntityID, charId);
        }

        /// <summary>Friends that are online (char_state non-zero).</summary>
        public List<FriendDate> GetOnlineFriendList()
        {
            List<FriendDate> list = new List<FriendDate>();
            for (int i = 0; i < mFriendList.Count; ++i)
            {
                if (mFriendList[i] != null && mFriendList[i].char_base != null && mFriendList[i].char_base.char_state != 0)
                {
                    list.Add(mFriendList[i]);
                }
            }
            return list;
        }

        /// <summary>Friends whose given energy is waiting to be gathered (gather_status 1).</summary>
        public int GetEnergyGatheringNum()
        {
            int count = 0;
            for (int i = 0; i < mFriendList.Count; ++i)
            {
                if (mFriendList[i] != null && mFriendList[i].gather_status == 1)
                {
                    ++count;
                }
            }
            return count;
        }
    }
}
