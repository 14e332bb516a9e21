/*
 * Puts an equipped wing item on a character and keeps it in step with load, show, hide and
 * unequip. EquipCharacter stores the item sheet and the character and registers with the
 * visibility manager. BuildWing then either reuses a cached object or starts an asynchronous load,
 * which may first wait for a mini-client download. Both routes end in OnLoadInstanceComplete,
 * which scales the wing, parents it to the character, adds static effects, plays the Borm state
 * and raises LoadCompleteHandle. UnEquip and HideWing undo this and return the object to the spawn
 * cache, keyed by GetCachedInstanceKey.
 */
namespace FenteDex
{
    using Common;
    using System;
    using System.Collections.Generic;
    using T3Sheets;
    using UnityEngine;
    using static xyjClient;

    public class WingEntity
    {
        /// <summary>
        /// Loader for the wing's mesh, texture and effect. It is created once in Init and reset
        /// before each load and in Reset.
        /// </summary>
        private GameObjectSpawn mGameObjectSpawn;
        /// <summary>
        /// Holds the scale set after loading. UnAttachWeapon puts it back on the object before
        /// caching it, so a reused object starts at the same scale.
        /// </summary>
        protected UnityEngine.Vector3 mOriginalScale;
        /// <summary>
        /// Sheet of the equipped item. Non-null means equipped (IsEquipingNow), and it feeds
        /// BuildWing, ShowWing and the cache key.
        /// </summary>
        protected ItemSheet mSheet;
        protected CharacterEntity mAttachedEntity;
        /// <summary>
        /// The wing GameObject while it is attached, or null when nothing is attached.
        /// </summary>
        protected UnityEngine.GameObject mAttachObject;
        protected UnityEngine.Animation mAttachObjectAnim;
        /// <summary>
        /// Playback driver. Reset sets it to null, and OnLoadInstanceComplete creates a new one if
        /// it is missing.
        /// </summary>
        private AnimationBase mAnimation;
        /// <summary>
        /// Filled by BuildWing from the item's animation config; PlayAnimation does nothing while
        /// it is null.
        /// </summary>
        private T3Sheets.CAnimationSheet mAnimationSheet;
        /// <summary>
        /// Mini-client update registration id, where 0 means none. It is unregistered before
        /// re-registering and when detaching, so at most one callback stays pending.
        /// </summary>
        protected ulong mMiniRegId;
        /// <summary>
        /// Effect instances parented to wing bones, filled by AttachStaticWeaponFx and emptied by
        /// UnAttachAllFx.
        /// </summary>
        protected List<ParticleInstance> mAttachedStaticParticleInstance;
        /// <summary>
        /// Raised with ObjectType.Wing after an attach completes and on UnEquip when isRefresh is
        /// true.
        /// </summary>
        public WingEntity.LoadCompleteHandle mLoadCompleteEvent;
        /// <summary>
        /// Starts true; in this class it changes only through IsHide, and BuildWing does nothing
        /// while it is true.
        /// </summary>
        protected bool m_IsHide;
        /// <summary>
        /// Wing definition matched to the character's sex and role by CollectEntityInfo. It
        /// supplies the scale, attach name, shader and effect list.
        /// </summary>
        public WingDfn m_CurWing;

        public WingEntity()
        {
            // The list must exist before anything else runs, because SetLayer and UnAttachAllFx
            // iterate it without a null check.
            this.mAttachedStaticParticleInstance = new List<ParticleInstance>();
            this.m_IsHide = true;
            this.Init();
            this.mAnimation = new AnimationBase();
            this.m_IsHide = true;
        }

        /// <summary>
        /// Null handlers are ignored; the method returns true on every path.
        /// </summary>
        public bool RegisterLoadCompleteHanle(WingEntity.LoadCompleteHandle handle)
        {
            if (handle != null)
            {
                this.mLoadCompleteEvent += handle;
            }
            return true;
        }

        public bool UnRegisterLoadCompleteHanle(WingEntity.LoadCompleteHandle handle)
        {
            if (handle != null)
            {
                this.mLoadCompleteEvent -= handle;
            }
            return true;
        }

        /// <summary>
        /// Sets the layer on the whole wing hierarchy and on each attached effect, skipping null
        /// entries.
        /// </summary>
        public void SetLayer(int layer)
        {
            if (this.mAttachObject != null)
            {
                ObjectCommon.SetObjAllChildLayer(this.mAttachObject, layer);
            }
            for (int i = 0; i < this.mAttachedStaticParticleInstance.Count; i++)
            {
                if (this.mAttachedStaticParticleInstance[i] != null)
                {
                    this.mAttachedStaticParticleInstance[i].SetLayer(layer);
                }
            }
        }

        /// <summary>
        /// Removes the wing object without destroying it. It drops any pending mini-client
        /// callback, resets the layer and parent, restores the stored scale and caches the object
        /// under its name, which LoadWeaponResourceComplete set to the cache key.
        /// </summary>
        protected void UnAttachWeapon()
        {
            if (this.mAttachObject == null)
            {
                return;
            }
            if ((this.mMiniRegId > 0L) && Singleton<MiniClientControl>.GetInstance().bMiniClient)
            {
                Singleton<MiniClientControl>.GetInstance().UnRegisterUpdateDel(this.mMiniRegId);
                this.mMiniRegId = 0L;
            }
            this.SetLayer(LayerMask.NameToLayer("Default"));
            this.mAttachObject.transform.parent = null;
            this.mAttachObject.transform.localScale = this.mOriginalScale;
            Singleton<CharacterSpawnManager>.GetInstance().AddObjectToCache(this.mAttachObject.name, this.mAttachObject);
            this.mAttachObject = null;
        }

        protected void UnAttachAllFx()
        {
            // Iterates backwards because matching entries are removed during the loop; null
            // entries are skipped and stay in the list.
            for (int i = this.mAttachedStaticParticleInstance.Count - 1; i >= 0; i--)
            {
                ParticleInstance fxInstance = this.mAttachedStaticParticleInstance[i];
                if (fxInstance != null)
                {
                    fxInstance.Stop();
                    fxInstance.Parent(null);
                    // The stopped, unparented instance is handed back to ParticleManager.
                    Singleton<ParticleManager>.GetInstance().AddFX(fxInstance, 0f);
                    this.mAttachedStaticParticleInstance.Remove(fxInstance);
                }
            }
        }

        /// <summary>
        /// Effects are detached before the object because UnAttachWeapon sets mAttachObject to
        /// null. The character reference is kept, so a later ShowWing or ShowWingEx can rebuild.
        /// </summary>
        public bool UnEquip(bool isRefresh)
        {
            this.UnAttachAllFx();
            this.UnAttachWeapon();
            this.mSheet = null;
            this.mAttachObjectAnim = null;
            // With isRefresh, listeners are told the wing changed even though nothing new is
            // loaded; EquipCharacter passes false to avoid a second notice.
            if (isRefresh && (this.mLoadCompleteEvent != null))
            {
                this.mLoadCompleteEvent(ObjectType.Wing);
            }
            Singleton<EntityVisibilityManager>.GetInstance().OnRemoveWingEntity(this);
            return true;
        }

        /// <summary>
        /// Shared completion step for both the cached-object and freshly-loaded routes in
        /// BuildWing; it returns at once if no object is present.
        /// </summary>
        protected void OnLoadInstanceComplete()
        {
            if (this.mAttachObject == null)
            {
                return;
            }
            if (this.mAnimation == null)
            {
                this.mAnimation = new AnimationBase();
            }
            // Binds playback to the new object's Animation component, looked up through
            // AttachObjAnim.
            this.mAnimation.Init(this.AttachObjAnim);
            if ((this.mAttachObject.transform != null) && (this.m_CurWing != null))
            {
                // The definition's uniform scale, e.g. Scale 1.5 gives (1.5, 1.5, 1.5), and that
                // becomes mOriginalScale.
                this.mAttachObject.transform.localScale = this.m_CurWing.Scale * UnityEngine.Vector3.one;
            }
            this.mOriginalScale = this.mAttachObject.transform.localScale;
            // If the character or its instance is gone, or no wing definition matched, Reset
            // clears all equip state instead of leaving a loose object.
            if (!this.AttachWeaponToParent())
            {
                this.Reset();
                return;
            }
            // Effects are attached after parenting so they are created at the wing's final
            // position.
            this.AttachFx();
            if (this.mAttachedEntity != null)
            {
                this.mAttachObject.SetActive(!this.mAttachedEntity.IsHided);
            }
            // The Borm state is played only when the character's slot is below 254.
            if (this.mAttachedEntity.GetSlot() < 254)
            {
                this.PlayAnimation(TAnimStateStateId.Borm, WrapMode.Default, EAnimCrossFadeType.Default, false, 1f);
            }
            if (this.mLoadCompleteEvent != null)
            {
                this.mLoadCompleteEvent(ObjectType.Wing);
            }
        }

        /// <summary>
        /// Builds static effects from the current wing definition and then puts them on the Default
        /// layer. AttachWeaponToParent runs first, so the wing mesh keeps the character's layer
        /// while its effects end on Default.
        /// </summary>
        protected virtual void AttachFx()
        {
            System.Collections.Generic.List<ItemSheet.S_StaticFX> staticFXList = Singleton<WingManager>.GetInstance().GetStaticFXList(this.m_CurWing);
            this.AttachStaticWeaponFx(staticFXList);
            for (int i = 0; i < this.mAttachedStaticParticleInstance.Count; i++)
            {
                if (this.mAttachedStaticParticleInstance[i] != null)
                {
                    this.mAttachedStaticParticleInstance[i].SetLayer(LayerMask.NameToLayer("Default"));
                }
            }
        }

        protected void AttachStaticWeaponFx(System.Collections.Generic.List<ItemSheet.S_StaticFX> staticFxList)
        {
            // Nothing is created without an effect list or an object to place the effects on.
            if (((staticFxList != null) && (this.mAttachObject != null)) && (this.mAttachObject.transform != null))
            {
                int count = staticFxList.Count;
                for (int i = 0; i < count; i++)
                {
                    ItemSheet.S_StaticFX sfx = staticFxList[i];
                    if (sfx != null)
                    {
                        bool forceNoDistort = false;
                        // Passes forceNoDistort to the particle creation call when
                        // ParticleManager's IsLQDeviceToShutDownFx check returns true.
                        if (Singleton<ParticleManager>.GetInstance().IsLQDeviceToShutDownFx())
                        {
                            forceNoDistort = true;
                        }
                        ParticleInstance fxInstance = Singleton<ParticleManager>.GetInstance().CreateParticleInstance(sfx.FXName, this.mAttachObject.transform.position, 0x10, forceNoDistort, Ixlelia.Common.EParticleType.Unknown, true);
                        if (fxInstance != null)
                        {
                            // Looks up the first transform in the wing hierarchy whose name equals
                            // AttachPoint, so each effect follows that bone.
                            UnityEngine.Transform parentTransform = Singleton<WingManager>.GetInstance().GetBoneTransByName(this.mAttachObject.transform, sfx.AttachPoint);
                            fxInstance.Parent(parentTransform);
                            this.mAttachedStaticParticleInstance.Add(fxInstance);
                            fxInstance.Play();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills m_CurWing if it is still null, then attaches the object under the character
        /// instance using the definition's attach name. It returns false, attaching nothing, if the
        /// character, its instance, the instance object or a wing definition is missing.
        /// </summary>
        protected virtual bool AttachWeaponToParent()
        {
            CharacterEntity attachedEntity = this.mAttachedEntity;
            if (m_CurWing == null)
            {
                string meshName = string.Empty;
                string textureName = string.Empty;
                Singleton<WingManager>.GetInstance().CollectEntityInfo(this.mSheet, this.mAttachedEntity, ref this.m_CurWing, ref textureName, ref meshName);
            }
            if ((((attachedEntity == null) || (attachedEntity.GetInstance() == null)) || ((attachedEntity.GetInstance().InstanceObject == null) || (m_CurWing == null) )))
            {
                return false;
            }
            EquipmentAttachUtil.AttachObjectTo(attachedEntity.GetInstance(), this.m_CurWing.AttachName, this.AttachObj, Setting.WingAttachPointName, false);
            // The wing takes the character's layer so it renders with the character's layer
            // settings.
            this.SetLayer(attachedEntity.GetInstance().InstanceObject.layer);
            return true;
        }

        /// <summary>
        /// Runs only with a sheet, a character, a spawner and m_IsHide false. A cached object under
        /// the instance key is reused at once; otherwise an asynchronous load is started.
        /// </summary>
        protected void BuildWing()
        {
            if ((((this.mSheet != null) && (this.mAttachedEntity != null)) && ((!this.m_IsHide) && (mGameObjectSpawn != null))))
            {
                string meshName = string.Empty;
                string textureName = string.Empty;
                string cachedInstanceKey = this.GetCachedInstanceKey();

                GameObject gameObjectFromList = Singleton<CharacterSpawnManager>.GetInstance().GetGameObjectFromList(cachedInstanceKey);
                // The animation sheet is set on both routes, before OnLoadInstanceComplete plays
                // Borm through it.
                mAnimationSheet = GetAnimationSheet(mSheet.mItemAnimConfig, false);

                if (gameObjectFromList != null)
                {
                    AttachObj = gameObjectFromList;
                    ObjectCommon.SetActive(mAttachObject, true);

                    Singleton<WingManager>.GetInstance().CollectEntityInfo(this.mSheet, this.mAttachedEntity, ref this.m_CurWing, ref meshName, ref textureName);
                    this.ChangeEffectParam();
                    this.OnLoadInstanceComplete();
                    return;
                }
                mGameObjectSpawn.Reset();
                // LoadWeaponResourceComplete removes itself when it runs, so each load gets one
                // callback.
                mGameObjectSpawn.LoadCompleteEvent += new GameObjectSpawn.LoadCompleteHandle(this.LoadWeaponResourceComplete);
                string effectname = null;
                Singleton<WingManager>.GetInstance().CollectEntityInfo(this.mSheet, this.mAttachedEntity, ref this.m_CurWing, ref meshName, ref textureName);
                // The effect asset is named after the mesh, e.g. mesh "w01" gives "w01_ef".
                effectname = meshName + "_ef";
                PlayerEntity player = this.mAttachedEntity as PlayerEntity;
                List<string> validRes = new List<string>();
                // Collects the asset paths for which WWWLoaderManager.CheckResource returns false.
                this.CheckResValid(meshName, textureName, effectname, validRes);
                if (validRes.Count > 0)
                {
                    // If any such path exists and the character is not a PlayerEntity, no load is
                    // started at all.
                    if (player == null)
                    {
                        return;
                    }
                    if (Singleton<MiniClientControl>.GetInstance().bMiniClient)
                    {
                        EResType type = (player.GetEntityType() == EntityType.User) ? EResType.EResType_UserWing : EResType.EResType_PlayerWing;
                        Singleton<MiniClientControl>.GetInstance().AddPriorRes(validRes, type);
                        if (this.mMiniRegId != 0L)
                        {
                            Singleton<MiniClientControl>.GetInstance().UnRegisterUpdateDel(this.mMiniRegId);
                            this.mMiniRegId = 0L;
                        }
                        // In the mini client, OnMiniDownComplete calls BuildWing again once the
                        // queued assets arrive. The load below still starts now.
                        this.mMiniRegId = Singleton<MiniClientControl>.GetInstance().RegisterUpdateDel(validRes, new MiniUpdateRegister.ParamDele(this.OnMiniDownComplete), new object[0]);
                    }
                }
                // The final Load argument is true only for the user's own character.
                if (((this.mAttachedEntity != null) && this.mAttachedEntity.IsUser()))
                {
                    this.mGameObjectSpawn.Load(meshName, textureName, effectname, true);
                }
                else
                {
                    this.mGameObjectSpawn.Load(meshName, textureName, effectname, false);
                }
            }
        }

        public void UpdateWingAnimation()
        {
            if (this.mAnimation != null)
            {
                this.mAnimation.OnUpdate();
            }
        }

        /// <summary>
        /// An existing equip is cleared first without raising the event. Null arguments leave the
        /// wing unequipped, yet the method still returns true. Without attachImmediately, building
        /// waits for ShowWing or ShowWingEx.
        /// </summary>
        public bool EquipCharacter(ItemSheet itemSheet, CharacterEntity entity, bool attachImmediately = false)
        {
            if (this.mSheet != null)
            {
                this.UnEquip(false);
            }
            if (((itemSheet != null) && (entity != null)))
            {
                this.mSheet = itemSheet;
                this.mAttachedEntity = entity;
                Singleton<EntityVisibilityManager>.GetInstance().OnAddWingEntity(this);
                if (attachImmediately)
                {
                    this.BuildWing();
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the key that the spawn cache uses for this item. For example, mesh "m", color "c"
        /// and effect "e" give weaponKeyPrefix + "_m_c_e"; a missing sheet or empty mesh gives
        /// "Empty_Object".
        /// </summary>
        public string GetCachedInstanceKey()
        {
            if ((this.mSheet == null) || string.IsNullOrEmpty(this.mSheet.mItemMesh))
            {
                return "Empty_Object";
            }
            return string.Format("{0}_{1}_{2}_{3}", new object[] { ExStaticWeapon.weaponKeyPrefix, this.mSheet.mItemMesh, this.mSheet.mItemColor, this.mSheet.mItemEffect });
        }

        /// <summary>
        /// Normalises the name to end in ".animation" and looks it up, e.g. "wing01" becomes
        /// "wing01.animation". An empty name or a failed lookup falls back to "default.animation",
        /// unless isHarvestable is true, in which case it returns null.
        /// </summary>
        public CAnimationSheet GetAnimationSheet(string name, bool isHarvestable = false)
        {
 
            CAnimationSheet animationSheet = null;
            if (string.IsNullOrEmpty(name))
            {
                if (isHarvestable)
                {
                    return null;
                }
                animationSheet = Singleton<SheetManager>.GetInstance().GetCAnimationSheet("default.animation");
            }
            else
            {
                 
                StringBuilderEx sb = new StringBuilderEx();
                sb.Length = 0;
                if (name.EndsWith(".animation"))
                {
                    sb.AppendFormat("{0}", name);
                }
                else
                {
                    sb.AppendFormat("{0}.animation", name);
                }
                animationSheet = Singleton<SheetManager>.GetInstance().GetCAnimationSheet(sb.ToString());
                if (animationSheet == null)
                {
                    if (isHarvestable)
                    {
                        return null;
                    }
                    animationSheet = Singleton<SheetManager>.GetInstance().GetCAnimationSheet("default.animation");
                }
              
            }
           
            return animationSheet;
        }
        /// <summary>
        /// With a null sheet, it returns a default AnimationData with no fields set.
        /// </summary>
        private AnimationData GetAnimationData(TAnimStateStateId animState, CAnimationNameSheet animationSheet, WrapMode animWrapMode = WrapMode.Default, EAnimCrossFadeType fadeType = EAnimCrossFadeType.Default, bool playLastFrame = false, float speedModifer = 1)
        {
            AnimationData data;
            data = new AnimationData();
            if (animationSheet != null)
            {
                data.AnimationName = animationSheet.AnimaitonName;
                data.AnimationBrk = animationSheet.BrkPlaying;
                // The sheet speed is scaled by the caller's modifier, e.g. 1.2 × 0.5 = 0.6.
                data.AnimationSpeed = animationSheet.AnimationSpeed * speedModifer;
                data.StateID = animState;
                // WrapMode.Default is 0, so a Default argument means the sheet's wrap mode is
                // used.
                if (animWrapMode != 0)
                {
                    data.AnimWrapMode = animWrapMode;
                }
                else
                {
                    data.AnimWrapMode = animationSheet.AnimWrapMode;
                }

                if (fadeType == EAnimCrossFadeType.Default)
                {
                    data.IsCrossFade = animationSheet.IsCrossFade;
                    // A sheet fade length of 0 or less is not copied, so AnimationData keeps its
                    // own default.
                    if (animationSheet.FadeLength > 0)
                    {
                        data.FadeLength = animationSheet.FadeLength;
                    }
                }
                else if (fadeType == EAnimCrossFadeType.True)
                {
                    data.IsCrossFade = true;
                    // A forced cross-fade uses a fixed 0.3 fade length; any other non-Default
                    // fadeType turns cross-fading off.
                    data.FadeLength = 0.3f;
                }
                else
                {
                    data.IsCrossFade = false;
                }
                data.mIsPlayLastFrame = playLastFrame;
            }
            return data;
        }

        public void PlayAnimation(TAnimStateStateId animState, WrapMode animWrapMode = WrapMode.Default, EAnimCrossFadeType fadeType = EAnimCrossFadeType.Default, bool playLastFrame = false, float speedModifer = 1f)
        {
            if ((this.mAnimationSheet == null) || (this.mAnimation == null))
            {
                return;
            }
            // The state is always looked up in NORMAL mode.
            CAnimationNameSheet animationNameSheet = this.mAnimationSheet.GetAnimation(MBEHAV.EMode.NORMAL, animState);
            if (animationNameSheet == null)
            {
                Common.DebugLog.LogWarning(animState + "not found!");
                return;
            }
            AnimationData data = this.GetAnimationData(animState, animationNameSheet, animWrapMode, fadeType, playLastFrame, speedModifer);
            bool isPlaying = this.mAnimation.IsPalying();
            // Asking again for the clip that is already playing does nothing, so a repeated
            // request does not restart it.
            if ((this.mAnimation.CurrentAnimName == data.AnimationName) && isPlaying)
            {
                return;
            }
            // A different clip interrupts the current one only when IsBrk reports true; otherwise
            // it plays only when nothing is playing.
            if (this.mAnimation.IsBrk() || !isPlaying)
            {
                this.mAnimation.Play(data);
            }
        }

        /// <summary>
        /// Each non-empty asset path that CheckResource rejects is appended to validRes. Entries
        /// already in the list are kept, and null paths are skipped.
        /// </summary>
        protected void CheckResValid(string partNameAsset, string materialAsset, string effectname, List<string> validRes)
        {
            string partPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(partNameAsset);
            string materialPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(materialAsset);
            string effectPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(effectname);
            if (!string.IsNullOrEmpty(partPath) && !WWWLoaderManager.CheckResource(partPath))
            {
                validRes.Add(partPath);
            }
            if (!string.IsNullOrEmpty(materialPath) && !WWWLoaderManager.CheckResource(materialPath))
            {
                validRes.Add(materialPath);
            }
            if (!string.IsNullOrEmpty(effectPath) && !WWWLoaderManager.CheckResource(effectPath))
            {
                validRes.Add(effectPath);
            }
        }

        protected void OnMiniDownComplete(params object[] objs)
        {
            // The id is cleared before rebuilding, so BuildWing does not unregister a callback
            // that has already fired.
            this.mMiniRegId = 0L;
            this.BuildWing();
        }

        /// <summary>
        /// Toggles visibility without detaching; it returns false when there is no object.
        /// </summary>
        public bool SetHide(bool isHide)
        {
            if (this.mAttachObject == null)
            {
                return false;
            }
            this.mAttachObject.SetActive(!isHide);
            return true;
        }

        /// <summary>
        /// Detaches effects and the object and leaves the visibility manager. m_IsHide is not
        /// changed here.
        /// </summary>
        public void HideWing()
        {
            if (!m_IsHide)
            {
                this.UnAttachAllFx();
                this.UnAttachWeapon();
                Singleton<EntityVisibilityManager>.GetInstance().OnRemoveWingEntity(this);
            }
        }

        public void ShowWing()
        {
            // Rebuilds only when m_IsHide is true and a sheet is equipped. ShowWingEx skips the
            // m_IsHide check.
            if (this.m_IsHide && (this.mSheet != null))
            {
                Singleton<EntityVisibilityManager>.GetInstance().OnAddWingEntity(this);
                this.BuildWing();
            }
        }

        public void ShowWingEx()
        {
            if (this.mSheet != null)
            {
                Singleton<EntityVisibilityManager>.GetInstance().OnAddWingEntity(this);
                this.BuildWing();
            }
        }

        protected void Init()
        {
            this.mGameObjectSpawn = new GameObjectSpawn(EntityType.Wing);
        }

        /// <summary>
        /// Clears more than UnEquip does: the loader, the animation driver, the animation sheet and
        /// the chosen wing definition. A later build starts from scratch.
        /// </summary>
        public virtual void Reset()
        {
            this.UnEquip(false);
            this.mSheet = null;
            this.mAttachObjectAnim = null;
            this.mAttachObject = null;
            this.mGameObjectSpawn.Reset();
            if (this.mAnimation != null)
            {
                this.mAnimation.Reset();
            }
            this.mAnimation = null;
            this.mAnimationSheet = null;
            m_CurWing = null;
        }

        public bool IsEquipingNow()
        {
            return (this.mSheet != null);
        }
        private void LoadWeaponResourceComplete()
        {
            // A new delegate over the same method compares equal, so this removes the subscription
            // made in BuildWing.
            mGameObjectSpawn.LoadCompleteEvent -= new GameObjectSpawn.LoadCompleteHandle(this.LoadWeaponResourceComplete);
            if (this.mSheet != null)
            {
                // The spawned object is used only if the sheet is still set, i.e. the wing was not
                // unequipped while loading.
                this.AttachObj = mGameObjectSpawn.GetGameObjectSpawned();
                if (mAttachObject != null)
                {
                    // Naming the object with the cache key lets UnAttachWeapon cache it where
                    // BuildWing will find it next time.
                    mAttachObject.name = this.GetCachedInstanceKey();
                    this.ChangeEffectParam();
                    this.OnLoadInstanceComplete();
                }
                else
                {
                    UnityEngine.Debug.LogError("LoadWeaponResourceComplete" + mSheet.m_Name + "----" + GetCachedInstanceKey());
                }
            }
        }
        /// <summary>
        /// Colors the material's _Color with the red-channel color of the character's wing style,
        /// if both exist.
        /// </summary>
        private void SetWingColor(Material temMat)
        {
            if (this.mAttachedEntity == null)
            {
                return;
            }
            VisualPropertyInfo vpInfo = this.mAttachedEntity.GetVpInfo();
            if (vpInfo == null)
            {
                return;
            }
            ColorConfInfo colorInfo = Singleton<CreatePlayerManager>.GetInstance().GetColorInfo(vpInfo.WingStyleID);
            if ((colorInfo != null) && temMat.HasProperty("_Color"))
            {
                temMat.SetColor("_Color", colorInfo.m_RChannelColor);
            }
        }
        /// <summary>
        /// Runs only for items with a non-empty effect field. It edits the first skinned renderer's
        /// sharedMaterial, so the changes show on every renderer that shares that material.
        /// </summary>
        private void ChangeEffectParam()
        {
            if (mAttachObject != null && mSheet != null && m_CurWing != null)
            {
                if (string.IsNullOrEmpty(mSheet.mItemEffect))
                {
                    return;
                }
                SkinnedMeshRenderer r = mAttachObject.GetComponentInChildren<SkinnedMeshRenderer>();
                if (r != null && r.sharedMaterial != null)
                {
                    // The definition's shader is loaded through the WingManager cache; if it is
                    // missing, the material keeps its current shader.
                    UnityEngine.Shader shader = Singleton<WingManager>.GetInstance().GetShader(m_CurWing.Shader);
                    if (shader != null)
                    {
                        r.sharedMaterial.shader = shader;
                    }
                    if (r.sharedMaterial.HasProperty("_ReflectCubeMap"))
                    {
                        r.sharedMaterial.SetTexture("_ReflectCubeMap", UserController.ReflectionCube);
                    }
                    // Color is applied only when GetDyaPart returns non-zero.
                    if (mSheet.GetDyaPart() != 0)
                    {
                        SetWingColor(r.sharedMaterial);
                    }
                }
               
            }
        }
        public bool IsHide
        {
            get
            {
                return this.m_IsHide;
            }
            set
            {
                this.m_IsHide = value;
            }
        }

        /// <summary>
        /// Looks up the Animation component on first use and caches it. UnEquip and Reset clear the
        /// cache so the next object is queried again.
        /// </summary>
        public UnityEngine.Animation AttachObjAnim
        {
            get
            {
                if (((this.mAttachObjectAnim == null) && (this.mAttachObject != null)))
                {
                    this.mAttachObjectAnim = this.mAttachObject.GetComponent<UnityEngine.Animation>();
                }
                return this.mAttachObjectAnim;
            }
        }

        public GameObject AttachObj
        {
            get
            {
                return this.mAttachObject;
            }
            set
            {
                this.mAttachObject = value;
            }
        }

        public CharacterEntity AttachedEntity
        {
            get
            {
                return this.mAttachedEntity;
            }
        }

        public ItemSheet WingSheet
        {
            get
            {
                return this.mSheet;
            }
        }

        /// <summary>
        /// The tag passed to LoadCompleteHandle; this class always passes Wing.
        /// </summary>
        public enum ObjectType
        {
            StaticWeapon,
            Wing
        }

        public delegate void LoadCompleteHandle(ObjectType type);
    }
}
