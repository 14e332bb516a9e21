/*
 * Wraps one dungeon chapter: its sheet row, a clearance count and an ordered list of dungeon
 * groups. Each lookup walks that list, skips null slots and passes the per-dungeon work to the
 * group. Search methods return the dungeon found, report its group position through a ref index
 * and let the group fill in the dungeon position.
 */
using System;
using System.Collections.Generic;
using T3Sheets;
using FenteDex;

namespace FenteDex
{
    class DungeonChapterDetail
    {
        /// <summary>
        /// A group's position in this list is the label index that the lookups report.
        /// </summary>
        List<DungeonGroupDetail> mDungeonLabelList = new List<DungeonGroupDetail>();

        public DgChapterSheet StaticSheet;

        public UInt32 ClearanceCount = 0;

        public DungeonChapterDetail()
        {

        }

        public DungeonGroupDetail GetGroupDungeonDetail(int index)
        {
            // Out-of-range indices, including negatives, give null instead of throwing; with 3
            // groups, index 3 returns null.
            if ( index >= mDungeonLabelList.Count || index < 0 )
            {
                return null;
            }

            return mDungeonLabelList[index];
        }

        public DungeonDetail GetDungeonDetailBySheetID(uint sheetId, ref int lableIndex, ref int dungeonIndex)
        {
            if(null == mDungeonLabelList)
            {
                return null;
            }

            // Scans front to back, so the first group holding the sheet id wins; lableIndex is
            // written only on a match, so on a miss the caller keeps its old value.
            for(int i = 0; i < mDungeonLabelList.Count; ++i)
            {
                DungeonGroupDetail groupDetail = mDungeonLabelList[i];
                if(null == groupDetail)
                {
                    continue;
                }

                DungeonDetail dungeonDetail = groupDetail.GetDungeonDetailBySheetID(sheetId, ref dungeonIndex);
                if(null != dungeonDetail)
                {
                    lableIndex = i;
                    return dungeonDetail;
                }
            }

            return null;
        }

        public DungeonDetail GetLastUnlockDungeon(ref int lableIndex, ref int dungeonIndex)
        {
            if (null == mDungeonLabelList)
            {
                return null;
            }

            // Reset before the search, so a miss leaves 0, unlike the sheet-id lookup.
            lableIndex = 0;
            // Walks backward so the latest group with an unlocked dungeon is found first; if only
            // groups 0 and 1 of 0..2 have one, group 1 is returned.
            for ( int i = mDungeonLabelList.Count - 1; i >= 0; i-- )
            {
                DungeonGroupDetail groupDetail = mDungeonLabelList[i];
                if (null == groupDetail)
                {
                    continue;
                }

                DungeonDetail dungeonDetail = groupDetail.GetLastUnlockDungeon( ref dungeonIndex );
                if ( null != dungeonDetail )
                {
                    lableIndex = i;
                    return dungeonDetail;
                }
            }

            return null;
        }

        public DungeonDetail GetLastlockDungeon(ref int lableIndex, ref int dungeonIndex)
        {
            if (null == mDungeonLabelList)
            {
                return null;
            }

            lableIndex = 0;
            // Same backward walk, but asks each group for its last locked dungeon.
            for (int i = mDungeonLabelList.Count - 1; i >= 0; i--)
            {
                DungeonGroupDetail groupDetail = mDungeonLabelList[i];
                if (null == groupDetail)
                {
                    continue;
                }

                DungeonDetail dungeonDetail = groupDetail.GetLastlockDungeon(ref dungeonIndex);
                if (null != dungeonDetail)
                {
                    lableIndex = i;
                    return dungeonDetail;
                }
            }

            return null;
        }

        public int GetGroupFirstReward()
        {
            if (null == mDungeonLabelList)
            {
                return 0;
            }

            // Null groups add nothing, and an empty list gives 0.
            int countSum = 0;
            for(int i = 0; i < mDungeonLabelList.Count; ++i)
            {
                DungeonGroupDetail groupDetail = mDungeonLabelList[i];
                if(null == groupDetail)
                {
                    continue;
                }

                countSum += groupDetail.GetFirstRewardCount();
            }

            return countSum;
        }
    }
}
