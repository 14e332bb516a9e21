namespace Common
{
    /// <summary>
    /// Item rules that come from the client config.
    /// </summary>
    public static class ItemCommonConf
    {
        /// <summary>
        /// How many of an item's additional properties, counted from the first, are fixed for its
        /// class: the client config's AddPropLockCount entry at the class's index, 0 where the
        /// config has none.
        /// </summary>
        public static int GetAddPrpLockCount(TItemClass itemClass)
        {
            System.Collections.Generic.List<int> counts = xyjClient.Setting.AddPropLockCount;
            int index = (int)itemClass;
            if (counts == null || index < 0 || index >= counts.Count)
            {
                return 0;
            }
            return counts[index];
        }
    }
}
