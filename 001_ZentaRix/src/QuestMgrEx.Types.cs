// Small types QuestMgrEx names.

/// <summary>Success code of T3 responses (ret_code 1, as the other handlers test it).</summary>
public static class T3ErrorDefine
{
    public const uint ERROR_SUCCESS = 1;
}

/// <summary>Index of the VIP daily quests in the VIP quest list.</summary>
public enum enVIPQuestIndex
{
    VIP_MADAoFokai = 0,
}

/// <summary>event_type of a quest: what kind of target the goal names.</summary>
public enum EventType
{
    EventTypeCreature = 1,
    EventTypeEntity = 2,
}

/// <summary>Function an E=28 quest tag runs at the NPC; CTalkPanel writes 2 for the commit.</summary>
public enum QuestFuncType
{
    QuestAccept = 1,
}

/// <summary>State of a quest reward notice; a fresh notice (0) is shown.</summary>
public enum NoticeState
{
    Visible = 0,
    Removed = 1,
}
