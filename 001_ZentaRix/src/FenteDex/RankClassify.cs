using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenteDex
{
    /// <summary>
    /// The leaderboard layout (RankNewManager.RankSetting): each RankItem holds the first-level
    /// categories (RankType, the left tabs of UIRankPanelDev, named by a string key), and each
    /// category lists its leaderboards (RankItemInfo: an ERankType id, a name key, the title of the
    /// value column, whether the board is closed, and its reward table per scope). The config
    /// rank_config holds it: &lt;RankClassify&gt;&lt;RankItem&gt;&lt;RankType Name=".."&gt;&lt;RankItemInfo Id=".."
    /// Name=".." TopLabelTitle=".." Close="false"/&gt;...
    /// </summary>
    public class RankClassify
    {
        [XmlElement("RankItem")]
        public List<RankItem> RankItemList = new List<RankItem>();

        public class RankItem
        {
            [XmlElement("RankType")]
            public List<RankType> RankClassifyList = new List<RankType>();
        }

        public class RankType
        {
            [XmlAttribute]
            public string Name = string.Empty;
            [XmlElement("RankItemInfo")]
            public List<RankItemInfo> RankTypeList = new List<RankItemInfo>();
        }

        public class RankItemInfo
        {
            [XmlAttribute]
            public int Id = -1;
            [XmlAttribute]
            public string Name = string.Empty;
            [XmlAttribute]
            public string TopLabelTitle = string.Empty;
            [XmlAttribute]
            public bool Close = false;
            // the RankRewardSheet name of each ERankScope (index), empty when that scope has none
            [XmlElement("RewardSheet")]
            public List<string> RewardSheetNames = new List<string>();

            public bool IsItemClose()
            {
                return Close;
            }
        }
    }
}
