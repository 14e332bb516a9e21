/*
 * Keeps the client-side state behind the chapter map screens: chapter layout and header data
 * parsed from the chapter_config XML, a claim state for each region chest and its road chests, and
 * the results of the latest sweep. Init registers LoadChapterConfig with the config loader, which
 * fills m_ChapterList and mChapterHead. The Get*Str lookups then match header entries against
 * DungeonManager's current dungeon group type. Server replies reach SetChestStatus,
 * UpdateRegionChestStatus, UpdateRoadChestStatus and SetRushList, which update the shared lists
 * and raise ClientEventManager events so the UI refreshes. The star queries combine
 * DungeonManager's chapter lists with IsRegionChest and Setting.RegionMapStar to decide whether a
 * chapter chest is ready to claim.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;
using ZentaRix;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// Instance state shared by all methods below; other code reaches it through
    /// Singleton&lt;CRegionMapManager&gt;.GetInstance(), and the star queries also call
    /// IsRegionChest that way.
    /// </summary>
    class CRegionMapManager : Singleton<CRegionMapManager>
    {
        /// <summary>
        /// Written by SetCurChapter, and also by GetOpenChapter when it finds the first chapter
        /// that still has a map without stars.
        /// </summary>
        private CRegionChapterDetail m_RegionDetail = null;//当前显示的章节
        /// <summary>
        /// Sheet id from the most recent sweep response, set by SetRushList before the results are
        /// rebuilt.
        /// </summary>
        public uint m_CurWipeRegionSheetID = 0;
        public uint mRegionMapSheetId = 0;
        public Int32 mMapIndex = 0;

        public Int32 mCurAllStar = 0;
        public Int32 mCurStar = 0;
        public UInt32 mCutActiveSheetID = 0;
        /// <summary>
        /// Read by UpdateRegionChestStatus to show one reward tip per item after a region chest
        /// claim; this class does not assign it, and when it is null no tips are shown.
        /// </summary>
        public List<RewarBoxItem> rewardList;

        /// <summary>
        /// One entry per chest sheet id, holding a region chest state and a list of road chest
        /// states by index. A state of 0 makes IsRegionChest or IsRoadChest return false, any other
        /// value makes them return true, and the claim handlers write 1.
        /// </summary>
        public List<CChestStatus> m_ChestStatusList = new List<CChestStatus>();
        /// <summary>
        /// Cleared and rebuilt by each sweep response, with one CRegionRush per non-null result.
        /// </summary>
        public List<CRegionRush> m_RushList = new List<CRegionRush>();

        /// <summary>
        /// Each entry pairs a region sheet id with UI objects: regionAward for the region chest and
        /// awardList by road chest index. The claim handlers deactivate the objects that match the
        /// claimed chest.
        /// </summary>
        public List<CObjList> m_TeleAwardList = new List<CObjList>();
        public string m_LoseOpenUI = string.Empty;


        /// <summary>
        /// One CChapterInfo per Chapter element of chapter_config, with its Btn children as
        /// sub-chapters; emptied at the start of every reload.
        /// </summary>
        public List<CChapterInfo> m_ChapterList = new List<CChapterInfo>();
        /// <summary>
        /// One CChapterHeadInfo per Chapternode element. The lookups find an entry only when both
        /// its Id and its hardType match.
        /// </summary>
        public List<CChapterHeadInfo> mChapterHead = new List<CChapterHeadInfo>();
        /// <summary>
        /// Only registers LoadChapterConfig as the loader callback for EConfigID.eCRegionMap under
        /// the name chapter_config, so it must run before configs are loaded or both chapter lists
        /// stay empty.
        /// </summary>
        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCRegionMap, "chapter_config", LoadChapterConfig);
        }

        /// <summary>
        /// Parses the whole XML text in one forward pass and replaces both lists. Each Chapter
        /// element becomes a CChapterInfo whose Btn children become CSubChapterInfo entries, and
        /// each Chapternode element becomes a CChapterHeadInfo.
        /// </summary>
        void LoadChapterConfig(string xmlText)
        {                           
            System.Xml.XmlReader reader = XmlReader.Create(new StringReader(xmlText));
            if (reader == null)
                return;

            if (m_ChapterList == null)
                m_ChapterList = new List<CChapterInfo>();
            if (mChapterHead == null)
                mChapterHead = new List<CChapterHeadInfo>();

            // Clearing before parsing makes a second load replace the earlier data instead of
            // adding to it.
            m_ChapterList.Clear();
            mChapterHead.Clear();

            while (reader.Read())
            {
                // MoveToContent skips whitespace, comments and declarations, so only real element
                // nodes are compared by name.
                if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Chapter")
                {
                    if (reader.HasAttributes)
                    {
                        CChapterInfo _info = new CChapterInfo();

                        string _Value = reader.GetAttribute("ChapterIndex");
                        // A Chapter element without ChapterIndex is dropped. Its Btn children are
                        // then visited by the outer loop, which matches neither name, so they are
                        // ignored. A non-numeric index leaves mChapterIndex at 0 because TryParse
                        // writes 0 on failure.
                        if (String.IsNullOrEmpty(_Value))
                            continue;
                        Int32.TryParse(_Value, out _info.mChapterIndex);
                        _info.mMapName = reader.GetAttribute("mapname");
                        _info.mShowName = reader.GetAttribute("showname");
                        _info.mSubChapter = new List<CSubChapterInfo>();

                        // ReadSubtree returns a reader limited to this Chapter element and its
                        // descendants, so the inner loop sees only this chapter's Btn children.
                        System.Xml.XmlReader childrenReader = reader.ReadSubtree();
                        while (childrenReader != null && childrenReader.Read())
                        {
                            if (childrenReader.MoveToContent() != XmlNodeType.Element)
                                continue;

                            if (childrenReader.Name == "Btn")
                            {
                                if (childrenReader.HasAttributes)
                                {
                                    CSubChapterInfo sub = new CSubChapterInfo();
                                    // Convert.ToInt32 turns a missing attribute (null) into 0, but
                                    // non-numeric text throws FormatException, and that exception
                                    // propagates out of LoadChapterConfig.
                                    sub.mSubIndex = System.Convert.ToInt32(childrenReader.GetAttribute("index"));
                                    sub.mBgName = childrenReader.GetAttribute("bgname");
                                    sub.mDename = childrenReader.GetAttribute("dename");
                                    sub.mPox = System.Convert.ToInt32(childrenReader.GetAttribute("pox"));
                                    sub.mPoy = System.Convert.ToInt32(childrenReader.GetAttribute("poy"));
                                    _info.mSubChapter.Add(sub);
                                }
                            }
                        }
                        m_ChapterList.Add(_info);
                    }
                }
                // Checked after the Chapter branch on the same node. A Chapternode supplies header
                // data keyed by ChapterId, and its Common attribute is stored as hardType.
                if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "Chapternode")
                {
                    if (reader.HasAttributes)
                    {
                        CChapterHeadInfo _info = new CChapterHeadInfo();
                        string _Value = reader.GetAttribute("ChapterId");
                        if (String.IsNullOrEmpty(_Value))
                            continue;
                        Int32.TryParse(_Value, out _info.Id);
                        _info.altas = reader.GetAttribute("Altas");
                        _info.sprite = reader.GetAttribute("Sprite");

                        _Value = reader.GetAttribute("Common");
                        // A Chapternode without Common is dropped, because hardType is the value
                        // the header lookups compare with the current dungeon group type.
                        if (String.IsNullOrEmpty(_Value))
                            continue;
                        Int32.TryParse(_Value, out _info.hardType);
                        _info.chapterName =reader.GetAttribute("ChapterName");
                        _info.chapterNameInfo = reader.GetAttribute("ChapterNameInfo");
                        _info.BossSheet = reader.GetAttribute("BossSheetID");                     
                        mChapterHead.Add(_info);
                    }
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Resets only each chest's region state to 0. Road state lists, sweep results and config
        /// data are left as they are.
        /// </summary>
        public void Clear()
        {
            if (m_ChestStatusList != null)
            {
                for (int u = 0; u < m_ChestStatusList.Count; u++)
                {
                    if (m_ChestStatusList[u] == null)
                        continue;
                    m_ChestStatusList[u].m_status = 0;
                }
            }
        }

        /// <summary>
        /// Returns the sprite of the first header whose Id equals Id and whose hardType equals
        /// DungeonManager's current group type cast to int. Example: with a group type value of 1
        /// and Id 3, only an entry from a Chapternode with Common=1 and ChapterId=3 matches. A
        /// missing list or no match returns "g1".
        /// </summary>
        public string GetHeadStr(int Id)
        {
            if (mChapterHead == null)
                return "g1";

            for (int u = 0; u < mChapterHead.Count; u++)
            {
                if (mChapterHead[u] == null)
                    continue;
                if (mChapterHead[u].hardType == (int)Singleton<DungeonManager>.GetInstance().GetDungeonGroupType() && mChapterHead[u].Id == Id)
                    return mChapterHead[u].sprite;
            }
            return "g1";
        }

        /// <summary>
        /// Uses the same Id and group-type match as GetHeadStr but returns chapterName, and an
        /// empty string when the list is null or nothing matches.
        /// </summary>
        public string GetChapterStr(int Id)
        {
            if (mChapterHead == null)
                return string.Empty;
            for (int u = 0; u < mChapterHead.Count; u++)
            {
                if (mChapterHead[u] == null)
                    continue;
                if (mChapterHead[u].hardType == (int)Singleton<DungeonManager>.GetInstance().GetDungeonGroupType() && mChapterHead[u].Id == Id)
                    return mChapterHead[u].chapterName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the same matching rule and returns chapterNameInfo, or an empty string.
        /// </summary>
        public string GetChapterInfoStr(int Id)
        {
            if (mChapterHead == null)
                return string.Empty;
            for (int u = 0; u < mChapterHead.Count; u++)
            {
                if (mChapterHead[u] == null)
                    continue;
                if (mChapterHead[u].hardType == (int)Singleton<DungeonManager>.GetInstance().GetDungeonGroupType() && mChapterHead[u].Id == Id)
                    return mChapterHead[u].chapterNameInfo;
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the same matching rule and returns the BossSheetID attribute text, or an empty
        /// string.
        /// </summary>
        public string GetBossStr(int Id)
        {
            if (mChapterHead == null)
                return string.Empty;
            for (int u = 0; u < mChapterHead.Count; u++)
            {
                if (mChapterHead[u] == null)
                    continue;
                if (mChapterHead[u].hardType == (int)Singleton<DungeonManager>.GetInstance().GetDungeonGroupType() && mChapterHead[u].Id == Id)
                    return mChapterHead[u].BossSheet;
            }
            return string.Empty;
        }

        #region 领取宝箱
        /// <summary>
        /// Only sends the claim request. Local state changes when the server reply is passed to
        /// UpdateRegionChestStatus.
        /// </summary>
        public void GetRegionChest(UInt32 regionId)
        {
            MsgDungeon.SendDungeonRegionChest(regionId);
        }

        /// <summary>
        /// Sends the claim for road chest nindex of the region. The reply is handled by
        /// UpdateRoadChestStatus, which uses chest_index as the same position.
        /// </summary>
        public void GetRoadChest(UInt32 regionId, int nindex)
        {
            MsgDungeon.SendDungeonRoadChest(regionId, nindex);
        }

        #endregion

        #region 普通章节的奖励宝箱
        public void SetCurChapter(CRegionChapterDetail node)
        {
            m_RegionDetail = node;
        }

        public CRegionChapterDetail GetCurChapter()
        {
            return m_RegionDetail;
        }

        /// <summary>
        /// Merges the server chest list into m_ChestStatusList, keyed by chest_sheet_id. For a
        /// known id the region state is overwritten and road states are written index by index, and
        /// the list grows when the server sends more. Road states past the server's count are kept.
        /// Unknown ids are appended. Example: a local road list [1,0] and server list [1,1,0] gives
        /// [1,1,0]; a server list [0] gives [0,0].
        /// </summary>
        public void SetChestStatus(PBMsgDungeonListResponse response)
        {
            if (response == null || response.dungeon_chests == null)
                return;
            Int32 cnt = response.dungeon_chests.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (response.dungeon_chests[i] == null)
                    return;
                bool _FindFlag = false;
                for (int u = 0; u < m_ChestStatusList.Count; u++)
                {
                    if (m_ChestStatusList[u].m_sheetId == response.dungeon_chests[i].chest_sheet_id)
                    {
                        _FindFlag = true;
                        m_ChestStatusList[u].m_status = response.dungeon_chests[i].region_chest_state;
                        for (int j = 0; j < response.dungeon_chests[i].road_chest_state_list.Count; j++)
                        {
                            if (j < m_ChestStatusList[u].m_roadstatusList.Count)
                                m_ChestStatusList[u].m_roadstatusList[j] = response.dungeon_chests[i].road_chest_state_list[j];
                            else
                                m_ChestStatusList[u].m_roadstatusList.Add(response.dungeon_chests[i].road_chest_state_list[j]);
                        }
                    }
                }
                if (!_FindFlag)
                {
                    CChestStatus oneChestStatus = new CChestStatus();
                    oneChestStatus.m_sheetId = response.dungeon_chests[i].chest_sheet_id;
                    oneChestStatus.m_status = response.dungeon_chests[i].region_chest_state;
                    oneChestStatus.m_roadstatusList = response.dungeon_chests[i].road_chest_state_list;
                    m_ChestStatusList.Add(oneChestStatus);
                }
            }
            //刷新章节红点
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshRegionBoxRed);
        }

        //领取章节宝箱奖励
        public void UpdateRegionChestStatus(PBMsgDungeonGetRegionChestResponse response)
        {
            // Marks every entry with the claimed region sheet id as 1 and hides the matching
            // regionAward objects. It then shows a tip for each rewardList item, sets
            // DungeonManager.mIsResetRed, and raises three refresh events so the chest views and
            // red dots redraw.
            if (response == null || m_ChestStatusList == null)
                return;

            for (int i = 0; i < m_ChestStatusList.Count; i++)
            {
                if (m_ChestStatusList[i].m_sheetId == response.region_sheet_id)
                {
                    m_ChestStatusList[i].m_status = 1;
                }
            }

            //宝箱领取成功，隐藏领取按钮特效
            for (int i = 0; i < m_TeleAwardList.Count; i++)
            {
                if (m_TeleAwardList[i] == null)
                    continue;
                if (m_TeleAwardList[i].sheetId == response.region_sheet_id)
                {
                    if (null != m_TeleAwardList[i].regionAward)
                        m_TeleAwardList[i].regionAward.SetActive(false);
                }
            }

            //飘奖励
            if (rewardList != null)
            {
                for (int i = 0; i < rewardList.Count; i++)
                {
                    Singleton<RewardTipsManager>.GetInstance().AddReward(rewardList[i].m_sheetId, (uint)rewardList[i].m_Count);
                }
            }

            //章节红点刷新
            //章节界面需要刷新
            Singleton<DungeonManager>.GetInstance().mIsResetRed = true;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshRegionBox);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshRegionBoxRed);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshRegionBoxEx);

        }
        //领取途径宝箱奖励
        public void UpdateRoadChestStatus(PBMsgDungeonGetRoadChestResponse response)
        {
            // Writes 1 into road slot chest_index of the first entry with the claimed region id.
            // It then hides the award object at that same slot in every matching m_TeleAwardList
            // entry. A chest_index outside the list leaves both untouched, because the inner loops
            // only act when j equals it.
            if (response == null || m_ChestStatusList == null)
                return;
            for (int i = 0; i < m_ChestStatusList.Count; i++)
            {
                if (m_ChestStatusList[i].m_sheetId == response.region_sheet_id)
                {
                    for (int j = 0; j < m_ChestStatusList[i].m_roadstatusList.Count; j++)
                    {
                        if (j == response.chest_index)
                        {
                            m_ChestStatusList[i].m_roadstatusList[j] = 1;
                        }
                    }
                    // Stops at the first matching entry, while the region handler above updates
                    // every match.
                    break;
                }
            }

            //宝箱领取成功，隐藏领取按钮特效
            for (int i = 0; i < m_TeleAwardList.Count; i++)
            {
                if (m_TeleAwardList[i] == null)
                    continue;
                if (m_TeleAwardList[i].sheetId == response.region_sheet_id)
                {
                    for (int j = 0; j < m_TeleAwardList[i].awardList.Count; j++)
                    {
                        if (j == response.chest_index)
                        {
                            if (null != m_TeleAwardList[i].awardList[j])
                                m_TeleAwardList[i].awardList[j].SetActive(false);
                        }
                    }
                }
            }
        }

        //检查是否可以领取宝箱
        public bool IsRegionChest(UInt32 sheetId)
        {
            // Uses only the first entry with this sheet id: state 0 gives false and any other
            // value gives true. An unknown id also gives false, so a chapter with no chest record
            // counts as unclaimed in the star queries.
            if (m_ChestStatusList == null)
                return false;
            int _Count = m_ChestStatusList.Count;
            for (int i = 0; i < _Count; i++)
            {
                if (m_ChestStatusList[i].m_sheetId == sheetId)
                {
                    if (m_ChestStatusList[i].m_status == 0)
                        return false;
                    else
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same lookup for one road slot. It returns false when the id is unknown, when
        /// index is past the stored road list, or when that slot is 0. Example: with a road list of
        /// [1,0], index 0 gives true, index 1 gives false and index 5 gives false.
        /// </summary>
        public bool IsRoadChest(UInt32 sheetId, int index)
        {
            if (m_ChestStatusList == null)
                return false;
            int _Count = m_ChestStatusList.Count;
            for (int i = 0; i < _Count; i++)
            {
                if (m_ChestStatusList[i].m_sheetId == sheetId)
                {
                    if (index < m_ChestStatusList[i].m_roadstatusList.Count)
                    {
                        if (m_ChestStatusList[i].m_roadstatusList[index] == 0)
                            return false;
                        else
                            return true;
                    }
                    else
                        return false;
                }
            }
            return false;
        }
        #endregion
        #region 扫荡消息
        /// <summary>
        /// Records the swept region, replaces m_RushList with the response results, then raises the
        /// score-changed and dungeon-count events and opens the wipe_panel1 window.
        /// </summary>
        public void SetRushList(PBMsgDungeonRushResponse response)
        {
            if (response == null || response.rush_result == null)
                return;

            m_CurWipeRegionSheetID = response.sheet_id;

            int _count = response.rush_result.Count;
            // Cleared only after the null checks pass, so an invalid response keeps the previous
            // results on screen.
            m_RushList.Clear();
            for (int i = 0; i < _count; i++)
            {
                if (response.rush_result[i] == null)
                    continue;
                CRegionRush oneRegionRush = new CRegionRush();

                // The server count is stored plus one, so a num of 0 becomes m_Num 1.
                oneRegionRush.m_Num = (int)response.rush_result[i].num + 1;
                for (int j = 0; j < response.rush_result[i].rush_reward.Count; j++)
                {
                    if (response.rush_result[i].rush_reward[j] == null)
                        continue;
                    RewarBoxItem itemReward = new RewarBoxItem();
                    itemReward.m_sheetId = response.rush_result[i].rush_reward[j].draw_sheed_id;
                    itemReward.m_Count = (int)response.rush_result[i].rush_reward[j].num;
                    oneRegionRush.m_AwardList.Add(itemReward);
                }
                m_RushList.Add(oneRegionRush);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleScoreChanged);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshDungeonNum);
            GameUIManager.instance.ShowWindow("wipe_panel1", true);
        }

        /// <summary>
        /// Inserts a count word, looked up by the keys WipeOne to WipeTen, into the dun_Times
        /// format string.
        /// </summary>
        public String GetWipeNum(int num)
        {
            switch (num)
            {
                case 1:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeOne"));
                case 2:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeTwo"));
                case 3:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeThree"));
                case 4:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeFour"));
                case 5:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeFive"));
                case 6:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeSix"));
                case 7:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeSeven"));
                case 8:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeEight"));
                case 9:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeNine"));
                case 10:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeTen"));
                // Any num outside 1 to 10, including 0 and negatives, uses the WipeTen word.
                default:
                    return string.Format(StringManagerParser.instance().GetStaticStringVal("dun_Times"), StringManagerParser.instance().GetStaticStringVal("WipeTen"));
            }
        }
        #endregion

        #region 自动跳章节
        ///获取当前未通关的章节
        public void GetOpenChapter(TDungeonGroupType type, ref Int32 ChapterIndex, ref Int32 MapIndex)
        {
            // Scans the chapters of the given group type in order. At the first map with BestStar
            // of 0 or less, it writes that chapter position and map position to the ref arguments
            // and makes that chapter current. If the list is null or every map has stars, both
            // refs keep their incoming values and the current chapter is unchanged.
            List<CRegionChapterDetail> _RegionList = Singleton<DungeonManager>.GetInstance().GetRegionListbyType(type);
            if (_RegionList == null)
                return;

            for (int i = 0; i < _RegionList.Count; i++)
            {
                if (_RegionList[i] == null)
                    continue;
                for (int j = 0; j < _RegionList[i].RegionDetailList.Count; j++)
                {
                    if (_RegionList[i].RegionDetailList[j] == null)
                        continue;
                    if (_RegionList[i].RegionDetailList[j].BestStar <= 0)
                    {
                        ChapterIndex = i;
                        MapIndex = j;
                        SetCurChapter(_RegionList[i]);
                        return;
                    }
                }
            }
        }

        //获取普通服章节领取宝箱的个数
        public uint GetCommonAwardCount()
        {
            // Returns 1 as soon as one Normal chapter whose chest state is 0 has every map at full
            // stars, and 0 otherwise, so the result is never above 1.
            List<CRegionChapterDetail> _RegionList = Singleton<DungeonManager>.GetInstance().GetRegionListbyType(TDungeonGroupType.Normal);
            if (_RegionList == null)
                return 0;
            if (xyjClient.Setting == null)
                return 0;
            int _TotalStar = 0;
            for (int i = 0; i < _RegionList.Count; i++)
            {
                if (_RegionList[i] == null)
                    continue;
                bool _Flag = Singleton<CRegionMapManager>.GetInstance().IsRegionChest(_RegionList[i].RegionMapSheetId);
                if (_Flag)
                    continue;
                // The full-star target is RegionMapStar times the number of maps. Example: with
                // RegionMapStar 3 and 4 maps the target is 12, so 3+3+3+3 qualifies and 3+3+3+2
                // does not.
                _TotalStar = xyjClient.Setting.RegionMapStar * _RegionList[i].RegionDetailList.Count;
                int temp = 0;
                for (int j = 0; j < _RegionList[i].RegionDetailList.Count; j++)
                {
                    if (_RegionList[i].RegionDetailList[j] == null)
                        continue;
                    temp += _RegionList[i].RegionDetailList[j].GetScoreStar();
                }
                // The temp != 0 test keeps a chapter with no stars at all from qualifying when the
                // target itself is 0.
                if (_TotalStar == temp && temp != 0)
                    return 1;
            }
            return 0;
        }

        //获取精英服章节领取宝箱的个数
        public uint GetEliteAwardCount()
        {
            // Applies the same full-star test as GetCommonAwardCount to the Elite chapter list.
            List<CRegionChapterDetail> _RegionList = Singleton<DungeonManager>.GetInstance().GetRegionListbyType(TDungeonGroupType.Elite);
            if (_RegionList == null)
                return 0;
            if (xyjClient.Setting == null)
                return 0;
            int _TotalStar = 0;
            for (int i = 0; i < _RegionList.Count; i++)
            {
                if (_RegionList[i] == null)
                    continue;
                bool _Flag = Singleton<CRegionMapManager>.GetInstance().IsRegionChest(_RegionList[i].RegionMapSheetId);
                if (_Flag)
                    continue;
                _TotalStar = xyjClient.Setting.RegionMapStar * _RegionList[i].RegionDetailList.Count;
                int temp = 0;
                for (int j = 0; j < _RegionList[i].RegionDetailList.Count; j++)
                {
                    if (_RegionList[i].RegionDetailList[j] == null)
                        continue;

                    temp += _RegionList[i].RegionDetailList[j].GetScoreStar();
                }
                if (_TotalStar == temp && temp != 0)
                    return 1;
            }
            return 0;
        }

        //获取章节领取宝箱的个数
        public uint GetAwardCount()
        {
            // Applies the full-star test to Normal and Elite chapters together and returns 1 at
            // the first qualifying chapter.
            List<CRegionChapterDetail> _RegionList = Singleton<DungeonManager>.GetInstance().GetRegionListbyType(TDungeonGroupType.Normal);
            List<CRegionChapterDetail> _RegionList1 = Singleton<DungeonManager>.GetInstance().GetRegionListbyType(TDungeonGroupType.Elite);
            List<CRegionChapterDetail> _AllRegions = new List<CRegionChapterDetail>();
            // The lists are merged only when both exist. If either is null the merged list stays
            // empty and the result is 0.
            if (_RegionList != null && _RegionList1 != null)
            {
                _AllRegions.AddRange(_RegionList);
                _AllRegions.AddRange(_RegionList1);
            }
            if (_AllRegions == null)
                return 0;
            if (xyjClient.Setting == null)
                return 0;
            int _TotalStar = 0;
            for (int i = 0; i < _AllRegions.Count; i++)
            {
                if (_AllRegions[i] == null)
                    continue;
                bool _Flag = Singleton<CRegionMapManager>.GetInstance().IsRegionChest(_AllRegions[i].RegionMapSheetId);
                if (_Flag)
                    continue;
                _TotalStar = xyjClient.Setting.RegionMapStar * _AllRegions[i].RegionDetailList.Count;
                int temp = 0;
                for (int j = 0; j < _AllRegions[i].RegionDetailList.Count; j++)
                {
                    if (_AllRegions[i].RegionDetailList[j] == null)
                        continue;
                    temp += _AllRegions[i].RegionDetailList[j].GetScoreStar();
                }
                if (_TotalStar == temp && temp != 0)
                    return 1;
            }
            return 0;
        }

        //根据地图取Id取领取宝箱的个数
        public bool GetAwardCountFlag(UInt32 sheetId)
        {
            // Checks only chapters of DungeonManager's current group type. Returns true when the
            // chapter with this RegionMapSheetId has chest state 0 and its stars reach
            // RegionMapStar times its map count; a nonzero chest state, no matching chapter or a
            // shortfall gives false.
            List<CRegionChapterDetail> _Regions = Singleton<DungeonManager>.GetInstance().GetRegionListbyType(Singleton<DungeonManager>.GetInstance().GetDungeonGroupType());
            if (_Regions == null)
                return false;
            if (xyjClient.Setting == null)
                return false;
            int _TotalStar = 0;
            for (int i = 0; i < _Regions.Count; i++)
            {
                if (_Regions[i] == null)
                    continue;
                // A claimed chest returns false at once, without checking any later chapter that
                // has the same id.
                if (sheetId == _Regions[i].RegionMapSheetId)
                {
                    bool _Flag = Singleton<CRegionMapManager>.GetInstance().IsRegionChest(_Regions[i].RegionMapSheetId);
                    if (_Flag)
                        return false;
                    _TotalStar = xyjClient.Setting.RegionMapStar * _Regions[i].RegionDetailList.Count;
                    int temp = 0;
                    for (int j = 0; j < _Regions[i].RegionDetailList.Count; j++)
                    {
                        if (_Regions[i].RegionDetailList[j] == null)
                            continue;
                        temp += _Regions[i].RegionDetailList[j].GetScoreStar();
                    }
                    if (_TotalStar == temp && temp != 0)
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Converts a member name or a numeric string to EStarRating_State.
        /// </summary>
        public EStarRating_State GetStarRatingType(string type)
        {
            EStarRating_State _type = (EStarRating_State)EStarRating_State.enStarRatingState_Finish;

            try
            {
                // Enum.Parse throws on null, empty or unrecognised text. The empty catch then
                // leaves the default enStarRatingState_Finish as the result.
                _type = (EStarRating_State)System.Enum.Parse(typeof(EStarRating_State), type);
            }
            catch (Exception e)
            { }

            return _type;
        }
        #endregion

    }
}
