/*
 * Loads the battle config index from a byte blob and serves config records on demand. InitCfg
 * reads two sections through one shared offset: first the skill max-level table, then the offset
 * index entries, grouped by table type. It also creates the FileReadManager through which
 * GetConfigData later reads each record's bytes by offset and size. GetConfigData finds an index
 * entry by binary search, builds the matching ConfigData subclass, parses it and caches it on the
 * entry. The skill-learning check and the description formatter sit on top of these lookups.
 * InitCfg must run before any lookup, or the lookups return null or 0.
 */
using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Sheets;
using UnityEngine;

namespace BattleModule
{
    /// <summary>
    /// data manager
    /// </summary>
    public class BattleDataManager : Singleton<BattleDataManager>
    {
        #region Data member
        /// <summary>
        /// Index entries per table type, in the order they were read. The binary searches assume
        /// each list is ascending by m_nKey, or by the combined key for SkillPhrase. Each entry
        /// also holds its parsed ConfigData once GetConfigData has loaded it.
        /// </summary>
        private Dictionary<BattleCfgType, List<BattleCfgDataIndexInfo>> m_AllCfgDatas;

        /// <summary>
        /// Null before InitCfg and after Clear; GetSkillMaxLevel then returns 0 for every skill.
        /// </summary>
        private Dictionary<int, int> m_SkillMaxLevelInfo;        //技能id 和 技能最大等级
        #endregion

        #region Inner
        /// <summary>
        /// 保存.assetbundle里创建的二进制文件对象
        /// </summary>
        private FileReadManager m_FileReadManager;

        #endregion

        /// <summary>
        /// A null blob returns null and leaves the previous state untouched. The two parses must
        /// run in this order because both advance the same offsetIndex: the skill section comes
        /// first in the blob. The returned reader replaces any earlier one, so GetConfigData uses
        /// it from then on.
        /// </summary>
        public FileReadManager InitCfg(byte[] nameBytes)
        {
            if (nameBytes == null)
            {
                return null;
            }

            int offsetIndex = 0;
            //初始化技能的相关信息
            ParseSkillMaxLevelInfo(nameBytes, ref offsetIndex);

            //初始化所有表格的文件偏移信息
            ParseCfgDataIndexInfo(nameBytes, ref offsetIndex);

            //初始化FileReadManager
            m_FileReadManager = new FileReadManager();

            return m_FileReadManager;
        }

        /// <summary>
        /// Drops the index, every cached parsed record and the reader. GetConfigData then returns
        /// null and GetSkillMaxLevel returns 0 until InitCfg runs again.
        /// </summary>
        public void Clear()
        {
            m_AllCfgDatas = null;
            m_SkillMaxLevelInfo = null;
            m_FileReadManager = null;
        }

        /// <summary>
        /// 初始化技能的相关信息
        /// </summary>
        /// <param name="nameBytes"></param>
        /// <param name="offsetIndex"></param>
        private void ParseSkillMaxLevelInfo(byte[] nameBytes, ref int offsetIndex)
        {
            if (nameBytes == null)
            {
                return;
            }

            // One instance is reused for every entry. ReadData overwrites its fields each pass,
            // and only the two int values are copied into the dictionary.
            SkillMaxLevelInfo skillInfo = new SkillMaxLevelInfo();

            // The section begins with an entry count. A count of 0 leaves an empty dictionary and
            // moves the offset only past the count.
            int maxCount = BattleAsset.ReadInt(nameBytes, ref offsetIndex);
            m_SkillMaxLevelInfo = new Dictionary<int, int>();
            for (int index = 0; index < maxCount; index++)
            {
                skillInfo.ReadData(nameBytes, ref offsetIndex);
                // The indexer assignment means a repeated skill ID keeps the last value read
                // instead of throwing.
                m_SkillMaxLevelInfo[skillInfo.m_nSkillID] = skillInfo.m_nMaxLevel;
            }
        }

        /// <summary>
        /// 初始化BattleName里包含文件数据表偏移信息
        /// </summary>
        /// <param name="nameBytes"></param>
        /// <param name="offsetIndex"></param>
        private void ParseCfgDataIndexInfo(byte[] nameBytes, ref int offsetIndex)
        {
            // Rebuilt from scratch on each call, so any records cached on the old entries are
            // discarded.
            m_AllCfgDatas = new Dictionary<BattleCfgType, List<BattleCfgDataIndexInfo>>();

            List<BattleCfgDataIndexInfo> cfgDataList = null;
            BattleCfgDataIndexInfo addedCfgData = null;

            // The entry count prefixes this section, right after the skill section ends.
            int cfgDataCount = BattleAsset.ReadInt(nameBytes, ref offsetIndex);
            for (int index = 0; index < cfgDataCount; index++)
            {
                addedCfgData = new BattleCfgDataIndexInfo();
                addedCfgData.ReadData(nameBytes, ref offsetIndex);

                // Entries of the same type are appended in file order, so the blob must list each
                // type's keys in ascending order for QuickFindByOneKey and QuickFindByTwoKeys to
                // find them.
                if (m_AllCfgDatas.ContainsKey(addedCfgData.m_Type))
                {
                    cfgDataList = m_AllCfgDatas[addedCfgData.m_Type];
                }
                else
                {
                    cfgDataList = new List<BattleCfgDataIndexInfo>();
                    m_AllCfgDatas.Add(addedCfgData.m_Type, cfgDataList);
                }

                cfgDataList.Add(addedCfgData);
            }
        }

        /// <summary>
        /// 获取表格数据，key1 key2 是Phrase时候使用表格对应的技能id和等级作为两个key
        /// 之后可能会遇到类似情况可以复用否则另行处理
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        public ConfigData GetConfigData(BattleCfgType cfgType, int key1, int key2 = 0)
        {
            // A key1 of 0 acts as "no key": the method returns null without searching.
            if (key1 == 0)
            {
                return null;
            }

            BattleCfgDataIndexInfo cfgDataIndexInfo = null;         //获取文件偏移信息 找不到返回null
            // Only SkillPhrase is looked up by two keys, the skill ID and the level. Every other
            // type searches key1 alone and ignores key2.
            if (cfgType != BattleCfgType.SkillPhrase)
            {
                cfgDataIndexInfo = FindCfgDataIndexInfoByOneKey(cfgType, key1);
            }
            else
            {
                cfgDataIndexInfo = FindCfgDataIndexInfoByTwoKey(cfgType, key1, key2);
            }

            if (cfgDataIndexInfo == null)
            {
                return null;
            }

            // A cache hit skips the file read and the parse.
            if (cfgDataIndexInfo.m_CfgData != null)
            {
                return cfgDataIndexInfo.m_CfgData;
            }

            //取出配置数据的bytes
            byte[] cfgData = null;
            // Before InitCfg, or after Clear, there is no reader, so nothing can be loaded.
            if (m_FileReadManager == null)
            {
                return null;
            }
            // Reads m_nSize bytes at m_nOffset into cfgData. On failure nothing is cached, so a
            // later call tries the read again.
            bool addSuccess = m_FileReadManager.ReadData(cfgDataIndexInfo.m_nOffset, cfgDataIndexInfo.m_nSize, ref cfgData);
            if (!addSuccess)
            {
                return null;
            }

            //取出来之后，需要生成真实的类
            ConfigData generateConfigData = GenerateConfigData(cfgDataIndexInfo.m_Type);
            // Types missing from GenerateConfigData's switch end here with null and nothing
            // cached.
            if (generateConfigData == null)
            {
                return null;
            }

            //最后对生成的数据解析获取真是数据
            int index = 0;
            // The record is parsed from index 0 of its own byte slice, not from its offset in the
            // whole file.
            generateConfigData.ReadData(cfgData, ref index);

            // Stores the parsed record so later requests for the same key get this same instance.
            cfgDataIndexInfo.m_CfgData = generateConfigData;

            return generateConfigData;
        }

        /// <summary>
        /// 根据一个key获取值
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private BattleCfgDataIndexInfo FindCfgDataIndexInfoByOneKey(BattleCfgType cfgType, int key)
        {
            if (m_AllCfgDatas == null || !m_AllCfgDatas.ContainsKey(cfgType))
            {
                return null;
            }

            List<BattleCfgDataIndexInfo> cfgDataList = m_AllCfgDatas[cfgType];
            return QuickFindByOneKey(cfgDataList, key);
        }

        /// <summary>
        /// 对于特定的key，使用二分法加速查找
        /// </summary>
        /// <param name="list"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private BattleCfgDataIndexInfo QuickFindByOneKey(List<BattleCfgDataIndexInfo> list, int key)
        {
            if (list == null)
            {
                return null;
            }

            // For an empty list, maxIndex is -1, so the loop is skipped and the method returns
            // null.
            int minIndex = 0;
            int maxIndex = list.Count - 1;
            int index = (minIndex + maxIndex) / 2;
            BattleCfgDataIndexInfo cfgDataIndex = null;

            // Example with keys [10, 20, 30, 40] and key 30: index 1 holds 20, so minIndex becomes
            // 2. The new index (2+3)/2 = 2 holds 30, which is returned.
            while (minIndex <= maxIndex)
            {
                cfgDataIndex = list[index];
                // A null entry ends the whole search with null, even if the key lies elsewhere in
                // the list.
                if (cfgDataIndex == null)
                {
                    return null;
                }

                if (cfgDataIndex.m_nKey == key)
                {
                    return cfgDataIndex;
                }
                if (key > cfgDataIndex.m_nKey)
                {
                    minIndex = index + 1;
                }
                else
                {
                    maxIndex = index - 1;
                }

                index = (minIndex + maxIndex) / 2;
            }

            return null;
        }

        /// <summary>
        /// 根据两个key来获取值
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        private BattleCfgDataIndexInfo FindCfgDataIndexInfoByTwoKey(BattleCfgType cfgType, int key1, int key2)
        {
            if (m_AllCfgDatas == null || !m_AllCfgDatas.ContainsKey(cfgType))
            {
                return null;
            }

            List<BattleCfgDataIndexInfo> cfgDataList = m_AllCfgDatas[cfgType];
            return QuickFindByTwoKeys(cfgDataList, key1, key2);
        }

        /// <summary>
        /// 对于特定的两个key，使用二分法查找
        /// </summary>
        /// <param name="list"></param>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        private BattleCfgDataIndexInfo QuickFindByTwoKeys(List<BattleCfgDataIndexInfo> list, int key1, int key2)
        {
            if (list == null)
            {
                return null;
            }

            int minIndex = 0;
            int maxIndex = list.Count - 1;
            int index = (minIndex + maxIndex) / 2;
            // Packs key2 into the high 16 bits. For example, key1 1001 and key2 3 give 1001 |
            // 196608 = 197609. Distinct pairs map to distinct values only while key1 stays below
            // 65536.
            int trueKey = key1 | (key2 << 16);
            int curKey;
            BattleCfgDataIndexInfo cfgDataIndex = null;
            while (minIndex <= maxIndex)
            {
                cfgDataIndex = list[index];
                if (cfgDataIndex == null)
                {
                    return null;
                }

                // Each entry's key is packed the same way, so the list must be sorted ascending by
                // this combined value for the halving to work.
                curKey = cfgDataIndex.m_nKey | (cfgDataIndex.m_nKeyAdd << 16);
                if (trueKey == curKey)
                {
                    return cfgDataIndex;
                }
                if (trueKey > curKey)
                {
                    minIndex = index + 1;
                }
                else
                {
                    maxIndex = index - 1;
                }

                index = (minIndex + maxIndex) / 2;
            }

            return null;
        }

        /// <summary>
        /// Maps a table type to a new, empty record that ReadData then fills. Any type without a
        /// case returns null.
        /// </summary>
        private ConfigData GenerateConfigData(BattleCfgType type)
        {
            ConfigData configData = null;

            switch (type)
            {
                    //战斗表现表相关数据
                case BattleCfgType.SpecialEffect:
                    {
                        configData = new SpecialEffectData();
                    }
                    break;
                case BattleCfgType.FightExpression:
                    {
                        configData = new SkillExpression();
                    }
                    break;
                case BattleCfgType.AnimationFxSet:
                    {
                        configData = new AnimationFxSetData();
                    }
                    break;
                case BattleCfgType.SkillUIInfo:
                    {
                        configData = new SkillUIInfoData();
                    }
                    break;

                    //战斗技能逻辑相关数据
                case BattleCfgType.SkillLogic:
                    {
                        configData = new SkillUnitData();   
                    }
                    break;
                case BattleCfgType.SkillPhrase:
                    {
                        configData = new SkillCfgData();
                    }
                    break;
                case BattleCfgType.LearnSkill:
                    {
                        configData = new LearnSkillData();
                    }
                    break;
                case BattleCfgType.PetSkillLogic:
                    {
                        configData = new PetSkillData();
                    }
                    break;

                    //Buff相关表格
                case BattleCfgType.Buff:
                    {
                        configData = new BUFFData();
                    }
                    break;
                case BattleCfgType.PreWarnningInfo:
                    {
                        configData = new PreWarnningData();
                    }
                    break;
                //新增天赋技能类型
                case BattleCfgType.TalentSkill:
                {
                    configData = new TalentSkillData();
                }
                break;
                default:
                    break;
            }

            return configData;
        }
        #region 技能重构2015-4-20

        //获取某个技能的最大等级数值
        public int GetSkillMaxLevel(int secial_id)
        {
            // Returns 0 before InitCfg and after Clear.
            if(m_SkillMaxLevelInfo == null)
                return 0;
            int maxLevel = 0;
            // An unknown skill ID also gives 0.
            if(m_SkillMaxLevelInfo.TryGetValue(secial_id, out maxLevel))
            {
                return maxLevel;
            }
            return 0;
        }

        //获取某个技能的配置，secialId为拆分之后技能的id，level为技能升级后之后技能的等级
        public SkillCfgData GetSkillCfgData(int secialId, int level)
        {
            // The level becomes key2 of the SkillPhrase two-key lookup.
            return GetConfigData(BattleCfgType.SkillPhrase, secialId, level) as SkillCfgData;
        }

        /// <summary>
        /// 或的职业学习的技能表格信息
        /// </summary>
        /// <param name="role">职业</param>
        /// <returns></returns>
        public LearnSkillData GetLearnSkillData(Common.ERole role)
        {
            // The role value is the only key. If (int)role is 0, GetConfigData returns null at
            // once.
            return GetConfigData(BattleCfgType.LearnSkill, (int)role) as LearnSkillData;
        }

        /// <summary>
        /// 可不可学习技能,如果可以学习返回true，不能学习则返回false
        /// </summary>
        /// <param name="pbSkillInfo">服务器同步过来的对应ui客户端保留的技能信息</param>
        /// <returns></returns>
        public bool IfCanLearnNextSkill(ZentaRix.PBSkillInfo pbSkillInfo, int level)
        {
            if (pbSkillInfo == null)
            {
                return false;
            }

            // An unknown skill has max level 0, so any non-negative current level fails this
            // check.
            int maxLevel = GetSkillMaxLevel(pbSkillInfo.skill_secial_id);
            if (pbSkillInfo.level >= maxLevel)
            {
                return false;
            }

            //获取入配置表格获取下一个技能级别的技能
            SkillCfgData skillCfgData = GetSkillCfgData(pbSkillInfo.skill_secial_id, pbSkillInfo.level + 1);
            // Fails when the next level has no config, or when that level needs a character level
            // above the passed `level`.
            if (skillCfgData == null || skillCfgData.m_nNeedLevel > level)
            {
                return false;
            }

            // A marriage skill can be learned only while MarryManager reports a marriage.
            if (skillCfgData.m_nSkillType == EmSkillTypeEx.MarrySkill)
            {
                if (!MarryManager.GetInstance().IsMarriage)
                {
                    return false;
                }
            }

            //检测需要的货币
            if (pbSkillInfo.money_cost == null || pbSkillInfo.money_cost.Count == 0)
            {
                // With no costs from the server, the config's currency list is used instead. A
                // null list fails, but an empty list passes with no money check.
                if (skillCfgData.m_LevelUpCurrencyList == null)
                {
                    return false;
                }

                for (int index = 0; index < skillCfgData.m_LevelUpCurrencyList.Count; index++)
                {
                    if (skillCfgData.m_LevelUpCurrencyList[index] == null)
                    {
                        continue;
                    }

                    int moneyValue = MoneyManger.GetInstance().GetMoneyValue(skillCfgData.m_LevelUpCurrencyList[index].m_CurrencyType);
                    // A negative amount from GetMoneyValue is not treated as too little; only a
                    // value from 0 up to below the cost fails.
                    if (moneyValue >= 0 && moneyValue < skillCfgData.m_LevelUpCurrencyList[index].m_CurrencyValue)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Costs sent by the server take the place of the config's currency list.
                ZentaRix.PBMoneyCost moneyCost = null;
                for (int index = 0; index < pbSkillInfo.money_cost.Count; index++)
                {
                    moneyCost = pbSkillInfo.money_cost[index];
                    if (moneyCost == null)
                    {
                        continue;
                    }

                    // The server's money_type is cast straight to TConsumeType.
                    int moneyValue = MoneyManger.GetInstance().GetMoneyValue((Common.TConsumeType)moneyCost.money_type);
                    if (moneyValue >= 0 && moneyValue < moneyCost.money_value)
                    {
                        return false;
                    }
                }
            }


            //检测需要的道具
            ItemSheet itemSheet = null;
            ItemCostData itemCost = null;
            // Items follow the same rule as money: server costs first, and the config list only
            // when the server sent none.
            if (pbSkillInfo.item_cost == null || pbSkillInfo.item_cost.Count == 0)
            {
                if (skillCfgData.m_LevelUpItemList == null)
                {
                    return false;
                }

                for (int index = 0; index < skillCfgData.m_LevelUpItemList.Count; index++)
                {
                    itemCost = skillCfgData.m_LevelUpItemList[index];
                    // Entries with a count of 0 need no item and are skipped.
                    if (itemCost == null || itemCost.m_nItemCnt == 0)
                    {
                        continue;
                    }

                    itemSheet = SheetManager.GetInstance().GetItemSheet(itemCost.m_sItemSheetName);
                    // An item sheet name that SheetManager cannot resolve is logged and blocks
                    // learning.
                    if (itemSheet == null)
                    {
                        Debug.LogError(string.Format("skill update item {0} is not exist", itemCost.m_sItemSheetName));
                        return false;
                    }

                    // Only items in the bag assembly count toward the required amount.
                    int itemCount = PlayerInvManager.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
                    if (itemCount < itemCost.m_nItemCnt)
                    {
                        return false;
                    }
                }
            }
            else
            {
                ZentaRix.PBItemCost itemCost1 = null;
                for (int index = 0; index < pbSkillInfo.item_cost.Count; index++)
                {
                    itemCost1 = pbSkillInfo.item_cost[index];
                    if (itemCost1 == null || itemCost1.item_cnt == 0)
                    {
                        continue;
                    }

                    itemSheet = SheetManager.GetInstance().GetItemSheet(itemCost1.item_sheet_name);
                    if (itemSheet == null)
                    {
                        Debug.LogError(string.Format("skill update item {0} is not exist", itemCost1.item_sheet_name));
                        return false;
                    }

                    int itemCount = PlayerInvManager.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
                    if (itemCount < itemCost1.item_cnt)
                    {
                        return false;
                    }
                }
            }
            // Every check passed: the skill is under its max level, the next level's config and
            // level rule are met, and the money and item costs are covered.
            return true;
        }

        /// <summary>
        /// 或的普通攻击的技能id
        /// </summary>
        /// <returns></returns>
        public int GetNormalSkillID()
        {
            // Returns 0 when there is no player entity or no learn-skill record for its role.
            UserEntity player = EntityManager.GetInstance().GetUserEntity();
            if (player == null)
            {
                return 0;
            }

            LearnSkillData data = GetLearnSkillData(player.mPlayerRole);
            return data == null ? 0 : data.m_nNormalSkillID;
        }

        //解析技能描述中的伤害公式
        public static string GetSkillDescription(string des)
        {
            // Null or empty input returns null, not an empty string.
            if (string.IsNullOrEmpty(des))
            {
                return null;
            }

            // Text without '{' comes back unchanged, with no stat names replaced.
            int length = des.IndexOf('{');
            if (length == -1)
            {
                return des;
            }

            // Stat names are replaced before any braces are parsed, so a brace group can hold stat
            // values as numbers by the time it is evaluated.
            des = des.Replace("physical_attack", GetUserAttack(CharPropertyType.CPT_PAPhyAttack).ToString());
            des = des.Replace("magic_attack", GetUserAttack(CharPropertyType.CPT_PAMagAttack).ToString());
            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (user != null)
            {
                // main_attack takes the physical or the magic average depending on the role. Roles
                // not listed leave the word main_attack in the text.
                switch (user.mPlayerRole)
                {
                    case Common.ERole.TianMen:
                    case Common.ERole.DianCang:
                    case Common.ERole.QiXia:
                        {
                            des = des.Replace("main_attack", GetUserAttack(CharPropertyType.CPT_PAPhyAttack).ToString());
                        }
                        break;
                    case Common.ERole.BaiCao:
                    case Common.ERole.MiaoYin:
                    case Common.ERole.LingYun:
                        {
                            des = des.Replace("main_attack", GetUserAttack(CharPropertyType.CPT_PAMagAttack).ToString());
                        }
                        break;
                    default:
                        break;
                }
            }

            // Elemental attacks, max HP and max MP use the raw property value, not an average of
            // two values.
            des = des.Replace("ice_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkIce).ToString());
            des = des.Replace("posion_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkPoison).ToString());
            des = des.Replace("elec_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkElectricity).ToString());
            des = des.Replace("fire_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkFire).ToString());
            des = des.Replace("wind_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkWind).ToString());
            des = des.Replace("light_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkLight).ToString());
            des = des.Replace("fancy_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkFancy).ToString());
            des = des.Replace("soil_attack", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_AtkSoil).ToString());
            des = des.Replace("max_hp", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_MaxHP).ToString());
            des = des.Replace("max_mp", PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_MaxMP).ToString());

            int start = 0;
            // Finds the '{' again in the text after the stat replacements above.
            int startpos = des.IndexOf('{', start);
            int endpos = des.IndexOf('}', start);
            string count_str = null;
            int[] count = null;
            int hurt = 0;
            // Stops when no '{' remains or when no '}' follows it.
            while (startpos != -1 && endpos > startpos)
            {
                count_str = des.Substring(startpos + 1, endpos - startpos - 1);
                // The brace content must give exactly two ints; otherwise the loop stops and the
                // remaining groups only lose their braces below.
                count = BattleAsset.GetIntArr(count_str);
                if (count == null || count.Length != 2)
                {
                    break;
                }
                // Integer percentage. For example, if GetIntArr returns 1200 and 150, hurt = 1200
                // * 150 / 100 = 1800; with 250 and 33 it is 8250 / 100 = 82, truncated.
                hurt = count[0] * count[1] / 100;
                // The braces stay around the new number and are removed after the loop.
                des = des.Replace(count_str, hurt.ToString());
                // The next search starts just past the current '{', so a group already evaluated
                // is not found again.
                start = startpos + 1;
                startpos = des.IndexOf('{', start);
                // The next '}' is searched after the new '{'.
                endpos = des.IndexOf('}', startpos + 1);
            }

            // Strips every remaining brace, including those of groups that did not parse.
            des = des.Replace("{", string.Empty);
            des = des.Replace("}", string.Empty);

            return des;
        }

        /// <summary>
        /// 获取人物职业攻击
        /// </summary>
        /// <param name="propertyType"></param>
        /// <returns></returns>
        public static int GetUserAttack(CharPropertyType propertyType)
        {
            // Averages the min and max properties with integer division. For example, min 101 and
            // max 120 give 221 / 2 = 110.
            if (propertyType == CharPropertyType.CPT_PAPhyAttack)
            {
                return (PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_PAttackMin) +
                   PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_PAttackMax)) / 2;
            }
            else if (propertyType == CharPropertyType.CPT_PAMagAttack)
            {
                return (PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_MAttackMin) +
                   PropertyManager.GetInstance().GetPropertyValue(CharPropertyType.CPT_MAttackMax)) / 2;
            }

            // Any other property type gives 0.
            return 0;
        }


        #endregion
    }
}
