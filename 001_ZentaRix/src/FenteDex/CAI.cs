/*
 * Implements the pet's behaviour states as subclasses of CPetAIBase, each overriding some of
 * EnterAI, UpdateAI, ExitAI and the CheckValid hook, and working on the pet and user references
 * held in the base. PetAIController keeps one instance per state and switches between them.
 * Several states here hand control back by calling ChangeAIType(Patrol) themselves once their
 * condition ends, such as teleport, relive and mount. Patrol wanders or idles on a two-second
 * cadence, and the follow states chase a point behind the user. Attack picks skills and hands
 * path-based approach to PetAttackAI, and dead arms a timed relive request.
 */
namespace FenteDex
{
    using UnityEngine;
    using BattleModule;
    using static xyjClient;

    public class CPatrolAI : CPetAIBase
    {
        /// <summary>
        /// Seconds left before the next patrol decision; EnterAI seeds it from its argument and
        /// each decision resets it to 2.
        /// </summary>
        private float m_PatrolTime = 0;
        private Vector3 m_TempPos = Vector3.zero;

        public CPatrolAI(EmPetAIType aiType)
            : base(aiType) { }

        /// <summary>
        /// patrolTime is the delay before the first decision, and ChangeAIType passes 0 by default,
        /// so a plain switch to patrol decides on the next update. The patrol centre is re-anchored
        /// to the user through SetPatrolPos, the same call PetAIController.SetUser makes.
        /// </summary>
        public override void EnterAI(float patrolTime)
        {
            if (null != m_User)
            { 
                SetPatrolPos(m_User.GetPosition());
            }
            m_PatrolTime = patrolTime;
        }

        public override void UpdateAI()
        {
            if (null == m_MyPet)
            {
                return;
            }

            // Counts down in frame time; nothing happens until it reaches zero or below.
            m_PatrolTime -= Time.deltaTime;
            if (m_PatrolTime > 0f)
            {
                return;
            }

            // Random.Range with int bounds excludes the upper bound, so rand is 0 to 99. With
            // PetIdleAnimationPercent 30, values 0 to 29 (30%) play idle and 30 to 99 pick a new
            // point.
            int rand = UnityEngine.Random.Range(0, 100);
            if (rand < Setting.PetIdleAnimationPercent)
            {
                m_MyPet.SetAnimation(Common.TAnimStateStateId.Idle, UnityEngine.WrapMode.Default, Common.EAnimCrossFadeType.Default, false);                
            }
            else
            {
                // insideUnitSphere scaled by c_PatrolRadius gives a point anywhere in a ball of
                // that radius around the base, vertical offset included, and the battle path
                // finder is asked to reach it.
                m_TempPos = m_PatrolBasePos + UnityEngine.Random.insideUnitSphere * c_PatrolRadius;
                m_MyPet.MoveToPosition(m_TempPos, (uint)PathFinderIndexType.eFDIT_BattleFindPath);
            }
            // Every decision, idle or move, waits a fixed 2 seconds before the next one.
            m_PatrolTime = 2f;
        }
    }

    // 跟在主角后面走
    public class CFollowAfterMasterAI : CPetAIBase
    {
        /// <summary>
        /// Last point a move was issued to; each update compares against it so no new move is
        /// issued while the user stands still.
        /// </summary>
        private Vector3 m_FollowBasePos = Vector3.zero;

        public CFollowAfterMasterAI(EmPetAIType aiType)
            : base(aiType) 
        {           
        }

        public override void EnterAI(float param)
        {
            // Starts true so CheckValid reports a change before the first UpdateAI has measured
            // anything.
            m_bPosChanged = true;
            if(null != m_MyPet)
            {
                m_MyPet.ForceSetAnimationStand();	
            }
            // Resetting to the origin makes the first update see a large distance and issue a
            // fresh move.
            m_FollowBasePos = Vector3.zero;	
        }

        public override void UpdateAI()
        {
            if (null == m_User || null == m_MyPet)
                return;

            // Target is 2 units behind the user along the user's facing; e.g. user at (10,0,10)
            // facing +z gives (10,0,8).
            Vector3 posMaster = m_User.GetPosition() - (m_User.GetPosInstance().GetTransform().forward * 2.0f);
            float dis2BasePos = Vector3.Distance(m_FollowBasePos, posMaster);

            // Movement of 0.01 or less counts as standing still: no new move, and CheckValid then
            // returns false.
            if (0.01f >= dis2BasePos)
            {
                m_bPosChanged = false;
                return;
            }

            // A real change records the new point and re-paths the pet there; that point is the
            // base for the next frame's comparison.
            m_bPosChanged = true;
            m_FollowBasePos = posMaster;
            m_MyPet.MoveToPosition(m_FollowBasePos, (uint)PathFinderIndexType.eFDIT_BattleFindPath);
        }

        /// <summary>
        /// The validity the base sees is only whether the last update had to move the pet.
        /// </summary>
        protected override bool CheckValid()
        {
            return m_bPosChanged;
        }
    }

    // 战斗结束之后，跑着跟在主角后面走
    public class CRunAfterMasterAI : CFollowAfterMasterAI
    {
        public CRunAfterMasterAI(EmPetAIType aiType)
            : base(aiType) { }

        /// <summary>
        /// Runs the follow setup first, then raises speed by c_SpeedFactor only when the current
        /// map is the main city.
        /// </summary>
        public override void EnterAI(float param)
        {
            base.EnterAI(param);

            if (null == m_MyPet || !Singleton<CMapManager>.GetInstance().IsMainCity())
            {
                return;
            }

            m_MyPet.SetSpeedModifer(c_SpeedFactor);
        }

        /// <summary>
        /// Restores speed to 1 under the same main-city test used on entry, after the base exit has
        /// run.
        /// </summary>
        public override void ExitAI()
        {
            base.ExitAI();

            if (null == m_MyPet || !Singleton<CMapManager>.GetInstance().IsMainCity())
            {
                return;
            }

            m_MyPet.SetSpeedModifer(1f);				
        }
    }

    // 传送
    public class CTransmitAI : CPetAIBase
    {
        public CTransmitAI(EmPetAIType aiType)
            : base(aiType)
        {           
        }

        // 传送到主角身边，播放传送动作
        public override void EnterAI(float param)
        {
            // Both pet and user are needed because the pet is placed on the user.
            if (null == m_MyPet || null == m_User)
            {
                return;
            }

            m_MyPet.ForceSetAnimationStand();	
            m_MyPet.SetPosition(m_User.GetPosition());
            // The jump is reported with the PosTeleport cause right after the position is set.
            m_MyPet.SendPosState(Common.SendCause.PosTeleport,true);

            if (Setting.ShowPetTransformEffectSwitch)
            {	
                // The effect is throttled to once per 2 seconds: played at 10.0, a transmit at
                // 11.5 skips it and one at 12.1 plays it.
                if(Time.time > m_fPlayTransformEffectTime)
                {		
                    m_MyPet.PlayCharacterEventFx(Common.TCharacterStaticFXType.Transmit,5f);		
                    m_fPlayTransformEffectTime = Time.time + 2.0f;
                }
            }
            // After the jump, hatred is wiped, movement stopped and SetCannotAddHataValueTime
            // called.
            m_MyPet.ClearHateValue();
            m_MyPet.StopMove();
            m_MyPet.SetCannotAddHataValueTime();
        }

        public override void UpdateAI()
        {
            // Leaves for Patrol once the current animation reports a break, or at once if the pet
            // is gone.
            if (null == m_MyPet || m_MyPet.CurAnimationIsBrk())
            {
                Singleton<PetAIController>.GetInstance().ChangeAIType(EmPetAIType.Patrol);
            }
        }
    }

    // 攻击
    public class CAttackAI : CPetAIBase
    {
        /// <summary>
        /// Skill owner for the pet slot, fetched again on every EnterAI; GetNextSkillSlot reads its
        /// wanted-skill slot.
        /// </summary>
        private UseSkillMainBody m_UseSkillMainBody = null;
        /// <summary>
        /// Approach helper kept across entries and rebound with Reset rather than recreated.
        /// </summary>
        private PetAttackAI m_PetAttackAI = null;
        private bool m_IsChangeAttackTarget = false; // 是否切换攻击目标

        public CAttackAI(EmPetAIType aiType)
            : base(aiType) { }

        /// <summary>
        /// targetSlot carries an entity slot in the float parameter and is truncated to a byte for
        /// Selection; e.g. 12f becomes slot 12.
        /// </summary>
        public override void EnterAI(float targetSlot)
        {
            if (null == m_MyPet)
            {
                return;
            }

            m_MyPet.Selection = (byte)targetSlot;
            m_UseSkillMainBody = Singleton<SkillManager>.GetInstance().GetUseSkillMainBody((int)SkillSlotType.SLOT_TYPE_PET);
            if (null == m_PetAttackAI)
            {
                m_PetAttackAI = new PetAttackAI(m_MyPet);
            }
            else
            {
                m_PetAttackAI.Reset(m_MyPet);
            }

            // Cleared here; CheckValid sets it whenever it has to replace a dead or missing
            // target.
            m_IsChangeAttackTarget = false;
        }

        // 找到攻击目标，接近攻击目标  在攻击范围内就实施攻击
        public override void UpdateAI()
        {
            if (null == m_MyPet || null == m_PetAttackAI)
            {
                return;
            }

            // A target change cancels any approach in progress: Exit stops the move, drops the
            // path and clears busy, so the IsBusy check below falls through to choose a new
            // action.
            if (m_IsChangeAttackTarget)
            {
                m_PetAttackAI.Exit();
            }

            // While approaching, the helper drives the pet each frame and no skill is picked.
            if (m_PetAttackAI.IsBusy())
            {
                m_PetAttackAI.Update();
                return;
            }

            // Waits while the hard-straight state is not over, unless the pet is whirlwinding,
            // hidden or invisible; any of those lets the code continue.
            if (!m_MyPet.IsWhirlWind() && !m_MyPet.IfHardStraightOver() && !m_MyPet.IsHided && m_MyPet.IsVisible)
            {
                // 攻击动画状态没有结束不往下执行
                return;
            }

            // A hidden or invisible pet is forced to stand before acting.
            if (m_MyPet.IsHided || !m_MyPet.IsVisible)
            {
                m_MyPet.ForceSetAnimationStand();
            }

            // Whirlwind skips skill selection and requests an approach with skill slot 0 and
            // Setting.AttackDistance as the range each time the helper is idle.
            if (m_MyPet.IsWhirlWind())
            {
                // 旋风斩技能，每次都要移动到攻击范围内
                m_PetAttackAI.MoveToAttack(0, Setting.AttackDistance);
                return;
            }

            // Turns toward the target first, then picks a skill; a null pick (common cooldown,
            // nothing ready, or no skills) ends this frame.
            DirMainTarget();
            SingleSkillLogic singleSkill = GetNextSkillSlot();
            if (null == singleSkill)
            {
                return; // 在CD中
            }

            Singleton<SkillManager>.GetInstance().UseSkill(singleSkill.GetSlot(), (int)SkillSlotType.SLOT_TYPE_PET, m_PetAttackAI);
        }

        public override void ExitAI()
        {
            if (m_MyPet != null)
            {
                m_MyPet.ClearHateValue();
            }           
        }

        /// <summary>
        /// Besides validating, this refreshes the target: GetAttackTarget runs first, so a killed
        /// target is replaced before Selection is tested.
        /// </summary>
        protected override bool CheckValid()
        {
            if (null == m_MyPet || null == m_User)
            {
                return false;
            }

            m_IsChangeAttackTarget = GetAttackTarget();

            if (m_MyPet.Selection == Common.Global.INVALID_ENTITY)
            {
                // 没有攻击目标 重新开始巡逻
                return false;
            }

            if (m_User.CannotUseSkillForSpecialBattleStatusCause())
            {
                // 主角动作导致不能攻击就清除技能释放的目标，重新决策
                m_MyPet.ClearHateValue();
                m_MyPet.Selection = Common.Global.INVALID_ENTITY;
                return false;
            }

            return true;
        }

        // 时刻瞄着目标
        private void DirMainTarget()
        {
            // The entity may already be gone; the pet then keeps its facing.
            EntityCL target = Singleton<EntityManager>.GetInstance().GetEntity(m_MyPet.Selection);
            if (null == target)
            {
                return;
            }

            m_MyPet.Dir(target.GetPosition() - m_MyPet.GetPosition());
        }

        private SingleSkillLogic GetNextSkillSlot()
        {
            // A missing skill owner or zero pet skills is logged as an error and yields no skill.
            if (null == m_UseSkillMainBody || SkillManager.s_nPetSkillCnt == 0)
            {
                Debug.LogError("pet has no skills~~~");
                return null;
            }

            // 如果公共cd未完成，本次进入无技能状态
            bool bCanUse = Singleton<SkillManager>.GetInstance().IfHasClientCDTime((int)SkillSlotType.SLOT_TYPE_PET);
            // Here bCanUse holds the common-cooldown test, so true means still cooling down and
            // nothing is cast; the variable is reused below for real readiness.
            if (bCanUse)
            {
                return null;
            }

            SingleSkillLogic singleSkill = null;
            // 有想要使用的技能时，该技能就绪则优先使用
            if (m_UseSkillMainBody.m_nWantUseSkillSlot > 0)
            {
                // A wanted slot above 0 is tried first and used only if ready; otherwise the scan
                // below runs.
                singleSkill = Singleton<SkillManager>.GetInstance().GetSingleSkillLogic(m_UseSkillMainBody.m_nWantUseSkillSlot);
                bCanUse = SkillManager.IfSingleSkillReady(m_UseSkillMainBody, singleSkill);
                if (bCanUse)
                {
                    return singleSkill;
                }
            }

            // Scans slots from 7 + s_nPetSkillCnt down to 7 inclusive, so higher slots win. With 3
            // pet skills it checks 10, 9, 8 and 7 and returns the first ready one, skipping empty
            // slots.
            int nSkillSlotEnd = 7 + SkillManager.s_nPetSkillCnt;
            for (int index = nSkillSlotEnd; index >= 7; index--)
            {
                singleSkill = Singleton<SkillManager>.GetInstance().GetSingleSkillLogic(index);
                if (null == singleSkill)
                {
                    continue;
                }
                bCanUse = SkillManager.IfSingleSkillReady(m_UseSkillMainBody, singleSkill);
                if (bCanUse)
                {
                    return singleSkill;
                }
            }

            // Null when nothing in the range is ready.
            return null;
        }

        // 当宠物战胜目标之后 要切换到下一个目标
        private bool GetAttackTarget()
        {
            if(null == m_MyPet)
            {
                return false;
            }

            // A non-character entity in the selected slot becomes null through the as-cast and is
            // handled like a dead target.
            CharacterEntity selTarger = Singleton<EntityManager>.GetInstance().GetEntity(m_MyPet.Selection) as CharacterEntity;

            if (null == selTarger || selTarger.EntityIsDead())
            {
                // Takes the pet's own replacement choice and reports a change even if the new slot
                // is invalid or the same; CheckValid then rejects an invalid one.
                m_MyPet.Selection = m_MyPet.GetAttackTargetSlot();
                return true;
            }
            return false;
        }
    }

    //DeadAI
    public class CDeadAI : CPetAIBase
    {
        /// <summary>
        /// Time at which to try reviving; 0 means disarmed, and UpdateAI ignores the timer then.
        /// </summary>
        public float m_fReliveCheckTime = 0.0f;

        public CDeadAI(EmPetAIType aiType)
            : base(aiType) { }

        // 在身边播放死亡动作
        public override void EnterAI(float param)
        {
            if (null == m_MyPet)
            {
                return;
            }

            // Plays the death effect, clears hatred, stops motion and arms the relive timer if the
            // conditions allow.
            m_MyPet.PlayCharacterEventFx(Common.TCharacterStaticFXType.Death, 5f);
            m_MyPet.ClearHateValue();
            m_MyPet.StopMove();
            FlushReliveCheckTime();
        }

        public override void UpdateAI()
        {
            if(0.0f == m_fReliveCheckTime)
            {
                return;
            }

            if (Time.time < m_fReliveCheckTime)
            {
                return;
            }

            // The request is sent only if the pet is still dead when the timer fires.
            if (null == m_MyPet || !m_MyPet.EntityIsDead())
            {
                return;
            }

            Singleton<PetManager>.GetInstance().SendRelivePet();
            // Re-arming means a pet that stays dead gets another request every PetReliveInterval
            // while the conditions in FlushReliveCheckTime hold.
            FlushReliveCheckTime();
        }

        /// <summary>
        /// Arms the timer only when PetManager reports a dead battle pet, the user is alive and
        /// auto relive is on. Example: interval 5 at time 100 gives a check at 105.
        /// </summary>
        private void FlushReliveCheckTime()
        {
            // Disarms first so every early return below leaves the timer off.
            m_fReliveCheckTime = 0.0f;

            if (Singleton<PetManager>.GetInstance().GetDeadBattlePet() == null)
            {
                return;
            }

            if (null != m_User && m_User.EntityIsDead())
            {
                return;
            }
            //屏蔽自动挂机发起协议
            if (!AutoBattleManager.GetInstance().AutoReliveWhenPetDead)
            {
                return;
            }

            m_fReliveCheckTime = Setting.PetReliveInterval + Time.time;
        }
    }

    // 复活
    public class CRelive : CPetAIBase
    {
        /// <summary>
        /// Absolute time after which relive stops waiting and returns to patrol.
        /// </summary>
        private float mTimeOut = 0.0f;

        public CRelive(EmPetAIType aiType) : base(aiType)
        {            	
	    }

	    public override void EnterAI(float param) 
	    {
            // Deadline is 2 seconds after entry; entering at 30.0 gives up after 32.0.
            mTimeOut = Time.time + 2.0f;	
	    }

	    public override void UpdateAI() 
        {
            // Whichever comes first (missing pet, animation break or deadline) forces a stand if
            // the pet exists and hands over to Patrol.
            if (null == m_MyPet || m_MyPet.CurAnimationIsBrk() || Time.time > mTimeOut)
            {
                if (null != m_MyPet)
                {
                    m_MyPet.ForceSetAnimationStand();
                }
                Singleton<PetAIController>.GetInstance().ChangeAIType(EmPetAIType.Patrol);
            }
	    }
    }

    // 坐骑的携带
    public class CRideMount : CPetAIBase
    {
        public CRideMount(EmPetAIType aiType) : base(aiType)
        {
        }

        public override void EnterAI(float param)
        {
            if(null == m_MyPet)
            {
                return;
            }
            m_MyPet.ForceSetAnimationStand();
        }

        // 看看宠物是否还在携带状态
        public override void UpdateAI()
        {
            // Stays in this state while the pet still reports riding; a missing pet or a cleared
            // flag returns to Patrol.
            if (null != m_MyPet && m_MyPet.GetRealRideMountFlag())
            {
                return;
            }
            Singleton<PetAIController>.GetInstance().ChangeAIType(EmPetAIType.Patrol);
        }
    }
}
