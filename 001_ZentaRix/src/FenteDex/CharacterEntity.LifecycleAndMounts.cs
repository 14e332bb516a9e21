/*
 * Manages a character's life from creation to removal, and the flight-height state machine of the
 * mount it rides. OnCharacterCreated sets up animation and stages, places the entity through
 * OnEntityShow, then equips the weapon and wing, flushes the mount and magic pet, adds a ground
 * shadow and asks the ride and hug managers to restore relations. Removal runs OnRemoveOldEntity,
 * then LogicRemove, then EngineRemove, which hands the model and shadow back to the
 * CharacterSpawnManager cache. For mounts, ChangeMountFlyState2 sets the target height
 * m_EndToHeight. UpdateMountState then moves m_MountFlyHeight toward that target, and
 * ArrivalEndHeight and UpdateMountRestEnd finish the landing and dismount.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using BattleModule;

namespace FenteDex
{
    public partial class CharacterEntity : EntityCL
    {
        /// <summary>
        /// //强制位置更新
        /// </summary>
        public void ApplyAllPosStage()
        {
            // Scans every stage for a position. The entity moves at most once, after the loop, to
            // the value held in mTempPos.
            CStage posStage = null;
            List<CStage> stageList = mStages.GetStageList();

            // Stays false when no stage reports a position, and then the entity is not moved at
            // all.
            bool found = false;
            for(int i = 0; i <  stageList.Count; ++i)
            {
                posStage = stageList[i];
                if (posStage == null)
                    continue;

                if (posStage.GetPosition(ref mTempPos))
                {
                    found = true;
                    // The stage gives up this property right after its position is read.
                    posStage.RemoveProperty(0u);
                }
            }

            if (found)
            {
                 SetPosition(mTempPos);
            }
        }

        /// <summary>
        /// Places and shows a freshly created entity. Returns false for slot types other than
        /// Client and Server, or when the transform is missing. In both cases the entity is not
        /// positioned or activated.
        /// </summary>
        public virtual bool OnEntityShow()
        {
            if (mSlotType != ESlotType.Client && mSlotType != ESlotType.Server)
                return false;

            // The wanted rotation is computed from this origin value and applied to the transform
            // before the position is set. DirAtOnce then takes the facing from the rotated
            // transform.forward.
            float originY = this.GetWantOrg();

            this.ComputeWantRotation(originY);

            Transform trans = this.GetPosInstance().GetTransform();
            if (trans == null)
                return false;

            trans.rotation = mWantRotation;
            this.DirAtOnce(trans.forward);

            // mWantPos is read only after this call, so the call must stay ahead of the height
            // snap below.
            this.GetS2CPositon();

            mIsFirstPos = false;
            // The Y value is always replaced with the scene height at the wanted XZ, so any
            // incoming height is dropped.
            mWantPos.y = SceneManager.GetInstance().GetHeight(mWantPos);
            SetPosition(mWantPos);

            SetActive(true);

			// A zero create time is stamped with the current server tick, so an entity with no
			// recorded time always counts as newly born.
			if (mCreateTime == 0)
			{
				mCreateTime = ClientTime.GetInstance().SynServerTick;
			}
			// The birth effect plays only within 150 ticks of creation. For example, with
			// mCreateTime at 1000, tick 1100 gives 1150 > 1100 and the birth plays, while tick
			// 1200 does not.
			if (mCreateTime + 150 > ClientTime.GetInstance().SynServerTick)
			{
				OnEntityBirth();
			}
			PlayCharacterEventFx(Common.TCharacterStaticFXType.Normal,5.0f);
			return true;
		}

        /// <summary>
        /// 登录时候添加血条
        /// </summary>
        public virtual void AddHeadBar()
        {
            PushHeadPanelEvent(GameEventID.GEUIAddHeadPanel);
        }
        /// <summary>
        /// Adds to validRes the asset paths that WWWLoaderManager does not report as present. These
        /// are the "&lt;Clothe&gt;_characterbase" asset, the clothe asset itself and each colour
        /// asset.
        /// </summary>
        protected override void CheckResource(List<string> validRes)
        {
            // With no colour entries the method returns at once, so the base and clothe assets are
            // not checked either.
            if (mVpInfo.ClotheColor == null || mVpInfo.ClotheColor.Length == 0)
                return;

            if (mCharacterSpawn == null)
                return;

            if (validRes == null)
                return;

            // For example, with Clothe set to "robe", this looks up "robe_characterbase".
            string baseAssetName = string.Format("{0}_characterbase", mVpInfo.Clothe);
            string clotheAssetName = mVpInfo.Clothe;

            string baseAssetPath = CharacterVersionManager.GetInstance().GetAssetPath(baseAssetName);
            string clotheAssetPath = CharacterVersionManager.GetInstance().GetAssetPath(clotheAssetName);

            if (!string.IsNullOrEmpty(baseAssetPath) && !WWWLoaderManager.CheckResource(baseAssetPath))
            {
                validRes.Add(baseAssetPath);
            }

            if (!string.IsNullOrEmpty(clotheAssetPath) && !WWWLoaderManager.CheckResource(clotheAssetPath))
            {
                validRes.Add(clotheAssetPath);
            }

            //颜色资源
            for (int i = 0; i < mVpInfo.ClotheColor.Length; ++i)
            {
                string resName = mVpInfo.ClotheColor[i];
                // Null or empty colour names, and names with no asset path, are skipped. Paths are
                // appended with no check for entries already in the list.
                if (string.IsNullOrEmpty(resName))
                    continue;

                string colorPath = CharacterVersionManager.GetInstance().GetAssetPath(resName);
                if (string.IsNullOrEmpty(colorPath))
                    continue;

                if (!WWWLoaderManager.CheckResource(colorPath))
                {
                    validRes.Add(colorPath);
                }
            }
        }

        /// <summary>
        /// Runs once the model instance exists. The animation manager must be initialised with the
        /// instance before the stand animation is set. Stages are applied before OnEntityShow so
        /// its placement works from the stage state.
        /// </summary>
        public override void OnCharacterCreated()
        {
            mAnimationManager.OnInit(this, this.GetInstance().InstanceObject);
            //必须添加站立动画
            SetAnimation(TAnimStateStateId.Stand);
            mEntityStatus = TEntityStatus.Ready;

            SetRideMountExFlag(false);

            mBuffFX.RefreshOtherAllFX(this);

            ApplyAllStage();

            // 处理角色在生成阶段发送角色位置和朝向命令
            OnEntityShow();

            //武器
            if (mVpInfo != null && mVpInfo.AttachWeaponSheet != null && mWeapon != null && !mWeapon.IsEquipingNow())
            {
                mWeapon.EquipCharacter(mVpInfo.AttachWeaponSheet, this);
            }

            //翅膀
            if (mVpInfo != null && mVpInfo.AttachWingSheet != null && mWing != null && !mWing.IsEquipingNow())
            {
                mWing.EquipCharacter(mVpInfo.AttachWingSheet, this);
            }

            //坐骑更新部分
            if (mVpInfo != null && mVpInfo.AttachMountSheet != null && mMountEntity != null)
            {
                // The mount is refreshed only when not being ridden. A non-zero
                // mNewVillageMountSheetId takes priority over the sheet in mVpInfo, and the
                // fashion slot is not passed in that case.
                if (!mMountEntity.IsRidingNow())
                {
                    if (mNewVillageMountSheetId != 0)
                    {
                        T3Sheets.MountSheet mountSheet = SheetManager.GetInstance().GetMountSheet(mNewVillageMountSheetId);
                        mMountEntity.Flush(mountSheet);
                    }
                    else
                    {
                        mMountEntity.Flush(mVpInfo.AttachMountSheet, mVpInfo.MountFashionSlotId);
                    }
                }
            }

            //灵宠
            if (mVpInfo != null && mVpInfo.AttackMagicPetSheet != null && mMagicPetEntity != null)
            {
                mMagicPetEntity.Flush(mVpInfo.AttackMagicPetSheet);
            }

            // Other characters get the "OthersShadow" projector unless the quality level is 3.
            // RemoveGameObject uses the same test to decide whether the shadow goes back to the
            // cache, so the two conditions must match.
            if (!IsUser() && HardWareQuality.CurQualityLevel != 3)
            {
                OnBlackShadow("OthersShadow");
            }

            //Mount和MagicPet已经存在，直接重建attach
            CheckAllChildEntityAttach();

			// Ride relations are tried twice: once with this character as the rider, and once by
			// this slot alone. The hug relation is then looked up by the dataset id.
			MountRideManager.GetInstance().TryMountRide(mRider, GetSlot());
			MountRideManager.GetInstance().TryMountRide(GetSlot());

			HoldManager.GetInstance().TryHugByDatasetId(GetDatasetId());
        }
        /// <summary>
        /// 淡入
        /// </summary>
        /// <param name="val"></param>
        public virtual void SetAlphaAppear( float val )
        {
			if ( mIsHided )
				return;

            EntityInstance instance = this.GetInstance();
            if (instance == null)
                return;

            SkinnedMeshRenderer[] renders = instance.Renderers;
            if (renders == null)
                return;
            Material material = null;
            for (int i = 0; i < renders.Length; ++i)
            {
                if (renders[i] == null)
                    continue;

                // Renderer.material gives this renderer its own material instance, so the change
                // does not reach other objects that share the original material.
                material = renders[i].material;
                if (material == null)
					continue;
                    
                // mOldColor is a shared scratch field. After the loop it holds the colour of the
                // last material that was handled.
                mOldColor = material.color;

                // Materials already at the requested alpha are left untouched.
                if( Mathf.Approximately(mOldColor.a, val) )
                    continue;

				mOldColor.a = val;
				// Materials whose shader has no _Color property keep their colour. Only the
				// scratch copy changes for them.
				if(material.HasProperty("_Color"))
					material.SetColor( "_Color", mOldColor );
            }
        }

        /// <summary>
        /// 资源回收
        /// </summary>
        public virtual void ResetObject()
        {
            GameObject go = this.GetInstance().InstanceObject;
            if (go == null)
                return;
            //缩放回原始值
            go.transform.localScale = mOriginScale;
            go.transform.position = Vector3.zero;
            go.SetActive(false);

            // Without a saved source shader, or without a root renderer and material, the shader
            // and alpha are not restored. The model then goes into the cache with whatever alpha
            // SetAlphaAppear last set.
            if (mSrcShader == null || go.renderer== null || go.renderer.material == null)
                return;

            go.renderer.material.shader = mSrcShader;

            SkinnedMeshRenderer[] renders = this.GetInstance().Renderers;
            if (renders == null)
                return;
            Material material = null;
            for (int i = 0; i < renders.Length; ++i)
            {
                if (renders[i] == null)
                    continue;

                material = renders[i].material;
                if (material == null)
                    continue;

                // Each material is set back to full opacity, undoing any fade.
                mOldColor = material.color;
				mOldColor.a = 1.0f;
				if (material.HasProperty("_Color"))
					material.SetColor("_Color", mOldColor);
            }
        }
		/// <summary>
		/// 死亡
		/// </summary>
		public override void LogicRemove()
		{
            // UI events for death and speech-bubble removal go out before the base removal runs.
            PushHeadPanelEvent(GameEventID.GEUIEntityDeath, true);
            PushHeadPanelEvent(GameEventID.GERemoveBubbleSpeak, true);

			base.LogicRemove();
		}

        /// <summary>
        /// 逻辑关联对象移除
        /// </summary>
        public override void OnRemoveOldEntity()
		{
            // Registers the rider information for this slot with the value 0xFF. This happens
            // before the logic and engine teardown below.
            MountRideManager.GetInstance().RegisterRealRiderInfo(mRider, 0xFF, GetSlot());

			// The hug relation is removed with the DelateEntity reason. CancelHugState uses
			// HideEntity for a hidden removal.
			HoldManager.GetInstance().RemoveHugRelationByReason(GetDatasetId(), EmRemoveHugRelationReason.DelateEntity);
			LogicRemove();
			EngineRemove();
        }

        /// <summary>
        /// Tears down the engine side in a fixed order. It stops audio and effects, then unequips
        /// the weapon and wing. It then removes the mount and pet entities from EntityManager and
        /// caches the model. Reset runs last, after every step that still reads the entity's
        /// fields.
        /// </summary>
        public override void EngineRemove()
        {
            base.EngineRemove();

			mForceHide = false;
            mActive = false;
            EntityLost();

			StopCurAnimationAudio();
            StopAttachedAudio();
            StopAttachedAnimAudio();

            RemoveAllAttachedFX();

            ClearFishingData();

            if (mWeapon != null)
            {
                mWeapon.UnEquip(false);
            }
            //翅膀
            if (mWing != null)
            {
                mWing.UnEquip(false);
            }


            if (mMountEntity != null)
            {
                // The mount entity is told to remove itself first. ClearMountResources then drops
                // it from EntityManager and clears the reference, and the pet follows the same two
                // steps.
                mMountEntity.OnRemoveOldEntity();
                ClearMountResources();
            }
            if (mMagicPetEntity != null)
            {
                mMagicPetEntity.OnRemoveOldEntity();
                ClearMagicPetRescources();
            }

            RemoveGameObject();
            Reset();
        }

        /// <summary>
        /// Returns the model to the spawn cache when it was created. Otherwise it cancels an
        /// unfinished load. mCharacterSpawn is reset at the end of both paths.
        /// </summary>
        public void RemoveGameObject()
        {
            //若是游戏对象调用回收方法
            if (GetInstance().InstanceObject != null)
            {
                SceneObjManager.GetInstance().DeLink(GetInstance().InstanceObject);

                //移除脚底光圈
                if (mBlackShadow != null)
                {
                    if (mShadowComponent != null)
                    {
                        mShadowComponent.Reset();
                        mShadowComponent = null;
                    }
                    // The shadow is unparented before the model is cached, so it does not travel
                    // into the cache with the character.
                    mBlackShadow.transform.parent = null;

                    mBlackShadow.SetActive(false);

                    if (!IsUser() && HardWareQuality.CurQualityLevel != 3)
                    {
                        CharacterSpawnManager.GetInstance().AddObjectToCache("OthersShadow", mBlackShadow);
                    }

                    mBlackShadow = null;
                }

				CancelHugState();

                // The model is reset before caching, so a cached object is always inactive, at the
                // origin and at original scale.
                ResetObject();

                // Hidden characters are cached under "TemObj" instead of mManagerKey. Their NPC
                // spawn data is also left as it is.
                if (mIsHided)
                {
                    CharacterSpawnManager.GetInstance().AddObjectToCache("TemObj", GetInstance().UnCast());
                }
                else
                {
                    CharacterSpawnManager.GetInstance().AddObjectToCache(mManagerKey, this.GetInstance().UnCast());
                }

                //如果是隐藏角色，不重置SpawnData信息
                if (!mIsHided)
                {
                    EntityType type = GetEntityType();
                    // Spawn data is reset for NPCs other than cinema avatars, and for pets.
                    if ((type == EntityType.NPC && mSlotType != ESlotType.CinemaNpcAvatar)
                        || (type == EntityType.Pet))
                    {
                        CharacterSpawnManager.GetInstance().ResetNpcSpawnData(mManagerKey);
                    }
                }
            }
            else
            {
                if (mCharacterSpawn != null)
                {
                    //NPC如果没有创建成功，SpawnData的状态要暂时归置为空
                    if (IsNPC())
                    {
                        // No model means the load did not finish. An NPC spawn record still in
                        // LOADING is set back to EMPTY with a zero use count, so a later spawn can
                        // start fresh.
                        SpawnData npcData = CharacterSpawnManager.GetInstance().GetNpcSpawnData(mManagerKey);
                        // Returning here also skips mCharacterSpawn.Destroy and the final Reset
                        // below.
                        if (npcData == null)
                            return;

                        if (npcData.GetSpawnStatus() == SpawnData.SpawnStatus.LOADING)
                        {
                            npcData.SetSpawnStatus(SpawnData.SpawnStatus.EMPTY);
                            npcData.mUseCount = 0;
                        }
                    }
                    mCharacterSpawn.Destroy();
                }
            }

            if (mCharacterSpawn != null)
            {
                mCharacterSpawn.Reset();
            }
        }

		public void CancelHugState()
		{
			HoldManager.GetInstance().RemoveHugRelationByReason(GetDatasetId(), EmRemoveHugRelationReason.HideEntity);
		}

        /// <summary>
        /// Only child slots whose entity type is Client are removed from EntityManager and cleared.
        /// Other children keep their data.
        /// </summary>
        private void RemoveAllChildEntity()
        {
			for (int i = 0; i < mChildren.Length; i++)
			{
				if (mChildren[i].mEntityType == ESlotType.Client)
				{
					EntityManager.GetInstance().RemoveObjEntity(mChildren[i].mSlotID);
					mChildren[i].Reset();
				}
			}
        }

        public virtual void OnCharacterGenerate()
        {
        }

        /// <summary>
        /// Parents the shadow under the model, 0.1 units above its origin, with identity world
        /// rotation and unit scale. Requires InstanceObject to be non-null.
        /// </summary>
        protected void InitShadowTransform(Transform trans)
        {
            trans.parent = GetInstance().InstanceObject.transform;
            trans.localPosition = new Vector3(0, 0.1f, 0);
            trans.rotation = Quaternion.identity;
            trans.localScale = Vector3.one;
        }

        /// <summary>
        /// Attaches a ground shadow to the model by one of three paths. It reuses a child named
        /// "BlackShadow" that has a ProjectorShadow, or fetches one from the spawn cache or
        /// ProjectorShadowManager when mBlackShadow is null, or re-enables the shadow already held.
        /// </summary>
        public virtual void OnBlackShadow(string fxName)
        {
            if (IsFxEntity())
                return;

            if (GetInstance().InstanceObject == null)
                return;

			Transform shadowTransform = GetInstance().GetTransform().FindChild("BlackShadow");
			if (shadowTransform != null)
			{
				mShadowComponent = shadowTransform.GetComponent<ProjectorShadow>();
			}

			if (mShadowComponent != null)
			{
				// An existing child shadow is reused and the method returns, so nothing new is
				// fetched.
				mBlackShadow = mShadowComponent.gameObject;
				if (mBlackShadow != null)
				{
					mBlackShadow.SetActive(true);
					InitShadowTransform(mBlackShadow.transform);

					// On a visible character the hover height is set to 0.12 in both the hidden
					// and the shown branch.
					if (IsVisible)
					{
						if (this.mIsHided)
							mShadowComponent.mShadowHoverHeight = 0.12f;
						else
							mShadowComponent.mShadowHoverHeight = 0.12f;
					}
				}
			
				return;
			}


            if (mBlackShadow == null)
            {
                mBlackShadow = CharacterSpawnManager.GetInstance().GetGameObjectFromList(fxName);
                if (mBlackShadow == null)
                {
                    mBlackShadow = ProjectorShadowManager.GetInstance().GetShadowEffectObj(fxName, mSlot);
                }
                else
                {
                    mBlackShadow.SetActive(true);
                }

                if (mBlackShadow != null)
                {
                    // The shadow is renamed so that the FindChild lookup above finds it on the
                    // next call.
                    mBlackShadow.name = "BlackShadow";

                    InitShadowTransform(mBlackShadow.transform);

                    mShadowComponent = mBlackShadow.GetComponent<ProjectorShadow>();
                    if (mShadowComponent != null && IsVisible)
                    {
                        if (this.mIsHided)
                            mShadowComponent.mShadowHoverHeight = 0.12f;
                        else
                            mShadowComponent.mShadowHoverHeight = 0.12f;
                    }
                }
            }
            else
            {
                mBlackShadow.SetActive(true);
                InitShadowTransform(mBlackShadow.transform);
            }
        }

        public ExCharacterStaticWeapon GetWeapon()
        {
            return mWeapon;
        }

        public string GetModleName()
        {
            return mModelName;
        }

        public string GetAnimConfig()
        {
            return mAnimConfig;
        }

        public virtual string GetCharacterAssetName()
        {
            return mResourceName;
        }

        public virtual void UpdateShowInfo()
        {
            OnCharacterGenerate();
        }

        /// <summary>
        /// 更换装备方法
        /// </summary>
        /// <param name="partName"></param>
        /// <param name="modelName"></param>
        /// <param name="colorName"></param>
        public void ChangeEquipmentInfo(string partName, string modelName, string[] colorName)
        {
            OnChangeEquipmentInfo(partName, modelName, colorName);
        }

        public virtual void OnChangeEquipmentInfo(string partName, string modelName, string[] colorName)
        {
        }

        public virtual void ChangeCastShadow()
        {
        }

        /// <summary>
        /// 翅膀信息
        /// </summary>
        /// <param name="itemSheet"></param>
        public void ChangeWingInfo(T3Sheets.ItemSheet itemSheet)
        {
            if (itemSheet == null)
            {
                if(mWing != null)
                {
                    mWing.RegisterLoadCompleteHanle(OnRefreshUI);
                    mWing.UnEquip(true);
                }
              
            }
            else
            {

                if (mWing == null)
                {
                    mWing = new WingEntity();
                }
                mWing.RegisterLoadCompleteHanle(OnRefreshUI);
                mWing.EquipCharacter(itemSheet, this);
            }
        }
        /// <summary>
        /// 坐骑信息
        /// </summary>
        /// <param name="mountSheet"></param>
        /// <param name="fashionSlotId"></param>
        public void ChangeMountInfo(T3Sheets.MountSheet mountSheet, uint fashionSlotId)
        {
			if ( mIsHided )
				return;

            if (mountSheet == null)
            {
                UserDoSomethingAfterDownMount();

                if (mMountEntity != null)
                {
                    if (!mMountEntity.IsRidingNow())
                    {
                        ClearMountResources();
                    }
                    else
                    {
                        ChangeMountFlyState(0);
                    }
                }
            }
            else
            {
                UserDoSomethingBeforeUpMount();

                //如果坐骑变化，需要重新刷新
                if (mMountEntity == null)
                {
                    // A newly created mount starts with no fly state and a zero rest time. A
                    // flushed existing mount keeps its current state.
                    mMountEntity = EntityManager.GetInstance().AddObjEntity(GetDatasetId(), mountSheet) as MountEntity;
					m_MountRestTime = 0.0f;
                    m_MountFlyState = EMountFlyState.eMFS_None;
                }
                else
                {
                    mMountEntity.Flush(mountSheet, fashionSlotId);
                }

                // IsStandRideMount is false here. ChangeNewVillageMount sets it to true.
                if (mMountEntity != null)
                    mMountEntity.IsStandRideMount = false;
            }
        }

        /// <summary>
        /// 伙伴信息
        /// </summary>
        /// <param name="magicpetSheet"></param>
        public void ChangeMagicPetInfo(T3Sheets.MagicPetSheet magicpetSheet)
        {
            if (magicpetSheet == null)
            {
                ClearMagicPetRescources();
            }
            else
            {
                if (mMagicPetEntity == null)
                    mMagicPetEntity = EntityManager.GetInstance().AddObjEntity(GetDatasetId(), magicpetSheet) as MagicPetEntity;
                else
                    mMagicPetEntity.Flush(magicpetSheet);
            }
        }

        /// <summary>
        /// 灵宠赠送特效
        /// </summary>
        /// <param name="effect_name"></param>
        public void ChangeMagicPetGiftEffect(string effect_name)
        {
            // Only a PlayerEntity with a model gets the gift effect. For other characters the call
            // does nothing.
            var p = this as PlayerEntity;
            if (p != null && p.GetInstance() != null && p.GetInstance().InstanceObject != null)
            {
                // 不知是否覆盖问题，每次重新ADD特效  把原来的特效走回调删除
                if (mParticle != null)
                {
                    ParticleManager.GetInstance().AddFX(mParticle);
                }

                // The new effect is parented to the model at local zero, so it follows the player.
                mParticle = ParticleManager.GetInstance().CreateParticleInstance(effect_name, Vector3.zero, 16);
                if (mParticle != null && mParticle.GetTransform() != null)
                {
                    mParticle.GetTransform().gameObject.name = "MagicPetGiftEffect";
                    mParticle.Parent(p.GetInstance().InstanceObject.transform);
                    mParticle.LocalPos = Vector3.zero;
                    mParticle.Play();
                }
            }
        }

		/// <summary>
        /// 修仙坐骑信息
        /// </summary>
        /// <param name="mountSheet"></param>
        /// <param name="fashionSlotId"></param>
        public void ChangeNewVillageMount(T3Sheets.MountSheet mountSheet, uint fashionSlotId = 0)
        {
	    if ( mIsHided )
		return;

            if (mountSheet == null)
            {
                UserDoSomethingAfterDownMount();

                if (mMountEntity != null)
                {
                    if (!mMountEntity.IsRidingNow())
                    {
                        ClearMountResources();
                    }
                    else
                    {
                        ChangeMountFlyState(0);
                    }
                }
            }
            else
            {
                UserDoSomethingBeforeUpMount();

                //如果坐骑变化，需要重新刷新
                if (mMountEntity == null)
                {
                    mMountEntity = EntityManager.GetInstance().AddObjEntity(GetDatasetId(), mountSheet) as MountEntity;
                }
                else
                {
                    mMountEntity.Flush(mountSheet, fashionSlotId);
                }

                if (mMountEntity != null)
                    mMountEntity.IsStandRideMount = true;

                ChangeMountFlyState2(EMountFlyState.eMFS_FlyNewVillage);
            }
        }

        /// <summary>
        /// Applies to the user's own character only. It turns off world flying and stops the AI
        /// controller when flying path-finding is active while a Walk, FlyRun or Run move animation
        /// plays.
        /// </summary>
        public void UserDoSomethingAfterDownMount()
        {
            if (!IsUser())
                return;

            SimpleWorld.Flying = false;

            if (!Singleton<PathManager>.GetInstance().FlyFindWay)
                return;
            TAnimStateStateId flagAnimName = GetAnimState(Common.TAnimationType.MOVE);
            if (flagAnimName == TAnimStateStateId.Walk || flagAnimName == TAnimStateStateId.FlyRun || flagAnimName == TAnimStateStateId.Run)
            {
                AIController.GetInstance().Stop();
            }
        }

        public void UserDoSomethingBeforeUpMount()
        {
            if (!IsUser())
                return;

            SimpleWorld.Flying = true;
        }

        /// <summary>
        /// Removes the mount entity from EntityManager and clears the reference, then refreshes the
        /// head offset. Calling it again with no mount does nothing.
        /// </summary>
        public void ClearMountResources()
        {
            if (mMountEntity == null)
                return;

            EntityManager.GetInstance().RemoveObjEntity(mMountEntity.GetSlot());
            mMountEntity = null;
            RefreshHeadOffset();

        }

        public void ClearMagicPetRescources()
        {
            if (mMagicPetEntity == null)
                return;

            EntityManager.GetInstance().RemoveObjEntity(mMagicPetEntity.GetSlot());
            mMagicPetEntity = null;

        }

        public void AttachMountEntity()
        {
            if (mMountEntity != null)
            {
                mMountEntity.AttachPlayerEntity();
            }
        }

        public void ChangeMountShow(uint fashionSlotId)
        {
            if (mMountEntity == null)
                return;

            mMountEntity.ChangeMountShow(fashionSlotId);
        }

        /// <summary>
        /// 更改坐骑飞行状态
        /// </summary>
        /// <param name="highFlying"></param>
        public void ChangeMountFlyState(byte highFlying)
        {
            if (IsNewVillageFly())
            {
                if (highFlying == 0)
                {
                    ClearMountResources();
                    SetAnimation(TAnimStateStateId.Stand);
                    ChangeMountFlyState2(EMountFlyState.eMFS_None);
                }
                return;
            }

            if (highFlying == 1)
            {
                ChangeMountFlyState2(HighFlag ? EMountFlyState.eMFS_FlyHigh : EMountFlyState.eMFS_FlyLow);
            }
            else
            {
                ChangeMountFlyState2(EMountFlyState.eMFS_Rest);
            }
        }

        public bool IsNewVillageFly()
        {
            return m_MountFlyState == EMountFlyState.eMFS_FlyNewVillage;
        }

        private void ChangeMountFlyStateVPB(byte highFlag)
        {
            // Any non-zero byte counts as high. The flag is always stored, but the state switches
            // only while already in low or high flight, so a flag received while resting waits for
            // the next flight.
            m_bHighFlag = highFlag == 0 ? false : true;

            if (IfCanChangeLowAndHighFlyStatus())
            {
                ChangeMountFlyState2(HighFlag ? EMountFlyState.eMFS_FlyHigh : EMountFlyState.eMFS_FlyLow);
            }
        }

        public void CheckIsInitMount()
        {
            // IsInitMount is true when no create time is recorded, or when fewer than
            // C_INIT_MOUNT_TIME seconds have passed since creation. AdjustEndHeight uses it to
            // snap the fly height once.
            if (mfEntityCreateTime == 0 || Time.time <= mfEntityCreateTime + C_INIT_MOUNT_TIME)
                IsInitMount = true;
            else
                IsInitMount = false;
        }

        /// <summary>
        ///  刷新地面高度
        /// </summary>
        protected void FlushGroundHeight(bool bForce = false)
        {
            // Ground height is tracked only while riding.
            if (!IsRideMount())
                return;

            // Throttles scene height queries by call count. With a setting of 5, one call
            // refreshes, the next five only count the interval down from 5 to 0, and the seventh
            // refreshes again. bForce skips the wait.
            if (bForce || mfFlushGroundHeightInterval <= 0)
            {
                mfFlushGroundHeightInterval = xyjClient.Setting.FlushGroundHeightInterval;
            }
            else
            {
                mfFlushGroundHeightInterval--;
                return;
            }

            // When the position has not moved noticeably since the last sample, the cached ground
            // height is kept.
            bool flag = BattleAsset.IfValueApproximate(mPosition, mGroundHeightBasePos);
            if (flag)
                return;

            mGroundHeightBasePos = mPosition;
            mfCurrentGroundHeight = SceneManager.GetInstance().GetHeight(mPosition);
        }

        /// <summary>
        /// Changing to the current state does nothing. Ground height is refreshed before the
        /// targets are computed, so the targets use the latest ground.
        /// </summary>
        public void ChangeMountFlyState2(EMountFlyState mountFlyState)
        {
            if (m_MountFlyState == mountFlyState)
                return;

            FlushGroundHeight();

            m_MountFlyState = mountFlyState;

            switch (m_MountFlyState)
            {
                case EMountFlyState.eMFS_None:
                    // Leaving flight re-places the character at mPosition with no fly offset
                    // pending.
                    SetPosition(mPosition);
                    break;
                case EMountFlyState.eMFS_FlyHigh:
                    m_EndToHeight = mfCurrentGroundHeight + c_FlyHighHeight;
                    m_MountFlyHeight = mPosition.y;
                    break;
                case EMountFlyState.eMFS_FlyLow:
                    m_EndToHeight = mfCurrentGroundHeight + c_FlyLowHeight;
                    m_MountFlyHeight = mPosition.y;
                    break;
                case EMountFlyState.eMFS_Rest:
                    m_EndToHeight = mfCurrentGroundHeight;
                    // The flight states start from the current Y and glide toward their target. A
                    // Rest on a character that is not shown snaps straight to the ground.
                    m_MountFlyHeight = IfShow() ? mPosition.y : m_EndToHeight; //不可见的时候，直接修改坐骑高度，减少飞行到某个高度
                    break;
                case EMountFlyState.eMFS_FlyNewVillage:
                    m_EndToHeight = mfCurrentGroundHeight + Singleton<CNewVillageManager>.GetInstance().OffsetHeight;
                    // The new-village state starts directly at its target height, with no glide.
                    m_MountFlyHeight = m_EndToHeight;
                    break;
            }
        }

        //获得跳坐骑时间 
        public float GetJumpMountTime()
        {
            FlushGroundHeight();

            // The time to fall the current height above ground under constant acceleration is t =
            // sqrt(2h / a). For example, h = 8 and a = 4 give sqrt(4) = 2 seconds. Zero height
            // returns 0.
            float jumpHeight = this.m_MountFlyHeight - this.mfCurrentGroundHeight;
            if (jumpHeight == 0)
            {
                return 0f;
            }

            return Mathf.Sqrt(2 * jumpHeight / c_FlyHeightAcc);
        }

        /// <summary>
        /// Re-bases the ground height with a forced refresh and snaps the fly height to the target
        /// of the current state. Unlike ChangeMountFlyState2, it also covers RestEnd, and it leaves
        /// None alone.
        /// </summary>
        public void ResetMountPosition()
        {
            // Zeroing the base position keeps the approximate-equality test in FlushGroundHeight
            // from skipping the new height query, unless the character stands near the world
            // origin.
            mGroundHeightBasePos = Vector3.zero;
            FlushGroundHeight(true);

            switch (m_MountFlyState)
            {
                case EMountFlyState.eMFS_FlyHigh:
                    m_EndToHeight = mfCurrentGroundHeight + c_FlyHighHeight;
                    m_MountFlyHeight = m_EndToHeight;
                    break;
                case EMountFlyState.eMFS_FlyLow:
                    m_EndToHeight = mfCurrentGroundHeight + c_FlyLowHeight;
                    m_MountFlyHeight = m_EndToHeight;
                    break;
                case EMountFlyState.eMFS_Rest:
                case EMountFlyState.eMFS_RestEnd:
                    m_EndToHeight = mfCurrentGroundHeight;
                    m_MountFlyHeight = m_EndToHeight;
                    break;
                case EMountFlyState.eMFS_FlyNewVillage:
                    m_EndToHeight = mfCurrentGroundHeight + Singleton<CNewVillageManager>.GetInstance().OffsetHeight;
                    m_MountFlyHeight = m_EndToHeight;
                    break;
            }

        }
        private bool IfCanChangeLowAndHighFlyStatus()
        {
            if (m_MountFlyState == EMountFlyState.eMFS_FlyLow || m_MountFlyState == EMountFlyState.eMFS_FlyHigh)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless riding. The Rest, FlyHigh, FlyLow and FlyNewVillage states glide the
        /// height, RestEnd waits to dismount, and None does nothing.
        /// </summary>
        private void UpdateMountState(float deltaTime)
        {
            if (!IsRideMount()) return;
            switch (m_MountFlyState)
            {
                case EMountFlyState.eMFS_Rest://静止  需要经过下降到地面  到了地面才可以下马
                case EMountFlyState.eMFS_FlyHigh://高飞
                case EMountFlyState.eMFS_FlyLow://低飞
                case EMountFlyState.eMFS_FlyNewVillage://修仙坐骑
                    UpdateMountFly(deltaTime);
                    break;
                case EMountFlyState.eMFS_RestEnd:
                    UpdateMountRestEnd();
                    break;
            }
        }

        /// <summary>
        /// 飞行共用
        /// </summary>
        /// <param name="deltaTime"></param>
        private void UpdateMountFly(float deltaTime)
        {
            if (GetPosInstance() == null) return;

            FlushGroundHeight();

            AdjustEndHeight();

            float fPreHeight = m_MountFlyHeight;

            float fHeightOffset = m_MountFlyHeight - m_EndToHeight;
            if (fHeightOffset == 0)
            {
                m_fFlyHeightSpd = 0;
            }
            else
            {
                fHeightOffset = fHeightOffset > 0 ? fHeightOffset : -fHeightOffset;
                m_fFlyHeightSpd = Mathf.Sqrt(0.5f * c_FlyHeightAcc * fHeightOffset);
            }

            // The step uses Time.smoothDeltaTime, not the deltaTime argument.
            float fMoveLength = m_fFlyHeightSpd * Time.smoothDeltaTime;
            if (m_MountFlyHeight > m_EndToHeight)
            {
                m_MountFlyHeight -= fMoveLength;
                // The height is clamped to the target, so it never overshoots. It also ends
                // exactly equal to the target, which the exact comparison in ArrivalEndHeight
                // depends on.
                if (m_MountFlyHeight <= m_EndToHeight)
                {
                    m_MountFlyHeight = m_EndToHeight;
                }
            }
            else
            {
                m_MountFlyHeight += fMoveLength;
                if (m_MountFlyHeight >= m_EndToHeight)
                {
                    m_MountFlyHeight = m_EndToHeight;
                }
            }

            bool bPosChange = !BattleAsset.IfValueApproximate(mPosition, GetPosInstance().Pos);
            bool bHeightChange = !BattleAsset.IfValueApproximate(fPreHeight, m_MountFlyHeight);
            // SetPosition runs only when the logical position differs from the instance's position
            // or the fly height moved.
            if (bPosChange || bHeightChange)
            {
                SetPosition(mPosition.x, mPosition.y, mPosition.z);
            }

            ArrivalEndHeight();
        }

        /// <summary>
        /// Moves the target height when the ground under a flying character has drifted by more
        /// than the threshold for its state. Small terrain bumps below the threshold are ignored,
        /// which avoids constant retargeting.
        /// </summary>
        private void AdjustEndHeight()
        {
            float fCurHeight = mfCurrentGroundHeight;
            float fHightOffset = mPosition.y - fCurHeight;
            if (fCurHeight == 0.1f || Mathf.Abs(fHightOffset) <= 0.0001f) return; //防止地形没有下载全部造成的角色高度永远升不上去

            switch (m_MountFlyState)
            {
                case EMountFlyState.eMFS_FlyLow:
                    fCurHeight += c_FlyLowHeight;
                    if (Mathf.Abs(fCurHeight - m_EndToHeight) > c_LowHeightAdjustH)
                    {
                        m_EndToHeight = fCurHeight;
                    }
                    break;
                case EMountFlyState.eMFS_FlyHigh:
                    fCurHeight += c_FlyHighHeight;
                    if (Mathf.Abs(fCurHeight - m_EndToHeight) > c_HighHeightAdjustH)
                    {
                        m_EndToHeight = fCurHeight;
                    }
                    break;
                case EMountFlyState.eMFS_Rest:
                    if (Mathf.Abs(fCurHeight - m_EndToHeight) > c_RestHeightAdjustH)
                    {
                        m_EndToHeight = fCurHeight;
                    }
                    break;
                case EMountFlyState.eMFS_FlyNewVillage:
                    fCurHeight += Singleton<CNewVillageManager>.GetInstance().OffsetHeight;
                    if (Mathf.Abs(fCurHeight - m_EndToHeight) > c_GroundHeightAdjustH)
                    {
                        m_EndToHeight = fCurHeight;
                        // In the new-village state the fly height snaps to the new target, and the
                        // character is re-placed at once instead of gliding.
                        m_MountFlyHeight= m_EndToHeight;

                        SetPosition(mPosition);//地形微调
                    }
                    break;
            }

            // During the initial window the first adjustment snaps the height to the target, and
            // only once, because the flag is cleared.
            if (IsInitMount)
            {
                m_MountFlyHeight = m_EndToHeight; //不可见的时候，直接修改坐骑高度，避免初次刷新坐骑飞行时问题
                IsInitMount = false;
            }
        }

        /// <summary>
        /// 到达指定高度
        /// </summary>
        private void ArrivalEndHeight()
        {
            // Only an exact arrival counts, which the clamping in UpdateMountFly provides. Only
            // Rest has an arrival action.
            if (m_MountFlyHeight != m_EndToHeight) return;
            if (m_MountFlyState == EMountFlyState.eMFS_Rest)
            {
                if (!IsRideMount())//下马
                {
                    ChangeMountFlyState2(EMountFlyState.eMFS_None);
                }
                else//准备飞到某个高度
                {
                    // The landing time is recorded here. UpdateMountRestEnd waits 0.3 seconds from
                    // it before dismounting.
                    m_MountRestTime = Time.time;

                    if (IfShow())//可见状态，做下马处理
                    {
						// The hold variant of the landing effect plays only when holding another
						// character with HugMountFlyAnim enabled. Every other case plays
						// MountRestFx.
						TCharacterStaticFXType fxType = xyjClient.Setting.HugMountFlyAnim ? TCharacterStaticFXType.MountRest_Hold_Fx : TCharacterStaticFXType.MountRestFx;
						PlayCharacterEventFx(mHugState == HugState.HugState_HoldOther ? fxType : TCharacterStaticFXType.MountRestFx);

                    }
                    ChangeMountFlyState2(EMountFlyState.eMFS_RestEnd);
                }
            }
        }

        /// <summary>
        /// 开始下马前的等待
        /// </summary>
        private void UpdateMountRestEnd()
        {
            // Waits 0.3 seconds after landing, then removes the mount and clears the fly state.
            if (Time.time - m_MountRestTime < 0.3f) return;

            ClearMountResources();
            if (IfShow())
            {
                // A character holding another gets FlyDown_hold when HugMountFlyAnim is set, and
                // UnknownState otherwise. Any other visible character gets FlyDown, and a
                // character that is not shown just stands.
                TAnimStateStateId stateID = mHugState == HugState.HugState_HoldOther ?
                    (xyjClient.Setting.HugMountFlyAnim ?
                        TAnimStateStateId.FlyDown_hold :
                        TAnimStateStateId.UnknownState) :
                    TAnimStateStateId.FlyDown;

                SetAnimation(stateID);

            }
            else
            {
                SetAnimation(TAnimStateStateId.Stand);
            }
            ChangeMountFlyState2(EMountFlyState.eMFS_None);
        }

        /// <summary>
        /// 武器信息
        /// </summary>
        /// <param name="itemSheet"></param>
        /// <param name="fx"></param>
        public void ChangeWeaponInfo(T3Sheets.ItemSheet itemSheet, T3Sheets.ItemSheet.S_StaticFX fx)
        {
            OnChangeWeaponInfo(itemSheet, fx);
        }
        /// <summary>
        /// A null sheet unequips, but only when HasWeapon is set. A non-null sheet equips only
        /// items with an empty mItemAnimConfig. Items with an anim config change nothing in this
        /// implementation.
        /// </summary>
        public virtual void OnChangeWeaponInfo(T3Sheets.ItemSheet itemSheet, T3Sheets.ItemSheet.S_StaticFX fx)
        {
            if (itemSheet == null)
            {
                if (!HasWeapon)
                {
                    return;
                }
               if (mWeapon == null)
                {
                    // With no mWeapon object, the weapon is found through the item child slot,
                    // unequipped, and its slot data cleared.
                    EntityData data = mChildren[(int)ESlotSpecial.eSlotItem];
                    CNewWeapon oldWeapon = EntityManager.GetInstance().GetObjEntity(data.mSlotID) as CNewWeapon;
                    if (oldWeapon != null)
                    {
                        oldWeapon.UnEquip();
                    }
                    data.Reset();
                    HasWeapon = false;
                }
                else
                {
                    mWeapon.RegisterLoadCompleteHanle(OnRefreshUI);
                    mWeapon.UnEquip(true);
                    HasWeapon = false;
                }
                    
            }
            else
            {
                // The weapon object is created once and reused for later equips.
                if (string.IsNullOrEmpty(itemSheet.mItemAnimConfig))
                {
                    if (mWeapon == null)
                        mWeapon = new ExCharacterStaticWeapon();

                    mWeapon.RegisterLoadCompleteHanle(OnRefreshUI);
                    mWeapon.EquipCharacter(itemSheet, this, true);
                    HasWeapon = true;
                }
            }
        }

        public override void OnChangeElement()
        {

        }

		public CharacterEntity GetHugTargetEntity()
		{
			return mHugTargetEntity;
		}
		/// <summary>
		/// True for any hug state other than None, whether holding or held.
		/// </summary>
		public bool IsHuging()
		{
			return mHugState != HugState.HugState_None;
		}
		public HugState GetHugState()
		{
			return mHugState;
		}
		/// <summary>
		/// Resets only the state field. mHugTargetEntity keeps its value.
		/// </summary>
		public void ClearHugState()
		{
			mHugState = HugState.HugState_None;
		}
    }
}
