/*
 * Supplies the pooled data objects for skill action reports, plus the code that turns a list of
 * protocol command units into them. ActionReportClassDataManager keeps one free list per type: Get
 * reuses the oldest freed object or allocates a new one, and Insert stores objects back, clearing
 * them first except for CFlushLifeBarData. Clearing cascades: an ActionReport returns its
 * CBattleAction entries, and each CBattleAction returns its BattleCmdInfo entries.
 * ActionReport.BuildPart reads one unit list, records the skill source, sorts the other units into
 * display, logic or immediate commands keyed by target slot, and lazily resolves skill
 * configuration for playback.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using FenteDex;
using static FenteDex.CharacterEntity;

// ** 描述：行为报备数据

namespace BattleModule
{
    /// <summary>
    /// The free lists are FIFO: Get takes index 0 and Insert appends, so the object freed longest
    /// ago is reused first.
    /// </summary>
    public class ActionReportClassDataManager : Singleton<ActionReportClassDataManager>
    {
        List<BattleCmdInfo> m_NoUseBattleCmdInfoList = new List<BattleCmdInfo>();
        List<CBattleAction> m_NoUseBattleActionList = new List<CBattleAction>();
        List<ActionReport> m_NoUseActionReportList = new List<ActionReport>();
        List<CLeftActionReport> m_NoUseLeftActionReport = new List<CLeftActionReport>();
        List<CFlushLifeBarData> m_NoUseFlushLifeBarList = new List<CFlushLifeBarData>();

        public BattleCmdInfo GetBattleCmdInfo()
        {
            BattleCmdInfo tmpBattleCmdInfo = null;
            if (m_NoUseBattleCmdInfoList != null && m_NoUseBattleCmdInfoList.Count > 0)
            {
                tmpBattleCmdInfo = m_NoUseBattleCmdInfoList[0];
                m_NoUseBattleCmdInfoList.RemoveAt(0);
            }
            else
            {
                tmpBattleCmdInfo = new BattleCmdInfo();
            }
            return tmpBattleCmdInfo;
        }

        public void InsertBattleCmdInfo(BattleCmdInfo battleCmdInfo)
        {
            if (battleCmdInfo == null)
            {
                return;
            }
            // Every pooled command is reset before reuse; in binary mode its PBCmdUnit is also
            // handed back to CBinaryActionReportManager.
            battleCmdInfo.Clear();
            if (m_NoUseBattleCmdInfoList != null)
            {
                m_NoUseBattleCmdInfoList.Add(battleCmdInfo);
            }
        }

        public CBattleAction GetBattleAction()
        {
            CBattleAction tmpBattleAction = null;
            if (m_NoUseBattleActionList != null && m_NoUseBattleActionList.Count > 0)
            {
                tmpBattleAction = m_NoUseBattleActionList[0];
                m_NoUseBattleActionList.RemoveAt(0);
            }
            else
            {
                tmpBattleAction = new CBattleAction();
            }
            return tmpBattleAction;
        }

        public void InsertBattleAction(CBattleAction battleAction)
        {
            if (battleAction == null)
            {
                return;
            }
            // CBattleAction.Clear returns every command still held in its dictionary, so inserting
            // an action also frees its commands.
            battleAction.Clear();
            if (m_NoUseBattleActionList != null)
            {
                m_NoUseBattleActionList.Add(battleAction);
            }
        }

        public ActionReport GetActionReport()
        {
            ActionReport tmpActionReport = null;
            if (m_NoUseActionReportList != null && m_NoUseActionReportList.Count > 0)
            {
                tmpActionReport = m_NoUseActionReportList[0];
                m_NoUseActionReportList.RemoveAt(0);
            }
            else
            {
                tmpActionReport = new ActionReport();
            }
            return tmpActionReport;
        }

        public void InsertActionReport(ActionReport actionReport)
        {
            if (actionReport == null)
            {
                return;
            }
            // ActionReport.Clear returns its actions and, through them, their commands.
            actionReport.Clear();
            if (m_NoUseActionReportList != null)
            {
                m_NoUseActionReportList.Add(actionReport);
            }
        }

        public CLeftActionReport GetLeftActionReport()
        {
            CLeftActionReport tmpLeftActionReport = null;
            if (m_NoUseLeftActionReport != null && m_NoUseLeftActionReport.Count > 0)
            {
                tmpLeftActionReport = m_NoUseLeftActionReport[0];
                m_NoUseLeftActionReport.RemoveAt(0);
            }
            else
            {
                tmpLeftActionReport = new CLeftActionReport();
            }
            return tmpLeftActionReport;
        }

        public void InsertLeftActionReport(CLeftActionReport leftActionReport)
        {
            if (leftActionReport == null)
            {
                return;
            }
            // Only the report list is emptied; AddLeftActionReport overwrites m_uSrcSlot when the
            // group is reused.
            leftActionReport.Clear();
            if (m_NoUseLeftActionReport != null)
            {
                m_NoUseLeftActionReport.Add(leftActionReport);
            }
        }

        public CFlushLifeBarData GetFlushLifeBarData()
        {
            CFlushLifeBarData tmpFlushLifeBarData = null;
            if (m_NoUseFlushLifeBarList != null && m_NoUseFlushLifeBarList.Count > 0)
            {
                tmpFlushLifeBarData = m_NoUseFlushLifeBarList[0];
                m_NoUseFlushLifeBarList.RemoveAt(0);
            }
            else
            {
                tmpFlushLifeBarData = new CFlushLifeBarData();
            }
            return tmpFlushLifeBarData;
        }

        /// <summary>
        /// Stored without a reset, so the next GetFlushLifeBarData caller receives whatever state
        /// the object still holds.
        /// </summary>
        public void InsertFlushLifeBarData(CFlushLifeBarData flushLifeBarData)
        {
            if (flushLifeBarData == null)
            {
                return;
            }
            if (m_NoUseFlushLifeBarList != null)
            {
                m_NoUseFlushLifeBarList.Add(flushLifeBarData);
            }
        }

        /// <summary>
        /// Drops every pooled object; later Get calls allocate fresh ones until objects are
        /// inserted again.
        /// </summary>
        public void ClearAllClassData()
        {
            if (m_NoUseBattleCmdInfoList != null)
            {
                m_NoUseBattleCmdInfoList.Clear();
            }
            if (m_NoUseBattleActionList != null)
            {
                m_NoUseBattleActionList.Clear();
            }
            if (m_NoUseActionReportList != null)
            {
                m_NoUseActionReportList.Clear();
            }
            if (m_NoUseLeftActionReport != null)
            {
                m_NoUseLeftActionReport.Clear();
            }
            if (m_NoUseFlushLifeBarList != null)
            {
                m_NoUseFlushLifeBarList.Clear();
            }
        }
    }

    /// <summary>
    /// One command unit aimed at one target, either queued for timed execution or run at once.
    /// </summary>
    public class BattleCmdInfo
    {
        /// <summary>
        /// byte.MaxValue marks an unresolved slot, for the source as well as the target.
        /// </summary>
        public byte m_src = byte.MaxValue;
        public BattleCmdInfoType m_type;
        public byte m_target = byte.MaxValue;
        public PBCmdUnit m_pbData;
        /// <summary>
        /// Compared with UnityEngine.Time.time by ActionReportManager; it is 0 after Clear.
        /// </summary>
        public float m_fExcuteTime;
        /// <summary>
        /// Filled from the skill expression's hit-back or charge speed for movement commands.
        /// </summary>
        public float m_fMoveSpd;
        //受击飞行的起始高度
        public float m_fHitFlyStartHeight;

        public BattleCmdInfo()
        {
        }

        public void Clear()
        {
            m_src = byte.MaxValue;
            m_fExcuteTime = 0;
            m_fMoveSpd = 0;
            m_fHitFlyStartHeight = 0;
            m_target = byte.MaxValue;
            m_type = BattleCmdInfoType.None;
            // In binary mode the protocol unit goes back to its own cache before the reference is
            // dropped, so that PBCmdUnit must not be used after this command is cleared.
            if (Singleton<CBinaryActionReportManager>.GetInstance().mIsUseBinaryActionReport)
            {
                Singleton<CBinaryActionReportManager>.GetInstance().CachePBCmdUnit(m_pbData);
            }
            m_pbData = null;
        }
    }

    //一个Entity的战斗命令
    public class CBattleAction
    {
        /// <summary>
        /// Target slots taken from HIT units, without duplicates, in arrival order.
        /// </summary>
        public List<byte> m_uTargetSlots;
        /// <summary>
        /// Commands grouped by target slot; the key byte.MaxValue collects commands whose target
        /// could not be resolved.
        /// </summary>
        public Dictionary<byte, List<BattleCmdInfo>> m_BattleCmdDict;

        public CBattleAction()
        {
        }

        /// <summary>
        /// Valid when both containers exist and at least one is non-empty. For example, a unit list
        /// holding only a skill-use unit gives no targets and no commands, so the action is
        /// discarded.
        /// </summary>
        public bool IsValid()
        {
            if (m_uTargetSlots == null || m_BattleCmdDict == null)
            {
                return false;
            }

            if (m_uTargetSlots.Count == 0 && m_BattleCmdDict.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// byte.MaxValue signals that there is no target.
        /// </summary>
        public byte GetFirstTargetSlot()
        {
            if (m_uTargetSlots == null || m_uTargetSlots.Count == 0)
            {
                return byte.MaxValue;
            }
            return m_uTargetSlots[0];
        }

        public void Clear()
        {
            if (m_uTargetSlots != null)
            {
                m_uTargetSlots.Clear();
            }

            if (m_BattleCmdDict != null && m_BattleCmdDict.Count > 0)
            {
                int tmpIndex = 0;
                List<BattleCmdInfo> tmpCmdList = null;
                // Every command is returned to the pool before the dictionary is cleared; the
                // per-target lists are dropped with it rather than reused.
                foreach (KeyValuePair<byte, List<BattleCmdInfo>> pair in m_BattleCmdDict)
                {
                    tmpCmdList = pair.Value;
                    tmpIndex = tmpCmdList.Count;
                    for (int i = 0; i < tmpIndex; i++)
                    {                      
                        Singleton<ActionReportClassDataManager>.GetInstance().InsertBattleCmdInfo(tmpCmdList[i]);                        
                    }
                }
                m_BattleCmdDict.Clear();
            }
        }
    }

    //一次技能的行为报备
    public class ActionReport
    {
        /// <summary>
        /// The source slot and dataset ID come from the last skill-use, boot or delay unit that
        /// BuildPart saw.
        /// </summary>
        public byte m_uSrcSlot = byte.MaxValue;
        public uint m_uSrcDatasetID = 0;
        public int m_nID;
        public int m_nLevel;
        public int m_nSkillIndex;
        /// <summary>
        /// One CBattleAction for each BuildPart call that produced a valid action.
        /// </summary>
        public List<CBattleAction> m_Actions;
        private bool m_IsDelaySkill = false;
        private int m_nBootSkillLogicID = 0;
        /// <summary>
        /// Realtime of the first BuildPart call that had units; 0 means not set yet.
        /// </summary>
        public float m_fOccurTime;
        private bool m_IsTotem = false;
        private string m_SheetName;
        /// <summary>
        /// Lookups cached on first successful access and reset by Clear.
        /// </summary>
        private SkillCfgData _SkillCfgData;
        private SkillUnitData _SkillUnitData;
        private SkillExpression _SkillExpression;

        public ActionReport()
        {
        }

        //PB是兼容老协议
        public void BuildPartUsePB(PBCmdAct cmdAct)
        {
            // PB units are read without being removed from their list.
            if(cmdAct == null)
            {
                return;
            }
            BuildPart(cmdAct.cmd_list,false);
        }

        public void BuildPartUseBinary(CBinaryActList binaryActList)
        {
            if(binaryActList == null)
            {
                return;
            }
            // Binary input passes needRemove, so consumed display, logic and immediate units leave
            // the source list.
            BuildPart(binaryActList.mPBCmdUnitList,true);
        }

        private void BuildPart(List<PBCmdUnit> pBList,bool needRemove)
        {
            if (pBList == null || pBList.Count == 0)
            {
                return;
            }

            // Keeps the time of the first part when a report is built from several lists.
            if (m_fOccurTime == 0) // 只有发生时间为0才设置
            {
                m_fOccurTime = Time.realtimeSinceStartup;
            }

            if (m_Actions == null)
            {
                m_Actions = new List<CBattleAction>();
            }

            // Each call builds exactly one pooled CBattleAction. A reused action may already own
            // its list and dictionary, so these are created only when missing.
            CBattleAction tmpAction = Singleton<ActionReportClassDataManager>.GetInstance().GetBattleAction();

            if (tmpAction.m_uTargetSlots == null)
            {
                tmpAction.m_uTargetSlots = new List<byte>();
            }

            if (tmpAction.m_BattleCmdDict == null)
            {
                tmpAction.m_BattleCmdDict = new Dictionary<byte, List<BattleCmdInfo>>();
            }

            PBCmdUnit pbData = null;
            BattleCmdInfo tmpCmd = null;
            for (int i = 0; i < pBList.Count; i++)
            {
                pbData = pBList[i];
                if (pbData == null)
                {
                    continue;
                }

                tmpCmd = Singleton<ActionReportClassDataManager>.GetInstance().GetBattleCmdInfo();

                EntityCL srcCEObj = null;
                // A dataset ID of 0 leaves m_target at byte.MaxValue. Otherwise the entity's slot
                // becomes the target, or the source for skill-use units.
                if (pbData.datasetID != 0)
                {
                    srcCEObj = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(pbData.datasetID);
                    if (srcCEObj != null)
                    {
                        tmpCmd.m_target = srcCEObj.GetSlot();
                    }
                }

                switch (pbData.ActionID)
                {
                    case EFightAction.UseSkill:
                        m_uSrcSlot = tmpCmd.m_target;
                        m_uSrcDatasetID = pbData.datasetID;
                        // Param layout for skill use: [0] skill ID, [1] level, [2] skill index,
                        // each 0 when absent. For example, Param {1001, 3} gives ID 1001, level 3
                        // and index 0.
                        m_nID = pbData.Param.Count > 0 ? pbData.Param[0] : 0;
                        m_nLevel = pbData.Param.Count > 1 ? pbData.Param[1] : 0;
                        m_nSkillIndex = pbData.Param.Count > 2 ? pbData.Param[2] : 0;

                        if (srcCEObj == null)
                        {
                            break;
                        }

                        if (srcCEObj.IsFxEntity())
                        {
                            m_IsTotem = true;
                        }

                        if (srcCEObj.IsPet())
                        {
                            m_SheetName = srcCEObj.GetEntitySheetName();
                        }

                        // Five or more params carry a table and row for the skill position. For
                        // example, Param {1001, 3, 0, 2, 7} looks up table 2, row 7 and sets that
                        // position as the character's mouse position.
                        if (pbData.Param.Count > 4)
                        {
                            int tab = pbData.Param[3];
                            int row = pbData.Param[4];
                            Vector3 pos = CharacterEntity.GetSkillPosition(tab, row);
                            if (srcCEObj is CharacterEntity) // 有些EntityCL不是CharacterEntity了
                                ((CharacterEntity)srcCEObj).SetMousePos(pos.x, pos.y, pos.z);
                        }
                        break;
                    case EFightAction.UseBootSkill:
                    case EFightAction.UseDelaySkill:
                        m_uSrcSlot = tmpCmd.m_target;
                        m_uSrcDatasetID = pbData.datasetID;
                        // Boot and delay units carry only the boot skill logic ID in Param[2]; a
                        // non-zero value makes the report a continue skill.
                        m_nBootSkillLogicID = pbData.Param.Count > 2 ? pbData.Param[2] : 0;

                        if (srcCEObj == null)
                        {
                            break;
                        }

                        if (srcCEObj.IsFxEntity())
                        {
                            m_IsTotem = true;
                        }

                        if (srcCEObj.IsPet())
                        {
                            m_SheetName = srcCEObj.GetEntitySheetName();
                        }

                        // Only UseDelaySkill sets the delay flag; UseBootSkill shares the rest of
                        // this branch.
                        if (pbData.ActionID == EFightAction.UseDelaySkill)
                        {
                            m_IsDelaySkill = true;
                        }
                        break;
                    case EFightAction.HIT:
                        //攻击者的BattleAction应该包含攻击成功的Slot
                        if (tmpCmd.m_target != byte.MaxValue && !tmpAction.m_uTargetSlots.Contains(tmpCmd.m_target))
                        {
                            tmpAction.m_uTargetSlots.Add(tmpCmd.m_target);
                        }
                        break;
                    case EFightAction.Hurt:
                    case EFightAction.Cure:
                    case EFightAction.Dodge:
                    case EFightAction.PoDun:
                    case EFightAction.CureMp:
                    case EFightAction.AbSorbHp:
                    case EFightAction.Immune:
                        // Display results keep their unit and are later queued under their target
                        // slot by AddbattleCmdToManager.
                        tmpCmd.m_type = BattleCmdInfoType.Show;
                        tmpCmd.m_pbData = pbData;
                        if(needRemove)
                        {
                            // Removing the unit and stepping i back keeps the loop on the next
                            // unit after the removal.
                            pBList.RemoveAt(i);
                            i--;
                        }
                        break;
                    case EFightAction.BeatBack:
                    case EFightAction.Assault:
                    case EFightAction.AddBuff:
                    case EFightAction.RemoveBuff:
                    case EFightAction.BeTaunt:
                    case EFightAction.BeginBoot:
                    case EFightAction.EndBoot:
                    case EFightAction.WinkMove:
                    case EFightAction.FlushBuff:
                        tmpCmd.m_type = BattleCmdInfoType.Logic;
                        tmpCmd.m_pbData = pbData;
                        // m_src is the source known so far. For the caster to be set, a skill-use
                        // unit has to come before these units, in this list or in an earlier part.
                        tmpCmd.m_src = m_uSrcSlot;
                        // Resolves the skill data from m_nID and the boot logic ID read from
                        // earlier units.
                        SkillExpression tmpMoveSkillExpression = GetSkillExpression();
                        switch (pbData.ActionID)
                        {
                            case EFightAction.BeatBack:
                                if (tmpMoveSkillExpression != null)
                                {
                                    tmpCmd.m_fMoveSpd = tmpMoveSkillExpression.m_fHitBackSpd;
                                }
                                // Movement commands are applied right away with false as the
                                // second argument, besides being stored in the action.
                                CharacterEntity.PushCharacterEntity(tmpCmd, false);
                                break;
                            case EFightAction.Assault:
                                if (tmpMoveSkillExpression != null)
                                {
                                    tmpCmd.m_fMoveSpd = tmpMoveSkillExpression.m_fChargeSpd;
                                }
                                CharacterEntity.Charge(tmpCmd, false);
                                break;
                            case EFightAction.WinkMove:
                                if (tmpMoveSkillExpression != null)
                                {
                                    tmpCmd.m_fMoveSpd = tmpMoveSkillExpression.m_fChargeSpd;
                                }
                                CharacterEntity.FlashMove(tmpCmd, false);
                                break;
                            case EFightAction.AddBuff:
                            case EFightAction.FlushBuff:
                                // Buff units record the hit-fly start height, or 0 when there is
                                // no expression.
                                tmpCmd.m_fHitFlyStartHeight = tmpMoveSkillExpression != null ? 
                                    tmpMoveSkillExpression.m_fHitFlyStartHeight : 0f;
                                break;
                        }
                        if (needRemove)
                        {
                            pBList.RemoveAt(i);
                            i--;
                        }
                        break;
                    case EFightAction.Dead:
                        // A death runs at once. AddbattleCmdToManager rejects ExcuteAtOnce
                        // commands, so this command goes straight back to the pool below.
                        tmpCmd.m_type = BattleCmdInfoType.ExcuteAtOnce;
                        tmpCmd.m_pbData = pbData;
                        if(needRemove)
                        {
                            pBList.RemoveAt(i);
                            i--;
                        }
                        CharacterEntity.ExcuteBattleCmdReally(tmpCmd);
                        break;
                    default:
                        break;
                }

                // Skill-use, HIT and unknown units leave m_pbData null, so they are rejected here
                // and their pooled command is returned.
                bool tmpAdd = AddbattleCmdToManager(tmpCmd, tmpAction.m_BattleCmdDict);
                if (!tmpAdd)
                {
                    Singleton<ActionReportClassDataManager>.GetInstance().InsertBattleCmdInfo(tmpCmd);
                }

                //刷仇恨索引
                Singleton<PetAIController>.GetInstance().FlushPetHateValue(m_uSrcSlot, m_uSrcDatasetID, pbData);

                // Like the pet AI's hate index just above, the user's hate values are flushed for
                // every non-null unit, using the source slot as set up to this point.
                UserEntity tmpUserEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
                if (tmpUserEntity != null)
                {
                    tmpUserEntity.FlushHateValue(m_uSrcSlot, m_uSrcDatasetID, pbData);
                }
            }

            // An empty action goes back to the pool instead of into m_Actions.
            if (tmpAction.IsValid())
            {
                m_Actions.Add(tmpAction);
            }
            else
            {
                Singleton<ActionReportClassDataManager>.GetInstance().InsertBattleAction(tmpAction);
            }
        }

        /// <summary>
        /// Appends the command under its target slot, creating that list on first use; false means
        /// the caller still owns the command.
        /// </summary>
        private bool AddbattleCmdToManager(BattleCmdInfo battleCmd, Dictionary<byte, List<BattleCmdInfo>> dict)
        {
            if (dict == null || battleCmd == null || battleCmd.m_pbData == null)
            {
                return false;
            }

            if (battleCmd.m_type == BattleCmdInfoType.ExcuteAtOnce)
            {
                return false;
            }

            List<BattleCmdInfo> tmpBattleCmdList = null;
            if (dict.ContainsKey(battleCmd.m_target))
            {
                tmpBattleCmdList = dict[battleCmd.m_target];
            }
            else
            {
                tmpBattleCmdList = new List<BattleCmdInfo>();
                dict.Add(battleCmd.m_target, tmpBattleCmdList);
            }

            tmpBattleCmdList.Add(battleCmd);
            return true;
        }

        public void Clear()
        {
            m_uSrcSlot = byte.MaxValue;
            m_uSrcDatasetID = 0;
            m_nID = 0;
            m_nLevel = 0;
            m_nSkillIndex = 0;
            // Actions go back to the pool, which also frees their commands; the list object itself
            // is kept for reuse.
            if (m_Actions != null)
            {
                int tmpCount = m_Actions.Count;
                for (int i = 0; i < tmpCount; i++)
                {
                    Singleton<ActionReportClassDataManager>.GetInstance().InsertBattleAction(m_Actions[i]);
                }
                m_Actions.Clear();
            }
            m_IsDelaySkill = false;
            m_nBootSkillLogicID = 0;
            m_fOccurTime = 0f;
            m_IsTotem = false;
            m_SheetName = null;
            _SkillCfgData = null;
            _SkillUnitData = null;
            _SkillExpression = null;
        }

        public CharacterEntity GetSrcEntity()
        {
            // Looked up fresh on each call; the result is null if the slot holds no entity or a
            // non-character entity.
            return Singleton<EntityManager>.GetInstance().GetEntity(m_uSrcSlot) as CharacterEntity;
        }

        public byte GetFirstTargetSlot()
        {
            if (m_Actions == null || m_Actions.Count == 0)
            {
                return byte.MaxValue;
            }
            // Reads only the first action.
            return m_Actions[0].GetFirstTargetSlot();
        }

        public SkillCfgData GetSkillCfgData()
        {
            if (_SkillCfgData != null)
            {
                return _SkillCfgData;
            }

            // Null results are not cached, so a missing config is looked up again on every call.
            _SkillCfgData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_nID, m_nLevel);
            return _SkillCfgData;
        }

        public SkillUnitData GetSkillUnitData()
        {
            // Resolution order: the SkillLogic config when a boot skill logic ID is set; otherwise
            // the skill config for m_nID and m_nLevel, matched first by the pet sheet name and
            // then by skill index.
            if (_SkillUnitData != null)
            {
                return _SkillUnitData;
            }

            //配置工具连招逻辑
            if (m_nBootSkillLogicID != 0)
            {
                _SkillUnitData = Singleton<BattleDataManager>.GetInstance().GetConfigData(BattleCfgType.SkillLogic,
                    m_nBootSkillLogicID) as SkillUnitData;
                return _SkillUnitData;
            }

            SkillCfgData tmpSkillCfgData = GetSkillCfgData();
            if (tmpSkillCfgData == null)
            {
                return null;
            }

            _SkillUnitData = tmpSkillCfgData.GetSkillUnitData(m_SheetName);
            if (_SkillUnitData != null)
            {
                return _SkillUnitData;
            }

            _SkillUnitData = tmpSkillCfgData.GetSkillUnitDataByIndex(m_nSkillIndex);
            return _SkillUnitData;
        }

        /// <summary>
        /// Totem reports take the totem expression nested inside the unit's expression; every other
        /// report, boot or not, uses the unit's expression directly.
        /// </summary>
        public SkillExpression GetSkillExpression()
        {
            if (_SkillExpression != null)
            {
                return _SkillExpression;
            }

            SkillUnitData tmpSkillUnitData = GetSkillUnitData();
            //计算图腾的表现
            if (m_IsTotem)
            {
                _SkillExpression = tmpSkillUnitData != null ? tmpSkillUnitData.m_ExpressionData : null;
                _SkillExpression = _SkillExpression != null ? _SkillExpression.m_TotemExpressionData : null;
                return _SkillExpression;
            }

            //技能连招只播放视频
            if (m_nBootSkillLogicID != 0)
            {
                _SkillExpression = tmpSkillUnitData != null ? tmpSkillUnitData.m_ExpressionData : null;
                return _SkillExpression;
            }

            if (tmpSkillUnitData != null)
            {
                _SkillExpression = tmpSkillUnitData.m_ExpressionData;
            }

            return _SkillExpression;
        }

        public bool IsDelaySkill()
        {
            return m_IsDelaySkill;
        }

        public bool IsTotemSkill()
        {
            return m_IsTotem;
        }

        /// <summary>
        /// True whenever a boot skill logic ID was read, which also happens for delay-skill units.
        /// </summary>
        public bool IsContinueSkill()
        {
            return m_nBootSkillLogicID != 0;
        }
    }
    /// <summary>
    /// Reports refused during one update, grouped by their source slot.
    /// </summary>
    public class CLeftActionReport
    {
        public byte m_uSrcSlot;
        public List<ActionReport> m_ActionReportList;

        public CLeftActionReport()
        {
            // The list is allocated once and kept across Clear calls, so a pooled group never
            // needs it created again.
            m_ActionReportList = new List<ActionReport>();
            m_uSrcSlot = 0;
        }

        public void Clear()
        {
            m_ActionReportList.Clear();
        }
    }
}
