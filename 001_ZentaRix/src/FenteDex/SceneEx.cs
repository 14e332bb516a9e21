/*
 * Drives the loading of one game scene in stages that OnUpdate polls. Init clears audio, cinema
 * and UI state and starts an async empty-level load, whose callback chain collects garbage and
 * sets mUnLoaded. It also starts a high-priority download batch for the scene data and its
 * dependencies; that batch's callback sets mPreDonwloaded. Once both flags are set, LoadSceneEnd
 * loads the dependencies, applies lightmaps, render settings and skybox, and instantiates and
 * static-batches the main asset. After cutscene preload ends, LoadLevelComplete publishes the
 * scene name, releases the batches and fires OnLoadLevelCompleteHandler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;


namespace FenteDex
{
    public class SceneEx 
    {
        const float MAX_SCENE_SIZE = -1f;
        const float VIEW_DISTANCE = 15f; 

        public delegate void VoidDelegate();
        /// <summary>
        /// Invoked by LoadLevelComplete, which clears it after the call, so it fires at most once
        /// per assignment.
        /// </summary>
        public VoidDelegate OnLoadLevelCompleteHandler;

        /// <summary>
        /// Set when the quality level is 2 or more, or when a mini client lacks high-quality
        /// assets. It selects the low-texture resource lists and makes the skybox and scene
        /// materials have their empty texture slots filled from the preload batch.
        /// </summary>
        protected bool mUseLowTexture = false;

        public string mSceneName;

        /// <summary>
        /// Set by OnPreloadComplete only when both the empty-level unload and the scene setup are
        /// done. LoadLevelComplete consumes it and clears it.
        /// </summary>
        public bool mScenePreLoaded = false;

        protected UILoadSceneEx mLoadScene;

        /// <summary>
        /// While true, each OnUpdate releases one batch from mAssetDepList through
        /// OnSceneResLoaded. When the list is empty, the flag is cleared and the load screen
        /// closes.
        /// </summary>
        bool mInformSceneLoaded = false;

        /// <summary>
        /// Set by OnLoadLevelAsyncComplete after the scene data has been applied.
        /// </summary>
        protected bool mLoadedLevel = false;

        /// <summary>
        /// Set by OnUnloadUnusedAssets once the empty level is loaded and unused assets are
        /// unloaded. It also makes the pool term of progress count as done.
        /// </summary>
        protected bool mUnLoaded = false;

        /// <summary>
        /// Set by LoadSceneComplete when the download batch finished with at least one loader.
        /// </summary>
        protected bool mPreDonwloaded = false;

        /// <summary>
        /// Guards OnUpdate so that LoadSceneEnd runs once per load.
        /// </summary>
        protected bool mLoadSceneEnd = false;
        /// <summary>
        /// 加载进度条
        /// </summary>
        public float progress
        {
            // Weighted sum of stage progresses; the weights add up to 1.0 on every path. Example
            // without a cutscene: empty 1, unload 1, preload 0.5 and pool 1 give 0.1+0.1+0.35+0.1
            // = 0.65.
            get
            {
                float load_empty_progress = SceneManager.Instance.GetLoadEmptyProgress();
                float unload_progress = SceneManager.Instance.GetUnloadProgress();
                // Counts as done when no batch exists or its queue is empty.
                float preload_progress = 1.0f;
                if (null != mPreloadResources && mPreloadResources.AssetLoaderQueue.Count > 0)
                {
                    preload_progress = mPreloadResources.GetProgress();
                }
                float alloc_progress = 0.0f;
                // Login scenes skip the pool and cinema terms and weigh the unload at 0.3 instead.
                if (bLoginScene)
                {
                    return load_empty_progress * 0.1f + unload_progress * 0.3f + preload_progress * 0.6f;
                }

                // Counts as done once mUnLoaded is set. Otherwise it reads the pool's async unload
                // operation, or 0 if there is none.
                float null_object_progress = mUnLoaded ? 1.0f : ((null == PoolManager.Instance || null == PoolManager.Instance.GetUnLoadAsyc()) ? 0 : PoolManager.Instance.GetUnLoadAsyc().progress);
                // A cutscene preload takes 0.1 of the preload weight, lowering it from 0.7 to 0.6.
                if (Singleton<CCinemaManager>.GetInstance().IsNeedCutscenePreload())
                {
                    float cinema_progress = Singleton<CCinemaManager>.GetInstance().GetCinemaProgress();
                    alloc_progress = load_empty_progress * 0.1f + unload_progress * 0.1f + preload_progress * 0.6f + null_object_progress * 0.1f + cinema_progress * 0.1f;
                }
                else
                {
                    alloc_progress = load_empty_progress * 0.1f + unload_progress * 0.1f + preload_progress * 0.7f + null_object_progress * 0.1f;
                }
                return alloc_progress;
            }
        }   

        /// <summary>
        /// Marks each non-null held batch for quick removal and zeroes its ref count, then drops
        /// the preload batch and clears mActive.
        /// </summary>
        public void Release()
        {
            mUseLowTexture = false;
            for (int index = 0; index < mAssetDepList.Count; index++)
            {
                WWWLoaderBatch loaderBatch = mAssetDepList[index];
                if (null == loaderBatch)
                {
                    continue;
                }
                
                loaderBatch.RemoveQuickly = true;
                loaderBatch.BatchRefCount = 0;
            }
            mPreloadResources = null;
            mActive = false;
        }

        /// <summary>
        /// Entry point for a load, and the order matters. Stale cinema state, audio and progress
        /// are cleared first, then the empty level load starts and loadingScene is raised. Only
        /// then is the config parsed, which starts the download. If name has no config data, no
        /// batch is created and preload progress stays at 1.
        /// </summary>
        public void Init(ushort id, string name,bool loginScene = false)
        {
            Singleton<CCinemaManager>.GetInstance().ClearSysData();
            Singleton<AudioManager>.GetInstance().ClearAllSceneAudio();
            bLoginScene = loginScene;
            SceneManager.Instance.ClearProgress();
            mPreloadResources = null;
            // The main camera's listener is muted during loading; for login scenes,
            // LoadLevelComplete turns it back on.
            if (null != Camera.main && null != Camera.main.gameObject)
            {
                AudioListener listener = Camera.main.gameObject.GetComponent<AudioListener>();
                
                if (null != listener)
                {
                    listener.enabled = false;
                }
            }

            if (RichLabelNodePool.UseRichNodePool)
            {
                // Warms the rich label node pool with 200 nodes before the scene loads.
                RichLabelNodePool.instance.PreloadNode(200);
            }

            LoadEmptyLevel();
            SceneManager.Instance.loadingScene = true;

            mSceneID = id;
            mSceneName = name;
            
            ParseSceneConfig();

            AIController.GetInstance().NpcTalkSlot = 0;

        }


        void LoadEmptyLevel()
        {
            // Outside the login flow, the login and character windows are removed first. All
            // windows are then uninstalled and UI resources released before switching to the empty
            // level, whose completion calls UnloadUnusedAssets.
            if (!bLoginScene)
            {
                GameUIManager.instance.RemoveWindow("login_panel", true);
                GameUIManager.instance.RemoveWindow("char_create_panel", true);
                GameUIManager.instance.RemoveWindow("char_select_panel", true);
            }
            GameUIManager.instance.UninstallWindow(true);
            UIResourceManager.instance.TryUnloadUIResouceAndGC(true, true);
            SceneManager.Instance.LoadSceneAsync("LoadEmpty", UnloadUnusedAssets, SceneManager.LoadLevelType.EmptyLevel);			
		}


		void UnloadUnusedAssets()
		{
			// Second link of the unload chain: clears the UI unload list and asks SceneManager to
			// unload unused assets, with OnUnloadUnusedAssets as the completion callback.
			UIResourceManager.instance.ClearUnloadLit();
            SceneManager.Instance.OnUnloadUnusedAssets(OnUnloadUnusedAssets);			
		}

        int GetResourceLevel()
        {
            // Maps quality level to resource level inversely: quality 0 gives 2, quality 1 gives
            // 1, and anything else gives 0. The result is cast to ResourceLevel when the data path
            // is chosen.
            int qualityLevel = HardWareQuality.CurQualityLevel;
            if (qualityLevel == 0)
            {
                return 2;
            }
            else if (qualityLevel == 1)
            {
                return 1;
            }

            return 0;
        }
        //获取dep列表
        void GetLoadDeps(ref string dataPath,ref List<string> depList, int resLevel)
        {
            // Fills depList with the scene's resource URLs, skipping empty ones and duplicates,
            // then adds the map's height and block data and sets dataPath for resLevel. If either
            // input is null, both are left untouched.
            if (null == mSceneData)
            {
                return;
            }
            if (null == depList)
            {
                return;
            }
            
            // Quality 2 and above always uses the low-texture lists, and the flag stays set for
            // the rest of this scene's setup.
            if( HardWareQuality.CurQualityLevel >= 2)
            {
                mUseLowTexture = true;
            }

             
           
            List<string> proList = mSceneData.GetProList(mUseLowTexture);
            for (int index = 0; index < proList.Count; index++)
            {
                string proUrl = proList[index];
                if (string.IsNullOrEmpty(proUrl))
                {
                    continue;
                }

                if (!depList.Contains(proUrl))
                {
                    depList.Add(proUrl);
                }
                
            }		
		
            // 获取主角高度图资源
            string pkgHeightName = string.Format("{0}{1}", PkgSetting.PkgHeightDataName, Singleton<GameClient>.GetInstance().MapID);
            // Height and block URLs are keyed by the current map id and appended without a
            // duplicate check.
            string heightUrl = ScriptsLoader.getGameURL(PkgSetting.PkgHeightDataName, pkgHeightName);

            string pkgBlockName = string.Format("{0}{1}", PkgSetting.PkgBlockDataName, Singleton<GameClient>.GetInstance().MapID);
            string blockUrl = ScriptsLoader.getGameURL(PkgSetting.PkgBlockDataName, pkgBlockName);
            depList.Add(heightUrl);
            depList.Add(blockUrl);

            dataPath = mSceneData.GetSceneData((ResourceLevel)resLevel);
            // Only a mini client on high textures verifies its assets. If any asset is missing,
            // the lists are rebuilt in low-texture mode at resource level 0. The recursion ends
            // because mUseLowTexture is then true, which skips this branch.
            if (!mUseLowTexture&& Singleton<MiniClientControl>.GetInstance().bMiniClient )
            {  
                UnityEngine.Debug.Log("CheckAssetValid");
                if (!CheckAssetValid(depList, dataPath))
                {
                    depList.Clear();
                    dataPath = string.Empty;
                    mUseLowTexture = true;
                    GetLoadDeps(ref dataPath, ref depList, 0);
                }            
            }
        }
       
		string GetSceneNameForQuality(string sceneName)
		{
			// Appends _high, _medium or _low for quality level 0, 1 or any other value.
			int qualityLevel = HardWareQuality.CurQualityLevel;
			if (qualityLevel == 0)
			{
				// 高质量
				return sceneName + "_high";
			}
			else if (qualityLevel == 1)
			{
				// 中质量
				return sceneName + "_medium";
			}
			// 低质量
			return sceneName + "_low";
		}

        bool CheckAssetValid(List<string> depList, string dataPath)
        {
            // Fails if the main data path or any dependency is unavailable to WWWLoaderManager;
            // the main path is checked first.
            if(!WWWLoaderManager.CheckResource(dataPath))
            {
                return false;
            }    

            if (!WWWLoaderManager.CheckResource(depList))
            {
                return false;
            }

            return true;
        }

        protected void ParseSceneConfig()
        {
            // Looks up scene data by name. With no entry, the load stops here and no batch is
            // started.
            mSceneData = ResourceConfigManager.instance.GetSceneData(mSceneName);
            if (null == mSceneData)
            {
                return;
            }

            mSceneMusic = mSceneData.mMusicPath;

            LoadSceneBeginEx();

        }

        protected void LoadSceneBeginEx()
        {
            // Builds dependencies for the current resource level and registers any shader names
            // not yet known. It then starts the batch with LoadSceneComplete as its callback. The
            // added ref count holds the batch while this scene uses it.
            List<string> resDepList = new List<string>();
            string mainData = string.Empty;
            int resoolution = GetResourceLevel();

            GetLoadDeps(ref mainData, ref resDepList, resoolution);

            for (int index = 0; index < mSceneData.mShaderName.Count; index++)
            {
                if (!Singleton<ShaderManager>.GetInstance().HaveHaderName(mSceneData.mShaderName[index]))
                {
                    Singleton<ShaderManager>.GetInstance().AddShaderName(mSceneData.mShaderName[index]);
                }
            }

            WWWLoaderManager.instance.SetDLThreadNum(xyjClient.MaxDownloadCount);

            mPreloadResources = AddWWWLoaderQueueToBatch(mainData, resDepList, LoadSceneComplete, 
                true, AssetPRI.DownloadPRI_High);
            if (null != mPreloadResources)
            {
                mPreloadResources.BatchRefCount += 1;
            }

            // Records the map id this load was built for, in a static field shared by all
            // instances.
            mCurScendId = Singleton<GameClient>.GetInstance().MapID;
        }
        
        protected void LoadSceneBegin()
        {
            // Alternative start that picks the main data path from mSceneData.mSceneData by level
            // instead of going through GetLoadDeps. It adds height and block data only outside
            // login scenes.
            List<string> resDepList = new List<string>();
            if (!bLoginScene)
            {
                // 获取主角高度图资源
                string pkgHeightName = string.Format("{0}{1}", PkgSetting.PkgHeightDataName, Singleton<GameClient>.GetInstance().MapID);
                string heightUrl = ScriptsLoader.getGameURL(PkgSetting.PkgHeightDataName, pkgHeightName);

                string pkgBlockName = string.Format("{0}{1}", PkgSetting.PkgBlockDataName, Singleton<GameClient>.GetInstance().MapID);
                string blockUrl = ScriptsLoader.getGameURL(PkgSetting.PkgBlockDataName, pkgBlockName);
                resDepList.Add(heightUrl);
                resDepList.Add(blockUrl);	
            }

            for (int shaderIndex = 0; shaderIndex < mSceneData.mShaderName.Count; shaderIndex++)
            {
                if (!Singleton<ShaderManager>.GetInstance().HaveHaderName(mSceneData.mShaderName[shaderIndex]))
                {
                    Singleton<ShaderManager>.GetInstance().AddShaderName(mSceneData.mShaderName[shaderIndex]);
                }
            }
			
            WWWLoaderManager.instance.SetDLThreadNum(xyjClient.MaxDownloadCount);

            // Logs the problem and returns without a batch when the scene has no data entries.
            if (null == mSceneData.mSceneData)
            {
                Common.DebugLog.LogError("SceneData 为空，不能加载场景，请检查。。。。");
                return;
            }

            
            int maxIndex = mSceneData.mSceneData.Count;
            int index = 0;
            // Desired level from quality: quality 0 gives 2, quality 1 gives 1, and quality 2 or
            // higher gives 0. This is the same mapping as GetResourceLevel.
            int startLevel = Math.Max(2 - HardWareQuality.CurQualityLevel,0);
            int minLevel = 0; 
            // Stops at the first entry whose level equals startLevel; minLevel accumulates the
            // largest level seen along the way.
            for (; index < maxIndex; index++)
            {
                minLevel = Mathf.Max(minLevel, (int)mSceneData.mSceneData[index].mLevel);
                if ((int)mSceneData.mSceneData[index].mLevel == startLevel)
                {
                    break;
                }
            }

            if (index == maxIndex)
            {
                index = minLevel;
            }
            
            mPreloadResources = AddWWWLoaderQueueToBatch(mSceneData.mSceneData[index].mPath, resDepList, 
                LoadSceneComplete, true, AssetPRI.DownloadPRI_High);
            if (null != mPreloadResources)
            {
                mPreloadResources.BatchRefCount += 1;
            }

            mCurScendId = Singleton<GameClient>.GetInstance().MapID;

        }

        WWWLoaderBatch AddWWWLoaderQueueToBatch(string MainAssetUrl,
            List<string> dependes,
           WWWLoaderBatch.BatchComplete fun,
            bool isDetect,
            AssetPRI assetPRIType = AssetPRI.DownloadPRI_Common)
        {
                    
            // Creates a batch through BatchManager for the main URL and its dependencies, and
            // registers fun as its completion callback. Callers then add their own ref count.
            WWWLoaderBatch Batch = BatchManager.instance.CreateBatchLoader(MainAssetUrl, dependes, null, AssetPRI.DownloadPRI_Common);
            Batch.CmpInsertElementToBatch(fun);
            return Batch;

        }
        protected void LoadSceneComplete( WWWLoaderBatch loaderBatch)
        {
            // An empty queue or an unfinished batch counts as a failure. During the load or main
            // game state, the client is then sent back to login and no flag is set.
            if (null == loaderBatch.AssetLoaderQueue || loaderBatch.AssetLoaderQueue.Count < 1||!loaderBatch.IsBatchLoadCompleted)
            {
                GameStateType curGameState = Singleton<GameStateManager>.GetInstance().GetCurrentStateType();
                if (curGameState == GameStateType.ELoadScene || curGameState == GameStateType.EMainGame)
                {
                    //返回登陆流程
                    ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
                }

                return;
            }

            // Together with mUnLoaded, this lets OnUpdate proceed to LoadSceneEnd.
            mPreDonwloaded = true;
        }

        protected void LoadSceneEnd(WWWLoaderBatch loaderBatch)
        {
            // Called once from OnUpdate after both the download and the unload have finished. The
            // flag is set before the null check, so a missing batch is not retried.
            mLoadSceneEnd = true;
            if (null ==loaderBatch)
            {
                return;
            }

            // Each batch is held once in mAssetDepList, with one extra ref count per entry.
            if (!mAssetDepList.Contains(loaderBatch))
            {
                loaderBatch.BatchRefCount += 1;
                mAssetDepList.Add(loaderBatch);
            }
 
            List<Loader> tmpList = new List<Loader>();
            // Queue entries from index 1 on are fully loaded and their URLs recorded; GetSceneObj
            // searches the same range.
            for (int index = 1; index < loaderBatch.AssetLoaderQueue.Count; index++)
            {
                tmpList.Add(loaderBatch.AssetLoaderQueue[index]);
            }
			
            if (null != tmpList)
            {
                for (int index = 0; index < tmpList.Count; index++)
                {
                    Loader loader = tmpList[index];
                    if (null != loader)
                    {
                        loader.LoadAll();
                        mLoadedResource.Add(loader.url);
                    }
                }
            }

            // The main camera is deactivated before scene objects are set up.
            if (null != Camera.main)
            {
                Camera.main.gameObject.SetActive(false);
            }
            
            OnLoadLevelAsyncComplete();

        }
        
        Object GetSceneObj(string name)
        {
            // Resolves an asset name by case-insensitive substring match on loader URLs and
            // returns the first match. Example: Sky01 matches a URL containing sky01, but also one
            // containing sky012 if that comes first. Empty names and names containing lower-case
            // null count as unset.
            if (string.IsNullOrEmpty(name) || name.Contains("null"))
            {
                return null;
            }

            if (null == mPreloadResources || null == mPreloadResources.AssetLoaderQueue)
            {
                return null;
            }

            string fileName = name.ToLower();
            for (int index = 1; index < mPreloadResources.AssetLoaderQueue.Count; index++)
            {
                if (null == mPreloadResources.AssetLoaderQueue[index] || string.IsNullOrEmpty(mPreloadResources.AssetLoaderQueue[index].url))
                {
                    continue;
                }
                
                string tmpStr = mPreloadResources.AssetLoaderQueue[index].url.ToLower();

                if (!tmpStr.Contains(fileName))
                {
                    
                    continue;
                }
                return mPreloadResources.AssetLoaderQueue[index].Load();
            }

            return null;
        }


        void SetSceneData()
        {
            // lightmap data
            bool hasLightMapData = false;
            // Applies baked lightmaps and render settings from the scene data, then loads the
            // skybox and the scene objects.
            if (null != mSceneData)
            {
                LightMap lightmap = mSceneData.mLightMap;
                if (null != lightmap)
                {
                    hasLightMapData = lightmap.hasLightMap;
                }
            }
            
            if (hasLightMapData)
            {
                LightMap lightmap = mSceneData.mLightMap;
                LightmapSettings.bakedColorSpace = (ColorSpace)lightmap.bakedColorSpace;
                // One slot per lightmap entry. A null entry leaves its slot null, so later entries
                // keep their positions.
                LightmapData[] lightMaps = new LightmapData[lightmap.lightmaps.Length];
                for (int lightmapIndex = 0; lightmapIndex < lightmap.lightmaps.Length; lightmapIndex++)
                {
                    LightmapDataName lightmapName = lightmap.lightmaps[lightmapIndex];
                    if (null == lightmapName)
                    {
                        continue;
                    }

                    LightmapData data = new LightmapData();
                    // Far and near textures are looked up in the preload batch; a missing texture
                    // leaves its field null.
                    data.lightmapFar = GetSceneObj(lightmapName.lightmapFar) as Texture2D;
                    data.lightmapNear = GetSceneObj(lightmapName.lightmapNear) as Texture2D;
                    lightMaps[lightmapIndex] = data;

                    
                }

                LightmapSettings.lightmaps = lightMaps;
                LightmapSettings.lightmapsMode = (LightmapsMode)lightmap.lightmapsMode;
                LightmapSettings.lightProbes = lightmap.lightProbes;
            }

            // mapRenderSettings
            bool hasMapSetting = false;
            if (null != mSceneData)
            {
                MapRenderSettings mapRenderSettings = mSceneData.mMapRenderSet;
                if (null != mapRenderSettings)
                {
                    hasMapSetting = mapRenderSettings.hasMapSetting;
                }
            }

            if (hasMapSetting)
            {
                
                MapRenderSettings mapRenderSettings = mSceneData.mMapRenderSet;
                // Ambient light and fog colour are overwritten only when present; the other values
                // are always copied.
                if (null != mapRenderSettings.ambientLight)
                {
                    RenderSettings.ambientLight = new Color((float)mapRenderSettings.ambientLight.r, 
                        (float)mapRenderSettings.ambientLight.g, (float)mapRenderSettings.ambientLight.b,
                        (float)mapRenderSettings.ambientLight.a);
                }

                RenderSettings.flareFadeSpeed = (float)mapRenderSettings.flareFadeSpeed;
                RenderSettings.flareStrength = (float)mapRenderSettings.flareStrength;
                RenderSettings.fog = mapRenderSettings.fog;
                if (null != mapRenderSettings.fogColor)
                {
                    RenderSettings.fogColor = new Color((float)mapRenderSettings.fogColor.r,
                        (float)mapRenderSettings.fogColor.g, (float)mapRenderSettings.fogColor.b, (float)mapRenderSettings.fogColor.a);
                }
                RenderSettings.fogDensity = (float)mapRenderSettings.fogDensity;
                RenderSettings.fogEndDistance = (float)mapRenderSettings.fogEndDistance;
                RenderSettings.fogMode = (FogMode)mapRenderSettings.fogMode;
                RenderSettings.fogStartDistance = (float)mapRenderSettings.fogStartDistance;
                RenderSettings.haloStrength = (float)mapRenderSettings.haloStrength;

            }
            LoadSkyBox();
            LoadSceneRes();
        }

        void Combine(GameObject staticBatchRoot)
        {
            // Static-batches meshes under staticBatchRoot. FindObjectsOfType returns only active
            // objects, and IsChildOf also accepts the root itself. Meshes with more vertices than
            // HardWareQuality.CombineCount are left out, while objects without a MeshFilter are
            // kept.
            if (null == staticBatchRoot)
            {
                return;
            }
            GameObject[] activityObj = (GameObject[])Object.FindObjectsOfType(typeof(GameObject));
            if (null == activityObj || activityObj.Length < 1)
            {
                return;
            }
            Transform parent = staticBatchRoot.transform;
            List<GameObject> staticObj = new List<GameObject>();
            for (int objIndex = 0; objIndex < activityObj.Length; objIndex++)
            {
                GameObject curGameObj = activityObj[objIndex];
                if (null == curGameObj || !curGameObj.transform.IsChildOf(parent))
                {
                    continue;
                }

                MeshFilter meshFilter = curGameObj.GetComponent<MeshFilter>();
                if (null != meshFilter)
                {
                    Mesh staticMesh = meshFilter.sharedMesh;
                    if (null != staticMesh && staticMesh.vertexCount > HardWareQuality.CombineCount)
                    {
                        continue;
                    } 
                }
                staticObj.Add(curGameObj);
            }

            if (staticObj.Count < 1)
            {
                return;
            }
            activityObj = staticObj.ToArray();	
			StaticBatchingUtility.Combine(activityObj, staticBatchRoot);
        }

        void LoadSkyBox()
        {
           
            // Applies the skybox material found in the preload batch. In low-texture mode, its
            // empty texture slots are filled from the batch and the material is assigned again.
            if (null == mSceneData || null == mSceneData.skyBoxData)
            {
                Debug.Log(string.Format("mSceneData == null || mSceneData.skyBoxData == null"));
                return;
            }

            Material mat = GetSceneObj(mSceneData.skyBoxData.skyboxName) as Material;
            if (null == mat)
            {
                Debug.Log(string.Format("mat == null  name = {0}", mSceneData.skyBoxData.skyboxName));
                return;
            }
            RenderSettings.skybox = mat;
            if (!mUseLowTexture)
            {
                return;
            }

            SetMaterial(mat, mSceneData.skyBoxData.MatPropertyData);
            RenderSettings.skybox = mat;
        }

        void SetMaterial(Material mat, MaterialTextureData textureData)
        {
            // Fills only the texture properties that are currently empty, using paths from
            // textureData. Slots that already hold a texture, or whose texture isn't found, are
            // left as they are.
            if(null == mat || null == mat.shader || null == textureData || null == textureData.propertyData)
            {
                Debug.LogError(string.Format("SetMaterial mat = {0}",mat));
                return;
            }
            for (int index = 0; index < textureData.propertyData.Count; index++)
            {
                MaterialTexturePropertyData propertyData = textureData.propertyData[index];
                if (null == propertyData)
                {
                    continue;
                }
				
                Texture texture = mat.GetTexture(propertyData.propertyName);
                if (null != texture)
                {
                    continue;
                }
				
                texture = GetSceneObj(propertyData.texturePath) as Texture;
                if (null == texture)
                {
                    Debug.Log(string.Format("texture == null  name = {0}", propertyData.texturePath));
                    continue;
                }

                mat.SetTexture(propertyData.propertyName, null);
                mat.SetTexture(propertyData.propertyName, texture);
                
            }
        }


        void RefMaterial(SceneMatRef matRef)
        {
            // Restores textures for the materials and sprites that SceneMatRef lists on the main
            // asset. Items are paired with their data by index, so each loop stops at the shorter
            // list.
            if (null == matRef)
            {
                return;
            }

            matRef.SerialData();
            for (int index = 0; index < matRef.matList.Count && index < matRef.matDataList.Count;  index += 1)
            {
                Material mat = matRef.matList[index];
                MaterialTextureData matData = matRef.matDataList[index];
                if (null == mat ||null == matData)
                {
                    Debug.LogError(string.Format("mat = {0}, matData = {1}",mat,matData));
                    continue;
                }
                SetMaterial(mat, matData);
            }

            for (int index = 0; index < matRef.spriteRenderList.Count && index < matRef.spriteDataList.Count; index += 1)
            {
                SpriteRenderer spriteRenderObj = matRef.spriteRenderList[index];
                SceneSpriteData spriteData = matRef.spriteDataList[index];
                if (null == spriteRenderObj || null == spriteData)
                {
                    continue;
                }

                Texture2D texture = GetSceneObj(spriteData.mName) as Texture2D;
                if (null == texture)
                {
                    continue;
                }

                // The sprite is rebuilt from the texture found by name in the batch.
                spriteRenderObj.sprite = spriteData.GetSprite(texture);
            }
            
        }
        void LoadSceneRes()
        {
            // Instantiates the batch's main asset under a root named SceneRoot, creating the root
            // if needed. It then static-batches everything under that root, restores low-texture
            // materials, registers scene audio and initializes the smooth camera.
            GameObject mainAsset = null;
            if (null != mPreloadResources && null != mPreloadResources.MainLoader)
            {
                mainAsset = mPreloadResources.MainLoader.Instantiate() as GameObject;
            }

            GameObject sceneRoot = GameObject.Find("SceneRoot");
            if (null == sceneRoot)
            {
                sceneRoot = new GameObject();
                sceneRoot.name = "SceneRoot";
            }

            if (null != mainAsset)
            {
                mainAsset.transform.parent = sceneRoot.transform;
            }
			
            // Runs after parenting so that the new asset is included in the batching.
            Combine(sceneRoot);
            if (mUseLowTexture && null != mainAsset)
            {
                SceneMatRef matRef = mainAsset.GetComponent<SceneMatRef>();
                RefMaterial(matRef);
            }

            if (null != mSceneData)
            {
                Singleton<AudioManager>.GetInstance().CreateSceneAudioInfo(mSceneData.mSceneAudioList);
            }

            Singleton<MainGame>.GetInstance().OnSmoothCameraAdvancedInit();
            
        }
        // 场景加载
        protected void OnLoadLevelAsyncComplete()
        {		
            // Releases inactive UI draw calls, applies the scene data, then marks the level as
            // loaded and checks whether preloading is complete.
            UIDrawCall.ReleaseInactive();
			
            SetSceneData();
            mLoadedLevel = true;
            OnPreloadComplete();
        }

        void OnUnloadUnusedAssets()
        {
            // End of the unload chain: forces a garbage collection and sets mUnLoaded, which
            // unblocks LoadSceneEnd in OnUpdate.
            System.GC.Collect();
            mUnLoaded = true;
        }
        void OnPreloadComplete()
        {
            // Raises mScenePreLoaded only when both the unload and the level setup are done.
            if (mUnLoaded && mLoadedLevel)
            {
                mScenePreLoaded = true;
            }
        }

        protected void LoadLevelComplete()
        {
            // Runs once per load because mScenePreLoaded is cleared first. It publishes the scene
            // name, ends the loading state and releases held batches, then invokes and clears the
            // handler.
            if (mScenePreLoaded)
            {
                SceneManager.Instance.mSceneName = mSceneName;

                mScenePreLoaded = false;

                // Only login scenes re-enable the listener that Init muted.
                if (bLoginScene && null != Camera.main)
                {
                    AudioListener listener = Camera.main.GetComponent<AudioListener>();
                    if (null != listener)
                    {
                        listener.enabled = true;
                    }
                }
                SceneManager.Instance.loadingScene = false;
                OnSceneProResLoaded();
                if(OnLoadLevelCompleteHandler != null)
                {
                    OnLoadLevelCompleteHandler();
                    OnLoadLevelCompleteHandler = null;
                }
            }
        }

        protected void OnSceneProResLoaded()
        {
            // Marks every held batch for quick removal, clears the list and drops the preload
            // batch, so GetSceneObj returns null from then on.
            for (int index = 0; index < mAssetDepList.Count; index++)
            {
                WWWLoaderBatch loaderBatch = mAssetDepList[index];
                if (null == loaderBatch)
                {
                    continue;
                }

                loaderBatch.RemoveQuickly = true;
                loaderBatch.BatchRefCount = 0;
            }
            mAssetDepList.Clear();
            mPreloadResources = null;
        }
        protected void OnSceneResLoaded()
        {
            // Releases one batch per call from the front of mAssetDepList; a null entry is simply
            // removed. When the list is empty, the flag is cleared and the load screen closes.
            if (mAssetDepList.Count == 0)
            {
                mAssetDepList.Clear();
                mInformSceneLoaded = false;
                mPreloadResources = null;
                SceneManager.Instance.CloseSceneLoad();
                return;
            }

            WWWLoaderBatch loaderBatch = mAssetDepList[0];
            if (null == loaderBatch)
            {
                mAssetDepList.RemoveAt(0);
                return;
            }

            loaderBatch.RemoveQuickly = true;
            loaderBatch.BatchRefCount = 0;
            mAssetDepList.RemoveAt(0);
        }

		public void OnUpdate()
		{
            // Per-frame driver whose steps depend on order. LoadSceneEnd and the cutscene preload
            // start first. Completion then waits until the cinema manager reports that its preload
            // has ended.
            if (mUnLoaded && mPreDonwloaded && !mLoadSceneEnd)
            {
                LoadSceneEnd(mPreloadResources);
               
               // Cutscenes for this scene id are preloaded right after setup, and the end of that
               // preload gates the steps below.
               Singleton<CCinemaManager>.GetInstance().PreloadMapCutscene(mSceneID);
            }
            if (!Singleton<CCinemaManager>.GetInstance().IsPreloadEnd())
            {
                return;
            }
            if (mScenePreLoaded)
            {
                LoadLevelComplete();
            }
            if (mInformSceneLoaded)
            {
                OnSceneResLoaded();
            }
        }

        public string GetSceneMusicConf()
        {
            return mSceneMusic;
        }

        /// <summary>
        /// Holds ushort.MaxValue until Init sets the id.
        /// </summary>
        protected ushort mSceneID = ushort.MaxValue;
        protected bool mActive = true;

        /// <summary>
        /// URLs of the dependency loaders loaded in LoadSceneEnd.
        /// </summary>
        protected List<string> mLoadedResource = new List<string>();

        protected SceneDataEx mSceneData = new SceneDataEx();

        /// <summary>
        /// Batches held by the scene, each with one extra ref count added in LoadSceneEnd.
        /// </summary>
        protected List<WWWLoaderBatch> mAssetDepList = new List<WWWLoaderBatch>();
        
        protected string mSceneMusic = "100030003/Scene Music/clgy.ogg";
        /// <summary>
        /// Static, so the map id is shared by all instances and persists between loads.
        /// </summary>
        public static ushort mCurScendId = 0;

        /// <summary>
        /// Batch for the main scene data and its dependencies; it is null before a load starts and
        /// after release.
        /// </summary>
        protected WWWLoaderBatch mPreloadResources;

        /// <summary>
        /// Login scene flag set by Init. It changes which windows are removed, the progress weights
        /// and whether the listener is restored.
        /// </summary>
        bool bLoginScene = false;
    }
}
