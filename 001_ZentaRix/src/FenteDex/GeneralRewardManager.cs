/*
 * Loads the reward display configuration from XML and keeps the entries in a dictionary keyed by
 * reward id. Init registers LoadGeneralRewardConfig with the config loader under eLCGeneralReward
 * and "show_reward_conf", and the loader later calls it with the raw bytes. The parser streams the
 * XML once. Each Reward element starts a new entry, ID sets its key, RewardSheet collects its
 * ItemSheet names, and Desc stores the description and commits the entry. Clear empties the
 * dictionary.
 */
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Common;
using Network;
using UnityEngine;
using T3Sdk;

namespace FenteDex
{
    public class GeneralRewardSheet
    {
        public string itemSheet;
    }

    /// <summary>
    /// One Reward entry, with its item sheet names kept in mRewardSheetList in document order.
    /// </summary>
    public class GeneralRewardInfo
    {
        public string                       id;
        public string                       desc;
        public List<GeneralRewardSheet>     mRewardSheetList = new List<GeneralRewardSheet>();
    }

    class GeneralRewardManager : Singleton<GeneralRewardManager>
    {
        private string mId;

        //默认的概览'显示奖励'窗口的奖励配置
        private Dictionary<string, GeneralRewardInfo> mRewardInfoDict = new Dictionary<string, GeneralRewardInfo>();

        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadLangFunction(
            ELangConfigID.eLCGeneralReward,
            "show_reward_conf",
            LoadGeneralRewardConfig, null
            );
        }

        public void Clear()
        {
            mRewardInfoDict.Clear();
        }

        /// <summary>
        ///为各个模块加一个通用的奖励配置接口。模块把自己的id，奖励sheetName，描述字符串写到一个xml表tlbv3_show_reward.xml里。客户端显示奖励的时候，读这个表。
        /// </summary>
        private void LoadGeneralRewardConfig(byte[] config)
        {
            // A null payload returns before the clear below, so entries from an earlier load stay
            // in place.
            if (null == config)
            {
                return;
            }

            string s = System.Text.Encoding.UTF8.GetString(config);
            //前面清除。
            mRewardInfoDict.Clear();
            // The bytes are decoded as UTF-8; the dictionary has just been emptied, so this load
            // fully replaces the previous contents.
            XmlReader xmlReader = XmlReader.Create(new StringReader(s));

            GeneralRewardInfo rewardInfo = null;
            while (xmlReader.Read())
            {
                // Each Reward element replaces the current entry; nodes before the first Reward
                // are skipped by the null check below.
                if (XmlNodeType.Element == xmlReader.MoveToContent() && xmlReader.Name == "Reward")
                {
                    rewardInfo = new GeneralRewardInfo();
                }

                if (null == rewardInfo)
                {
                    continue;
                }

                if (XmlNodeType.Element == xmlReader.MoveToContent() && xmlReader.Name == "ID")
                {
                    s = xmlReader.ReadString();
                    rewardInfo.id = s;
                }

                if (XmlNodeType.Element == xmlReader.MoveToContent() && xmlReader.Name == "RewardSheet")
                {
                    #region 读ItemSheet列表
                    // The subtree reader sees only the RewardSheet's descendants, and each
                    // ItemSheet adds one sheet. Closing it leaves the outer reader on
                    // RewardSheet's end tag, so the outer loop continues after it.
                    XmlReader subReader = xmlReader.ReadSubtree();
                    if (null == subReader)
                    {
                        continue;
                    }

                    while (subReader.Read())
                    {
                        if (XmlNodeType.Element == subReader.MoveToContent() && subReader.Name == "ItemSheet")
                        {
                            GeneralRewardSheet rewardSheet = new GeneralRewardSheet();
                            s = subReader.ReadString();
                            rewardSheet.itemSheet = s;
                            rewardInfo.mRewardSheetList.Add(rewardSheet);
                        }
                    }
                    subReader.Close();
                    #endregion
                }

                // Desc is the commit point: a Reward with no Desc is never stored. ID must come
                // before Desc because the id is the key, and with a duplicate id the first entry
                // is kept.
                if (XmlNodeType.Element == xmlReader.MoveToContent() && xmlReader.Name == "Desc")
                {
                    s = xmlReader.ReadString();
                    // The stored desc is the string manager's value for the raw Desc text, not the
                    // raw text itself.
                    rewardInfo.desc = T3StringManager.StringManagerParser.instance().GetStaticStringVal(s);
                    if (null != rewardInfo && false == mRewardInfoDict.ContainsKey(rewardInfo.id))
                    {
                        mRewardInfoDict.Add(rewardInfo.id, rewardInfo);
                    }
                }
            }
            xmlReader.Close();
        }
    }
}
