/*
 * Builds region chapter data from a RegionMapSheet and holds it. Init turns each sub-entry name
 * into a dungeon sheet id and appends that id to the caller's list. It creates a DungeonDetail for
 * each id and indexes it in DungeonManager, then copies the per-node chest rewards and the
 * chapter-wide chest rewards. Last, it registers a CChestStatus in CRegionMapManager whose road
 * statuses start at zero, one per chest. GetRegionDetailBySheetID later searches the built detail
 * list. The remaining classes are plain data holders for chests, map objects and chapter display.
 */
using System.Collections.Generic;
// using FenteDex.Common;  (names no namespace; one would hide Common inside FenteDex)
using ZentaRix;
using FenteDex;
using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// One chest on the region map: the dungeon that must be cleared to unlock it, and its rewards.
    /// </summary>
    internal class CRegionBoxReward
    {
        #region members
        public string m_NeedPassedRegion;
        public List<RewarBoxItem> m_RewardList = new List<RewarBoxItem>();
        #endregion
    }

	/// <summary>
	/// In Init only m_ItemStr and m_Count are filled from the sheet; m_sheetId keeps its default of
	/// 0 there.
	/// </summary>
	internal class RewarBoxItem
    {
        #region members
        public string m_ItemStr;
        public uint m_sheetId;
        public int m_Count;
        #endregion
    }

    internal class CRegionRush
    {
        #region members
        public int m_Num;

        public List<RewarBoxItem> m_AwardList = new List<RewarBoxItem>();
        #endregion
    }

    /// <summary>
    /// Per-chapter detail: the source sheet, the dungeons built from its sub-list, and its chests.
    /// </summary>
    internal class CRegionChapterDetail
    {
        #region members
        public T3Sheets.RegionMapSheet StaticSheet;
        public uint ClearanceCount;
        /// <summary>
        /// Init does not assign this, so the caller must set it before Init for the registered
        /// CChestStatus to carry the right id.
        /// </summary>
        public uint RegionMapSheetId;
        #endregion
        #region properties
        public List<CRegionBoxReward> ChestList
        {
            get 
            {
                return m_ChestList;
            }
        }

        /// <summary>
        /// Linear search that returns the first detail whose sheet id matches and writes its list
        /// position into dungeonIndex; entries that are null or lack a sheet are skipped. With
        /// details [id 5, id 9] and sheetId 9, dungeonIndex becomes 1 and the second detail is
        /// returned. On no match, null is returned and dungeonIndex is left as passed in.
        /// </summary>
        public DungeonDetail GetRegionDetailBySheetID(uint sheetId,ref int dungeonIndex)
        {
            if(null == m_RegionDetailList)
            {
                return null;
            }
            for(int i = 0;i < m_RegionDetailList.Count;i++)
            {
                DungeonDetail temp = m_RegionDetailList[i];
                if(null == temp)
                {
                    continue;
                }
                if(null == temp.StaticSheet || null==temp.StaticSheet.sheetID)
                {
                    continue;
                }
                if(temp.StaticSheet.sheetID.ID == sheetId)
                {
                    dungeonIndex = i;
                    return temp;
                }
            }
            return null;
        }

        public List<DungeonDetail> RegionDetailList
        {
            get
            {
                return m_RegionDetailList;
            }
        }
        #endregion
        #region method
        /// <summary>
        /// A null sheet or list leaves the object untouched. sheetList is appended to, not
        /// replaced, so the caller can gather ids across several chapters.
        /// </summary>
        public void Init(T3Sheets.RegionMapSheet sheet,ref List<uint> sheetList)
        {
            if(null == sheet || null == sheetList)
            {
                return;
            }

            StaticSheet = sheet;
            
            // Only the detail list is reset here; the chest list and chapter chest rewards are
            // appended to on every call.
            m_RegionDetailList.Clear();
            if (null != StaticSheet.SubList)
            {
                for (int i = 0; i < StaticSheet.SubList.Length; i++)
                {
                    uint sheetId = Singleton<global::SheetManager>.GetInstance().GetSheetIDByName(StaticSheet.SubList[i]);
                    // Names that resolve to 0 are dropped, so detail positions can differ from
                    // SubList positions: with SubList [a, b, c] and b unknown, c ends up at index
                    // 1.
                    if (0 == sheetId)
                    {
                        continue;
                    }
                    sheetList.Add(sheetId);

                    DungeonDetail temp = new DungeonDetail(sheetId);
                    temp.mDungeonSheetName = StaticSheet.SubList[i];
                    m_RegionDetailList.Add(temp);

					//构建副本到大章节详表的索引
					DungeonManager.GetInstance().AddRegionDetailToIndexMap(sheetId, temp);
                }

                // All chest reading and the status registration sit inside the SubList check, so a
                // sheet with no SubList registers no CChestStatus.
                CChestStatus op = new CChestStatus();
                //读子项宝箱
                if (null != StaticSheet.ChestList)
                {
                    for (int i = 0; i < StaticSheet.ChestList.Length; i++)
                    {
                        if (null == StaticSheet.ChestList[i])
                        {
                            continue;
                        }
                        CRegionBoxReward temp = new CRegionBoxReward();
                        temp.m_NeedPassedRegion = StaticSheet.ChestList[i].NeedPassdDungeon;
                        // A null RewardList fails the loop test at once, leaving a chest with no
                        // rewards that is still added below.
                        for (int j = 0; null != StaticSheet.ChestList[i].RewardList && j < StaticSheet.ChestList[i].RewardList.Length; j++)
                        {
                            if (null == StaticSheet.ChestList[i].RewardList[j])
                            {
                                continue;
                            }
                            RewarBoxItem item = new RewarBoxItem();
                            item.m_ItemStr = StaticSheet.ChestList[i].RewardList[j].Item;
                            item.m_Count = StaticSheet.ChestList[i].RewardList[j].Count;
                            temp.m_RewardList.Add(item);
                        }
                        m_ChestList.Add(temp);
                        // Added in the same iteration as the chest, so m_roadstatusList[i] always
                        // matches m_ChestList[i]; null chests are skipped by both.
                        op.m_roadstatusList.Add(0);
                    }
                }

                //大奖励宝箱
                if (null != StaticSheet.RegionChest && null != StaticSheet.RegionChest.RewardList)
                {
                    for (int i = 0; i < StaticSheet.RegionChest.RewardList.Length; i++)
                    {
                        if (null == StaticSheet.RegionChest.RewardList[i])
                        {
                            continue;
                        }
                        RewarBoxItem item = new RewarBoxItem();
                        item.m_ItemStr = StaticSheet.RegionChest.RewardList[i].Item;
                        item.m_Count = StaticSheet.RegionChest.RewardList[i].Count;
                        m_AllStarReward.m_RewardList.Add(item);
                    }
                }
                 op.m_sheetId = this.RegionMapSheetId;
                 op.m_status = 0;

                // The manager's list gets one entry per Init call that reaches this point.
                CRegionMapManager.GetInstance().m_ChestStatusList.Add(op);
            }

        }
        #endregion

        /// <summary>
        /// Rewards for the chapter-wide chest; only its m_RewardList is filled, never
        /// m_NeedPassedRegion.
        /// </summary>
        CRegionBoxReward m_AllStarReward = new CRegionBoxReward();

        List<CRegionBoxReward> m_ChestList = new List<CRegionBoxReward>();
        List<DungeonDetail> m_RegionDetailList = new List<DungeonDetail>();
    }

    /// <summary>
    /// 宝箱状态表
    /// </summary>
    internal class CChestStatus
    {
        public CChestStatus()
        {
            m_sheetId = 0;
            m_status = 0;
        }
        public uint m_sheetId;
        public int m_status;
        /// <summary>
        /// Road status per chest, kept parallel to the owning chapter's chest list; Init fills it
        /// with zeros.
        /// </summary>
        public List<int> m_roadstatusList = new List<int>();
    }

    /// <summary>
    /// 物体列表
    /// </summary>
    internal class CObjList
    {
        public int index;
        public uint sheetId;
        public GameObject regionAward;
        public List<GameObject> awardList = new List<GameObject>();
    }

    /// <summary>
    /// 地图显示列表
    /// </summary>
    internal class CChapterInfo
    {
        public int mChapterIndex = 0;      //大章节ID
        public string mMapName = string.Empty;
        public string mShowName = string.Empty; //大章节中文名称
        public List<CSubChapterInfo> mSubChapter = new List<CSubChapterInfo>();
    }

    internal class CSubChapterInfo
    {
        public int mSubIndex = 0; //子ID

        public int mPox = 0;
        public int mPoy = 0;

        public string mBgName = string.Empty; 
        public string mDename = string.Empty;
    }

    internal class CChapterHeadInfo
    {
        public int Id = 0;
        public int hardType = 0;
        public string altas = string.Empty;
        public string sprite = string.Empty;
        public string chapterName = string.Empty;
        public string chapterNameInfo = string.Empty;
        public string BossSheet = string.Empty;
    }
}
