/*
 * Shows an equipped weapon model on a character and manages its effects, plus a statue NPC entity
 * and two small data holders. ExStaticWeapon stores an item sheet and attach slot first.
 * BuildWeapon then resolves the mesh and material names, reuses a cached instance or starts an
 * asynchronous load, and falls back to a default weapon while missing resources download.
 * OnLoadInstanceComplete attaches the model, finds its TipStart, TipEnd and HP_FX nodes, creates
 * static effects and a trail, applies layers and raises the load-complete event. UnAttachWeapon
 * hands the model back to the cache under its object name, which is the same key BuildWeapon looks
 * up. StatueEntity builds a player-like statue from an NpcSheet, fills its head bars from a
 * '\r'-separated string and refreshes its look after visual property updates, while
 * CUserBattleScore reads scores from a network stream and raises change events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// Lifecycle: EquipInstance (or EquipCharacter in the subclass) records the sheet and slot;
    /// BuildWeapon runs either right away or later through StartAttaching; attachment finishes in
    /// OnLoadInstanceComplete, synchronously for a cached instance and from the spawner callback
    /// otherwise. UnEquip and Reset undo all of it.
    /// </summary>
    public class ExStaticWeapon
    {
        /// <summary>
        /// Handlers receive an object type; this class always passes
        /// WingEntity.ObjectType.StaticWeapon, both after a load completes and on a refreshing
        /// UnEquip.
        /// </summary>
        public delegate void LoadCompleteHandle(WingEntity.ObjectType type);

        public LoadCompleteHandle mLoadCompleteEvent;

        /// <summary>
        /// Becomes true only at the end of a successful OnLoadInstanceComplete and is cleared by
        /// Reset and UnEquip; StartAttaching skips building while it is true.
        /// </summary>
        protected bool mIsAttached;

        protected T3Sheets.ItemSheet mSheet;
        protected string mAttachNodeName;
        protected string mAttachPointName;
        /// <summary>
        /// Holds the Unity layer index last given to SetLayer, so that effects created after the
        /// weapon was attached can be given the same layer.
        /// </summary>
        protected int mWeaponLayout;

        /// <summary>
        /// Filled only by AttachStaticWeaponFx, which adds only non-null instances;
        /// UnAttachAllWeaponFx hands each one back to ParticleManager.
        /// </summary>
        protected List<ParticleInstance> mAttachedStaticParticleInstance = new List<ParticleInstance>();
        protected ParticleInstance mMeleeWeaponTrail;

        protected Transform mAttachParent;
        /// <summary>
        /// Captured right before attaching so that UnAttachWeapon can put the loaded scale back
        /// before the object goes into the cache.
        /// </summary>
        protected Vector3 mOriginalScale;

        protected GameObject mWeapon;
        protected Transform mTipStart;
        protected Transform mTipEnd;
        protected Transform mFxRoot;

        protected CharacterEntity mAttachedEntity;
        protected GameObjectSpawn mGameObjectSpawn;

        /// <summary>
        /// A value of 0 means no download callback is registered; BuildWeapon replaces any earlier
        /// registration, and OnMiniDownComplete and UnAttachWeapon clear it.
        /// </summary>
        protected ulong mMiniRegId = 0;//小包的回调id
        public static string weaponKeyPrefix = "weapon";
        /// <summary>
        /// Used as the cache lookup key and also as the loaded object's name; UnAttachWeapon caches
        /// the object under that name, so the two must match for reuse to work.
        /// </summary>
        protected string mCacheKey = string.Empty;

        /// <summary>
        /// Init creates the spawner before it calls Reset, because Reset calls
        /// mGameObjectSpawn.Reset.
        /// </summary>
        public ExStaticWeapon()
        {
            Init();
        }
        public void SetHide(bool isHide)
        {
            // Unity's bool conversion of an object is also false for a destroyed object, so a
            // weapon that was destroyed is skipped as well as a null one.
            if (mWeapon) mWeapon.SetActive(!isHide);
        }
        public void SetAttachedEntity(CharacterEntity entity)
        {
            mAttachedEntity = entity;
        }
        //注册装载完成回调函数
        public bool RegisterLoadCompleteHanle(LoadCompleteHandle handle)
        {
            if (handle == null)
            {
                return true;
            }
            mLoadCompleteEvent += handle;
            return true;
        }
        //卸载装载完成回调函数
        public bool UnRegisterLoadCompleteHanle(LoadCompleteHandle handle)
        {
            if (handle == null)
            {
                return true;
            }
            mLoadCompleteEvent -= handle;
            return true;
        }

        /// <summary>
        /// Resolves both asset names to paths and appends every path that is non-empty but fails
        /// WWWLoaderManager.CheckResource. The list therefore holds the resources still missing,
        /// and an empty list means nothing has to be downloaded.
        /// </summary>
        protected void CheckResValid(string partNameAsset, string materialAsset, List<string> validRes)
        {
            String strPartNamePath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(partNameAsset);
            String strMaterialPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(materialAsset);
            if (!String.IsNullOrEmpty(strPartNamePath))
            {
                if (WWWLoaderManager.CheckResource(strPartNamePath) == false)
                {
                    validRes.Add(strPartNamePath);
                }
            }

            if (!String.IsNullOrEmpty(strMaterialPath))
            {
                if (WWWLoaderManager.CheckResource(strMaterialPath) == false)
                {
                    validRes.Add(strMaterialPath);
                }
            }
        }

        /// <summary>
        /// Runs once MiniClientControl reports the registered resources are present. The id is
        /// cleared first so UnAttachWeapon does not unregister it again. Effects go before the
        /// weapon because UnAttachAllWeaponFx reads mFxRoot, which UnAttachWeapon clears. The
        /// rebuild then loads the real assets in place of the default weapon.
        /// </summary>
        protected void OnMiniDownComplete(params object[] objs)
        {
            mMiniRegId = 0;
            UnAttachAllWeaponFx();
            UnAttachWeapon();
            //重新build
            BuildWeapon();
        }

        /// <summary>
        /// Does nothing without a sheet. For a player entity, wildcard names are resolved by role
        /// and sex. The cache key comes from the requested names unless some resource is missing,
        /// in which case the default weapon's names and key are used.
        /// </summary>
        protected void BuildWeapon()
        {
            if (mSheet == null)
            {
                return;
            }

            string meshName = mSheet.mItemMesh;
            string matName = mSheet.mItemColor;
            PlayerEntity ppEntity = mAttachedEntity as PlayerEntity;
            if (ppEntity != null)
            {
                meshName = ClientCommon.GetAssetFileNameForWildcard(meshName, ppEntity.mPlayerRole, ppEntity.mPlayerSex);
                matName = ClientCommon.GetAssetFileNameForWildcard(matName, ppEntity.mPlayerRole, ppEntity.mPlayerSex);
            }

            // Computed before the resource check, so when every resource is present the cache
            // lookup uses the requested mesh and material.
            mCacheKey = GetCachedInstanceKey(meshName, matName);

            //检查资源是否有效，小包解压

            List<string> validRes = new List<string>();
            CheckResValid(meshName, matName, validRes);
            // When anything is missing, a non-player entity loads nothing. For a player in the
            // mini client, the missing paths are queued with priority and a callback is
            // registered. Either way, loading continues with the default weapon so that something
            // is shown while the download runs.
            if (validRes.Count > 0)
            {
                if(ppEntity == null) 
                    return;
                
                if (MiniClientControl.GetInstance().bMiniClient)
                {
                    // The user's own weapon and other players' weapons are queued under different
                    // resource types.
                    EResType eEntityTypeRes = ppEntity.GetEntityType() == EntityType.User ? EResType.EResType_UserWeapon :EResType.EResType_PlayerWeapon;
                    MiniClientControl.GetInstance().AddPriorRes(validRes, eEntityTypeRes);//缓存优先的资源
                    //如果已经注册，先注销
                    if (mMiniRegId != 0)
                    {
                        MiniClientControl.GetInstance().UnRegisterUpdateDel(mMiniRegId);
                        mMiniRegId = 0;
                    }
                    //如果第一个检查无效，开始设置回调，然后返回
                    mMiniRegId = MiniClientControl.GetInstance().RegisterUpdateDel(validRes, OnMiniDownComplete);
                } 

                //无效:设置默认资源
                //获取默认资源
                DefaultResource.DefaultAsset defaultWeapon = xyjClient.GetDefaultPlayerWeaponReSource(ppEntity.mPlayerRole, ppEntity.mPlayerSex);
                // Without a default weapon for this role and sex, nothing is loaded; a callback
                // registered above still stays in place.
                if (defaultWeapon == null)
                {
                    return;
                }
                meshName = defaultWeapon.DefaultMesh;
                matName = defaultWeapon.DefaultMat[0];  // 武器一般都只有一个材质
                // Built the same way as GetCachedInstanceKey builds a key for a non-empty mesh,
                // e.g. mesh "m" and material "c" give "weapon_m_c".
                mCacheKey = string.Format("{0}_{1}_{2}", weaponKeyPrefix, meshName, matName);                
            }

            // A cached instance is reused and completed synchronously; otherwise the spawner loads
            // the assets asynchronously and calls LoadWeaponResourceComplete when done.
            GameObject weaponObj = CharacterSpawnManager.GetInstance().GetGameObjectFromList(mCacheKey);
            if (weaponObj != null)
            {
                mWeapon = weaponObj;
                ObjectCommon.SetActive(mWeapon, true);
                OnLoadInstanceComplete();
            }
            else
            {   // 重新设置资源下载路径
                mGameObjectSpawn.Reset();
                // The handler removes itself when it runs, so each load adds exactly one
                // subscription.
                mGameObjectSpawn.LoadCompleteEvent += LoadWeaponResourceComplete;
                if (mAttachedEntity != null && mAttachedEntity.IsUser()) //主角加入优先自动的transform
                {
                    mGameObjectSpawn.Load(meshName, matName, string.Empty, true);
                }
                else
                    mGameObjectSpawn.Load(meshName, matName, string.Empty, false);
            }
        }

        //绑定完成后，检查美术资源是否都存在
        virtual protected bool CheckAssetValid(string partNameAsset, string materialAsset)
        {
            String strPartNamePath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(partNameAsset);
            String strMaterialPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(materialAsset);
            if (!String.IsNullOrEmpty(strPartNamePath))
            {
                if (WWWLoaderManager.CheckResource(strPartNamePath) == false)
                {
                    return false;
                }
            }

            if (!String.IsNullOrEmpty(strMaterialPath))
            {
                if (WWWLoaderManager.CheckResource(strMaterialPath) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Unsubscribes first. If the sheet was cleared by UnEquip or Reset while the load was
        /// pending, it returns without attaching. The spawned object is renamed to mCacheKey so
        /// that UnAttachWeapon later caches it under the key BuildWeapon will look up.
        /// </summary>
        public void LoadWeaponResourceComplete()
        {
            mGameObjectSpawn.LoadCompleteEvent -= LoadWeaponResourceComplete;
            //检查
            if (mSheet == null)
            {
                return;
            }

            mWeapon = mGameObjectSpawn.GetGameObjectSpawned();
            if (mWeapon != null)
            {
                mWeapon.name = mCacheKey;
            }
            else
            {
                Debug.LogError("LoadWeaponResourceComplete" + mSheet.m_Name + "----" + mCacheKey);
            }
            
            // A null spawn was logged above, and OnLoadInstanceComplete returns at once when
            // mWeapon is null.
            OnLoadInstanceComplete();
        }

        //初始化
        protected void Init()
        {
            mGameObjectSpawn = new GameObjectSpawn(EntityType.Weapon);
            Reset();
        }
        //销毁
        virtual public void Reset()
        {
            UnAttachAllWeaponFx();
            UnAttachWeapon();

            mAttachParent = null;
            mSheet = null;
            mAttachNodeName = string.Empty;
            mAttachPointName = string.Empty;
            mWeaponLayout = 0;

            mIsAttached = false;

            mAttachedEntity = null;
            mGameObjectSpawn.Reset();

        }

        /// <summary>
        /// Needs a parent transform with a GameObject. Attaches the weapon by node and point names,
        /// then copies the parent's layer through SetLayer. A false return makes
        /// OnLoadInstanceComplete call Reset.
        /// </summary>
        virtual protected bool AttachWeaponToParent()
        {
            if (mAttachParent == null)
            {
                return false;
            }

            if (mAttachParent.gameObject == null)
            {
                return false;
            }

            EquipmentAttachUtil.AttachObjectTo(mAttachParent.gameObject, mAttachNodeName, mWeapon, mAttachPointName, true);
            SetLayer(mAttachParent.gameObject.layer);

            return true;
        }
        //装载武器完成
        protected void OnLoadInstanceComplete()
        {
            if (mWeapon == null)
            {
                return;
            }

            mOriginalScale = mWeapon.transform.localScale;

            if (!AttachWeaponToParent())
            {
                Reset();
                return;
            }

            //计算TipStart TipEnd和特效位置


            //\u3001 武器特效节点挂在HP_FX节点下，HP_FX节点的名字不变(请程序保证HP_FX节点编辑器里面不会自动修改节点名字(如名字后面加（1）这样的)，不然代码找不到，会报错)
            mTipStart = mWeapon.transform.FindChild("TipStart");
            mTipEnd = mWeapon.transform.FindChild("TipEnd");
            mFxRoot = mWeapon.transform.FindChild("HP_FX");

            List<T3Sheets.ItemSheet.S_StaticFX> staticFxs = mSheet.GetStaticFxs();
            AttachStaticWeaponFx(staticFxs);

            String weaponTrail = mSheet.GetWeaponTrail();
            if (string.IsNullOrEmpty(weaponTrail) == false)
            {
                AttachMeleeWeaponTrail(weaponTrail);
            }

            // Effects created just above have not yet received the layer that was stored during
            // the attach.
            for (int iRes = 0; iRes < mAttachedStaticParticleInstance.Count; ++iRes)
            {
                mAttachedStaticParticleInstance[iRes].SetLayer(mWeaponLayout);
            }

            if (mMeleeWeaponTrail != null)
            {
                mMeleeWeaponTrail.SetLayer(mWeaponLayout);
            }

            mIsAttached = true;

            if (mAttachedEntity != null)
            {
                // A weapon that finishes loading while its entity is hidden stays inactive.
                mWeapon.SetActive(!mAttachedEntity.IsHided);
            }

            // Raised after attachment and layering, so handlers see a fully attached weapon.
            if (mLoadCompleteEvent != null)
            {
                mLoadCompleteEvent(WingEntity.ObjectType.StaticWeapon);
            }

            // 设置Layer
            ParticleSystem[] parList = mWeapon.gameObject.GetComponentsInChildren<ParticleSystem>();
            if(parList != null)
            {
                for (int i = 0; i < parList.Length; ++i)
                {
                    if (parList[i] != null)
                    {
                        parList[i].gameObject.layer = UserController.DefaultLayer;
                    }
                }
            }
        }
        //移除所有的武器特效
        public void EditorUnAttachAllWeaponFx()
        {
            this.UnAttachAllWeaponFx();
        }
        
        /// <summary>
        /// Static instances are stopped, unparented and handed back to ParticleManager. The trail
        /// is handed back without being stopped. Any children left under HP_FX are detached, moved
        /// to the origin, have their MeleeWeaponTrail components stopped and are destroyed. Pooled
        /// instances are released first, so they are not among the children destroyed.
        /// </summary>
        protected void UnAttachAllWeaponFx()
        {
            if (mAttachedStaticParticleInstance != null)
            {
                // Iterates backwards so that Remove does not shift entries not yet visited; null
                // entries are skipped and stay in the list.
                for (int iA = mAttachedStaticParticleInstance.Count - 1; iA >= 0; --iA)
                {
                    ParticleInstance fA = mAttachedStaticParticleInstance[iA];
                    if (fA == null)
                    {
                        continue;
                    }
                    fA.Stop();
                    fA.Parent(null);
                    ParticleManager.GetInstance().AddFX(fA);
                    mAttachedStaticParticleInstance.Remove(fA);
                }
            }

            if (mMeleeWeaponTrail != null)
            {
                mMeleeWeaponTrail.Parent(null);
                ParticleManager.GetInstance().AddFX(mMeleeWeaponTrail);
                mMeleeWeaponTrail = null;
            }

            if (mFxRoot != null)
            {
                int iCount = mFxRoot.childCount;
                for (int iA = iCount - 1; iA >= 0; --iA)
                {
                    var child = mFxRoot.GetChild(iA);
                    if (child == null)
                    {
                        continue;
                    }
                    child.transform.parent = null;
                    child.transform.position = Vector3.zero;
                    MeleeWeaponTrail[] meleewt = child.GetComponentsInChildren<MeleeWeaponTrail>();
                    if (meleewt != null)
                    {
                        for(int k =0; k < meleewt.Length; k++)
                        {
                            if (meleewt[k] != null)
                            {
                                meleewt[k].Stop();
                            }
                        }
                    }
                    GameObject.Destroy(child.gameObject);
                }
            }
        }

        //卸载武器展示对象
        protected void UnAttachWeapon()
        {
            if (mWeapon == null)
            {
                mTipStart = null;
                mTipEnd = null;
                mFxRoot = null;
                return;
            }
            if (mMiniRegId > 0 && MiniClientControl.GetInstance().bMiniClient)
            {
                MiniClientControl.GetInstance().UnRegisterUpdateDel(mMiniRegId);
                mMiniRegId = 0;
            }
            SetLayer(LayerMask.NameToLayer("Default"));
            mWeapon.transform.parent = null;
            mWeapon.transform.localScale = mOriginalScale;

            //装备放入自己的缓存中
            CharacterSpawnManager.GetInstance().AddObjectToCache(mWeapon.name, mWeapon);

            mWeapon = null;
            mTipStart = null;
            mTipEnd = null;
            mFxRoot = null;
        }

        //缓存
        protected string GetCachedInstanceKey(String meshName, String matName)
        {
            if (String.IsNullOrEmpty(meshName))
            {
                return "Empty_Weapon";
            }
            return string.Format("{0}_{1}_{2}", weaponKeyPrefix, meshName, matName);
        }
        /// <summary>
        /// The user's own entity always gets effects. Any other entity needs
        /// HardWareQuality.IsFxShow, and the particle quality level must not turn effects off.
        /// </summary>
        private bool IsNeedCreateParticleEffect()
        {
	        if (mAttachedEntity != null && mAttachedEntity.IsUser() == true)
		        return true;

            if (HardWareQuality.IsFxShow == false)
               return false;

	        if ( ParticleManager.GetInstance().IsQualityLevelTypeCloseFx() )
		        return false;

	        return true;
        }
        /// <summary>
        /// Skipped when the trail name is empty or effects are not allowed. An existing trail is
        /// handed back first, even if HP_FX then turns out to be missing. The low-quality-device
        /// flag is passed through as isIgnore.
        /// </summary>
        protected void AttachMeleeWeaponTrail(String trail)
        {
            if (String.IsNullOrEmpty(trail))
            {
                return;
            }

            if (!IsNeedCreateParticleEffect())
            {
                return;
            }

            //清理刀光特效
            if (mMeleeWeaponTrail != null)
            {
                ParticleManager.GetInstance().AddFX(mMeleeWeaponTrail);
                mMeleeWeaponTrail = null;
            }

            bool isIgnore = false;
            if (ParticleManager.GetInstance().IsLQDeviceToShutDownFx() == true)
            {
                isIgnore = true;
            }
            // The trail is created at the HP_FX position without being parented to it. No trail
            // is created when mFxRoot was not found on the weapon prefab.
            if (mFxRoot == null)
            {
                return;
            }
            mMeleeWeaponTrail = ParticleManager.GetInstance().CreateParticleInstance(trail, mFxRoot.position, 16, isIgnore);

        }

        /// <summary>
        /// Needs a list, an HP_FX node and permission to create effects. For each non-null entry,
        /// the effect name is wildcard-resolved for a player, created at HP_FX, parented there and
        /// recorded. Each effect then plays or stops according to IsFxShow, so for the user with
        /// effects switched off they are created but stopped.
        /// </summary>
        protected void AttachStaticWeaponFx(List<T3Sheets.ItemSheet.S_StaticFX> staticFxList)
        {
            if (staticFxList == null)
            {
                return;
            }

            if (mFxRoot == null)
            {
                return;
            }
   
            if (!IsNeedCreateParticleEffect())
            {
                return;
            }

            PlayerEntity ppEntity = mAttachedEntity as PlayerEntity;

            String fxName = string.Empty;
  
            for (int iFx = 0, fMax = staticFxList.Count; iFx < fMax; ++iFx)
            {
                T3Sheets.ItemSheet.S_StaticFX staticFx = staticFxList[iFx];
                if (staticFx == null)
                {
                    continue;
                }

                bool isIgnore = false;
                if (ParticleManager.GetInstance().IsLQDeviceToShutDownFx() == true)
                {
                    isIgnore = true;
                }

                fxName = staticFx.FXName;
                if (ppEntity != null)
                    fxName = ClientCommon.GetAssetFileNameForWildcard(fxName, ppEntity.mPlayerRole, ppEntity.mPlayerSex);

                ParticleInstance staticWeaponFx = ParticleManager.GetInstance().CreateParticleInstance(fxName, mFxRoot.position, 16, isIgnore);

                //绑定在武器上的FxRoot节点
                if (staticWeaponFx != null)
                {
                    staticWeaponFx.Parent(mFxRoot);
                    mAttachedStaticParticleInstance.Add(staticWeaponFx);
                    if (HardWareQuality.IsFxShow)
                    {
                        staticWeaponFx.Play();
                    }
                    else
                    {
                        staticWeaponFx.Stop();
                    }
                }

            }
 
        }

        /////刀光特效相关
        public bool HasMeleeWeaponTrail()
        {
            if (mMeleeWeaponTrail == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Does nothing when no trail was created, for example when effects are disallowed or HP_FX
        /// is missing.
        /// </summary>
        public void OpenMeleeWeaponTrail()
        {
            if(mMeleeWeaponTrail!=null)
            {
               mMeleeWeaponTrail.Play();
            }
        }
        /// <summary>
        /// Only stops playback; the trail instance is kept until UnAttachAllWeaponFx hands it back.
        /// </summary>
        public void CloseMeleeWeaponTrail()
        {
            if(mMeleeWeaponTrail!=null)
            {
               mMeleeWeaponTrail.Stop();
            }
        }

        /**
         * 开关静态特效
         * 开启时如果美术设置要开启但选项设置关闭了则无效
         **/
        public void SwitchFx(bool active)
        {
            if (active && HardWareQuality.IsFxShow == false) return;

            if (mAttachedStaticParticleInstance == null) return;


            for (int iRes = 0; iRes < mAttachedStaticParticleInstance.Count; ++iRes)
            {
                if (mAttachedStaticParticleInstance[iRes] == null) continue; 

                mAttachedStaticParticleInstance[iRes].SetActive(active);
            }

            if (mMeleeWeaponTrail != null) 
                mMeleeWeaponTrail.SetActive(active);
        }

        /// <summary>
        /// Builds only while nothing is attached. mIsAttached stays false during an asynchronous
        /// load, so calling this again during that time starts BuildWeapon again.
        /// </summary>
        public void StartAttaching()
        {
            if (mIsAttached)
            {
                return;
            }

            BuildWeapon();
        }
        //加载武器
        public bool EquipInstance(T3Sheets.ItemSheet itemSheet, Transform parent, bool attachImmediately = false)
        {
            if (IsEquipingNow())
            {
                UnEquip(false);
            }

            if (itemSheet == null || parent == null)
            {
                return true;
            }

            mSheet = itemSheet;
            mAttachParent = parent;
            String fromSlotName = ObjectCommon.FromSlotToSlotName(mSheet.mAttachment);
            mAttachNodeName = fromSlotName;
            mAttachPointName = fromSlotName;
            if (attachImmediately)
            {
                BuildWeapon();
            }

            return true;
        }
        //卸载武器
        public bool UnEquip(bool isRefresh)
        {
            UnAttachAllWeaponFx();
            UnAttachWeapon();

            mAttachParent = null;
            mSheet = null;
            mAttachNodeName = string.Empty;
            mAttachPointName = string.Empty;
            mWeaponLayout = 0;
            mIsAttached = false;


            if (isRefresh && mLoadCompleteEvent != null)
            {
                mLoadCompleteEvent(WingEntity.ObjectType.StaticWeapon);
            }
            
            return true;
        }
        //是否正在装载
        public bool IsEquipingNow()
        {
            bool isValid = (mSheet != null);
            return isValid;
        }

        //设置武器的layer
        public void SetLayer(int layer)
        {
            mWeaponLayout = layer;
            if (mWeapon != null)
            {
                ObjectCommon.SetObjAllChildLayer(mWeapon, mWeaponLayout);
            }

            for (int iRes = 0; iRes < mAttachedStaticParticleInstance.Count; ++iRes)
            {
                mAttachedStaticParticleInstance[iRes].SetLayer(mWeaponLayout);
            }

            if (mMeleeWeaponTrail != null)
            {
                mMeleeWeaponTrail.SetLayer(mWeaponLayout);
            }
        }

        /// <summary>
        /// Plays every static effect and the trail without checking IsFxShow, unlike SwitchFx.
        /// </summary>
        public void RePlayStaticWeaponParticles()
        {
            ParticleInstance instance;
            if (mAttachedStaticParticleInstance != null)
            {
                for (int i = 0; i < mAttachedStaticParticleInstance.Count; i++)
                {
                    instance = mAttachedStaticParticleInstance[i];
                    if (instance != null)
                    {
                        instance.Play();
                    }
                }
            }
            if (mMeleeWeaponTrail != null)
            {
                mMeleeWeaponTrail.Play();
            }
        }
        /// <summary>
        /// Returns 0 when no sheet is equipped.
        /// </summary>
        public uint SheetID
        {
            get
            {
                if (mSheet != null)
                {
                    return mSheet.sheetID.ID;
                }
                return 0;
            }
        }
        /// <summary>
        /// With no sheet this returns the same text that GetCachedInstanceKey uses for an empty
        /// mesh.
        /// </summary>
        public string WeaponName
        {
            get
            {
                if (mSheet == null)
                {
                    return "Empty_Weapon";
                }
                return mSheet.m_Name;
            }
        }
        //得到武器的预制体模型名字
        public String WeaponMeshName
        {
            get
            {
                if (mSheet == null)
                {
                    return string.Empty;
                }
                return mSheet.mItemMesh;
            }
        }
        //得到武器的预制体漫游纹理名字
        public String WeaponMatName
        {
            get
            {
                if (mSheet == null)
                {
                    return string.Empty;
                }
                return mSheet.mItemColor;
            }
        }
        //得到武器坐标
        public Vector3 Pos
        {
            get
            {
                if (mWeapon != null)
                {
                    return mWeapon.transform.position;
                }
                return Vector3.zero;
            }
        }
        //得到隐藏武器的实例化的对象
        public GameObject Object
        {
            get
            {
                return mWeapon;
            }
        }
        //得到武器原型节点的TipStart节点
        public Transform TipStart
        {
            get
            {
                return mTipStart;
            }
        }
        //得到武器原型节点的TipEnd节点
        public Transform TipEnd
        {
            get
            {
                return mTipEnd;
            }
        }
        //得到武器原型节点的特效节点
        public Transform FxRoot
        {
            get
            {
                return mFxRoot;
            }
        }
        //得到武器要绑定的节点插槽（unity编辑器节点名）
        public String AttachSlotC
        {
            get
            {
                return mAttachNodeName;
            }
        }
        //得到武器要绑定的节点插槽（insight附加后实际的节点名）
        public String AttachSlotW
        {
            get
            {
                return mAttachPointName;
            }
        }
        //显示武器
        public void ShowWeapon()
        {
            if (mWeapon != null && !mWeapon.activeSelf)
            {
                mWeapon.SetActive(true);
                SwitchFx(true);
            }
        }
        //隐藏武器
        public void HideWeapon()
        {
            // Turns the effects off before deactivating the weapon, and acts only on an active
            // one.
            if (mWeapon != null && mWeapon.activeSelf)
            {
                SwitchFx(false);
                mWeapon.SetActive(false);
            }
        }
        //身上是否有坐骑
        public bool IsMount()
        {
            return false;
        }
        //设置主角是否骑坐骑，及骑时的偏移值
        public void SetMount(bool isMount, float localZ, float maxScale)
        {

        }

        public String GetAttachNodeName()
        {
            return mAttachNodeName;
        }
    }

    /// <summary>
    /// Attaches to the attached entity's instance instead of a parent transform; EquipCharacter
    /// leaves mAttachParent null, so the base attach path would fail here.
    /// </summary>
    public class ExCharacterStaticWeapon : ExStaticWeapon
    {
        public ExCharacterStaticWeapon()
        {
        }
        /// <summary>
        /// Adds nothing beyond base.Reset.
        /// </summary>
        override public void Reset()
        {
            base.Reset();
        }
        /// <summary>
        /// Fails when the entity, its instance or the instance's InstanceObject is missing, and
        /// then OnLoadInstanceComplete resets the weapon. The layer is copied from InstanceObject.
        /// </summary>
        override protected bool AttachWeaponToParent()
        {
            CharacterEntity pParentEntity = mAttachedEntity;
            if (pParentEntity == null || pParentEntity.GetInstance() == null || pParentEntity.GetInstance().InstanceObject == null)
            {
                return false;
            }
            EquipmentAttachUtil.AttachObjectTo(pParentEntity.GetInstance(), mAttachNodeName, mWeapon, mAttachPointName, true);
            SetLayer(pParentEntity.GetInstance().InstanceObject.layer);
            return true;
        }
        /// <summary>
        /// Same steps as EquipInstance, but binds to the entity. The entity is set after UnEquip,
        /// which keeps the old entity, so the new one replaces it. It must be set before
        /// BuildWeapon, which needs a player entity for wildcard names and the fallback.
        /// </summary>
        public bool EquipCharacter(T3Sheets.ItemSheet itemSheet, CharacterEntity entity, bool attachImmediately = false)
        {
            if (this.IsEquipingNow())
            {
                UnEquip(false);
            }

            if (itemSheet == null || entity == null)
            {
                return true;
            }

            mSheet = itemSheet;
            mAttachParent = null;
            mAttachedEntity = entity;
            String fromSlotName = ObjectCommon.FromSlotToSlotName(mSheet.mAttachment);
            mAttachNodeName = fromSlotName;
            mAttachPointName = fromSlotName;
            if (attachImmediately)
            {
                BuildWeapon();
            }

            return true;
        }
    }

    //统一个NPC，根据配置的scale，sheet加载资源错误时用
    public class StatueEntity : PlayerEntity
    {
        private bool mIsAvater = false;       //小像标记
        /// <summary>
        /// Looked up by sheet name in EngineBuild; null means no statue-specific scale, base mount
        /// or default dialog.
        /// </summary>
        private CStatueSettingManager.CStatueScale mStatueScale;
        /// <summary>
        /// Cleared at the start of each onStringAvailable and set by BuildHeadInfoString when a
        /// guild line is shown; ModifyTalkContent uses it to pick the dialog.
        /// </summary>
        private bool mHasGuildData = false;
        /// <summary>
        /// Set by visual property updates that come after the first VPC update, and consumed by
        /// OnUpdateCommon.
        /// </summary>
        private bool mNeedFlushShow= false;
        public StatueEntity()
        {
        }

        public override EntityType GetEntityType()
        {
            return EntityType.Statue;
        }

        /// <summary>
        /// Logic data is set up first; the result is that of EngineBuild.
        /// </summary>
        public override bool BuildEntity(byte slot, T3Sheets.EntitySheet entitySheet)
        {

            LogicBuild(slot, entitySheet);

            return EngineBuild();
        }
        /// <summary>
        /// Fails unless the sheet is an NpcSheet. It copies display and resource names, disables
        /// turning and zeroes mOrg, then looks up the statue scale, which stays null without a
        /// sheet ID.
        /// </summary>
        public override bool EngineBuild()
        {
            T3Sheets.NpcSheet npcSheet = mSheet as T3Sheets.NpcSheet;
            if (npcSheet == null)
            {
                return false;
            }

            //对默认名字赋值。。以前的代码还是通过mBars.mShowName这个变量，所以这儿处理 
            if (mBars != null)
                mBars.SetRealName(npcSheet.mShowName);

            mDisplayInRadar = true;
            mModelName = npcSheet.mShowName;
            mResourceName = npcSheet.mMeshName;
            mAssetPath = npcSheet.mAssetPath;

            mCanTurn = false;
            mSelectable = npcSheet.mSelectable;

            mOrg = 0;

            mStatueScale = npcSheet.sheetID != null ? Singleton<CStatueSettingManager>.GetInstance().GetStatueScale(npcSheet.sheetID.Name) : null;

            bool bOk = EngineBuildStatue();
            if (!bOk)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds the model through a PlayerSpawn created on first use. It routes mVpInfo's show,
        /// equipment, weapon and wing change callbacks to this entity so that visual property data
        /// can override the sheet's defaults. Always returns true.
        /// </summary>
        public bool EngineBuildStatue()
        {
            mSheetId = mSheet.sheetID;

            //代码从通用NPC类中拷贝过来
            if (mCharacterSpawn == null)
            {
                mCharacterSpawn = new PlayerSpawn();
            }

            if (mCharacterSpawn != null)
            {
                mCharacterSpawn.Build(mSheet);
                mCharacterSpawn.SetSlot(mSlot, GetDatasetId());//没有过要加载的资源会卡窗告诉加载成功了
            }

            //这里需要用缓存的装备数据覆盖sheet表的数据     
            mVpInfo.OnUpdateShowInfo = UpdateShowInfo;
            mVpInfo.OnChangeEquipmentInfo = ChangeEquipmentInfo;
            mVpInfo.OnChangeWeaponInfo = ChangeWeaponInfo;
            mVpInfo.OnChangeWingInfo = ChangeWingInfo;

            if (mStages != null)
            {
                mStages.Reset();
            }
            
            return true;
        }
        /// <summary>
        /// Hooked to mVpInfo.OnUpdateShowInfo, so a change in show info regenerates the whole
        /// character.
        /// </summary>
        public void UpdateShowInfo()
        {
            OnCharacterGenerate();
        }

        /// <summary>
        /// After the base creation, a base mount is added from the statue scale's bottom_sheet;
        /// without a statue scale nothing is added.
        /// </summary>
        public override void OnCharacterCreated()
        {
            base.OnCharacterCreated();
            AddBottom();
        }
        private void AddBottom()
        {
            if (mStatueScale == null)
                return;
            T3Sheets.MountSheet sheet = Singleton<SheetManager>.GetInstance().GetMountSheet(mStatueScale.bottom_sheet);
            ChangeNewVillageMount(sheet);
        }

        //复写方法设置头顶信息
        public override void onStringAvailable(uint stringId, ref string value)
        {
            if (mBars == null)
            {
                mBars = new EnttityBars();
            }
            // Bars are cleared on every call, so fields absent from this string do not keep
            // earlier values.
            mHasGuildData = false;
            mBars.ClearStringValue();

            if (value == null)
            {
                return;
            }

            char[] spearator = { '\r' };
            string[] rawStrings = value.Split(spearator);
            if (rawStrings == null || rawStrings.Length == 0)
            {
                return;
            }
            //默认的指路牌
            uint statueType = 0;
            if (rawStrings.Length >= 1 && !string.IsNullOrEmpty(rawStrings[0]))
            {
                try
                {
                    statueType = uint.Parse(rawStrings[0]);
                }
                catch (System.Exception e)
                {
                    Common.DebugLog.LogError("type:" + statueType + " nameList[0]:" + rawStrings[0] + " ErrorMessage:" + e.Message);
                }
            }
            if (statueType == 4)//家族界面指路牌
            {
                if (rawStrings.Length >= 2
                    && string.IsNullOrEmpty(rawStrings[1]) != true)//怪物，NPC 
                {
                    mBars.mGuildName = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("guild_manor_statue_title"), rawStrings[1]);
                }
                //这里不用玩家的GWgroup，也不用取配置的家族名字，用传过来的家族名字（怕无配置）
                if (rawStrings.Length >= 3
                    && string.IsNullOrEmpty(rawStrings[2]) != true)//不用分（复杂的取配置，或者合服，导致的改名，不一致，或者新服的文化牌）
                {
                    mBars.mShowName = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("guild_manor_statue_name"), rawStrings[2]);
                }
            }
            else//普通的NPC，怪物，指路牌
            {
                uint gwTgroup = 0;
                if (rawStrings.Length >= 2
                    && string.IsNullOrEmpty(rawStrings[1]) != true)//玩家的场景需要
                {
                    try
                    {
                        gwTgroup = uint.Parse(rawStrings[1]);
                    }
                    catch (System.Exception e)
                    {
                        Common.DebugLog.LogError("gwId:" + gwTgroup + " nameList[0]:" + rawStrings[1] + " ErrorMessage:" + e.Message);
                    }
                }
                //称号
                if (rawStrings.Length >= 3
                    && string.IsNullOrEmpty(rawStrings[2]) != true)
                {
                    if (Singleton<TitleManager>.GetInstance().SetTitleBar(rawStrings[2], ref mBars) == false)
                    {

                    }
                }

                //公会标记
                if (rawStrings.Length >= 4
                    && string.IsNullOrEmpty(rawStrings[3]) != true)
                {
                    mBars.mGuildName = string.Format("[S=TextYellow]{0}{1}{2}[/S][S=TextGreen]{3}[/S]",
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("LeftMB"),
                        ServiceManager.GetInstance().GetServerNameByGWID((int)gwTgroup),
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("RightMB"),
                        rawStrings[3]);
                }

                //真实名字
                if (rawStrings.Length >= 5)
                {
                    // Field 4 is used as given, even when empty; only a missing field falls back
                    // to the configured name.
                    mBars.mShowName = rawStrings[4];
                }
                else //这个名字应该是从配置表里面得到的
                {
                    mBars.mShowName = GetRealName();
                }

            }

            // Rebuilt and shown on every call, so the head text always reflects the latest string.
            mHeadName = BuildHeadInfoString();
            OnUpdateHeadInfo();
        }

        /// <summary>
        /// Builds up to three lines: the title icon, the guild name and the name. A title icon
        /// containing "[I=" is stored in mHeadTitleInfo and left out of the text. With title "T",
        /// guild "G" and name "N", the result is "T\nG\nN". Showing a guild line sets
        /// mHasGuildData.
        /// </summary>
        public override string BuildHeadInfoString()
        {

            if (mBars == null)
            {
                return string.Empty;
            }

            StringBuilderEx strBuf = new StringBuilderEx();

            mHeadTitleInfo = string.Empty;
            //称号
            if (!string.IsNullOrEmpty(mBars.mTiltle) && !string.IsNullOrEmpty(mBars.mTiltleIcon))
            {
                //这些取的都是string_list表的，相关服务器的动态字符串
                if ((mBars.mTiltleIcon).Contains("[I="))
                {
                    mHeadTitleInfo = mBars.mTiltleIcon;
                }
                else
                {
                    strBuf.AppendFormat(mBars.mTiltleIcon);
                    strBuf.Append("\n");
                }
            }
            //公会标记
            if (!string.IsNullOrEmpty(mBars.mGuildName))
            {
                strBuf.AppendFormat(mBars.mGuildName);
                strBuf.Append("\n");
                mHasGuildData = true;
            }
            //名字       
            strBuf.Append(mBars.mShowName);
            return strBuf.ToString();
        }

        /// <summary>
        /// Ignores checkName and shows the text last built by onStringAvailable.
        /// </summary>
        public override void OnUpdateHeadInfo(bool checkName = true)
        {
            SetHeadInfo(mHeadName);
        }

        /// <summary>
        /// Priority: 1 without an NpcSheet, then the avatar setting scale, then the statue scale
        /// for the player role, then the sheet's scale.
        /// </summary>
        public override float GetScaleRef()
        {
            T3Sheets.NpcSheet npcSheet = mSheet as T3Sheets.NpcSheet;
            if (npcSheet == null)
            {
                return 1.0f;
            }
            if( mIsAvater )
                return xyjClient.Setting.mStatueAvaterScale;

            if (mStatueScale != null)
                return mStatueScale.GetStatueScale((int)mPlayerRole);

            return npcSheet.Scale;
        }

        public void SetAvatarFlag(bool flag)
        {
            mIsAvater = flag;
        }

        public override NPCType GetNPCType()
        {
            return NPCType.FuncNpc;
        }

        /// <summary>
        /// Marks a refresh unless the first VPC update is still to come, then forwards the bits to
        /// mVpInfo with true as the last argument.
        /// </summary>
        public override void UpdateVisualPropertyVpa(uint gameCycle, Int64 prop, Int64 oldProp)
        {
            SetFlushShowFlag();
            mVpInfo.UpdateVPA(this, (ulong)prop, (ulong)oldProp, true);
        }

        public override void UpdateVisualPropertyVpb(uint gameCycle, Int64 prop, Int64 oldProp)
        {
            SetFlushShowFlag();
            mVpInfo.UpdateVPB(this, (ulong)prop, (ulong)oldProp, true);
        }

        /// <summary>
        /// Passes whether this is the first VPC update and then clears that flag, so only later
        /// updates mark a refresh.
        /// </summary>
        public override void UpdateVisualPropertyVpc(uint gameCycle, Int64 prop, Int64 oldProp)
        {
            SetFlushShowFlag();
            mVpInfo.UpdateVPC(this, (ulong)prop, (ulong)oldProp, mFirstUpdateVisual);
            mFirstUpdateVisual = false;
        }
        

        /// <summary>
        /// Before the first VPC update nothing is marked, so the initial visual setup does not
        /// cause a hide-and-show refresh.
        /// </summary>
        private void SetFlushShowFlag()
        {
            if (!mFirstUpdateVisual)
            {
                mNeedFlushShow = true;
            }
        }

        /// <summary>
        /// Several updates between calls collapse into one hide-and-show refresh.
        /// </summary>
        public override void OnUpdateCommon(float deltaTime)
        {
            if (!mNeedFlushShow)
                return;
            OnHideObj();
            OnShowObj();
            mNeedFlushShow = false;
        }

        /// <summary>
        /// Without guild data, the dialog is replaced by the statue's default dialog string, or
        /// left unchanged if there is no statue scale. With guild data, "%guild_name" is replaced
        /// by the formatted guild name from the bars.
        /// </summary>
        public void ModifyTalkContent(ref string dialog)
        {
            if(!mHasGuildData)//没有公会信息，则使用固定问候语
            {
                if(mStatueScale!=null)
                    dialog = T3StringManager.StringManagerParser.instance().GetStaticStringVal(mStatueScale.default_dialog);
                return;
            }
            if (dialog == null || GetBars() == null)
                return;
            dialog = dialog.Replace("%guild_name", GetBars().mGuildName);
        }

    }
    #region  Responsed战败广播
    /// <summary>
    /// Plain respawn data; Clear zeroes every field, including the money fields.
    /// </summary>
    public struct RespawnInfo
    {
        public uint costSheetID;
        public byte costCount;
        public byte payedTime;
        public byte totalTime;
        public byte pointRespawnInfo;//点Respawn的相关信息0:复活没用div还无法继续获取排名信息，复活了用了了div等待第一次排名信息，层数发生了变化，点击了Respawn有结果，
        //点击了respawn没结果，层数没变，排名信息发生变化，客户端据此做出相应提醒

        public byte moneyType;
        public int moneyCount;

        public void Clear()
        {
            costSheetID = 0;
            costCount = 0;
            payedTime = 0;
            totalTime = 0;
            pointRespawnInfo = 0;
            moneyType = 0;
            moneyCount = 0;
        }
    }
    #endregion
    #region 用户战力通知
    /// <summary>
    /// Holds the latest battle score and external score; the first Serial after construction or
    /// clear() is treated as the initial value.
    /// </summary>
    public class CUserBattleScore
    {
        private int mBattleScore;
        private int mExternalScore;
        /// <summary>
        /// Stays false until the first successful Serial; clear() sets it back to false.
        /// </summary>
        private bool mIsImpulsed = false;

        public CUserBattleScore()
        {
            mBattleScore = 0;
            mExternalScore = 0;
            mIsImpulsed = false;
        }
        public int BattleScore
        {
            get
            {
                return mBattleScore;
            }
        }

        public int ExternalScore
        {
            get
            {
                return mExternalScore;
            }
        }

        public bool IsImpulsed
        {
            get
            {
                return mIsImpulsed;
            }
        }

        public void clear()
        {
            mBattleScore = 0;
            mExternalScore = 0;
            mIsImpulsed = false;
        }
        //向服务器发送请求
        public void RequireBattleScore()
        {
            T3MsgHandle.MsgEntity.SendBattleScoreRequire();
        }
        //C#与C++的序列化接口
        public bool Serial(ref T3Network.BitMemStream f)
        {
            if (f == null)
            {
                return false;
            }

            int oldBattleScore = mBattleScore;
            f.Serial(ref mBattleScore);
            f.Serial(ref mExternalScore);

            //战力变化的时候需要更新UI界面
            ClientEvent bsChangedEvt = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEBattleScoreChanged);
            if (bsChangedEvt != null)
            {
                bsChangedEvt.SetID(Common.GameEventID.GEBattleScoreChanged);
                bsChangedEvt.AddParameter(mBattleScore);
                bsChangedEvt.AddParameter(mExternalScore);
            }

            //第一次登陆发给客户端的战力信号是指数化的，不能弹特殊效果
            if (!mIsImpulsed)
            {
                mIsImpulsed = true;
                return true;
            }
            //真正的战力变化，要有特效
            Singleton<BattleScoreChange>.GetInstance().SetBattleScore(mBattleScore, oldBattleScore);
            return true;
        }

    };

    #endregion
}
