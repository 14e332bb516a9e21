/*
 * Drives scene changes for the game client: it loads a map or the login scene through a SceneEx,
 * shows a loading panel, and finishes setup once the level is loaded. For a map, LoadScene creates
 * the SceneEx and hooks OnLoadLevelComplete. That reads the map's height and block data, clears
 * the object pool, and reaches OnLoadSceneEnd through UnLoadPoolComplete. OnLoadSceneEnd does its
 * work only after both mUserComplete and mPoolUnLoaded are set, whichever path sets them. Update
 * ticks the active scene each frame and copies its progress into the loading panel. The class also
 * holds helpers for height raycasts, camera-offset coordinates, safe-land lookups and level
 * loading with progress tracking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using Common;

namespace FenteDex
{
    public class SceneManager : MonoBehaviour
    {
        public delegate void VoidDelegate();
        public const ushort mLoginMapId = 8888;

        public bool loadingScene = false;
        /// <summary>
        /// 16-bit value built in OnLoadLevelComplete from the first two bytes of the block file,
        /// low byte first.
        /// </summary>
        public static ushort mSceneSize = 0;

        /// <summary>
        /// One builder serves both sceneStringBuilder and emptySceneStringBuilder, so text built
        /// through one is visible through the other.
        /// </summary>
        protected System.Text.StringBuilderEx mSceneString = new System.Text.StringBuilderEx();   
        /// <summary>
        /// Loading panel set by LoadScene or LoadLoginScene. Update writes scene progress into it
        /// while it is non-null, and ClossLoadSceneUI clears it.
        /// </summary>
        private UILoadSceneStepEx mLoadScene = null;
        /// <summary>
        /// The two load operations below are kept so GetLoadLevelProgress and GetLoadEmptyProgress
        /// can poll their progress while the coroutine runs.
        /// </summary>
        public AsyncOperation mLoadLevelAsync;
        public AsyncOperation mLoadEmptyAsync;
        public AsyncOperation mUnLoadAsync;

        public float mLoadLevelProgress = 0;
        public float mLoadEmptyProgress = 0;
        public float mUnLoadProgress = 0;

        /// <summary>
        /// Name of the login scene last requested. LoadLoginScene compares against it to reuse a
        /// scene already loading or loaded, and LoadScene clears it.
        /// </summary>
        private string mStartLoginName = string.Empty;
        /// <summary>
        /// Config lists fetched on first use by GetBlockURL and GetHeightURL and then reused.
        /// </summary>
        private GameDataList mBlockCfg;
        private GameDataList mHeightCfg;
        /// <summary>
        /// Login completion callback: LoadLoginAudio followed by the caller's delegate, fired once
        /// and then cleared.
        /// </summary>
        SceneEx.VoidDelegate mLoadLoginSceneCompleteHanlder;
        /// <summary>
        /// Set when LoadLoginScene finds the login scene already loaded, so Update fires the
        /// completion callback on the next frame instead of inside the call.
        /// </summary>
        private bool mLoginComplete = false;

        /// <summary>
        /// Runs the stored login callback once and drops it, so a later completion of the same
        /// scene doesn't repeat it.
        /// </summary>
        void OnLoginSceneComplete()
		{
            if (mLoadLoginSceneCompleteHanlder != null)
            {
                mLoadLoginSceneCompleteHanlder();
                mLoadLoginSceneCompleteHanlder = null;
            }
		}

        /// <summary>
        /// Reloads scene audio for the login scene, but only while a SceneEx exists.
        /// </summary>
        void LoadLoginAudio()
        {
            if (mScene != null)
            {
                AudioManager.Instance.UnLoadSceneAudio(null);
                AudioManager.Instance.LoadSceneAudio();
            }
        }

        public SceneEx mScene = null;
        public string mSceneName = string.Empty;
        /// <summary>
        /// The two flags below must both be true before OnLoadSceneEnd does any work.
        /// InitSceneVariable resets them for each map load.
        /// </summary>
        public bool mSceneLoaded = false;
        protected bool mUserComplete = false;
        protected bool mPoolUnLoaded = false;
        private bool bQuestFbStart = false;

        /// <summary>
        /// Built lazily by GetSafeLandIDList.
        /// </summary>
        private List<int> mSafeLandIdList;

        // 这个对象一直存在 
        protected static SceneManager mInstance = null;
        /// <summary>
        /// Creates the holder GameObject on first access and keeps it across level loads. It names
        /// the object by clearing the shared builder, appending "SceneManager" and reading it back.
        /// </summary>
        public static SceneManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    GameObject go = new GameObject();
                    DontDestroyOnLoad(go);

                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;

                    mInstance = go.AddComponent<SceneManager>();
                    mInstance.emptySceneStringBuilder.AppendFormat("SceneManager");
                    go.name = mInstance.sceneStringBuilder.ToString();
                }
                return mInstance;
            }
        }
        public static SceneManager GetInstance()
        { return Instance; }

        public System.Text.StringBuilderEx sceneStringBuilder
        {
            get { return mSceneString; }
        }

        /// <summary>
        /// Getter with a side effect: every read empties the shared builder before returning it.
        /// </summary>
        public System.Text.StringBuilderEx emptySceneStringBuilder
        {
            get
            {
                mSceneString.Remove(0, mSceneString.Length);
                return mSceneString;
            }
        }

        ~SceneManager()
        { }

        #region 场景只接口
        /// <summary>
        /// Returns the stored field, which only UnloadUnusedAssets sets; it doesn't poll
        /// mUnLoadAsync.
        /// </summary>
        public float GetUnloadProgress()
        {
            return mUnLoadProgress;
        }

        /// <summary>
        /// Both getters read the live AsyncOperation and return 0 when no operation of that kind is
        /// stored.
        /// </summary>
        public float GetLoadLevelProgress()
        {
            return mLoadLevelAsync != null ? mLoadLevelAsync.progress : 0;
        }

        public float GetLoadEmptyProgress()
        {
            return mLoadEmptyAsync != null ? mLoadEmptyAsync.progress : 0;
        }

        /// <summary>
        /// Forgets the stored operations and zeroes the progress fields, so every progress getter
        /// returns 0 until a new load starts.
        /// </summary>
        public void ClearProgress()
        {
            this.mUnLoadAsync = null;
            this.mLoadEmptyAsync = null;
            this.mLoadLevelAsync = null;

            this.mUnLoadProgress = 0;
            this.mLoadEmptyProgress = 0;
            this.mLoadLevelProgress = 0;
        }

        #endregion

        /// <summary>
        /// Looks up the path for a block data file. A null config list returns null and is fetched
        /// again on the next call. A name missing from the list is logged and also returns null.
        /// </summary>
        public string GetBlockURL(string fileName)
        {
            if (mBlockCfg == null)
            {
                mBlockCfg = ResourceConfigManager.instance.GetGameDataList(PkgSetting.PkgBlockDataName, true);
            }

            if (mBlockCfg == null)
            {
                return null;
            }

            GameData dt = mBlockCfg.GetData(fileName);
            if (dt == null)
            {
                Debug.LogError("Can Not Find the config of " + fileName);
                return null;
            }
            return dt.mPath;
        }

        /// <summary>
        /// Same lookup as GetBlockURL, but against the height data list.
        /// </summary>
        public string GetHeightURL(string fileName)
        {
            if (mHeightCfg == null)
            {
                mHeightCfg = ResourceConfigManager.instance.GetGameDataList(PkgSetting.PkgHeightDataName, true);
            }

            if (mHeightCfg == null)
            {
                return null;
            }

            GameData dt = mHeightCfg.GetData(fileName);
            if (dt == null)
            {
                Debug.LogError("Can Not Find the config of " + fileName);
                return null;
            }
            return dt.mPath;
        }

        /// <summary>
        /// Starts loading map mapid. If CMapManager gives no map name, the method returns before
        /// anything is released, so the current scene stays. Otherwise the old scene is released,
        /// the completion flags are reset, and a SceneEx is created whose completion runs
        /// OnLoadLevelComplete. The joystick is disabled here and re-enabled by EnableEasyTouch.
        /// </summary>
        public void LoadScene(ushort mapid)
        {
            PlatformManger.instance.NewEventNodeCollectionFunc(30054, 30050, mapid.ToString());
            string mapName = CMapManager.Instance.LoadMap(mapid);

            if (string.IsNullOrEmpty(mapName))
                return;

            if (mScene != null)
                mScene.Release();

            // Clearing the login name makes a later LoadLoginScene with any name rebuild the login
            // scene instead of reusing this map's scene.
            mStartLoginName = string.Empty;
            InitSceneVariable();

            mScene = new SceneEx();
            mScene.OnLoadLevelCompleteHandler = OnLoadLevelComplete;
            mScene.Init(mapid, mapName, false);
			if (CustomManager.Instance.CustomJoystickInput != null)
				CustomManager.Instance.CustomJoystickInput.EnableEasyTouch(false);
            mLoadScene = GameUIManager.instance.GetWindow("load_scene_step_panel") as UILoadSceneStepEx;
            mLoadScene.topDynamic = false;
            mLoadScene.autoProgress = false;
            mLoadScene.topText = TipsManager.Instance.GetTips();

            ClientEventManager.Instance.AddEvent(GameEventID.GEUIRadarChangeSceneMap);

            // Spawn and scene-object caches are reset for the new map before it finishes loading.
            CharacterSpawnManagerEx.Instance.Clear(mapid);
            CharacterSpawnManager.Instance.Clear(mapid, false);
            SpawnDataManager.Instance.Clear(mapid);

            SceneObjManager.Instance.RestCached();
            ClientEventManager.Instance.ResCache();

            PBEScenePlayType scenePlayType = CMapManager.Instance.GetScenePlayType(mapid);
            // 在结婚副本中不清除结婚副本信息,不需要申请
            if (scenePlayType != PBEScenePlayType.eSPT_WeddingDungeon)
            {
                MarryManager.Instance.ClearMarryDungeonInfo();
            }

            CCinemaManager.Instance.CheckPreloadCutscene(mapid);

            if (Debug.isDebugBuild)
            {
                if (UICamera.currentCamera != null)
                {
                    UICamera.currentCamera.enabled = true;
                }
                if (UIHeadInfoPanelEx.GetHeadRoot() != null)
                {
                    UIHeadInfoPanelEx.GetHeadRoot().SetActive(true);
                }
            }
        }

        /// <summary>
        /// Loads the login scene, or reuses it when the same name was the last login request. If
        /// mSceneName already matches, completion is deferred to Update through mLoginComplete. If
        /// a scene object still exists, its completion handler is re-pointed at the new callback.
        /// Otherwise a fresh SceneEx is created, with Init given map 0 and true as its last
        /// argument.
        /// </summary>
        public SceneEx LoadLoginScene(string sceneName, SceneEx.VoidDelegate fun, bool showLoadScene = false)
        {
            // Builds the callback chain so LoadLoginAudio runs first and the caller's delegate, if
            // any, runs after it.
            SceneEx.VoidDelegate lastfun = fun;
            fun = null;
            fun = LoadLoginAudio;
            if (lastfun != null)
                fun += lastfun;
            mLoadLoginSceneCompleteHanlder = fun;

            if (mStartLoginName == sceneName)
            {
                if (mSceneName == sceneName)
                {
                    mLoginComplete = true;
                    return this.mScene;
                }
                if (mScene != null)
                {
                    mScene.OnLoadLevelCompleteHandler = OnLoginSceneComplete;
                    return this.mScene;
                }
            }

            mStartLoginName = sceneName;

            if (mScene != null)
                mScene.Release();
            mScene = new SceneEx();
            mScene.OnLoadLevelCompleteHandler = OnLoginSceneComplete;
            mScene.Init(0, sceneName, true);
            if (showLoadScene)
            {
                mLoadScene = GameUIManager.instance.GetWindow("load_scene_step_panel") as UILoadSceneStepEx;
                if (mLoadScene != null)
                {
                    GameUIManager.instance.ShowWindow("load_scene_step_panel", true, null, null);
                    mLoadScene.topDynamic = false;
                    mLoadScene.progress = 0;
                    mLoadScene.autoProgress = false;
                    mLoadScene.topText = TipsManager.Instance.GetTips();
                }
            }
            // MapID is set to the login constant as soon as the load starts, not when it
            // completes.
            GameClient.Instance.MapID = SceneManager.mLoginMapId;
            return this.mScene;
        }
        public void OnUnloadUnusedAssets(SceneManager.VoidDelegate fun)
        {
            UnloadUnusedAssets(fun);
        }
        /// <summary>
        /// Runs synchronously. The AsyncOperation from Resources.UnloadUnusedAssets isn't awaited,
        /// so the progress steps 0, 0.5, 0.8 and 1 are all written within this one call, and fun
        /// runs before progress reaches 1.
        /// </summary>
        void UnloadUnusedAssets(SceneManager.VoidDelegate fun)
        {
            mUnLoadProgress = 0;

            Resources.UnloadUnusedAssets();
            mUnLoadProgress = 0.5f;
            GC.Collect();
            mUnLoadProgress = 0.8f;

            if (fun != null)
                fun();
            mUnLoadProgress = 1;
        }

        /// <summary>
        /// Coroutine form: waits for the unload operation, then collects garbage, then yields one
        /// more frame before invoking fun.
        /// </summary>
        IEnumerator UnloadUnusedAssetsAsync(SceneManager.VoidDelegate fun)
        {
            this.mUnLoadAsync = Resources.UnloadUnusedAssets();
            yield return this.mUnLoadAsync;
            GC.Collect();
            yield return 0;
            if (fun != null)
                fun();
        }

        public enum LoadLevelType
        {
            NewLevel,
            EmptyLevel,
        }

        /// <summary>
        /// Public entry for level loads. It runs LoadLevelAsync as a coroutine on this component,
        /// so fun is called only after Unity finishes the level load.
        /// </summary>
        public void LoadSceneAsync(string name, SceneManager.VoidDelegate fun, LoadLevelType type)
        {
            this.StartCoroutine(LoadLevelAsync(name, fun, type));
        }

        /// <summary>
        /// Blocking variant: it yields one frame, loads the level, then sets the matching progress
        /// field from 0 to 1. It waits one more frame before calling fun.
        /// </summary>
        IEnumerator LoadLevel(string name, SceneManager.VoidDelegate fun, LoadLevelType type)
        {
            switch (type)
            {
                case LoadLevelType.EmptyLevel:
                    this.mLoadEmptyProgress = 0;
                    yield return 0;
                    Application.LoadLevel(name);
                    this.mLoadEmptyProgress = 1;
                    break;
                case LoadLevelType.NewLevel:
                    this.mLoadLevelProgress = 0;
                    yield return 0;
                    Application.LoadLevel(name);
                    this.mLoadLevelProgress = 1;
                    break;
            }
            yield return 0;
            if (fun != null)
                fun();

        }

        /// <summary>
        /// Keeps the operation in the field that matches type, so the matching getter can report
        /// its progress, then calls fun once the load completes.
        /// </summary>
        IEnumerator LoadLevelAsync(string name, SceneManager.VoidDelegate fun, LoadLevelType type)
        {
            switch (type)
            {
                case LoadLevelType.EmptyLevel:
                    this.mLoadEmptyAsync = Application.LoadLevelAsync(name);
                    yield return this.mLoadEmptyAsync;
                    break;
                case LoadLevelType.NewLevel:
                    this.mLoadLevelAsync = Application.LoadLevelAsync(name);
                    yield return this.mLoadLevelAsync;
                    break;
            }
            if (fun != null)
                fun();
        }

        /// <summary>
        /// Order matters: the deferred login callback runs before the scene tick, and panel
        /// progress is copied only while both the scene and the panel exist.
        /// </summary>
        void Update()
        {
            if (mLoginComplete)
            {
                OnLoginSceneComplete();
                mLoginComplete = false;
            }
            if (mScene != null)
                mScene.OnUpdate();
            if (mScene != null && mLoadScene != null)
                mLoadScene.progress = mScene.progress;
        }

        private Vector3 dir = new Vector3(0, -1, 0);
        private Ray mRay = new Ray();
        /// <summary>
        /// Converts a scene position to display space by subtracting the camera state's X and Z
        /// offsets, leaving Y alone. With offsets (100, 200), (105, 3, 210) becomes (5, 3, 10).
        /// GetShowPoint2Scene adds them back. Both return pos unchanged when no camera state
        /// exists.
        /// </summary>
        public Vector3 GetScene2ShowPoint(Vector3 pos)
        {
            if (MainGame.mCameraState == null)
                return pos;
            Vector3 result = pos;
            result.Set(pos.x - MainGame.mCameraState.mX, pos.y, pos.z - MainGame.mCameraState.mZ);
            return result;
        }
        public Vector3 GetShowPoint2Scene(Vector3 pos)
        {
            if (MainGame.mCameraState == null)
                return pos;
            Vector3 result = pos;
            result.Set(pos.x + MainGame.mCameraState.mX, pos.y, pos.z + MainGame.mCameraState.mZ);
            return result;
        }
        public int GetShowSceneWidth()
        {
            return MainGame.mCameraState.mWidth;
        }
        public int GetShowSceneHigh()
        {
            return MainGame.mCameraState.mHeight;
        }
        /// <summary>
        /// Casts a ray straight down from y = 1000 over 2000 units, then keeps the highest hit on
        /// the object, vegetation, point-to-object or terrain layers. The result is that height
        /// plus 0.1. With hits at 12.0 (terrain) and 15.5 (another layer), it returns 12.1. No hits
        /// at all returns the input y. Hits only on other layers leave h at 0 and return 0.1.
        /// </summary>
        public float GetHeight(Vector3 pos)
        {
            float height = pos.y;
            pos.y = 1000.0f;
            mRay.direction = dir;
            mRay.origin = pos;
            RaycastHit[] hits = Physics.RaycastAll(mRay, 2000);
            if (hits.Length == 0)
                return height;
            float h = 0;
            for (int i = 0; i < hits.Length; ++i)
            {
				int layer = hits[i].collider.gameObject.layer;
                if (layer == UserController.ObjectLayer || layer == UserController.VegetationLayer ||
                      layer == UserController.PointToObjectLayer || layer == UserController.TerrainLayer)
                {
                    if (hits[i].point.y > h)
                        h = hits[i].point.y;
                }
            }
            return h + 0.1f;
        }

        /// <summary>
        /// Rebuilds the list from the NewbieLand setting whenever it is null or empty, skipping
        /// duplicate IDs. If the setting is null or empty, the rebuild happens again on every call.
        /// </summary>
        public List<int> GetSafeLandIDList()
        {
            if (mSafeLandIdList == null || mSafeLandIdList.Count == 0)
            {
                mSafeLandIdList = new List<int>();
                List<int> safelands = xyjClient.Setting.NewbieLand;
                if (safelands != null)
                {
                    for (int i = 0; i < safelands.Count; i++)
                    {
                        if (mSafeLandIdList.Contains(safelands[i]))
                        {
                            continue;
                        }
                        mSafeLandIdList.Add(safelands[i]);
                    }
                }
            }
            return mSafeLandIdList;
        }
        /// <summary>
        /// Only true when the ID appears in the list from GetSafeLandIDList.
        /// </summary>
        public bool IsInSafeLand(int curSceneID)
        {
            List<int> safeLandIdList = GetSafeLandIDList();
            if (safeLandIdList == null)
            {
                return false;
            }
            if (safeLandIdList.Contains(curSceneID) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Releases the scene and clears the reference, so Update stops ticking it and stops
        /// feeding panel progress.
        /// </summary>
        public void CloseSceneLoad()
        {
            if (mScene != null)
                mScene.Release();
            mScene = null;
        }

        /// <summary>
        /// 初始化场景加载变量
        /// </summary>
        private void InitSceneVariable()
        {
            // Both completion gates return to false here, so OnLoadSceneEnd stays inert until both
            // the pool unload and the user load report in again for this map.
            mSceneLoaded = false;
            mUserComplete = false;
            mPoolUnLoaded = false;
            bQuestFbStart = false;
        }

        #region 场景加载

        /// <summary>
        /// Runs OnLoadSceneEnd first, which returns early unless both gates are set. The
        /// GELoadSceneEnd event is raised and ScenceChanging cleared whether or not that body ran.
        /// </summary>
        private void OnUnLoadPoolComplete()
        {
            OnLoadSceneEnd();
            ClientEventManager.Instance.AddEvent(GameEventID.GELoadSceneEnd);
            UserController.ScenceChanging = false;
        }

        /// <summary>
        /// Marks the pool as unloaded. If entity 0 already has an instance object, it also sets up
        /// the smooth camera from the main camera's CameraState sight type, or Default when that
        /// component is absent. It then marks the user complete, so both gates can close in this
        /// one pass.
        /// </summary>
        private void UnLoadPoolComplete()
        {
            if (PoolManager.Instance != null)
                PoolManager.Instance.UnRegisterUnLoadAssetsComplete();

            mPoolUnLoaded = true;
            EntityCL ent = EntityManager.Instance.GetEntity(0);
            if (ent != null
                && ent.GetInstance() != null
                && ent.GetInstance().InstanceObject != null
                )
            {
                if (UnityEngine.Camera.main != null)
                {
                    MainGame.Instance.OnSmoothCameraAdvancedInit();
                    CameraState cam = UnityEngine.Camera.main.gameObject.GetComponent<CameraState>();
                    if (cam != null)
                    {
                        SmoothCameraAdvanced.Instance.SightType = (SmoothCameraAdvanced.CameraSight)cam.SightType;
                    }
                    else
                    {
                        SmoothCameraAdvanced.Instance.SightType = SmoothCameraAdvanced.CameraSight.Default;
                    }
                    SmoothCameraAdvanced.Instance.SetCameraTransfom(ent.GetPosInstance().InstanceObject.transform);
                }

                // Passes false as the newUser argument of the GELoadAllObjEnd event on this path.
                InvokeOnUserComplete(false);
            }

            BattleModule.ActionReportClassDataManager.Instance.ClearAllClassData();
            OnUnLoadPoolComplete();
        }

        /// <summary>
        /// Path for when the user entity finishes after the pool: the event's second parameter
        /// carries mPoolUnLoaded, and OnLoadSceneEnd runs only if both gates are now set.
        /// </summary>
        public void OnUserComplete()
        {
            InvokeOnUserComplete(mPoolUnLoaded);
            OnLoadSceneEnd();
        }

        /// <summary>
        /// Closes the loading panel only after the user is complete, and drops mLoadScene so Update
        /// no longer writes progress into it.
        /// </summary>
        public void ClossLoadSceneUI()
        {
            if (mUserComplete)
            {
                GameUIManager.instance.CloseWindowToRollback("load_scene_step_panel");
                mLoadScene = null;
                EntityVisibilityManager.Instance.RefreshDisplayerSet();
            }
        }

        /// <summary>
        /// Sets the user gate and raises GELoadAllObjEnd. Its first parameter is whether entity 0
        /// is a UserEntity and its second is newUser, in that order.
        /// </summary>
        protected void InvokeOnUserComplete(bool newUser)
        {
            mUserComplete = true;
            UserEntity user = EntityManager.Instance.GetEntity(0) as UserEntity;
            ClientEvent e = ClientEventManager.Instance.AddEvent(GameEventID.GELoadAllObjEnd);
            if (e != null)
            {
                if (user == null)
                    bQuestFbStart = false;
                else
                    bQuestFbStart = true;

                e.AddParameter(bQuestFbStart);
                e.AddParameter(newUser);
            }
        }

        // 场景物件、player加载完毕
        public void OnLoadSceneEnd()
        {
            // Gate: both mUserComplete and mPoolUnLoaded must be set. Whichever of
            // UnLoadPoolComplete or OnUserComplete sets the second one gets through.
            if (!mUserComplete || !mPoolUnLoaded)
                return;

            ClientCommon.Log("SceneManager OnLoadedSceneEnd");

            if (mLoadScene != null)
                mLoadScene.topDynamic = false;

            if (UnityEngine.Camera.main != null)
            {
                AudioListener audioListener = UnityEngine.Camera.main.GetComponent<AudioListener>();
                if (audioListener != null)
                {
                    audioListener.enabled = true;
                }
            }

            mSceneLoaded = true;
            // The scene and the player are there: the loading window goes (ClossLoadSceneUI, which
            // nothing called; a reload of the same map left it up).
            ClossLoadSceneUI();

            Camera mainCamera = UnityEngine.Camera.main;
            if (mainCamera != null)
            {
                SceneConfig setting = mainCamera.GetComponent<SceneConfig>();
                if (setting != null)
                {
                    Shader.SetGlobalColor("_AmbientIntensity", setting._AmbientIntensity);
                }
                else
                {
                    // Without a SceneConfig, the ambient colour falls back to white with zero
                    // alpha.
                    Shader.SetGlobalColor("_AmbientIntensity", new Color(1.0f, 1.0f, 1.0f, 0.0f)); //设置为默认值，已保证所有地图的物件和角色颜色正常。
                }

                BloomAndLensFlares bloom = mainCamera.gameObject.GetComponent<BloomAndLensFlares>();
                if (bloom != null)
                {
                    // The bloom effect follows the current hardware quality's floodlight setting.
                    if (HardWareQuality.GetCurSysQualityInfo().mPlayFloodlight)
                    {
                        bloom.OpenEffect();
                    }
                    else
                    {
                        bloom.CloseEffect();
                    }
                }
            }

            // EnableEasyTouch runs by name after a 0.1 second delay, not in this frame.
            Invoke("EnableEasyTouch", 0.1f);

            CCinemaManager.Instance.StaPlayMapCutscene();

            if (CustomManager.Instance.CustomJoystickInput != null && CustomManager.Instance.CustomJoystickInput.easyTouch != null)
                CustomManager.Instance.CustomJoystickInput.easyTouch.SetMainCamera(UnityEngine.Camera.main);

            // The download thread count is set to 1 once the scene is up.
            WWWLoaderManager.instance.SetDLThreadNum(1);
            UserEntity player = EntityManager.Instance.GetEntity(0) as UserEntity;
            if (player != null)
            {
                ((PlayerEntity)player).OnUpdateHeadInfo(true);
                player.DoSomethingAfterSceneLoaded();
                player.SetAlphaAppear(1f);
            }
            EntityManager.Instance.UpdateAllEntityHeight();
            SetSceneWalkEffect();

            // 地图加载完成事件
            PlatformManger.instance.NewEventNodeCollectionFunc(30055, 30050, GameClient.Instance.MapID.ToString());
            // An extra collection event is sent only when the current map's dungeon detail shows
            // zero clearances.
            DungeonDetail dungeonDetail = DungeonManager.Instance.GetCurDungeonDetailByMapID();
            if (dungeonDetail != null && dungeonDetail.ClearanceTimes == 0)
            {
                PlatformManger.instance.NewEventNodeCollectionFunc(30052, 30050, GameClient.Instance.MapID.ToString());
            }
            BattleScoreUpManager.Instance.ShowScoreUpPanelWhielDead();

            // A final unload and garbage collection run after all entities and effects are set up.
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }

        /// <summary>
        /// 场景步走特效设置
        /// </summary>
        public void SetSceneWalkEffect()
        {
            UserEntity player = EntityManager.Instance.GetUserEntity();

            if (player == null)
            {
                return;
            }

            GameObject sceneRootObj = GameObject.Find("SceneRoot");
            if (sceneRootObj == null)
            {
                Debug.Log("SceneRoot not find");
                return;
            }
            Transform sceneResourceNode = null;
            Transform sceneResourceNormalNode = sceneRootObj.transform.FindChild("m134_0_res");
            Transform sceneResourceMediumNode = sceneRootObj.transform.FindChild("m134_0_res_medium");
            Transform sceneResourceLowNode = sceneRootObj.transform.FindChild("m134_0_res_height");
            if (sceneResourceNormalNode != null)
            {
                sceneResourceNode = sceneResourceNormalNode;
            }
            else if (sceneResourceMediumNode != null)
            {
                sceneResourceNode = sceneResourceMediumNode;
            }
            else if (sceneResourceLowNode != null)
            {
                sceneResourceNode = sceneResourceLowNode;
            }
            if (sceneResourceNode == null)
            {
                //删除方木石场景的足迹特效
                if (player.GetfootWalkParticel() != null
                    && null != player.GetfootWalkParticel().GetTransform())
                {
                    player.GetfootWalkParticel().GetTransform().gameObject.SetActive(false);
                }
                return;
            }

            if (GameClient.Instance.MapID == 24)
            {
                if (player.GetfootWalkParticel() != null && null != player.GetfootWalkParticel().GetTransform())
                {
                    player.GetfootWalkParticel().GetTransform().gameObject.SetActive(true);
                }
                FootEffectMeshTrigger[] effects = sceneResourceNode.gameObject.GetComponentsInChildren<FootEffectMeshTrigger>();
                if (effects != null)
                {
                    ParticleInstance newpi = player.GetfootWalkParticel();
                    for (int i = 0; i < effects.Length; i++)
                    {
                        if (null == effects[i])
                        {
                            continue;
                        }

                        if (newpi != null 
                            && newpi.m_ParticleInstance_old!=null)
                        {
                            effects[i]._walkEffect = newpi.m_ParticleInstance_old.MainParticleSystem;
                        }
                    }
                }
            }
            else
            {
                //删除方木石场景的足迹特效
                if (player.GetfootWalkParticel() != null
                    && null != player.GetfootWalkParticel().GetTransform())
                {
                    player.GetfootWalkParticel().GetTransform().gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 为摄像机父节点添加Shake脚本
        /// </summary>
        private void AddAnimationShakeParentNodeForCamare()
        {
            Camera cameraTmp = UnityEngine.Camera.main;
            if (cameraTmp == null)
            {
                return;
            }

            Transform parentNode = cameraTmp.transform.parent;
            if (parentNode == null)
            {
                return;
            }

            GameObject shakeNodeGameObject = NGUITools.AddChild(parentNode.gameObject);

            shakeNodeGameObject.name = "ShakeForCamera";

            cameraTmp.transform.parent = shakeNodeGameObject.transform;
            cameraTmp.transform.localPosition = Vector3.zero;
            cameraTmp.transform.localRotation = Quaternion.identity;
            cameraTmp.transform.localScale = Vector3.one;

            shakeNodeGameObject.AddComponent<ShakeForCamera>();
        }

        // 如果场景被摄像机裁减，要求摄像机对场景进行渲染，会出现一次性渲染较多场景，卡
        // 所以启动拆分，先渲染一层的场景，再渲染其他层的场景
        // 如果检测到场景被裁减，需要隔一段时间再加载。这个逻辑之前已经有，这段隔一段时间需要
        // 去掉。
        //
        // 但是，去掉裁减逻辑后，加载数据之后，loadingscene 还在，要延时去掉 loadingscene ，于是
        // 这里抛出个事件，等待一段时间后，移除 loadingscene
        void PushLoadSceneEnd2()
        {
            ClientEvent e = ClientEventManager.Instance.AddEvent(GameEventID.GELoadSceneEnd2);
            if (e != null)
            {
                // The event gets a 5 second time lapse, which gives the delayed removal of the
                // loading scene.
                e.SetTimeLapse(5.0f);
                ClientCommon.Log(string.Format("SceneManager OnLoadSceneEnd Push_GELoadSceneEnd2"));
            }
        }

        /// <summary>
        /// Re-enables the joystick that LoadScene turned off. When split scene loading is on, it
        /// also hides the loading panel and queues the delayed GELoadSceneEnd2 event.
        /// </summary>
        void EnableEasyTouch()
        {
            if (CustomManager.Instance.CustomJoystickInput != null)
                CustomManager.Instance.CustomJoystickInput.EnableEasyTouch(true);
            if (HardWareQuality.mSplitSceneLoaded)
            {
                GameUIManager.instance.ShowWindow("load_scene_step_panel", false, null, null);
                PushLoadSceneEnd2();
            }                
        }        

        /// <summary>
        /// Completion handler for map loads. File names are the package data name followed by the
        /// map ID, for example the height name plus "12" for map 12. A missing or
        /// shorter-than-2-byte height or block buffer is logged and returns early. Then
        /// UnLoadPoolComplete never runs and the completion gates stay false.
        /// </summary>
        void OnLoadLevelComplete()
        {
            ushort mapid = GameClient.Instance.MapID;
            string fileName = string.Format("{0}{1}", PkgSetting.PkgHeightDataName, mapid);
            string url = GetHeightURL(fileName);
            byte[] buffer = ScriptsLoader.LoadPkgConfig(url, fileName, mapid.ToString(), false);

            if (buffer == null || buffer.Length < 2)
            {
                Common.DebugLog.LogError("height file error ,mapid" + mapid.ToString());
                return;
            }

            string fileBlkName = string.Format("{0}{1}", PkgSetting.PkgBlockDataName, mapid);
            string urlBlk = GetBlockURL(fileBlkName);
            byte[] blkBuffer = ScriptsLoader.LoadPkgConfig(urlBlk, fileBlkName, mapid.ToString(), false);

            if (blkBuffer == null || blkBuffer.Length < 2)
            {
                Common.DebugLog.LogError("block file error ,mapid" + mapid.ToString());
                return;  
            }  

            // Little-endian 16-bit size: bytes [0x20, 0x01] give (0x01 << 8) | 0x20 = 288.
            mSceneSize = (ushort)(blkBuffer[1] << 8);
            mSceneSize |= blkBuffer[0];

            SimpleWorld.Instance.LoadBlockAndHeight(blkBuffer, buffer);
            if (PoolManager.Instance != null)
            {
                PoolManager.Instance.ClearAllCache(false);
            }
            // Clears the pool cache without waiting, then runs the pool-complete step directly.
            // Quality settings are applied after that step has run OnLoadSceneEnd.
            UnLoadPoolComplete();
            HardWareQuality.SetTerrainQuality();
            HardWareQuality.SetCameraQuality(null);

            if (CustomManager.Instance.CustomJoystickInput != null && CustomManager.Instance.CustomJoystickInput.easyTouch != null)
                CustomManager.Instance.CustomJoystickInput.easyTouch.SetMainCamera(UnityEngine.Camera.main);
        }

        public void ChangeSceneObjectBoundSize()
        {
        }

        #endregion
    }
}
