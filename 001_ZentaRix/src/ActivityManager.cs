using System;
using System.Collections.Generic;
using System.Text;
using Assets.Scripts.Logic.Utility;
using Common;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using UnityEngine;
using ZentaRix;

/// <summary>
/// The activity panel's data: the tabs and their activities (from the "activity" config), the
/// daily liveness and its reward boxes, the difficulties of the chosen dungeon activity, the wild
/// bosses, the festival list, the spring (fireworks) activity, the charge-regress and guest-bind
/// offers. Requests go out through MsgActivity/MsgTeam/MsgDungeon; the panels listen to the events
/// raised here.
/// </summary>
public class ActivityManager : Singleton<ActivityManager>
{
    /// <summary>The dungeon the activity panels opened last (0: none); the list rows prefer it.</summary>
    public static uint m_OpenDungeonSheetId;

    private ActivityConfig mConfig = new ActivityConfig();
    private readonly List<int> mMultiRoomCounters = new List<int>();
    private readonly Dictionary<string, uint> mRecordActive = new Dictionary<string, uint>();

    public List<ActivityTabConf> m_TabConfList = new List<ActivityTabConf>();
    public List<ActiveItemConf> m_GuildList = new List<ActiveItemConf>();
    public List<ActivitiesReward> m_ActivitiesRewardList = new List<ActivitiesReward>();
    public string m_ActivityRefreshTime = string.Empty;
    public float m_CallFirendInterTime = 10f;
    public int m_DefaultType;
    public int m_NoListType = -1;
    public int m_CurActivityTabType;
    public int m_InitActivityItemIndex = -1;
    public bool m_IsActivityPanelShow;
    public bool m_OpenOtherUI;

    // liveness
    public int CurAllLiveness;
    public int MaxAllLiveness = 100;
    private ulong mRewardStatus;
    private List<PBLivenessGameOp> mLivenessOps = new List<PBLivenessGameOp>();
    private uint mActivityEntries;

    // difficulties of the dungeon activity shown in the tip panels
    public List<int> m_OpenLevelList = new List<int>();
    private readonly List<uint> mLevelDungeons = new List<uint>();

    // charge regress / guest bind
    public PBChargeRegressInfo m_ChargeRegressInfo;
    public bool m_CanSend;
    public uint mGuestActId;
    public List<PBTemplateItemQuantity> mAwardGuestlist = new List<PBTemplateItemQuantity>();

    // festival
    public List<PBFestActivityInfo> m_FestActivityList = new List<PBFestActivityInfo>();
    public int m_FestActivityIndex;

    // spring (fireworks) activity
    public uint mActID;
    public PBConfigFireworksDesc mActDescTip;
    public uint mActScore;
    public uint mActServerPercent;
    public uint mActRemainTime;
    public bool mIsShowActEffect;
    public TActFireworksTimeStatus mActCurStatus;
    private PBMsgActFireworksInfo mActInfo;

    // wild boss
    public int m_SelectedMap;
    public int m_SelectedBoss;
    public WildBossStatus m_CurBoss;
    public ActivityEntrySheet m_CurBossActSheet;
    private readonly List<WildBossMapInfo> mBossMaps = new List<WildBossMapInfo>();
    private readonly List<WildBossStatus> mBossList = new List<WildBossStatus>();
    private readonly List<int> mChangeBossIndex = new List<int>();

    private const int WeekDays = 7;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCActivity, "activity", Load, ClearConfig);
    }

    #region config
    /// <summary>Empty text keeps the current setup; bad XML is logged and keeps it too.</summary>
    public void Load(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        ActivityConfig cfg;
        try
        {
            cfg = GenericXmlSerializer.ReadFromXmlString<ActivityConfig>(text);
        }
        catch (Exception ex)
        {
            DebugLog.LogWarning(ex.ToString());
            return;
        }
        if (cfg == null)
        {
            return;
        }
        mConfig = cfg;
        m_TabConfList = cfg.tabs;
        for (int i = 0; i < m_TabConfList.Count; i++)
        {
            m_TabConfList[i].m_ActivityItemList = ToConfList(m_TabConfList[i].mItems);
        }
        m_GuildList = ToConfList(cfg.guild);
        m_ActivitiesRewardList = cfg.rewards;
        m_ActivitiesRewardList.Sort((a, b) => a.mLiveness.CompareTo(b.mLiveness));
        m_ActivityRefreshTime = cfg.refresh_time;
        m_CallFirendInterTime = cfg.call_friend_interval;
        m_DefaultType = cfg.default_tab;
        m_NoListType = cfg.no_list_tab;
        mMultiRoomCounters.Clear();
        foreach (string s in cfg.multi_room_counters.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int v;
            if (int.TryParse(s.Trim(), out v))
            {
                mMultiRoomCounters.Add(v);
            }
        }
        mBossMaps.Clear();
        mBossMaps.AddRange(cfg.wildBossMaps);
    }

    public void ClearConfig()
    {
        mConfig = new ActivityConfig();
        m_TabConfList = new List<ActivityTabConf>();
        m_GuildList = new List<ActiveItemConf>();
        m_ActivitiesRewardList = new List<ActivitiesReward>();
        mMultiRoomCounters.Clear();
        mBossMaps.Clear();
    }

    private static List<ActiveItemConf> ToConfList(List<ActivityItemCfg> items)
    {
        List<ActiveItemConf> list = new List<ActiveItemConf>();
        if (items == null)
        {
            return list;
        }
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] != null)
            {
                list.Add(ToConf(items[i]));
            }
        }
        return list;
    }
    private static ActiveItemConf ToConf(ActivityItemCfg item)
    {
        ActivityItem acItem = new ActivityItem();
        acItem.m_ActSheetName = item.m_ActSheetName;
        acItem.m_IsRefresTime = item.m_IsRefresTime;
        return new ActiveItemConf { m_AcItem = acItem };
    }
    #endregion

    #region life cycle
    /// <summary>Leaving the game: everything the server told is dropped (the setup stays).</summary>
    public void Clear()
    {
        ClearData();
        m_CurActivityTabType = m_DefaultType;
        m_InitActivityItemIndex = -1;
        m_IsActivityPanelShow = false;
        m_OpenOtherUI = false;
        m_OpenDungeonSheetId = 0;
        mRecordActive.Clear();
    }

    public void ClearData()
    {
        CurAllLiveness = 0;
        mRewardStatus = 0;
        mLivenessOps.Clear();
        mActivityEntries = 0;
        m_ChargeRegressInfo = null;
        m_CanSend = false;
        mGuestActId = 0;
        mAwardGuestlist.Clear();
        m_FestActivityList.Clear();
        m_FestActivityIndex = 0;
        mBossList.Clear();
        mChangeBossIndex.Clear();
        m_CurBoss = null;
        m_CurBossActSheet = null;
        ClearSpringUIData();
    }

    /// <summary>The daily reset: liveness and its rewards start again.</summary>
    public void ResetClearData()
    {
        CurAllLiveness = 0;
        mRewardStatus = 0;
        mLivenessOps.Clear();
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESendAchieve);
    }
    #endregion

    #region tabs and rows
    private ActivityTabConf GetTab(int type)
    {
        for (int i = 0; i < m_TabConfList.Count; i++)
        {
            if (m_TabConfList[i] != null && m_TabConfList[i].m_ActivityType == type)
            {
                return m_TabConfList[i];
            }
        }
        return null;
    }

    public int GetActivityTypeByIndex(int tabIndex)
    {
        if (tabIndex < 0 || tabIndex >= m_TabConfList.Count || m_TabConfList[tabIndex] == null)
        {
            return -1;
        }
        return m_TabConfList[tabIndex].m_ActivityType;
    }

    public List<ActiveItemConf> GetActivityListByType(int type)
    {
        ActivityTabConf tab = GetTab(type);
        return tab != null ? tab.m_ActivityItemList : new List<ActiveItemConf>();
    }

    /// <summary>Row of the activity on the tab of this type, -1 when it is not there.</summary>
    public int GetActivityIndex(int type, string sheetName)
    {
        List<ActiveItemConf> list = GetActivityListByType(type);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null && list[i].m_AcItem.m_ActSheetName == sheetName)
            {
                return i;
            }
        }
        return -1;
    }

    public int GetActivityItemIndexBySheetName(string sheetName, int type)
    {
        return GetActivityIndex(type, sheetName);
    }

    /// <summary>The first tab (and row on it) that lists the activity; both stay as passed when none does.</summary>
    public void GetActivityTabIndex(ref int tabType, ref int itemIndex, string sheetName)
    {
        if (string.IsNullOrEmpty(sheetName))
        {
            return;
        }
        for (int i = 0; i < m_TabConfList.Count; i++)
        {
            if (m_TabConfList[i] == null)
            {
                continue;
            }
            int index = GetActivityIndex(m_TabConfList[i].m_ActivityType, sheetName);
            if (index != -1)
            {
                tabType = m_TabConfList[i].m_ActivityType;
                itemIndex = index;
                return;
            }
        }
    }

    /// <summary>Called when the panel opens: the "not yet open" tab is rebuilt for the current level.</summary>
    public void RefreshActivityInfo()
    {
        ActivityListChange();
    }

    /// <summary>
    /// The MATCHING_WILL tab lists every activity of the other list tabs whose open level is above
    /// the player's level, lowest level first.
    /// </summary>
    public void ActivityListChange()
    {
        ActivityTabConf willTab = GetTab((int)ActivityMatchingType.MATCHING_WILL);
        if (willTab == null)
        {
            return;
        }
        int level = GetUserLevel();
        List<ActiveItemConf> will = new List<ActiveItemConf>();
        List<string> seen = new List<string>();
        for (int i = 0; i < willTab.mItems.Count; i++)
        {
            AddIfAbove(will, seen, willTab.mItems[i], level);
        }
        for (int t = 0; t < m_TabConfList.Count; t++)
        {
            ActivityTabConf tab = m_TabConfList[t];
            if (tab == null || tab == willTab)
            {
                continue;
            }
            for (int i = 0; i < tab.mItems.Count; i++)
            {
                AddIfAbove(will, seen, tab.mItems[i], level);
            }
        }
        will.Sort((a, b) => GetOpenLevelOf(a).CompareTo(GetOpenLevelOf(b)));
        willTab.m_ActivityItemList = will;
    }

    private void AddIfAbove(List<ActiveItemConf> list, List<string> seen, ActivityItemCfg item, int level)
    {
        if (item == null || seen.Contains(item.m_ActSheetName))
        {
            return;
        }
        ActiveItemConf conf = ToConf(item);
        if (GetOpenLevelOf(conf) > level)
        {
            seen.Add(item.m_ActSheetName);
            list.Add(conf);
        }
    }

    private int GetOpenLevelOf(ActiveItemConf conf)
    {
        ActivityEntrySheet sheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(conf.m_AcItem.m_ActSheetName);
        return sheet != null ? sheet.GetOpenLevel() : 0;
    }

    private static int GetUserLevel()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        return user != null ? user.GetLevelValue() : 0;
    }

    /// <summary>
    /// The level an activity opens at: the lowest level among its dungeons' difficulties when it
    /// has any, else the entry sheet's open level (the name, when given, picks that dungeon).
    /// </summary>
    public int GetActiveOpenLevel(uint activitySheetId, string dungeonName)
    {
        ActivityEntrySheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByID(activitySheetId) as ActivityEntrySheet;
        if (sheet == null)
        {
            return 0;
        }
        if (!string.IsNullOrEmpty(dungeonName))
        {
            DungeonSheet dungeon = Singleton<SheetManager>.GetInstance().GetDungeonSheet(dungeonName);
            if (dungeon != null)
            {
                return dungeon.LevelValue;
            }
        }
        int level = sheet.GetOpenLevel();
        List<uint> dungeons = GetDungeonIds(sheet);
        int min = int.MaxValue;
        for (int i = 0; i < dungeons.Count; i++)
        {
            DungeonSheet dungeon = Singleton<SheetManager>.GetInstance().GetSheetByID(dungeons[i]) as DungeonSheet;
            if (dungeon != null && dungeon.LevelValue < min)
            {
                min = dungeon.LevelValue;
            }
        }
        return min != int.MaxValue && min > level ? min : level;
    }

    /// <summary>Writes the open level into the label, in the given colour (or white).</summary>
    public void SetLevelLabel(UILabel label, int level, Color? color)
    {
        if (label == null)
        {
            return;
        }
        label.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl_Open"), level);
        label.color = color ?? Color.white;
    }
    #endregion

    #region dungeons and difficulties
    /// <summary>
    /// The dungeons of an activity in difficulty order: the shared-time sheet's list named by the
    /// counter param, else the single dungeon the counter param names.
    /// </summary>
    private List<uint> GetDungeonIds(ActivityEntrySheet sheet)
    {
        List<uint> ids = new List<uint>();
        if (sheet == null || string.IsNullOrEmpty(sheet.GetCounterParam()))
        {
            return ids;
        }
        SheetManager sm = Singleton<SheetManager>.GetInstance();
        DgShareTimeSheet share = sm.GetDgShareTimeSheet(sheet.GetCounterParam());
        if (share != null && share.DungeonList != null)
        {
            for (int i = 0; i < share.DungeonList.Length; i++)
            {
                ids.Add(share.DungeonList[i] != null ? sm.GetSheetIDByName(share.DungeonList[i].DungeonName) : 0);
            }
            return ids;
        }
        if (sm.GetDungeonSheet(sheet.GetCounterParam()) != null)
        {
            ids.Add(sm.GetSheetIDByName(sheet.GetCounterParam()));
        }
        return ids;
    }

    /// <summary>
    /// The dungeon at difficulty index difIndex; -1 picks the difficulty the player chose last for
    /// this activity, else the highest one open at the player's level. 0 when there is none.
    /// </summary>
    public uint GetDungeonSheetId(ActivityEntrySheet sheet, int difIndex)
    {
        List<uint> ids = GetDungeonIds(sheet);
        if (ids.Count == 0)
        {
            return 0;
        }
        if (difIndex < 0)
        {
            uint record = sheet.sheetID != null ? GetRecordActive(sheet.sheetID.Name) : 0;
            if (record != 0 && ids.Contains(record))
            {
                return record;
            }
            difIndex = GetNearDif(sheet);
        }
        return difIndex >= 0 && difIndex < ids.Count ? ids[difIndex] : 0;
    }

    /// <summary>The highest difficulty index whose dungeon the player's level opens (0 when none does).</summary>
    public int GetNearDif(ActivityEntrySheet sheet)
    {
        List<uint> ids = GetDungeonIds(sheet);
        int level = GetUserLevel();
        int best = 0;
        for (int i = 0; i < ids.Count; i++)
        {
            DungeonSheet dungeon = Singleton<SheetManager>.GetInstance().GetSheetByID(ids[i]) as DungeonSheet;
            if (dungeon != null && dungeon.LevelValue <= level)
            {
                best = i;
            }
        }
        return best;
    }

    /// <summary>The activity (any tab, or the guild list) one of whose dungeons is dungeonId; idx is that dungeon's difficulty index.</summary>
    public ActivityEntrySheet GetActivitySheetContainDungeon(uint dungeonId, out int idx)
    {
        idx = -1;
        if (dungeonId == 0)
        {
            return null;
        }
        List<List<ActiveItemConf>> lists = new List<List<ActiveItemConf>>();
        for (int i = 0; i < m_TabConfList.Count; i++)
        {
            if (m_TabConfList[i] != null)
            {
                lists.Add(m_TabConfList[i].m_ActivityItemList);
            }
        }
        lists.Add(m_GuildList);
        foreach (List<ActiveItemConf> list in lists)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ActivityEntrySheet sheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(list[i].m_AcItem.m_ActSheetName);
                int found = GetDungeonIds(sheet).IndexOf(dungeonId);
                if (found != -1)
                {
                    idx = found;
                    return sheet;
                }
            }
        }
        return null;
    }

    /// <summary>The difficulty index of dungeonId within its activity, -1 when no activity has it.</summary>
    public int GetDiffValueContainDungeon(uint dungeonId)
    {
        int idx;
        GetActivitySheetContainDungeon(dungeonId, out idx);
        return idx;
    }

    public int GetDifIndexByDungeonDif(string activitySheetName, uint dungeonId)
    {
        ActivityEntrySheet sheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(activitySheetName);
        return GetDungeonIds(sheet).IndexOf(dungeonId);
    }

    /// <summary>
    /// The tip panel has btnCount difficulty buttons; the dungeons fill them from the first on and
    /// m_OpenLevelList gets each one's level (buttons past the list stay out of it).
    /// </summary>
    public void SetLevelList(DfnDgWithDifficulty[] dungeons, int btnCount)
    {
        m_OpenLevelList.Clear();
        mLevelDungeons.Clear();
        if (dungeons == null)
        {
            return;
        }
        SheetManager sm = Singleton<SheetManager>.GetInstance();
        for (int i = 0; i < dungeons.Length && i < btnCount; i++)
        {
            string name = dungeons[i] != null ? dungeons[i].DungeonName : string.Empty;
            DungeonSheet dungeon = sm.GetDungeonSheet(name);
            m_OpenLevelList.Add(dungeon != null ? dungeon.LevelValue : 0);
            mLevelDungeons.Add(sm.GetSheetIDByName(name));
        }
    }

    /// <summary>Button of a difficulty index; an unknown difficulty (-1) selects the first button.</summary>
    public int GetDifficutyButtonIndex(int difIndex)
    {
        if (difIndex < 0 || difIndex >= m_OpenLevelList.Count)
        {
            return 0;
        }
        return difIndex;
    }

    /// <summary>Difficulty index of a button (the buttons are filled in difficulty order).</summary>
    public int GetDugeonIndex(int buttonIndex)
    {
        if (buttonIndex < 0 || buttonIndex >= m_OpenLevelList.Count)
        {
            return -1;
        }
        return buttonIndex;
    }

    /// <summary>The break-array roulette can be entered once the player reaches its dungeon's level.</summary>
    public bool IsCanEntryBreakDungeon(string counterParam)
    {
        DungeonSheet dungeon = Singleton<SheetManager>.GetInstance().GetDungeonSheet(counterParam);
        if (dungeon == null)
        {
            return false;
        }
        return GetUserLevel() >= dungeon.LevelValue;
    }

    /// <summary>Remembers the difficulty (dungeon) the player picked for an activity.</summary>
    public void SetRecordActive(string activitySheetName, uint dungeonId)
    {
        if (string.IsNullOrEmpty(activitySheetName))
        {
            return;
        }
        mRecordActive[activitySheetName] = dungeonId;
    }

    public uint GetRecordActive(string activitySheetName)
    {
        uint id;
        if (!string.IsNullOrEmpty(activitySheetName) && mRecordActive.TryGetValue(activitySheetName, out id))
        {
            return id;
        }
        return 0;
    }

    /// <summary>What one entry costs: the entry sheet's cost item, its count and how many the bag holds.</summary>
    public void GetActivityCostItem(ActivityEntrySheet sheet, int difIndex, ref ItemSheet itemSheet, ref int costNum, ref int ownNum)
    {
        itemSheet = null;
        costNum = 0;
        ownNum = 0;
        if (sheet == null || sheet.GetCostItem() == null || string.IsNullOrEmpty(sheet.GetCostItem().CostItemID))
        {
            return;
        }
        itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(sheet.GetCostItem().CostItemID);
        costNum = (int)sheet.GetCostItem().CostNum;
        if (itemSheet != null)
        {
            ownNum = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
        }
    }
    #endregion

    #region open times
    /// <summary>The entry sheet's open-time text.</summary>
    public string GetActivityOpenTime(ActivityEntrySheet sheet)
    {
        return sheet != null ? sheet.GetOpenTimeShow() ?? string.Empty : string.Empty;
    }

    /// <summary>The daily span of the activity from the setup, else its open-time text.</summary>
    public string GetActivityDoTimeStr(ActivityEntrySheet sheet)
    {
        if (sheet == null || sheet.sheetID == null)
        {
            return string.Empty;
        }
        ActivityItemCfg item = FindItem(sheet.sheetID.Name);
        if (item != null && !string.IsNullOrEmpty(item.m_Time))
        {
            return item.m_Time;
        }
        return GetActivityOpenTime(sheet);
    }

    private ActivityItemCfg FindItem(string sheetName)
    {
        for (int t = 0; t < m_TabConfList.Count; t++)
        {
            if (m_TabConfList[t] == null)
            {
                continue;
            }
            for (int i = 0; i < m_TabConfList[t].mItems.Count; i++)
            {
                if (m_TabConfList[t].mItems[i] != null && m_TabConfList[t].mItems[i].m_ActSheetName == sheetName)
                {
                    return m_TabConfList[t].mItems[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Where today's local time stands against the row's week days and daily span. desc becomes the
    /// span text when there is one; a row without days or span is always open.
    /// </summary>
    public EActivityTimeStatus GetActivityOpenTime(ActiveItemConf itemConf, ref string desc)
    {
        return GetTimeStatus(itemConf != null ? FindItem(itemConf.m_AcItem.m_ActSheetName) : null, DateTime.Now, ref desc);
    }

    /// <summary>A row the setup gives no week days or span is always open; no row at all is e_None.</summary>
    public static EActivityTimeStatus GetTimeStatus(ActivityItemCfg item, DateTime now, ref string desc)
    {
        if (item == null)
        {
            return EActivityTimeStatus.e_None;
        }
        if (!string.IsNullOrEmpty(item.m_WeekDays))
        {
            string today = WeekDayOf(now).ToString();
            bool open = false;
            foreach (string d in item.m_WeekDays.Split(','))
            {
                if (d.Trim() == today)
                {
                    open = true;
                }
            }
            if (!open)
            {
                if (!string.IsNullOrEmpty(item.m_Time))
                {
                    desc = item.m_Time;
                }
                return EActivityTimeStatus.e_NotArrive;
            }
        }
        if (string.IsNullOrEmpty(item.m_Time))
        {
            return EActivityTimeStatus.e_Arrive;
        }
        desc = item.m_Time;
        string[] span = item.m_Time.Split('-');
        TimeSpan from, to;
        if (span.Length != 2 || !TimeSpan.TryParse(span[0].Trim(), out from) || !TimeSpan.TryParse(span[1].Trim(), out to))
        {
            return EActivityTimeStatus.e_Arrive;
        }
        TimeSpan t = now.TimeOfDay;
        if (t < from)
        {
            return EActivityTimeStatus.e_NotArrive;
        }
        return t <= to ? EActivityTimeStatus.e_Arrive : EActivityTimeStatus.e_PassOver;
    }

    /// <summary>1 (Monday) .. 7 (Sunday).</summary>
    private static int WeekDayOf(DateTime time)
    {
        return time.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)time.DayOfWeek;
    }

    public int GetTodayWeek()
    {
        return WeekDayOf(DateTime.Now);
    }
    #endregion

    #region calendar
    public int GetAllCalendarItemCount()
    {
        return mConfig.calendar.Count * WeekDays;
    }

    /// <summary>Week day (1..7) of a calendar cell.</summary>
    public int GetColumnNum(int index)
    {
        return index % WeekDays + 1;
    }

    public int GetLineNum(int index)
    {
        return index / WeekDays;
    }

    /// <summary>The cell, or null for a blank or missing one.</summary>
    public ActivityCalcudarItem GetCalcudarItem(int index)
    {
        if (index < 0)
        {
            return null;
        }
        int line = GetLineNum(index);
        int column = index % WeekDays;
        if (line >= mConfig.calendar.Count || mConfig.calendar[line] == null || column >= mConfig.calendar[line].cells.Count)
        {
            return null;
        }
        ActivityCalcudarItem item = mConfig.calendar[line].cells[column];
        return item == null || string.IsNullOrEmpty(item.m_SheetName) ? null : item;
    }
    #endregion

    #region liveness
    public void SendLivenessAwardInfo()
    {
        MsgActivity.SendLivenessAwardInfoRequest();
    }

    public void ResponseLivenessAwardInfo(PBEventLivenessInfoResponse res)
    {
        if (res == null)
        {
            return;
        }
        CurAllLiveness = res.daily_score;
        if (res.max_daily_score > 0)
        {
            MaxAllLiveness = res.max_daily_score;
        }
        mRewardStatus = res.reward_status;
        mLivenessOps = res.daily_info ?? new List<PBLivenessGameOp>();
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESendAchieve);
    }

    /// <summary>Reward box id taken: bit id of the server's reward status.</summary>
    public bool IsLivenessRewardTaken(int rewardId)
    {
        return rewardId >= 0 && rewardId < 64 && (mRewardStatus & (1UL << rewardId)) != 0;
    }

    /// <summary>The liveness one more run of the activity still gives today (0 once done or unknown).</summary>
    public uint GetMaxLiveness(ActivityEntrySheet sheet)
    {
        if (sheet == null || sheet.sheetID == null)
        {
            return 0;
        }
        for (int i = 0; i < mLivenessOps.Count; i++)
        {
            PBLivenessGameOp op = mLivenessOps[i];
            if (op != null && op.gameop_id == (int)sheet.sheetID.ID)
            {
                int left = op.max_times - op.gameop_times;
                return left > 0 ? (uint)left : 0;
            }
        }
        return 0;
    }

    /// <summary>The server's flags of activity entries (bit n: entry n has news).</summary>
    public void ActivityEntryInfoNotice(uint entries)
    {
        mActivityEntries = entries;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEActiveStateChange);
    }

    /// <summary>
    /// The number of liveness reward boxes reached but not taken, plus the entries flagged by the
    /// server; name becomes the name of the activity the player is matching for (empty when none).
    /// </summary>
    public int GetRedCount(ref string name)
    {
        int count = 0;
        for (int i = 0; i < m_ActivitiesRewardList.Count; i++)
        {
            ActivitiesReward reward = m_ActivitiesRewardList[i];
            if (reward != null && CurAllLiveness >= reward.mLiveness && !IsLivenessRewardTaken(reward.mId))
            {
                count++;
            }
        }
        for (uint bits = mActivityEntries; bits != 0; bits &= bits - 1)
        {
            count++;
        }
        name = string.Empty;
        int idx;
        ActivityEntrySheet sheet = GetMatchingSheet(out idx);
        if (sheet != null)
        {
            name = sheet.GetName();
        }
        return count;
    }
    #endregion

    #region matching
    private ActivityEntrySheet GetMatchingSheet(out int difIndex)
    {
        difIndex = -1;
        List<TeamManager.MatchActivity> list = Singleton<TeamManager>.GetInstance().m_MacthList;
        for (int i = 0; i < list.Count; i++)
        {
            ActivityEntrySheet sheet = GetActivitySheetContainDungeon(list[i].m_funcId, out difIndex);
            if (sheet != null)
            {
                return sheet;
            }
        }
        return null;
    }

    /// <summary>tab type -> (row -> dungeon) of every activity the player is matching for.</summary>
    public Dictionary<int, Dictionary<int, uint>> GetMatchActivityIndex()
    {
        Dictionary<int, Dictionary<int, uint>> result = new Dictionary<int, Dictionary<int, uint>>();
        List<TeamManager.MatchActivity> list = Singleton<TeamManager>.GetInstance().m_MacthList;
        for (int i = 0; i < list.Count; i++)
        {
            int idx;
            ActivityEntrySheet sheet = GetActivitySheetContainDungeon(list[i].m_funcId, out idx);
            if (sheet == null || sheet.sheetID == null)
            {
                continue;
            }
            for (int t = 0; t < m_TabConfList.Count; t++)
            {
                if (m_TabConfList[t] == null)
                {
                    continue;
                }
                int row = GetActivityIndex(m_TabConfList[t].m_ActivityType, sheet.sheetID.Name);
                if (row == -1)
                {
                    continue;
                }
                Dictionary<int, uint> rows;
                if (!result.TryGetValue(m_TabConfList[t].m_ActivityType, out rows))
                {
                    rows = new Dictionary<int, uint>();
                    result[m_TabConfList[t].m_ActivityType] = rows;
                }
                rows[row] = list[i].m_funcId;
            }
        }
        return result;
    }

    /// <summary>Tab and row of the activity being matched for; both stay as passed when there is none.</summary>
    public void GetCurMatchingActivity(ref int tabType, ref int itemIndex)
    {
        int idx;
        ActivityEntrySheet sheet = GetMatchingSheet(out idx);
        if (sheet != null && sheet.sheetID != null)
        {
            GetActivityTabIndex(ref tabType, ref itemIndex, sheet.sheetID.Name);
        }
    }

    /// <summary>Shows the "matching" state tip while the player is matching for an activity, hides it otherwise.</summary>
    public void ShowStateTip()
    {
        int idx;
        ActivityEntrySheet sheet = GetMatchingSheet(out idx);
        uint sheetId = sheet != null && sheet.sheetID != null ? sheet.sheetID.ID : 0;
        StateTipManager.GetInstance().ChangeState(sheet != null, StateTipType.MultiPveActivity, StateTipStatus.Matching, sheetId);
    }

    /// <summary>Teams of this counter type gather in a multi-match room (from the setup).</summary>
    public bool IsMultiMatchRoomAct(uint counterType)
    {
        return mMultiRoomCounters.Contains((int)counterType);
    }

    public bool IsMultiMatchRoomAct(uint counterType, int id)
    {
        return IsMultiMatchRoomAct(counterType);
    }

    /// <summary>A cross-server PvE: a team dungeon whose teams are matched by the server.</summary>
    public bool IsPVESpan(uint counterType, uint dungeonSheetId)
    {
        if (dungeonSheetId == 0 || IsMultiMatchRoomAct(counterType))
        {
            return false;
        }
        DungeonSheet dungeon = Singleton<SheetManager>.GetInstance().GetSheetByID(dungeonSheetId) as DungeonSheet;
        return dungeon != null && dungeon.GetDungeonType() == TDungeonType.TeamPvE;
    }

    /// <summary>Signs up to be matched into a team for the dungeon (the cross-server PvE match when it is one).</summary>
    public void MatchTeam(ActivityEntrySheet sheet, uint dungeonId, string activityName, int difIndex, bool asTeam)
    {
        if (sheet == null)
        {
            return;
        }
        uint counterType = (uint)sheet.GetCounterType();
        if (dungeonId == 0)
        {
            dungeonId = GetDungeonSheetId(sheet, difIndex);
        }
        if (IsPVESpan(counterType, dungeonId))
        {
            MsgTeam.SendPveMatchRequest(dungeonId, counterType);
        }
        else if (asTeam)
        {
            Singleton<TeamManager>.GetInstance().SendTeamMatchRequest(dungeonId, counterType);
        }
        else
        {
            Singleton<TeamManager>.GetInstance().SendBook(dungeonId, counterType);
        }
    }

    /// <summary>Team activities open at the player's level that can be matched for now (one row each).</summary>
    public List<TeamActiveData> GetCanJoinTeamActData()
    {
        List<TeamActiveData> list = new List<TeamActiveData>();
        int level = GetUserLevel();
        List<string> seen = new List<string>();
        for (int t = 0; t < m_TabConfList.Count; t++)
        {
            if (m_TabConfList[t] == null || m_TabConfList[t].m_ActivityType == (int)ActivityMatchingType.MATCHING_WILL)
            {
                continue;
            }
            List<ActiveItemConf> items = m_TabConfList[t].m_ActivityItemList;
            for (int i = 0; i < items.Count; i++)
            {
                ActivityEntrySheet sheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(items[i].m_AcItem.m_ActSheetName);
                if (sheet == null || seen.Contains(items[i].m_AcItem.m_ActSheetName) || !sheet.GetIsShowMulti())
                {
                    continue;
                }
                int openLevel = GetActiveOpenLevel(sheet.GetID(), string.Empty);
                string desc = string.Empty;
                if (openLevel > level || GetActivityOpenTime(items[i], ref desc) != EActivityTimeStatus.e_Arrive)
                {
                    continue;
                }
                seen.Add(items[i].m_AcItem.m_ActSheetName);
                list.Add(new TeamActiveData
                {
                    mActSheetName = items[i].m_AcItem.m_ActSheetName,
                    mActivityName = sheet.GetName(),
                    mDungeonSheet = GetDungeonSheetId(sheet, -1),
                    mLevel = openLevel,
                });
            }
        }
        return list;
    }
    #endregion

    #region entering
    /// <summary>Joins the activity (the server takes the player there); difIndex -1 lets the server choose.</summary>
    public void BeginActivity(ActivityEntrySheet sheet, uint dungeonId, int difIndex)
    {
        if (sheet == null)
        {
            return;
        }
        if (dungeonId != 0)
        {
            m_OpenDungeonSheetId = dungeonId;
        }
        MsgActivity.SendJoinActivityRequest(sheet.GetID(), difIndex);
    }

    /// <summary>Signs up (books) for the activity's dungeon; the activity itself starts later.</summary>
    public void BeginApply(ActivityEntrySheet sheet, uint dungeonId, int difIndex)
    {
        if (sheet == null)
        {
            return;
        }
        if (dungeonId == 0)
        {
            dungeonId = GetDungeonSheetId(sheet, difIndex);
        }
        Singleton<TeamManager>.GetInstance().SendBook(dungeonId != 0 ? dungeonId : sheet.GetID(), (uint)sheet.GetCounterType());
    }

    public void BeginApply(ActivityEntrySheet sheet)
    {
        BeginApply(sheet, 0, -1);
    }

    /// <summary>The fight button: enters the difficulty's dungeon directly, else joins the activity.</summary>
    public void TryBeginBattle(ActivityEntrySheet sheet, int difIndex)
    {
        if (sheet == null)
        {
            return;
        }
        uint dungeonId = GetDungeonSheetId(sheet, difIndex);
        if (dungeonId == 0)
        {
            BeginActivity(sheet, 0, difIndex);
            return;
        }
        m_OpenDungeonSheetId = dungeonId;
        MsgDungeon.SendEnterDungeonEx(dungeonId);
    }

    /// <summary>Goes to the activity (arena directly): the server sends the player to it.</summary>
    public void ActivityGoTo(ActivityEntrySheet sheet)
    {
        BeginActivity(sheet, 0, -1);
    }
    #endregion

    #region charge regress / guest bind
    public void SetChargeRegressInfo(PBChargeRegressInfo info)
    {
        m_ChargeRegressInfo = info;
        m_CanSend = info != null;
        StateTipManager.GetInstance().ChangeState(info != null, StateTipType.ChargeRegress, StateTipStatus.Open);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEChargeRegress);
    }

    /// <summary>The player declines the offer: reported once, and its tip goes away.</summary>
    public void IgnoreChargeRegress(uint actId)
    {
        if (!m_CanSend)
        {
            return;
        }
        MsgActivity.SendIgnoreChargeRegress(actId);
        m_CanSend = false;
        StateTipManager.GetInstance().ChangeState(false, StateTipType.ChargeRegress, StateTipStatus.Open);
    }

    /// <summary>The offer to bind a guide player: kept, and its window opens when the server asks for it.</summary>
    public void SetGuestBindInfo(PBBindVipPlayerInfo info)
    {
        if (info == null)
        {
            return;
        }
        mGuestActId = info.act_id;
        mAwardGuestlist = info.award_list != null && info.award_list.item != null ? info.award_list.item : new List<PBTemplateItemQuantity>();
        if (info.is_show_window != 0)
        {
            GameUIManager.instance.ShowWindow("guest_bind_panel", true);
        }
    }
    #endregion

    #region festival
    public void FestActivityNotice(List<PBFestActivityInfo> list)
    {
        m_FestActivityList = list ?? new List<PBFestActivityInfo>();
        if (m_FestActivityIndex >= m_FestActivityList.Count)
        {
            m_FestActivityIndex = 0;
        }
        bool open = false;
        for (int i = 0; i < m_FestActivityList.Count; i++)
        {
            if (m_FestActivityList[i] != null && m_FestActivityList[i].status == PBEActivityStatus.eActivity_Open)
            {
                open = true;
            }
        }
        StateTipManager.GetInstance().ChangeState(open, StateTipType.FestivalActivity, StateTipStatus.Open);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GeFestActivityChange);
    }

    public PBFestActivityInfo GetFestInfoByIndex(int index)
    {
        if (index < 0 || index >= m_FestActivityList.Count)
        {
            return null;
        }
        return m_FestActivityList[index];
    }

    public FestActivitySheet GetFestSheetInfoByID(uint sheetId)
    {
        return Singleton<SheetManager>.GetInstance().GetSheetByID(sheetId) as FestActivitySheet;
    }

    /// <summary>A festival row was picked: its content is shown.</summary>
    public void FlushFestContent(int index)
    {
        m_FestActivityIndex = index;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GeFestContentFlush);
    }
    #endregion

    #region spring (fireworks) activity
    public void OnSpringActResponse(PBMsgActFireworksInfoResponse res)
    {
        if (res == null || res.act_info == null)
        {
            return;
        }
        mActInfo = res.act_info;
        mActID = mActInfo.act_id;
        mActScore = mActInfo.gain_score;
        mActServerPercent = mActInfo.server_score_percent;
        mActDescTip = mActInfo.act_desc_info;
        mActCurStatus = mActInfo.fireworks_status;
        mIsShowActEffect = mActInfo.is_show_firework != 0;
        mActRemainTime = mActInfo.next_fireworks_time;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESpringActRefresh);
    }

    public void ClearSpringUIData()
    {
        mActInfo = null;
        mActScore = 0;
        mActServerPercent = 0;
        mActRemainTime = 0;
        mIsShowActEffect = false;
        mActCurStatus = TActFireworksTimeStatus.enActFireStatus_None;
    }

    /// <summary>The server's total score as "current/total".</summary>
    public string GetServerScoreStr()
    {
        if (mActInfo == null)
        {
            return string.Empty;
        }
        return string.Format("{0}/{1}", mActInfo.server_cur_score, mActInfo.server_total_score);
    }

    public List<PBTemplateItemQuantity> GetActAwardList()
    {
        if (mActInfo == null || mActInfo.server_award_list == null || mActInfo.server_award_list.item == null)
        {
            return new List<PBTemplateItemQuantity>();
        }
        return mActInfo.server_award_list.item;
    }

    /// <summary>1 + the number of bar milestones the server percent has passed.</summary>
    public int GetCurActStage()
    {
        int stage = 1;
        if (mActInfo == null || mActInfo.show_percent == null)
        {
            return stage;
        }
        for (int i = 0; i < mActInfo.show_percent.Count; i++)
        {
            if (mActInfo.show_percent[i] != null && mActServerPercent >= mActInfo.show_percent[i].show_score_percent)
            {
                stage++;
            }
        }
        return stage;
    }

    /// <summary>Milestone i as a percent text (the server sends hundredths of a percent).</summary>
    public string GetBarStrByIndex(int index)
    {
        if (mActInfo == null || mActInfo.show_percent == null || index < 0 || index >= mActInfo.show_percent.Count || mActInfo.show_percent[index] == null)
        {
            return string.Empty;
        }
        return string.Format("{0}%", mActInfo.show_percent[index].show_score_percent / 100);
    }

    /// <summary>X of milestone i on a bar of this width centred on 0.</summary>
    public float GetPosXByIndex(int index, float width)
    {
        if (mActInfo == null || mActInfo.show_percent == null || index < 0 || index >= mActInfo.show_percent.Count || mActInfo.show_percent[index] == null)
        {
            return 0f;
        }
        return width * mActInfo.show_percent[index].show_score_percent / 10000f - width * 0.5f;
    }

    /// <summary>A running gate activity shows its state tip (the spring activity's), a stopped one hides it.</summary>
    public void OnActStateTipNotice(PBMsgGateActStatusNotice notice)
    {
        if (notice == null || notice.act_info == null)
        {
            return;
        }
        for (int i = 0; i < notice.act_info.Count; i++)
        {
            PBMsgGateActStatusInfo info = notice.act_info[i];
            if (info == null)
            {
                continue;
            }
            bool running = info.status == TGateActStatus.enGateActStatus_Running;
            if (running)
            {
                mActID = info.act_id;
            }
            StateTipManager.GetInstance().ChangeState(running, StateTipType.SpringActivity, StateTipStatus.Open, info.act_id);
        }
    }
    #endregion

    #region wild boss
    public void RequstWildBossInfo()
    {
        MsgActivity.SendWildActStatusRequest();
    }

    /// <summary>
    /// Merges the server's boss states into the list (one entry per activity sheet and map);
    /// GetChangeBossIndexList then gives the rows of the selected map that changed.
    /// </summary>
    public void SetWildBossStatusData(List<PBWildActStatus> list)
    {
        mChangeBossIndex.Clear();
        if (list == null)
        {
            return;
        }
        List<WildBossStatus> before = GetCurBossList();
        for (int i = 0; i < list.Count; i++)
        {
            PBWildActStatus s = list[i];
            if (s == null)
            {
                continue;
            }
            WildBossStatus boss = mBossList.Find(b => b.m_SheetID == s.activity_sheet && b.m_MapID == s.map_id);
            if (boss == null)
            {
                boss = new WildBossStatus { m_SheetID = s.activity_sheet, m_MapID = s.map_id };
                mBossList.Add(boss);
            }
            bool changed = boss.m_LeftHP != s.left_hp || boss.m_Relivetime != s.relive_time || boss.m_LineNumber != s.line_number;
            boss.m_LineNumber = s.line_number;
            boss.m_LeftHP = s.left_hp;
            boss.m_Relivetime = s.relive_time;
            boss.m_PosX = s.map_x;
            boss.m_PosY = s.map_y;
            if (GetMapIndexByMapId(s.map_id) == -1)
            {
                mBossMaps.Add(new WildBossMapInfo { m_MapId = s.map_id });
            }
            int row = before.IndexOf(boss);
            if (changed && row != -1)
            {
                mChangeBossIndex.Add(row);
            }
        }
    }

    /// <summary>Tells the open boss panel to redraw its changed rows.</summary>
    public void RefreshBossList()
    {
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWildBossFiveSecondFlush);
    }

    /// <summary>Maps where a boss has just revived get their red point.</summary>
    public void FlushMapInfo(List<PBWildActStatus> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null || list[i].left_hp <= 0)
            {
                continue;
            }
            int index = GetMapIndexByMapId(list[i].map_id);
            if (index != -1)
            {
                mBossMaps[index].m_MapRedPoint = true;
            }
        }
    }

    public void SetWildBossRedPoint()
    {
        bool any = mBossMaps.Exists(m => m.m_MapRedPoint);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEWildBossRedPointChange, any);
    }

    public void ChangeRedPointState(int mapIndex, bool show)
    {
        if (mapIndex < 0 || mapIndex >= mBossMaps.Count)
        {
            return;
        }
        mBossMaps[mapIndex].m_MapRedPoint = show;
        SetWildBossRedPoint();
    }

    /// <summary>Maps in level order, lowest first.</summary>
    public void SetMapListOrder()
    {
        WildBossMapInfo selected = GetBossMapInfo(m_SelectedMap);
        List<WildBossMapInfo> sorted = new List<WildBossMapInfo>(mBossMaps);
        sorted.Sort((a, b) => a.m_MapLevel != b.m_MapLevel ? a.m_MapLevel.CompareTo(b.m_MapLevel) : a.m_MapId.CompareTo(b.m_MapId));
        mBossMaps.Clear();
        mBossMaps.AddRange(sorted);
        if (selected != null)
        {
            m_SelectedMap = mBossMaps.IndexOf(selected);
        }
    }

    public int GetMapCount()
    {
        return mBossMaps.Count;
    }

    public WildBossMapInfo GetBossMapInfo(int index)
    {
        return index >= 0 && index < mBossMaps.Count ? mBossMaps[index] : null;
    }

    public int GetMapIndexByMapId(int mapId)
    {
        return mBossMaps.FindIndex(m => m.m_MapId == mapId);
    }

    public int GetMapIdByMapIndex(int index)
    {
        WildBossMapInfo info = GetBossMapInfo(index);
        return info != null ? info.m_MapId : 0;
    }

    /// <summary>The bosses of the selected map.</summary>
    public List<WildBossStatus> GetCurBossList()
    {
        int mapId = GetMapIdByMapIndex(m_SelectedMap);
        return mBossList.FindAll(b => b.m_MapID == mapId);
    }

    public List<int> GetChangeBossIndexList()
    {
        return mChangeBossIndex;
    }

    /// <summary>Row of the boss (by activity sheet name or id text) on the selected map; 0 when not found.</summary>
    public int GetBossIndexByName(string name)
    {
        List<WildBossStatus> list = GetCurBossList();
        for (int i = 0; i < list.Count; i++)
        {
            string sheetName = Singleton<SheetManager>.GetInstance().GetSheetNameByID((uint)list[i].m_SheetID);
            if (sheetName == name || list[i].m_SheetID.ToString() == name)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>Goes to the chosen boss: joins its activity on the boss's line.</summary>
    public void MoveToBoss()
    {
        if (m_CurBoss == null)
        {
            return;
        }
        MsgActivity.SendJoinActivityRequest((uint)m_CurBoss.m_SheetID, m_CurBoss.m_LineNumber);
    }

    /// <summary>The fire-illumination ("huo yan bao ran") scene UI shows while that activity is in the running state.</summary>
    public bool IsUiFireOpenState()
    {
        return mActCurStatus != TActFireworksTimeStatus.enActFireStatus_None && mActInfo != null;
    }
    #endregion
}
