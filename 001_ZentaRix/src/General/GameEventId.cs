namespace General
{
    /// <summary>
    /// The parameter of a game-event link (NpcFuncItem.Event "706:61,...": event 706 with the
    /// parameter after the ':') naming which game action it starts.
    /// </summary>
    public enum GameEventId
    {
        GEI_TEAM_ENTER_DUNGEON = 61,
    }
}
