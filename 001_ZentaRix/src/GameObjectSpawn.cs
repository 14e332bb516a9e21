/*
 * Builds one character part from assets shared through CharacterSpawnManager's caches: a mesh with
 * a material and optionally an effect material. Load checks the caches first. If there is no
 * effect and the mesh and material are both cached, it calls Generate at once. Otherwise it starts
 * a batch load, and its ResourceComplete callback fills the caches from the loaded assets in queue
 * order, then calls Generate. Generate instantiates the mesh and puts either the material, or the
 * effect material carrying the material as its texture, on a renderer. Pending file names and the
 * per-instance copies in mMaterialObj and mEffectObj carry state between these steps, and
 * LoadCompleteEvent fires at the end of either path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;

public class GameObjectSpawn
{
    private string mGoBaseName;
    //主要的游戏对象
    private GameObject mGameObjectSpawned;
    private UnityEngine.Object mMaterialObj;
    private UnityEngine.Object mEffectObj;

    //公用部分
    private string mMeshName = String.Empty;
    private string mMaterialFileName;
    private string mEffectFileName;
    private int mAssetIndex;

    /// <summary>
    /// Wing parts use the texture cache instead of the material cache, and Weapon parts get the
    /// weapon shader. Every other type follows the default branches.
    /// </summary>
    EntityType m_EntityType = EntityType.Unknown;

    public delegate void LoadCompleteHandle();
    /// <summary>
    /// Raised after Generate on both the immediate and the batch path, even when Generate bailed
    /// out, so subscribers should check GetGameObjectSpawned for null. It is not raised when
    /// ResourceComplete rejects the batch or throws.
    /// </summary>
    public event LoadCompleteHandle LoadCompleteEvent;

    /// <summary>
    /// A single builder shared by every instance through this static field.
    /// </summary>
    public static StringBuilderEx mTempText = new StringBuilderEx(128);


    public GameObjectSpawn() { }

    public GameObjectSpawn(string goBaseName, string folderName)
    {
        mGoBaseName = goBaseName;
    }

    /// <summary>
    /// The entity type selects the cache and shader branches in Load and ResourceComplete.
    /// </summary>
    public GameObjectSpawn(EntityType entityType)
    {
        m_EntityType = entityType;
    }

    public string GetMeshName()
    {
        return mMeshName;
    }

    public string GetMaterialName()
    {
        return mMaterialFileName;
    }

    /// <summary>
    /// Clears the names and the references to the built object and material. LoadCompleteEvent
    /// subscribers stay until ResetCallBack is called.
    /// </summary>
    public void Reset()
    {
        mGoBaseName = String.Empty;
        mMeshName = String.Empty;
        mMaterialFileName = String.Empty;

        mGameObjectSpawned = null;
        mMaterialObj = null;
    }

    public void ResetCallBack()
    {
        LoadCompleteEvent = null;
    }

    /// <summary>
    /// Returns null until Generate has succeeded, and each call also activates the object.
    /// </summary>
    public GameObject GetGameObjectSpawned()
    {
        if (mGameObjectSpawned != null)
        {
            mGameObjectSpawned.SetActive(true);
        }
        return mGameObjectSpawned;
    }

    /// <param name="isPriorLoad"> 是否优先加载 </param>
    public bool Load(String meshFile, String matFile, string effectFile = "", bool isPriorLoad = false)
    {
        // Returns false only for an empty mesh or material name, or for a caught exception. True
        // means the object was built now or a batch was queued, not that the assets actually
        // loaded.
        try
        {
            if (String.IsNullOrEmpty(meshFile) || String.IsNullOrEmpty(matFile))
            {
                return false;
            }

            String meshPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(meshFile);
            String matPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(matFile);
            
            UnityEngine.Object existMeshObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjMesh(meshFile);
            UnityEngine.Object existMaterialObj = null;

            String batchPath = String.Empty;
            List<string> assetPathList = new List<string>();
            if (m_EntityType == EntityType.Wing)
            {
                existMaterialObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjTexture(matFile);
            }
            else
            {
                existMaterialObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjMaterial(matFile);
            }

            // A cached material is copied, so this spawn holds its own object rather than the
            // cache entry.
            if (existMaterialObj != null)
            {
                mMaterialObj = UnityEngine.Object.Instantiate(existMaterialObj);
            }

            // When the mesh or the material is missing, the mesh path becomes the batch's main
            // path, and ResourceComplete reads queue slot 0 as the mesh.
            if (existMeshObj == null || mMaterialObj == null)
            {
                batchPath = meshPath;
            }

            mMeshName = meshFile;

            // Only an uncached material joins the list. ResourceComplete likewise steps past a
            // material slot only when mMaterialObj is still null, which keeps the slots aligned.
            if (mMaterialObj == null)
            {
                assetPathList.Add(matPath);
                mMaterialFileName = matFile;
            }

            // Any effect forces the batch path, even when the mesh, material and effect are all
            // cached. The effect is looked up in the material cache for every entity type, wings
            // included.
            if (!String.IsNullOrEmpty(effectFile))
            {
                batchPath = meshPath;
                String effectPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(effectFile);

                existMaterialObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjMaterial(effectFile);
                // The previous effect copy is destroyed before a new one may replace it.
                if (mEffectObj != null)
                {
                    UnityEngine.Object.Destroy(mEffectObj);
                    mEffectObj = null;
                }

                if (existMaterialObj != null)
                {
                    mEffectObj = UnityEngine.Object.Instantiate(existMaterialObj);
                }

                if (mEffectObj == null)
                {
                    assetPathList.Add(effectPath);
                }
            }
            mEffectFileName = effectFile;

            if (String.IsNullOrEmpty(batchPath))//当主要对象及材质均加载完成后
            {
                // Everything needed was cached, so building and notifying happen synchronously
                // inside Load.
                Generate();
                if (LoadCompleteEvent != null)
                {
                    LoadCompleteEvent();
                }
            }
            else
            {
                // Example: with nothing cached and an effect given, the mesh is the main path and
                // the list is [material, effect], which ResourceComplete reads as slots 0, 1 and
                // 2. With the material already cached, the list is [effect], and the effect is
                // read from slot 1.
                WWWLoaderBatch batchLoader = BatchManager.instance.CreateBatchLoader(
                                               batchPath,
                                               assetPathList,
                                               null,
                                               AssetPRI.DownloadPRI_Common);
                batchLoader.CmpInsertElementToBatch(ResourceComplete);
            }

            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// Needs the mesh cached under mMeshName and a material copy in mMaterialObj. Without either,
    /// it logs and returns, leaving mGameObjectSpawned as it was.
    /// </summary>
    public void Generate()
    {
        try
        {
            UnityEngine.Object existMeshObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjMesh(mMeshName);
            if (existMeshObj == null || mMaterialObj == null)
            {
                DebugLog.LogError("mMeshObj == null || mMaterialObj == null");
                return;
            }

            // The cached mesh object serves as a template, and each spawn gets its own instance of
            // it.
            mGameObjectSpawned = UnityEngine.Object.Instantiate(existMeshObj) as GameObject;
            if (mGameObjectSpawned == null)
            {
                DebugLog.LogError("mGameObjectSpawned == null");
                return;
            }

            //不为空才执行
            if (null != mGameObjectSpawned.renderer)
            {
                // With an effect, the effect material is put on the renderer and the loaded
                // material object is set as its _MainTex; when that object is a Material, its
                // main texture is used.
                if (mEffectObj != null)
                {
                    mGameObjectSpawned.renderer.sharedMaterial = mEffectObj as Material;
                    mGameObjectSpawned.renderer.sharedMaterial.SetTexture("_MainTex", mMaterialObj is Material ? ((Material)mMaterialObj).mainTexture : mMaterialObj as Texture);
                }
                else
                {
                    mGameObjectSpawned.renderer.sharedMaterial = mMaterialObj as Material;
                }
            }
            else
            {
                // With no renderer on the root, the first SkinnedMeshRenderer among the children
                // receives the material.
                SkinnedMeshRenderer ren = mGameObjectSpawned.GetComponentInChildren<SkinnedMeshRenderer>();
                if (mEffectObj != null)
                {
                    ren.sharedMaterial = mEffectObj as Material;
                    ren.sharedMaterial.SetTexture("_MainTex", mMaterialObj is Material ? ((Material)mMaterialObj).mainTexture : mMaterialObj as Texture);
                }
                else if (ren != null)
                {
                    ren.sharedMaterial = mMaterialObj as Material;
                }
            }
            // Clearing these makes the next Load look up fresh copies instead of finding these
            // ones still set.
            mMaterialObj = null;
            mEffectObj = null;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning(e.ToString());
        }
    }

    /// <summary>
    /// Batch callback for Load. A null, empty or unfinished queue is logged and returns without
    /// raising LoadCompleteEvent. Otherwise it walks the queue in the order Load built it: the mesh
    /// slot first, then material and effect slots only for the parts Load found missing. It caches
    /// what it loads and finishes with Generate and the event.
    /// </summary>
    public void ResourceComplete(WWWLoaderBatch batch)
    {
        try
        {
            if (batch.AssetLoaderQueue == null ||
                batch.AssetLoaderQueue.Count < 1 ||
                !batch.IsBatchLoadCompleted)
            {
                UnityEngine.Debug.LogError(String.Format("Resource Found Error"));
                return;
            }

            mAssetIndex = 0;

            // When the mesh is already cached, the loader in slot 0 is left unused.
            UnityEngine.Object existMeshObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjMesh(mMeshName);
            if (existMeshObj == null)
            {
                Loader meshLoader = batch.AssetLoaderQueue[mAssetIndex];
                if (meshLoader != null)
                {
                    // The value AddObjMesh returns is what this method keeps as the cached mesh.
                    existMeshObj = Singleton<CharacterSpawnManager>.GetInstance().AddObjMesh(mMeshName, meshLoader.Instantiate());
                }
                if (existMeshObj == null)
                {
                    DebugLog.LogError("Res Load Faild! FileName: " + mMeshName);
                }
            }
            // Advances even when loading fails or the mesh was cached, so the next asset still
            // reads its own slot.
            mAssetIndex++;

            // Runs only when Load found no cached material. The cache is checked again, so a
            // material cached since then is reused instead of the loaded slot.
            if (mMaterialObj == null)
            {
                UnityEngine.Object existMatObj = null;
                if (m_EntityType == EntityType.Wing)
                {
                    existMatObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjTexture(mMaterialFileName);
                }
                else
                {
                    existMatObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjMaterial(mMaterialFileName);
                }

                if (existMatObj == null && mAssetIndex < batch.AssetLoaderQueue.Count)
                {
                    Loader matLoader = batch.AssetLoaderQueue[mAssetIndex];
                    if (matLoader != null)
                    {
                        existMatObj = matLoader.Load();
                    }

                    if (existMatObj == null)
                    {
                        DebugLog.LogError("Res Load Faild! FileName: " + mMaterialFileName);
                    }


                    //预设贴图
                    if (existMatObj != null)
                    {
                        // A loaded Material is copied, given the weapon or object shader, and
                        // cached, so later spawns take it from the cache.
                        if (existMatObj.GetType() == typeof(Material))
                        {
                            existMatObj = (UnityEngine.Object)matLoader.Instantiate() as Material;

                            if (m_EntityType == EntityType.Weapon)
                            {
                                ((Material)existMatObj).shader = UserController.WeaponShader;
                            }
                            else
                            {
                                ((Material)existMatObj).shader = UserController.ObjectShader;
                            }
                            //要缓存 不然会造成Material Create
                            existMatObj = Singleton<CharacterSpawnManager>.GetInstance().AddObjMaterial(mMaterialFileName, existMatObj);
                        }
                        else if (m_EntityType == EntityType.Wing && existMatObj.GetType() == typeof(Texture2D))
                        {
                            //当翅膀时只缓存贴图 不实例化
                            existMatObj = Singleton<CharacterSpawnManager>.GetInstance().AddObjTexture(mMaterialFileName, existMatObj);
                        }
                        else
                        {
                            //当材质不存在时创建一个新的
                            if (String.IsNullOrEmpty(mEffectFileName))
                            {
                                // Any other object, such as a plain texture for a non-wing part,
                                // is wrapped in a new Material with the matching shader, and that
                                // material is not added to the cache. When an effect is set, the
                                // object stays unwrapped, and Generate later uses it as the
                                // effect's _MainTex through the Texture cast.
                                Material mat = null;
                                if (m_EntityType == EntityType.Weapon)
                                {
                                    mat = new Material(UserController.WeaponShader);
                                }
                                else
                                {
                                    mat = new Material(UserController.ObjectShader);
                                }
                                mat.mainTexture = existMatObj as Texture2D;

                                existMatObj = mat;
                            }
                        }

                        


                    }
                }
                // Whatever was found or loaded is copied into mMaterialObj. If nothing was,
                // mMaterialObj stays null and Generate will log and stop.
                if (existMatObj != null)
                {
                    mMaterialObj = UnityEngine.Object.Instantiate(existMatObj);
                }
                // Consumes the material slot whether or not loading it succeeded.
                mAssetIndex++;
            }

            // The effect is read from the slot after the mesh and any material slot. Non-wing
            // effects get the stream-effect shader before being cached.
            if (!String.IsNullOrEmpty(mEffectFileName) && mEffectObj == null)
            {
                Material existEffectObj = Singleton<CharacterSpawnManager>.GetInstance().GetObjMaterial(mEffectFileName) as Material;

                if (existEffectObj == null && mAssetIndex < batch.AssetLoaderQueue.Count)
                {
                    Loader effectLoader = batch.AssetLoaderQueue[mAssetIndex];
                    if (effectLoader != null)
                    {
                        existEffectObj = (UnityEngine.Object)effectLoader.Instantiate() as Material;
                    }

                    if (existEffectObj != null)
                    {
                        if (m_EntityType != EntityType.Wing)
                        {
                            existEffectObj.shader = UserController.StreamEffectShader;
                        }
                        existEffectObj = Singleton<CharacterSpawnManager>.GetInstance().AddObjMaterial(mEffectFileName, existEffectObj) as Material;
                    }
                    else
                    {
                        DebugLog.LogError("Res Load Faild! FileName: " + mEffectFileName);
                    }
                }


                // A cached or newly loaded effect is copied, so this spawn owns the effect
                // material that Generate puts on the renderer.
                if (existEffectObj != null)
                {
                    mEffectObj = UnityEngine.Object.Instantiate(existEffectObj);
                }
            }

            // Generate runs even if a load above failed: it logs and returns when the mesh or
            // material is missing, and the event is still raised afterwards.
            Generate();
            if (LoadCompleteEvent != null)
            {
                LoadCompleteEvent();
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning(e.ToString());
        }
    }

    /// <summary>
    /// A second completion handler that takes the batch's main loader result as the whole object
    /// and raises LoadCompleteEvent, with no cache, material or shader steps. A null or unfinished
    /// batch is ignored without raising the event.
    /// </summary>
    void _onAssetLoadingComplete(WWWLoaderBatch batch)
    {
        try
        {
            if(batch == null || !batch.IsBatchLoadCompleted)
            {
                return;
            }

            Loader loader = batch.MainLoader;
            if (loader == null)
            {
                DebugLog.LogError("Resources Load Error! BatchName: ");
                return;
            }

            mGameObjectSpawned = loader.Instantiate() as GameObject;

            if (LoadCompleteEvent != null)
            {
                LoadCompleteEvent();
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning(e.ToString());
        }
    }
}
