using UnityEngine;
using System;
using System.Collections.Generic;




namespace FenteDex
{
    public partial class CharacterEntity : EntityCL
    {
        #region AnimitionChanged,for special monster

#if false // repeat of AnimitionChanged in CharacterEntity.cs, whose field m_OnAnimitionChanged uses it
        public delegate void AnimitionChanged(string animName);
#endif

        #endregion

        public void BeHitDown()
        {
            StopMove();
            StopUseSkillAI();
            DoSomethingBeforeMove();

            // During whirlwind the down animation is skipped unless the current animation can be
            // broken. Movement and AI have already been stopped above.
            if (IsWhirlWind() && !CurAnimationIsBrk())
            {
                return;
            }

            T3Sheets.CAnimationNameSheet animSheet = mAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, Common.TAnimStateStateId.down);
            if (animSheet == null)
            {
                return;
            }

            // The current animation is stopped first so the down animation is not blended into it.
            SetCurAnimationStop();
            SetAnimation(Common.TAnimStateStateId.down, WrapMode.Default, Common.EAnimCrossFadeType.Default, false);
        }

        public void CancelJump()
        {
            mIsFly = false;

            mfVerticalSpeed = 0.0f;

            SetPosition(mPosition.x, mPosition.y, mPosition.z);
        }

        public override void ComputeHeight()
        {
            ResetMountPosition();

            base.ComputeHeight();
        }

        public static void ShowSkillExpression(byte srcSlot, byte desSlot, int skillId)
        {
            CharacterEntity srcEntity = Singleton<EntityManager>.GetInstance().GetEntity(srcSlot) as CharacterEntity;
            CharacterEntity desEntity = Singleton<EntityManager>.GetInstance().GetEntity(desSlot) as CharacterEntity;
            if (srcEntity == null || desEntity == null)
            {
                return;
            }

            // 判断技能等级
            BattleModule.SkillCfgData skillCfgData = Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData(skillId, 1);
            if (skillCfgData == null)
            {
                return;
            }

            BattleModule.SkillUnitData skillData = null;
            // Pets look up their skill unit by sheet name first. Everything else, and any miss,
            // falls back to unit 0.
            if (srcEntity.IsPet())
            {
                skillData = skillCfgData.GetSkillUnitData(srcEntity.GetEntitySheetName());
            }
            if (skillData == null)
            {
                skillData = skillCfgData.GetSkillUnitDataByIndex(0);
            }
            if (skillData == null)
            {
                return;
            }

            BattleModule.SkillExpression exp = skillData.m_ExpressionData;
            srcEntity.ShowSkillEffect(exp, desEntity.GetSlot());
            List<byte> lstTargetTempID = new List<byte>();
            lstTargetTempID.Add(desEntity.GetSlot());
            srcEntity.GenerateBullets(skillData.m_ExpressionData, lstTargetTempID, 0, true);
        }

        public static void ShowBattleTextInfo(BattleModule.BattleCmdInfo battleCmd, float dt)
        {
            if (battleCmd == null)
            {
                return;
            }
            ZentaRix.PBCmdUnit pbData = battleCmd.m_pbData;
            if (pbData == null)
            {
                return;
            }

            BattleModule.EmFloatTextEntityType srcFloatTextEntityType = BattleModule.EmFloatTextEntityType.None;
            BattleModule.EmFloatTextEntityType desFloatTextEntityType = BattleModule.EmFloatTextEntityType.None;
            if (!BattleModule.BattleUilities.IsNeedShowFloatText(pbData.srcDatasetID, battleCmd.m_target, ref srcFloatTextEntityType, ref desFloatTextEntityType))
            {
                return;
            }

            string floatTextStyle = BattleModule.BattleUilities.GetFloatTextStyle(
                srcFloatTextEntityType, desFloatTextEntityType, pbData);
            string floatText = string.Empty;  // 伤害，加血，吸血的文字内容格式
            byte slot = battleCmd.m_target;   // 文字挂点
            int nValue = BattleModule.BattleUilities.GetValue(pbData);

            switch ( pbData.ActionID )
            {
            case ZentaRix.EFightAction.Hurt:   // 伤害
                // A zero value produces no floating text for damage, heal or absorb.
                if (nValue == 0)
                {
                    return;
                }
                floatText += " -" + nValue.ToString();
                break;
            case ZentaRix.EFightAction.Cure:   // 加血
                if (nValue == 0)
                {
                    return;
                }
                floatText += " +" + nValue.ToString();
                break;
            case ZentaRix.EFightAction.AbSorbHp:   // 吸血
                if (nValue == 0)
                {
                    return;
                }
                floatText += " -" + nValue.ToString();
                break;
            case ZentaRix.EFightAction.Dodge:  // 闪避
                // Dodge and immune show only the style, with no number.
                BattleModule.BattleUilities.SendFloatTextInfo2(slot, dt, floatTextStyle);
                return;
            case ZentaRix.EFightAction.Immune:  // 免疫
                BattleModule.BattleUilities.SendFloatTextInfo2(slot, dt, floatTextStyle);
                return;
            default:
                break;
            }

            BattleModule.BattleUilities.SendFloatTextInfo(slot, floatText, dt, floatTextStyle);
        }

        public void LookAtTarget(BattleModule.SkillExpression skillExpression, byte slot)
        {
            if (skillExpression == null)
            {
                return;
            }

            if (IsMonster() && !CanTurn())
            {
                return;
            }

            BattleModule.ExpressionDirectType eType = skillExpression.m_DirectType;

            CharacterEntity targetEntity = null;

            switch (eType)
            {
            case BattleModule.ExpressionDirectType.Target:
                if (slot != GetSlot())
                {
                    targetEntity = Singleton<EntityManager>.GetInstance().GetEntity(slot) as CharacterEntity;
                    if (targetEntity != null)
                    {
                        Vector3 dir = targetEntity.GetPosition() - GetPosition();
                        dir.y = 0;
                        DirAtOnce(dir);
                    }
                }
                break;
            
            case BattleModule.ExpressionDirectType.Point:
                Vector3 pointPosition = GetMapEditorPos(
                    (int)skillExpression.m_DirectPoint.x, (int)skillExpression.m_DirectPoint.y);
                Vector3 dir1 = pointPosition - GetPosition();
                dir1.y = 0;
                DirAtOnce(dir1);
                break;
            
            case BattleModule.ExpressionDirectType.Current:
            case BattleModule.ExpressionDirectType.MousePos:
                Vector3 mousePos = GetMousePos();
                Vector3 dir2 = mousePos - GetPosition();
                dir2.y = 0;
                DirAtOnce(dir2);
                break;
            default:
                break;
            }
        }

        public static Vector3 GetMapEditorPos(int posX, int posY)
        {
            // These int multiplications can overflow for inputs above about 2.1 million. Negative
            // inputs stay negative through the shift and then wrap when cast to ushort.
            posX = posX * 1000;
            posY = posY * 1000;

            // Multiply by 1000 first, then shift right by 4, dropping the low 4 fractional bits
            // (divide by 16). Example: posX 3 gives 3000, and 3000 >> 4 is 187. The cast to ushort
            // keeps only the low 16 bits, so large inputs wrap.
            ushort x = (ushort)(posX >> 4);// 去掉最后4位小数
            ushort y = (ushort)(posY >> 4);
            return GetSkillPosition(x, y);
        }

        public static Vector3 GetMapEditorPos2ClientPos(int posX, int posY)
        {
            // Same shift as GetMapEditorPos but without the 1000 scale, so the input must already
            // be in the scaled unit. Example: 3000 >> 4 is 187.
            ushort x = (ushort)(posX >> 4);// 去掉最后4位小数
            ushort y = (ushort)(posY >> 4);
            return GetSkillPosition(x, y);
        }

        /// <summary>
        /// 播放技能动作和特效
        /// </summary>
        /// <param name="skillExpression"></param>
        /// <returns></returns>
        public bool PlaySkillEffect(BattleModule.SkillExpression skillExpression)
        {
            // 纪录技能释放动作时间帧
            mAttackTime = Time.time;

            if (skillExpression == null || skillExpression.m_UseSkillFx == null)
            {
                return false;
            }

            // 播放技能动画和特效
            PlayAnimationFxSet(skillExpression.m_UseSkillFx);

            return true;
        }

        public void PlayAnimationFxSet(BattleModule.AnimationFxSetData afs)
        {
            if (afs == null)
            {
                return;
            }

            // Hidden entities, or all entities being invisible, play no effects.
            if (mIsHided)
            {
                return;
            }

            if (!EntityManager.IsAllEntityVisible)
            {
                return;
            }

            List<AttachedFX> fxList = PlayAnimationFxSet(afs, AttachedFX.TAttachedFxType.SkillFx);

            // 显示默认特效
            if (fxList != null)
            {
                for (int i = 0; i < fxList.Count; i++)
                {
                    AttachFXInternal(fxList[i], TAttachedFXList.FXListAuto);
                }
            }
        }

        public List<AttachedFX> PlayAnimationFxSetEx(BattleModule.AnimationFxSetData afs)
        {
            if (afs == null)
            {
                return null;
            }

            if (mIsHided)
            {
                return null;
            }

            if (!EntityManager.IsAllEntityVisible)
            {
                return null;
            }

            List<AttachedFX> fxList = PlayAnimationFxSet(afs, AttachedFX.TAttachedFxType.SkillFx);

            return fxList;
        }

        /// <summary>
        /// 攻击者如何是主角的话不能播放技能动作
        /// </summary>
        /// <returns></returns>
        public bool JudgeActionReportIfCanExecute(BattleModule.SkillExpression skillExpression, bool bShowExpression, int skillLogicId
            , BattleModule.ActionReport actionReport)
        {
            // True means the report may go ahead. It returns false only when a playable attack
            // animation is present and the skill is neither delayed, continued, nor past its
            // stiffness.
            if (actionReport == null || skillExpression == null || !bShowExpression)
            {
                return true;
            }

            // 主角技能切换也会有抖动问题
            if (GetSlot() == 0 && skillLogicId == BattleModule.SkillManager.m_nPreShowExpressionSkillLogicId)
            {
                return true;
            }

            BattleModule.AnimationFxSetData afs = skillExpression.m_UseSkillFx;

            // 如果魔兽没有动作，执行技能前暂时不要停掉动作
            if (afs == null || afs.m_AttackAnim == Common.TAnimStateStateId.UnknownState)
            {
                return true;
            }

            // 延迟技能
            if (actionReport.IsDelaySkill())
            {
                return true;
            }

            // 续命技能
            if (actionReport.IsContinueSkill() || IfHardStraightOver())
            {
                // A continued skill, or one whose stiffness is over, stops an unbreakable current
                // animation so the new one can start.
                if (!CurAnimationIsBrk())
                {
                    SetCurAnimationStop();
                }

                return true;
            }

            return false;
        }

        private static void DoDeadCmd(BattleModule.BattleCmdInfo battleCmd)
        {
            if (battleCmd == null)
            {
                return;
            }
            ZentaRix.PBCmdUnit pbData = battleCmd.m_pbData;
            if (pbData == null)
            {
                return;
            }

            CharacterEntity target = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_target) as CharacterEntity;
            // The user's own pet is never marked dead from this command.
            if (target == null || target.IsMyPet())
            {
                return;
            }
            target.SetDead();
        }

        public bool JudgeSkillIfCanUse(BattleModule.SingleSkillLogic singleSkill, int skillStage)
        {
            if (singleSkill == null || EntityIsDead() || GetMode() == MBEHAV.EMode.BOATING)
            {
                return false;
            }

            BattleModule.SkillUnitData skillLogicData = singleSkill.GetSkillUnitData(skillStage);
            if (skillLogicData == null)
            {
                return false;
            }

            bool showMsg = false;
            bool isOK = UserCanAttack(ref showMsg, skillLogicData, singleSkill.GetSkillCfgData());
            if (showMsg && !isOK && Singleton<BattleModule.SkillManager>.GetInstance().NeedPromptUseSkillFailCause)
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("SKILL_STATE_ERROR");
            }

            return isOK;
        }

        /// <summary>
        /// 调用技能时是否有影响主角动作表现(僵直)
        /// </summary>
        /// <param name="skillLogicData"></param>
        /// <returns></returns>
        public bool UserCanAttack(ref bool showMsg, BattleModule.SkillUnitData skillLogicData
            , BattleModule.SkillCfgData cfgData)
        {
            showMsg = true;
            if (skillLogicData == null || cfgData == null || mProperties == null)
            {
                return false;
            }

            // Each blocking state calls IsOutTime before refusing. Whirlwind refuses without a
            // message, so the caller shows no prompt for it.
            if (mProperties.IsGiddyState())
            {
                mProperties.IsOutTime();
                return false;
            }
            if (mProperties.IsSleepState())
            {
                mProperties.IsOutTime();
                return false;
            }
            if (mProperties.IsConfusionState())
            {
                mProperties.IsOutTime();
                return false;
            }
            // Silence blocks only skills not configured as usable while silent.
            if (mProperties.IsSlientState() && !cfgData.m_fIfCanUseWhenSilent)
            {
                mProperties.IsOutTime();
                return false;
            }

            if (mProperties.IsFoxState())
            {
                mProperties.IsOutTime();
                return false;
            }

            if (mProperties.IsStoneState())
            {
                mProperties.IsOutTime();
                return false;
            }

            if (mProperties.IsWhirlWind())
            {
                mProperties.IsOutTime();
                showMsg = false;
                return false;
            }

            if (IsSpecialProperies())
            {
                mProperties.IsOutTime();
                return false;
            }

            return true;
        }

        public bool IsSpecialProperies()
        {
            if (mProperties.IsHitDown() || mProperties.IsHitFly() || mProperties.IsHitBack())
            {
                return true;
            }

            return false;
        }

        public bool JudgePropertiesIfCanMove()
        {
            // 破坏性动作
            if (mProperties.IsGiddyState()
                || mProperties.IsConfusionState() 
                || mProperties.IsFastenState()
                || IsSpecialProperies())
            {
                mProperties.IsOutTime();
                return false;
            }

            return true;
        }

        public void AddAnimitionChangedDelgate(AnimitionChanged dl)
        {
            m_OnAnimitionChanged += dl;
        }

        public void RemoveAnimitionChangedDelgate(AnimitionChanged dl)
        {
            m_OnAnimitionChanged -= dl;
        }

        protected bool IfCanSendStopPos()
        {
            // When this setting is on, the position is always sent. Otherwise it is sent only
            // while running, and outside PvP only after moving more than the threshold on x or y.
            if (global::xyjClient.Setting.SendPhrasePosFlag)
            {
                return true;
            }

            Common.TAnimStateStateId animStateId = this.GetAnimState(Common.TAnimationType.MOVE);
            if (animStateId != Common.TAnimStateStateId.Run)
            {
                return false;
            }

            bool isPvp = Singleton<DungeonManager>.GetInstance().GetPvP();
            if (isPvp)  // 竞技场硬直原因，导致移动结束和移动开始同时发送消息， 消息内容前后矛盾
            {
                return true;
            }

            float len1 = System.Math.Abs(mLastPosition.x - mPosition.x);
            float len2 = System.Math.Abs(mLastPosition.y - mPosition.y);

            if (len1 > global::xyjClient.Setting.MixLengthWhenSendUserPos || len2 > global::xyjClient.Setting.MixLengthWhenSendUserPos)
            {
                // The reference position moves only when a send is allowed, so small steps add up
                // until they pass the threshold.
                mLastPosition = mPosition;
                return true;
            }

            return false;
        }

        protected virtual void SendPos(Vector3 srcPos, Vector3 destPos, float org, Common.SendCause cause, bool sendNow = false)
        {
            
        }

        public void SendMoveStop()
        {
            if (mEntityStatus != TEntityStatus.Ready)
            {
                return;
            }

            if (IfCanSendStopPos())
            {
                SendPos(mPosition, mPosition, mWantOrg, Common.SendCause.Stop);
            }
        }

        public void SendNewPos(bool sendNow = false)
        {
            if (mEntityStatus != TEntityStatus.Ready)
            {
                return;
            }
             
            mTempPos.Set(0, 0, 0);
			mTempPos = mFirstPos - mPosition;
            mTempPos.y = 0;
            // The target is one tenth of the current speed along the direction from mPosition to
            // mFirstPos, flattened to the ground plane. Zero length gives a zero step.
            mTempPos = mTempPos.normalized * mSpeedModifer * mRunSpeed * 0.1f;

            //mTargetPos 当前位置加速度方向的单位值
            mTargetPos = mPosition + mTempPos;

            //侦测有无移动到不可移动的位置1.25
            if (Singleton<global::SimpleWorld>.GetInstance().IsBlocked(mTargetPos))
            {
                // If that point is blocked, the target falls back to the current position.
                mTargetPos = mPosition;
            }

            SendPos(mPosition, mTargetPos, mWantOrg, Common.SendCause.Move, sendNow);
        }

        public Vector3 GetFirstPos()
        {
			return mFirstPos;
        }

        public void SendPosState(Common.SendCause cause, bool sendNow = true)
		{
            SendPos(mPosition, mPosition, mWantOrg, cause, sendNow);
        }

        public void SendUseSkillPos()
        {
            if (IfCanSendStopPos())
            {
                SendPos(mPosition, mPosition, mWantOrg, Common.SendCause.Attack);
            }
        }

        public float GetDist2DestPos()
        {
            return mDist2DestPos;
        }

        public static void LoadFxRes(string effectPrefabName, WWWLoaderBatch.BatchComplete completeEvent)
        {
            if (string.IsNullOrEmpty(effectPrefabName))
            {
                return;
            }

            string assetPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(effectPrefabName);
            if (string.IsNullOrEmpty(assetPath))
            {
                return;
            }

            List<System.Object> paramList = new List<System.Object>();
            paramList.Add(effectPrefabName);

            WWWLoaderBatch batchLoader = BatchManager.instance.CreateBatchLoader(
                assetPath, null, paramList, AssetPRI.DownloadPRI_Common);

            if (batchLoader != null)
            {
                batchLoader.CmpInsertElementToBatch(completeEvent);
            }
        }

        public virtual void StopMove()
        {

        }

        public virtual void StopUseSkillAI()
        {

        }

        protected virtual void DoSomethingBeforeMove()
        {

        }

        public static void PushCharacterEntity(BattleModule.BattleCmdInfo battleCmd, bool expressionAtOnce = true)
        {
            if (battleCmd == null)
            {
                return;
            }
            ZentaRix.PBCmdUnit pbData = battleCmd.m_pbData;
            if (pbData == null)
            {
                return;
            }

            CharacterEntity target = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_target) as CharacterEntity;
            // Needs at least two params, which hold the destination x and y.
            if (target == null || pbData.Param.Count < 2)
            {
                return;
            }

            if (expressionAtOnce)
            {
                target.StopMove();

                bool setAnim = true;
                // Being knocked down, flying, quick-moving or in whirlwind suppresses the get-hit
                // animation, but the knockback stage is still added.
                if (target.IsFallDownOrHitFlyOrQuickMove() || target.IsWhirlWind())
                {
                    setAnim = false;
                }
                else if (target.CurAnimationIsBrk())
                {
                    target.SetCurAnimationStop();
                }

                if(setAnim)
                    target.SetAnimation( Common.TAnimStateStateId.GetHit, WrapMode.Default, Common.EAnimCrossFadeType.Default, false);
            }

            int posX = pbData.Param[0];
            int posY = pbData.Param[1];

            Vector3 vDes = GetSkillPosition(posX, posY);

            // 这个状态叠加可能导致图像错乱
            CharacterEntity attacker = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_src) as CharacterEntity;
            if (attacker != null)
            {
                attacker.AllowAttackWalkFront();
            }

            target.mfCurHitBackSpd = battleCmd.m_fMoveSpd;
            // The last argument is true when the expression is deferred, so the stage does not
            // play immediately.
            target.AddStage(0, vDes, Common.ClientTime.GetInstance().SynServerTick, 0, Common.EmMoveType.HitBack, true, !expressionAtOnce);
        }

        public bool IsFallDownOrHitFlyOrQuickMove()
        {
            if (IsQuickMove() || IsHitFly())
            {
                return true;
            }

            Common.TAnimStateStateId animStateId = this.GetAnimState(Common.TAnimationType.MOVE);
            if (animStateId == Common.TAnimStateStateId.down)
            {
                return true;
            }

            return false;
        }

        public void StopCannotBreakAnim()
        {
            if (IfHardStraightOver() || IsWhirlWind())
            {
                return;
            }

            StopAnimIfCannotBrk();
        }

        private void StopAnimIfCannotBrk()
        {
            if (!CurAnimationIsBrk())
            {
                this.SetCurAnimationStop();

                this.SetAnimation(Common.TAnimStateStateId.Stand, WrapMode.Default, Common.EAnimCrossFadeType.Default, false);
            }
        }

        public static void Charge(BattleModule.BattleCmdInfo battleCmd, bool expressionAtOnce = true)
        {
            if (battleCmd == null)
            {
                return;
            }
            ZentaRix.PBCmdUnit pbData = battleCmd.m_pbData;
            if (pbData == null)
            {
                return;
            }

            CharacterEntity source = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_src) as CharacterEntity;
            if (source == null)
            {
                return;
            }

            if (expressionAtOnce)
            {
                // Reads Param[2] without a count check. Param[0] and Param[1] below are read the
                // same way.
                uint desEntityId = (uint)pbData.Param[2];
                EntityCL desEntity = Singleton<EntityManager>.GetInstance().GetEntityByCompressedIndex(desEntityId);
                if (desEntity != null)
                {
                    Vector3 dir = desEntity.GetPosition() - source.GetPosition();
                    dir.y = 0;
                    dir = dir.normalized;
                    source.DirAtOnce(dir);
                }
            }

            int posX = pbData.Param[0];
            int posY = pbData.Param[1];
            Vector3 pos = GetSkillPosition(posX, posY);

            // Only the user or the user's own pet stops local movement, so the charge path
            // replaces it.
            if (source.IsUser() || source.IsMyPet())
            {
                source.StopMove();
            }

            source.mfCurChargeSpd = battleCmd.m_fMoveSpd;
            source.AddStage(0, pos, Common.ClientTime.GetInstance().SynServerTick, 0, Common.EmMoveType.Charge, true, !expressionAtOnce);
        }

        public static void FlashMove(BattleModule.BattleCmdInfo battleCmd, bool expressionAtOnce = true)
        {
            if (battleCmd == null)
            {
                return;
            }
            ZentaRix.PBCmdUnit pbData = battleCmd.m_pbData;
            if (pbData == null)
            {
                return;
            }

            CharacterEntity target = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_target) as CharacterEntity;
            if (target == null)
            {
                return;
            }

            int posX = pbData.Param[0];
            int posY = pbData.Param[1];
            Vector3 pos = GetSkillPosition(posX, posY);

            if (expressionAtOnce)
            {
                Vector3 dir = pos - target.GetPosition();
                dir.y = 0;
                dir = dir.normalized;
                target.DirAtOnce(dir);
            }

            if (target.IsUser() || target.IsMyPet())
            {
                target.StopMove();
            }

            target.mfCurChargeSpd = battleCmd.m_fMoveSpd;
            target.AddStage(0, pos, Common.ClientTime.GetInstance().SynServerTick, 0, Common.EmMoveType.Charge, true, !expressionAtOnce);
        }

        public bool IfHasPositionPropertyAndSetFlag(BattleModule.ActionReport actionReport)
        {
            if (actionReport == null)
            {
                return false;
            }

            // The stage flag is set even for continue skills. Only the return value is suppressed
            // for them.
            bool isChanged = mStages.IfHasPositionPropertyAndSetFlag(actionReport.m_fOccurTime);
            if (actionReport.IsContinueSkill())
            {
                return false;
            }

            return isChanged;
        }

        public bool IsFly()
        {
            return mIsFly;
        }

        public bool IsHitFly()
        {
            return mIsFly && mIsHitFly;
        }

        public bool IfConsiderHardStraight()
        {
            return IsPlayer() || IsPet() || IsUser();
        }

        public void SetHardStraight(float hardStraight)
        {
            // Only players, pets and the user track stiffness. For others m_fHardStraight is never
            // set.
            if (!IfConsiderHardStraight())
            {
                return;
            }

            m_fHardStraight = hardStraight;
        }

        public bool IfHardStraightOver()
        {
            // A negative value means stiffness with no time limit. It ends when the current
            // animation can be broken or has stopped playing.
            if (m_fHardStraight < 0)  // 技能无时间限制的僵直
            {
                return CurAnimationIsBrk() || !IsAnimationPlaying();
            }

            return m_fHardStraight == 0;
        }

        private void HardStraightUpdate()
        {
            if (!IfConsiderHardStraight())
            {
                return;
            }

            // Counts down only positive values and clamps at 0, so a negative (unlimited) value is
            // never changed here.
            if (m_fHardStraight > 0)
            {
                m_fHardStraight -= Time.deltaTime;
                if (m_fHardStraight < 0)
                {
                    m_fHardStraight = 0;
                }
            }
        }

        public bool IfPlayerCanUserSkill()
        {
            if (IsQuickMove() || !IfHardStraightOver())
            {
                return false;
            }
            

            if (IsHitFly())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 将血条显示出来
        /// </summary>
        public void ShowLifeBar()
        {
            // Calling this while the bar is already shown only resets the auto-hide timer.
            if (mIsShowBar)
            {
                mShowLifeBarTime = 0;
                return;
            }

            if (!AdjustIfCanShowLifeBar())
            {
                return;
            }
            
            if (UIHeadInfoPanelEx.instance == null || !UIHeadInfoPanelEx.instance.IsHasHeadInfo(GetSlot()))
            {
                return;
            }

            ClientEvent gotobjectEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GECharacterBloodShow);
            if (gotobjectEvent != null)
            {
                gotobjectEvent.AddParameter(GetSlot());
                gotobjectEvent.AddParameter(true);
            }
            
            mIsShowBar = true;

            // The next flushed entry snaps to absolute values rather than easing from a stale
            // count.
            mIsNeedFirstSynPb = true;
            mShowLifeBarTime = 0;
            // Seeds both the actual and the shown HP from the current bars, then drops any queued
            // entries left from an earlier showing.
            SetActualPbHpInfo(GetBars().mCurHP, GetBars().mMaxHP);
            m_nCurPBHp = m_nCurPBActualHp;
            m_nCurPBMaxHp = m_nCurPBActualMaxHp;
            ClearLifeBarInfo();
        }

        public static void SetActualPbHpInfo(BattleModule.BattleCmdInfo battleCmd)
        {
            if (battleCmd == null || battleCmd.m_pbData == null)
            {
                return;
            }

            CharacterEntity target = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_target) as CharacterEntity;
            if (target == null)
            {
                return;
            }

            switch (battleCmd.m_pbData.ActionID)
            {
            case ZentaRix.EFightAction.Hurt:   // 伤害
                // These indexes must stay in step with the ones AddPbHpInfo uses for the same
                // action.
                if (battleCmd.m_pbData.Param.Count > 4)
                {
                    target.SetActualPbHpInfo(battleCmd.m_pbData.Param[3], battleCmd.m_pbData.Param[4]);
                }
                break;

            case ZentaRix.EFightAction.Cure:   // 加血
                if (battleCmd.m_pbData.Param.Count > 3)
                {
                    target.SetActualPbHpInfo(battleCmd.m_pbData.Param[2], battleCmd.m_pbData.Param[3]);
                }
                break;

            case ZentaRix.EFightAction.AbSorbHp:   // 吸血
                if (battleCmd.m_pbData.Param.Count > 2)
                {
                    target.SetActualPbHpInfo(battleCmd.m_pbData.Param[1], battleCmd.m_pbData.Param[2]);
                }
                break;
            default:
                break;
            }
        }

        public void SetActualPbHpInfo(int curPbHp, int curPbMaxHp)
        {
            if (!mIsShowBar)
            {
                return;
            }

            m_nCurPBActualHp = curPbHp;
            m_nCurPBActualMaxHp = curPbMaxHp;

            m_isUseVPTreeSynHp = false;
            // Every new server HP report restarts the 4-second window during which the queued
            // entries drive the bar.
            m_fSynVpbInterval = 4f;
        }

        public int GetCurShowHp()
        {
            // Falls back to the bar values when VP-tree sync is active or no bar is shown.
            // Otherwise it returns the eased value.
            if (m_isUseVPTreeSynHp || !mIsShowBar)
            {
                return GetBars().mCurHP;
            }
            else
            {
                return m_nCurPBHp;
            }
        }

        public int GetCurShowMaxHp()
        {
            if (m_isUseVPTreeSynHp || !mIsShowBar)
            {
                return GetBars().mMaxHP;
            }
            else
            {
                return m_nCurPBMaxHp;
            }
        }

        public static void AddPbHpInfo(BattleModule.BattleCmdInfo battleCmd, float dt)
        {
            if (battleCmd == null || battleCmd.m_pbData == null)
            {
                return;
            }

            CharacterEntity target = Singleton<EntityManager>.GetInstance().GetEntity(battleCmd.m_target) as CharacterEntity;
            if (target == null)
            {
                return;
            }

            switch (battleCmd.m_pbData.ActionID)
            {
            case ZentaRix.EFightAction.Hurt:   // 伤害
                // The required Param count differs by action, because the current and max HP sit
                // at different indexes: 3/4 for Hurt, 2/3 for Cure, 1/2 for AbSorbHp.
                if (battleCmd.m_pbData.Param.Count > 4)
                {
                    target.AddPbHpInfo(dt, battleCmd.m_pbData.Param[1], 
                        battleCmd.m_pbData.Param[3], battleCmd.m_pbData.Param[4]);
                }
                break;

            case ZentaRix.EFightAction.Cure:   // 加血
                if (battleCmd.m_pbData.Param.Count > 3)
                {
                    // Cure passes its amount negated, because the easing step subtracts the
                    // change. Absorb passes 0, so that entry only snaps to its absolute values.
                    target.AddPbHpInfo(dt, -battleCmd.m_pbData.Param[0],
                        battleCmd.m_pbData.Param[2], battleCmd.m_pbData.Param[3]);
                }
                break;

            case ZentaRix.EFightAction.AbSorbHp:   // 吸血
                if (battleCmd.m_pbData.Param.Count > 2)
                {
                    target.AddPbHpInfo(dt, 0, battleCmd.m_pbData.Param[1], battleCmd.m_pbData.Param[2]);
                }
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Only queues entries while the bar is shown. Each entry is taken from the manager's pool
        /// and is owned by this list until it is flushed or cleared.
        /// </summary>
        public void AddPbHpInfo(float time, int changeHp, int curHp, int curMaxHp)
        {
            if (!mIsShowBar)
            {
                return;
            }

            CFlushLifeBarData cLifeBarData = Singleton<BattleModule.ActionReportClassDataManager>.GetInstance().GetFlushLifeBarData();
            if (cLifeBarData == null)
            {
                return;
            }

            cLifeBarData.m_fFlushTime = time;
            cLifeBarData.m_CurChangeHp = changeHp;
            cLifeBarData.m_CurShowHp = curHp;
            cLifeBarData.m_CurShowMaxHp = curMaxHp;
    
            if (m_LifeBarDataList == null)
            {
                m_LifeBarDataList = new List<CFlushLifeBarData>();
            }

            m_LifeBarDataList.Add(cLifeBarData);

            SetActualPbHpInfo(curHp, curMaxHp);
        }

        /// <summary>
        /// Every pooled entry is handed back before the list is cleared, so none are lost from the
        /// pool.
        /// </summary>
        public void ClearLifeBarInfo()
        {
            if (m_LifeBarDataList != null)
            {
                for (int i = 0; i < m_LifeBarDataList.Count; ++i )
                {
                    Singleton<BattleModule.ActionReportClassDataManager>.GetInstance().InsertFlushLifeBarData(
                        m_LifeBarDataList[i]);
                }

                m_LifeBarDataList.Clear();
            }
        }

        public void HideLifeBar()
        {
            ClientEvent gotobjectEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GECharacterBloodShow);
            if (gotobjectEvent != null)
            {
                gotobjectEvent.AddParameter(GetSlot());
                gotobjectEvent.AddParameter(false);
            }

            mIsShowBar = false;
            mIsNeedFirstSynPb = false;
            m_isUseVPTreeSynHp = true;
            ClearLifeBarInfo();
        }

        private static void SynActualHp(byte slot)
        {
            CharacterEntity entity = Singleton<EntityManager>.GetInstance().GetEntity(slot) as CharacterEntity;
            if (entity == null)
            {
                return;
            }

            entity.SynActualHp();
        }

        public void SynActualHp()
        {
            if (!mIsShowBar)
            {
                return;
            }

            ClearLifeBarInfo();
            
            m_nCurPBHp = m_nCurPBActualHp;
            m_nCurPBMaxHp = m_nCurPBActualMaxHp;
        }

        private bool AdjustIfCanShowLifeBar()
        {
            ZentaRix.PBEScenePlayType scenePlayType = Singleton<CMapManager>.GetInstance().CurScenePlayType;
            if (scenePlayType == ZentaRix.PBEScenePlayType.eSPT_MainCity)  // 主城不显示血条
            {
                return false;
            }

            // Outside the main city, only pets, monsters, players and NPCs with a camp can show a
            // bar.
            if (IsPet() || IsMonster() || IsPlayer() || AttackModeManager.IsNpcButHasCamp(this))
            {
                return true;
            }

            return false;
        }

        private void ShowLifeBarUpdate()
        {
            // Nothing here runs until the first position has been set.
            if (mIsFirstPos)
            {
                return;
            }

            // Runs every update, so qualifying entities keep having their hide timer reset by
            // ShowLifeBar.
            MakeSureShowLifeBar();

            if (!mIsShowBar)
            {
                return;
            }

            HideLifeBarUpdate();

            FlushLifeBarUpdate();
        }

        private void HideLifeBarUpdate()
        {
            QuickHideLifeBarIfDead();

            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            // The bar of the user's current selection never auto-hides. Any other bar hides after
            // 8 seconds.
            if (userEntity != null && userEntity.Selection == mSlot)
            {
                return;
            }

            mShowLifeBarTime += Time.smoothDeltaTime;
            if (mShowLifeBarTime >= 8)
			{
                 HideLifeBar();
            }
        }

        private void QuickHideLifeBarIfDead()
        {
            if (!EntityIsDead())
            {
                return;
            }
            // A dead entity jumps its timer forward to at least DEAD_LIFE_BAR_INIT_TIME, so the
            // bar hides sooner. It never moves the timer back.
            if (mShowLifeBarTime < DEAD_LIFE_BAR_INIT_TIME)
            {
                mShowLifeBarTime = DEAD_LIFE_BAR_INIT_TIME;
            }
        }

        private void FlushLifeBarUpdate()
        {
            if (!mIsShowBar || m_LifeBarDataList == null)
            {
                return;
            }

            // 缓动，但固定间隔时间调用到服务器VP树同步时间瞬间增加大幅度
            if (m_fSynVpbInterval > 0)
            {
                m_fSynVpbInterval -= Time.deltaTime;
                if (m_fSynVpbInterval <= 0)
                {
                    m_isUseVPTreeSynHp = true;
                    FlushShowLifeBar();
                    return;
                }
            }

            bool flag = false;
            CFlushLifeBarData cLifeBarData = null;
            for (int i = 0; i < m_LifeBarDataList.Count; ++i)
            {
                cLifeBarData = m_LifeBarDataList[i];
                if (cLifeBarData.m_fFlushTime <= Time.time)  // 刷新
                {
                    flag = true;
                    // The first due entry, or the first after a full resync, snaps the bar to the
                    // server-reported absolute HP. Later entries in the same pass subtract their
                    // change to ease the bar down.
                    if (mIsNeedFirstSynPb || i == 0)  // 第一次刷新
                    {
                        m_nCurPBHp = cLifeBarData.m_CurShowHp;
                        m_nCurPBMaxHp = cLifeBarData.m_CurShowMaxHp;
                        mIsNeedFirstSynPb = false;
                    }
                    else  // 血条缓动 
                    {
                        // A cure stores a negated amount, so subtracting it raises HP. Example: a
                        // cure of 50 queues -50, and 400 - (-50) gives 450.
                        m_nCurPBHp -= cLifeBarData.m_CurChangeHp;
                    }

                    // Each consumed entry goes back to the shared manager it came from, so it must
                    // not be touched after this point.
                    Singleton<BattleModule.ActionReportClassDataManager>.GetInstance().InsertFlushLifeBarData(
                        cLifeBarData);

                    // The index is stepped back after RemoveAt so the element that shifted into
                    // slot i is not skipped.
                    m_LifeBarDataList.RemoveAt(i);
                    --i;
                }
            }

            if (flag)
            {
                // Once the queue drains, the shown HP snaps to the latest actual values. This
                // clears any drift from the eased subtraction, and the next entry will snap again.
                if (m_LifeBarDataList.Count == 0)
                {
                    m_nCurPBHp = m_nCurPBActualHp;
                    m_nCurPBMaxHp = m_nCurPBActualMaxHp;
                    mIsNeedFirstSynPb = true;
                }
                FlushShowLifeBar();
            }
        }

        /// <summary>
        /// Checked in priority order, and the first rule that matches shows the bar.
        /// </summary>
        private void MakeSureShowLifeBar()
        {
            // 宠物副本里面出现的怪物和宠物都要显示血条
            if (MakeSurePetFightFBShowLifeBar())
            {
                return;
            }

            // 玩家自己的宠物会显示血条
            if (MakeMyPetShowLifeBar())
            {
                return;
            }

            // 友好NPC
            if (MakeFriendNpcShowLifeBar())
            {
                return;
            }

            // 指定地图显示所有活着的实体
            if (MakeSpecialMapShowAllEntitiesLifeBar())
            {
                return;
            }
        }

        private bool MakeFriendNpcShowLifeBar()
        {
            if (!IsNPC() && !IsMonster())
            {
                return false;
            }

            // 如果有Camp的话就显示血条，防止玩家自己天降流星雨时血条不显示
            bool isFriendlyWithUser = AttackModeManager.IsFriendlyWithUserByPvpCamp(null, this);
            if (!isFriendlyWithUser)
            {
                return false;
            }

            ShowLifeBar();

            return true;
        }

        private bool MakeMyPetShowLifeBar()
        {
            if (IsPet() && IsMyPet())
            {
                ShowLifeBar();
                return true;
            }
            return false;
        }

        private bool MakeSpecialMapShowAllEntitiesLifeBar()
        {
            if (global::xyjClient.Setting.ShowAllLifeBarMapList == null || global::xyjClient.Setting.ShowAllLifeBarMapList.Count == 0)
            {
                return false;
            }

            int curMapId = Singleton<GameClient>.GetInstance().MapID;
            if (global::xyjClient.Setting.ShowAllLifeBarMapList.Contains(curMapId))
            {
                ShowLifeBar();
                return true;
            }

            return false;
        }

        private bool MakeSurePetFightFBShowLifeBar()
        {
            if (!Singleton<CMapManager>.GetInstance().IsPetFightFB())
            {
                return false;
            }
            if (IsPet() || IsMonster())
            {
                ShowLifeBar();
                return true;
            }
            return false;
        }

        private void CheckVPTreeHPInfo()
        {
            if (!mIsShowBar)
            {
                return;
            }

            // With no queued entries, the bar switches to VP-tree HP and refreshes.
            if (m_isUseVPTreeSynHp || m_LifeBarDataList == null || m_LifeBarDataList.Count == 0)
            {
                m_isUseVPTreeSynHp = true;
                FlushShowLifeBar();
            }
        }

        private void FlushShowLifeBar()
        {
            if (!mIsShowBar)
            {
                return;
            }

            ClientEvent gotobjectEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUpdateTargetHP);
            if (gotobjectEvent != null)
            {
                gotobjectEvent.AddParameter(mSlot);
            }
        }

        protected bool IfPlayerCanMove()
        {
            if (!IfCanMove(mCurMoveType))
            {
                return false;
            }

            if (IsHitFly())
            {
                return false;
            }

            return true;
        }
    }
}
