using UnityEngine;
using System;
using T3Sheets;
using BattleModule;
using Common;
using ZentaRix;

namespace FenteDex
{
    public partial class CharacterEntity : EntityCL
    {
        #region Delegates

#if false // repeat of AnimitionChanged in CharacterEntity.cs, whose field m_OnAnimitionChanged uses it
        public delegate void AnimitionChanged(TAnimStateStateId stateFrom, TAnimStateStateId stateTo);
#endif

        #endregion

        #region FXEnum

        enum FXNum
        {
            MaxNumBuffFx = 4,
            MaxNumAura = 2,
            MaxMaterial = 10
        }

        #endregion

        #region Enums
        /// <summary>
        /// 人物搬运状态
        /// </summary>
        public enum HugState
        {
            HugState_None = 0,
            HugState_HoldMe = 1,
            HugState_HoldOther = 2,
            Boating_Leader = 3,   //连连看中做小船的角色（抱人的角色）
            Boating_Member = 4,    //连连看中被抱的角色
            Interaction = 5,    //一起跳绳的角色
        }

        /// <summary>
        /// 当前角色所带的所有特效类型
        /// </summary>
        public enum TAttachedFXList{
            FXListToRemove = 0,
            FXListCurrentAnim,
            FxListStatic,
            FXListAuto 
        }

        public enum HightLightType
        {
            HoveHightLight = 0,     //鼠标hover到人物身上
            AttackHightLight,       //人物选中之后，光圈下所有人加光效
            OtherHightLight,        //如果需要引导新手点击，玩家可以点击Npc，点击之后的光效
            ChangeColor,            //如果需要引导新手点击，可以改变人物颜色
            MaxHightLightType
        }

        #endregion

        #region Classes

        public class CFlushLifeBarData
        {
            public float m_fFlushTime;
            public int m_CurChangeHp;
            public int m_CurShowHp;
            public int m_CurShowMaxHp;

            public CFlushLifeBarData()
            {
            }
        }

        #endregion

        #region Properties

        #endregion

        #region Methods

        #region SkillExpressionMethod

        public void AttackWalkFront( SkillExpression skillExpression )
        {
            if(skillExpression == null)
            {
                return;
            }
            // Only the user's own character lunges, and a skill with zero lunge distance does
            // nothing.
            if(IsUser() == false || skillExpression.m_fWalkFrontDis == 0)
            {
                return;
            }
            // Arms the lunge. It runs only after this delay has passed and AllowAttackWalkFront
            // has set the flag. A time point of 0 means nothing is pending.
            m_fWalkFrontTimePoint = Time.time + skillExpression.m_fWalkFrontDelay;
            m_fWalkFrontDis = skillExpression.m_fWalkFrontDis;
            m_bWalkFront = false;
        }

        /// <summary>
        /// Does nothing unless AttackWalkFront armed a lunge, so a stray call cannot start a move.
        /// </summary>
        public void AllowAttackWalkFront()
        {
            if(m_fWalkFrontTimePoint == 0)
            {
                return;
            }
            m_bWalkFront = true;
        }

        /// <summary>
        /// Called each frame. The lunge happens once, after both the delay has passed and it has
        /// been allowed.
        /// </summary>
        protected void UpdateAttackWalkFront()
        {
            if (m_fWalkFrontTimePoint == 0)
            {
                return;
            }
            if (m_fWalkFrontTimePoint > Time.time || m_bWalkFront == false)
            {
                return;
            }
            // Cleared before the move checks, so a lunge that cannot move is dropped and not
            // retried.
            m_fWalkFrontTimePoint = 0;
            //检查状态是否可以移动           
            if(JudgePropertiesIfCanMove() == false || mRunSpeed == 0)
            {
                return;
            }

            //计算位置
            Transform trans = GetPosInstance().GetTransform();
            if(trans == null)
            {
                return;
            }
            Vector3 toPos = SimpleWorld.GetInstance().GetFinalPos(trans.position, trans.forward, m_fWalkFrontDis, 0);
            //移动
            AddStage(0, toPos, ClientTime.GetInstance().SynServerTick, 0, EmMoveType.WalkFront, true ,false ); // 前冲技能不能被阻挡

        }

        /// <summary>
        /// True only for players and pets with the server-position setting on, and only while the
        /// entity is hidden or not shown.
        /// </summary>
        public bool IsUseServerPos()
        {
            if (GetEntityType() != EntityType.Player && GetEntityType() != EntityType.Pet)
            {
                return false;
            }

            if(xyjClient.Setting == null || xyjClient.Setting.IsUseServerPos == false)
            {
                return false;
            }
            if(IsHided || IsVisible == false || EntityManager.IsAllEntityVisible == false)
            {
                return true;
            }
            return false;
        }
        #endregion


        public bool IfShow()
        {
            return IsHided == false && IsVisible == true && EntityManager.IsAllEntityVisible == true;
        }
        /// <summary>
        /// 是否骑乘的多人坐骑.(骑单人坐骑不算.)
        /// </summary>
        public bool IsRideMount()
        {
            if (null == mMountEntity || !mMountEntity.IsRidingNow()) 
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public PetEntity GetPet() 
        {
            // 255 means no pet slot is cached. The lookup is retried on each call until a slot is
            // found.
            if (mPetSlot == 255)
            {
                mPetSlot = PetAndHolderRelationManager.GetInstance().GetPetSlot(this.GetSlot());
            }
            if (mPetSlot == 255)
            {
                return null;
            }
            else
            {
                return EntityManager.GetInstance().GetEntity(mPetSlot) as PetEntity;
            }
        }

        /// <summary>
        /// Returns a fresh clone of the model. The caller owns it and must destroy it.
        /// </summary>
        public Transform GetCinemaObj()
        {
            if (mInstance == null || mInstance.InstanceObject == null)
            {
                return null;
            }

            GameObject obj = GameObject.Instantiate(mInstance.InstanceObject) as GameObject;
            CheckAndHandleOtherBone(obj);
            return obj.transform;
        }

        protected virtual void UpdateFriendShipWithUser()
        {
            if(IsMonster())
            {
                return;
            }
            if (IsCharacter() == false)
            {
                return;
            }
            // Limits the friendship check to once per second.
            if(m_fLastCheckFriend + 1 > Time.time)
            {
                return;
            }
            m_fLastCheckFriend = Time.time;
            EmFriendShipType newCameType = SkillManager.IsFriend( EntityManager.GetInstance().GetUserEntity(), this );
            // An unchanged or None result skips the head-info refresh unless the global name-flush
            // flag is set. That flag is left set, so every later check also refreshes.
            if (m_FriendShipType == newCameType || newCameType == EmFriendShipType.EmNone)
            {
                if (EntityManager.GetInstance().needFlushPlayerName == false)
                {
                    return;
                }
                else
                {
                    EntityManager.GetInstance().needFlushPlayerName = true;
                }
            }
            m_FriendShipType = newCameType;
            OnUpdateHeadInfo();
        }


        public void SetSpecialBattleStatus(int specialBattleStatus)
        {
            // Must run before the field is overwritten, since it compares the old status with the
            // new one.
            PromptEnterOrLeaveSafeArea(m_SpecialBattleStatus, specialBattleStatus);
            m_SpecialBattleStatus = specialBattleStatus;
            DoSomethingAfterSpecialBattleStatusChanged();
        }

        /// <summary>
        /// 状态变化后，进行检查
        /// </summary>
        private void DoSomethingAfterSpecialBattleStatusChanged()
        {
            //1.新手保护状态下，打怪变成和平模式
            if(IsUser() == false)
            {
                return;
            }
            if(IsNoviceProtectionStatus() == false)
            {
                return;
            }
            UserEntity user = this as UserEntity;
            // Only when the user is set to attack players is the target type forced to monsters,
            // so novice protection never leaves PvP targeting on.
            if(user == null || user.GetAttackTargetType() != (int)EmAttackTargetType.AttackTargetType_Player)
            {
                return;
            }
            user.SetAttactTargetType((int)EmAttackTargetType.AttackTargetType_Monster);
        }

        /// <summary>
        /// 提示进入或离开安全区
        /// </summary>
        private void PromptEnterOrLeaveSafeArea(int oldSpecialBattleStatus, int newSpecialBattleStatus)
        {
            if (IsUser() == false)
            {
                return;
            }
            // No safe-area prompt is shown in the main city.
            if (CMapManager.GetInstance().IsMainCity())
            {
                return;
            }
            bool oldStatus = (oldSpecialBattleStatus & (int)TSpecialBattleStatus.TSpecialBattleStatus_SafeMap) != 0;
            bool newStatus = (newSpecialBattleStatus & (int)TSpecialBattleStatus.TSpecialBattleStatus_SafeMap) != 0;

            // Only a change in the safe-map bit shows a message. Other status bits changing stay
            // silent.
            if (oldStatus == newStatus)
            {
                return;
            }
            MessageCodeMgr.GetInstance().ShowMessage(newStatus ? "ENTER_SAFE_PLACE" : "LEAVE_SAFE_PLACE");
        }
        /// <summary>
        /// 能否攻击玩家
        /// </summary>
        /// <returns></returns>
        public bool CanAttackPlayer()
        {
            // Walks every enum value from SafeMap to ProtectButCanAttackMonster in order, so this
            // relies on those values being contiguous. Each value is tested as a bit mask against
            // the status.
            for (TSpecialBattleStatus tsp = TSpecialBattleStatus.TSpecialBattleStatus_SafeMap; tsp <= TSpecialBattleStatus.TSpecialBattleStatus_ProtectButCanAttackMonster; tsp = tsp + 1)
            {
                if (checkSpecialBattleStatus(tsp))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 能否攻击boss
        /// </summary>
        /// <returns></returns>
        public bool CanAttackBoss()
        {
            //当前时除了 新手不能攻击monster 以外都可以攻击
            if (checkSpecialBattleStatus(TSpecialBattleStatus.TSpecialBattleStatus_ProtectButCanAttackMonster))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 在战场里面
        /// </summary>
        /// <returns></returns>
        public bool IsInSafeMap()
        {
            return checkSpecialBattleStatus(TSpecialBattleStatus.TSpecialBattleStatus_SafeMap);
        }

        /// <summary>
        /// 能否引导
        /// </summary>
        /// <returns></returns>
        public bool CannotUseSkillForSpecialBattleStatusCause()
        {
            return checkSpecialBattleStatus(TSpecialBattleStatus.TSpecialBattleStatus_PlayerCannotAttack);
        }

        /// <summary>
        /// 能否引导怪物
        /// </summary>
        /// <returns></returns>
        public bool IsProtectButCanAttackMonsterStatus()
        {
            return checkSpecialBattleStatus(TSpecialBattleStatus.TSpecialBattleStatus_ProtectButCanAttackMonster);
        }
        /// <summary>
        /// 能否被玩家pk攻击
        /// </summary>
        /// <returns></returns>
        public bool CanAttackByPlayer()
        {
            // Same range as CanAttackPlayer, so the two always agree.
            for (TSpecialBattleStatus tsp = TSpecialBattleStatus.TSpecialBattleStatus_SafeMap; tsp <= TSpecialBattleStatus.TSpecialBattleStatus_ProtectButCanAttackMonster; tsp = tsp + 1)
            {
                if (checkSpecialBattleStatus(tsp))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsNoviceProtectionStatus()
        {
            return checkSpecialBattleStatus(TSpecialBattleStatus.TSpecialBattleStatue_NoviceProtection);
        }

        /// <summary>
        /// True if any bit of the given flag is set in the current status.
        /// </summary>
        private bool checkSpecialBattleStatus(TSpecialBattleStatus specialBattleStatus)
        {
            int status = (int)specialBattleStatus;
            if ((m_SpecialBattleStatus & status) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 确定角色的资源是否准备好了，角色资源包括循环播放的环境光效、人物模型
        /// </summary>
        /// <returns></returns>
        public bool IsCharacterResourceReady()
        {
            if (GetEntityStatus() != EntityCL.TEntityStatus.Ready)
            {
                return false;
            }

            // A hidden entity counts as not ready even when its model is loaded.
            if (GetInstance() == null || GetInstance().InstanceObject == null || mIsHided)
            {
                return false;
            }
            return true;
        }

        public bool IsRideMultiMount()
        {
            // 255 means no rider slot. A dead entity never counts as riding.
            return (!(mRider == 255 || EntityIsDead()));
        }

        public bool isSitBence()
        {
            MBEHAV.EMode curMode = GetTheoreticalMode();
            switch (curMode)
            {
                case MBEHAV.EMode.SIT_BENCH_1: 
                case MBEHAV.EMode.SIT_BENCH_2: 
                case MBEHAV.EMode.SIT_BENCH_3: 
                case MBEHAV.EMode.SIT_BENCH_4: 
                case MBEHAV.EMode.SIT_BENCH_5: 
                case MBEHAV.EMode.SIT_BENCH_6: 
                case MBEHAV.EMode.SIT_BENCH_7: 
                case MBEHAV.EMode.SIT_BENCH_8: 
                case MBEHAV.EMode.SIT_BENCH_9: 
                case MBEHAV.EMode.SIT_BENCH_10:
                    {
                        return true;
                    }
            }
            return false;
        }

        public void SetRideMountExFlag(bool realRideMountFlag)
        {
            mRealRideMountFlag = realRideMountFlag;

        }
        public bool GetRealRideMountFlag()
        {
            return mRealRideMountFlag;
        }

        protected void CheckRideMultiMountStatusByMode()
        {
            MBEHAV.EMode curMode = GetTheoreticalMode();
            switch (curMode)
            {
                case MBEHAV.EMode.LEFT_RIDE:
                case MBEHAV.EMode.RIGHT_RIDE:
                case MBEHAV.EMode.SIT_BENCH_1: 
                case MBEHAV.EMode.SIT_BENCH_2: 
                case MBEHAV.EMode.SIT_BENCH_3: 
                case MBEHAV.EMode.SIT_BENCH_4: 
                case MBEHAV.EMode.SIT_BENCH_5: 
                case MBEHAV.EMode.SIT_BENCH_6: 
                case MBEHAV.EMode.SIT_BENCH_7: 
                case MBEHAV.EMode.SIT_BENCH_8: 
                case MBEHAV.EMode.SIT_BENCH_9: 
                case MBEHAV.EMode.SIT_BENCH_10:
                    {
                        // Registers this entity as the real rider for every riding or
                        // bench-sitting mode.
                        MountRideManager.GetInstance().RegisterRealRiderInfo(mRider, mRider, GetSlot());
                        break;
                    }
            }
        }
        protected virtual void SetUserPostionIfUserRide(Vector3 pos) {}

        protected virtual bool IfMultiMountHasRider()
        {
            return false;
        }

        public override void Dir(Vector3 destDir)
        {
            if(IfCanSetDir() == false)
            {
                return;
            }
            base.Dir(destDir);
        }

        protected override void Dir(float destDir)
        {
            if (IfCanSetDir() == false)
            {
                return;
            }
            base.Dir(destDir);
        }

        //Mount func
        #region MountFunc
        public void SetMountInfo(MountInfoCfgManager.MountInfo mountInfo) {
            this.mMountInfo = mountInfo;
            // Sets the first idle-animation time as soon as the mount info is known.
            RandomAnimationIntervalForRideMount();
        }

        //播放全局动作
        public void PlayMountBaseAnim() {
            if (this.mMountInfo == null) {
                return;
            }
            SetAnimation((TAnimStateStateId)this.mMountInfo.base_anim_id);
        }

        protected void RandomAnimationIntervalForRideMount() {
            if (this.mMountInfo==null || this.mMountInfo.animation==null) {
                return;
            }
            // The next idle animation time is an absolute time: now plus a random value between
            // the configured min and max.
            this.mMountAnimationInterval = UnityEngine.Random.Range(mMountInfo.animation.rand_time_min, mMountInfo.animation.rand_time_max)+Time.time;
        }

        protected bool IsValidAnimationStateForRideMount(int animationState) {
            if (this.mMountInfo==null || this.mMountInfo.animation==null) {
                // With no mount animation set, every animation state is allowed.
                return true;
            }
            if (animationState == this.mMountInfo.base_anim_id || animationState == this.mMountInfo.animation.anim_id) {
                return true;
            }
            return false;
        }

        protected void AnimationUpdateForRideMount() { 
            // No idle animation plays until the real-ride flag is set, and each play picks the
            // next random time.
            if (this.mMountInfo==null || this.mMountInfo.animation==null || !GetRealRideMountFlag()) {
                return; //还没真正骑上坐骑,不播放动作. 
            }
            if (Time.time < mMountAnimationInterval) {
                return;
            }
            SetAnimation((TAnimStateStateId)this.mMountInfo.animation.anim_id);
            RandomAnimationIntervalForRideMount();
        }

        /// <summary>
        /// 装武器
        /// </summary>
        /// <param name="weaponItemSheetName">Weapon item sheet name.</param>
        protected void EquipWeapon( string weaponItemSheetName)
        {
            T3Sheets.ItemSheet weaponSheet = SheetManager.GetInstance().GetItemSheet(weaponItemSheetName);
            if (weaponSheet == null)
            {
                return;
            }

            VisualPropertyInfo.UnionVPA temp = new VisualPropertyInfo.UnionVPA();
            mVpInfo.SetDefaultWeapon(weaponSheet);
            int sheetWeaponProty = (int)VisualSlotManager.Instance.GetSlotIdBySheet(weaponSheet);
            // The slot id is shifted left one bit and the low bit is set to 1 only when the weapon
            // attaches to neither hand. Example: slot id 5 on a hand gives 10, otherwise 11.
            sheetWeaponProty = (sheetWeaponProty << 1) | (weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.RIGHT_HAND_SLOT || weaponSheet.mAttachment == SLOTTYPE.EVisualSlot.LEFT_HAND_SLOT ? 0 : 1);
            temp.WeaponRight = (ushort)sheetWeaponProty;
            // Only the right-weapon field of the new packed value is filled in. The current cached
            // value is passed in beside it.
            mVpInfo.UpdateVPA(this, temp.VProperty64, mVpInfo.CurVPA.VProperty64);   //传入缓存中的属性
        }

        /// <summary>
        /// 脱掉默认的武器
        /// </summary>
        protected void UnEquipWeapon()
        {
            // A packed value of 0 clears every visual property field, not only the weapon.
            mVpInfo.UpdateVPA(this, 0, mVpInfo.CurVPA.VProperty64);
        }

        /// <summary>
        /// npc装载额外的武器
        /// </summary>
        protected void EquipWeaponExWhenNpc()
        {
            if (IsNPC() == false)
            {
                return;
            }
            NpcSheet sheet = this.mSheet as NpcSheet;
            if (sheet == null)
            {
                return;
            }

            EquipWeaponEx(sheet.WeaponExName);
        }
        /// <summary>
        /// 装载额外的武器
        /// </summary>
        protected void EquipWeaponEx(string weaponItemSheetName)
        {
            T3Sheets.ItemSheet weaponSheet = SheetManager.GetInstance().GetItemSheet(weaponItemSheetName);
            // An empty or unknown sheet name removes any extra weapon already equipped.
            if (weaponSheet == null)
            {
                UnEquipWeaponEx();
                return;
            }
            if (mWeaponEx == null)
            {
                mWeaponEx = new ExCharacterStaticWeapon();
            }

            mWeaponEx.EquipCharacter(weaponSheet, this, true);
            HasWeaponEx = true;
        }
        /// <summary>
        /// 脱下额外的武器
        /// </summary>
        protected void UnEquipWeaponEx()
        {
            if(HasWeaponEx == false)
            {
                return;
            }
            if(mWeaponEx == null)
            {
                // With no weapon helper, the weapon is found through the child slot data, and that
                // slot is then reset.
                EntityData weaponData = mChildren[(int)SLOTTYPE.EVisualSlot.EX_WEAPONsLOT];
                CNewWeapon weapon = EntityManager.GetInstance().GetObjEntity(weaponData.mSlotID) as CNewWeapon;
                if(weapon != null)
                {
                    weapon.UnEquip();
                }
                weaponData.Reset();
            }
            else
            {
                mWeaponEx.UnEquip(true);
            }
            HasWeaponEx = false;
        }
        #endregion

        #region Camera
        public void SetCamareRideMountOffset(float width, float height) {
            // A zero offset on both axes leaves the camera as it is. ClearCamareRideMountOffset
            // resets it.
            if(width == 0 && height == 0)
            {
                return ;
            }
            SmoothCameraAdvanced scam = SmoothCameraAdvanced.Instance;
            if(scam == null)
            {
                return;
            }
            scam.SetRideMultiMountLookAtOffset(width, height);
        }

        public void ClearCamareRideMountOffset()
        {
            SmoothCameraAdvanced scam = SmoothCameraAdvanced.Instance;
            if (scam == null)
            {
                return;
            }
            scam.ClearRideMultiMountLookAtOffset();
        }
        #endregion

        public void SetHateValue(uint uDatasetID, int hateValue)
        {
            // An entity never adds threat against itself.
            if (uDatasetID == this.GetDatasetId())
            {
                return;
            }
            // The threat manager is created only when the first value is set. Readers treat null
            // as an empty list.
            if (this.mHatridManager == null)
            {
                this.mHatridManager = new CHatredManager();
            }
            this.mHatridManager.SetHateValue(uDatasetID, hateValue);
        }

        public void SetMaxHateValue(uint uDatasetID, int hateValue)
        {
            if (uDatasetID == this.GetDatasetId())
            {
                return;
            }
            if (this.mHatridManager == null)
            {
                this.mHatridManager = new CHatredManager();
            }
            this.mHatridManager.SetMaxHateValue(uDatasetID, hateValue);
        }

        public void ClearHateValue()
        {
            if (this.mHatridManager != null)
            {
                this.mHatridManager.ClearHateValue();
            }
        }

        public byte GetAttackTargetSlot()
        {
            if(this.mHatridManager == null)
            {
                // 255 means there is no attack target.
                return 255;
            }
            return this.mHatridManager.GetAttackTargetSlot();
        }

        public bool IfHateEntityByDatasetID(uint datasetID)
        {
            if(this.mHatridManager == null)
            {
                return false;
            }
            return this.mHatridManager.IfHateEntityByDatasetID(datasetID);
        }

        protected void UpdateHatridList(float deltaTime)
        {
            if(this.mHatridManager == null)
            {
                return;
            }
            this.mHatridManager.UpdateHatedList(deltaTime);
        }

        public bool CanAddHateValue()
        {
            return (Time.time > this.mCannotAddHateDataTime);
        }

        public void SetCannotAddHataValueTime()
        {
            // Threat gain is blocked for the configured number of seconds from now.
            // CanAddHateValue checks against this time.
            this.mCannotAddHateDataTime = Time.time + xyjClient.Setting.CannotAddHateValueTime;
        }

        /// <summary>
        /// 检查状态，进入战斗播放的音效
        /// </summary>
        /// <param name="oldMode"></param>
        /// <param name="newMode"></param>
        private void CheckStatusPlayAudio(MBEHAV.EMode oldMode, MBEHAV.EMode newMode)
        {           
            if (IsUser() == false)
            {
                return;
            }
            // Combat music starts only on entering COMBAT or COMBAT_PK from another mode. Leaving
            // those modes reloads the scene music.
            if ((oldMode != MBEHAV.EMode.COMBAT && oldMode != MBEHAV.EMode.COMBAT_PK)
                && (newMode == MBEHAV.EMode.COMBAT || newMode == MBEHAV.EMode.COMBAT_PK))
            {
                //「普通」 切换到「锁定」 
                SetCombatAudio();
            }
            if ((oldMode == MBEHAV.EMode.COMBAT || oldMode == MBEHAV.EMode.COMBAT_PK)
                && (newMode != MBEHAV.EMode.COMBAT && newMode != MBEHAV.EMode.COMBAT_PK))
            {
                //「锁定」切换到「普通」
                AudioManager.GetInstance().LoadSceneAudio();
            }
        }

        private void SetCombatAudio()
        {
            bool hasCutscene = CCinemaManager.GetInstance().HasCutscene();
            PBEScenePlayType sceneplaytype = CMapManager.GetInstance().GetScenePlayType(GameClient.GetInstance().MapID);
            // Combat music plays only in the two wild and border scene types, and never while a
            // cutscene is running.
            if (hasCutscene == false && (sceneplaytype == PBEScenePlayType.eSPT_Wild || sceneplaytype == PBEScenePlayType.esPT_BianJing))
            {
                if (IsCombatStatus())
                {
                    string combatMusic = GetCombatMusic(GameClient.GetInstance().MapID);
                    AudioManager.GetInstance().ChangeSceneCombatMusic(combatMusic);
                }
            }
        }

        private string GetCombatMusic(ushort mapid)
        {
            ComBatMusic combatMusic = xyjClient.Setting.ComBatMusicSetting;
            if (combatMusic == null || combatMusic.CombatMapMusic == null)
            {
                return string.Empty;
            }
            for (int i = 0; i < combatMusic.CombatMapMusic.Count; ++i)
            {
                ComBatMusicMap item = combatMusic.CombatMapMusic[i];
                if (item == null)
                {
                    continue;
                }
                if (mapid == item.MapId)
                {
                    return item.MusicName;
                }
            }
            // When no map entry matches, the default music is used.
            return combatMusic.DefaultMusic;
        }

        public bool IsCombatStatus()
        {
            return (mTheoreticalMode == MBEHAV.EMode.COMBAT_PK || mTheoreticalMode == MBEHAV.EMode.COMBAT);
        }

        public bool IsPkStatus()
        {
            return mTheoreticalMode == MBEHAV.EMode.COMBAT_PK;
        }

        public bool IsPVEStatus()
        {
            return mTheoreticalMode == MBEHAV.EMode.COMBAT;
        }

        #region NPC属性

        /// <summary>
        /// 是否返回出身点
        /// </summary>
        private bool ReturnBornOfFightAfter
        {
            get
            {
                NpcSheet nSheet = GetNpcSheet();
                if (nSheet == null)
                {
                    return false;
                }
                return nSheet.ReturnBornOfFightAfter;
            }
        }

        #endregion

        private bool IsNeedMoveImmediately(float dis, bool canJump)
        {
            // Very short distances always move at once. Longer ones move at once only when jumping
            // is allowed, and either reach the max distance or pass the special distance for an
            // NPC that returns to its spawn point after a fight.
            if (dis <= MIN_MOVE_DIS) { return true; }
            if (!canJump) { return false; }
            if (dis >= MAX_MOVE_DIS) { return true; }
            if (dis >= xyjClient.Setting.SpecialTransformDis && ReturnBornOfFightAfter) { return true; }

            return false;
        }

        protected virtual NpcSheet GetNpcSheet()
        {
            return null;
        }
        #endregion

    }

    /// <summary>
    /// Packs two ints into one long: the max value in the low 32 bits and the current value in the
    /// high 32 bits.
    /// </summary>
    public struct UnionBars
    {
        public long BarsValue;

        public int ValueMax
        {
            get
            {
                // The cast keeps only the low 32 bits, which hold the max value.
                return (int)BarsValue;
            }
            set
            {
                long ll = value;
                BarsValue &= unchecked((long)0xffffffff00000000);
                // The low 32 bits were cleared just above, so adding a non-negative value acts as
                // an OR. A negative value sign-extends to 64 bits and the carry also lowers the
                // stored current value by one.
                BarsValue += ll;
            }
        }
        public int ValueCurrent
        {
            get
            {
                // Arithmetic shift, so a negative current value read back keeps its sign.
                long ll = BarsValue >> 32;
                return (int)ll;
            }
            set
            {
                // Keeps only the low 32 bits (the max) and then adds the current value shifted
                // into the high 32 bits. Example: max 500, current 320 gives BarsValue = (320 <<
                // 32) + 500.
                long ll = value; BarsValue &= 0x00000000ffffffff;
                BarsValue += (ll << 32);
            }
        }
    }

    public class EnttityBars
    {
        private bool mIsGM = false;
        private bool mIsVipMember = false;
        private bool mIsInTeam = false;
        public EnttityBars()
        {
            this.mRealName = string.Empty;
            this.mShowName = string.Empty;
            this.mCurHP = 0;
            this.mMaxHP = 0;
            this.mCurMP = 0;
            this.mMaxMP = 0;
            this.mQuestStateIcon = 0;
            this.mVipLevel = string.Empty;
            this.mTiltle = string.Empty;
            this.mTiltleIcon = string.Empty;
            this.mGuildName = string.Empty;
        }
        
        
        public string mRealName
        {
            get;
            set;
        }
        
        public string mShowName
        {
            get;
            set;
        }
        
        public int mCurHP
        {
            get;
            set;
        }
        
        public int mMaxHP
        {
            get;
            set;
        }
        
        public int mCurMP
        {
            get;
            set;
        }
        
        public int mMaxMP
        {
            get;
            set;
        }

        public uint mQuestStateIcon
        {
            get;
            set;
        }
        
        public string mVipLevel
        {
            get;
            set;
        }
        
        public string mTiltle
        {
            get;
            set;
        }
        
        public string mTiltleIcon
        {
            get;
            set;
        }
        
        public string mGuildName
        {
            get;
            set;
        }
        
        public string mTeamName
        {
            get;
            set;
        }

        public string mMaterial
        {
            get;
            set;
        }

        public bool mIsTeamLeader
        {
            get;
            set;
        }

        //npcだけでは利用
        public int mGetWayId
        {
            get;
            set;
        }

        public bool mIsSeasonCard
        {
            get;
            set;
        }

        public int mStatusSlot
        {
            set
            {
                // Bit layout: 1 VIP, 2 GM, 4 in team, 8 team leader, 16 season card.
                this.mIsVipMember = (value & 0x0001) != 0;
                this.mIsGM = (value & 0x0002) != 0;
                this.mIsInTeam = (value & 0x0004) != 0;
                this.mIsTeamLeader = (value & 0x0008) != 0;
                this.mIsSeasonCard = (value & 0x0010) != 0;
            }
        }
        public bool isGM
        {
            get {
                return this.mIsGM;
            }
        }

        public bool isVipMember
        {
            get
            {
                return this.mIsVipMember;
            }
        }

        public bool isSeasonCard
        {
            get
            {
                return this.mIsSeasonCard;
            }
        }

        public bool isImTeam
        {
            get
            {
                return this.mIsInTeam;
            }
        }

        public bool isTeamLeader
        {
            get
            {
                return this.mIsTeamLeader;
            }
        }


        public void Init()
        {
            this.InitCommon();
        }

        public void Reset()
        {
            this.InitCommon();
        }

        /// <summary>
        /// 这个实体重置属于Hide，还不是Reset
        /// 需要设置一些无限长度的字符属性为空字符串
        /// 避免GameObject.instantiate调用后内存错误释放的问题
        /// </summary>
        public void ResetOnStringAvailableInfo()
        {
            this.mRealName = string.Empty;
            this.mShowName = string.Empty;
            this.mQuestStateIcon = 0;
            this.mTeamName = string.Empty;
            this.mVipLevel = string.Empty;
            this.mTiltle = string.Empty;
            this.mTiltleIcon = string.Empty;
            this.mGuildName = string.Empty;
        }


        public void ClearStringValue()
        {
            this.mShowName = string.Empty;
            this.mQuestStateIcon = 0;
            this.mVipLevel = string.Empty;
            this.mTiltle = string.Empty;
            this.mTiltleIcon = string.Empty;
            this.mGuildName = string.Empty;
            this.mTeamName = string.Empty;
            // Setting 0 clears all five flags at once.
            this.mStatusSlot = 0;
        }
        private void InitCommon()
        {
            this.mRealName = string.Empty;
            this.mShowName = string.Empty;
            this.mCurHP = 0;
            this.mMaxHP = 0;
            this.mCurMP = 0;
            this.mMaxMP = 0;
            this.mQuestStateIcon = 0;
            this.mTeamName = string.Empty;
            this.mVipLevel = string.Empty;
            this.mTiltle = string.Empty;
            this.mTiltleIcon = string.Empty;
            this.mGuildName = string.Empty;
        }

        public void SetShowName(string name)
        {
            this.mShowName = name;
        }

        public void SetRealName(string name)
        {
            this.mRealName = name;
        }

        public void SetHp(int maxHp, int currentHp)
        {
            this.mMaxHP = maxHp;
            this.mCurHP = currentHp;
        }

        public void SetMp(int maxMp, int currentMp)
        {
            this.mMaxMP = maxMp;
            this.mCurMP = currentMp;
        }

    }


    public class FXEntity : CharacterEntity
    {
        private PreWarnningData m_TotemPreWarnningData;            //标记需要显示的技能预警图片
        public FXEntity()
        {
        }

        public override EntityType GetEntityType()
        {
            return EntityType.FX;
        }

        public override void Init()
        {
            base.Init();
            // Effect entities start at a speed of 15 until a mode update sets it from the server.
            mSerSpeed = 15;
        }

        public override void Reset()
        {
            base.Reset();
            mSerSpeed = 15;
        }

        //销毁XEntity
        public override void Dispose()
        {
        }

        #region Action_Shows

        /// <summary>
        /// 删除旧实体，模型刷新实体
        /// 属于Hide状态
        /// </summary>
        public override void OnRemoveOldEntity()
        {
            this.ClearStaticFx();
            base.OnRemoveOldEntity();
        }

        public override bool BuildEntity(byte slot, EntitySheet entitySheet)
        {
            bool result = base.BuildEntity(slot, entitySheet);
            if(result)
            {
                OnCharacterCreated();
            }
            return result;
        }
        #endregion
        #region Action_Moves

        public override void Action_MoveTo(Vector3 desternation, bool isUseCharacterController = false)
        {
            // The destination is added as an offset to the current position, not used as an
            // absolute point.
            GetPosInstance().Pos += desternation;
        }
        #endregion

        #region Action_HeadInfos

        public override void AddHeadBar()
        {
        }

        public override void OnUpdateHeadInfo(bool checkName = true)
        {
            mHeadBarInfo = string.Empty;
            SetRefurbishTick(ClientTime.GetInstance().TickTime);
        }

        #endregion
        #region Action_Updates

        public override bool OnUnvisbleUpdate(float deltaTime)
        {
            //更新复数移动数据，这会把位置更新到最后位置，无论是否Visible
            ApplyAllStage();
            UpdateFX();
            return true;
        }

        public override bool OnUpdate(float deltaTime)
        {
            OnUpdatePosition(deltaTime);
            UpdateFX();
            return true;
        }

        public override void OnCharacterCreated()
        {
            try
            {
                mManagerKey = "Fx";
                // Asset bundle loaded, could create character now.
                GameObject pEntityObject;
                pEntityObject = Singleton<CharacterSpawnManager>.GetInstance().GetGameObjectFromList(mManagerKey); 
                if (pEntityObject == null)
                {
                    // A blank object is made when the pool has none.
                    pEntityObject = new GameObject();
                }
                GetInstance().Cast(pEntityObject, true, true);
                pEntityObject.name = mSlot + "_fx";
                SceneObjManager.GetInstance().Link(pEntityObject, this); // Create character on map.
                SetActive(true);
                Vector3 wantPos = GetWantPos();
                SetPosition(wantPos); // Set to pos now.    
                // Moves the new object to the last known position before it is marked Ready.
                ApplyAllStage();            //在角色创建完，直接移动到正确的位置。
                mEntityStatus = EntityCL.TEntityStatus.Ready;

            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogWarning("OnFx Created Exception: " + ex.ToString());
            }
        }
        #endregion
        #region SkillExpressionMethod
        //采用savestatic fx的模式
        private void OnFXEntityCreate(short phraseID, short level)
        {
            // A hidden effect does not load its static effects.
            if (mIsHided)
            {
                return;
            }
            InitStaticFx(phraseID, level);
        }
        #endregion

        #region EntityMisc
        public override void UpdateVisualPropertyVisualFX(uint gameCycle, long prop)
        {
            mUnionBF.FXValue = prop;
            OnFXEntityCreate(mUnionBF.FX1, mUnionBF.FX2);
        }

        public void InitStaticFx(short skillID, short level)
        {
            SkillCfgData skillData = BattleDataManager.GetInstance().GetSkillCfgData(skillID, level);
            if (skillData == null)
            {
                return;
            }
            // Only the first skill unit supplies the totem effects and the warning area.
            SkillUnitData skillUnit = skillData.GetSkillUnitDataByIndex(0);
            if (skillUnit == null)
            {
                return;
            }
            SkillExpression skillExpression = skillUnit.m_ExpressionData;
            if (skillExpression == null)
            {
                return;
            }
            m_TotemPreWarnningData = skillExpression.m_TotemPreWarnningData;
            AnimationFxSetData totemSetData = skillExpression.m_TotemAnimFxSet;
            PlayCharacterStaticFx(totemSetData);
        }
        #endregion
        //VP-PathPos-HP-Mode-Anim-Target-ColorDegree--BloodCost-EnergyCost
        public override void UpdateVisualPropertyMousePos(uint gamCycle, long prop)
        {
            base.UpdateVisualPropertyMousePos(gamCycle, prop);
            DirAtOnce(mMousePos - GetPosition());
            // The warning area is drawn on the first mouse-position update after the effect is set
            // up.
            CreatePreWarnningEffect();
        }

        private void CreatePreWarnningEffect()
        {
            if(m_TotemPreWarnningData == null || mIsHided)
            {
                return;
            }
            Transform parentTransform = GetInstance().GetTransform();
            if(parentTransform == null)
            {
                return;
            }
            GameObject warnningObj = NGUITools.AddChild( parentTransform.gameObject);
            if(warnningObj == null)
            {
                return;
            }
            warnningObj.name = "Warnning";
            warnningObj.layer = LayerMask.NameToLayer("Effect");
            Vector3 effectPos = warnningObj.transform.position;
            // Placed 0.1 above the ground so the warning mesh is not hidden by the terrain.
            effectPos.y = SceneManager.GetInstance().GetHeight(effectPos) + 0.1f;
            warnningObj.transform.localScale = Vector3.one;
            warnningObj.transform.position = effectPos;
            DynamicMesh dm = warnningObj.AddComponent<DynamicMesh>();
            dm.CreateCustomMeshByParam(m_TotemPreWarnningData);
            // Cleared so the warning is drawn only once per effect setup.
            m_TotemPreWarnningData = null;
        }   

        public override void UpdateVisualPropertyMode(uint gameCycle, long prop)
        {
            this.mMode = MBEHAV.EMode.NORMAL;
            this.mModeWanted = MBEHAV.EMode.NORMAL;
            //speed
            long addSpeed = prop & 0x0FFFF00000000000;
            // The cast to short makes raw values of 0x8000 and above negative.
            short serSpeed = (short)(addSpeed >> 44);
            mSerSpeed = serSpeed * 0.001f;
        }
        public void ClearStaticFx()
        {
            for (int i = 0; i < this.mStaticFx.Count; i++) 
            {
                mStaticFx[i].Clear();
                CAttachedFxManager.GetInstance().DestroyAttachedFx(mStaticFx[i]);
            }
            this.mStaticFx.Clear();
        }

        public override void OnHideObj()
        {
            base.RemoveAllAttachedFX();
            mIsHided = true;
        }

        public override void UpdateVisualPropertyPos(uint gameCycle, long prop, int pI)
        {
            mIsFirstPos = false;
            base.UpdateVisualPropertyPos(gameCycle, prop, pI);
        }

        public override void UpdateVisualPropertyTarget(uint gameCycle, long prop)
        {
            SetTargetSlot((byte)prop);
            CharacterEntity targetObj;
            targetObj = EntityManager.GetInstance().GetEntity(GetTargetSlot()) as CharacterEntity;

            // The effect hides itself when its target is gone or hidden.
            if (targetObj == null || targetObj.IsHided)
            {
                OnHideObj();
            } 
        }

        /// <summary>
        /// 限制屏蔽某些人的特效显示
        /// </summary>
        /// <returns></returns>
        public bool IsCanPlaySpecialEffect()
        {
            CharacterEntity targetObj;
            targetObj = EntityManager.GetInstance().GetEntity(GetTargetSlot()) as CharacterEntity;
            //宠物算自己
            targetObj = AttackModeManager.GetPlayerEntity(targetObj);
            if (targetObj == null || targetObj.IsPlayer())
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
   
}
