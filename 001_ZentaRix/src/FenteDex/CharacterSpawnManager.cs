/*
 * Keeps character assets (bone templates, part meshes, materials and textures) in
 * reference-counted dictionaries under hidden roots that persist across scene loads. It also
 * tracks queued spawn requests per model key, so entities are told when their model is ready.
 * CharacterElement describes one character part: it looks up its mesh through the manager
 * singleton, reads bone names from that mesh's BoneIndex component, and owns a private clone of
 * its material. SpawnDataManager polls each SpawnData with the current map ID, and every poll of a
 * READY SpawnData dispatches at most one request to the handler for its slot type. Once a
 * SpawnData has no uses and no queued requests, it may release its key's data, pooled instances,
 * bone and mesh. Clear(mapID) destroys everything not kept by a request for that map or by the
 * user entity's dependency list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using FenteDex;

/// <summary>
/// 角色创建管理器，处理角色加载、缓存
/// </summary>
public class CharacterElement
{
    /// <summary>
    /// Filled only by LoadMeshAsset, by splitting the BoneIndex string on ';'; it stays null until
    /// a mesh carrying that component loads, and Reset does not clear it.
    /// </summary>
    private string[] mBoneIndex;
    private string mTemString;
    /// <summary>
    /// Lookup key handed to the manager on each Instantiate and GetSkinnedMeshRenderer call; the
    /// manager lowercases it, so case does not matter.
    /// </summary>
    private string mMeshName;
    /// <summary>
    /// Name of the source material, not of the clone, so ResetMat and AddMaterial can decrement the
    /// right manager entry.
    /// </summary>
    private string mMaterialName;

    public CharacterElement()
    {
        Init();
    }

    public void Init()
    {
    }

    public void Reset()
    {
        // ResetMesh only forgets the name and leaves the manager's mesh entry as it is, while
        // ResetMat also destroys the owned material clone.
        ResetMesh();
        ResetMat();
    }

    /// <summary>
    /// 释放mesh
    /// </summary>
    public void ResetMesh()
    {
        mMeshName = string.Empty;
    }

    /// <summary>
    /// 释放材质
    /// </summary>
    public void ResetMat()
    {
        // Acts only when a clone exists; afterwards GetMaterial returns null and GetMaterialName
        // returns an empty string.
        if (materialRequest != null)
        {
            
            // CancleObjMaterial only decrements the shared entry's count; the shared material
            // itself stays cached until the manager's Clear.
            FenteDex.CharacterSpawnManager.GetInstance().CancleObjMaterial(mMaterialName);
            mMaterialName = string.Empty;

            UnityEngine.Object.Destroy(materialRequest);
            materialRequest = null;
        }
    }

    public void LoadMeshAsset(string meshName)
    {
        // The name is stored even when the lookup below fails, so later Instantiate calls retry
        // the lookup under the same name.
        mMeshName = meshName;
        // GetObjMesh increments the entry's Count on every hit, so this call, Instantiate and
        // GetSkinnedMeshRenderer each add one reference.
        GameObject skinPart = FenteDex.CharacterSpawnManager.GetInstance().GetObjMesh(meshName) as GameObject;
        if (skinPart == null)
        {
            return;
        }

        BoneIndex boneIndex = (BoneIndex)skinPart.GetComponent<BoneIndex>();
        if (boneIndex == null)
        {
            Debug.LogError(skinPart.name+ "dont have boneindex!!!!");
            return;
        }
        // A value such as "a;b;c" yields three names; a trailing ';' adds an empty last entry.
        mBoneIndex = boneIndex.mBoneIndex.Split(';');
    }

    /// <summary>
    /// Returns null and leaves the current clone untouched when given null; otherwise swaps the old
    /// clone for a clone of the new material.
    /// </summary>
    public Material AddMaterial(Material material)
    {
        if (material == null)
        {
            return null;
        }

        if (materialRequest != null)
        {
            // The previous clone is released under the old name before mMaterialName is
            // overwritten, so that count is not lost.
            FenteDex.CharacterSpawnManager.GetInstance().CancleObjMaterial(mMaterialName);
            UnityEngine.Object.Destroy(materialRequest);
            materialRequest = null;
        }

        // Unity names a clone after its source with a suffix, so the source's name is what matches
        // the manager's material key.
        mMaterialName = material.name;
        materialRequest = (Material)UnityEngine.Object.Instantiate(material);
        return materialRequest;
    }

    /// <summary>
    /// The index is ignored; both overloads return the same array, or null before LoadMeshAsset
    /// succeeds.
    /// </summary>
    public string[] GetBoneNames(int index)
    {
        return mBoneIndex;
    }

    public string[] GetBoneNames()
    {
        return mBoneIndex;
    }

    /// <summary>
    /// The index is ignored. Each call clones the cached mesh object and gives it this element's
    /// single material clone, so every instance made here shares one material.
    /// </summary>
    public GameObject Instantiate(int index)
    {
        GameObject skinPart = FenteDex.CharacterSpawnManager.GetInstance().GetObjMesh(mMeshName) as GameObject;
        if (skinPart == null)
        {
            return null;
        }

        GameObject characterPart = UnityEngine.Object.Instantiate(skinPart) as GameObject;
        if (characterPart != null && characterPart.renderer != null)
        {
            characterPart.renderer.material = materialRequest;
        }

        return characterPart;
    }

    /// <summary>
    /// Returns the renderer of the cached template, not of an instance; the direct cast throws
    /// InvalidCastException if that renderer is another Renderer type.
    /// </summary>
    public SkinnedMeshRenderer GetSkinnedMeshRenderer(int index)
    {
        GameObject skinPart = FenteDex.CharacterSpawnManager.GetInstance().GetObjMesh(mMeshName) as GameObject;
        if (skinPart == null || skinPart.renderer == null)
        {
            return null;
        }
        return (SkinnedMeshRenderer)skinPart.renderer;
    }

    public SkinnedMeshRenderer GetSkinnedMeshRenderer()
    {
        GameObject skinPart = FenteDex.CharacterSpawnManager.GetInstance().GetObjMesh(mMeshName) as GameObject;
        if (skinPart == null || skinPart.renderer == null)
        {
            return null;
        }
        return (SkinnedMeshRenderer)skinPart.renderer;
    }

    public Material GetMaterial()
    {
        return materialRequest;
    }

    public string GetMeshName()
    {
        return mMeshName;
    }

    public string GetMaterialName()
    {
        return mMaterialName;
    }

    /// <summary>
    /// The material clone this element owns; replaced by AddMaterial and destroyed by ResetMat.
    /// </summary>
    public Material materialRequest;
}
namespace FenteDex
{
    /// <summary>
    /// 批量创建角色请求信息
    /// </summary>
    public class BatchResInfo
    {
        /// <summary>
        /// Bundles a download priority, a resource path and untyped extra parameters for one
        /// request.
        /// </summary>
        public AssetPRI mAssetPRI = AssetPRI.DownloadPRI_Common;
        public string mResPath = string.Empty;
        public List<object> mAssetParams = new List<object>();
    }
    
    /// <summary>
    /// One queued spawn request: the id used to find the entity, the slot type that selects its
    /// handler in UpdateSpawn, and the map it belongs to.
    /// </summary>
    public struct EntitySpawnData
    {
        public uint mEntityId;
        public ESlotType mEntityType;
        public ushort mMapID;

        /// <summary>
        /// Returns the request to its empty state, with the type set to Invalid.
        /// </summary>
        public void Reset()
        {
            mEntityId = 0;
            mEntityType = ESlotType.Invalid;
            mMapID = 0;
        }
    }

    /// <summary>
    /// Singleton list of SpawnData items that are polled each update with the current map.
    /// </summary>
    public class SpawnDataManager:Singleton<SpawnDataManager>
    {
        public List<SpawnData> mSpawnDataList;
        public SpawnDataManager()
        {
            mSpawnDataList = new List<SpawnData>();
        }

        /// <summary>
        /// Walks backwards so RemoveAt never shifts an item not yet visited. The break ends the
        /// whole pass after the first removal: with three items, if item 2 drains, items 1 and 0
        /// wait until the next call.
        /// </summary>
        public void UpdateSpawnData(ushort mapID)
        {
            for (int i = this.mSpawnDataList.Count - 1; i >= 0; i--)
            {
                if (this.mSpawnDataList[i].UpdateSpawn(mapID))
                {
                    // An item is removed only when UpdateSpawn returned true, meaning it is READY,
                    // and its request queue is now empty.
                    if (this.mSpawnDataList[i].GetCount() < 1)
                    {
                        this.mSpawnDataList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        public void AddSpawnData(SpawnData spawnData)
        {
            this.mSpawnDataList.Add(spawnData);
        }

        /// <summary>
        /// For every item, drops requests whose map differs from mapID, then drops the item if none
        /// remain; unlike SpawnData.Reset it destroys no models.
        /// </summary>
        public void Clear(ushort mapID)
        {
            int spawnCount = mSpawnDataList.Count;
            for (int i = spawnCount - 1; i >= 0; i--)
            {
                {
                    int entitySpawnCount = mSpawnDataList[i].mEntitySpawnDataList.Count;
                    for (int j = entitySpawnCount - 1; j >= 0; j--)
                    {
                        if (mSpawnDataList[i].mEntitySpawnDataList[j].mMapID != mapID)
                        {
                            mSpawnDataList[i].mEntitySpawnDataList.RemoveAt(j);
                        }
                    }
                    entitySpawnCount = mSpawnDataList[i].mEntitySpawnDataList.Count;
                    if (entitySpawnCount == 0)
                    {
                        mSpawnDataList.RemoveAt(i);
                    }
                }
            }
        }
    }

    public class SpawnData
    {
        /// <summary>
        /// Set only through SetSpawnStatus; UpdateSpawn does nothing unless the status is READY.
        /// </summary>
        public enum SpawnStatus
        {
            EMPTY,
            LOADING,
            READY
        }

        /// <summary>
        /// Live uses handed out by Spawn, FunNPCSpawn and the manager's pool hits; ResetSpawn
        /// lowers it, and automatic release needs it to be zero.
        /// </summary>
        public int mUseCount;
        /// <summary>
        /// Loaded model template; it is destroyed by Reset with isDestroy, by the manager's
        /// RemoveNpcSpawnData and by Clear.
        /// </summary>
        public GameObject mCharacterAssetSO;
        public List<EntitySpawnData> mEntitySpawnDataList;
        private SpawnStatus mStatus;
        /// <summary>
        /// Scratch copy of the front request, overwritten on every dispatch.
        /// </summary>
        private EntitySpawnData spawnData;
        /// <summary>
        /// Key of this item in the manager's spawn map and object pool; set through SpawnName by
        /// AddNpcSpawnData.
        /// </summary>
        private string mManagerKey;
        private string mBoneName;
        private string mMeshName;

        /// <summary>
        /// Per-item switch for automatic release; CheckSpawnRes also needs the manager's global
        /// check to pass.
        /// </summary>
        private bool mEnableFreeNpcRes = true;

        public SpawnData()
        {
            mEntitySpawnDataList = new List<EntitySpawnData>();
            mManagerKey = null;
            mBoneName = null;
            mMeshName = null;


            mUseCount = 0;
            mEnableFreeNpcRes = true;
        }

        /// <summary>
        /// 重置角色数据
        /// </summary>
        /// <param name="mapID"></param>
        public void Reset(ushort mapID, bool isDestroy = true)
        {
            // Keeps only requests for mapID. With isDestroy false, the model and use count are
            // kept, which Clear uses for protected keys.
            int entitySpawnCount = mEntitySpawnDataList.Count;
            for (int j = entitySpawnCount - 1; j >= 0; j--)
            {
                if (mEntitySpawnDataList[j].mMapID != mapID)
                {
                    mEntitySpawnDataList.RemoveAt(j);
                }
            }

            if (!isDestroy)
            {
                return;
            }

            if (mCharacterAssetSO != null)
            {
                UnityEngine.Object.Destroy(mCharacterAssetSO);
                mCharacterAssetSO = null;
            }
            mUseCount = 0;
        }

        public int GetCount()
        {
            return mEntitySpawnDataList.Count;
        }

        public SpawnStatus GetSpawnStatus()
        {
            return mStatus;
        }

        /// <summary>
        /// 检查角色生成任务是否都执行
        /// </summary>
        /// <returns></returns>
        public bool UpdateSpawn(ushort mapID)
        {
            // Returns false while the item is not READY, and true once READY even if the queue was
            // already empty.
            if (mStatus == SpawnStatus.READY)
            {

                if (mEntitySpawnDataList.Count > 0)
                {
                    spawnData = mEntitySpawnDataList[0];
                    // A front request for another map blocks the queue, so later requests for the
                    // current map are not reached either.
                    if (spawnData.mMapID != mapID) //不是当前地图
                    {
                        return false;
                    }

                    switch (spawnData.mEntityType)
                    {
                        case ESlotType.Server:
                            {
                                CharacterEntity character = Singleton<EntityManager>.GetInstance().GetEntityByCompressedIndex(spawnData.mEntityId) as CharacterEntity;
                                // A server entity is notified only when it is found as a
                                // CharacterEntity and its GetInstance().Empty() reports true.
                                if(character != null && character.GetInstance().Empty())
                                {
                                    character.OnCharacterCreated();
                                }
                                break;
                            }
                        case ESlotType.NpcAvatar:
                        case ESlotType.CinemaNpcAvatar:
                            {
                                // Both NPC slot types notify two managers; only CAvatarManager
                                // receives the entity id.
                                Singleton<CAvatarManager>.GetInstance().OnNpcSpawnComplete(spawnData.mEntityId);
                                Singleton<AvatarManager>.GetInstance().OnNpcSpawnComplete();
                                break;
                            }
                        case ESlotType.PetAvatar:
                            {
                                Singleton<AvatarManager>.GetInstance().OnPetSpawnComplete();
                                break;
                            }
                        case ESlotType.MountAvatar:
                            {
                                Singleton<AvatarManager>.GetInstance().OnMountSpawnComplete();
                                break;
                            }
                        case ESlotType.MagicAvatar:
                            {
                                Singleton<AvatarManager>.GetInstance().OnMagicPetSpawnComplete();
                                break;
                            }
                        case ESlotType.Cinema:
                            {
                                CCinemaEntity character = Singleton<EntityManager>.GetInstance().GetCinemaEntityByEntityID(spawnData.mEntityId);
                                if (character != null)
                                {
                                    character.OnCharacterCreated();
                                }
                                break;
                            }
                        case ESlotType.TreasureMapPetAvatar:
                            {
                                Singleton<TreasureMapManager>.GetInstance().OnPetSpawnComplete();
                                break;
                            }
                        default:
                        {
                            // Every other type, Invalid included, is looked up as an object entity
                            // by id and skipped if not found.
                            ObjectEntity objectEntity = Singleton<EntityManager>.GetInstance().GetObjEntityByObjEntityID(spawnData.mEntityId) as ObjectEntity;
                            if (objectEntity != null)
                            {
                                objectEntity.OnCharacterCreated();
                            }
                            break;
                        }
                    }
                    // The request is dropped whether or not a handler found its entity, and then
                    // CheckSpawnRes may free the model if nothing still needs it.
                    mEntitySpawnDataList.RemoveAt(0);
                    CheckSpawnRes();
                }
                return true;
            }
            return false;
        }

        public void SetSpawnStatus(SpawnStatus spnst)
        {
            this.mStatus = spnst;
        }

        public void AddRequestEntityUID(EntitySpawnData entitySpawnData)
        {
            mEntitySpawnDataList.Add(entitySpawnData);
        }

        /// <summary>
        /// 取得Character模型
        /// </summary>
        /// <returns></returns>
        public GameObject Spawn()
        {
            // Without a template, an empty new GameObject is returned and no use is counted;
            // otherwise each call counts one use and returns a clone.
            if (mCharacterAssetSO == null)
            {
                return new GameObject();
            }
            mUseCount++;
            return UnityEngine.Object.Instantiate(mCharacterAssetSO) as GameObject;
        }

        public GameObject FunNPCSpawn()
        {
            if (mCharacterAssetSO == null)
            {
                return new GameObject();
            }

            mUseCount++;
            // The first use gets the template object itself and later uses get clones, for example
            // counts 1, 2, 3 give template, clone, clone. Whatever destroys the template also
            // destroys the first user's object.
            if (mUseCount == 1)
            {
                return mCharacterAssetSO;
            }
            return UnityEngine.Object.Instantiate(mCharacterAssetSO) as GameObject;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void ResetSpawn()
        {
            // Clamping at zero keeps repeated calls from driving the count negative; the release
            // check runs only on reaching zero.
            this.mUseCount--;
            if (this.mUseCount <= 0)
            {
                this.mUseCount = 0;
                CheckSpawnRes();
            }
        }

        public void CheckSpawnRes()
        {
            // Both this item's flag and the global EnableFreeNpcRes must allow release.
            if (!mEnableFreeNpcRes || !CharacterSpawnManager.GetInstance().EnableFreeNpcRes())
            {
                return;
            }
            //自动释放
            if (mUseCount == 0 && mEntitySpawnDataList.Count == 0)
            {
                CharacterSpawnManager.GetInstance().RemoveNpcSpawnData(mManagerKey);
                CharacterSpawnManager.GetInstance().RemoveObjectFromCache(mManagerKey);
                // Starts false so the mesh below is removed only when CanclePlayerBone really
                // destroyed the bone entry.
                bool isDestroy = false;
                CharacterSpawnManager.GetInstance().CanclePlayerBone(mBoneName, ref isDestroy);
                if (isDestroy)
                {
                    CharacterSpawnManager.GetInstance().RemoveObjMesh(mMeshName);
                }
            }
        }

        /// <summary>
        /// The manager key; AddNpcSpawnData sets it when the item is registered.
        /// </summary>
        public string SpawnName
        {
            set
            {
                this.mManagerKey = value;
            }
            get
            {
                return this.mManagerKey;
            }
        }

        /// <summary>
        /// Bone key given back to CanclePlayerBone on release.
        /// </summary>
        public string SpawnBoneName
        {
            set
            {
                this.mBoneName = value;
            }
            get
            {
                return this.mBoneName;
            }
        }

        /// <summary>
        /// Mesh key passed to RemoveObjMesh when the bone is released.
        /// </summary>
        public string SpawnMeshName
        {
            set
            {
                this.mMeshName = value;
            }
            get
            {
                return this.mMeshName;
            }
        }

        /// <summary>
        /// Per-item release switch read by CheckSpawnRes.
        /// </summary>
        public bool EnableFreeNpcRes
        {
            set
            {
                mEnableFreeNpcRes = value;
            }
            get
            {
                return mEnableFreeNpcRes;
            }
        }
    }


    /// <summary>
    /// Pairs one cached asset with a use count. Destroy and DestroyTexure do not check Count;
    /// callers decide when to call them.
    /// </summary>
    public class GameobjectRefcount
    {
        public UnityEngine.Object ResourceObj;
        public int Count;
        public bool AutoDel;

        public GameobjectRefcount()
        {
            ResourceObj = null;
            Count = 0;
            AutoDel = false;
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public void DestroyTexure()
        {
            // Only a Texture2D is unloaded from memory; any other object type is simply dropped
            // from this holder.
            if (ResourceObj != null)
            {
                Texture2D resourceObj = ResourceObj as Texture2D;
                if (resourceObj != null)
                {
                    Resources.UnloadAsset(resourceObj);
                    // Clears only the local variable; ResourceObj is cleared below.
                    resourceObj = null;
                }
            }
            ResourceObj = null;
            Count = 0;
            AutoDel = false;
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public void Destroy()
        {
            // UnloadAsset runs before Destroy because it reads components of the object being
            // destroyed.
            if (ResourceObj != null)
            {
                UnloadAsset();
                UnityEngine.Object.Destroy(ResourceObj);
            }
            ResourceObj = null;
            Count = 0;
            AutoDel = false;
        }

        private void UnloadAsset()
        {
            // When global release is disabled, the object is still destroyed but its clips and
            // mesh are not unloaded.
            if (!CharacterSpawnManager.GetInstance().EnableFreeNpcRes())
            {
                return;
            }
            GameObject go = ResourceObj as GameObject;
            if (go == null)
            {
                return;
            }
            Animation anim = (Animation)go.GetComponent<Animation>();
            if (anim != null)
            {
                // Unloads each clip referenced by the Animation states and the shared mesh of a
                // SkinnedMeshRenderer; GetComponent checks only the root object, not its children.
                foreach (AnimationState animState in anim)
                {
                    Resources.UnloadAsset(animState.clip);
                }
            }

            SkinnedMeshRenderer skinMesh = (SkinnedMeshRenderer)go.GetComponent<SkinnedMeshRenderer>();
            if (skinMesh != null)
            {
                Resources.UnloadAsset(skinMesh.sharedMesh);
            }
        }
    }

    public class CharacterSpawnManager : Singleton<CharacterSpawnManager>
    {

        private GameObject mRoot;           //相关资源挂载节点
        private GameObject mCharacterRoot;  //角色挂载节点，用于隐藏
        private GameObject mNpcRoot;  		//NPC挂载节点，用于隐藏FunNpc

        /// <summary>
        /// Bone templates keyed by the name as given, so keys are case-sensitive; values hold the
        /// template and its reference count.
        /// </summary>
        private Dictionary<string, GameobjectRefcount> mPlayerBoneMap;
        /// <summary>
        /// Part meshes; keys are always lowercased by AddObjMesh, GetObjMesh and RemoveObjMesh.
        /// </summary>
        private Dictionary<string, GameobjectRefcount> mObjectList;
        /// <summary>
        /// Materials and textures below are keyed by the name as given.
        /// </summary>
        private Dictionary<string, GameobjectRefcount> mGameObjectMatList;
        private Dictionary<string, GameobjectRefcount> mGameObjectTextureList;
        /// <summary>
        /// Parent under which pooled instances wait, inactive.
        /// </summary>
        private Transform mPoolObjectNode;

        private ObjectCachePool mGameObjectPool;
        private ObjectCachePool.CacheReleaser mGameObjectReleaser;


        public CharacterSpawnManager()
        {
            // The three roots are kept across scene loads. mRoot is deactivated, so every template
            // parented under it stays inactive and hidden.
            mRoot = new GameObject("_CharacterSpawnManager");
            mCharacterRoot = new GameObject("_CharacterManager");
			mNpcRoot = new GameObject("_NpcManager");
            if (mNpcRoot != null)
            {
                mNpcRoot.transform.localPosition = new Vector3(0, -200, 0);
            }

            UnityEngine.Object.DontDestroyOnLoad(mCharacterRoot);
            UnityEngine.Object.DontDestroyOnLoad(mRoot);
            UnityEngine.Object.DontDestroyOnLoad(mNpcRoot);
            mRoot.SetActive(false); //加载完角色，隐藏骨骼


            // Declared at the end of the class and created here, before any method can use them.
            mDelMapKey = new List<string>();
            mNotDelKey = new List<string>();

            mNPCSpawnMap = new Dictionary<string, SpawnData>();
            mPlayerBoneMap = new Dictionary<string, GameobjectRefcount>();
            mObjectList = new Dictionary<string, GameobjectRefcount>();
            mGameObjectMatList = new Dictionary<string, GameobjectRefcount>();
            mGameObjectTextureList = new Dictionary<string, GameobjectRefcount>();

            // The pool node sits at the origin with unit scale, so pooled children keep sensible
            // local transforms.
            GameObject rootNode = new GameObject("GameObjectPool");
            UnityEngine.Object.DontDestroyOnLoad(rootNode);
            Transform poolNodeTransform = rootNode.transform;
            poolNodeTransform.position = Vector3.zero;
            poolNodeTransform.localScale = Vector3.one;
            poolNodeTransform.rotation = Quaternion.identity;
            mPoolObjectNode = poolNodeTransform;

            mGameObjectReleaser = new ObjectCachePool.CacheReleaser();
            // The pool calls ReleaseGameObject for entries it drops, so released instances are
            // destroyed rather than leaked.
            mGameObjectReleaser.RegisterRelease(ReleaseGameObject);
            mGameObjectPool = new ObjectCachePool(mGameObjectReleaser, 12, 128);

        }

        /// <summary>
        /// A hit detaches the object from the pool node but leaves it inactive, so the caller must
        /// activate it; the hit also counts one use on the key's SpawnData.
        /// </summary>
        public GameObject GetGameObjectFromList(string managerKey)
        {
            if(mGameObjectPool == null)
            {
                return null;
                
            }
            GameObject go = mGameObjectPool.TryHitCache(managerKey) as GameObject;
            if (go != null)
            {
                go.transform.parent = null;
                // GetNpcSpawnData creates the entry if it is missing, so after a hit an entry
                // always exists for the key.
                SpawnData data = CharacterSpawnManager.GetInstance().GetNpcSpawnData(managerKey);
                if (data != null)
                {
                    data.mUseCount++;
                }
            }
            return go;
        }

        public bool IsContainCacheGameObject(string managerKey)
        {
            if (mGameObjectPool == null)
            {
                return false;
            }
            return mGameObjectPool.GetCacheCount(managerKey) > 0 ? true : false;
        }

        /// <summary>
        /// Moves the object to the origin, deactivates it and parents it under the pool node,
        /// restoring its local scale because setting parent keeps the world transform.
        /// </summary>
        public void AddObjectToCache(string key, GameObject obj)
        {
            if( String.IsNullOrEmpty(key) || obj == null || mGameObjectPool == null )
            {
                return;
            }
            obj.transform.position = Vector3.zero;
            obj.SetActive(false);

            if( mPoolObjectNode != null )
            {
                Vector3 tmpScale = obj.transform.localScale;

                obj.transform.parent = mPoolObjectNode.transform;
                obj.transform.localScale = tmpScale;
            }
            
            // When the pool refuses the object it is destroyed at once, so callers must not touch
            // obj after this call.
            if( !mGameObjectPool.AddCache(key, obj))
            {
                UnityEngine.Object.Destroy(obj);
            }
        }

        /// <summary>
        /// Empties the pool's entries for one key; the registered releaser destroys them.
        /// </summary>
        public void RemoveObjectFromCache(string key)
        {
            if ( String.IsNullOrEmpty(key) || mGameObjectPool == null)
            {
                return;
            }
			mGameObjectPool.ClearCache(key);
        }

        /// <summary>
        /// Release callback for the pool; objects that are not GameObjects are ignored.
        /// </summary>
        private void ReleaseGameObject(object obj)
        {
            GameObject tmpObj = obj as GameObject;
            if(tmpObj != null)
            {
                UnityEngine.Object.Destroy(tmpObj);
            }
        }

        public SpawnData CreateData()
        {
            return new SpawnData();
        }

        //------------------------------------------------
        //Player--------
        /// <summary>
        /// 取得玩家角色骨骼GameObject
        /// </summary>
        /// <param name="boneName"></param>
        /// <returns></returns>
        public GameObject GetPlayerBone(string boneName)
        {

            GameobjectRefcount objectRefcount;

            if (this.mPlayerBoneMap.TryGetValue(boneName, out objectRefcount) && objectRefcount != null)
            {
                objectRefcount.Count++;
                return UnityEngine.Object.Instantiate(objectRefcount.ResourceObj) as GameObject;
            }

            return null;
        }

        /// <summary>
        /// 添加玩家角色骨骼GameObject
        /// </summary>
        /// <param name="boneName"></param>
        /// <param name="newBone"></param>
        /// <returns></returns>
        public GameObject AddPlayerBone(string boneName, GameObject newBone)
        {
            try
            {
                if(newBone == null)
                {
                    return null;
                }


                GameobjectRefcount objectRefcount;

                if (mPlayerBoneMap.TryGetValue(boneName, out objectRefcount))
                {
                    if (objectRefcount != null)
                    {
                        objectRefcount.Count++;
                    }
                    UnityEngine.Object.DontDestroyOnLoad(newBone);
                    this.AddNpcDataToRoot(newBone);
                    return newBone;
                }

                GameobjectRefcount obj = new GameobjectRefcount();
                obj.ResourceObj = newBone;
                obj.Count = 1;

                this.mPlayerBoneMap.Add(boneName, obj);

                //因为loadFinish中不会动态加载Object，所以这里按照UnityEngine.Object处理
                UnityEngine.Object.DontDestroyOnLoad(newBone);
                this.AddSpawnGoDataToRoot(newBone);
                GameObject newGO = UnityEngine.Object.Instantiate(newBone) as GameObject;
                this.AddNpcDataToRoot(newGO);
                return newGO;
            }
            catch (System.Exception e)
            {
                Debug.LogWarning(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// 移除player对应keyName的骨骼
        /// </summary>
        /// <param name="boneName"></param>
        /// <returns></returns>
        public void CanclePlayerBone(string boneName, ref bool isDestroy)
        {
            if (String.IsNullOrEmpty(boneName))
            {
                return;
            }

            GameobjectRefcount objectRefcount;

            if (this.mPlayerBoneMap.TryGetValue(boneName, out objectRefcount) && objectRefcount.ResourceObj != null)
            {
                objectRefcount.Count--;
                if (objectRefcount.Count == 0)
                {
                    objectRefcount.Destroy();
                    this.mPlayerBoneMap.Remove(boneName);
                    isDestroy = true;
                }
            }
        }

        //------------------------object--------------
        /// <summary>
        /// 添加部件
        /// </summary>
        /// <param name="meshName"></param>
        /// <param name="newMesh"></param>
        /// <returns></returns>
        public UnityEngine.Object AddObjMesh(string meshName, UnityEngine.Object newMesh)
        {
            if (string.IsNullOrEmpty(meshName))
            {
                return null;
            }

            UnityEngine.Object res = this.GetObjMesh(meshName.ToLower());
            if (res != null)
            {
                return res;
            }

            GameobjectRefcount obj = new GameobjectRefcount();
            obj.ResourceObj = newMesh;
            obj.Count = 1;
            this.mObjectList.Add(meshName.ToLower(), obj);
            UnityEngine.Object.DontDestroyOnLoad(newMesh);

            // If newMesh is not a GameObject the cast gives null and nothing is re-parented.
            this.AddSpawnGoDataToRoot(newMesh as UnityEngine.GameObject);// 出生时创建所有模型。加载完角色，隐藏骨骼
            return newMesh;
        }

        /// <summary>
        /// 取得SpawnData，不存在时创建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SpawnData GetNpcSpawnData(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }

            SpawnData outData;
            if (mNPCSpawnMap.TryGetValue(name, out outData))
            {
                return outData;
            }

            outData = CreateData();

            AddNpcSpawnData(name, outData);
            return outData;
            
        }

        /// <summary>
        /// Returns false on a duplicate name and leaves the passed item untouched; on success the
        /// item learns its key through SpawnName.
        /// </summary>
        public bool AddNpcSpawnData(string name, SpawnData data)
        {
            if (mNPCSpawnMap.ContainsKey(name))
            {
                return false;
            }

            data.SpawnName = name;
            mNPCSpawnMap.Add(name, data);


            return true;
        }

        /// <summary>
        /// 是否允许释放角色模型资源
        /// 释放所有模型可能导致的错误解决方案：1 将玩家的模型可能会用到的资源在登陆加载界面进行读取，
        /// 这样做虽然对内存可能不友好，但是为了解决释放后由于资源文件占用问题需要重启，释放后使用问题需要重启
        /// </summary>
        public bool EnableFreeNpcRes()
        {
            if (xyjClient.Setting == null || HardWareQuality.HardWareLevel < xyjClient.Setting.AndroidFreeResHardWareLevel || !xyjClient.Setting.EnableFreeNpcRes)
                return false;

            return true;
        }

        /// <summary>
        /// Destroys the item's template and forgets the key; queued requests go with the item.
        /// </summary>
        public void RemoveNpcSpawnData(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return;
            }
            SpawnData outData;
            if (this.mNPCSpawnMap.TryGetValue(name, out outData))
            {
                if (outData.mCharacterAssetSO != null)
                {
                    UnityEngine.Object.Destroy(outData.mCharacterAssetSO);
                    outData.mCharacterAssetSO = null;
                }                
                this.mNPCSpawnMap.Remove(name);
            }
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        /// <param name="name"></param>
        public void ResetNpcSpawnData(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return;
            }
            SpawnData outData;
            if (this.mNPCSpawnMap.TryGetValue(name, out outData))
            {
                outData.ResetSpawn();
            }
        }

        /// <summary>
        /// 删除部件
        /// </summary>
        /// <param name="meshName"></param>
        public void RemoveObjMesh(string meshName)
        {
            if (String.IsNullOrEmpty(meshName))
            {
                return;
            }
            meshName = meshName.ToLower();
            GameobjectRefcount outData;
            if (this.mObjectList.TryGetValue(meshName, out outData))
            {
                outData.Destroy();
                this.mObjectList.Remove(meshName);
            }
        }

        /// <summary>
        /// 取得部件
        /// </summary>
        /// <param name="meshName"></param>
        /// <returns></returns>
        public UnityEngine.Object GetObjMesh(string meshName)
        {
            if (String.IsNullOrEmpty(meshName))
            {
                return null;
            }
            meshName = meshName.ToLower();

            GameobjectRefcount outData;
            if (this.mObjectList.TryGetValue(meshName, out outData))
            {
                outData.Count++;
                return outData.ResourceObj;
            }

            return null;
        }

        /// <summary>
        /// 添加材质
        /// </summary>
        /// <param name="matName"></param>
        /// <param name="newMat"></param>
        /// <returns></returns>
        public Material AddObjMaterial(string matName, UnityEngine.Object mat)
        {
            if (String.IsNullOrEmpty(matName))
            {
                return mat as Material;
            }

            UnityEngine.Object res = this.GetObjMaterial(matName);
            if (res != null)
            {
                return res as Material;
            }
            if (mat == null)
            {
                return null;
            }
            GameobjectRefcount obj = new GameobjectRefcount();
            obj.ResourceObj = mat;
            obj.Count = 1;
            mGameObjectMatList[matName] = obj;
            
            UnityEngine.Object.DontDestroyOnLoad(mat);
            return mat as Material;
        }

        /// <summary>
        /// 取得材质
        /// </summary>
        /// <param name="matName"></param>
        /// <returns></returns>
        public UnityEngine.Object GetObjMaterial(string matName)
        {
            if (String.IsNullOrEmpty(matName))
            {
                return null;
            }

            GameobjectRefcount outData;
            if (mGameObjectMatList.TryGetValue(matName, out outData))
            {
                outData.Count++;
                return (outData.ResourceObj as Material);
            }

            return null;
        }
       /// <summary>
       /// 取消材质引用
       /// </summary>
       /// <param name="matName"></param>
        public void CancleObjMaterial(string matName)
        {
            if (String.IsNullOrEmpty(matName))
            {
                return;
            }

            GameobjectRefcount outData;
            if (this.mGameObjectMatList.TryGetValue(matName, out outData))
            {
                outData.Count--;
            }
        }

        /// <summary>
        /// Follows the material pattern: empty name passes tex through uncached, and a cached entry
        /// wins and gains a reference.
        /// </summary>
        public UnityEngine.Object AddObjTexture(string texName, UnityEngine.Object tex)
        {
            if (String.IsNullOrEmpty(texName))
            {
                return tex;
            }

            UnityEngine.Object res = this.GetObjTexture(texName);
            if (res != null)
            {
                return res;
            }
            if(tex == null)
            {
                return null;
            }
            GameobjectRefcount obj = new GameobjectRefcount();
            obj.ResourceObj = tex;
            obj.Count = 1;
            mGameObjectTextureList[texName] = obj;
            UnityEngine.Object.DontDestroyOnLoad(tex);
            return tex;
        }

        /// <summary>
        /// Counts a reference on each hit.
        /// </summary>
        public UnityEngine.Object GetObjTexture(string texName)
        {
            if (String.IsNullOrEmpty(texName))
            {
                return null;
            }

            GameobjectRefcount outData;
            if (mGameObjectTextureList.TryGetValue(texName, out outData))
            {
                outData.Count++;
                return outData.ResourceObj;
            }

            return null;
        }

        //-------cache
        public void AddSpawnGoDataToRoot(GameObject go)
        {
            if (go != null && mRoot != null)
            {
                go.transform.parent = mRoot.transform;
            }
        }

        public void AddCharacterDataToRoot(GameObject go)
        {
            if (go != null && this.mCharacterRoot != null)
            {
                go.transform.parent = mCharacterRoot.transform;
            }
        }

        /// <summary>
        /// Resetting local position places the object at the NPC root's offset.
        /// </summary>
        public void AddNpcDataToRoot(GameObject go)
        {
            if (go != null && this.mNpcRoot != null)
            {
                go.transform.parent = mNpcRoot.transform;
                go.transform.localPosition = Vector3.zero;
            }
        }

        /// <summary>
        /// 清除当前场景不需要保存的数据
        /// </summary>
        public void ClearAll(ushort mapID)
        {
            Clear(mapID, true);
        }

        /// <summary>
        /// Clears the spawn map, bones, meshes, materials and textures in turn. Keys in mNotDelKey
        /// survive each pass, and every other entry is destroyed and removed.
        /// </summary>
        public void Clear(ushort mapID, bool isAll = false)
        {
            // Only a partial clear with the setting on gathers the user entity's dependency keys
            // and empties the whole object pool.
            if( !isAll && xyjClient.Setting != null && xyjClient.Setting.IsNewClearSpawnRes)
            {
                //备份依赖数据，主要是开发者调试用的临时禁止卸载资源接口
                UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
                if(userEntity != null)
                {
                    userEntity.GetUserDependRes(ref mNotDelKey);
                }           
                CharacterSpawnManager.GetInstance().ClearAllCache();
            }

            //1.清除角色的数据
            foreach (KeyValuePair<string, SpawnData> item in this.mNPCSpawnMap)
            {
                if (item.Value == null)
                {
                    mDelMapKey.Add(item.Key);
                }
                else if(mNotDelKey.Contains(item.Key))
                {
                    item.Value.Reset(mapID, false);
                }
                else
                {
                    // Example for map 5: an item with requests for maps 5 and 7 loses the map-7
                    // request and its template, but stays because one request remains.
                    item.Value.Reset(mapID);
                    if (item.Value.mEntitySpawnDataList.Count == 0)
                    {
                        mDelMapKey.Add(item.Key);
                    }
                }

            }

            // Keys are gathered during enumeration and removed afterwards, because a Dictionary
            // cannot be changed while it is enumerated.
            foreach (string tmpKey in mDelMapKey.ToArray())
            {
                if (String.IsNullOrEmpty(tmpKey))
                {
                    continue;
                }

                this.mNPCSpawnMap.Remove(tmpKey);
            }

            mDelMapKey.Clear();

            //2.清除Bone数据
            foreach (KeyValuePair<string, GameobjectRefcount> item in this.mPlayerBoneMap)
            {
                if (mNotDelKey.Contains(item.Key))
                {
                    continue;
                }

                if (item.Value != null)
                {
                    item.Value.Destroy();
                }

                mDelMapKey.Add(item.Key);

            }

            foreach (string tmpKey in mDelMapKey.ToArray())
            {
                if (String.IsNullOrEmpty(tmpKey))
                {
                    continue;
                }

                this.mPlayerBoneMap.Remove(tmpKey);
            }

            mDelMapKey.Clear();
            
            //3.清除其他资源数据
            foreach (KeyValuePair<string, GameobjectRefcount> item in this.mObjectList)
            {
                if (mNotDelKey.Contains(item.Key))
                {
                    continue;
                }

                if (item.Value != null)
                {
                    item.Value.Destroy();
                }
                mDelMapKey.Add(item.Key);
            }

            foreach (string tmpKey in mDelMapKey.ToArray())
            {
                if (String.IsNullOrEmpty(tmpKey))
                {
                    continue;
                }

                this.mObjectList.Remove(tmpKey);
            }

            mDelMapKey.Clear();
            //清除材质数据
            foreach (KeyValuePair<string, GameobjectRefcount> item in this.mGameObjectMatList)
            {
                if (mNotDelKey.Contains(item.Key))
                {
                    continue;
                }

                if (item.Value != null)
                {
                    item.Value.Destroy();
                }
                mDelMapKey.Add(item.Key);

            }
            foreach (string tmpKey in mDelMapKey.ToArray())
            {
                if (String.IsNullOrEmpty(tmpKey))
                {
                    continue;
                }
                this.mGameObjectMatList.Remove(tmpKey);
            }
            mDelMapKey.Clear();

            //清除贴图数据
            foreach (KeyValuePair<string, GameobjectRefcount> item in this.mGameObjectTextureList)
            {
                if (mNotDelKey.Contains(item.Key))
                {
                    continue;
                }

                if (item.Value != null)
                {
                    item.Value.DestroyTexure();
                }
                mDelMapKey.Add(item.Key);
            }

            foreach (string tmpKey in mDelMapKey.ToArray())
            {
                if (String.IsNullOrEmpty(tmpKey))
                {
                    continue;
                }
                this.mGameObjectTextureList.Remove(tmpKey);
            }
            mDelMapKey.Clear();
            // Clearing the protected keys here means protection lasts for one Clear call only.
            mNotDelKey.Clear();

        }

        //清除对象池中的资源
        public void ClearAllCache()
        {
            if (mGameObjectPool != null)
            {
                mGameObjectPool.ClearAllCache();
            }
        }

        /// <summary>
        /// Forwards to the pool's Update; nothing in this class calls it.
        /// </summary>
        public void PoolUpdate()
        {
            if(mGameObjectPool != null)
            {
                mGameObjectPool.Update();
            }
        }
        //------------------------------
        public GameObject GetRoot()
        {
            return this.mRoot;
        }

        public GameObject GetCharacterRoot()
        {
            return mCharacterRoot;
        }

        public GameObject GetNpcRoot()
        {
            return mNpcRoot;
        }

        /// <summary>
        /// Activating mRoot makes all templates parented under it visible.
        /// </summary>
        public void SetRootActive(bool active)
        {
            if (this.mRoot == null)
            {
                return;
            }
            this.mRoot.SetActive(active);
        }

        public void SetCharacterRootActive(bool active)
        {
            if (this.mCharacterRoot == null)
            {
                return;
            }
            this.mCharacterRoot.SetActive(active);
        }


        private Dictionary<string, SpawnData> mNPCSpawnMap;
        /// <summary>
        /// Scratch list reused by each Clear pass and emptied after each.
        /// </summary>
        private List<string> mDelMapKey;
        /// <summary>
        /// Filled by the user entity's GetUserDependRes during Clear.
        /// </summary>
        private List<string> mNotDelKey;        //不删除的KEY
    }
}
