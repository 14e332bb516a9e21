/*
 * Holds the decision logic shared by the pet AI states. Each frame Judge runs a fixed priority
 * chain: base conditions, then distances, transmit, attack, run-after-master, follow and patrol.
 * The first check that applies either confirms the current state through CheckValid or asks
 * PetAIController to switch states, and Judge returns that state's code; 0 means nothing applied.
 * SetEntity must supply the pet and user first. The patrol base point and the three distances are
 * static, so every AI instance reads and writes the same values, and GetDistanceInfo must run
 * before the checks that read them.
 */
using UnityEngine;
using FenteDex;
using Common;

namespace FenteDex
{
    public abstract class CPetAIBase
    {
        protected const float c_PatrolConditionRadius = 1.3f;	//巡逻的玩家判定范围
        protected const float c_RunConditionRadius = 5.0f;		//伴随的玩家判定范围
        protected const float c_PatrolRadius = 2.5f;			//巡逻的宠物活动范围
        protected const float c_TransmitRadius = 12.0f;			//传送的宠物和玩家距离
        protected const float c_SpeedFactor = 1.5f;				//宠物与玩家的移速比值
        protected const float c_FollowOffestDis = 2f;			//伴随状态的随机偏移位置范围，以A点为圆心
        protected const float c_PatrolInterval = 2f;			//巡逻状态宠物走到巡逻点会间隔一段时间再走
        protected const float c_PlayTransformEffectInterval = 2f;	//宠物传送特效间隔时间
        protected PetEntity m_MyPet;
        protected UserEntity m_User;

        protected EmPetAIType m_AIType;


        /// <summary>
        /// Clear resets this static point to the origin, and the follow and patrol checks use
        /// distances measured to it.
        /// </summary>
        protected static Vector3 m_PatrolBasePos = Vector3.zero;     //巡逻状态的随机中心点，伴随状态的判定中心点
        protected static bool m_bPosChanged = true;                 //玩家是否移动过动画，判断在巡逻状态下巡逻点确定后是否应该进入伴随状态
        protected static float m_fPlayTransformEffectTime = 0f;		//宠物传送特效更新时间

        /// <summary>
        /// GetDistanceInfo writes these during Judge and the CheckEnter methods read them. They
        /// keep their last values between calls.
        /// </summary>
        protected static float m_fPet2PatrolPointDis = 0f;		    //宠物和基础点的距离
        protected static float m_fUser2PatrolPointDis = 0f;         //玩家和基础点的距离
        protected static float m_fPet2UserDis = 0f;                 //宠物和玩家的距离

        public CPetAIBase(EmPetAIType aiType)
        {
            m_AIType = aiType;
        }

        /// <summary>
        /// 进入某状态后的基础处理，初始化处理
        /// </summary>
        public virtual void EnterAI(float param = 0)
        {

        }

        /// <summary>
        /// 退出某状态后的清除处理
        /// </summary>
        public virtual void ExitAI()
        {

        }

        /// <summary>
        /// 每帧更新某状态需要间隔地做一些处理
        /// </summary>
        public virtual void UpdateAI()
        {

        }

        /// <summary>
        /// 每帧更新状态处理之前，进行条件的判断
        /// </summary>
        public virtual int Judge()
        {
            //基础条件判断
            int iErrorCode = CheckBaseCondition();
            // Any nonzero code here ends the frame's judgement before distances are measured. That
            // covers no pet, riding, dead, reliving and transmitting.
            if (iErrorCode != 0)
            {
                return iErrorCode;
            }

            //计算距离信息
            GetDistanceInfo();

            //传送条件
            iErrorCode = CheckEnterTransmit();
            // Transmit comes before every other state: at 12 or more from the user, nothing else
            // is checked.
            if (iErrorCode == (int)ERROR_CODE.PET_AI_TRANSMIT)
            {
                return iErrorCode;
            }

            //攻击条件
            iErrorCode = CheckEnterAttack();
            // Codes other than PET_AI_ATTACK, such as no target or no skill, are not returned, so
            // the chain moves on to the next checks.
            if (iErrorCode == (int)ERROR_CODE.PET_AI_ATTACK)
            {
                return iErrorCode;
            }

            //跟随条件
            iErrorCode = CheckEnterRunAfterMaster();
            if (iErrorCode == (int)ERROR_CODE.PET_AI_RUNAFTERMASTER)
            {
                return iErrorCode;
            }

            //伴随条件
            iErrorCode = CheckEnterFollowMaster();
            if (iErrorCode == (int)ERROR_CODE.PET_AI_FOLLOWMASTER)
            {
                return iErrorCode;
            }

            //巡逻条件
            iErrorCode = CheckEnterPatrol();
            if (iErrorCode == (int)ERROR_CODE.PET_AI_PATROL)
            {
                return iErrorCode;
            }

            return 0;
        }

        /// <summary>
        /// 根据状态的判定条件进行的不同状态的过程判定
        /// </summary>
        protected virtual bool CheckValid()
        {
            return true;
        }
        public void SetEntity(PetEntity pet, UserEntity user)
        {
            m_MyPet = pet;
            m_User = user;
        }

        public EmPetAIType GetAIType()
        {
            return m_AIType;
        }

        public static void SetPatrolPos(Vector3 pos)
        {
            m_PatrolBasePos = pos;
        }

        /// <summary>
        /// Resets the shared patrol point and moved flag for all instances; the cached distances
        /// stay as they are.
        /// </summary>
        public static void Clear()
        {
            m_PatrolBasePos = Vector3.zero;
            m_bPosChanged = true;
        }

        #region 节点装饰

        /// <summary>
        /// The pet-to-patrol-point distance is updated even without a user. In that case the two
        /// user distances keep their previous values.
        /// </summary>
        protected void GetDistanceInfo()
        {
            if (m_MyPet == null)
            {
                return;
            }
            m_fPet2PatrolPointDis = BattleModule.BattleAsset.GetDistance(m_PatrolBasePos, m_MyPet.GetPosition());

            if (m_User == null)
            {
                return;
            }
            m_fUser2PatrolPointDis = BattleModule.BattleAsset.GetDistance(m_PatrolBasePos, m_User.GetPosition());

            m_fPet2UserDis = BattleModule.BattleAsset.GetDistance(m_MyPet.GetPosition(), m_User.GetPosition());
        }

        /// <summary>
        /// There is no current-state test here, because CheckBaseCondition already returns
        /// PET_AI_TRANSMIT while the AI is in Transmit. This only switches into it.
        /// </summary>
        protected int CheckEnterTransmit()
        {
            if (m_fPet2UserDis >= c_TransmitRadius)
            {
                PetAIController.GetInstance().ChangeAIType(EmPetAIType.Transmit);

                return (int)ERROR_CODE.PET_AI_TRANSMIT;
            }

            return 0;
        }

        /// <summary>
        /// Entering Attack needs a pet, a valid attack target slot and a skill body in the combat
        /// skill slot. The target slot is passed on to ChangeAIType.
        /// </summary>
        protected int CheckEnterAttack()
        {
            if (m_AIType == EmPetAIType.Attack)
            {
                return CheckValid() ? (int)ERROR_CODE.PET_AI_ATTACK : (int)ERROR_CODE.PET_AI_VALID_CHECK_FAIL;
            }

            if (m_MyPet == null)
            {
                return (int)ERROR_CODE.PET_AI_MY_PET_INVALID;
            }

            byte attackTargetSlot = m_MyPet.GetAttackTargetSlot();
            if(attackTargetSlot == (byte)EntityID.ENTITY_INVALID)
            {
                return (int)ERROR_CODE.PET_AI_HAS_NO_ATTACK_TARGET;
            }

            BattleModule.UseSkillMainBody tmpUseSkillBody = Singleton<BattleModule.SkillManager>.GetInstance().GetUseSkillMainBody((int)BattleModule.EmPetSkillIndex.CombatSkillSlot);
            if(tmpUseSkillBody == null)
            {
                return (int)ERROR_CODE.PET_AI_USESKILL_FAIL;
            }

            PetAIController.GetInstance().ChangeAIType(EmPetAIType.Attack, attackTargetSlot);
            return (int)ERROR_CODE.PET_AI_ATTACK;
        }

        /// <summary>
        /// Switches to RunAfterMaster when the pet is 5 or more from the user. Transmit already
        /// handles 12 and above, so in the chain this covers distances from 5 up to 12.
        /// </summary>
        protected int CheckEnterRunAfterMaster()
        {
            if (m_AIType == EmPetAIType.RunAfterMaster)
            {
                return CheckValid() ? (int)ERROR_CODE.PET_AI_RUNAFTERMASTER : (int)ERROR_CODE.PET_AI_VALID_CHECK_FAIL;
            }

            if (m_fPet2UserDis >= c_RunConditionRadius)
            {
                PetAIController.GetInstance().ChangeAIType(EmPetAIType.RunAfterMaster);

                return (int)ERROR_CODE.PET_AI_RUNAFTERMASTER;
            }

            return 0;
        }

        /// <summary>
        /// While the pet is under 5 from the user, FollowMaster is chosen once the pet is more than
        /// 2.5 from the patrol point or the user is more than 1.3 from it. Example: the user is 2
        /// from the point, and 2 &gt; 1.3, so the result is FollowMaster.
        /// </summary>
        protected int CheckEnterFollowMaster()
        {
            if (m_AIType == EmPetAIType.FollowMaster)
            {
                return CheckValid() ? (int)ERROR_CODE.PET_AI_FOLLOWMASTER : (int)ERROR_CODE.PET_AI_VALID_CHECK_FAIL;
            }

            if (m_fPet2UserDis >= c_RunConditionRadius)
            {
                return 0;
            }

            if (m_fPet2PatrolPointDis > c_PatrolRadius ||
                m_fUser2PatrolPointDis > c_PatrolConditionRadius)
            {
                PetAIController.GetInstance().ChangeAIType(EmPetAIType.FollowMaster);
                return (int)ERROR_CODE.PET_AI_FOLLOWMASTER;
            }

            return 0;
        }

        /// <summary>
        /// Patrol needs the pet within 2.5 of the user and, while the moved flag is set, a user who
        /// is not moving. The 2-second patrol interval is passed to ChangeAIType as the state
        /// parameter.
        /// </summary>
        protected int CheckEnterPatrol()
        {
            if (m_AIType == EmPetAIType.Patrol)
            {
                return CheckValid() ? (int)ERROR_CODE.PET_AI_PATROL : (int)ERROR_CODE.PET_AI_VALID_CHECK_FAIL;
            }

            if (m_fPet2UserDis > c_PatrolRadius)
            {
                return 0;
            }

            if (m_bPosChanged && m_User != null && m_User.EntityIsMove())//如果位置改变并且会继续动 那么就进入伴随状态
            {
                return 0;
            }

            PetAIController.GetInstance().ChangeAIType(EmPetAIType.Patrol, c_PatrolInterval);

            return (int)ERROR_CODE.PET_AI_PATROL;
        }

        /// <summary>
        /// Riding is checked and switched before death, so a riding pet reports
        /// PET_AI_RIDE_TO_MOUNT before its death is tested.
        /// </summary>
        protected int CheckBaseCondition()
        {
            if (m_MyPet == null)
            {
                return (int)ERROR_CODE.PET_AI_MY_PET_INVALID;
            }

            if (CheckRideMount())
            {
                return (int)ERROR_CODE.PET_AI_RIDE_TO_MOUNT;
            }

            if (m_AIType == EmPetAIType.Dead || m_MyPet.EntityIsDead())
            {
                return (int)ERROR_CODE.PET_AI_DEAD;
            }

            if (m_AIType == EmPetAIType.Relive)
            {
                return (int)ERROR_CODE.PET_AI_RELIVED;
            }

            if (m_AIType == EmPetAIType.Transmit)
            {
                return (int)ERROR_CODE.PET_AI_TRANSMIT;
            }
            return 0;
        }

        /// <summary>
        /// Besides returning true, it switches the AI to RideMount when the pet is really riding a
        /// mount.
        /// </summary>
        protected bool CheckRideMount()
        {
            if (m_MyPet == null)
            {
                return false;
            }
            //宠物骑坐坐骑
            if (m_MyPet.GetRealRideMountFlag())
            {
                PetAIController.GetInstance().ChangeAIType(EmPetAIType.RideMount);
                return true;
            }
            return false;
        }

        #endregion
    }
}
