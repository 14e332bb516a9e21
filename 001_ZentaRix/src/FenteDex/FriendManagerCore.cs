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

        /// <summary>The list a tab of the friend panel shows (the friends for any other tab).</summary>
        public List<FriendDate> GetTabList(EFriendTab tab)
        {
            switch (tab)
            {
                case EFriendTab.ELately:
                    return mLastList;
                case EFriendTab.EBlack:
                    return mBlackList;
                default:
                    return mFriendList;
            }
        }

        private List<FriendDate> GetTypeList(EFriendType type)
        {
            switch (type)
            {
                case EFriendType.EFriendType_Black:
                    return mBlackList;
                case EFriendType.EFriendType_Contact:
                    return mLastList;
                case EFriendType.EFriendType_Normal:
                case EFriendType.EFriendType_Positive:
                    return mFriendList;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The server's added relations: each goes on the list of its type (once per character), a
        /// friend also on the close list (its intimacy: TitleManager.GetCloseInfoTxt), then
        /// GEFriendAdd tells the windows. A private chat waiting for its contact opens the
        /// friend panel on the recent tab (PlayMenuItem.OnPrivateChat).
        /// </summary>
        public void AddFriends(PBMsgFriendAddTFriendsNotice notice)
        {
            for (int i = 0; i < notice.friend_infos.Count; ++i)
            {
                PBCharTFriend info = notice.friend_infos[i];
                List<FriendDate> list = GetTypeList(info.friend_type);
                if (list == null || info.char_base == null || Contains(list, info.char_base.char_id))
                {
                    continue;
                }
                FriendDate date = new FriendDate();
                date.char_base = info.char_base;
                date.type = info.friend_type;
                list.Add(date);
                if (list == mFriendList)
                {
                    mCloseList.Add(date);
                }
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFriendAdd);
            if (mPrivate && CheckIsLast(mLastCharId) && !GameUIManager.instance.IsPanelVisible("friends_panel"))
            {
                mFriendTab = EFriendTab.ELately;
                GameUIManager.instance.ShowWindow("friends_panel", true, new List<string> { "Friend" });
            }
        }

        /// <summary>The server's removed relations: off the list of their type (a friend off the close list too), then GEFriendDelete.</summary>
        public void RemoveFriends(PBMsgFriendRemoveTFriendsNotice notice)
        {
            List<FriendDate> list = GetTypeList(notice.friend_type);
            if (list != null)
            {
                list.RemoveAll(f => f.char_base != null && notice.friend_ids.Exists(id => IsShortIdEqual(id, f.char_base.char_id)));
            }
            mCloseList.RemoveAll(f => !mFriendList.Contains(f));
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFriendDelete);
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
