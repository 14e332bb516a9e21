using System;
using System.Collections.Generic;
using Common;
using T3Sheets;
using UnityEngine;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// Holds the dungeon records: every stage's DungeonDetail indexed by sheet id (filled while the
    /// group and region records are built from the sheets), the region chapters per difficulty, the
    /// chapter the dungeon panel shows and tracks, and the dungeon the player is in with its timers.
    /// </summary>
    internal partial class DungeonManager : Singleton<DungeonManager>
    {
        /// <summary>Countdowns of the running dungeon, kept as end times on the realtime clock.</summary>
        public class DungeonStatistics
        {
            private float mEndTime;
            private float mDynEndTime;

            public void SetTimeRemaining(float seconds)
            {
                mEndTime = seconds > 0 ? Time.realtimeSinceStartup + seconds : 0;
            }

            public void SetTimeDynRemaining(float seconds)
            {
                mDynEndTime = seconds > 0 ? Time.realtimeSinceStartup + seconds : 0;
            }

            /// <summary>Seconds left of the dungeon, 0 when no time is set or it ran out.</summary>
            public float GetTimeRemaining()
            {
                return mEndTime <= 0 ? 0 : Math.Max(0f, mEndTime - Time.realtimeSinceStartup);
            }

            /// <summary>Seconds left of the monster (dynamic) timer, 0 when none.</summary>
            public float GetTimeDynRemaining()
            {
                return mDynEndTime <= 0 ? 0 : Math.Max(0f, mDynEndTime - Time.realtimeSinceStartup);
            }

            public void Clear()
            {
                mEndTime = 0;
                mDynEndTime = 0;
            }
        }

        private Dictionary<uint, DungeonDetail> mDungeonDetailMap = new Dictionary<uint, DungeonDetail>();
        private Dictionary<uint, DungeonDetail> mRegionDetailMap = new Dictionary<uint, DungeonDetail>();
        private Dictionary<TDungeonGroupType, List<CRegionChapterDetail>> mRegionLists = new Dictionary<TDungeonGroupType, List<CRegionChapterDetail>>();
        private List<DungeonSheet> mPetDungeonList = new List<DungeonSheet>();
        private DungeonStatistics mStatistics = new DungeonStatistics();
        private TDungeonGroupType mDungeonGroupType = TDungeonGroupType.Normal;

        /// <summary>Sheet id of the dungeon the player is in, 0 in the open world.</summary>
        public uint mCurDungeonSheetId;
        /// <summary>Sheet id of the stage chosen in the dungeon window (its details: battle_info_panel).</summary>
        public uint mCurSelectDungeonSheetId;
        public bool mIsWatchBattle;
        public int mCurChallengePetDungeon;

        public int mCurChapterIndex;
        public int mCurSelectChapterIndex;
        public int TrakingList = -1;
        public int TrakingIndex = -1;
        public string TrakingDungeonName = string.Empty;
        public bool mIsTrack;
        public bool mIsCollot;
        public bool mIsOpenRegionOp;
        public bool mIsResetDunegon;
        public bool mIsResetRed;
        public bool mDungeonListSuccess;
        /// <summary>Set by LeaveDungeon: a leave was asked for and no reply has come yet.</summary>
        public bool mLeaveRequested;
        /// <summary>Set by EnterOrExitSpanWild: the chosen option (1-based) and its NPC.</summary>
        public byte mSpanWildOption;
        public NPCEntity mSpanWildNpc;

        public void Init()
        {
            Clear();
        }

        public void Clear()
        {
            mDungeonDetailMap.Clear();
            mRegionDetailMap.Clear();
            mRegionLists.Clear();
            mPetDungeonList.Clear();
            mDungeonListSuccess = false;
            ResetDungeonManager();
        }

        /// <summary>Return to login: forgets the player's progress (the server's list) and the running dungeon.</summary>
        public void ResetDungeonManager()
        {
            mCurDungeonSheetId = 0;
            mCurSelectDungeonSheetId = 0;
            mIsWatchBattle = false;
            mCurChallengePetDungeon = 0;
            mCurChapterIndex = 0;
            mCurSelectChapterIndex = 0;
            TrakingList = -1;
            TrakingIndex = -1;
            TrakingDungeonName = string.Empty;
            mIsTrack = false;
            mIsCollot = false;
            mIsOpenRegionOp = false;
            mIsResetDunegon = false;
            mIsResetRed = false;
            mLeaveRequested = false;
            mSpanWildOption = 0;
            mSpanWildNpc = null;
            mDungeonGroupType = TDungeonGroupType.Normal;
            mStatistics.Clear();
            mDungeonListSuccess = false;
            foreach (Dictionary<uint, DungeonDetail> map in new[] { mRegionDetailMap, mDungeonDetailMap })
            {
                foreach (DungeonDetail detail in map.Values)
                {
                    detail.BestStar = 0;
                    detail.ClearanceTimes = 0;
                }
            }
        }

        /// <summary>After a scene connect the old timers are gone; a changed dungeon also ends a pending leave.</summary>
        public void ConnectedInScence(bool dungeonChanged)
        {
            mStatistics.Clear();
            if (dungeonChanged)
            {
                mLeaveRequested = false;
                mIsCollot = false;
            }
        }

        /// <summary>
        /// Builds the region chapters from the REGION_MAP sheets (RegionMapType 4 are the monster
        /// chapters, kept as Seek; the others are Normal) and the pet dungeon list from the
        /// PetHouse dungeons. The region records and the pet dungeons register in the index map.
        /// </summary>
        public void InitAllListBySheetEx()
        {
            mRegionLists.Clear();
            mRegionDetailMap.Clear();
            mPetDungeonList.Clear();
            List<uint> sheetList = new List<uint>();
            List<EntitySheet> regions = Singleton<global::SheetManager>.GetInstance().GetAllSheets(SheetType.REGION_MAP);
            if (regions != null)
            {
                for (int i = 0; i < regions.Count; ++i)
                {
                    RegionMapSheet sheet = regions[i] as RegionMapSheet;
                    if (sheet == null || sheet.sheetID == null)
                    {
                        continue;
                    }
                    CRegionChapterDetail chapter = new CRegionChapterDetail();
                    chapter.RegionMapSheetId = sheet.sheetID.ID;
                    chapter.Init(sheet, ref sheetList);
                    TDungeonGroupType type = sheet.RegionMapType == 4 ? TDungeonGroupType.Seek : TDungeonGroupType.Normal;
                    GetRegionListbyType(type).Add(chapter);
                }
            }
            List<EntitySheet> dungeons = Singleton<global::SheetManager>.GetInstance().GetAllSheets(SheetType.DUNGEON);
            if (dungeons != null)
            {
                for (int i = 0; i < dungeons.Count; ++i)
                {
                    DungeonSheet sheet = dungeons[i] as DungeonSheet;
                    if (sheet != null && sheet.GetDungeonType() == TDungeonType.PetHouse)
                    {
                        mPetDungeonList.Add(sheet);
                        AddDungeonDetailToIndexMap(sheet.sheetID.ID, new DungeonDetail(sheet.sheetID.ID));
                    }
                }
            }
        }

        public void AddDungeonDetailToIndexMap(uint sheetId, DungeonDetail detail)
        {
            mDungeonDetailMap[sheetId] = detail;
        }

        public void AddRegionDetailToIndexMap(uint sheetId, DungeonDetail detail)
        {
            mRegionDetailMap[sheetId] = detail;
        }

        /// <summary>The stage record of a sheet id, looked up in the region stages first.</summary>
        public DungeonDetail GetDungeonInfoBySheetID(uint sheetId)
        {
            DungeonDetail detail;
            if (mRegionDetailMap.TryGetValue(sheetId, out detail) || mDungeonDetailMap.TryGetValue(sheetId, out detail))
            {
                return detail;
            }
            return null;
        }

        public int GetStarNumBySheedID(uint sheetId)
        {
            DungeonDetail detail = GetDungeonInfoBySheetID(sheetId);
            return detail == null ? 0 : detail.BestStar;
        }

        /// <summary>The chapter list of one difficulty; created empty on first use.</summary>
        public List<CRegionChapterDetail> GetRegionListbyType(TDungeonGroupType type)
        {
            List<CRegionChapterDetail> list;
            if (!mRegionLists.TryGetValue(type, out list))
            {
                list = new List<CRegionChapterDetail>();
                mRegionLists[type] = list;
            }
            return list;
        }

        public TDungeonGroupType GetDungeonGroupType()
        {
            return mDungeonGroupType;
        }

        public void SetDungeonGroupType(TDungeonGroupType type)
        {
            mDungeonGroupType = type;
        }

        /// <summary>
        /// The chapter the player has reached in the current difficulty: the first chapter with an
        /// uncleared stage (the last one when all are cleared). The selection follows it.
        /// </summary>
        public int GetCurChapterIndex()
        {
            List<CRegionChapterDetail> list = GetRegionListbyType(mDungeonGroupType);
            int index = 0;
            for (int i = 0; i < list.Count; ++i)
            {
                index = i;
                List<DungeonDetail> stages = list[i].RegionDetailList;
                bool allCleared = true;
                for (int j = 0; stages != null && j < stages.Count; ++j)
                {
                    if (stages[j] != null && stages[j].ClearanceTimes <= 0)
                    {
                        allCleared = false;
                        break;
                    }
                }
                if (!allCleared)
                {
                    break;
                }
            }
            mCurChapterIndex = index;
            mCurSelectChapterIndex = index;
            return index;
        }

        /// <summary>The stage chosen in the dungeon window (CBattleInfo shows and enters it).</summary>
        public DungeonDetail GetCurrentDungeonDetail()
        {
            return mCurSelectDungeonSheetId == 0 ? null : GetDungeonInfoBySheetID(mCurSelectDungeonSheetId);
        }

        /// <summary>The record of the dungeon on the current map (the dungeon the player is in).</summary>
        public DungeonDetail GetCurDungeonDetailByMapID()
        {
            return mCurDungeonSheetId == 0 ? null : GetDungeonInfoBySheetID(mCurDungeonSheetId);
        }

        public DungeonSheet GetCurrentDungeonSheet()
        {
            if (mCurDungeonSheetId == 0)
            {
                return null;
            }
            return Singleton<global::SheetManager>.GetInstance().GetSheetByID(mCurDungeonSheetId) as DungeonSheet;
        }

        public bool DungeonPlaying()
        {
            return mCurDungeonSheetId != 0;
        }

        public TDungeonType GetCurrentDungeonType()
        {
            DungeonSheet sheet = GetCurrentDungeonSheet();
            return sheet == null ? TDungeonType.Unknown : sheet.GetDungeonType();
        }

        public TDungeonType GetDunType()
        {
            return GetCurrentDungeonType();
        }

        /// <summary>True inside a dungeon where players fight players.</summary>
        public bool GetPvP()
        {
            switch (GetCurrentDungeonType())
            {
                case TDungeonType.SinglePvP:
                case TDungeonType.TeamPvP:
                case TDungeonType.ChallengePvP:
                case TDungeonType.MultiPVP:
                case TDungeonType.IMBattle:
                case TDungeonType.SPIMBattle:
                case TDungeonType.WildPvP:
                case TDungeonType.HLWildPvP:
                case TDungeonType.CangQiongPK:
                case TDungeonType.Battlefield:
                    return true;
            }
            return false;
        }

        public bool IsWatchBattle()
        {
            return mIsWatchBattle;
        }

        public void ClearWatchBattleData()
        {
            mIsWatchBattle = false;
        }

        /// <summary>
        /// The server's word that the dungeon sheet_id runs, left_time seconds left, or has ended
        /// (running 0); the statistics window (DungeonStatPanel) restarts its countdown.
        /// </summary>
        public void OnDungeonRunNotice(PBMsgDungeonRunNotice notice)
        {
            mCurDungeonSheetId = notice.running != 0 ? notice.sheet_id : 0;
            mStatistics.SetTimeRemaining(notice.running != 0 ? notice.left_time : 0);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshBattleTime);
        }

        /// <summary>
        /// The server's list (the answer to DUNGEON:GET_LIST): each stage's clearances and best
        /// star, the chests' states; the dungeon window lists the stages again.
        /// </summary>
        public void OnDungeonList(PBMsgDungeonListResponse response)
        {
            for (int i = 0; i < response.dungeon_records.Count; ++i)
            {
                DungeonDetail detail = GetDungeonInfoBySheetID(response.dungeon_records[i].sheet_id);
                if (detail != null)
                {
                    detail.ClearanceTimes = response.dungeon_records[i].clearance_times;
                    detail.BestStar = response.dungeon_records[i].best_star;
                }
            }
            Singleton<CRegionMapManager>.GetInstance().SetChestStatus(response);
            mDungeonListSuccess = true;
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshMapList);
        }

        public DungeonStatistics GetStatistics()
        {
            return mStatistics;
        }

        /// <summary>Sweeps left for the player: the sweep tickets of the money notice.</summary>
        public int GetWipNum()
        {
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            return user == null ? 0 : user.GetRushValue();
        }

        /// <summary>Energy one run of the stage costs: its access cost at the best star reached.</summary>
        public int GetEnergy(DungeonSheet sheet)
        {
            if (sheet == null || sheet.sheetID == null)
            {
                return 0;
            }
            return sheet.GetAccessRushCost(GetStarNumBySheedID(sheet.sheetID.ID));
        }

        /// <summary>True when the player's level is below the stage's required level.</summary>
        public bool IsDungeonLevelLimit(DungeonSheet sheet)
        {
            if (sheet == null)
            {
                return false;
            }
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            return user != null && user.GetLevelValue() < sheet.LevelValue;
        }

        public int GetPetDungeonCount()
        {
            return mPetDungeonList.Count;
        }

        public DungeonSheet GetPetDungeonInfoByIndex(int index)
        {
            return index >= 0 && index < mPetDungeonList.Count ? mPetDungeonList[index] : null;
        }

        public int GetCurChallengeDungeonIndex()
        {
            return mCurChallengePetDungeon;
        }

        /// <summary>Ends the current collecting run.</summary>
        public void CollectInfo()
        {
            mIsCollot = false;
        }

        /// <summary>
        /// Asks to leave the dungeon; the request stays recorded (mLeaveRequested) until a scene
        /// change clears it.
        /// </summary>
        public void LeaveDungeon()
        {
            mLeaveRequested = true;
            T3MsgHandle.MsgDungeon.SendDungeonLeaveRequest();
        }

        /// <summary>
        /// The player chose an option (1-based) at the cross-server wild battlefield NPC. No sender
        /// for it exists among the T3MsgHandle senders yet, so the choice is recorded.
        /// </summary>
        public void EnterOrExitSpanWild(NPCEntity npc, byte option)
        {
            mSpanWildNpc = npc;
            mSpanWildOption = option;
        }
    }
}
