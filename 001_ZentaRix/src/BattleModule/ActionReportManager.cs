/*
 * Queues the action reports built from incoming battle packets and plays them out each frame,
 * alongside a timed queue of individual battle commands. The receive methods fill one pooled
 * ActionReport per packet and append it to ActionReportList. Update first tries each queued report
 * with presentation on and recycles the ones that finish. Reports that are refused are grouped by
 * source slot, so that crowded slots can be forced through without presentation. It then releases
 * queued BattleCmdInfo entries once their execution time is reached. Reports, groups and commands
 * are borrowed from ActionReportClassDataManager and handed back to it.
 */
using ZentaRix;
using FenteDex;
using static FenteDex.CharacterEntity;
using System.Collections.Generic;
using System;

// ** 描述：行为报备数据

namespace BattleModule
{
    /// <summary>
    /// Singleton, so every caller shares the same pending report, group and command queues.
    /// </summary>
    public class ActionReportManager : Singleton<ActionReportManager>
    {
        /// <summary>
        /// When one source slot has this many refused reports in a single update, they are all run
        /// without presentation. For example, three pending reports from slot 4 reach the limit,
        /// while two do not and wait for the next Update.
        /// </summary>
        const int C_MAX_LEFT_CNT = 3;//开启行为表现并行的技能数
        /// <summary>
        /// When the command queue holds this many entries or more, ExecuteBattleCmdUpdate runs all
        /// of them at once, whatever their scheduled times.
        /// </summary>
        const int C_MAX_BATTLE_CMD_CNT = 20; //同时发生的伤害数量

        /// <summary>
        /// Scratch fields that the execution loops reuse instead of locals; they carry no meaning
        /// from one call to the next.
        /// </summary>
        bool m_bTmp = false;
        ActionReport mTmpActionReport;
        /// <summary>
        /// Reports waiting to run, in arrival order; read through ActionReportList so the list is
        /// created on first access.
        /// </summary>
        List<ActionReport> m_ActionReportList;
        /// <summary>
        /// Per-slot groups of reports refused during the current update; rebuilt from scratch on
        /// every ActionReportExcuteUpdate.
        /// </summary>
        List<CLeftActionReport> m_LeftActionReportList;
        /// <summary>
        /// Commands queued by AddBattleCmd, created on the first add; each is released once
        /// Time.time reaches its m_fExcuteTime.
        /// </summary>
        List<BattleCmdInfo> m_BattleCmdList;

        List<ActionReport> ActionReportList
        {
            get
            {
                if(m_ActionReportList == null)
               {
                   m_ActionReportList = new List<ActionReport>();
               }
               return m_ActionReportList;
            }
        }

        /// <summary>
        /// Empties all three queues without running anything in them.
        /// </summary>
        public void Clear()
        {
            ActionReportList.Clear();
            if (m_LeftActionReportList != null)
            {
                m_LeftActionReportList.Clear();
            }

            if (m_BattleCmdList != null)
            {
                m_BattleCmdList.Clear();
            }
        }

        //PB 兼容老协议
        public void ReceiveActionReport(PBReport pbReport)
        {
            if (pbReport == null)
            {
                return;
            }

            PBCmdActAll tmpPbCmdAll = pbReport.all_cmd_list;
            if (tmpPbCmdAll == null)
            {
                return;
            }

            PBCmdAct tmpPbCmdAct = null;
            ActionReport tmpActionReport = null;
            List<PBCmdAct> tmpPbList = tmpPbCmdAll.all_cmd_list;

            // Each PBCmdAct in the packet becomes part of the same report, so one packet yields at
            // most one queued report.
            int tmpActiveEntityCnt = tmpPbList.Count;
            if (tmpActiveEntityCnt == 0)
            {
                return;
            }

            // The report is taken from the pool only after the packet is known to have content, so
            // an empty packet borrows nothing.
            tmpActionReport = Singleton<ActionReportClassDataManager>.GetInstance().GetActionReport();
            if (tmpActionReport == null)
            {
                return;
            }

            for (int i = 0; i < tmpActiveEntityCnt; i++)
            {
                tmpPbCmdAct = tmpPbList[i];
                tmpActionReport.BuildPartUsePB(tmpPbCmdAct);
            }

            ActionReportList.Add(tmpActionReport);
        }

        /// <summary>
        /// Binary counterpart of ReceiveActionReport. BuildPartUseBinary may remove consumed units
        /// from each CBinaryActList while it builds.
        /// </summary>
        public void ReceiveActionReportEx(CBinaryPBReport binaryPBReport)
        {
            if(binaryPBReport == null)
            {
                return;
            }

            List<CBinaryActList> actList = binaryPBReport.m_ActList;
            if(actList == null || actList.Count == 0)
            {
                return;
            }

            ActionReport tmpActionReport = null;
            tmpActionReport = Singleton<ActionReportClassDataManager>.GetInstance().GetActionReport();
            if(tmpActionReport == null)
            {
                return;
            }

            CBinaryActList tmpCBinaryActList = null;
            int listCnt = actList.Count;
            for (int i = 0; i < listCnt; i++)
            {
                tmpCBinaryActList = actList[i];
                tmpActionReport.BuildPartUseBinary(tmpCBinaryActList);
            }

            ActionReportList.Add(tmpActionReport);
        }

        /// <summary>
        /// Pending reports are processed before the command queue on every call.
        /// </summary>
        public void Update()
        {
            ActionReportExcuteUpdate();
            ExecuteBattleCmdUpdate();
        }

        /// <summary>
        /// Runs every queued report with presentation off, whatever each one returns, then empties
        /// the queue in one step.
        /// </summary>
        public void DoAllActionReport()
        {
            for (int i = 0; i < ActionReportList.Count; i++)
            {
                ExecuteActionReport(ActionReportList[i], false);
            }
            ActionReportList.Clear();
        }

        void ActionReportExcuteUpdate()
        {
            // Groups from the previous update were already handed back to the pool by
            // DoLeftActionReport, so this only resets the list or creates it.
            ClearLeftActionReport();
            for (int i = 0; i < ActionReportList.Count; i++)
            {
                mTmpActionReport = ActionReportList[i];
                // The first attempt always asks for presentation; ExecuteActionReport may turn it
                // off for a hidden source or under power saving.
                m_bTmp = ExecuteActionReport(mTmpActionReport, true);
                if (!m_bTmp) //没有执行的行为报备
                {
                    // A refused report stays in ActionReportList and is also grouped by source
                    // slot for DoLeftActionReport.
                    AddLeftActionReport(mTmpActionReport);
                }
                else
                {
                    Singleton<ActionReportClassDataManager>.GetInstance().InsertActionReport(mTmpActionReport);
                    // Stepping i back keeps the loop on the element that slid into the removed
                    // position.
                    ActionReportList.RemoveAt(i);
                    --i;
                }
            }
            // Runs after the loop, so the groups are complete for this frame before any slot is
            // judged crowded.
            DoLeftActionReport();
        }

        void ClearLeftActionReport()
        {
            if (m_LeftActionReportList == null)
            {
                m_LeftActionReportList = new List<CLeftActionReport>();
            }
            else
            {
                m_LeftActionReportList.Clear();
            }
        }

        /// <summary>
        /// Linear search of the current groups by source slot; the first report from a new slot
        /// borrows a fresh group from the pool.
        /// </summary>
        void AddLeftActionReport(ActionReport actionReport)
        {
            if (m_LeftActionReportList == null || actionReport == null)
            {
                return;
            }

            CLeftActionReport tmpLeftActionReport = null;
            for (int i = 0; i < m_LeftActionReportList.Count; i++)
            {
                tmpLeftActionReport = m_LeftActionReportList[i];
                if (actionReport.m_uSrcSlot == tmpLeftActionReport.m_uSrcSlot)
                {
                    tmpLeftActionReport.m_ActionReportList.Add(actionReport);
                    return;
                }
            }

            tmpLeftActionReport = Singleton<ActionReportClassDataManager>.GetInstance().GetLeftActionReport();
            tmpLeftActionReport.m_uSrcSlot = actionReport.m_uSrcSlot;
            tmpLeftActionReport.m_ActionReportList.Add(actionReport);
            m_LeftActionReportList.Add(tmpLeftActionReport);
        }

        void DoLeftActionReport()
        {
            if (m_LeftActionReportList == null)
            {
                return;
            }

            CLeftActionReport tmpLeftActionReport = null;
            for (int i = 0; i < m_LeftActionReportList.Count; i++)
            {
                tmpLeftActionReport = m_LeftActionReportList[i];
                // Only crowded slots are forced: their reports run without presentation, and the
                // ones that now succeed leave ActionReportList. Smaller groups simply wait for the
                // next update, and every group goes back to the pool either way.
                if (tmpLeftActionReport.m_ActionReportList.Count >= C_MAX_LEFT_CNT)
                {
                    ExecuteActionReportList(tmpLeftActionReport.m_ActionReportList, false);
                }
                Singleton<ActionReportClassDataManager>.GetInstance().InsertLeftActionReport(tmpLeftActionReport);
            }
            m_LeftActionReportList.Clear();
        }

        /// <summary>
        /// Removal is by reference, because the positions of left-over reports in ActionReportList
        /// are not tracked.
        /// </summary>
        void ExecuteActionReportList(List<ActionReport> list, bool bShowExpression)
        {
            if (list == null)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                mTmpActionReport = list[i];
                m_bTmp = ExecuteActionReport(mTmpActionReport, bShowExpression);
                if (m_bTmp)
                {
                    Singleton<ActionReportClassDataManager>.GetInstance().InsertActionReport(mTmpActionReport);
                    ActionReportList.Remove(mTmpActionReport);
                }
            }
        }

        /// <summary>
        /// Returns true when the report is finished and can be recycled, and false when it must
        /// stay queued for a retry. A null report counts as finished.
        /// </summary>
        bool ExecuteActionReport(ActionReport actionReport, bool bShowExpression)
        {
            if (actionReport == null)
            {
                return true;
            }

            CharacterEntity srcChar = actionReport.GetSrcEntity();
            if (srcChar != null)
            {
                // Any expression interaction on the source is cancelled before the skill plays.
                Singleton<CInteractionManager>.GetInstance().CancelExpressionInteraction(srcChar);
                // A requested presentation survives only if the source is shown and power saving
                // is off; a false request stays false.
                bShowExpression = bShowExpression ? srcChar.IfShow() && !PowerSaving.IsPowerSaving : bShowExpression;
                // With presentation on, the source may hold the report back through its position
                // check, and the report is then retried later.
                if (bShowExpression && srcChar.IfHasPositionPropertyAndSetFlag(actionReport))
                {
                    return false;
                }

                SkillUnitData skillUnitData = actionReport.GetSkillUnitData();             
                // Without skill unit data the report counts as done, and none of its actions run.
                if (skillUnitData == null)
                {
                    return true;
                }

                SkillExpression skillExpression = actionReport.GetSkillExpression();

                //判断一下玩家的状态
                if (!srcChar.JudgeActionReportIfCanExecute(skillExpression, bShowExpression, skillUnitData.m_nID, actionReport))
                {
                    // The source refuses the report for now, so it stays queued.
                    return false;
                }

                if (bShowExpression)
                {
                    ShowUserPetSkillName(srcChar, actionReport);
                    //技能开始时，根据策划需求，在屏幕显示一个文本
                    TextPromptWhenUseSkill(srcChar, skillExpression);
                }

                // Movement permission comes from the expression; with no expression the source
                // cannot move.
                srcChar.m_AllowMoveType = skillExpression != null ? skillExpression.m_AllowMoveType : EmAllowMoveType.CannotMove;

                // Visuals, hard straight and the forward walk are skipped for dying sources and
                // delay skills. For the user entity they play only on continue skills; for any
                // other source they always play.
                if (bShowExpression && !srcChar.IsPlayDeath() && !actionReport.IsDelaySkill())
                {
                    //玩家进入连招后，除首招外，并未实际释放技能，不能有动作表现
                    if (!srcChar.IsUser() || actionReport.IsContinueSkill())
                    {
                        srcChar.ShowSkillEffect(skillExpression, actionReport.GetFirstTargetSlot());
                        srcChar.SetHardStraight(skillUnitData.m_fHardStraight);
                        srcChar.AttackWalkFront(skillExpression);
                    }
                }

                List<CBattleAction> tmpActions = actionReport.m_Actions;
                if (tmpActions == null)
                {
                    return true;
                }

                // Flags the user's opening, non-continue skill so that GenerateBullets can tell it
                // apart from later steps.
                bool tmpIsBeginSkill = false;
                //不是连招开始就不播放使用技能声音
                if (srcChar.IsUser() && !actionReport.IsContinueSkill())
                {
                    tmpIsBeginSkill = true;
                }

                // A normal skill with a configured delay that is not a totem stops here and
                // reports itself finished, so no bullets or actions run from this report.
                if (!actionReport.IsDelaySkill() && skillUnitData.m_fDelay > 0 && !actionReport.IsTotemSkill())
                {
                    return true;
                }

                // Bullets and actions share the index i, which pairs each CBattleAction with its
                // own bullet pass.
                for (int i = 0; i < tmpActions.Count; i++)
                {
                    //生成子弹
                    srcChar.GenerateBullets(skillExpression, tmpActions[i].m_uTargetSlots, i, bShowExpression, tmpIsBeginSkill);

                    //执行动作报备
                    CharacterEntity.DoActions(actionReport.m_uSrcSlot, i, tmpActions[i], bShowExpression);
                }
            }
            else
            {
                // If the source slot holds no CharacterEntity, the actions still run, just without
                // bullets, expressions or movement changes.
                List<CBattleAction> tmpActions = actionReport.m_Actions;
                if (tmpActions == null)
                {
                    return true;
                }

                for (int i = 0; i < tmpActions.Count; i++)
                {
                    //执行动作报备
                    CharacterEntity.DoActions(actionReport.m_uSrcSlot, i, tmpActions[i], bShowExpression);
                }
            }

            return true;
        }

        void TextPromptWhenUseSkill(CharacterEntity character, SkillExpression skillExpression)
        {
            if (character == null || skillExpression == null)
            {
                return;
            }

            // m_TextPrompt must hold exactly two non-empty strings: a display mode, and a key that
            // is looked up through the string manager.
            if (skillExpression.m_TextPrompt == null || skillExpression.m_TextPrompt.Length != 2)
            {
                return;
            }

            if (string.IsNullOrEmpty(skillExpression.m_TextPrompt[0]) || string.IsNullOrEmpty(skillExpression.m_TextPrompt[1]))
            {
                return;
            }

            string tmpTextPrompt = T3StringManager.StringManagerParser.instance().GetStaticStringVal(skillExpression.m_TextPrompt[1]);
            if (string.IsNullOrEmpty(tmpTextPrompt))
            {
                return;
            }

            // The mode "bubble" shows a speech bubble over the character; any other mode opens the
            // target tip window.
            if (skillExpression.m_TextPrompt[0].Equals("bubble"))
            {
                Singleton<CBubbleSpeakManager>.GetInstance().ShowBubbleChat(character, tmpTextPrompt);
            }
            else
            {
                Singleton<TargetTipMgr>.GetInstance().ShowTargetTipWindow(tmpTextPrompt);
            }
        }

        /// <summary>
        /// 宠物主动释放技能时，显示技能名
        /// </summary>
        void ShowUserPetSkillName(CharacterEntity character, ActionReport actionReport)
        {
            // Skips continue steps, non-pets, and pets for which both IsPetAttach and IsMyPet are
            // false.
            if (actionReport == null || actionReport.IsContinueSkill())
            {
                return;
            }

            if(!character.IsPet())
            {
                return;
            }

            if(!character.IsPetAttach() && !character.IsMyPet())
            {
                return;
            }

            SkillCfgData skillCfgData = actionReport.GetSkillCfgData();
            if (skillCfgData == null)
            {
                return;
            }

            // No name is shown when the skill logic returned by GetSingleSkillLogic(7) has the
            // same ID as this skill's m_nSecialID.
            SingleSkillLogic skillLogic = Singleton<SkillManager>.GetInstance().GetSingleSkillLogic(7);
            if (skillLogic != null && skillLogic.GetSkillID() == skillCfgData.m_nSecialID)
            {
                return;
            }

            SkillUIInfoData tmpUIInfoData = skillCfgData.m_UIInfoData;
            if (tmpUIInfoData == null || string.IsNullOrEmpty(tmpUIInfoData.m_sSkillName))
            {
                return;
            }

            BattleUilities.SendFloatTextInfo(character.GetSlot(), tmpUIInfoData.m_sSkillName, 0, "PetUseSkill");
        }

        /// <summary>
        /// Null commands are ignored, and the list is created on first use.
        /// </summary>
        public void AddBattleCmd(BattleCmdInfo battleCmd)
        {
            if (battleCmd == null)
            {
                return;
            }

            if (m_BattleCmdList == null)
            {
                m_BattleCmdList = new List<BattleCmdInfo>();
            }

            m_BattleCmdList.Add(battleCmd);
        }

        void ExecuteBattleCmdUpdate()
        {
            if (m_BattleCmdList == null)
            {
                return;
            }

            // Overflow path: a full queue is drained at once, ignoring scheduled times, and
            // nothing is time-checked this frame.
            if(m_BattleCmdList.Count >= C_MAX_BATTLE_CMD_CNT)
            {
                DoAllLeftBattleCmd();
                return;
            }

            //执行播放
            BattleCmdInfo tmpBattleCmdInfo = null;
            for (int i = 0; i < m_BattleCmdList.Count; i++)
            {
                tmpBattleCmdInfo = m_BattleCmdList[i];

                // Commands that are not yet due stay queued. For example, at Time.time 10.0 a
                // command with m_fExcuteTime 10.5 waits, while one with 9.8 runs now and goes back
                // to the pool.
                if (tmpBattleCmdInfo == null || UnityEngine.Time.time < tmpBattleCmdInfo.m_fExcuteTime)
                {
                    continue;
                }
                CharacterEntity.ExcuteBattleCmdReally(tmpBattleCmdInfo);
                Singleton<ActionReportClassDataManager>.GetInstance().InsertBattleCmdInfo(tmpBattleCmdInfo);
                m_BattleCmdList.RemoveAt(i);
                --i;
            }
        }

        private void DoAllLeftBattleCmd()
        {
            if (m_BattleCmdList == null)
            {
                return;
            }

            // Runs the commands in queue order, then empties the list with one Clear.
            int battleCmdCnt = m_BattleCmdList.Count;
            for(int i = 0; i < battleCmdCnt; i++)
            {
                CharacterEntity.ExcuteBattleCmdReally(m_BattleCmdList[i]);
            }
            m_BattleCmdList.Clear();
        }
    }
}
