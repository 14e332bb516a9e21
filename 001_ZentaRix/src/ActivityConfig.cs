using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// The activity panel's setup (config eCActivity, file "activity"): the tabs and the activities on
/// each, the guild activities, the liveness reward boxes, the week calendar, the wild-boss maps and
/// the counter types that match into multi-team rooms.
/// </summary>
[XmlType(TypeName = "ActivityConfig")]
public class ActivityConfig
{
    [XmlAttribute("refresh_time")]
    public string refresh_time = string.Empty;
    [XmlAttribute("default_tab")]
    public int default_tab;
    [XmlAttribute("no_list_tab")]
    public int no_list_tab = -1;
    [XmlAttribute("call_friend_interval")]
    public float call_friend_interval = 10f;
    /// <summary>Counter types whose teams gather in a multi-match room, e.g. "3,21".</summary>
    [XmlAttribute("multi_room_counters")]
    public string multi_room_counters = string.Empty;

    [XmlElement("Tab", Order = 1)]
    public List<ActivityTabConf> tabs = new List<ActivityTabConf>();
    [XmlElement("Guild", Order = 2)]
    public List<ActivityItemCfg> guild = new List<ActivityItemCfg>();
    [XmlElement("Reward", Order = 3)]
    public List<ActivitiesReward> rewards = new List<ActivitiesReward>();
    [XmlElement("CalendarLine", Order = 4)]
    public List<ActivityCalendarLine> calendar = new List<ActivityCalendarLine>();
    [XmlElement("WildBossMap", Order = 5)]
    public List<WildBossMapInfo> wildBossMaps = new List<WildBossMapInfo>();
}

/// <summary>One activity of a tab: the activity entry sheet and, for week activities, its open time.</summary>
[XmlType(TypeName = "Item")]
public class ActivityItemCfg
{
    [XmlAttribute("sheet")]
    public string m_ActSheetName = string.Empty;
    /// <summary>The open time is refreshed (shown) on the row.</summary>
    [XmlAttribute("refresh_time")]
    public bool m_IsRefresTime;
    /// <summary>Week days it opens, 1 (Monday) .. 7 (Sunday), e.g. "1,3,5"; empty is every day.</summary>
    [XmlAttribute("week_days")]
    public string m_WeekDays = string.Empty;
    /// <summary>The daily span, "HH:mm-HH:mm"; empty is all day.</summary>
    [XmlAttribute("time")]
    public string m_Time = string.Empty;
}

[XmlType(TypeName = "Tab")]
public class ActivityTabConf
{
    [XmlAttribute("type")]
    public int m_ActivityType;
    [XmlAttribute("name")]
    public string m_TabName = string.Empty;
    [XmlElement("Item")]
    public List<ActivityItemCfg> mItems = new List<ActivityItemCfg>();
    [XmlIgnore]
    public List<ActiveItemConf> m_ActivityItemList = new List<ActiveItemConf>();
}

/// <summary>A liveness reward box: reached at mLiveness points, claimed as reward id mId.</summary>
[XmlType(TypeName = "Reward")]
public class ActivitiesReward
{
    [XmlAttribute("id")]
    public int mId;
    [XmlAttribute("liveness")]
    public int mLiveness;
    [XmlAttribute("bg")]
    public string mBgSpriteName = string.Empty;
    [XmlAttribute("icon_item")]
    public string mItemSheet = string.Empty;
    [XmlElement("Item")]
    public List<ActivitiesRewardItem> mRewardList = new List<ActivitiesRewardItem>();
}

[XmlType(TypeName = "RewardItem")]
public class ActivitiesRewardItem
{
    [XmlAttribute("sheet")]
    public string mSheetName = string.Empty;
    [XmlAttribute("count")]
    public int mCount = 1;
}

/// <summary>One line of the week calendar: up to seven cells, Monday first.</summary>
[XmlType(TypeName = "CalendarLine")]
public class ActivityCalendarLine
{
    [XmlElement("Cell")]
    public List<ActivityCalcudarItem> cells = new List<ActivityCalcudarItem>();
}

/// <summary>A calendar cell; an empty sheet name leaves the cell blank.</summary>
[XmlType(TypeName = "Cell")]
public class ActivityCalcudarItem
{
    [XmlAttribute("sheet")]
    public string m_SheetName = string.Empty;
    [XmlAttribute("name")]
    public string m_ShowName = string.Empty;
}

/// <summary>A map with wild bosses; the red point is set when one of its bosses revives.</summary>
[XmlType(TypeName = "WildBossMap")]
public class WildBossMapInfo
{
    [XmlAttribute("map_id")]
    public int m_MapId;
    [XmlAttribute("name")]
    public string m_MapName = string.Empty;
    [XmlAttribute("level")]
    public int m_MapLevel;
    [XmlIgnore]
    public bool m_MapRedPoint;
}

/// <summary>A wild boss as the server reports it.</summary>
public class WildBossStatus
{
    public int m_SheetID;
    public int m_MapID;
    public int m_LineNumber = -1;
    public long m_LeftHP;
    public uint m_Relivetime;
    public float m_PosX;
    public float m_PosY;
}

/// <summary>The list tabs of the activity panel (values of ActivityTabConf.m_ActivityType).</summary>
public enum ActivityType
{
    MY_ACTIVITY = 0,
    DAILY = 1,
    WEEK = 2,
    ELITE = 3,
}

/// <summary>The panel's other tabs: the activities not yet open at the player's level, the wild
/// bosses and the festival activities; they share the tab numbering with ActivityType.</summary>
public enum ActivityMatchingType
{
    MATCHING_WILL = 4,
    MATCHING_WILDBOSS = 5,
    MATCHING_FEST = 6,
}

/// <summary>A team activity the player can join now (target panel).</summary>
public class TeamActiveData
{
    public string mActSheetName = string.Empty;
    public string mActivityName = string.Empty;
    public uint mDungeonSheet;
    public int mLevel;
}
