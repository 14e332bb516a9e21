/*
 * Looks up rank reward items from a list of rank ranges read from a byte stream. Serial fills the
 * list definition, and BuildSheet copies its RewardList reference into mRankRewardList. The two
 * lookup methods scan that array for the entry whose StartRank to EndRank range, both ends
 * inclusive, contains a given rank.
 */
using System;
using Common;
using G3UISP3DLib;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// 排行奖励表，T3Script自动生成
    /// </summary>
    public class RankRewardSheet : EntitySheet
    {
        private DfnRankRewardList m2RankRewardList = new DfnRankRewardList();
        public DfnRankReward[] mRankRewardList;
        private const int MaxRewardCount = 250;

        public RankRewardSheet()
        {
        }
        public override Boolean Serial(ref MemStream memStream)
        {
            m2RankRewardList.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            // Keeps the definition's array itself, so the lookups see the same entries as
            // m2RankRewardList.
            mRankRewardList = m2RankRewardList.RewardList;
            return true;
        }
        /// <summary>
        /// Returns the first matching range's items, so with overlapping ranges the earlier entry
        /// wins; e.g. with ranges 1-3 and 4-10, rank 4 gets the second entry's items and rank 11
        /// gets null.
        /// </summary>
        public DfnRewardItem[] GetRewardItem(int rank)
        {
            if (mRankRewardList == null)
            {
                return null;
            }
            for (int i = 0; i < mRankRewardList.Length; i++)
            {
                if (mRankRewardList[i] == null)
                {
                    continue;
                }
                if (rank >= mRankRewardList[i].StartRank && rank <= mRankRewardList[i].EndRank)
                {
                    return mRankRewardList[i].RewardItems;
                }
            }
            return null;
        }
        /// <summary>
        /// Takes the last matching entry and steps back one, so the result is the reward of the
        /// entry before it in the array; e.g. with ranges 1-3, 4-10 and 11-50, rank 20 matches
        /// index 2 and returns index 1's items. A match at index 0, or no match at all, leaves the
        /// index at 0 and returns the first entry's items.
        /// </summary>
        public DfnRewardItem[] GetNextRewardItem(int rank)
        {
            if (mRankRewardList == null)
            {
                return null;
            } 
            int index= 0;
            for (int i = 0; i < mRankRewardList.Length; i++)
            {
                if (mRankRewardList[i] == null)
                {
                    continue;
                }
                if (rank >= mRankRewardList[i].StartRank && rank <= mRankRewardList[i].EndRank)
                {
                    index = i;
                }
            }
            if (index != 0)
            {
                index--;
            }
            // Guards an empty array, where index 0 would be out of range, and a null entry at the
            // chosen slot.
            if (mRankRewardList.Length == 0 || mRankRewardList[index] == null)
            {
                return null;
            }
            return mRankRewardList[index].RewardItems;
        }
    }
}
