/*
 * Holds the client-side state of one mount: sheet id, level, experience, display index, runes,
 * fashion time records and fashion charge options. ChangeSheetID loads the mount sheet and, from
 * names inside it, the class-up and level-up sheets; most table getters read through those
 * references and fall back to null, 0, -1 or an empty string when they are unset. Rune data is
 * rebuilt in full by UpdateRuneProList through AddRunePro and MountManager.GenerateRuneUnit, and
 * single slots are later replaced or patched by matching m_SlotIndex. Fashion queries turn a show
 * index into its ShowType and use that as the key into m_MountFashions, which InitMountFashionData
 * fills. m_BattleScore contains m_MountBattleScore, and ChangeMountSelfBattleScore keeps the two
 * in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using ZentaRix;
using T3Sheets;
using UnityEngine;
using static T3StringManager.StringManagerClient;
using FenteDex.UISystem;

namespace FenteDex
{
    public class MountUnit
    {
        /// <summary>
        /// ChangeSheetID compares against this value to skip reloading, so if it is written
        /// directly the sheets are not reloaded, and a later ChangeSheetID with the same id returns
        /// early and leaves them stale.
        /// </summary>
        public uint m_sheetId;
        /// <summary>
        /// One-based level: level N reads LevelUpInfoList[N - 1], and 0 or anything past the list
        /// finds no level definition.
        /// </summary>
        public int m_level;
        public int m_exp;
        
        /// <summary>
        /// Position in m_Sheet.MountShowList of the look currently shown; GetCurShowDfn reads it.
        /// </summary>
        public uint m_ShowIndex;
        /// <summary>
        /// The mount's own share of m_BattleScore; ChangeMountSelfBattleScore swaps this share out
        /// of the total.
        /// </summary>
        public int m_MountBattleScore;
        
        /// <summary>
        /// Set only through ChangeSheetID here; while null, the name, details, show and class
        /// getters return their empty defaults.
        /// </summary>
        public MountSheet m_Sheet;
        public int m_MountSlotID;
        public string m_classUpTableName;
        public MountLevelUpSheet m_LevelpUpSheet;
        public MountClassUpSheet m_ClassUpSheet;
        /// <summary>
        /// Stays null until assigned from outside; both charge lookups return null while it is
        /// null.
        /// </summary>
        public List<MountFashionCost> m_ChargeUnits = null;

        public bool m_OwnFlag;                                                                  //是否拥有
        public int m_CurLotterySlotId;                                                          //当前正在观看抽奖的坐骑卡的ID;
        public int m_MaxAwardItemNum = 10;                                                      //赠送的最大奖励物品数量,客户端赠送物品接口
        public List<ItemSheet> m_LotteryRuneList = new List<ItemSheet>();                      //专为随机抽奖抽取的符文道具数据集合;

        //坐骑时装
        public Dictionary<int, MountFashionTimeUnit> m_MountFashions = new Dictionary<int,MountFashionTimeUnit>();
        //坐骑玩家数据
        public PBMsgMount m_MsgMount = null;

        //符文信息
        public PBMsgSoulStarInfo m_SoulStarInfo;    //坐骑魂器
        public int m_MaxCanEquipRuneCnt = 0;        
        public int m_BattleScore = 0;                                                           //乘骑的战斗力
        /// <summary>
        /// Entries are found by their m_SlotIndex, not by list position, and an entry may be null,
        /// so every loop over this list skips nulls.
        /// </summary>
        public List<RuneUnit> m_RuneList = new List<RuneUnit>(); 

        #region Get

        /// <summary>
        /// Returns the look at m_ShowIndex, or null when the sheet, its show list or the index is
        /// unusable; the element itself can still be null.
        /// </summary>
        public DfnMountShow GetCurShowDfn()
        {
            if (null == m_Sheet || null == m_Sheet.MountShowList)
            {
                return null;
            }

            if (m_ShowIndex < 0 || m_ShowIndex >= m_Sheet.MountShowList.Length)
            {
                return null;
            }

            return m_Sheet.MountShowList[m_ShowIndex];
        }

        /// <summary>
        /// 根据index值返回最佳时装,主要用于获取时装形象时防止时装不存在的情况
        /// </summary>
        public DfnMountShow GetShowDfnByIndex(int index)
        {
            // Turns away -1 and any index at or past the end of the show list with null; a valid
            // position can still hold a null entry.
            if (null == m_Sheet || null == m_Sheet.MountShowList || -1 == index || index >= m_Sheet.MountShowList.Length)
            {
                return null;
            }

            return m_Sheet.MountShowList[index];
        }
        
        //更新符文属性
        public void UpdateRuneProList(PBMsgRuneSlot runeSlot)
        {
            if (null == runeSlot || null == m_RuneList)
            {
                return;
            }

            // Clearing first makes the list mirror the message; a rune that GenerateRuneUnit
            // rejects is dropped, so the list can end up shorter than rune_item.
            m_RuneList.Clear();
            
            for (int i = 0; i < runeSlot.rune_item.Count; i++)
            {
                PBMsgRuneItem msgRuneItem = runeSlot.rune_item[i];
                PBMsgItem msgItem = msgRuneItem.item;
                // The message's rune_index becomes the slot index that later lookups match on.
                AddRunePro(msgItem, (int)msgRuneItem.rune_index);
            }
        }

        //获取已装备的符文主属性
        public string GetEquipRuneProStr()
        {
            if (null == m_RuneList)
            {
                return string.Empty;
            }

            // Collects the main properties of every equipped rune, one line each, in list order.
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < m_RuneList.Count; i++)
            {
                if (null == m_RuneList[i])
                {
                    continue;
                }
                
                List<RuneProperty> runeMainPros = m_RuneList[i].m_RuneMainPros.GetNewPropertyStrs();
                if (null == runeMainPros)
                {
                    continue;
                }

                for (int j = 0; j < runeMainPros.Count; j++)
                {
                    if (null == runeMainPros[j])
                    {
                        continue;
                    }
                    // Each property becomes "name  +value" plus a newline, for example a property
                    // named Attack with value 120 gives "Attack  +120\n".
                    builder.AppendFormat("{0}  +{1}\n", runeMainPros[j].m_PropertyName, runeMainPros[j].m_PropertyValue);
                }
            }
            // With no runes or no properties this is an empty string.
            return builder.ToString();
        }

        /// <summary>
        /// Linear search by slot index; the first matching non-null entry wins.
        /// </summary>
        public RuneUnit GetRuneUnitByIndex(int slotIndex)
        {
            if (null == m_RuneList)
            {
                return null;
            }

            for (int i = 0; i < m_RuneList.Count; i++)
            {
                if (null == m_RuneList[i])
                {
                    continue;
                }

                if(slotIndex == m_RuneList[i].m_SlotIndex)
                {
                    return m_RuneList[i];
                }
            }
            return null;
        }

        #endregion

        #region 

        public void AddRunePro(PBMsgItem msgItem, int runeIndex)
        {
            if (null == m_RuneList)
            {
                return;
            }

            // A null result means nothing is added, so a failed conversion leaves the list
            // unchanged.
            RuneUnit runeUnit = MountManager.GenerateRuneUnit(msgItem, runeIndex);
            if (null == runeUnit)
            {
                return;
            }

            m_RuneList.Add(runeUnit);
        }

        #endregion
        #region 坐骑表接口

        /// <summary>
        /// Counts every slot in the show list, null entries included.
        /// </summary>
        public int GetShowFashionNum()
        {
            if (null == m_Sheet || null == m_Sheet.MountShowList)
            {
                return 0;
            }
            return m_Sheet.MountShowList.Length;
        }
        public string GetShowFashionName(int fashionSlotId)
        {
            // Out-of-range slots and null entries both give an empty name rather than an
            // exception.
            if (null == m_Sheet || null == m_Sheet.MountShowList || -1 == fashionSlotId || fashionSlotId >= m_Sheet.MountShowList.Length)
            {
                return string.Empty;
            }

            if (null == m_Sheet.MountShowList[fashionSlotId])
            {
                return string.Empty;
            }                

            return m_Sheet.MountShowList[fashionSlotId].Name;
        }

        public int GetFashionTypeByIndex(int index)
        {                        
            // Returns -1 when no ShowType can be read; the fashion time lookups below pass this on
            // as their dictionary key.
            if (null == m_Sheet || null == m_Sheet.MountShowList || -1 == index || index >= m_Sheet.MountShowList.Length || null == m_Sheet.MountShowList[index])
            {
                return -1;
            }

            return (int)m_Sheet.MountShowList[index].ShowType;
        }

        /// <summary>
        /// Inverse of GetFashionTypeByIndex: with ShowTypes [5, 8] a search for 8 returns 1, while
        /// a missing type and a match at position 0 both return 0.
        /// </summary>
        public int GetSlotByShowType(int showType)
        {
            if (null == m_Sheet || null == m_Sheet.MountShowList)
            {
                return 0;
            }
            for (int i = 0; i < m_Sheet.MountShowList.Length; i++)
            {
                if (null == m_Sheet.MountShowList[i])
                {
                    continue;
                }
                if (m_Sheet.MountShowList[i].ShowType == showType)
                {
                    return i;
                }
            }
            return 0;
        }

        public DfnMountLevelUpInfo GetCurLevelDfn()
        {
            if (null == m_LevelpUpSheet || null == m_LevelpUpSheet.LevelUpInfoList)
            {
                return null;
            }

            // Example: m_level 3 reads element 2, while m_level 0 or a level past the list length
            // returns null.
            if (m_level < 1 || m_level > m_LevelpUpSheet.LevelUpInfoList.Length)
            {
                return null;
            }
            return m_LevelpUpSheet.LevelUpInfoList[m_level - 1];
            
        }

        /// <summary>
        /// Same rule as GetCurLevelDfn for any given level; GetDetails uses it with level 1 as a
        /// fallback.
        /// </summary>
        public DfnMountLevelUpInfo GetSpecificLevelDfn(int level)
        {
            if (null == m_LevelpUpSheet || null == m_LevelpUpSheet.LevelUpInfoList)
            {
                return null;
            }

            if (level < 1 || level > m_LevelpUpSheet.LevelUpInfoList.Length)
            {
                return null;
            }
            return m_LevelpUpSheet.LevelUpInfoList[level - 1];
        }

        /// <summary>
        /// ClassUpInfoList is indexed by classType, so the next step is classType + 1: with four
        /// entries, classType 2 gives entry 3 and classType 3 gives null.
        /// </summary>
        public DfnMountClassUpInfo GetNextClassUpDfn()
        {
            if (null == m_Sheet || null == m_ClassUpSheet || null == m_ClassUpSheet.ClassUpInfoList)
            {
                return null;
            }

            if (m_Sheet.classType + 1 < m_ClassUpSheet.ClassUpInfoList.Length)
            {
                return m_ClassUpSheet.ClassUpInfoList[m_Sheet.classType + 1];
            }
            return null;
        }

        public int GetMaxLevel()
        {
            // Without a level-up table the maximum is 1, so IsMaxLevel then reports true for any
            // level of 1 or more.
            return (null == m_LevelpUpSheet || null == m_LevelpUpSheet.LevelUpInfoList) ? 1 : m_LevelpUpSheet.LevelUpInfoList.Length;
        }

        public int GetMaxClassUp()
        {
            if (null == m_Sheet || null == m_ClassUpSheet || null == m_ClassUpSheet.ClassUpInfoList)
            {
                return 0;
            }
            // The highest reachable class is the last list position: four entries give 3, and one
            // or zero entries give 0.
            return m_ClassUpSheet.ClassUpInfoList.Length > 1 ? m_ClassUpSheet.ClassUpInfoList.Length - 1 : 0;
        }

        public bool IsMaxClassType()
        {
            if (null == m_Sheet)
            {
                return false;
            }
            // Example: with four class-up entries the max is 3, so classType 3 gives 4 > 3 and
            // counts as maxed; without class-up data the max is 0 and even classType 0 counts as
            // maxed.
            if (m_Sheet.classType + 1 > GetMaxClassUp())
            {
                return true;
            }
            return false;
        }

        public bool IsMaxLevel()
        {
            if (m_level >= GetMaxLevel())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads the mount sheet and its dependent tables only when the id actually changes.
        /// </summary>
        public void ChangeSheetID(uint sheetID)
        {
            if (m_sheetId == sheetID)
            {
                return;
            }
            m_sheetId = sheetID;
            m_Sheet = Singleton<SheetManager>.GetInstance().GetMountSheet(m_sheetId);
            if (m_Sheet == null)
            {
                // Clearing the dependent tables keeps a missing sheet from leaving the previous
                // mount's class-up and level-up data in place.
                m_classUpTableName = null;
                m_ClassUpSheet = null;
                m_LevelpUpSheet = null;
                return;
            }
            // The class-up and level-up tables are named inside the mount sheet, so they can only
            // be looked up after m_Sheet has loaded.
            m_classUpTableName = m_Sheet.classUpTable;
            m_ClassUpSheet = Singleton<SheetManager>.GetInstance().GetMountClassUpSheet(m_classUpTableName);
            m_LevelpUpSheet = Singleton<SheetManager>.GetInstance().GetMountLevelUpSheet(m_Sheet.levelUpTable);
        }

        /// <summary>
        /// Builds the tooltip text: colored name, then score, level and experience from localized
        /// format strings, then the level's property list colored by class.
        /// </summary>
        public string GetDetails()
        {
            if (null == m_Sheet)
            {
                return string.Empty;
            }

            // The class type doubles as the item-class color used for the property block.
            TItemClass tColor = (TItemClass)m_Sheet.classType;

            StringBuilderEx sb = new StringBuilderEx(32);

            string str = GetMountName();
            sb.Append(str);
            sb.Append("\n");

            sb.Append("\n");

            sb.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"), m_BattleScore);
            sb.Append("\n");

            sb.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Level"), m_level);
            sb.Append("\n");

            sb.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Exp"), m_exp);
            sb.Append("\n");

            sb.Append("\n");
            sb.Append("\n");

            DfnMountLevelUpInfo dfn = GetCurLevelDfn();
            if (dfn == null)
            {
                // When m_level is outside the table, the level 1 properties are shown instead.
                dfn = GetSpecificLevelDfn(1);
            }
            
            if (dfn != null)
            {
                sb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Property"));
                sb.Append("\n");
                string strContent = string.Empty;
                string strTmp = null;
                DfnProperty[] skillList = dfn.Properties;
                if (skillList != null)
                {
                    for (int i = 0; i < skillList.Length; ++i)
                    {
                        // Each property becomes "name:value" on its own line, with the name looked
                        // up by the property type id.
                        strTmp = string.Format("{0}:{1}\n", Singleton<AdditionalPropertySheetManager>.GetInstance().GetNameByID((Int32)skillList[i].PropertyType), skillList[i].Value.ToString());
                        strContent += strTmp;
                    }
                }
                // The whole property block is colored at once, after all lines are joined.
                ClientCommon.DrawStrWithColor(ref strContent, tColor);
                sb.Append(strContent);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the sheet name wrapped in the color for the mount's class type, or an empty
        /// string without a sheet.
        /// </summary>
        public string GetMountName()
        {
            if (null == m_Sheet)
            {
                return string.Empty;
            }

            string strName = m_Sheet.mName;
            TItemClass tColor = (TItemClass)m_Sheet.classType;
            ClientCommon.DrawStrWithColor(ref strName, tColor);
            return strName;
        }
        #endregion

        //根据服务器的角标来寻找符文单元;
        public RuneUnit FindRuneUnit(int slotID)
        {
            // Same search as GetRuneUnitByIndex: first non-null entry whose slot index matches.
            if (m_RuneList == null)
                return null;
            for (int i = 0; i < m_RuneList.Count; ++i)
            {
                if (m_RuneList[i] != null && m_RuneList[i].m_SlotIndex == slotID)
                    return m_RuneList[i];
            }
            return null;
        }

        //刷新到时装-符文中
        public void ChangeRuneInfo(PBMsgItem msgItem, int slotId)
        {
            if (null == m_RuneList)
            {
                return;
            }

            // Only slots already in the list are replaced; a slot with no entry gets nothing
            // added, so new slots have to go through AddRunePro.
            for (int i = 0; i < m_RuneList.Count; i++)
            {
                if (null == m_RuneList[i])
                {
                    continue;
                }
                
                if (m_RuneList[i].m_SlotIndex == slotId)
                {
                    // Each matching entry gets a newly generated unit; if generation returns null
                    // the slot holds null, and the loops here skip it.
                    m_RuneList[i] = MountManager.GenerateRuneUnit(msgItem, slotId);
                }    
            }
        }
        /// <summary>
        /// Copies only the four property sets into the matching rune and keeps the stored unit
        /// itself. A slot index with no matching rune in the list is ignored.
        /// </summary>
        public void SetRuneProperty(RuneUnit runeUnit)
        {
            if (m_RuneList == null || runeUnit == null)
                return;
            for (int i = 0; i < m_RuneList.Count; ++i)
            {
                if (m_RuneList[i] == null)
                {
                    continue;
                }

                if(m_RuneList[i].m_SlotIndex == runeUnit.m_SlotIndex)
                {
                    m_RuneList[i].m_RuneAddPros = runeUnit.m_RuneAddPros;
                    m_RuneList[i].m_RuneMainPros = runeUnit.m_RuneMainPros;
                    m_RuneList[i].m_RuneTmpAddPros = runeUnit.m_RuneTmpAddPros;
                    m_RuneList[i].m_RuneTmpMainPros = runeUnit.m_RuneTmpMainPros;
                }
            }
        }

        #region 坐骑时装：使用时间限制
        /// <summary>
        /// The show index is first converted to its ShowType; because InitMountFashionData never
        /// stores a negative key, an index that cannot be resolved (-1) gives false unless a record
        /// with that key was added some other way.
        /// </summary>
        public bool IfCanUseMountFashion(int index)
        {//是否能够使用这个时装（是否超时等条件）
            int mountFashionType = GetFashionTypeByIndex(index);
            if (m_MountFashions != null && m_MountFashions.ContainsKey(mountFashionType))
            {
                return m_MountFashions[mountFashionType].m_bCanUse;
            }
            return false;
        }

        /// <summary>
        /// Same lookup as IfCanUseMountFashion, but reads the permanent-ownership flag instead.
        /// </summary>
        public bool IfOwnMountFashionForever(int index)
        {//是否永久拥有这个时装
            int mountFashionType = GetFashionTypeByIndex(index);
            if (m_MountFashions != null && m_MountFashions.ContainsKey(mountFashionType))
            {
                return m_MountFashions[mountFashionType].m_bOwnForever;
            }
            return false;
        }

        public uint GetExpirationTime(int index)
        {//如果这个物品有到期时间限制，返回到时秒，不然总是0
            int mountFashionType = GetFashionTypeByIndex(index);
            if (m_MountFashions != null && m_MountFashions.ContainsKey(mountFashionType))
            {
                return m_MountFashions[mountFashionType].m_ExpirationTime;
            }
            return 0;
        }
        #endregion

        //坐骑时装：查询时装的购买数据
        public MountFashionCost GetMountFashionCfgUnit(int fashionType, MountFashionChargeType chargeType)
        {
            // Both the fashion index and the charge type must match; the first such entry is
            // returned.
            if (m_ChargeUnits == null)
            {
                return null;
            }
            for (int i = 0; i < m_ChargeUnits.Count; ++i)
            {
                if (m_ChargeUnits[i].m_nFashionIndex != fashionType)
                {
                    continue;
                }
                if (m_ChargeUnits[i].m_nChargeType == chargeType)
                {
                    return m_ChargeUnits[i];
                }
            }

            return null;
        }
        //坐骑时装：查询时装的购买数据，可能有好几种支付选择
        public List<MountFashionCost> GetMountBuyFashionList(int fashionIndex)
        {
            // Returns null when no charge data is loaded, but an empty list when data exists with
            // no match, so callers have to handle both.
            if (m_ChargeUnits == null)
            {
                return null;
            }
            List<MountFashionCost> resultList = new List<MountFashionCost>();
            for (int i = 0; i < m_ChargeUnits.Count; ++i)
            {
                if (m_ChargeUnits[i].m_nFashionIndex != fashionIndex)
                {
                    continue;
                }
                resultList.Add(m_ChargeUnits[i]);
            }

            return resultList;
        }        

        //初始化时装对应的时间信息，用于时间限制判断
        public void InitMountFashionData(PBMsgMountFashion pbMountFashion, int fashionIndex)
        {
            if (pbMountFashion == null || fashionIndex < 0)
            {
                return;
            }
            // The flags come from is_timelimited == 0 and is_actived == 1, so any other value
            // counts as false; the expiration is passed through unchanged.
            MountFashionTimeUnit newMountFashion = new MountFashionTimeUnit(pbMountFashion.is_timelimited == 0, pbMountFashion.expiration, pbMountFashion.is_actived == 1);
            // A repeated index overwrites the earlier record rather than adding a second one.
            if (m_MountFashions.ContainsKey(fashionIndex))
            {
                m_MountFashions[fashionIndex] = newMountFashion;
            }
            else
            {
                m_MountFashions.Add(fashionIndex, newMountFashion);
            }            
        }

        /// <summary>
        /// Returns the raw record by key, without the show-index-to-ShowType step the query methods
        /// use.
        /// </summary>
        public MountFashionTimeUnit GetMountFashionData(int fashionIndex)
        {
            if (m_MountFashions != null && m_MountFashions.ContainsKey(fashionIndex))
            {
                return m_MountFashions[fashionIndex];
            }
            return null;
        }

        public void ChangeMountSelfBattleScore(int newMountBattleScore)
        {
            // newMountBattleScore:是坐骑的自身战斗力
            m_BattleScore -= m_MountBattleScore;
            // Example: a total of 1500 holding an own score of 500 becomes 1000, and with a new
            // own score of 700 ends at 1700; this assumes the total already holds the old own
            // score.
            m_MountBattleScore = newMountBattleScore;
            m_BattleScore += m_MountBattleScore;
        }

        public void ChangeMountInfo(int level, int exp)
        {
            // Stored as given, with no clamping against GetMaxLevel and no level-up table lookup.
            m_level = level;
            m_exp = exp;
        }

        /// <summary>
        /// Reports true only for a mount that is not owned when the bag holds enough of the
        /// class-up cost item.
        /// </summary>
        public bool IfCanCombine()
        {
            if (m_OwnFlag)
            {
                return false;
            }
            DfnMountClassUpInfo classUpCfg = GetNextClassUpDfn();
            // The cost comes from the next class-up entry; a null cost config makes the answer
            // false.
            DfnMountCostItem costItemConfig = MountManager.GetMountAdvanceMeterialItemCost(classUpCfg);
            if(null == costItemConfig)
                return false;

            int itemCountExist = Singleton<PlayerInvManager>.GetInstance().GetItemCount(costItemConfig.CostItemID, TItemAssemble.enBagEquip, false);
            // The count is read from the enBagEquip bag; for example, a cost of 30 with exactly 30
            // items present gives true.
            return itemCountExist >= (int)costItemConfig.CostNum ? true : false;
        }
    }
}
