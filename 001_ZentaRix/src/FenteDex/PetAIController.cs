/*
 * Owns the pet's active behaviour state and drives it each frame, calling Judge and then UpdateAI.
 * It listens for the battle-pet create event to bind or release the pet entity, and keeps the user
 * entity set from outside. States are created lazily, cached in a fixed array indexed by
 * EmPetAIType, and rebound to the current pet and user whenever fetched. ChangeAIType runs ExitAI
 * on the old state and EnterAI on the new one. Combat results arrive through FlushPetHateValue,
 * which turns hits and dodges involving the user or pet into hate values on the pet.
 */
namespace FenteDex
{
    using BattleModule;
    using ZentaRix;
    using UnityEngine;
    using static xyjClient;

    public class PetAIController : Singleton<PetAIController>
    {
        private const byte NOT_VALID_SLOT_ID = Common.Global.INVALID_ENTITY;
        private global::PetEntity m_MyPet = null;
        private UserEntity m_User = null;
        private CPetAIBase m_curPetAI = null;
        private CPetAIBase[] m_aiList = null;
        /// <summary>
        /// One-shot flag, set from outside and consumed by the next InitPet to play the on-battle
        /// speech once.
        /// </summary>
        private bool m_ShowOnBattlePromptFlag = false;

        public PetAIController()
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattlePetCreateFlag, new ClientEventManager.VoidDelegate(PetEntityChanged));
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEBattlePetCreateFlag, new ClientEventManager.VoidDelegate(PetEntityChanged));
        }

		public global::PetEntity GetMyPetEntity(){
            return m_MyPet;
		}

        public bool ShowOnBattlePromptFlag
        {
            set
            {
                m_ShowOnBattlePromptFlag = value;
            }
        }

        // 宠物的实体创建问题
        private void PetEntityChanged(ClientEvent eve)
        {
            // The event must carry exactly two parameters, the created flag at index 0 and the pet
            // slot at index 1; any other count is ignored.
            if (null == eve || eve.GetParametersCout() != 2)
            {
                return;
            }

            bool created = false;
            byte petIndex = NOT_VALID_SLOT_ID;

            eve.GetParameterBool(ref created, 0);
            eve.GetParameterByte(ref petIndex, 1);

            // true binds the pet in that slot, false releases whatever pet is held.
            if (created)
            {
                InitPet(petIndex);
            }
            else
            {
                FreePet();
            }
        }

        private void InitPet(byte slotID)
        {
            // The as-cast yields null if the slot holds no pet entity, and CreateFirstAI then does
            // nothing.
            m_MyPet = Singleton<EntityManager>.GetInstance().GetEntity(slotID) as global::PetEntity;

            // The skill owner under this attacher id is removed before the new pet is added,
            // replacing any earlier registration.
            Singleton<SkillManager>.GetInstance().RemoveSkillMainBody(Constants.ProtoDefConstants.SKILL_ATTACHER_PLAYER_OHTER);
            Singleton<SkillManager>.GetInstance().AddSkillMainBody(m_MyPet, Constants.ProtoDefConstants.SKILL_ATTACHER_PLAYER_OHTER);

            Singleton<MainGame>.GetInstance().SetPetUser(m_MyPet);
            Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeakLoginOnSecond();

            // Starts the Born state only if the user is already set; otherwise SetUser starts it
            // later.
            CreateFirstAI();
            // 检查宠物是否刚出场，根据此属性判断，是否播放宠物的出场对白，出场对白只有一次
            if (!m_ShowOnBattlePromptFlag)
            {
                return;
            }

            // Cleared before speaking, so the speech plays at most once per setting of the flag.
            m_ShowOnBattlePromptFlag = false;
            Singleton<PetEmotionManager>.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.PetOnBattle, null);
        }

        /// <summary>
        /// Releases the pet; cached states in m_aiList are kept and receive the next pet through
        /// SetEntity when fetched again.
        /// </summary>
        public void FreePet()
        {
            m_MyPet = null;
            m_curPetAI = null;
            CPetAIBase.Clear();
            Singleton<MainGame>.GetInstance().SetPetUser(null);
            Singleton<SkillManager>.GetInstance().RemoveSkillMainBody(Constants.ProtoDefConstants.SKILL_ATTACHER_PLAYER_OHTER);
        }

        // 宠物的主角位置的问题
        public void SetUser(UserEntity userEntity)
        {            
            m_User = userEntity;
            if (null != userEntity)
            {
                // The patrol centre is moved to the user before the Born state starts.
                CPetAIBase.SetPatrolPos(userEntity.GetPosition());
                CreateFirstAI();
            }
        }
        
        // 根据条件 不断的切换宠物的状态
        public void OnUpdate(float deltaTime)
        {
            // No pet, or entities globally not visible, means no AI work this frame.
            if (null == m_MyPet || !EntityManager.IsAllEntityVisible)
            {
                return;
            }

            if (null != m_curPetAI)
            {
                m_curPetAI.Judge();
            }

            // m_curPetAI is read again after Judge, so if Judge switched states through
            // ChangeAIType the new state is the one updated.
            if (null != m_curPetAI)
            {
                m_curPetAI.UpdateAI();
            }
        }

        /// <summary>
        /// Switching to the current type does nothing, so EnterAI is not rerun and param is
        /// ignored; e.g. ChangeAIType(Patrol, 3) while patrolling keeps the old countdown.
        /// </summary>
        public void ChangeAIType(EmPetAIType aiType,  float param = 0)
        {
            if (null != m_curPetAI && m_curPetAI.GetAIType() == aiType)
            {
                return;
            }

            if (null != m_curPetAI)
            {
                m_curPetAI.ExitAI();
            }

            // A type GetAIByType cannot supply leaves m_curPetAI null, which halts AI updates
            // until another ChangeAIType or CreateFirstAI.
            m_curPetAI = GetAIByType(aiType);
            if (null != m_curPetAI)
            {
                m_curPetAI.EnterAI(param);
            }
        }

        /// <summary>
        /// Sets Born directly, without calling ExitAI on whatever state was active.
        /// </summary>
        private void CreateFirstAI()
        {
            if (null == m_User || null == m_MyPet)
            {
                return;
            }

            m_curPetAI = GetAIByType(EmPetAIType.Born);
            if (null != m_curPetAI)
            {
                m_curPetAI.EnterAI(0f);
            }
        }

        private CPetAIBase GetAIByType(EmPetAIType aiType)
        {
            if (null == m_aiList)
            {
                // Nine slots, one per state type the switch below can build.
                m_aiList = new CPetAIBase[9];
            }

            // Enum values are shifted down by one, so a type whose value is 1 lands at index 0;
            // values of 0 or above 9 return null.
            int nIndex = (int)aiType - 1;
            if (nIndex < 0 || nIndex >= m_aiList.Length)
            {
                return null;
            }

            CPetAIBase AIInfo = m_aiList[nIndex];
            if (null != AIInfo)
            {
                // Cached states are rebound to the current pet and user on every fetch, which
                // keeps them usable after FreePet and SetUser.
                AIInfo.SetEntity(m_MyPet, m_User);
                return AIInfo;
            }

            switch (aiType)
            {
                case EmPetAIType.Born:
                    AIInfo = new CBornAI(aiType);
                    break;
                case EmPetAIType.Patrol:
                    AIInfo = new CPatrolAI(aiType);
                    break;
                case EmPetAIType.FollowMaster:
                    AIInfo = new CFollowAfterMasterAI(aiType);
                    break;
                case EmPetAIType.RunAfterMaster:
                    AIInfo = new CRunAfterMasterAI(aiType);
                    break;
                case EmPetAIType.Transmit:
                    AIInfo = new CTransmitAI(aiType);
                    break;
                case EmPetAIType.Attack:
                    AIInfo = new CAttackAI(aiType);
                    break;
                case EmPetAIType.Dead:
                    AIInfo = new CDeadAI(aiType);
                    break;
                case EmPetAIType.Relive:
                    AIInfo = new CRelive(aiType);
                    break;
				case EmPetAIType.RideMount:
					AIInfo = new CRideMount(aiType);
					break;
                default:
                break;
            }

            if (null != AIInfo)
            {
                AIInfo.SetEntity(m_MyPet, m_User);
            }	
		
            // A type the switch does not build stores null, so it is tried again on the next
            // request.
            m_aiList[nIndex] = AIInfo;
            return AIInfo;
        }

        // 更新宠物的对应仇恨值  主角攻击怪物提升主角仇恨
        public void FlushPetHateValue(byte uSrcSlot, uint uSrcDatasetID, PBCmdUnit pbCmd)
        {
            if (null == pbCmd || null == m_MyPet || null == m_User)
            {
                return;
            }

            // Only Hurt and Dodge results change hate; other fight actions are ignored.
            if (pbCmd.ActionID != EFightAction.Hurt && pbCmd.ActionID != EFightAction.Dodge)
            {
                return;
            }

            if (!m_MyPet.CanAddHateValue())
            {
                return;
            }

            if (m_MyPet.EntityIsDead() || m_User.CannotUseSkillForSpecialBattleStatusCause())
            {
                return;
            }

            int hurt = BattleUilities.GetValue(pbCmd);
            hurt = hurt > 0 ? hurt : 1;

            {
                // Cases are tested in order: user as source, pet as source, user as defender, pet
                // as defender. A hit dealt by the user or pet is therefore never counted as them
                // being attacked, and a hit between two other entities matches none and changes
                // nothing.
                if (uSrcSlot == 0)
                {
                    // 触发者是主角做的动作 用来更新主角打怪的仇恨值
                    // 如果目标就是触发者本身 不存在要加仇恨值
                    if (pbCmd.datasetID == uSrcDatasetID)
                    {
                        return;
                    }

                    // Every monster the user hits is recorded on the pet first, whichever branch
                    // follows.
                    m_MyPet.SetRoundMosterHateValue(pbCmd.datasetID);
                    if (m_User.SelectDatasetID == pbCmd.datasetID)
                    {
                        // 当主角正在攻击的目标是这个怪物 将宠物对这个怪物的仇恨至少调整为主角打怪的仇恨值
                        m_MyPet.SetMaxHateValue(pbCmd.datasetID, Setting.UserAttackOtherHateValue);
                        // 当且主角正在攻击的目标与宠物不一致时 要切换
                        EntityCL target = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(m_User.SelectDatasetID);
                        // Only an existing target in a different slot causes a switch, so the pet
                        // ends up on the user's chosen monster.
                        if (null != target && target.GetSlot() != m_MyPet.Selection)
                        {
                            m_MyPet.Selection = target.GetSlot();
                        }
                        return;
                    }

                    // Hits on monsters the user has not selected get the separate Ex hate amount.
                    m_MyPet.SetHateValue(pbCmd.datasetID, Setting.UserAttackOtherHateValueEx);
                    return;
                }
                if (uSrcSlot == m_MyPet.GetSlot())
                {
                    // 攻击触发者就是宠物本身
                    // 触发者是宠物做的动作 用来更新最大的仇恨值
                    if (pbCmd.datasetID == uSrcDatasetID)
                    {
                        return;
                    }
                    m_MyPet.SetHateValue(pbCmd.datasetID, Setting.PetAttackOtherHateValue);
                    return;
                }

                if (pbCmd.datasetID == m_User.GetDatasetId())
                {
                    // 防御着是人(主角)的时候
                    // 怪物攻击的防御着是玩家 用来更新对玩家的仇恨值
                    m_MyPet.SetHateValue(uSrcDatasetID, Setting.UserBeAttackHateValue);
                    return;
                }
                if (pbCmd.datasetID == m_MyPet.GetDatasetId())
                {
                    // 防御着是宠物的时候
                    // 防御着是宠物 更新对宠物的仇恨值
                    m_MyPet.SetHateValue(uSrcDatasetID, Setting.PetBeAttackHateValue);
                    return;
                }
            }
        }
    }
}
