/*
 * Loads loading-screen tips from an XML config and returns a random one that fits the player's
 * level. Init registers a load callback and a clear callback with ConfigLoaderManager under the
 * "loading_tips" name. The load callback turns each level element into a LoadTips holding its
 * start/end range, then passes that element's subtree to LoadFontFrame to collect the desc text of
 * each tip. GetTips merges the tips of every range that contains the user's level, picks one at
 * random and rewrites square brackets as angle brackets. Until a config has been loaded, GetTips
 * returns an empty string.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;


//加载界面提示
namespace FenteDex
{
    public class LoadTips
    {
        /// <summary>
        /// Inclusive bounds checked against the user's level in GetTips; a range of 1 to 3 matches
        /// levels 1, 2 and 3.
        /// </summary>
        public int m_Start;
        public int m_End;//这个Tips的难度范围
        public System.Collections.Generic.List<string> LoadingTipsList = new System.Collections.Generic.List<string>();
        //读取XML文件
        /*
        <level start="1" end="3">
          <tip desc="非常，非常简单，简单到你连攻略都不用看的那种难度" />
        </level>
        <level start="4" end="6">
          <tip desc="简单，看看攻略就可以奔入胜利的大门哦" />
        </level> 
         */
        public void LoadFontFrame(XmlReader xmlReader)
        {
            if (xmlReader == null)
            {
                return;
            }

            // Clearing first makes each call replace earlier tips instead of appending to them.
            LoadingTipsList.Clear();

            string tip = string.Empty;
            while (xmlReader.Read())
            {
                if (xmlReader.MoveToContent() == XmlNodeType.Element)
                {
                    if (xmlReader.Name.Equals("tip"))
                    {
                        // A tip element without a desc attribute adds null here, which GetTips
                        // then skips as empty.
                        if (xmlReader.HasAttributes)
                        {
                            //将数据加入
                            tip = xmlReader.GetAttribute("desc");
                            LoadingTipsList.Add(tip);
                        }
                    }
                }
            }
        }   
    }
    class TipsManager : Singleton<TipsManager>
    {

        /// <summary>
        /// One entry per level element; ranges may overlap, and GetTips merges the tips of every
        /// range that matches.
        /// </summary>
        public System.Collections.Generic.List<LoadTips> LoadingTipsList = new List<LoadTips>();

        public TipsManager()
        {

        }
         //初始化
       public void Init()
        {
            //初始化加载界面提示信息
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCLoadingTips, "loading_tips", LoadLoadingTipsConfig, ClearTip);
        }
        private void ClearTip()
        {
            if(LoadingTipsList != null)
            {
                LoadingTipsList.Clear();
            }
        }
         
        /// <summary>
        /// Replaces all ranges with those parsed from the config text; empty text logs an error and
        /// leaves the list empty.
        /// </summary>
        private void LoadLoadingTipsConfig(string config)
        {
            if (LoadingTipsList == null)
            {
                LoadingTipsList = new List<LoadTips>();
            }

            if (string.IsNullOrEmpty(config))
            {
                Common.DebugLog.LogError("config is null or  \"\"! ");
                return;
            }
            LoadingTipsList.Clear();
            StringReader reader = new StringReader(config);
            XmlReader xmlReader;
            xmlReader = XmlReader.Create(reader);
            if (xmlReader == null)
            {
                UnityEngine.Debug.LogError("xmlReader null");
                return;
            }
            LoadTips tmpLoadingTip = null;
            while (xmlReader.Read())
            {
                if (xmlReader.MoveToContent() == XmlNodeType.Element)
                {
                    if (xmlReader.Name == "level")
                    {

                       // A level element with no attributes is still added, with range 0 to 0 and
                       // no tips.
                       tmpLoadingTip = new LoadTips();
                        if(xmlReader.HasAttributes)
                        {
                            //获取难度范围
                           tmpLoadingTip.m_Start= global::ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("start"), 0);
                           tmpLoadingTip.m_End= global::ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("end"), 0);

                            //读取内容
                           XmlReader subTree = xmlReader.ReadSubtree();
                           if (subTree == null)
                           {
                               return;
                           }
                           tmpLoadingTip.LoadFontFrame(subTree);
                            
                        }
                        LoadingTipsList.Add(tmpLoadingTip);
                    }
                }
            }
            xmlReader.Close();
        }
        //获取提示内容
        public string GetTips()
        {
            string tip = string.Empty;
            if (LoadingTipsList == null)
            {
                return null;
            }
            //根据玩家难度随机提示
            int UserLevelid = 0;
           UserEntity temp =  Singleton<EntityManager>.GetInstance().GetUserEntity();  
            if(temp == null)
            {//initload时没有此时
                // With no user entity yet, during the initial load, level 1 is assumed.
                UserLevelid = 1;
            }
            else
            {
                UserLevelid = temp.GetLevelValue();
            }
            List<string> tipContent = new List<string>();
            //根据难度范围收集对应的随机提示
            for (int i = 0; i < LoadingTipsList.Count; i++)
            {
                if (LoadingTipsList[i] == null || LoadingTipsList[i].LoadingTipsList == null)
                {
                    continue;
                }

                // For example, at level 5 with ranges 1-3 and 4-6, only the tips of the 4-6 range
                // are collected.
                if (LoadingTipsList[i].m_Start <= UserLevelid && UserLevelid <= LoadingTipsList[i].m_End)
                {
                    for (int j = 0; j < LoadingTipsList[i].LoadingTipsList.Count; j++)
                    {
                        if (string.IsNullOrEmpty(LoadingTipsList[i].LoadingTipsList[j]))
                        {
                            continue;
                        }
                        tipContent.Add(LoadingTipsList[i].LoadingTipsList[j]);
                    }
                }
            }

            int maxCount = tipContent.Count;
            // No matching tip gives an empty string; null is returned only when the list itself is
            // null.
            if (maxCount < 1)
            {
                return tip;
            }

            //随机获取
            int index = UnityEngine.Random.Range(0, maxCount);
            tip = tipContent[index];

            //将文本中的"["，"]替换为“<”，“>”
            tip = tip.Replace("[", "<");
            tip = tip.Replace("]", ">");
            return tip;
        }
    }
}
