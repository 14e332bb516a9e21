namespace Common
{
    /// <summary>
    /// Named values; CharacterEntity.AudioAndBattleActions.cs names its entry type, Property, by alias.
    /// </summary>
    public static class DataDictionary
    {
        public struct Property
        {
            public string Name;
            public long Value;
        }
    }
}
