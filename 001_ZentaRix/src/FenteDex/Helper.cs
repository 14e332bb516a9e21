/*
 * Loads the help configuration, tracks which dynamic help hints are shown, and scores the player's
 * progress against level-based targets. Init registers a byte loader for the help XML and four
 * event handlers. LoadHelpConfig deserializes the XML into CHelpCfg and keeps its group list and
 * the three valuation lists. The event handlers write flags into m_ShowStatus, which
 * IsShowDynamicHelp reads. GetSliderValueByHelpType divides a live game metric by the standard for
 * the player's level, and SortCurHelpGroup orders the selected group by that ratio. The grade and
 * icon lookups compare ratios against the valuation thresholds.
 */
using Assets.Scripts.Logic.Utility;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
namespace FenteDex
{
    #region XML__CLASS
    /// <summary>
    /// XML mapping for one help_group element: the type, title, atlas and sprite attributes, plus
    /// each child help element collected into m_HelpInfoList.
    /// </summary>
    public class CHelpGroupCfg
    {
        /// <summary>
        /// Matched against an EHelpGroupType value cast to int in GetHelpGroupInfo, and against a
        /// raw int in SetCurSelHelpInfo.
        /// </summary>
        [XmlAttribute("type")]
        public int m_Type;
        [XmlAttribute("title")]
        public string m_Title = string.Empty;
        [XmlAttribute("atlas")]
        public string m_AtlasName = string.Empty;
        [XmlAttribute("sprite")]
        public string m_SpriteName = string.Empty;
        [XmlElement(ElementName = "help")]
        public List<CHelpInfo> m_HelpInfoList;
    }
    /// <summary>
    /// Root of the help_config document, holding every help_group element and the single valution
    /// element that supplies the scoring lists.
    /// </summary>
    [XmlRoot("help_config")]
    public class CHelpCfg
    {
        [XmlElement(ElementName = "help_group")]
        public List<CHelpGroupCfg> m_HelpGroupCfgList;
        [XmlElement("valution")]
        public CValutionCfg m_ValutionCfg;
    }
    #endregion
    /// <summary>
    /// Holds loaded config and UI selection state as one shared instance, so every caller sees the
    /// same lists and flags.
    /// </summary>
    class HelperManager : Singleton<HelperManager>
    {
        //帮助分类列表
        private List<CHelpGroupCfg> m_HelpGroupCfgList;
        private List<ValutionPair> m_ValutionPairList;//评分标准
        private List<ValutionIcon> m_ValutionIconList;//评级图标
        private List<ValutionStr> m_ValutionStrList;//评级
        //动态帮助
        public enum EDynamicHelpType : int
        {
            /// <summary>
            /// Each value indexes m_ShowStatus, and eDHT_Count sizes that array, so any new value
            /// must go before eDHT_Count.
            /// </summary>
            eDHT_Invalid = 0,
            eDHT_SkillUp,
            eDHT_Pet,
            eDHT_Task_Main,
            eDHT_Task_ZhiXian,
            eDHT_Task_Daily,
            eDHT_Task_ShiMen,
            eDHT_Count,
        }
        // 当前帮助分类类型
        private EHelpGroupType m_CurHelpGroupType;	
        //动态帮助显示状态
        private bool[] m_ShowStatus = new bool[(int)EDynamicHelpType.eDHT_Count];
        private CHelpGroupCfg m_CurHelpGroup;//选择的帮助分组
        public int m_CurSelHelpGroupIndex;// 变强途径界面记录当前选中第几个组
        public int m_CurSelHelpIndex; // 变强途径界面记录当前选中第几个帮助
        public enum EHelpGroupType : int
        {
            /// <summary>
            /// Values are compared with CHelpGroupCfg.m_Type, so each number must match the type
            /// attribute used in the XML.
            /// </summary>
            eHT_Recommend = 0,	// 战力提升推荐
            eHT_GetExp,			// 经验获取
            eHT_GetEquip,	    // 蓝装紫装获取
            eHT_GetMoney,		// 金币获取
            eHT_GetLingQi,	    // 元气获取
            eHT_GetVcoin,	    // 绑钻和钻石获取
            eHT_GetZhenQi,	    // 真气获取途径
            eHT_GetMedicine,	// 伤药获取
            eHT_GetJewel,	    // 宝石镶嵌升级
            eHT_GetPet,			// 宠物获取
            eHT_ScoreException,	// 战力评分异常分析
            eHT_Strenthen,      // 强化宝典
            eHT_Count,
        }
        public enum EStrengthenHelpFunType : int
        {
            /// <summary>
            /// CHelpInfo.m_FunType is cast to this enum to choose which game metric
            /// GetSliderValueByHelpType reads.
            /// </summary>
            PurPleEquipCount = 0,  //紫装匹配装备数
            OrangeEquipCount = 1,  //金装匹配装备数
            GodEquipCount = 2,     //神装匹配装备数
            EquipmentStrengthen = 3, //装备强化
            EquipmentIdenfy = 4,    //装备鉴定
            EquipmentSuccinct = 5,  //装备提纯
            GemSet = 6,           //宝石镶嵌
            MountLevel = 7,       //坐骑等级
            MountRune = 8,        //坐骑神魔印
            FightPet = 9,         //出战宠物
            GuardPet = 10,        //守护宠物
            SkillLevel = 11,      //技能等级
            SoulLevel = 12,       //魂力等级
            Rune = 13,            // 符文
            GemCarve = 14,        // 宝石雕刻
            Count = 15,
        }
        /// <summary>
        /// Must run before config loading or events can reach this manager; ClearConfigData later
        /// undoes the four handler registrations made here.
        /// </summary>
        public void Init()
        {
            // 帮助分类表
            ConfigLoaderManager.GetInstance().AddLoadLangFunction(Common.ELangConfigID.eLCHelp, "help_config", LoadHelpConfig,ClearConfigData);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshHelpInfo, RefreshHelpInfo);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEBattlePetRefresh, RefreshPet);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GELevelChanged, OnLevelChanged);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEFlushQuestState, OnRefreshTaskInfo);
        }
        /// <summary>
        /// Resets only the selection and the dynamic help flags; the loaded config lists and
        /// m_CurHelpGroupType are left as they are.
        /// </summary>
        public void Clear()
        {
            m_CurHelpGroup = null;
            m_CurSelHelpGroupIndex = 0;
            m_CurSelHelpIndex = 0;
            if (m_ShowStatus != null)
            {
                System.Array.Clear(m_ShowStatus, 0, m_ShowStatus.Length);
            }
        }
        #region -------------- 基础信息 --------------
        //变强推荐
        private void LoadHelpConfig(byte[] helpBytes)
        {
            if (helpBytes == null)
            {
                return;
            }
            // The loader hands over raw bytes, which are decoded as UTF-8 before XML parsing.
            var xmlText = Encoding.UTF8.GetString(helpBytes);
            try
            {
                // The old list is dropped before parsing, so a failed parse leaves no group list
                // rather than the previous one.
                if(m_HelpGroupCfgList != null)
                {
                    m_HelpGroupCfgList.Clear();
                    m_HelpGroupCfgList = null;
                }
                CHelpCfg helpCfg = GenericXmlSerializer.ReadFromXmlString<CHelpCfg>(xmlText);
                if (helpCfg != null)
                {
                    m_HelpGroupCfgList = helpCfg.m_HelpGroupCfgList;
                    // When the config has no valution element, the three valuation lists keep
                    // whatever they held before.
                    if(helpCfg.m_ValutionCfg != null)
                    {
                        m_ValutionPairList = helpCfg.m_ValutionCfg.m_ValutionPairList;
                        m_ValutionIconList = helpCfg.m_ValutionCfg.m_ValutionIconList;
                        m_ValutionStrList = helpCfg.m_ValutionCfg.m_ValutionStrList;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Parse errors are logged as a warning and not rethrown, so loading continues with
                // a null group list.
                UnityEngine.Debug.LogWarning("LoadHelpConfig error : " + e.ToString());
            }
        }
        /// <summary>
        /// Registered as the clear callback for the help config; besides dropping the group list,
        /// it removes the event handlers, so dynamic help flags stop updating until Init runs
        /// again.
        /// </summary>
        private void ClearConfigData()
        {
            if(m_HelpGroupCfgList != null)
            {
                m_HelpGroupCfgList.Clear();
                m_HelpGroupCfgList = null;
            }
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshHelpInfo, RefreshHelpInfo);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattlePetRefresh, RefreshPet);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GELevelChanged, OnLevelChanged);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEFlushQuestState, OnRefreshTaskInfo);
        }
        // 功能提示路径
        public List<CHelpGroupCfg> GetHelpGroupCfgList()
        {
            return m_HelpGroupCfgList;
        }
        // 当前变强类型
        public EHelpGroupType GetCurHelpGroupType()
        {
            return m_CurHelpGroupType;
        }
        // 设置当前变强类型
        public void SetCurHelpGroupType( EHelpGroupType type )
        {
            m_CurHelpGroupType = type;
        }
        // 获得变强途径
        public CHelpGroupCfg GetHelpGroupInfo( EHelpGroupType helpType )
        {
            // Returns the first group whose m_Type equals the requested type, skipping null
            // entries; null if none matches or nothing is loaded.
            if(m_HelpGroupCfgList == null)
            {
                return null;
            }
            for (int i = 0; i < m_HelpGroupCfgList.Count;++i )
            {
                if(m_HelpGroupCfgList[i] != null)
                {
                    if (m_HelpGroupCfgList[i].m_Type == (int)helpType)
                    {
                        return m_HelpGroupCfgList[i];
                    }
                }
            }
            return null;
        }
        public bool IsShowDynamicHelp(int id)
        {
            // Out-of-range ids, including eDHT_Count itself, report false rather than throwing.
            if (id < 0 || id >= (int)EDynamicHelpType.eDHT_Count)
            {
                return false;
            }
            if(m_ShowStatus == null)
            {
                return false;
            }
            return m_ShowStatus[id];
        }
        // 设置当前帮助分组
        public void SetCurHelpGroup(CHelpGroupCfg helpGroup)
        {
            m_CurHelpGroup = helpGroup;
        }
        // 得到当前帮助分组
        public CHelpGroupCfg GetCurHelpGroup()
        {
            return m_CurHelpGroup;
        }
        // 按分组类型设置当前选中的帮助
        public void SetCurSelHelpInfo(int type,int index)
        {
            // Records the list position of the first group whose m_Type matches and resets the
            // help index to 0; if no group matches, both indices stay unchanged.
            if(m_HelpGroupCfgList == null)
            {
                return;
            }
            for (int i = 0; i < m_HelpGroupCfgList.Count;++i )
            {
                if(m_HelpGroupCfgList[i] != null)
                {
                    if(m_HelpGroupCfgList[i].m_Type == type)
                    {
                        m_CurSelHelpGroupIndex = i;
                        m_CurSelHelpIndex = 0;
                        break;
                    }
                }
            }
        }
        public void RefreshPet( ClientEvent eve)
        {
            // The pet flag is only ever set to true here, when a pet is active; this handler never
            // clears it.
            if(PetManager.GetInstance().IsActivePet())
            {
                m_ShowStatus[(int)EDynamicHelpType.eDHT_Pet] = true;
                OnDynamicHelpNotice();
            }
        }
        public void RefreshHelpInfo( ClientEvent eve)
        {
            if (eve == null)
            {
                return;
            }
            EDynamicHelpType type = EDynamicHelpType.eDHT_Invalid;
            // Parameter 0 carries the dynamic help type and parameter 1 the visibility flag for
            // it.
            eve.GetParameter(ref type, 0);
            bool bShow = false;
            eve.GetParameterBool(ref bShow,1);
            m_ShowStatus[(int)type] = bShow;
            OnDynamicHelpNotice();
        }
        // 当等级改变
        public void OnLevelChanged(ClientEvent eve)
        {
            if (eve == null)
            {
                return;
            }
            string szParam = System.String.Empty;
            // The level arrives as a string parameter; a value that does not parse as an int
            // leaves the flags untouched.
            eve.GetParameterString(ref szParam, 0);
            int level = 0;
            if (int.TryParse(szParam, out level) == false)
            {
                return;
            }
            // 开服前46
            m_ShowStatus[(int)EDynamicHelpType.eDHT_Task_Main] = level < 46;
            OnDynamicHelpNotice();
        }
        // 任务变更
        public void OnRefreshTaskInfo(ClientEvent eve)
        {
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (user == null)
            {
                return;
            }
            // The three task hints mirror whether the quest manager reports a task of each type,
            // so they can turn on or off with each quest refresh.
            m_ShowStatus[(int)EDynamicHelpType.eDHT_Task_ZhiXian] = QuestMgrEx.GetInstance().IsHasTask(Common.enQuestType.MISSION_TYPE_ZHIXIAN);
            m_ShowStatus[(int)EDynamicHelpType.eDHT_Task_Daily] = QuestMgrEx.GetInstance().IsHasTask(Common.enQuestType.MISSION_TYPE_DAILY);
            m_ShowStatus[(int)EDynamicHelpType.eDHT_Task_ShiMen] = QuestMgrEx.GetInstance().IsHasTask(Common.enQuestType.MISSION_TYPE_SHIMEN);
            OnDynamicHelpNotice();
        }
        // 动态帮助有修改
        public void OnDynamicHelpNotice()
        {
           
        }
        // 根据当前等级取得标准值
        private int GetStandardValueByUserLevel(CHelpInfo helpinfo)
        {
            // Returns the m_Value of the first standard whose inclusive level range contains the
            // player's level; 0 when the info, user, list or a matching range is missing.
            if(helpinfo == null)
            {
                return 0;
            }
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if(user == null)
            {
                return 0;
            }
            int level = user.GetLevelValue();
            List<TrainingStandard> standards = helpinfo.m_Standard;
            if(standards == null)
            {
                return 0;
            }
            for (int i = 0; i < standards.Count;++i )
            {
                TrainingStandard standard = standards[i];
                if(standard == null)
                {
                    continue;
                }
                if(level >= standard.m_StartLevel && level <= standard.m_EndLevel)
                {
                    return standard.m_Value;
                }
            }
            return 0;
        }
        //根据当前类型，划分轨道百分比
         public float GetSliderValueByHelpType( CHelpInfo helpinfo )
         {
             // An m_FunType equal to Count passes this check but matches no case below, so its
             // current value stays 0.
             if(helpinfo == null || helpinfo.m_FunType < 0 || helpinfo.m_FunType > (int)EStrengthenHelpFunType.Count)
             {
                 return 0.0f;
             }
             float fcurValue = 0.0f;//当前值
             EStrengthenHelpFunType type = (EStrengthenHelpFunType)helpinfo.m_FunType;
             switch (type)
             {
                 case EStrengthenHelpFunType.PurPleEquipCount:
                     // The first argument selects the equipment class counted: 3 for the purple
                     // count and 4 for the orange count. The god count also uses 4 but adds the
                     // Shen child class.
                     fcurValue = PlayerInvManager.GetInstance().GetHigherClassEquipCount(3, 0, EquipSuitType.eUserPlayer);
                     break;
                 case EStrengthenHelpFunType.OrangeEquipCount:
                     fcurValue = PlayerInvManager.GetInstance().GetHigherClassEquipCount(4, 0, EquipSuitType.eUserPlayer);
                     break;
                 case EStrengthenHelpFunType.GodEquipCount:
                     fcurValue = PlayerInvManager.GetInstance().GetHigherClassEquipCount(4, 0, EquipSuitType.eUserPlayer, Common.TChildItemClass.Shen);
                     break;
                 case EStrengthenHelpFunType.EquipmentStrengthen:
                     fcurValue = PlayerInvManager.GetInstance().GetEquipListAddtionNum();
                     break;
                 case EStrengthenHelpFunType.EquipmentIdenfy:
                     fcurValue = PlayerInvManager.GetInstance().GetEquipListTotalStar();
                     break;
                 case EStrengthenHelpFunType.EquipmentSuccinct:
                     fcurValue = PlayerInvManager.GetInstance().GetEquipAddProCount();
                     break;
                 case EStrengthenHelpFunType.GemSet:
                     fcurValue = GemSlotManager.GetInstance().GetTotalGemBattleScore();
                     break;
                 case EStrengthenHelpFunType.MountLevel:
                     fcurValue = MountManager.GetInstance().GetMountLevel();
                     break;
                 case EStrengthenHelpFunType.MountRune:
                     fcurValue = MountManager.GetInstance().GetMountRuneBattleScore();
                     break;
                 case EStrengthenHelpFunType.FightPet:
                     fcurValue =  PetManager.GetInstance().GetActivePetBattleScore();
                     break;
                 case EStrengthenHelpFunType.GuardPet:
                     fcurValue = PetManager.GetInstance().GetGuardPetBattleScore();
                     break;
                 case EStrengthenHelpFunType.SkillLevel:
                     fcurValue = BattleModule.SkillManager.GetInstance().GetTotalSkillLevel();
                     break;
                 case EStrengthenHelpFunType.SoulLevel:
                     fcurValue = XiuxianManager.GetInstance().GetXiuXianTotalPoints();
                     break;
                 case EStrengthenHelpFunType.Rune:
                     fcurValue = CEquipRuneManager.GetInstance().GetRuneCount();
                     break;
                 case EStrengthenHelpFunType.GemCarve:
                     fcurValue = GemSlotManager.GetInstance().GetGemCarveBattleScore();
                     break;
             }
             int standardValue = GetStandardValueByUserLevel(helpinfo);//标准值
             float sliderValue = 0.0f;
             // A zero standard yields 0 instead of dividing by zero. For example, a current value
             // of 30 against a standard of 60 gives 0.5. The value is not clamped, so exceeding
             // the standard gives more than 1.
             if (standardValue != 0)
             {
                 sliderValue = fcurValue / standardValue;
             }
             return sliderValue;
         }
        //获得等级
        public string GetGradeString( float value)
        {
            if(m_ValutionStrList == null || m_ValutionStrList.Count <= 0)
            {
                return string.Empty;
            }
            // Scans from the last entry down and returns the first threshold the value reaches.
            // With thresholds 0.5, 0.8 and 1.0, a value of 0.9 fails 1.0 and returns the 0.8
            // string. If no threshold is reached, the first entry's string is the fallback.
            for(int i = m_ValutionStrList.Count - 1;i>=0;--i)
            {
                ValutionStr valution = m_ValutionStrList[i];
                if(valution == null)
                {
                    continue;
                }
                if(value >= valution.m_Value)
                {
                    return valution.m_ValutionStr;
                }
            }
            return m_ValutionStrList[0].m_ValutionStr;
        }
        //取得推荐战力评分
        public int GetRecommendScoreBattle()
        {
            if(m_ValutionPairList == null)
            {
                return 0;
            }
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if(user == null)
            {
                return 0;
            }
            int level = user.GetLevelValue();//当前等级
            // Uses the first pair whose inclusive [m_StartLevel, m_EndLevel] contains the player's
            // level, so overlapping ranges resolve to the earlier entry.
            for(int i = 0;i<m_ValutionPairList.Count;++i)
            {
                ValutionPair pair = m_ValutionPairList[i];
                if(pair == null)
                {
                    continue;
                }
                if(pair.m_StartLevel <= level && level <= pair.m_EndLevel)
                {
                    return pair.m_RecommendSocre;
                }

            }
            return 0;
        }
        //取得评级图标
        public void GetValutionIcon( int battlescore,int recomendscore,ref string atlas ,ref string sprite)
        {
            if(m_ValutionIconList == null || m_ValutionIconList.Count <= 0)
            {
                return;
            }
            // A zero recommended score would divide by zero, so the ref outputs are left unchanged
            // in that case.
            if(recomendscore == 0)
            {
                return;
            }
            // Ratio of actual to recommended score; 1200 against 1000 gives 1.2, which the
            // backward scan matches to the highest icon threshold not above 1.2. If no threshold
            // is reached, atlas and sprite keep the values the caller passed in.
            float current = (float)battlescore / (float)recomendscore;
            for(int i = m_ValutionIconList.Count - 1 ;i>=0;--i)
            {
                ValutionIcon icon = m_ValutionIconList[i];
                if(icon == null)
                {
                    continue;
                }
                if(current>=icon.m_Value)
                {
                    atlas = icon.m_AtlasName;
                    sprite = icon.m_SpriteName;
                    break;
                }
            }
        }
        //对当前帮助分组组内进行排序
        public void SortCurHelpGroup()
        {
            if (m_CurHelpGroup != null && m_CurHelpGroup.m_HelpInfoList != null && m_CurHelpGroup.m_HelpInfoList.Count > 0)
            {
                // Sorts in place, so the order seen through GetCurHelpGroup and the config list
                // changes too.
                m_CurHelpGroup.m_HelpInfoList.Sort(CompareSliderValue);
            }
        }
        /// <summary>
        /// Orders by ascending slider value, so entries with less progress toward their standard
        /// come first. Each comparison recomputes both values from live game data.
        /// </summary>
        private int CompareSliderValue(CHelpInfo help1, CHelpInfo help2)
        {
            if (help1 == null || help2 == null)
            {
                return 0;
            }
            float help1SliderValue = GetSliderValueByHelpType(help1);
            float help2SliderValue = GetSliderValueByHelpType(help2);
            if (help1SliderValue >= help2SliderValue)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        #endregion
    }
}
