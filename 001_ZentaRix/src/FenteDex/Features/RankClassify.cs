using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// The leaderboard layout (RankNewManager.RankSetting): each RankItem holds the first-level
    /// categories (RankType, the left tabs of UIRankPanelDev, named by a string key), and each
    /// category lists its leaderboards (RankItemInfo: an ERankType id, a name key, the title of the
    /// value column, whether the board is closed, and its reward table per scope).
    /// </summary>
    public class RankClassify
    {
        public List<RankItem> RankItemList = new List<RankItem>();

        public class RankItem
        {
            public List<RankType> RankClassifyList = new List<RankType>();
        }

        public class RankType
        {
            public string Name = string.Empty;
            public List<RankItemInfo> RankTypeList = new List<RankItemInfo>();
        }

        public class RankItemInfo
        {
            public int Id = -1;
            public string Name = string.Empty;
            public string TopLabelTitle = string.Empty;
            public bool Close = false;
            // the RankRewardSheet name of each ERankScope (index), empty when that scope has none
            public List<string> RewardSheetNames = new List<string>();

            public bool IsItemClose()
            {
                return Close;
            }
        }
    }
}
