/*
 * Client-side skill controller for the local player and the active battle pet. It keeps the
 * learned-skill lists received from the server, turns them into per-slot SingleSkillLogic objects,
 * and runs the cast pipeline from a slot press to a fight request. Init, UpSkillLevel, SkillEquip
 * and the pet-refresh event rebuild m_SkillList, which is shared by slot lookup, cooldown ticking
 * and the auto-battle settings. A cast goes through stage selection, readiness checks, aim-point
 * and target resolution and then the network request and local effects; a failed cast rolls back
 * the stage and restores the previous selection. Update must run every frame so per-skill, common
 * and short client cooldowns count down, and when the player's timers expire a buffered or
 * auto-repeat slot is retried.
 */
using System.Collections.Generic;
using System.Text;
using Common;
using ZentaRix;
using LaunchData;
using ProtoBuf;
using FenteDex;
using T3MsgHandle;
using UnityEngine;

namespace BattleModule
{
    /// <summary>
    /// 技能管理器
    /// </summary>
    public class SkillManager : Singleton<SkillManager>
    {
        /// <summary>
        /// Hooks the manager into client events. A pet list refresh rebuilds pet skill logics, and
        /// pet HP or MP changes recheck pet skill costs. Item-use requests go to UseItem, and
        /// silver or ZhenQi changes rerun the upgrade check. Each handler is removed before it is
        /// added so it is not registered twice.
        /// </summary>
        public SkillManager()
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetRefresh, OnFlushBattlePetSkillList);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetRefresh, OnFlushBattlePetSkillList);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetHPChanged, FlushPetSkillCostIfEnough);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetHPChanged, FlushPetSkillCostIfEnough);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetMPChanged, FlushPetSkillCostIfEnough);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetMPChanged, FlushPetSkillCostIfEnough);

            // The item-use event carries an item sheet id and a buy-if-missing flag, which the
            // UseItem event handler unpacks.
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUSEITEMEX, UseItem);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUSEITEMEX, UseItem);

            // Currency changes can make a skill upgrade affordable, so both of these handlers only
            // rerun CheckIfHasSkillCanLevelUp.
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESilverRealChanged, FlushMoneyChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESilverRealChanged, FlushMoneyChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEZhenQiRealChanged, FlushZhenQiChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEZhenQiRealChanged, FlushZhenQiChange);
        }

        #region property
        //武功栏位总数
        public const int C_SKILL_SLOT_CNT = 4;

        //一次技能最多对多少个对象生效
        private const int C_MAX_TARGET_CNT = 10;

        //自动吃药间隔的时间
        private const float C_USE_MEDICINE_INTERVAL = 6;

        /// <summary>
        /// Seconds of lockout that StartClientCDTime applies to the user or pet after each sent
        /// cast; while it runs, presses are buffered as the wanted slot.
        /// </summary>
        private const float C_CLIENT_CD_TIME = 0.5f;

        /// <summary>
        /// Seconds within which pressing the same slot again advances a multi-stage skill to its
        /// next stage; after that the chain restarts at stage 0.
        /// </summary>
        private const float C_CONTINUE_INTERVAL_TIME = 1.5f;

        public float mfCanUseMedicineTime;

        /// <summary>
        /// When set, GetValidTarget ends with a message if no attackable target was found and the
        /// selection is invalid.
        /// </summary>
        private bool mNeedPromptNoTarget = false;
        public bool NeedPromptNoTarget
        {
            get { return mNeedPromptNoTarget; }
            set { mNeedPromptNoTarget = value; }
        }

        /// <summary>
        /// When set, a selected but unattackable target triggers one message explaining why it
        /// can't be attacked.
        /// </summary>
        private bool mNeedPromptUseSkillFailCause = false;
        public bool NeedPromptUseSkillFailCause
        {
            get { return mNeedPromptUseSkillFailCause; }
            set { mNeedPromptUseSkillFailCause = value; }
        }

        /// <summary>
        /// Shared scratch set of target dataset ids for the cast in progress; cleared and refilled
        /// by ComputeTargets and sent by SendFightRequest.
        /// </summary>
        private static QuickList<uint> mTargetIDSet = new QuickList<uint>(C_MAX_TARGET_CNT);

        /// <summary>
        /// Entity slots added alongside the ids in mTargetIDSet by AddTarget and
        /// GetValidTargetList; ShowExpression spawns bullets toward them or clears the list.
        /// </summary>
        private static List<byte> mTargetSlotList = new List<byte>();

        //通过时间轴控制的技能表现
        public static int m_nPreShowExpressionSkillLogicId = -1;

        //预先播放技能表现的目标列表
        public static List<byte> mPreShowExpressionTargetSlots = new List<byte>();

        /// <summary>
        /// mUser is the local player entity, whose attack mode and attack target type drive target
        /// search; mCurrentUser is the caster of the cast in progress, which may be the battle pet.
        /// </summary>
        private UserEntity mUser = null;
        private CharacterEntity mCurrentUser = null;

        /// <summary>
        /// Skill lists per category. Each entry is a PBSkillInfo whose level 0 means known but not
        /// learned; Init fills them from the school's learn data and the server levels.
        /// </summary>
        public List<PBSkillInfo> m_InitiativeSkillList = new List<PBSkillInfo>();

        public List<PBSkillInfo> m_PassiviteSkillList = new List<PBSkillInfo>();

        public List<PBSkillInfo> m_UniqueSkillList = new List<PBSkillInfo>();

        public List<PBSkillInfo> m_MarrySkillList = new List<PBSkillInfo>();

        public List<PBSkillInfo> m_MagicPetSkillList = new List<PBSkillInfo>();

        /// <summary>
        /// Server-side slot assignments, mapping a skill id to a slot index, consulted by
        /// GetPlayerSlot.
        /// </summary>
        public List<PBSkillEquip> m_SkillEquipList = new List<PBSkillEquip>();

        /// <summary>
        /// Non-passive skills from the initiative, unique, marry and magic pet lists, with learned
        /// ones moved to the front by SortCanUseSkillList.
        /// </summary>
        public List<PBSkillInfo> m_CanUseSkillList = new List<PBSkillInfo>();

        /// <summary>
        /// All live SingleSkillLogic objects for the player and the battle pet. Rebuilt lists
        /// replace it wholesale, and slot, id and cooldown lookups scan it linearly.
        /// </summary>
        private List<SingleSkillLogic> m_SkillList = new List<SingleSkillLogic>();
        /// <summary>
        /// Scratch buffer reused by SortCanUseSkillList on every sort.
        /// </summary>
        public List<PBSkillInfo> mTempSkillList = new List<PBSkillInfo>();

        /// <summary>
        /// Result of the last upgrade check, also sent with the help-refresh event.
        /// </summary>
        public bool m_CanLearnSkill = false;

        /// <summary>
        /// Number of pet skill logics built by the last pet skill refresh.
        /// </summary>
        public static int s_nPetSkillCnt = 0;

        /// <summary>
        /// Main body picked for the cast in progress by GetSkillMainBody; read by every helper that
        /// UseSkill calls.
        /// </summary>
        private UseSkillMainBody mCurrentMainBody = null;

        /// <summary>
        /// Per-caster cast state, indexed by entity index. There are two entries, and index 0 is
        /// the one whose timer expiry triggers OnUserActionEnd.
        /// </summary>
        private UseSkillMainBody[] mUseSkillMainBody = new UseSkillMainBody[2];

        /// <summary>
        /// Selection saved by ForceSelectionSelf so RevertOldTarget can put it back after a cast;
        /// the invalid slot means nothing needs restoring.
        /// </summary>
        private byte mTargetSlot = (byte)EntityId.ESlot_Invalidate;

        /// <summary>
        /// Pet AI passed into UseSkill and kept only for that call, so ValidRange can ask the pet
        /// to move into range.
        /// </summary>
        private PetAttackAI m_TempPetAttackAI = null;

        //玩家 & 宠物，各自客户端CD时间，主要是为了考虑武器切换的情况
        private float[] m_fClientCDTime = new float[2];
        #endregion

        #region interface
        /// <summary>
        /// Classifies a skill by id, checking the initiative, passive, unique, marry and magic pet
        /// lists in that order. The first list containing it wins, and an id found nowhere (or a
        /// null info) falls back to InstantiateSkill.
        /// </summary>
        public EmSkillType GetSkillType(PBSkillInfo info)
        {
            bool isType = false;
            isType = IfListContainsSkill(m_InitiativeSkillList, info);
            if (isType)
            {
                return EmSkillType.InstantiateSkill;
            }

            isType = IfListContainsSkill(m_PassiviteSkillList, info);
            if (isType)
            {
                return EmSkillType.PassivitySkill;
            }

            isType = IfListContainsSkill(m_UniqueSkillList, info);
            if (isType)
            {
                return EmSkillType.UniqueSkill;
            }

            isType = IfListContainsSkill(m_MarrySkillList, info);
            if (isType)
            {
                return EmSkillType.MarrySkill;
            }

            isType = IfListContainsSkill(m_MagicPetSkillList, info);
            if (isType)
            {
                return EmSkillType.MagicPetSkill;
            }

            return EmSkillType.InstantiateSkill;
        }

        /// <summary>
        /// Matches by skill_secial_id only and skips null entries; a null list or null info counts
        /// as not found.
        /// </summary>
        private bool IfListContainsSkill(List<PBSkillInfo> list, PBSkillInfo info)
        {
            if (list == null || info == null)
            {
                return false;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == null)
                {
                    continue;
                }

                if (list[i].skill_secial_id == info.skill_secial_id)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds all skill state from a full skill notice. For each learnable category with ids
        /// in the school's learn data, the list is reset to one level-0 placeholder per configured
        /// id. Server entries then overwrite level and costs for matching ids, so server skills
        /// absent from the config are dropped. A category whose config array is null or empty keeps
        /// its previous list.
        /// </summary>
        public void Init(PBSkillInfoNotice response)
        {
            if (response == null || response.skills == null)
            {
                return;
            }
            // The school value in the response selects the learn data; without it nothing at all
            // is changed.
            LearnSkillData learnSkillData = BattleDataManager.GetInstance().GetLearnSkillData((ERole)response.school);
            if (learnSkillData == null) return;
           
            if (null != learnSkillData.m_InitiativeID && learnSkillData.m_InitiativeID.Length > 0)
            {
                m_InitiativeSkillList.Clear();
                for (int i = 0; i < learnSkillData.m_InitiativeID.Length; i++)
                {
                    PBSkillInfo temPBInfo = new PBSkillInfo();
                    temPBInfo.skill_secial_id = learnSkillData.m_InitiativeID[i];
                    temPBInfo.level = 0;
                    m_InitiativeSkillList.Add(temPBInfo);
                }
                // Server entries update the placeholders in place by id; UpdateSkillInfo ignores
                // ids that have no placeholder.
                if (response.skills.initiative != null)
                {
                    for (int i = 0; i < response.skills.initiative.Count; i++)
                    {
                        if (response.skills.initiative[i] == null)
                        {
                            continue;
                        }
                        UpdateSkillInfo(m_InitiativeSkillList, response.skills.initiative[i]);
                    }
                }
            }
            // Same placeholder-then-overlay rebuild for passive skills.
            if ((null != learnSkillData.m_PassiveID && learnSkillData.m_PassiveID.Length > 0))
            {
                m_PassiviteSkillList.Clear();
                for (int i = 0; i < learnSkillData.m_PassiveID.Length; i++)
                {
                    PBSkillInfo temPBInfo = new PBSkillInfo();
                    temPBInfo.skill_secial_id = learnSkillData.m_PassiveID[i];
                    temPBInfo.level = 0;
                    m_PassiviteSkillList.Add(temPBInfo);
                }
                if (response.skills.passive != null)
                {
                    for (int i = 0; i < response.skills.passive.Count; i++)
                    {
                        if (response.skills.passive[i] == null)
                        {
                            continue;
                        }
                        UpdateSkillInfo(m_PassiviteSkillList, response.skills.passive[i]);
                    }
                }
            }
            // Same placeholder-then-overlay rebuild for unique skills.
            if ((null != learnSkillData.m_UniqueSkillID && learnSkillData.m_UniqueSkillID.Length > 0))
            {
                m_UniqueSkillList.Clear();
                for (int i = 0; i < learnSkillData.m_UniqueSkillID.Length; i++)
                {
                    PBSkillInfo temPBInfo = new PBSkillInfo();
                    temPBInfo.skill_secial_id = learnSkillData.m_UniqueSkillID[i];
                    temPBInfo.level = 0;
                    m_UniqueSkillList.Add(temPBInfo);
                }
                if (response.skills.unique_skill != null)
                {
                    for (int i = 0; i < response.skills.unique_skill.Count; i++)
                    {
                        if (response.skills.unique_skill[i] == null)
                        {
                            continue;
                        }
                        UpdateSkillInfo(m_UniqueSkillList, response.skills.unique_skill[i]);
                    }
                }
            }
            // Same placeholder-then-overlay rebuild for marry skills.
            if ((null != learnSkillData.m_MarrySkillID && learnSkillData.m_MarrySkillID.Length > 0))
            {
                m_MarrySkillList.Clear();
                for (int i = 0; i < learnSkillData.m_MarrySkillID.Length; i++)
                {
                    PBSkillInfo temPBInfo = new PBSkillInfo();
                    temPBInfo.skill_secial_id = learnSkillData.m_MarrySkillID[i];
                    temPBInfo.level = 0;
                    m_MarrySkillList.Add(temPBInfo);
                }
                if (response.skills.marry_skill != null)
                {
                    for (int i = 0; i < response.skills.marry_skill.Count; i++)
                    {
                        if (response.skills.marry_skill[i] == null)
                        {
                            continue;
                        }
                        UpdateSkillInfo(m_MarrySkillList, response.skills.marry_skill[i]);
                    }
                }
            }

            // Magic pet skills have no placeholder config, so this list is cleared and refilled
            // with the server's non-null entries on every Init.
            if (m_MagicPetSkillList == null)
            {
                m_MagicPetSkillList = new List<PBSkillInfo>();
            }
            m_MagicPetSkillList.Clear();
            if (null != response.skills.magicpet_skill)
            {
                for (int i = 0; i < response.skills.magicpet_skill.Count; i++)
                {
                    if (null == response.skills.magicpet_skill[i])
                    {
                        continue;
                    }
                    m_MagicPetSkillList.Add(response.skills.magicpet_skill[i]);
                }
            }

            // The usable list must be built after all category lists are final, since it reads
            // them.
            AddCanUseSkillList();

            // Equip slots are replaced only when the notice carries some; an empty or missing
            // equips list keeps the old assignments.
            if (response.skills.equips != null && response.skills.equips.Count > 0)
            {
                m_SkillEquipList.Clear();
                for (int i = 0; i < response.skills.equips.Count; i++)
                {
                    if (null == response.skills.equips[i])
                    {
                        continue;
                    }

                    m_SkillEquipList.Add(response.skills.equips[i]);
                }
            }

            // The user is cached before FlushPlayerSkillList; main body 0 is registered
            // afterwards, and only if the user entity exists.
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            mUser = userEntity;
            FlushPlayerSkillList();

            if (userEntity == null)
            {
                return;
            }
            AddSkillMainBody(userEntity, 0);
        }

        /// <summary>
        /// The passive list is left out here, and AddCanUseSkillList(list) also drops any entry
        /// whose config marks it passive. Sorting follows so learned skills come first.
        /// </summary>
        private void AddCanUseSkillList()
        {
            m_CanUseSkillList.Clear();
            AddCanUseSkillList(m_InitiativeSkillList);
            AddCanUseSkillList(m_UniqueSkillList);
            AddCanUseSkillList(m_MarrySkillList);
            AddCanUseSkillList(m_MagicPetSkillList);
            SortCanUseSkillList();
        }

        /// <summary>
        /// Stable partition: learned skills (level above 0) move to the front in their original
        /// order and the rest follow in theirs. For [A lv0, B lv2, C lv0, D lv1] the result is [B,
        /// D, A, C]. The index is decremented after RemoveAt so the element that shifted down is
        /// not skipped.
        /// </summary>
        private void SortCanUseSkillList()
        {
            mTempSkillList.Clear();
            PBSkillInfo info = null;
            for (int i = 0; i < m_CanUseSkillList.Count; i++)
            {
                info = m_CanUseSkillList[i];
                if (info == null || info.level == 0)
                {
                    continue;
                }
                mTempSkillList.Add(info);
                m_CanUseSkillList.RemoveAt(i);
                i--;
            }
            mTempSkillList.AddRange(m_CanUseSkillList);
            m_CanUseSkillList.Clear();
            m_CanUseSkillList.AddRange(mTempSkillList);
        }

        /// <summary>
        /// Adds non-null entries whose config exists and is not passive.
        /// </summary>
        private void AddCanUseSkillList(List<PBSkillInfo> list)
        {
            if (list == null)
            {
                return;
            }

            PBSkillInfo info = null;
            SkillCfgData cfgData = null;
            for (int i = 0; i < list.Count; i++)
            {
                info = list[i];
                if (info == null)
                {
                    continue;
                }

                // An unlearned skill (level 0) is looked up at level 1 so it still has config data
                // and can be listed.
                cfgData = BattleDataManager.GetInstance().GetConfigData(BattleCfgType.SkillPhrase, info.skill_secial_id, info.level == 0 ? 1 : info.level) as SkillCfgData;
                if (cfgData == null || cfgData.m_bPassive)
                {
                    continue;
                }

                m_CanUseSkillList.Add(info);
            }
        }

        /// <summary>
        /// Called when the user entity is created. If it is the entity already cached, nothing
        /// changes; otherwise the new entity gets main body 0 and the normal attack slot is
        /// refreshed.
        /// </summary>
        public void UserCreatedSuccessed()
        {
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == mUser)
            {
                return;
            }
            mUser = userEntity;
            
            AddSkillMainBody(userEntity, 0);
            FlushNormalSkill();
        }

        /// <summary>
        /// Makes sure the Normal slot holds the configured normal attack id, creating a logic if
        /// the slot is empty. A non-positive id from config leaves it alone, and the shortcut event
        /// is raised only when something changed.
        /// </summary>
        private void FlushNormalSkill()
        {
            int skillID = BattleDataManager.GetInstance().GetNormalSkillID();
            if (skillID <= 0)
            {
                return;
            }
            SingleSkillLogic singleSkill = GetSingleSkillLogic((int)EmSkillSlot.Normal);
            if (singleSkill != null && singleSkill.GetSkillID() == skillID)
            {
                return;
            }
            if (singleSkill == null)
            {
                singleSkill = new SingleSkillLogic();
                // A newly created logic is only tracked if m_SkillList exists.
                if (m_SkillList != null)
                {
                    m_SkillList.Add(singleSkill);
                }
            }
            singleSkill.MasterFlag = true;
            singleSkill.SetInfo(skillID, 1, (int)EmSkillSlot.Normal);

            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShortcutDBInitFinish);
        }

        /// <summary>
        /// Copies level, level_up_index, money_cost and item_cost from info onto the first non-null
        /// entry with the same skill id. Returns false for null arguments or no match, in which
        /// case the list is unchanged.
        /// </summary>
        public bool UpdateSkillInfo(List<PBSkillInfo> List, PBSkillInfo info)
        {
            bool isUpdate = false;
            if (List == null || info == null)
            {
                return false;
            }

            for (int i = 0; i < List.Count; i++)
            {
                if (List[i] == null)
                {
                    continue;
                }

                if (List[i].skill_secial_id == info.skill_secial_id)
                {
                    List[i].level = info.level;
                    List[i].level_up_index = info.level_up_index;
                    List[i].money_cost = info.money_cost;
                    List[i].item_cost = info.item_cost;
                    isUpdate = true;
                    break;
                }
            }

            return isUpdate;
        }

        /// <summary>
        /// A level-up response names one skill without its category, so it is applied to every list
        /// and only the list holding that id changes. Listeners get the response with GESkillUp,
        /// then slots and upgrade hints are refreshed.
        /// </summary>
        public void UpSkillLevel(PBMsgSkillLvUpResponse response)
        {
            if (response==null) return;
            
            UpdateSkillInfo(m_InitiativeSkillList, response.info);
            UpdateSkillInfo(m_PassiviteSkillList, response.info);
            UpdateSkillInfo(m_UniqueSkillList, response.info);
            UpdateSkillInfo(m_MarrySkillList, response.info);
            UpdateSkillInfo(m_MagicPetSkillList, response.info);

            ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESkillUp);
            if (clientEvent != null)
            {
                clientEvent.AddParameter(response);
            }
            FlushPlayerSkillList();
            CheckIfHasSkillCanLevelUp();
        }

        /// <summary>
        /// Replaces all slot assignments with the response's non-null entries, then rebuilds the
        /// slots before raising GESkillEquip.
        /// </summary>
        public void SkillEquip(PBMsgSkillEquipResponse response)
        {
            if (response == null) return;
            
            m_SkillEquipList.Clear();
            for (int i = 0; i < response.equips.Count; i++)
            {
                if (response.equips[i] == null)
                {
                    continue;
                }

                m_SkillEquipList.Add(response.equips[i]);
            }
            FlushPlayerSkillList();
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESkillEquip);
        }

        /// <summary>
        /// 添加技能角色
        /// </summary>
        /// <param name="charEntity">角色</param>
        /// <param name="index">0玩家或者宠物 1普通怪物或者Boss  2副本Boss</param>
        public void AddSkillMainBody(CharacterEntity charEntity, int entityIndex)
        {
            // The index must fall inside mUseSkillMainBody, which has two entries, so only 0 and 1
            // are accepted. Registering the same character again keeps the existing main body with
            // its stage, auto and buffered-slot state; a different character gets a fresh one. For
            // the user, the auto-repeat slot starts as the Normal attack.
            if (charEntity == null || mUseSkillMainBody == null || entityIndex < 0 || entityIndex >= mUseSkillMainBody.Length)
            {
                return;
            }

            UseSkillMainBody mainBody = mUseSkillMainBody[entityIndex];
            if (mainBody != null && mainBody.mCharacter == charEntity)
            {
                return;
            }

            mainBody = new UseSkillMainBody(charEntity, entityIndex);
            mUseSkillMainBody[entityIndex] = mainBody;
            if (charEntity.IsUser())
            {
                mainBody.m_nAutoSkillSlot = (int)EmSkillSlot.Normal;
            }
        }

        public void RemoveSkillMainBody(int entityIndex)
        {
            // Clears the slot so UseSkill with that index does nothing; out-of-range indexes are
            // ignored.
            if (mUseSkillMainBody == null || entityIndex < 0 || entityIndex >= mUseSkillMainBody.Length)
            {
                return;
            }
            mUseSkillMainBody[entityIndex] = null;
        }

        public UseSkillMainBody GetUseSkillMainBody(int entityIndex)
        {
            // Returns null for an index outside the array or for an unregistered slot.
            if (mUseSkillMainBody == null)
            {
                return null;
            }

            if (entityIndex < 0 || entityIndex >= mUseSkillMainBody.Length)
            {
                return null;
            }

            return mUseSkillMainBody[entityIndex];
        }

        public bool UseSkill(int slot, int entityIndex = 0, PetAttackAI petAttackAI = null)
        {
            // Watching a battle blocks every cast and reports failure.
            if(Singleton<DungeonManager>.GetInstance().IsWatchBattle())//观战不能使用技能
            { 
                return false;
            }
            // Sets mCurrentMainBody for this call. When there is none, or the caster is blocked by
            // a special battle status, true is returned, so OnUserActionEnd clears its buffered
            // press in those cases.
            GetSkillMainBody(entityIndex);
            if (mCurrentMainBody == null)
            {
                return true;
            }

            mCurrentUser = mCurrentMainBody.mCharacter;
            if (mCurrentUser == null || mCurrentUser.CannotUseSkillForSpecialBattleStatusCause())
            {
                return true;
            }

            // A slot with no logic or an unmastered skill fails without touching any state.
            SingleSkillLogic singleSkill = GetSingleSkillLogic(slot);
            if (singleSkill == null || !singleSkill.MasterFlag)
            {
                return false;
            }
            // Any interaction the caster was doing is cancelled before the readiness checks.
            Singleton<CInteractionManager>.GetInstance().CancelInteractionAndNoticeServer(mCurrentUser);

            // While the caster cannot act or its client lockout runs, the press is buffered as the
            // wanted slot unless the skill itself is on cooldown; OnUserActionEnd replays it when
            // the player's timers run out.
            if (!mCurrentUser.IfPlayerCanUserSkill() || IfHasClientCDTime((int)singleSkill.UserEntity))
            {
                if (!singleSkill.IsCD())
                {
                    mCurrentMainBody.m_nWantUseSkillSlot = slot;
                }

                return false;
            }
            // A skill with zero stages cannot be cast.
            int skillStageNum = singleSkill.GetSkillStageNum();
            if (skillStageNum == 0)
            {
                return false;
            }
            // The stage is chosen before the checks because readiness, aim and targets all read
            // m_nCurSkillStage; a failure reverts it through RevertLastUseSkillInfo.
            ComputeSkillStage(slot, skillStageNum);

            m_TempPetAttackAI = petAttackAI;
            // The saved selection is reset so RevertOldTarget only restores a selection that
            // ForceSelectionSelf changed during this cast.
            ResetTargetSlot();
            bool bResult = JudgeSkillIfCanUse(singleSkill);
            if (!bResult || !TryUseSkill(singleSkill))
            {
                //技能使用失败,技能进度回撤
                mCurrentMainBody.RevertLastUseSkillInfo();
                bResult = false;
            }
            // Runs on success and on failure so a temporary self-selection does not outlive the
            // cast.
            RevertOldTarget();
            m_TempPetAttackAI = null;
            return bResult;
        }

        private void GetSkillMainBody(int entityIndex)
        {
            // mCurrentMainBody is cleared first, so a bad index leaves it null rather than holding
            // the body from an earlier call.
            mCurrentMainBody = null;
            if (mUseSkillMainBody == null)
            {
                return;
            }

            if (entityIndex < 0 || entityIndex >= mUseSkillMainBody.Length)
            {
                return;
            }

            mCurrentMainBody = mUseSkillMainBody[entityIndex];
        }

        /// <summary>
        /// Stops auto-repeat and drops any buffered press for that caster; used when a target is
        /// out of range, so the caster approaches instead of retrying.
        /// </summary>
        public void CancelUseSkill(int entityIndex = 0)
        {
            if (mUseSkillMainBody == null)
            {
                return;
            }

            if (entityIndex < 0 || entityIndex >= mUseSkillMainBody.Length)
            {
                return;
            }
            UseSkillMainBody mainBody = mUseSkillMainBody[entityIndex];
            if (mainBody != null)
            {
                mainBody.m_bAutoState = false;
                mainBody.m_nWantUseSkillSlot = -1;
            }
        }

        public void CancelAllUseSkill()
        {
            // Resets every character to standing, flushes pending action reports and stops the AI
            // controller.
            CancelAllEntitiesAnimation();
            Singleton<ActionReportManager>.GetInstance().DoAllActionReport();
            AIController.GetInstance().Stop();
        }

        //剧情结束可能有些技能,特别是武侠技能的流程没有被走完,
        //那么在剧情结束时强行走一个骨骼的动画结束
        public void DoSomethingAfterStory()
        {
            // Unlike CancelAllUseSkill, the AI controller keeps running here.
            CancelAllEntitiesAnimation();
            Singleton<ActionReportManager>.GetInstance().DoAllActionReport();
        }

        private void CancelAllEntitiesAnimation()
        {
            // For each character entity: stop the current animation, play Stand, switch static
            // effects back on, and replay weapon particles and mount static effects where present.
            // Other entity kinds are skipped.
            EntityCL[] entityList = Singleton<EntityManager>.GetInstance().entityList;
            if (entityList == null)
            {
                return;
            }

            ExStaticWeapon staticWeapon = null;
            MountEntity mountEntity = null;
            CharacterEntity cEntity = null;
            for (int i = 0; i < entityList.Length; i++)
            {
                cEntity = entityList[i] as CharacterEntity;
                if (cEntity == null)
                {
                    continue;
                }

                cEntity.SetCurAnimationStop();
                cEntity.SetAnimation(TAnimStateStateId.Stand, WrapMode.Default, EAnimCrossFadeType.Default, false);
                cEntity.SwitchStaticFxs(true);
                staticWeapon = cEntity.GetWeapon();
                if (staticWeapon != null)
                {
                    staticWeapon.RePlayStaticWeaponParticles();
                }

                mountEntity = cEntity.GetMountEntity();
                if (mountEntity != null)
                {
                    mountEntity.ResetStaticFX();
                }
            }
        }

        public void Update()
        {
            // Per-frame tick: skill timers first, then common cooldowns, then client lockouts; the
            // last two may fire a buffered cast through OnUserActionEnd.
            SingleSkillsUpdate();
            CommonCDUpdate();
            ClientCDTimeUpdate();
        }

        /// <summary>
        /// 判断玩家、宠物等实体是否有客户端CD时间限制
        /// </summary>
        /// <param name="entityIndex">玩家0</param>
        public bool IfHasClientCDTime(int entityIndex)
        {
            // C_SKILL_SLOT_CNT / 2 is 2, so only indexes 0 and 1 are checked, matching the length
            // of m_fClientCDTime; other indexes report no lockout.
            if (entityIndex < 0 || entityIndex >= C_SKILL_SLOT_CNT / 2)
            {
                return false;
            }

            return m_fClientCDTime[entityIndex] > 0;
        }

        public static bool IfSingleSkillReady(UseSkillMainBody skillMainBody, SingleSkillLogic singleSkill)
        {
            // A skill is ready only when the caster's common cooldown has expired, the skill is
            // mastered and off its own cooldown, its cost is affordable and it may be used on the
            // current map; checks stop at the first failure.
            if (skillMainBody == null || skillMainBody.m_fCommonCDTime > 0)
            {
                return false;
            }

            if (singleSkill == null || singleSkill.IsCD() || !singleSkill.MasterFlag)
            {
                return false;
            }

            if (!singleSkill.IfCostEnough())
            {
                return false;
            }
            if (!singleSkill.CanUseInMap())
            {
                return false;
            }
            return true;
        }

        public SingleSkillLogic GetSingleSkillLogic(int skillSlot)
        {
            // Returns the first logic whose slot equals skillSlot, or null.
            if (m_SkillList == null)
            {
                return null;
            }

            for (int i = 0; i < m_SkillList.Count; i++)
            {
                if (skillSlot == m_SkillList[i].GetSlot())
                {
                    return m_SkillList[i];
                }
            }

            return null;
        }

        public void RemoveSingleSkillLogic(int skillSlot)
        {
            if (m_SkillList == null)
            {
                return;
            }

            // Removes every logic in that slot, walking backwards so removals don't shift
            // unvisited items.
            for (int i = m_SkillList.Count - 1; i >= 0; i--)
            {
                if (skillSlot == m_SkillList[i].GetSlot())
                {
                    m_SkillList.Remove(m_SkillList[i]);
                }
            }
        }

        public SingleSkillLogic GetSingleSkillLogicBySkillID(int skillID)
        {
            // Returns the first logic with that skill id, or null; player and pet logics share
            // this search.
            if (m_SkillList == null)
            {
                return null;
            }

            for (int i = 0; i < m_SkillList.Count; i++)
            {
                if (skillID == m_SkillList[i].GetSkillID())
                {
                    return m_SkillList[i];
                }
            }

            return null;
        }

        public void FlushSingleSkillCDInfo(int skillID, float cdTime, float maxTime)
        {
            // Applies a server cooldown to the skill. If its caster's buffered press was for this
            // skill's slot, the press is dropped since the skill cannot fire now. The caster's
            // EmUseSkillEntity value doubles as the main body index.
            SingleSkillLogic singleSkill = GetSingleSkillLogicBySkillID(skillID);
            if (singleSkill == null)
            {
                return;
            }
            singleSkill.SetCDTimeByServe(cdTime, maxTime);
            if (mUseSkillMainBody == null || singleSkill.UserEntity >= EmUseSkillEntity.Max)
            {
                return;
            }

            UseSkillMainBody useSkillMainBody = mUseSkillMainBody[(int)singleSkill.UserEntity];
            if (useSkillMainBody == null || useSkillMainBody.m_nWantUseSkillSlot != singleSkill.GetSlot())
            {
                return;
            }

            useSkillMainBody.m_nWantUseSkillSlot = -1;
        }


        /// <summary>
        /// 刷新公共CD的信息
        /// </summary>
        /// <param name="entityType"></param>
        /// <param name="commonCD"></param>
        public void FlushSkillCommonCD(int entityType, float commonCD)
        {
            // Sets the server-given common cooldown for one caster; CommonCDUpdate counts it down
            // and IfSingleSkillReady blocks every skill of that caster while it is above 0.
            if (mUseSkillMainBody == null || entityType < 0 || entityType >= mUseSkillMainBody.Length)
            {
                return;
            }

            UseSkillMainBody mainBody = mUseSkillMainBody[entityType];
            if (mainBody == null)
            {
                return;
            }
            mainBody.m_fCommonCDTime = commonCD;
        }

        #endregion

        /// <summary>
        /// 获取已经学过的技能的数量
        /// </summary>
        /// <returns></returns>
        public int GetLearnSkillCnt()
        {
            // Counts usable skills with a level above 0; skills outside m_CanUseSkillList, such as
            // the passive list, are not counted.
            int cnt = 0;
            PBSkillInfo info = null;
            for (int i = 0; i < m_CanUseSkillList.Count; i++)
            {
                info = m_CanUseSkillList[i];
                if (info == null || info.level == 0)
                {
                    continue;
                }

                cnt++;
            }

            return cnt;
        }

        private void FlushPlayerSkillList()
        {
            // Rebuilds the player's slot logics from m_CanUseSkillList, assigns slots and adds the
            // normal attack and the magic pet skill. Only if something changed are existing pet
            // logics kept and the new list swapped into m_SkillList; if nothing changed but skills
            // were just learned, only the shortcut event is raised.
            List<SingleSkillLogic> playerSkilList = new List<SingleSkillLogic>();
            int newLearnSkillCnt = 0;
            int totalSkillCnt = GetLearnSkillCnt();
            bool needAddNew = GeneratePlayerSkillList(ref playerSkilList, totalSkillCnt, out newLearnSkillCnt);
            bool needUpdatePlayerSkillSlot = UpdatePlayerSkillSlotInfo(playerSkilList, totalSkillCnt);
            bool addNormalSlot = AddNormalSkill(playerSkilList);

            // The first magic pet skill reuses its existing logic by id, replacing a matching
            // entry or being appended, and is included only if such a logic already exists.
            // Without magic pet skills, the MagicWeapon slot is removed from the live list.
            if (m_MagicPetSkillList != null && m_MagicPetSkillList.Count > 0 && m_MagicPetSkillList[0] != null)
            {
                SingleSkillLogic magicPetSkillLogic = GetSingleSkillLogicBySkillID(m_MagicPetSkillList[0].skill_secial_id);
                if (magicPetSkillLogic != null)
                {
                    bool isExist = false;
                    for (int i = 0; i < playerSkilList.Count; i++)
                    {
                        if (playerSkilList[i] == null)
                        {
                            continue;
                        }
                        if (playerSkilList[i].GetSkillID() == magicPetSkillLogic.GetSkillID())
                        {
                            playerSkilList[i] = magicPetSkillLogic;
                            isExist = true;
                            break;
                        }
                    }

                    if (!isExist)
                    {
                        playerSkilList.Add(magicPetSkillLogic);
                    }
                }
                
                // Auto-battle entries are rebuilt here from the current m_SkillList, and again
                // below if the list gets swapped.
                InitAutoUseSkillStrageryData(); 
            }
            else
            {
                EmSkillSlot slot = EmSkillSlot.MagicWeapon;
                RemoveSingleSkillLogic((int)slot);
                InitAutoUseSkillStrageryData();
            }
            
            PreLoadResources.GetInstance().PreLoadSkillExpressionResources();
            // AddSkillList copies BattlePet logics from the old list so pet slots survive the
            // swap; cost status and auto-battle data are refreshed for the new list.
            if (needAddNew || needUpdatePlayerSkillSlot || addNormalSlot)
            {
                AddSkillList(playerSkilList,EmUseSkillEntity.BattlePet);
                m_SkillList = playerSkilList;
                FlushPlayerSkillCostIfEnough();
                InitAutoUseSkillStrageryData();
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShortcutDBInitFinish);
            }
            else if (newLearnSkillCnt > 0)
            {
                Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShortcutDBInitFinish);
            }
        }

        private int GetPlayerSlot(int skillID)
        {
            // Returns the slot index from the server equip list for this skill id, or
            // EmSkillSlot.Max when it is unequipped.
            PBSkillEquip equip = null;
            for (int i = 0; i < m_SkillEquipList.Count; i++)
            {
                equip = m_SkillEquipList[i];
                if (equip == null || equip.skill_secial_id != skillID)
                {
                    continue;
                }
                return equip.slot_idx;
            }

            return (int)EmSkillSlot.Max;
        }

        private bool GeneratePlayerSkillList(ref List<SingleSkillLogic> playerList, int totalSkillCnt, out int newLearnSkillCnt)
        {
            // Walks m_CanUseSkillList, learned first, building player logics and reusing existing
            // ones by id. With fewer than C_SKILL_SLOT_CNT learned skills, unlearned ones are
            // included too until 4 entries exist: 2 learned out of 6 usable yields the 2 learned
            // plus the first 2 unlearned. With 4 or more learned, only learned ones are taken and
            // the counter does not advance, so there is no cap. Returns whether any logic was
            // newly created.
            if (playerList == null)
            {
                playerList = new List<SingleSkillLogic>();
            }

            int skillID = 0;
            int level = 0;
            int slot = 0;
            bool isExist = true;
            bool needAddNew = false;
            PBSkillInfo canUseSkill = null;
            SingleSkillLogic singleSkill = null;
            bool needFillSkillSlot = totalSkillCnt < C_SKILL_SLOT_CNT;
            newLearnSkillCnt = 0;
            for (int i = 0; i < m_CanUseSkillList.Count && slot < C_SKILL_SLOT_CNT; i++)
            {
                canUseSkill = m_CanUseSkillList[i];
                if (canUseSkill == null)
                {
                    continue;
                }
                if (!needFillSkillSlot && canUseSkill.level == 0)
                {
                    continue;
                }


                isExist = true;
                skillID = canUseSkill.skill_secial_id;
                // Unlearned skills are set up at level 1 for config lookup, while ActualLevel
                // keeps the real 0.
                level = canUseSkill.level > 0 ? canUseSkill.level : 1;

                singleSkill = GetSingleSkillLogicBySkillID(skillID);
                if (singleSkill == null)
                {
                    singleSkill = new SingleSkillLogic();
                    needAddNew = true;
                    isExist = false;
                }

                // New logics start in slot Max (unassigned); UpdatePlayerSkillSlotInfo places them
                // afterwards.
                singleSkill.SetInfo(skillID, level, isExist ? singleSkill.GetSlot() : (int)EmSkillSlot.Max);
                singleSkill.ActualLevel = canUseSkill.level;
                // An existing logic that was not mastered but now has a level counts as just
                // learned.
                if (isExist && !singleSkill.MasterFlag)
                {
                    singleSkill.JustLearnFlag = canUseSkill.level > 0;
                    if (singleSkill.JustLearnFlag)
                    {
                        newLearnSkillCnt++;
                    }
                }

                singleSkill.MasterFlag = canUseSkill.level > 0;

                if (needFillSkillSlot)
                {
                    slot++;
                }

                playerList.Add(singleSkill);
            }

            return needAddNew;
        }

        private bool UpdatePlayerSkillSlotInfo(List<SingleSkillLogic> playerList, int totalSkillCnt)
        {
            // Moves each logic to its equipped slot, or Max if unequipped. When fewer than 4
            // skills are learned, entries at index totalSkillCnt and above (the unlearned fillers)
            // go to consecutive slots after Attack: with 2 learned, index 2 goes to Attack + 2 and
            // index 3 to Attack + 3. Returns true if any slot changed.
            if (playerList == null)
            {
                return false;
            }

            bool needUpdatePlayerSkillSlot = false;
            int playerSlot = 0;
            SingleSkillLogic singleSkill = null;
            for (int i = 0; i < playerList.Count; i++)
            {
                singleSkill = playerList[i];
                if (singleSkill == null)
                {
                    continue;
                }

                playerSlot = GetPlayerSlot(singleSkill.GetSkillID());
                if (totalSkillCnt < C_SKILL_SLOT_CNT && i >= totalSkillCnt)
                {
                    playerSlot = (int)EmSkillSlot.Attack + i;
                }

                if (playerSlot == singleSkill.GetSlot())
                {
                    continue;
                }

                needUpdatePlayerSkillSlot = true;
                singleSkill.SetSlot(playerSlot);
            }

            return needUpdatePlayerSkillSlot;
        }

        private bool AddNormalSkill(List<SingleSkillLogic> playerList)
        {
            // Appends the normal attack logic to the list, creating it or resetting it to the
            // configured id at level 1 in the Normal slot; returns true only when it had to
            // change. A non-positive configured id adds nothing.
            if (playerList == null)
            {
                return false;
            }

            bool needUpdatePlayerSkillSlot = false;
            int skillID = BattleDataManager.GetInstance().GetNormalSkillID();
            if (skillID <= 0)
            {
                return false;
            }
            SingleSkillLogic singleSkill = GetSingleSkillLogic((int)EmSkillSlot.Normal);
            if (singleSkill == null || singleSkill.GetSkillID() != skillID)
            {
                needUpdatePlayerSkillSlot = true;
                if (singleSkill == null)
                {
                    singleSkill = new SingleSkillLogic();
                }

                singleSkill.MasterFlag = true;
                singleSkill.SetInfo(skillID, 1, (int)EmSkillSlot.Normal);
            }
            playerList.Add(singleSkill);
            return needUpdatePlayerSkillSlot;
        }


        /// <summary>
        /// 刷新宠物可用技能列表
        /// </summary>
        public void OnFlushBattlePetSkillList(ClientEvent eve)
        {
            // Rebuilds battle pet logics when the pet list refreshes; does nothing without an
            // active pet.
            if (Singleton<PetManager>.GetInstance().m_PetActiveId == 0)
            {
                return;
            }
            List<PetManager.PetInitiativeSkill> skillList = Singleton<PetManager>.GetInstance().GetPetSkillList();
            if (skillList == null)
            {
                return;
            }
            List<SingleSkillLogic> newList = new List<SingleSkillLogic>();
            bool isExist = false;
            int skillID = 0;
            int level = 0;
            // Pet skills occupy slots from Max + 1 upward, one per list position, and the slot
            // also advances past null entries: skills at positions 0 to 2 get Max + 1, Max + 2 and
            // Max + 3.
            int slot = (int)EmSkillSlot.Max + 1;
            SingleSkillLogic singleSkill = null;
            PetManager.PetInitiativeSkill petSkill = null;
            s_nPetSkillCnt = 0;
            for (int i = 0; i < skillList.Count; i++, slot++)
            {
                petSkill = skillList[i];
                if (petSkill == null)
                {
                    continue;
                }
                skillID = petSkill.m_skill_Id;
                level = petSkill.m_level;
                singleSkill = GetSingleSkillLogicBySkillID(skillID);
                // An existing logic is reused only when id and level both match. New ones are
                // marked BattlePet and mastered, and isExist records that at least one was created
                // so costs get rechecked.
                if (singleSkill == null || singleSkill.GetSkillID() != skillID || singleSkill.GetSkillLevel() != level)
                {
                    singleSkill = new SingleSkillLogic();
                    singleSkill.UserEntity = EmUseSkillEntity.BattlePet;
                    singleSkill.MasterFlag = true;
                    isExist = true;
                }
                singleSkill.SetInfo(skillID, level, slot);
                s_nPetSkillCnt++;
                newList.Add(singleSkill);
            }

            // Player logics from the current list are carried over before the swap.
            AddSkillList(newList,EmUseSkillEntity.User);
            m_SkillList = newList;
            if (isExist)
            {
                FlushPetSkillCostIfEnough(null);
            }
        }

        private void AddSkillList(List<SingleSkillLogic> list, EmUseSkillEntity useSkillEntity)
        {
            // Appends to list every logic in the current m_SkillList owned by useSkillEntity; used
            // to carry the other caster's logics across a rebuild.
            if (list == null || m_SkillList == null)
            {
                return;
            }

            for (int i = 0; i < m_SkillList.Count; i++)
            {
                if (useSkillEntity == m_SkillList[i].UserEntity)
                {
                    list.Add(m_SkillList[i]);
                }
            }
        }

        private void InitAutoUseSkillStrageryData()
        {
            // Rebuilds the global auto-battle skill setting from scratch: one entry per non-pet
            // logic whose config auto type is not Normal, recording type, parameter and skill id.
            if (m_SkillList == null)
            {
                return;
            }
            if (xyjClient.Setting.AutoBattleSkillList == null)
            {
                xyjClient.Setting.AutoBattleSkillList = new List<GameSetting.AutoBattleSkill>();
            }
            xyjClient.Setting.AutoBattleSkillList.Clear();
            SkillCfgData skillCfgData = null;
            SingleSkillLogic singleSkill = null;
            for (int i = 0; i < m_SkillList.Count; i++)
            {
                singleSkill = m_SkillList[i];
                if (singleSkill == null || singleSkill.UserEntity == EmUseSkillEntity.BattlePet)
                {
                    continue;
                }

                skillCfgData = singleSkill.GetSkillCfgData();
                if (skillCfgData == null || skillCfgData.m_nAutoType == AutoBattleType.Normal)
                {
                    continue;
                }

                GameSetting.AutoBattleSkill auto = new GameSetting.AutoBattleSkill();
                auto.AutoType = (int)skillCfgData.m_nAutoType;
                auto.AutoParam = skillCfgData.m_nAutoParam;
                auto.SkillID = singleSkill.GetSkillID();
                xyjClient.Setting.AutoBattleSkillList.Add(auto);
            }
        }

        private void SingleSkillsUpdate()
        {
            // Ticks every non-null logic in m_SkillList.
            for (int i = 0; i < m_SkillList.Count; i++)
            {
                if (m_SkillList[i] == null)
                {
                    continue;
                }

                m_SkillList[i].Update();
            }
        }

        #region 客户端cd时间
        private void ClientCDTimeUpdate()
        {
            // Counts down each active lockout by the frame delta; when the user's entry (index 0)
            // reaches zero, a buffered or auto cast is attempted.
            for (int i = 0; i < (int)EmUseSkillEntity.Max; i++)
            {
                if (m_fClientCDTime[i] <= 0)
                {
                    continue;
                }

                m_fClientCDTime[i] -= ClientTime.GetInstance().DeltaTime;
                if (i == 0 && m_fClientCDTime[i] <= 0)
                {
                    OnUserActionEnd();
                }
            }
        }
        #endregion

        #region CD管理器
        private void CommonCDUpdate()
        {
            // Same countdown for each main body's common cooldown; only main body 0 triggers
            // OnUserActionEnd on expiry.
            if (mUseSkillMainBody == null)
            {
                return;
            }

            UseSkillMainBody skillMainBody = null;
            for (int i = 0; i < mUseSkillMainBody.Length; i++)
            {
                skillMainBody = mUseSkillMainBody[i];
                if (skillMainBody == null || skillMainBody.m_fCommonCDTime <= 0)
                {
                    continue;
                }

                skillMainBody.m_fCommonCDTime -= ClientTime.GetInstance().DeltaTime;
                if (i == 0 && skillMainBody.m_fCommonCDTime <= 0)
                {
                    OnUserActionEnd();
                }
            }
        }

        public void OnUserActionEnd()
        {
            // Acts on main body 0, the player's cast state.
            OnUserActionEnd(mUseSkillMainBody[0]);
        }

        /// <summary>
        /// 角色Selection改变时 , 就将角色自动使用技能的CD时间置成0
        /// </summary>
        public void ChangeTargetUseSkill()
        {
            // Clearing the selection first lets the cast that follows pick a fresh target.
            if (mUser != null)
            {
                mUser.Selection = (int)EntityId.ESlot_Invalidate;
            }
            OnUserActionEnd();
        }

        private void OnUserActionEnd(UseSkillMainBody skillMainBody)
        {
            // A buffered press takes priority and is cleared only if UseSkill returns true, so a
            // press that fails again stays buffered. Otherwise, in auto state with a valid auto
            // slot, the auto slot is fired.
            if (skillMainBody == null || skillMainBody.mCharacter == null)
            {
                return;
            }

            if (skillMainBody.m_nWantUseSkillSlot >= 0)
            {
                bool isUsed = UseSkill(skillMainBody.m_nWantUseSkillSlot, skillMainBody.m_nEntityIndex, null);
                if (isUsed)
                {
                    skillMainBody.m_nWantUseSkillSlot = -1;
                }
            }
            else if (skillMainBody.m_bAutoState && skillMainBody.m_nAutoSkillSlot >= 0)
            {
                UseSkill(skillMainBody.m_nAutoSkillSlot, skillMainBody.m_nEntityIndex, null);
                skillMainBody.m_nWantUseSkillSlot = -1;
            }
        }
        #endregion

        private bool JudgeSkillIfCanUse(SingleSkillLogic singleSkill)
        {
            // Combines the general readiness check with the caster's own check for the chosen
            // stage.
            if (!IfSingleSkillReady(mCurrentMainBody, singleSkill))
            {
                return false;
            }

            if (mCurrentUser == null || !mCurrentUser.JudgeSkillIfCanUse(singleSkill, mCurrentMainBody.m_nCurSkillStage))
            {
                return false;
            }

            return true;
        }

        private void DoSomethingAfterUseSkill(SingleSkillLogic singleSkill)
        {
            // Post-cast bookkeeping. Player casts stop AI movement while keeping skill use and
            // cancel quest collection, and the caster's client lockout starts. Config flags are
            // applied in order, so a skill with both stop and start auto flags ends in auto state.
            // A target-type stage cast with no selection turns auto state off.
            if (singleSkill == null||mCurrentUser ==null)
            {
                return;
            }

            if (singleSkill.UserEntity == EmUseSkillEntity.User)
            {
                AIController.GetInstance().StopButUseSkill();
                Singleton<QuestMgrEx>.GetInstance().InitiativeCancelCollection();
            }

            StartClientCDTime((int)singleSkill.UserEntity);
            SkillCfgData cfgData = singleSkill.GetSkillCfgData();
            if (cfgData == null)
            {
                return;
            }
            if (cfgData.m_bAutoSkill)
            {
                mCurrentMainBody.m_nAutoSkillSlot = singleSkill.GetSlot();
            }

            if (cfgData.m_bStopAutoState)
            {
                mCurrentMainBody.m_bAutoState = false;
            }

            if (cfgData.m_bStartAutoState)
            {
                mCurrentMainBody.m_bAutoState = true;
            }

            TTargetType targetType = singleSkill.GetTargetType(mCurrentMainBody.m_nCurSkillStage);
            if (targetType == TTargetType.Target && mCurrentUser.Selection == (int)EntityId.ESlot_Invalidate)
            {
                mCurrentMainBody.m_bAutoState = false;
            }
        }

        private bool TryUseSkill(SingleSkillLogic singleSkill)
        {
            // Order matters: the caster's position is sent, the aim point and selection are set,
            // then targets are gathered from that selection. Request, bookkeeping and the local
            // effect follow only after all checks pass.
            if (mCurrentUser == null || singleSkill == null || mCurrentMainBody == null)
            {
                return false;
            }

            mCurrentUser.SendUseSkillPos();
            bool bResult = SetMousePosition(singleSkill);
            // Auto state needs a selection to keep firing, so it is turned off when aiming left
            // none.
            if (mCurrentMainBody.m_bAutoState && mCurrentUser.Selection == (int)EntityId.ESlot_Invalidate)
            {
                mCurrentMainBody.m_bAutoState = false;
            }
            if (!bResult)
            {
                return false;
            }

            bResult = ComputeTargets(singleSkill);
            // A cast with no targets still goes out when OpenNoTargetUseSkill is set.
            if (!bResult && !xyjClient.Setting.OpenNoTargetUseSkill)
            {
                return false;
            }

            SendFightRequest(singleSkill);
            DoSomethingAfterUseSkill(singleSkill);
            ShowExpression(mCurrentUser, singleSkill);
            return true;
        }

        private void ShowExpression(CharacterEntity chartacter,SingleSkillLogic singleSkill)
        {
            // Plays the stage's effect locally, before the server replies, and only when the
            // caster occupies the user slot.
            if (chartacter == null || chartacter.GetSlot() != (int)EntityId.ESlot_User || singleSkill == null || mCurrentMainBody == null)
            {
                return;
            }

            SkillUnitData unitData = singleSkill.GetSkillUnitData(mCurrentMainBody.m_nCurSkillStage);
            if (unitData == null || unitData.m_ExpressionData == null)
            {
                return;
            }
            SkillExpression expression = unitData.m_ExpressionData;
            if (chartacter.IfHardStraightOver() && !chartacter.CurAnimationIsBrk())
            {
                chartacter.SetCurAnimationStop();
            }

            chartacter.ShowSkillEffect(expression, chartacter.Selection);
            chartacter.SetHardStraight(unitData.m_fHardStraight);
            chartacter.AttackWalkFront(expression);
            // The skill unit id and target slots are recorded so IfPreShowExpression can tell
            // which slots already saw this effect.
            m_nPreShowExpressionSkillLogicId = unitData.m_nID;
            mPreShowExpressionTargetSlots.Clear();
            // Bullets are spawned now only for non-chain projectiles with no delay; otherwise the
            // slot list is cleared, so no slot is recorded as pre-shown.
            if (expression.m_ProjectileMode!=Common.ESpellMode.Chain && unitData.m_fDelay <= 0)
            {
                chartacter.GenerateBullets(expression, mTargetSlotList, 0, true, false);
            }
            else
            {
                mTargetSlotList.Clear();
            }
            mPreShowExpressionTargetSlots.AddRange(mTargetSlotList);
        }
        public static bool IfPreShowExpression(byte slot)
        {
            // True when the slot was a target of the last locally pre-shown skill.
            if (mPreShowExpressionTargetSlots.Contains(slot))
            {
                return true;
            }
            return false;
        }

        private bool SetMousePosition(SingleSkillLogic singleSkill)
        {
            // Sets the caster's aim point for the current stage by target type and returns false
            // to abort the cast. Self aims at the caster and selects it. Other types without their
            // own case aim max range straight ahead.
            if (singleSkill == null || mCurrentUser == null || mCurrentMainBody == null)
            {
                return false;
            }
            SkillUnitData unitData = singleSkill.GetSkillUnitData(mCurrentMainBody.m_nCurSkillStage);
            if (unitData == null)
            {
                return false;
            }

            TTargetType targetType = singleSkill.GetTargetType(mCurrentMainBody.m_nCurSkillStage);
            switch (targetType)
            {
                case TTargetType.Self:
                    ForceSelectionSelf();
                    Vector3 pos = mCurrentUser.GetPosition();
                    mCurrentUser.SetMousePos(pos.x, pos.y, pos.z);
                    break;
                case TTargetType.MouseDir:
                    Vector3 dir = Vector3.zero;
                    // In auto battle the nearest attackable entity within 25 units becomes the
                    // selection and the aim point; with none nearby, or in manual play, aim goes
                    // along facing at max range through GetFinalPos.
                    if (AutoBattleManager.IsAutoBattle)
                    {
                        // 自动战斗中特殊处理(不缺人物朝向)
                        CharacterEntity target = AttackModeManager.GetNearestCanAttackEntity(mCurrentUser, (TAttactMode)mUser.GetAttackMode(), (TAttactTargetType)mUser.GetAttackTargetType(), 25.0f);
                        mCurrentUser.Selection = target != null ? target.GetSlot() : (byte)EntityId.ESlot_Invalidate;
                        if (target != null)
                        {	// 范围内有可攻击的敌人时，根据位置寻找最合法的下一个目标
                            // Out of range: ValidRange has started an approach, so the cast is
                            // dropped and auto state and the buffered press are cleared.
                            if (!ValidRange(singleSkill.GetSlot(), unitData.m_fMaxRange, target))
                            {
                                CancelUseSkill(mCurrentMainBody.m_nEntityIndex);
                                return false;
                            }
                            dir = target.GetPosition();
                        }
                        else
                        {	// 范围内没有可攻击的敌人时，根据朝向寻找
                            dir = Singleton<SimpleWorld>.GetInstance().GetFinalPos(mCurrentUser.GetPosition(), mCurrentUser.GetPosInstance().GetTransform().forward, unitData.m_fMaxRange, 0.5f);
                        }
                    }
                    else
                    {	// 手动战斗中，根据朝向查找
                        dir = Singleton<SimpleWorld>.GetInstance().GetFinalPos(mCurrentUser.GetPosition(), mCurrentUser.GetPosInstance().GetTransform().forward, unitData.m_fMaxRange, 0.5f);
                    }
                    mCurrentUser.SetMousePos(dir.x, dir.y, dir.z);
                    break;
                case TTargetType.Target:
                    // A dead selection is cleared before GetValidTarget so a new target gets
                    // picked.
                    CharacterEntity target1 = Singleton<EntityManager>.GetInstance().GetEntity(mCurrentUser.Selection) as CharacterEntity;
                    if (target1 != null && target1.EntityIsDead())
                    {
                        mCurrentUser.Selection = (int)EntityId.ESlot_Invalidate;
                    }
                    target1 = GetValidTarget(unitData, mCurrentUser.Selection);
                    // No target aborts unless no-target casting is allowed; ValidRange treats a
                    // null target as in range.
                    if (target1 == null && !xyjClient.Setting.OpenNoTargetUseSkill)
                    {
                        return false;
                    }
                    if (!ValidRange(singleSkill.GetSlot(), unitData.m_fMaxRange, target1))
                    {
                        CancelUseSkill(mCurrentMainBody.m_nEntityIndex);
                        return false;
                    }
                    Vector3 pos1;
                    if (target1 == null)
                    {
                        // For a caster at (0,0,0) facing +Z with max range 8, the aim point is
                        // (0,0,8).
                        pos1 = mCurrentUser.GetPosition() + mCurrentUser.GetPosInstance().GetTransform().forward * unitData.m_fMaxRange;
                    }
                    else
                    {
                        // The height difference is dropped so the aim point stays level with the
                        // caster, max range away in the target's direction.
                        Vector3 dirToTarget = target1.GetPosition() - mCurrentUser.GetPosition();
                        dirToTarget.y = 0;
                        dirToTarget = dirToTarget.normalized;
                        pos1 = mCurrentUser.GetPosition() + dirToTarget * unitData.m_fMaxRange;
                    }
                    mCurrentUser.SetMousePos(pos1.x, pos1.y, pos1.z);
                    break;
                default:
                {
                    Vector3 forward = mCurrentUser.GetPosition() + mCurrentUser.GetPosInstance().GetTransform().forward * unitData.m_fMaxRange;
                    mCurrentUser.SetMousePos(forward.x, forward.y, forward.z);
                    break;
                }
            }
            return true;
        }

        private bool ComputeTargets(SingleSkillLogic singleSkill)
        {
            // Refills the shared target sets for the current stage. A null skill or missing select
            // data counts as success with no targets.
            mTargetIDSet.Clear();
            mTargetSlotList.Clear();

            if (singleSkill == null)
            {
                return true;
            }
            SkillTargetSelectData targetSelectData = singleSkill.GetTargetSelectData(mCurrentMainBody.m_nCurSkillStage);
            if (targetSelectData == null)
            {
                return true;
            }
            TTargetType targetType = singleSkill.GetTargetType(mCurrentMainBody.m_nCurSkillStage);
            // Rectangle-center areas scan all entities, up to 10, falling back to the selected
            // target if none fit; other area types use the selection, and only for Target-type
            // stages.
            if (targetSelectData.m_AoeType == TAreaType.TAreaType_RECT_C)
            {
                GetValidTargetList(ref mTargetIDSet, ref mTargetSlotList, targetSelectData);
                if (mTargetIDSet.Count == 0)
                {
                    AddTarget(targetType, ref mTargetIDSet, ref mTargetSlotList);
                }
            }
            else
            {
                AddTarget(targetType, ref mTargetIDSet, ref mTargetSlotList);
            }

            if (TTargetType.Self == targetType && mTargetIDSet.Count == 0)
            {
                // Only the caster's id is added; mTargetSlotList stays empty, so no bullet is
                // spawned toward self.
                mTargetIDSet.Add(mCurrentUser.GetDatasetId());
            }

            // Fails only when a type other than MouseDir or MousePos ends up with no targets.
            if (TTargetType.MouseDir != targetType && TTargetType.MousePos != targetType && mTargetIDSet.Count == 0)
            {
                return false;
            }
            return true;
        }

        private void SendFightRequest(SingleSkillLogic singleSkill)
        {
            // Converts the aim point to server coordinates and picks the request by caster: the
            // MagicWeapon slot sends no skill id or stage, a pet caster uses the pet request, and
            // everything else the player request.
            if (singleSkill == null || mTargetIDSet == null || mCurrentUser == null)
            {
                return;
            }

            Vector3 pos = mCurrentUser.GetMousePos();
            int x = 0;
            int y = 0;
            int z = 0;
            GameClient.ClientPosToServerPos(pos.x, pos.y, pos.z, ref x, ref y, ref z);
            if (singleSkill.GetSlot() == (int)EmSkillSlot.MagicWeapon)
            {
                MsgBattle.SendMagicWeaponFightRequest(mTargetIDSet.ToArray(), 1, x, y, z);
            }
            else if(mCurrentUser.IsPet())
            {
                MsgBattle.SendPetFightRequest(singleSkill.GetSkillID(), mCurrentMainBody.m_nCurSkillStage, mTargetIDSet.ToArray(), 1, x, y, z);
            }
            else
            { 
                MsgBattle.SendPlayerFightRequest(singleSkill.GetSkillID(), mCurrentMainBody.m_nCurSkillStage, mTargetIDSet.ToArray(), 1, x, y, z);
            }
        }

        private CharacterEntity GetValidTarget(SkillUnitData unitData, byte slot)
        {
            // Chooses the target for a stage and updates the caster's selection. The main city
            // scene yields no target, and a Self-type stage selects and returns the caster.
            if (unitData == null || mCurrentUser == null || mUser == null)
            {
                return null;
            }

            PBEScenePlayType scenePlayType = Singleton<CMapManager>.GetInstance().CurScenePlayType;
            if (scenePlayType == PBEScenePlayType.eSPT_MainCity)
            {
                return null;
            }

            SkillTargetSelectData targetSelectData = unitData.GetTargetSelectData();
            if (targetSelectData == null)
            {
                return null;
            }
            TTargetType targetType = targetSelectData.m_TargetType;
            TSkillType skillType = targetSelectData.m_SkillType;
            CharacterEntity entity = Singleton<EntityManager>.GetInstance().GetEntity(slot) as CharacterEntity;

            switch (targetType)
            {
                case TTargetType.Self:
                    ForceSelectionSelf();
                    return mCurrentUser;
                case TTargetType.Target:
                    {
                        // Curative skills fall back to the caster when the selection is missing or
                        // not friendly.
                        if (skillType == TSkillType.Curative)
                        {
                            if (entity == null)
                            {
                                mCurrentUser.Selection = mCurrentUser.GetSlot();
                                return mCurrentUser;
                            }

                            if (IsFriend(mCurrentUser, entity) == EmFriendShipType.EmFriendly)
                            {
                                return entity;
                            }
                            else
                            {
                                ForceSelectionSelf();
                                return mCurrentUser;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }

            TAttactTargetType attackTargetType = (TAttactTargetType)mUser.GetAttackTargetType();
            if (entity != null)
            {
                // Explains why the selected entity can't be attacked when prompts are on; an
                // unattackable entity is then dropped.
                PromptTargetBySpecialBattleStatus(mUser, entity, attackTargetType);
                bool canBeAttacked = AttackModeManager.EntityCanBeAttacked(mUser, entity);
                if (!canBeAttacked)
                {
                    entity = null;
                }
                else
                {
                    // Auto battle and pet casts keep an attackable selection without a distance
                    // test.
                    if (AutoBattleManager.IsAutoBattle ||mCurrentUser.IsPet())
                    {
                        return entity;
                    }

                    // A manual player cast keeps the selection only within DistanceForce, or 10
                    // when settings are null.
                    float distance = BattleAsset.GetDistanceProx(mCurrentUser,entity);
                    float optDis = 10;
                    if (xyjClient.Setting != null)
                    {
                        optDis = xyjClient.Setting.DistanceForce;
                    }

                    if (distance <= optDis)
                    {
                        mCurrentUser.Selection = entity.GetSlot();
                        return entity;
                    }
                }
            }

            // Failing that, the nearest attackable entity within FindDistance is selected, or the
            // selection becomes invalid and the no-target prompt may show.
            entity = AttackModeManager.GetNearestCanAttackEntity(mCurrentUser, (TAttactMode)mUser.GetAttackMode(), attackTargetType, xyjClient.Setting.FindDistance);
            mCurrentUser.Selection = entity != null ? entity.GetSlot() : (byte)EntityId.ESlot_Invalidate;
            PromptFindNoTarget(attackTargetType);
            return entity;
        }

        private void PromptTargetBySpecialBattleStatus(CharacterEntity attacker, CharacterEntity target, TAttactTargetType attackTargetType)
        {
            // Shows at most one reason a target can't be attacked, checked in order: boss
            // restriction, then, outside monster attack mode, novice protection, attacker or
            // target in a safe map, and PvP restrictions. Pets are resolved to their owning
            // players, and friendly targets get no message.
            if (attacker == null || target == null || !NeedPromptUseSkillFailCause)
            {
                return;
            }

            attacker = AttackModeManager.GetPlayerEntity(attacker);
            if (!attacker.CanAttackBoss() && AttackModeManager.IsBoss(target))
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CANNOT_ATTACK_BOSS");
                return;
            }

            if (TAttactTargetType.AttactMonster == attackTargetType)
            {
                return;
            }

            target = AttackModeManager.GetPlayerEntity(target);
            if (attacker == null || target == null)
            {
                return;
            }

            EmFriendShipType type = IsFriend(attacker, target);
            //如果是友方，肯定不能打了，没必要报错
            if (type == EmFriendShipType.EmFriendly)
            {
                return;
            }

            if (target.IsNoviceProtectionStatus())
            {
                // The novice protection level from settings fills the message text.
                string[] param = new string[]{xyjClient.Setting.NoviceProtectionLevel.ToString()};
                string txt = Singleton<StrMgrEx>.GetInstance().GetStr("NOVICE_PROTECTION_TARGET", param);
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowClauseText(txt, string.Empty);
                return;
            }

            if (attacker.IsInSafeMap())
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("SELF_IN_SAFE_PLACE");
                return;
            }

            if (target.IsInSafeMap())
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("TARGET_IN_SAFE_PLACE");
                return;
            }

            if (!attacker.CanAttackPlayer())
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("CANNOT_ATTACK_PLAYER");
                return;
            }

            if (!target.CanAttackByPlayer())
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("TARGET_CANNOT_PK");
                return;
            }
        }

        private void PromptFindNoTarget(TAttactTargetType attackTargetType)
        {
            // Runs only when prompts are on and no target ended up selected; the message depends
            // on the attack target type.
            if (!NeedPromptNoTarget || mCurrentUser == null)
            {
                return;
            }

            if (mCurrentUser.Selection != (int)EntityId.ESlot_Invalidate)
            {
                return;
            }

            switch (attackTargetType)
            {
                case TAttactTargetType.AttactMonster:
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NoMonsterCanAttack");
                    break;
                case TAttactTargetType.AttactPlayers:
                    if (!mCurrentUser.IsInSafeMap()) //在安全区域不提示
                    {
                        Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NoPlayerCanAttack");
                    }
                    break;
                default:
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NoTargetCanAttack");
                    break;
            }
        }

        private bool ValidRange(int skillSlot, float range, EntityCL target)
        {
            // Checks ground-plane distance against range and starts an approach when needed. A
            // null target counts as in range.
            if (target == null)
            {
                return true;
            }

            Vector3 dis = mCurrentUser.GetPosition() - target.GetPosition();
            dis.y = 0;
            float distance = dis.magnitude;
            // If the user can't attack because of the mount, the AI dismounts and moves in and the
            // cast fails.
            if (mCurrentUser.IsUser() && !AIController.GetInstance().IfCanAttackCheckMountCase(mCurrentUser,false))
            {
                AIController.GetInstance().DownMountMoveToAttack(skillSlot, range * range);
                return false;
            }
            // When too far, the target is selected and the caster in slot 0 uses AIController,
            // others the pet AI given to UseSkill. Both take range squared, so a range of 5 is
            // passed as 25.
            if (distance > range)
            {
                mCurrentUser.Selection = target.GetSlot();
                if (mCurrentUser.GetSlot() == 0)
                {
                    AIController.GetInstance().MoveToAttack(skillSlot, range * range);
                }
                else if (m_TempPetAttackAI != null)
                {
                    m_TempPetAttackAI.MoveToAttack(skillSlot, range * range);
                }
                return false;
            }

            return true;
        }

        private void AddTarget(TTargetType targetType, ref QuickList<uint> targetsList, ref List<byte> list)
        {
            // Adds the current selection's id and slot for Target-type stages; other types add
            // nothing.
            if (targetType != TTargetType.Target)
            {
                return;
            }

            CharacterEntity entity = Singleton<EntityManager>.GetInstance().GetEntity(mCurrentUser.Selection) as CharacterEntity;
            if (entity != null)
            {
                targetsList.Add(entity.GetDatasetId());
                list.Add(entity.GetSlot());
            }
        }

        private void GetValidTargetList(ref QuickList<uint> targetIDSet, ref List<byte> list, SkillTargetSelectData targetSelectData)
        {
            // Collects visible characters that pass the friend-or-foe rule and lie inside the
            // area, stopping after C_MAX_TARGET_CNT; entity list index 0 is skipped.
            if (targetSelectData == null)
            {
                return;
            }

            EntityCL[] entityList = Singleton<EntityManager>.GetInstance().entityList;
            Vector3 dirToTarget = Vector3.zero;
            TTargetType targetType = targetSelectData.m_TargetType;
            CharacterEntity centerTarget = null;
            // When the stage targets a selected NPC, the area is oriented toward it on the ground
            // plane; otherwise dirToTarget stays zero and the caster's facing is used.
            if (targetType == TTargetType.Target)
            {
                centerTarget = Singleton<EntityManager>.GetInstance().GetEntity(mCurrentUser.Selection) as CharacterEntity;
                if (centerTarget != null)
                {
                    NPCEntity npc = centerTarget as NPCEntity;
                    if (npc != null)
                    {
                        dirToTarget = centerTarget.GetPosition() - mCurrentUser.GetPosition();
                        dirToTarget.y = 0;
                        dirToTarget = dirToTarget.normalized;
                    }
                }
            }

            for (int i = 1; i < entityList.Length; i++)
            {
                CharacterEntity target = entityList[i] as CharacterEntity;
                if (target == null || !target.IsVisible)
                {
                    continue;
                }

                if (!getRuleByNatureAndTargetType(targetSelectData, target))
                {
                    continue;
                }

                if (!GetTargetListByAOEFormulas(targetSelectData, target, dirToTarget))
                {
                    continue;
                }

                if (targetIDSet.Count < C_MAX_TARGET_CNT)
                {
                    targetIDSet.Add(target.GetDatasetId());
                    list.Add(target.GetSlot());
                }
                else
                {
                    break;
                }
            }
        }

        private bool getRuleByNatureAndTargetType(SkillTargetSelectData targetSelectData, CharacterEntity target)
        {
            // Friend-or-foe filter for area targets: Self-type stages accept nobody here, Neutral
            // skills accept everyone, Offensive rejects friendly targets, and Curative and Respawn
            // accept only friendly ones; any other skill type accepts all.
            if (targetSelectData == null)
            {
                return false;
            }
            TSkillType skillType = TSkillType.Undefine;
            skillType = targetSelectData.m_SkillType;

            TTargetType targetType = TTargetType.Undefine;
            targetType = targetSelectData.m_TargetType;
            //自身肯定不需要计算
            if (targetType == TTargetType.Self)
            {
                return false;
            }
            //中立技能就不要判断了
            if (skillType == TSkillType.Neutral)
            {
                return true;
            }
            //判断是非
            bool isFriend = IsFriend(mCurrentUser, target) == EmFriendShipType.EmFriendly;
            if (skillType == TSkillType.Offensive && isFriend)
            {
                return false;
            }
            //判断人员关系
            if (skillType == TSkillType.Curative && !isFriend)
            {
                return false;
            }
            if (skillType == TSkillType.Respawn && !isFriend)
            {
                return false;
            }
            return true;
        }

        private bool GetTargetListByAOEFormulas(SkillTargetSelectData targetSelectData, CharacterEntity target, Vector3 dirToTarget)
        {
            // Only rectangle-center areas are evaluated, with the first AOE info; any other area
            // type excludes every entity.
            if (targetSelectData == null)
            {
                return false;
            }
            Common.AOEInfo aoe;
            TAreaType aoeType = targetSelectData.m_AoeType;
            switch (aoeType)
            {
                case TAreaType.TAreaType_RECT_C:
                    aoe = targetSelectData.GetAoeInfo(0);
                    return ImpAREA_RECT_C(target, ref aoe, dirToTarget);
            }
            return false;
        }

        private bool ImpAREA_RECT_C(CharacterEntity target, ref Common.AOEInfo aoeInfo, Vector3 dirToTarget)
        {
            // Tests whether the target lies in a rectangle around the caster by swinging the
            // caster's transform about its up axis to find four points: R and B at length p,
            // rotated by -o and +o, and P and Q at distance q, a quarter turn to each side. Each
            // rotation is undone right after its point is taken.
            if (target == null)
            {
                return false;
            }
            float p = aoeInfo._Other01; //长
            float q = aoeInfo._Other03; //宽
            float o = aoeInfo._Other05; //角度偏移量
            Transform ft = mCurrentUser.GetPosInstance().GetTransform();
            Vector3 A = target.GetPosition(); //A是敌人
            Vector3 M = mCurrentUser.GetPosition(); //M是自身
            Vector3 N = ft.up; //计算矩形用
            Vector3 D = ft.forward; //计算矩形用
            if (dirToTarget != Vector3.zero)
            {
                // Orienting toward dirToTarget is temporary; forward is reset to D once the four
                // points are known, so the caster's facing is unchanged afterwards.
                ft.forward = dirToTarget;
            }
            ft.RotateAround(M, N, -o);
            Vector3 R = M + ft.forward * p; //R是短边
            ft.RotateAround(M, N, o);
            ft.RotateAround(M, N, -90);
            Vector3 P = M + ft.forward * q; //P是长边（朝前的长边）
            ft.RotateAround(M, N, 90);
            ft.RotateAround(M, N, o);
            Vector3 B = M + ft.forward * p; //B是短边
            ft.RotateAround(M, N, -o);
            ft.RotateAround(M, N, 90);
            Vector3 Q = M + ft.forward * q; //Q是长边（朝后的长边）
            ft.RotateAround(M, N, -90);

            ft.forward = D;
            Vector3 OP = R - P;
            Vector3 QB = B - Q;
            Vector3 RB = R - B;
            Vector3 PR = P - R;
            Vector3 PQ = RB + PR;
            Vector3 BQ = Q - B;
            Vector3 QP = -(BQ - PQ);
            Vector3 PA = A - P;
            Vector3 QA = A - Q;
            Vector3 BA = A - B;

            float z1 = 0;
            float z2 = 0;
            float z3 = 0;
            float z4 = 0;

            // The target passes when both pairs of XZ cross products have opposite signs or a
            // zero, meaning it lies between each pair of opposite edges.
            z1 = BattleAsset.CrossVector3ByXZ(QA, QP);
            z2 = BattleAsset.CrossVector3ByXZ(BA, RB);
            z3 = BattleAsset.CrossVector3ByXZ(PA, OP);
            z4 = BattleAsset.CrossVector3ByXZ(QA, QB);

            if ((z1 * z2 <= 0) && (z3 * z4 <= 0))
            {
                return true;
            }

            return false;
        }

        private void StartClientCDTime(int entityIndex)
        {
            // Starts the 0.5 s lockout for caster 0 or 1; other indexes are ignored.
            if (entityIndex < 0 || entityIndex > 1)
            {
                return;
            }
            m_fClientCDTime[entityIndex] = C_CLIENT_CD_TIME;
        }

        //计算技能使用的阶段
        private void ComputeSkillStage(int slot, int skillStageNum)
        {
            // The previous stage state is cached first so RevertLastUseSkillInfo can undo this
            // choice if the cast fails.
            if (mCurrentMainBody == null)
            {
                return;
            }
            mCurrentMainBody.CacheUseSkillInfo();


            //优先判断是是否重新开始第一段
            if (mCurrentMainBody.m_nLastSkillSlot == -1 || mCurrentMainBody.m_nLastSkillSlot != slot)
            {
                mCurrentMainBody.SetUseSkillInfo(slot, 0);
                return;
            }

            int nextSlotState = mCurrentMainBody.m_nCurSkillStage;

            //进行下一个段
            if (Time.time - mCurrentMainBody.m_fLastUseSkillTime < C_CONTINUE_INTERVAL_TIME)
            {
                nextSlotState = (nextSlotState + 1) % skillStageNum;
            }
            else
            {
                nextSlotState = 0;
            }

            mCurrentMainBody.SetUseSkillInfo(mCurrentMainBody.m_nLastSkillSlot, nextSlotState);
        }

        public void FlushPlayerSkillCostIfEnough()
        {
            // Reads current HP, MP and AP from the player's scores and refreshes affordability on
            // every player logic.
            int hp = Singleton<ScoresManager>.GetInstance().GetScore(ScoresType.HP).GetScoresInfo().Current;
            int mp = Singleton<ScoresManager>.GetInstance().GetScore(ScoresType.MP).GetScoresInfo().Current;
            int ap = Singleton<ScoresManager>.GetInstance().GetScore(ScoresType.AP).GetScoresInfo().Current;
            FlushSkillCostIfEnough(EmUseSkillEntity.User, hp, mp, ap);
        }

        private void FlushPetSkillCostIfEnough(ClientEvent eve)
        {
            // Uses the pet's current HP and MP bars with AP fixed at 0; does nothing without a
            // pet.
            PetEntity pet = Singleton<PetAIController>.GetInstance().GetMyPetEntity();
            if (pet == null)
            {
                return;
            }

            int hp = pet.GetBars().mCurHP;
            int mp = pet.GetBars().mCurMP;
            int ap = 0;
            FlushSkillCostIfEnough(EmUseSkillEntity.BattlePet, hp, mp, ap);
        }

        private void FlushSkillCostIfEnough(EmUseSkillEntity entityIndex, int hp, int mp, int ap)
        {
            // Updates cost status only on logics owned by the given caster.
            if (m_SkillList == null)
            {
                return;
            }

            SingleSkillLogic singleSkill = null;
            for (int i = 0; i < m_SkillList.Count; i++)
            {
                singleSkill = m_SkillList[i];
                if (singleSkill == null || singleSkill.UserEntity != entityIndex)
                {
                    continue;
                }

                singleSkill.FlushCostEnoughStatus(hp, mp, ap, 0);
            }
        }

        private void FlushMoneyChange(ClientEvent eve)
        {
            CheckIfHasSkillCanLevelUp();
        }

        private void FlushZhenQiChange(ClientEvent eve)
        {
            CheckIfHasSkillCanLevelUp();
        }

        //友方
        public static EmFriendShipType IsFriend(CharacterEntity userEntity, CharacterEntity target)
        {
            // Merges both relation checks with precedence enemy, then friendly, then neutral, then
            // none; for example FriendEx friendly and FriendEx2 enemy yields enemy.
            EmFriendShipType friendShipTypeEx = FriendEx(userEntity, target);
            EmFriendShipType friendShipType = FriendEx2(userEntity, target, friendShipTypeEx);
            if (EmFriendShipType.EmEnemy == friendShipTypeEx || EmFriendShipType.EmEnemy == friendShipType)
            {
                return EmFriendShipType.EmEnemy;
            }
            else if (EmFriendShipType.EmFriendly == friendShipTypeEx || EmFriendShipType.EmFriendly == friendShipType)
            {
                return EmFriendShipType.EmFriendly;
            }
            else if (EmFriendShipType.EmNeutral == friendShipTypeEx || EmFriendShipType.EmNeutral == friendShipType)
            {
                return EmFriendShipType.EmNeutral;
            }
            return EmFriendShipType.EmNone;
        }

        public static EmFriendShipType FriendEx(CharacterEntity userEntity, CharacterEntity target)
        {
            // Relation from team and camp: none for null or dead targets, friendly for the user or
            // its own pet, and other pets judged by their owner. Teammates are friendly.
            if (userEntity == null || target == null || target.EntityIsDead())
            {
                return EmFriendShipType.EmNone;
            }

            if (target.IsUser() || target.IsMyPet())
            {
                return EmFriendShipType.EmFriendly;
            }

            if (target.IsPet())
            {
                CharacterEntity player = AttackModeManager.GetPlayerEntity(target);
                target = player != null ? player : target;
            }

            bool isTeammate = Singleton<TeamManager>.GetInstance().IsTeammate(target.mEntityID);
            if (isTeammate)
            {
                return EmFriendShipType.EmFriendly;
            }

            uint myDungeonID = userEntity.mDungeomId;
            uint myPkClamp = userEntity.mPvpClamp;
            uint targetDungeonID = target.mDungeomId;
            uint targetPkClamp = target.mPvpClamp;

            // A target in a different dungeon id gives none, while a target dungeon id of 0
            // matches any dungeon.
            if (myDungeonID != targetDungeonID && targetDungeonID != 0)
            {
                return EmFriendShipType.EmNone;
            }

            // NPCs and monsters with camp 0 are neutral, the same camp as the caster is friendly
            // and any other camp is enemy; everything else is neutral.
            if (target.IsNPC() || target.IsMonster())
            {
                if (targetPkClamp == 0)
                {
                    return EmFriendShipType.EmNeutral;
                }
                else if (targetPkClamp == myPkClamp)
                {
                    return EmFriendShipType.EmFriendly;
                }
                else
                {
                    return EmFriendShipType.EmEnemy;
                }
            }

            return EmFriendShipType.EmNeutral;
        }

        public static EmFriendShipType FriendEx2(CharacterEntity user, CharacterEntity target, EmFriendShipType friendShipType)
        {
            UserEntity userEntity = user as UserEntity;
            // Scene-based relation that applies only when the caster is the UserEntity; otherwise,
            // and for null or dead targets, the first result passes through. A user with camp 0
            // makes everything neutral, and non-player, non-pet targets keep the first result.
            if (userEntity == null || target == null || target.EntityIsDead())
            {
                return friendShipType;
            }

            if (userEntity.mPvpClamp == 0)
            {
                return EmFriendShipType.EmNeutral;
            }

            if (target.IsUser() || target.IsMyPet())
            {
                return EmFriendShipType.EmFriendly;
            }

            if (target.IsPet())
            {
                CharacterEntity player = AttackModeManager.GetPlayerEntity(target);
                target = player != null ? player : target;
            }

            if (!target.IsPet() && !target.IsPlayer())
            {
                return friendShipType;
            }

            PBEScenePlayType scenePlayType = Singleton<CMapManager>.GetInstance().CurScenePlayType;
            // Pure PvP scenes make every other player an enemy; guild scenes split by guild id;
            // manor and battlefield scenes compare camp values; team scenes use team or
            // cross-server team membership.
            if (scenePlayType == PBEScenePlayType.eSPT_ChallengePvP || scenePlayType == PBEScenePlayType.eSPT_SinglePvP || scenePlayType == PBEScenePlayType.eSPT_CangQiongPK)
            {
                return EmFriendShipType.EmEnemy;
            }
            else if (scenePlayType == PBEScenePlayType.eSPT_GuildBattle || scenePlayType == PBEScenePlayType.eSPT_GuildBoss || scenePlayType == PBEScenePlayType.eSPT_CrossGuildBattle || scenePlayType == PBEScenePlayType.eSPT_SpanManorArenaDungeon)
            {
                PlayerEntity playerTarget = target as PlayerEntity;
                // A user with no guild sees every player as enemy; a target that isn't a
                // PlayerEntity counts as friendly when the user has a guild.
                if (userEntity.GuildId == 0 || (playerTarget != null && playerTarget.GuildId != userEntity.GuildId))
                {
                    return EmFriendShipType.EmEnemy;
                }
                return EmFriendShipType.EmFriendly;
            }
            else if (scenePlayType == PBEScenePlayType.eSPT_SpanManorDefenseDungeon || scenePlayType == PBEScenePlayType.eSPT_SpanManorGuardDungeon)
            {
                if (userEntity.mPvpClamp == target.mPvpClamp)
                {
                    return EmFriendShipType.EmFriendly;
                }

                return EmFriendShipType.EmEnemy;
            }
            else if (scenePlayType == PBEScenePlayType.eSPT_Battlefield)
            {
                if (userEntity.mPvpClamp == target.mPvpClamp)
                {
                    return EmFriendShipType.EmFriendly;
                }

                return EmFriendShipType.EmEnemy;
            }
            else if (scenePlayType == PBEScenePlayType.eSPT_TeamPvE)
            {
                return Singleton<TeamManager>.GetInstance().IsTeammate(target.mEntityID) ? EmFriendShipType.EmFriendly : EmFriendShipType.EmNeutral;
            }
            else if (scenePlayType == PBEScenePlayType.eSPT_CouplePVPDungeon)
            {
                return Singleton<TeamManager>.GetInstance().IsTeammate(target.mEntityID) ? EmFriendShipType.EmFriendly : EmFriendShipType.EmEnemy;
            }
            else if (scenePlayType == PBEScenePlayType.eSPT_SpanTeamDungeon || scenePlayType == PBEScenePlayType.eSPT_SpanTeamFinalDungeon)//跨服组队本队友判定
            {
                return Singleton<TeamManager>.GetInstance().IsSpanTeammate(target.mEntityID)?EmFriendShipType.EmFriendly : EmFriendShipType.EmEnemy;
            }
            return EmFriendShipType.EmNeutral;
        }

        private void UseItem(ClientEvent eve)
        {
            // Parameter 0 is the item sheet id and parameter 1 whether to buy when missing; an
            // event with fewer than two parameters is ignored.
            if (eve == null || eve.GetParametersCout() < 2)
            {
                return;
            }
            uint sheetID = 0;
            bool buyifNoHave = false;
            eve.GetParameter(ref sheetID, 0);
            eve.GetParameter(ref buyifNoHave, 1);
            UseItem(sheetID, buyifNoHave);
        }

        public void UseItem(uint sheetID, bool buyIfNotHave)
        {
            // If using the item fails and the flag is set, a purchase of that item is requested.
            bool useItemSucceed = Singleton<PlayerInvManager>.GetInstance().UseItemBySheet(sheetID);
            //使用物品失败 , 已配置自动补充
            if (!useItemSucceed && buyIfNotHave)
            {
                Singleton<MedicineManager>.GetInstance().BuyMedicine(sheetID);
            }
        }

        public void CheckIfHasSkillCanLevelUp()
        {
            // Recomputes the upgrade flag and publishes it with the skill-up help type, then
            // signals a skill item change.
            m_CanLearnSkill = IfHasSkillCanLevelUp();
            ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshHelpInfo);
            if (clientEvent!=null)
            {
                clientEvent.SetID(GameEventID.GERefreshHelpInfo);
                clientEvent.AddParameter(HelperManager.EDynamicHelpType.eDHT_SkillUp);
                clientEvent.AddParameter(m_CanLearnSkill);
            }
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESKILLITEMCHANGE);
        }

        public bool IfHasSkillCanLevelUp(int skillType, int index)
        {
            // Checks one entry by category: 0 initiative, 1 passive, 2 unique, 3 marry. Any other
            // type, a negative or too large index, a null entry or a missing user entity gives
            // false; otherwise the answer is BattleDataManager.IfCanLearnNextSkill at the user's
            // level.
            if (index < 0)
            {
                return false;
            }

            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null)
            {
                return false;
            }

            bool bResult = false;
            PBSkillInfo info = null;
            if (skillType == 0)
            {
                if (m_InitiativeSkillList == null || index >= m_InitiativeSkillList.Count)
                {
                    return false;
                }
                info = m_InitiativeSkillList[index];
                if (info == null)
                {
                    return false;
                }
                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                return bResult;
            }
            else if (skillType == 1)
            {
                if (m_PassiviteSkillList == null || index >= m_PassiviteSkillList.Count)
                {
                    return false;
                }
                info = m_PassiviteSkillList[index];
                if (info == null)
                {
                    return false;
                }
                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                return bResult;
            }
            else if (skillType == 2)
            {
                if (m_UniqueSkillList == null || index >= m_UniqueSkillList.Count)
                {
                    return false;
                }
                info = m_UniqueSkillList[index];
                if (info == null)
                {
                    return false;
                }
                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                return bResult;
            }
            else if (skillType == 3)
            {
                if (m_MarrySkillList == null || index >= m_MarrySkillList.Count)
                {
                    return false;
                }
                info = m_MarrySkillList[index];
                if (info == null)
                {
                    return false;
                }

                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                return bResult;
            }

            return false;
        }

        private bool IfHasSkillCanLevelUp()
        {
            // Stops at the first category with an upgradable skill, checking initiative, passive,
            // unique, then marry.
            bool bResult = false;
            bResult = IfHasInitiativeSkillCanLevelUp();
            if (bResult)
            {
                return bResult;
            }

            bResult = IfHasPassiviteSkillCanLevelUp();
            if (bResult)
            {
                return bResult;
            }

            bResult = IfHasUniqueSkillCanLevelUp();
            if (bResult)
            {
                return bResult;
            }

            bResult = IfHasMarrySkillCanLevelUp();
            if (bResult)
            {
                return bResult;
            }

            return false;
        }

        #region 是否有技能可以升级
        public bool IfHasInitiativeSkillCanLevelUp()
        {
            // True as soon as any initiative skill passes IfCanLearnNextSkill at the user's level.
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null || m_InitiativeSkillList == null)
            {
                return false;
            }
            bool bResult = false;
            PBSkillInfo info = null;
            for (int i = 0; i < m_InitiativeSkillList.Count; i++)
            {
                info = m_InitiativeSkillList[i];
                if (info == null)
                {
                    continue;
                }

                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                if (bResult)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IfHasPassiviteSkillCanLevelUp()
        {
            // True as soon as any passive skill passes IfCanLearnNextSkill at the user's level.
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null || m_PassiviteSkillList == null)
            {
                return false;
            }
            bool bResult = false;
            PBSkillInfo info = null;
            for (int i = 0; i < m_PassiviteSkillList.Count; i++)
            {
                info = m_PassiviteSkillList[i];
                if (info == null)
                {
                    continue;
                }
                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                if (bResult)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IfHasUniqueSkillCanLevelUp()
        {
            // True as soon as any unique skill passes IfCanLearnNextSkill at the user's level.
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null || m_UniqueSkillList == null)
            {
                return false;
            }
            bool bResult = false;
            PBSkillInfo info = null;
            for (int i = 0; i < m_UniqueSkillList.Count; i++)
            {
                info = m_UniqueSkillList[i];
                if (info == null)
                {
                    continue;
                }

                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                if (bResult)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IfHasMarrySkillCanLevelUp()
        {
            // Marry skills count only while the player is married.
            if (!Singleton<MarryManager>.GetInstance().IsMarriage)
            {
                return false;
            }
                
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity == null || m_MarrySkillList == null)
            {
                return false;
            }
            bool bResult = false;
            PBSkillInfo info = null;
            for (int i = 0; i < m_MarrySkillList.Count; i++)
            {
                info = m_MarrySkillList[i];
                if (info == null)
                {
                    continue;
                }

                bResult = BattleDataManager.GetInstance().IfCanLearnNextSkill(info, userEntity.GetLevelValue());
                if (bResult)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        public static string GetMoneyCostDescription(PBSkillInfo info, SkillCfgData cfgData,  StringBuilder ss=null)
        {
            // Builds rich-text price labels at size TST_30, each followed by two spaces. Server
            // costs take priority; with none, the config's level-up currency list is used. Text is
            // appended to ss, so a passed builder's earlier contents are part of the result.
            // Returns empty for null inputs, or when the server cost is empty and the config list
            // is null.
            if (info == null || cfgData == null)
            {
                return string.Empty;
            }
            
            if (ss == null)
            {
                ss = new StringBuilder();
            }
            if (info.money_cost == null || info.money_cost.Count == 0)
            {
                if (cfgData.m_LevelUpCurrencyList == null)
                {
                    return string.Empty;
                }
                for (int i = 0; i < cfgData.m_LevelUpCurrencyList.Count; i++)
                {
                    if (cfgData.m_LevelUpCurrencyList[i] == null)
                    {
                        continue;
                    }
                    ss.Append(ClientRTextSupport.GetPriceRichTextEx1(cfgData.m_LevelUpCurrencyList[i].m_CurrencyType, cfgData.m_LevelUpCurrencyList[i].m_CurrencyValue, TSizeType.TST_30));
                    ss.Append("  ");
                }
            }
            else
            {
                PBMoneyCost cost = null;
                for (int i = 0; i < info.money_cost.Count; i++)
                {
                    cost = info.money_cost[i];
                    if (cost == null)
                    {
                        continue;
                    }
                    ss.Append(ClientRTextSupport.GetPriceRichTextEx1((TConsumeType)cost.money_type, cost.money_value, TSizeType.TST_30));
                    ss.Append("  ");
                }
            }
            return ss.ToString();
        }

        private void ResetTargetSlot()
        {
            // Marks that no selection has been saved yet for this cast.
            mTargetSlot = (byte)EntityId.ESlot_Invalidate;
        }

        private void ForceSelectionSelf()
        {
            // Saves the caster's current selection and selects the caster itself; RevertOldTarget
            // restores it after UseSkill.
            if (mCurrentUser == null)
            {
                return;
            }
            mTargetSlot = mCurrentUser.Selection;
            mCurrentUser.Selection = mCurrentUser.GetSlot();
        }

        private void RevertOldTarget()
        {
            // Restores the saved selection only when one was saved during the cast.
            if (mCurrentUser == null)
            {
                return;
            }
            if (mTargetSlot == (byte)EntityId.ESlot_Invalidate)
            {
                return;
            }
            mCurrentUser.Selection = mTargetSlot;
        }

        public void ClearSkillList()
        {
            // Drops all player and pet logics at once.
            if(m_SkillList !=null)
            { 
                m_SkillList.Clear();
            }
        }

        //获取技能总等级
        public int GetTotalSkillLevel()
        {
            // Sums the levels of initiative, passive and unique skills; marry and magic pet skills
            // are not included.
            int totalSkillLevel = 0;
            totalSkillLevel += GetTotalSkillLevel(m_InitiativeSkillList);
            totalSkillLevel += GetTotalSkillLevel(m_PassiviteSkillList);
            totalSkillLevel += GetTotalSkillLevel(m_UniqueSkillList);
            return totalSkillLevel;
        }

        //获取技能等级总和
        private int GetTotalSkillLevel(List<PBSkillInfo> skilllist)
        {
            // Unlearned skills add 0, and null entries are skipped.
            if (skilllist == null)
            {
                return 0;
            }
            int totalLevel = 0;
            for (int i = 0; i < skilllist.Count; i++)
            {
                PBSkillInfo info = skilllist[i];
                if (info == null)
                {
                    continue;
                }

                totalLevel += info.level;
            }
            return totalLevel;
        }
    }
}
