/*
 * Groups the DungeonDetail objects of one DgListSheet and answers progress questions over them in
 * list order. Init resolves each dungeon name in the sheet to a sheet id, builds a DungeonDetail
 * for it, appends the id to the caller's list and registers the detail with DungeonManager's index
 * map. The other methods then read ClearanceTimes, BestStar, lock state and required level from
 * those shared objects.
 */
using System;
using System.Collections.Generic;
using Common;
using ZentaRix;
using T3Sheets;

namespace FenteDex
{
    class DungeonGroupDetail
    {
        public T3Sheets.DgListSheet StaticSheet;

        private List<DungeonDetail> mDungeonDetailList = new List<DungeonDetail>();

        /// <summary>
        /// Holds the value from the last UpdateClearenceNumber call, which the GetGroupRecord
        /// overloads make before formatting.
        /// </summary>
        public UInt32 ClearanceCount = 0;

        public DungeonGroupDetail()
        {
        }

        //sheetList用于存储加载地下城副本sheetid
        public void Init(DgListSheet sheet, ref List<UInt32> sheetList)
        {
            // Does nothing when either argument is null, so any earlier detail list is kept.
            if (sheet == null || sheetList == null)
                return;

            StaticSheet = sheet;

            // Clearing makes a repeated Init rebuild the details. sheetList is not cleared, so ids
            // add up across calls, and names that resolve to id 0 are skipped, so both lists can
            // be shorter than DungeonList.
            mDungeonDetailList.Clear();
            if (StaticSheet.DungeonList != null)
            {
                for (int i = 0; i < StaticSheet.DungeonList.Length; i++)
                {
                    UInt32 id = Singleton<SheetManager>.GetInstance().GetSheetIDByName(StaticSheet.DungeonList[i]);
                    if (id == 0)
                        continue;

                    sheetList.Add(id);

                    DungeonDetail dungeonDetail = new DungeonDetail(id);
                    mDungeonDetailList.Add(dungeonDetail);

                    Singleton<DungeonManager>.GetInstance().AddDungeonDetailToIndexMap(id, dungeonDetail);
                }
            }
        }

        public int GetDungeonCount()
        {
            return mDungeonDetailList.Count;
        }

        //获取比如：10/45，表示10张图全通完，一共有45张图
        public string GetGroupRecord()
        {
            UpdateClearenceNumber();
            return string.Format("{0}/{1}", ClearanceCount, GetDungeonCount());
        }

        public string GetGroupRecord(out bool allfinish)
        {
            // allfinish is true when every dungeon is cleared, which includes an empty group shown
            // as "0/0".
            allfinish = UpdateClearenceNumber();
            return string.Format("{0}/{1}", ClearanceCount, GetDungeonCount());
        }

        /// <summary>
        /// True only when every entry is non-null and cleared and the user's level meets each
        /// sheet's LevelValue. Null entries are skipped in the counts but stay in the total, so any
        /// null entry gives false. Without a user entity the level count stays 0, so only an empty
        /// group returns true.
        /// </summary>
        public bool IsGroupAllUnLock()
        {
            bool completeFlag = false;
            bool levelFlag = false;
            int count = 0;
            int levelCount = 0;
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            for (int i = 0; i < mDungeonDetailList.Count; ++i)
            {
                DungeonDetail detail = mDungeonDetailList[i];
                if (detail == null)
                    continue;

                if (detail.ClearanceTimes > 0)
                {
                    count++;
                }

                if (userEntity != null && userEntity.GetLevelValue() >= detail.StaticSheet.LevelValue)
                {
                    levelCount++;
                }
            }

            if (count == mDungeonDetailList.Count)
            {
                completeFlag = true;
            }
            if (levelCount == mDungeonDetailList.Count)
            {
                levelFlag = true;
            }
            return completeFlag && levelFlag;
        }

        /// <summary>
        /// Counts dungeons with ClearanceTimes above zero and returns whether that count equals the
        /// list size; an empty group returns true.
        /// </summary>
        public bool UpdateClearenceNumber()
        {
            ClearanceCount = 0;

            for (int i = 0; i < mDungeonDetailList.Count; ++i)
            {
                if (mDungeonDetailList[i].ClearanceTimes > 0)
                    ClearanceCount++;
            }

            if (ClearanceCount == mDungeonDetailList.Count)
                return true;
            else
                return false;
        }

        //这个主要用于显示
        //返回mDungeonDetailList.Count，如果所有都被通关
        public int GetFirstNotClearDungeonIndex()
        {
            // Example: clearances [2,0,1] give 1, and [1,1] give 2.
            int index = -1;

            int count = mDungeonDetailList.Count;
            for (int i = 0; i < count; ++i)
            {
                if(mDungeonDetailList[i].ClearanceTimes <= 0)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
                return count;

            return index;
        }

        //取得最后一个通关副本
        public int GetLastPassDungeonIndex()
        {
            // Finds the highest index that is cleared and allowed by the user's level. If the
            // first uncleared, level-allowed dungeon comes later, that index is used instead. The
            // result is the count when nothing qualifies or there is no user entity.
            int index = -1;

            int count = mDungeonDetailList.Count;
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null)
                return count; 

            int tempFirstNotPass = -1;
            for (int i = 0; i < count; ++i )
            {
                int levelValue = mDungeonDetailList[i].StaticSheet.LevelValue;
                if(mDungeonDetailList[i].ClearanceTimes <= 0 &&  userEntity.GetLevelValue () >= levelValue)
                {
                    tempFirstNotPass = i ;
                    break ;
                }
            }

            // Example with all levels allowed: clearances [1,1,0,0] give a last cleared index of 1
            // and a first uncleared index of 2, so 2 is returned. Clearances [1,1] give 1 and -1,
            // so 1 is returned.
            for (int i = 0; i < count; ++i )
            {
                int levelValue = mDungeonDetailList[i].StaticSheet.LevelValue;
                if (mDungeonDetailList[i].ClearanceTimes > 0 && userEntity.GetLevelValue () >= levelValue)
                {
                    index = i;
                }
            }

            if (index < tempFirstNotPass && tempFirstNotPass != -1)
                index = tempFirstNotPass;

            if (index == -1)
                return count;

            return index;
        }

        //获取某个组的评分总和
        public int GetGroupBestStarNum()
        {
            // Example: best stars of 3, 2 and 0 sum to 5.
            int num = 0;
            for (int i = 0; i < mDungeonDetailList.Count; ++i)
            {
                num += mDungeonDetailList[i].BestStar;
            }
            return num;
        }

        /// <summary>
        /// Returns null for any index outside 0 to Count-1.
        /// </summary>
        public DungeonDetail GetDungeonDetail(int index)
        {
            if (index >= mDungeonDetailList.Count || index < 0)
                return null;

            return mDungeonDetailList[index];
        }

        /// <summary>
        /// Matches on the loaded sheet's sheetID.ID rather than on mSheetId, so a dungeon whose
        /// sheet cannot be loaded is never found. dungeonIndex is written only on a match.
        /// </summary>
        public DungeonDetail GetDungeonDetailBySheetID(uint sheetId,ref int dungeonIndex)
        {
            if (mDungeonDetailList == null)
                return null;

            for (int i = 0; i < mDungeonDetailList.Count; ++i )
            {
                DungeonDetail detail = mDungeonDetailList[i];
                if (detail == null)
                    continue;

                if (detail.StaticSheet == null || detail.StaticSheet.sheetID == null)
                    continue;

                if (detail.StaticSheet.sheetID.ID == sheetId)
                {
                    dungeonIndex = i;
                    return detail;
                }
            }

            return null;
        }

        //获取最后一个解锁的副本
        public DungeonDetail GetLastUnlockDungeon(ref int dungeonIndex)
        {
            // Walks from the end and returns the last dungeon that is unlocked and whose level the
            // user meets. dungeonIndex is reset to 0 first, so it stays 0 when null is returned.
            if (mDungeonDetailList == null)
                return null;

            dungeonIndex = 0;
            for (int i = mDungeonDetailList.Count - 1; i >= 0; i-- )
            {
                DungeonDetail detail = mDungeonDetailList[i];
                if (detail == null)
                    continue;

                if (detail.IsLocked() == false && detail.matchLevel() == true)
                {
                    dungeonIndex = i;
                    return detail;
                }
            }

            return null;
        }

        /// <summary>
        /// Walks from the end to the last unlocked dungeon. Example with lock states [open, open,
        /// locked, locked]: the last unlocked dungeon is at 1, so the dungeon at 0 is returned with
        /// index 0.
        /// </summary>
        public DungeonDetail GetLastlockDungeon(ref int dungeonIndex)
        {
            if (mDungeonDetailList == null)
                return null;

            dungeonIndex = 0;

            for (int i = mDungeonDetailList.Count - 1; i >= 0; i--)
            {
                DungeonDetail detail = mDungeonDetailList[i];
                if (detail == null)
                    continue;

                if (detail.IsLocked() == false)
                {
                    dungeonIndex = i;  
                    
                    // When the only unlocked dungeon is at index 0, null is returned and
                    // dungeonIndex stays 0.
                    if(i == 0)//所有的都没解锁
                        return null;

                    if( i == mDungeonDetailList.Count -1)//所有的都解锁了
                        return detail;

                    // In all other cases the result is the dungeon just before the last unlocked
                    // one.
                    dungeonIndex = dungeonIndex -1;
                    detail = mDungeonDetailList[dungeonIndex];
                    return detail;
                }
            }

            return null;
        }

        public List<DungeonDetail> DungeonDetailList
        {
            get { return mDungeonDetailList; }
        } 

		/// <summary>
		/// Counts the dungeons for which HasFirstReward holds, skipping null entries.
		/// </summary>
		public int GetFirstRewardCount()
		{
			int num = 0;
			for (int i = 0; i < mDungeonDetailList.Count; ++i)
			{
				DungeonDetail dungeonDetail = mDungeonDetailList[i];
				
				if(dungeonDetail == null)
					continue;
				
				if(dungeonDetail.HasFirstReward())
					num ++;
			}
			
			return num;
		}
    }
}
