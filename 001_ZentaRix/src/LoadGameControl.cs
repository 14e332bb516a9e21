/*
 * Drives the startup load from the first config bundle to the login scene, one stage at a time
 * through asynchronous callbacks. StartLoadGame resets the stage flags, then either reuses
 * resource config that is already loaded or downloads the all-scene bundle first.
 * LoadInitResources then queues the shader, slot, game config, language, battle config and sheet
 * downloads, all but the shaders on one batch. The parse callbacks set three flags, and the
 * progress getter, polled from Update each frame, calls LoadUI once all three are set. The UI
 * callback loads the login scene, and the end of that scene load calls OnComplete.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using FenteDex;
using Common;
public class LoadGameControl : MonoBehaviour
{
    // Load Game
    // ------------------------------------> GE Window Can't Cross This Line
    // Load CharacterSelect
    // ------------------------------------> GE Character Can't Cross This Line

    public delegate void VOIDDeglate();
    #region Member
    /// <summary>
    /// mGameLoading is set by InitFlag and cleared only by OnComplete. Together with
    /// mLoadGameComplete it gates both re-entry into StartLoadGame and the progress events in
    /// Update.
    /// </summary>
    private bool mGameLoading = false;
    private bool mLoadGameComplete = false;

    /// <summary>
    /// Per-stage completion flags. Each one makes its matching Get…Progress method return 1
    /// whatever its loader reports, and InitFlag clears them at the start of every load.
    /// </summary>
    private bool mAllConfigLoaded = false;
    private bool mUILoaded = false;
    private bool mSceneLoaded = false;

    /// <summary>
    /// mConfigLoaded follows the batch download and is set in ConfigComplete. mConfigParsed is set
    /// inside GetConfigParseProgress once all three parse flags below are true.
    /// </summary>
    private bool mConfigLoaded = false;
    private bool mConfigParsed = false;

    /// <summary>
    /// Set by the game config coroutine, the sheet callback and the language callback, and weighted
    /// 0.4, 0.3 and 0.3 in GetConfigParseProgress.
    /// </summary>
    private bool mGameConfigParsed = false;
    private bool mSheetConfigParsed = false;
    private bool mLangConfigParsed = false;

    // 读表路径
    private string mUrlSlot;
    private string mUrlLang;
    private string mUrlConfig;
    private string mUrlBattleCfg;
    /// <summary>
    /// Package URL of the sheet data. SheetComplete and the sheet helpers read it again to rebuild
    /// the file holder when the unzipped copies can't be used.
    /// </summary>
    private string mSheetUrl;

    /// <summary>
    /// Invoked from OnComplete after the ready flags are set and before the download thread count
    /// drops back to 1. OnDestroy clears it.
    /// </summary>
    public VOIDDeglate OnLoadComplete = null;

    /// <summary>
    /// mAllConfigAsset is created only when resource config was not already loaded; it feeds
    /// progress, and OnComplete zeroes its ref count. mConfigBatch holds an extra BatchRefCount,
    /// taken in LoadInitResources and zeroed in OnDestroy.
    /// </summary>
    protected Loader mAllConfigAsset = null;
    protected WWWLoaderBatch mUIAssetBatch = null;
    protected WWWLoaderBatch mConfigBatch = null;

    /// <summary>
    /// A single builder shared by every caller of emptyStrBuilder.
    /// </summary>
    private StringBuilderEx mStrBuilder = new StringBuilderEx();
    public StringBuilderEx emptyStrBuilder
    {
        // Clears and returns the same instance each time, so a result taken earlier is emptied by
        // the next call. A caller must finish with it before asking again.
        get
        {
            mStrBuilder.Remove(0, mStrBuilder.Length);
            mStrBuilder.Length = 0;
            return mStrBuilder;
        }
    }
    #endregion

    #region Load GS
    private static LoadGameControl mInstance = null;
    /// <summary>
    /// Lazily attaches the component to the scene object named "Main". When no such object exists
    /// it returns null without caching anything, so a later call can still succeed once the object
    /// appears.
    /// </summary>
    public static LoadGameControl GetInstance()
    {
        if (mInstance == null)
        {
            GameObject mainObj = GameObject.Find("Main");
            if (mainObj != null)
            {
                mInstance = mainObj.AddComponent<LoadGameControl>();
            }
            else
            {
                return null;
            }
        }

        return mInstance;
    }
    #endregion

    #region Progress
    public float progress
    {
        // The weights sum to 1.0 (0.1+0.2+0.2+0.2+0.2+0.1). Example: all-config done (0.1), batch
        // fully downloaded (0.2) and only game config parsed (0.4×0.2=0.08), with nothing else
        // yet, gives 0.38. Reading this calls GetConfigParseProgress, which can start LoadUI.
        get
        {
            float allConfigPro = GetAllConfigProgress() * 0.1f;
            float configLoadPro = GetConfigLoadProgress() * 0.2f;
            float configParsePro = GetConfigParseProgress() * 0.2f;
            float uiPro = GetUIProgress() * 0.2f;
            float loginScenePro = GetLoginSceneProgress() * 0.2f;
            float m_LoadRoleResProgress = CreatePlayerManager.GetInstance().GetLoadRoleResProgress() * 0.1f;
            float progress = allConfigPro + configLoadPro + configParsePro + uiPro + loginScenePro + m_LoadRoleResProgress;
            return progress;
        }
    }

    /// <summary>
    /// Last value published by Update. A new event is raised only when the exact float value
    /// changes.
    /// </summary>
    private float mfLastProcess = 0f;
    #endregion

    #region Base
    /// <summary>
    /// Clearing the static lets GetInstance attach a fresh component later. The batch ref count
    /// taken in LoadInitResources is dropped here.
    /// </summary>
    void OnDestroy()
    {
        mInstance = null;
        this.OnLoadComplete = null;
        this.mAllConfigAsset = null;
        this.mUIAssetBatch = null;
        if (this.mConfigBatch != null)
        {
            this.mConfigBatch.BatchRefCount = 0;
            this.mConfigBatch = null;
        }
    }

    void Update()
    {
        // Polling the progress property each frame is what moves the load from parsing on to
        // LoadUI, so this must keep running until OnComplete sets mLoadGameComplete.
        if (mGameLoading
            && !mLoadGameComplete)
        {
            float progress = this.progress;
            if (this.mfLastProcess != progress)
            {
                this.mfLastProcess = progress;
                ClientEvent ge = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUpdateProgressChange);
                if (null != ge)
                {
                    ge.SetID(GameEventID.GEUpdateProgressChange);
                    ge.AddParameter(progress);
                }
            }
        }
    }

    /// <summary>
    /// Final step, reached from OnLoginSceneEnd. It marks config ready for character select and
    /// main game before the callback runs, and stops the progress events in Update. It also lowers
    /// the download threads from the 10 set in StartLoadGame back to 1 and drops the ref count on
    /// the all-config loader.
    /// </summary>
    protected void OnComplete()
    {
        FenteDex.Singleton<GameStateManager>.GetInstance().SLGame.ConfigReadyCharSelect = true;
        FenteDex.Singleton<GameStateManager>.GetInstance().SLGame.ConfigReadyEnterMainGame = true;

        mLoadGameComplete = true;
        mGameLoading = false;

        if (this.OnLoadComplete != null)
        {
            this.OnLoadComplete();
        }
        WWWLoaderManager.instance.SetDLThreadNum(1);
        if (this.mAllConfigAsset != null)
        {
            this.mAllConfigAsset.WWWLoaderRefCount = 0;
        }
        this.mAllConfigLoaded = true;
    }

    /// <summary>
    /// Resets the stage flags and URLs for a new run. It also sets mGameLoading, which blocks
    /// further StartLoadGame calls until OnComplete.
    /// </summary>
    public void InitFlag()
    {
        this.mGameLoading = true;
        this.mLoadGameComplete = false;
        this.mAllConfigLoaded = false;
        this.mUILoaded = false;
        this.mSceneLoaded = false;
        this.mConfigLoaded = false;
        this.mConfigParsed = false;

        this.mUrlSlot = string.Empty;
        this.mUrlLang = string.Empty;
        this.mUrlConfig = string.Empty;
        this.mUrlBattleCfg = string.Empty;
    }
    #endregion

    #region Load Entry

    public void StartLoadGame()
    {
        // A call made while a load is in progress is ignored.
        if (this.mGameLoading)
            return;
        GameUIManager.instance.ShowWindow("load_scene_panel", true);
        ClientEvent ge = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUpdateTopTextChange);
        if (null != ge)
        {
            ge.SetID(GameEventID.GEUpdateTopTextChange);
            ge.AddParameter(T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_GAMESTART"));
        }
        this.InitFlag();

        // Ten download threads while the startup assets load; OnComplete sets this back to 1.
        WWWLoaderManager.instance.SetDLThreadNum(10);
        StreamingLoader.useLocalPath = true;

        // If resource config is already present, the all-config bundle download is skipped and
        // that stage counts as done at once.
        if (ResourceConfigManager.instance.mConfigLoaded)
        {
            CharacterVersionManager.GetInstance().Load();
            this.mAllConfigLoaded = true;
            this.LoadInitResources();
        }
        else
        {
            LoadAllConfigBegin();
        }
    }

    protected void LoadAllConfigBegin()
    {
        this.mAllConfigAsset = WWWLoaderManager.instance.LoadResources(PkgSetting.PkgAllSceneAsset, LoadAllConfigEnd, AssetType.AssetType_AssetBundle, AssetPRI.DownloadPRI_Common);
    }
    /// <summary>
    /// Callback for the all-scene bundle. On a parse failure it shows an error box and returns
    /// without setting mAllConfigLoaded, so no later stage starts. On success it continues exactly
    /// like the already-loaded branch in StartLoadGame.
    /// </summary>
    protected void LoadAllConfigEnd(Loader wwwLoader)
    {
        bool bLoad = ResourceConfigManager.instance.LoadAllConfig(wwwLoader);

        if (bLoad == false)
        {
            if (wwwLoader != null)
            {
                Debug.LogError("LoadAllConfig Failed: " + wwwLoader.url);
            }
            string title = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_ERROR");
            string message = T3StringManager.StringManagerParser.instance().GetCClauseStr("ERROR_LOADCONFIGFAILED");
            string cancel = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_OK");
            SystemMessageBox.ShowCancel(title, message, cancel);
            return;
        }

        CharacterVersionManager.GetInstance().Load();
        this.mAllConfigLoaded = true;
        this.LoadInitResources();

        PlatformManger.instance.EventNodeCollectionFunc((int)NodeEventCollect.LOADING, 0, "InitConfigSuccess");
    }

    /// <summary>
    /// Every URL is built first because the completion callbacks read these fields. The shader
    /// bundle is loaded outside the batch and doesn't count toward GetConfigLoadProgress. The other
    /// five loaders share mConfigBatch, whose BatchRefCount is raised here and reset to 0 in
    /// OnDestroy.
    /// </summary>
    protected void LoadInitResources()
    {
        this.mUrlLang = ScriptsLoader.getGameURL(PkgSetting.PkgLangDataName, PkgSetting.PkgLangDataName);
        this.mUrlConfig = ScriptsLoader.getGameURL(PkgSetting.PkgConfigDataName, PkgSetting.PkgConfigDataName);
        this.mSheetUrl = ScriptsLoader.getGameURL(PkgSetting.NameSheetData, PkgSetting.NameSheetData);
        this.mUrlSlot = ScriptsLoader.getGameURL(PkgSetting.NameSheetData, PkgSetting.NameSheetSlot);
        this.mUrlBattleCfg = ScriptsLoader.getGameURL("battlecfg", "battlecfg");
        this.mConfigBatch = BatchManager.instance.CreateBatchLoader(null, null, null, AssetPRI.DownloadPRI_Common);
        this.mConfigBatch.BatchRefCount++;
        WWWLoaderManager.instance.LoadResources("scene/allshader.ab", this.AllShaderLoadComplete, AssetType.AssetType_AssetBundle, AssetPRI.DownloadPRI_Common);
        this.mConfigBatch.AddDependentsLoader(this.mUrlSlot, this.SheetSlotComplete, AssetPRI.DownloadPRI_Common);
        this.mConfigBatch.AddDependentsLoader(this.mUrlConfig, this.GameConfigComplete, AssetPRI.DownloadPRI_Common);
        this.mConfigBatch.AddDependentsLoader(this.mUrlLang, this.LangSheetComplete, AssetPRI.DownloadPRI_Common);
        this.mConfigBatch.CmpInsertElementToBatch(new WWWLoaderBatch.BatchComplete(ConfigComplete));
        this.mConfigBatch.AddDependentsLoader(this.mUrlBattleCfg, this.BattleConfigComplete, AssetPRI.DownloadPRI_Common);
        this.mConfigBatch.AddDependentsLoader(this.mSheetUrl, this.SheetComplete, AssetPRI.DownloadPRI_Common);


        // The SDK popup is shown only when the configured name is non-empty.
        string showpop = xyjClient.mADIDConfg.ShowPop;
        if (!string.IsNullOrEmpty(showpop))
        {
            PlatformManger.instance.SDKShowPopUpWindow(showpop + "_login");
        }

        AnnouncementManager.GetInstance().StartRequestGet();
    }


    /// <summary>
    /// Called from GetConfigParseProgress once the three parse flags are set. It reuses an existing
    /// login panel. Otherwise the panel is loaded hidden, and mUIAssetBatch feeds GetUIProgress
    /// until LoadUIComplete runs.
    /// </summary>
    protected void LoadUI()
    {
        if (GameUIManager.instance.GetWindow("login_panel") != null)
        {
            mUILoaded = true;
            LoadLoginScene();
        }
        else
        {
            this.mUIAssetBatch = GameUIManager.instance.ShowWindow("login_panel", false, new WWWLoaderBatch.BatchComplete(LoadUIComplete));
        }
    }

    /// <summary>
    /// The batch argument is not used; completion alone advances to the login scene.
    /// </summary>
    protected void LoadUIComplete(WWWLoaderBatch NullPointer)
    {
        mUILoaded = true;
        LoadLoginScene();
    }

    protected void LoadLoginScene()
    {
        // Rich-label depth changes are off while the login scene loads. OnLoginSceneEnd switches
        // them back on, including when the scene is skipped.
        ExUIRichLabel.mChangeDepth = false;
        // Without a setting or a LoginScene entry, or with the scene disabled, the scene stage is
        // skipped and completion follows straight away.
        if (xyjClient.mLoginSceneSetting == null || xyjClient.mLoginSceneSetting.LoginScene == null || xyjClient.mLoginSceneSetting.LoginScene.SceneEnable == false)
        {
            OnLoginSceneEnd();
        }
        else
        {
            CreatePlayerManager.GetInstance().LoadLoginScene(OnLoginSceneEnd);
        }
        
    }

    /// <summary>
    /// Runs after the scene loads or is skipped. mSceneLoaded is set before OnComplete so progress
    /// includes the full scene share. The bloom, music, resolution and bulletin steps run after
    /// completion.
    /// </summary>
    protected void OnLoginSceneEnd()
    {
        this.mSceneLoaded = true;
        ExUIRichLabel.mChangeDepth = true;

        GameUIManager.instance.PreDownloadWindow1();
        this.OnComplete();

        Camera cam = Camera.main;
        if (null != cam)
        {
            BloomAndLensFlares bloom = cam.gameObject.GetComponent<BloomAndLensFlares>();
            if (null != bloom)
            {
                // Bloom follows the current hardware quality setting.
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

        if (xyjClient.Setting != null)
        {
            AudioManager.Instance.PlayMusic((ushort)xyjClient.Setting.LoginSceneMusicId, AssetPRI.DownloadPRI_Superlative);
        }
        HardWareQuality.InitResolution();
        GameUIManager.instance.ShowWindow("service_bulletins_panel", true);
    }
    #endregion

    #region Config Complete
    /// <summary>
    /// Batch completion handler. A missing or empty loader queue leaves mConfigLoaded false, so
    /// GetConfigLoadProgress keeps using its loaded/total ratio.
    /// </summary>
    protected void ConfigComplete(WWWLoaderBatch batch)
    {
        Debug.Log("ConfigComplete");
        if (null == batch.AssetLoaderQueue || batch.AssetLoaderQueue.Count < 1)
        {
            return;
        }

        mConfigLoaded = true;
    }

    /// <summary>
    /// Parses the language data for the current language string. On failure it shows an error box
    /// and mLangConfigParsed stays false, so LoadUI is not reached. The loader is unloaded in both
    /// cases.
    /// </summary>
    protected void LangSheetComplete(Loader assetDep)
    {
        Debug.Log("LangSheetComplete");

        System.GC.Collect();
        string curLangStr = T3StringManager.StringManagerParser.CurrentLangStr;
        this.mLangConfigParsed = ConfigLoaderManager.GetInstance().LoadAllLangConfig(this.mUrlLang, curLangStr);

        if (!this.mLangConfigParsed)
        {
            string title = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_ERROR");
            string message = T3StringManager.StringManagerParser.instance().GetCClauseStr("ERROR_LOADLANGFAILED");
            string cancel = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_OK");
            SystemMessageBox.ShowCancel(title, message, cancel);
        }

        if (assetDep != null)
        {
            assetDep.UnLoad(true);
        }
    }

    protected void LoadStringCache(Loader assetDep)
    {
    }

    /// <summary>
    /// Parsing runs as a coroutine so the long table loop is spread over frames. mGameConfigParsed
    /// is set only when the coroutine ends.
    /// </summary>
    private void GameConfigComplete(Loader assetDep)
    {
        Debug.Log("GameConfigComplete");

        StartCoroutine(DoLoadConfigFile());
    }


    /// <summary>
    /// Raises enLoadCfgErr with the name of the failed config; loading carries on afterwards.
    /// </summary>
    private void OnLoadError(string errorInfo)
    {
        ClientEvent ge = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.enLoadCfgErr);
        if (null != ge)
        {
            ge.AddParameter(errorInfo);
        }
    }

    /// <summary>
    /// Loads the game config package tables in a fixed order. A failed table raises an error event
    /// but does not stop the coroutine, and mGameConfigParsed is set at the end either way.
    /// </summary>
    private IEnumerator DoLoadConfigFile()
    {
        bool bLoad = false;
        FileHolder hoder = ScriptsLoader.GetPkgFileHolder(mUrlConfig, PkgSetting.PkgConfigDataName);
        //net and local
        ScriptsLoader.LoadDbAndNetInfo(hoder);

        yield return 1;

        // Indexes 0–143 into the manager's two lists, so both must hold at least 144 entries. A
        // frame is yielded at i = 0, 10, …, 140, fifteen times in the loop. Null slots are skipped
        // without loading.
        for (int i = 0; i < 144; i++)
        {
            if (i % 10 == 0)
            {
                yield return 1;
            }

            if (ConfigLoaderManager.GetInstance().mLoadConfigList[i] == null)
            {
                continue;
            }

            bLoad = ScriptsLoader.LoadConfig(hoder, ConfigLoaderManager.GetInstance().mConfigNameList[i],
                ConfigLoaderManager.GetInstance().mLoadConfigList[i]);

            if (!bLoad)
            {
                OnLoadError(ConfigLoaderManager.GetInstance().mConfigNameList[i]);
            }
        }

        bLoad = Common.MessageCodeMgr.GetInstance().Load();
        if (!bLoad)
        {
            OnLoadError("message_code");
        }

        bLoad = ScriptsLoader.LoadUseBagItemInfo(hoder);
        if (!bLoad)
        {
            OnLoadError("bag_use");
        }

        bLoad = ScriptsLoader.LoadCpuConf(hoder);
        if (!bLoad)
        {
            if (!bLoad)
            {
                OnLoadError("cpu_infor");
            }
        }

        // A missing quality config is not reported as an error; quality info is initialised with
        // null instead.
        bLoad = ScriptsLoader.LoadQualityConf(hoder);
        if (!bLoad)
        {
            HardWareQuality.LoadQalityInfo(null);
        }

        bLoad = ScriptsLoader.LoadAnimatRobotConfig(hoder);
        if (!bLoad)
        {
            OnLoadError("animat_robot");
        }

        yield return 1;

        // The device check runs only after every table above has been attempted.
        xyjClient.RunDeviceCheck();

        this.mGameConfigParsed = true;
    }


    /// <summary>
    /// Tries the unzipped-file route first through LoadSheetBlock and LoadSheetIndex. If either
    /// part fails, the package holder is fetched again and only the missing parts are loaded from
    /// its in-memory bin0 (block) and bin1 (index). An error box appears if the holder is missing
    /// or either part still fails. The loader is unloaded on every path.
    /// </summary>
    private void SheetComplete(Loader assetDep)
    {
        Debug.Log("SheetComplete start");

        System.GC.Collect();

        bool loadBytes = false;
        bool loadIndex = false;
        LoadSheetBlock(assetDep, ref loadBytes);
        LoadSheetIndex(assetDep, ref loadIndex);

        mSheetConfigParsed = loadBytes && loadIndex;
        if (mSheetConfigParsed)
        {
            if(assetDep != null)
            {
                assetDep.UnLoad(true);
            }
            Debug.Log("SheetComplete end");
            return;
        }

        FileHolder hold = ScriptsLoader.GetPkgFileHolder(mSheetUrl, PkgSetting.NameSheetData);
        if (hold == null)
        {
            string title = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_ERROR");
            string message = T3StringManager.StringManagerParser.instance().GetCClauseStr("ERROR_SHEET_FAILED");
            string cancel = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_OK");
            SystemMessageBox.ShowCancel(title, message, cancel);

            if(assetDep != null)
            {
                assetDep.UnLoad(true);
            }
            return;
        }

        if(!loadBytes)
        {
            loadBytes = SheetByteContainer.GetInstance().LoadSheetBytes(hold.bin0);
        }
        
        if(!loadIndex)
        {
            loadIndex = SheetIndexManager.GetInstance().LoadSheetIndex(hold.bin1);
        }
        mSheetConfigParsed = loadBytes && loadIndex;

        if (assetDep != null)
        {
            assetDep.UnLoad(true);
        }

        if (!mSheetConfigParsed)
        {
            string title = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_ERROR");
            string message = T3StringManager.StringManagerParser.instance().GetCClauseStr("ERROR_SHEET_FAILED");
            string cancel = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_OK");
            SystemMessageBox.ShowCancel(title, message, cancel);
            return;
        }
        Debug.Log("SheetComplete end");
    }

    /// <summary>
    /// Sets loadIndex only when it attempts a load. With a null loader or sheet files disabled, it
    /// returns with the flag untouched and SheetComplete falls back to memory. An unzipped index is
    /// used when it exists and is not marked as needed. Otherwise bin1 is loaded and, if unzip info
    /// exists, written to the unzip path when that file is needed or absent.
    /// </summary>
    private void LoadSheetIndex(Loader assetDep, ref bool loadIndex)
    {
        if (assetDep == null || ServiceManager.GetInstance().IsDisableSheetFile())
        {
            return;
        }

        UnZipFileManager.UnZipInfo info = UnZipFileManager.GetInstance().GetUnZipInfo("sheet_index");
        if (info != null && !info.need && File.Exists(info.unFilePath))
        {
            loadIndex = SheetIndexManager.GetInstance().LoadSheetIndex(File.ReadAllBytes(info.unFilePath));
            if (loadIndex)
            {
                return;
            }
        }
        FileHolder hold = ScriptsLoader.GetPkgFileHolder(mSheetUrl, PkgSetting.NameSheetData);
        if (hold == null)
        {
            return;
        }

        loadIndex = SheetIndexManager.GetInstance().LoadSheetIndex(hold.bin1);

        if (info == null)
        {
            return;
        }

        if (info.need || !File.Exists(info.unFilePath))
        {
            UnZipFileManager.GetInstance().WriteFile(info.unFilePath, hold.bin1);
        }
    }

    /// <summary>
    /// Same pattern for the sheet block, except a file on disk is read through FileDBManager while
    /// package bytes go to SheetByteContainer. Example: info present and not needed, file exists,
    /// but FileDBManager fails. The write branch is then skipped because the file exists, and bin0
    /// is loaded into memory.
    /// </summary>
    private void LoadSheetBlock(Loader assetDep, ref bool loadBytes)
    {
        if (assetDep == null || ServiceManager.GetInstance().IsDisableSheetFile())
        {
            return;
        }

        UnZipFileManager.UnZipInfo info = UnZipFileManager.GetInstance().GetUnZipInfo("sheet_block");
        if (info != null && !info.need && File.Exists(info.unFilePath))
        {
            loadBytes = FileDBManager.GetInstance().Load(info.unFilePath);
            if (loadBytes)
            {
                return;
            }
        }

        FileHolder hold = ScriptsLoader.GetPkgFileHolder(mSheetUrl, PkgSetting.NameSheetData);
        if (hold == null)
        {
            return;
        }
        if (info == null)
        {
            loadBytes = SheetByteContainer.GetInstance().LoadSheetBytes(hold.bin0);
            return;
        }

        if (info.need || !File.Exists(info.unFilePath))
        {
            UnZipFileManager.GetInstance().WriteFile(info.unFilePath, hold.bin0);
            loadBytes = FileDBManager.GetInstance().Load(info.unFilePath);
        }
        if (!loadBytes)
        {
            loadBytes = SheetByteContainer.GetInstance().LoadSheetBytes(hold.bin0);
        }
    }

    /// <summary>
    /// The battle config index is bin0 and the block is bin1 of the battlecfg package. When the
    /// file-first helpers fail, InitCfg is rerun on bin0 and the block is loaded from disk or
    /// memory. No parse flag is set here, so config parse progress and LoadUI do not wait for it.
    /// The loader is unloaded on every path.
    /// </summary>
    private void BattleConfigComplete(Loader assetDep)
    {
        Debug.Log("BattleConfigComplete");
        System.GC.Collect();

        BattleModule.FileReadManager fileReadManager = null;
        bool loadBytes = false;

        fileReadManager = LoadBattleConfigIndex(assetDep);
        LoadBattleConfigBlock(fileReadManager, ref loadBytes);
        if (loadBytes)
        {
            if (assetDep != null)
            {
                assetDep.UnLoad(true);
            }
            return;
        }

        FileHolder hold = ScriptsLoader.GetPkgFileHolder(this.mUrlBattleCfg, "battlecfg");
        if (hold == null)
        {
            PromptBattleConfigLoadFailed();
            if (assetDep != null)
            {
                assetDep.UnLoad(true);
            }
            return;
        }
        fileReadManager = BattleModule.BattleDataManager.GetInstance().InitCfg(hold.bin0);
        if (fileReadManager == null)
        {
            if (assetDep != null)
            {
                assetDep.UnLoad(true);
            }
            return;
        }
        UnZipFileManager.UnZipInfo info = UnZipFileManager.GetInstance().GetUnZipInfo("battlecfg_block");
        // With sheet files disabled or no unzip info, the block is loaded only from memory.
        // Otherwise the disk copy is rewritten when needed or absent, and memory is the fallback.
        if (ServiceManager.GetInstance().IsDisableSheetFile() || info == null)
        {
            fileReadManager.Load(hold.bin1);
        }
        else
        {
            if (info.need || !File.Exists(info.unFilePath))
            {
                UnZipFileManager.GetInstance().WriteFile(info.unFilePath, hold.bin1);
            }
            bool load = fileReadManager.Load(info.unFilePath);
            if (!load)
            {
                fileReadManager.Load(hold.bin1);
            }
        }

        if (assetDep != null)
        {
            assetDep.UnLoad(true);
        }
    }

    /// <summary>
    /// Returns a reader built from the unzipped index when that file exists, is not needed and
    /// InitCfg accepts it. Otherwise it builds one from bin0, writing bin0 to disk when unzip info
    /// exists and the file is needed or absent. It returns null when the holder is missing or
    /// InitCfg rejects bin0.
    /// </summary>
    private BattleModule.FileReadManager LoadBattleConfigIndex(Loader assetDep)
    {
        BattleModule.FileReadManager fileReadManager = null;
        UnZipFileManager.UnZipInfo info = UnZipFileManager.GetInstance().GetUnZipInfo("battlecfg_index");
        if (info != null && !info.need && File.Exists(info.unFilePath))
        {
            fileReadManager = BattleModule.BattleDataManager.GetInstance().InitCfg(File.ReadAllBytes(info.unFilePath));
            if (fileReadManager != null)
            {
                return fileReadManager;
            }
        }
        FileHolder hold = ScriptsLoader.GetPkgFileHolder(mUrlBattleCfg, "battlecfg");
        if (hold == null)
        {
            return null;
        }
        fileReadManager = BattleModule.BattleDataManager.GetInstance().InitCfg(hold.bin0);

        if (info != null)
        {
            if (info.need || !File.Exists(info.unFilePath))
            {
                UnZipFileManager.GetInstance().WriteFile(info.unFilePath, hold.bin0);
            }
        }
        return fileReadManager;
    }

    /// <summary>
    /// Leaves loadBytes false on a null reader or a missing holder. Otherwise it mirrors
    /// LoadSheetBlock: the disk copy first, then write-and-read from disk, then bin1 from memory.
    /// </summary>
    private void LoadBattleConfigBlock(BattleModule.FileReadManager fileReadManager, ref bool loadBytes)
    {
        if (fileReadManager == null)
        {
            return;
        }
        UnZipFileManager.UnZipInfo info = UnZipFileManager.GetInstance().GetUnZipInfo("battlecfg_block");
        if (info != null && !info.need && File.Exists(info.unFilePath))
        {
            loadBytes = fileReadManager.Load(info.unFilePath);
            if (loadBytes)
            {
                return;
            }
        }

        FileHolder hold = ScriptsLoader.GetPkgFileHolder(this.mUrlBattleCfg, "battlecfg");
        if (hold == null)
        {
            return;
        }
        if (info == null)
        {
            loadBytes = fileReadManager.Load(hold.bin1);
            return;
        }

        if (info.need || !File.Exists(info.unFilePath))
        {
            UnZipFileManager.GetInstance().WriteFile(info.unFilePath, hold.bin1);
            loadBytes = fileReadManager.Load(info.unFilePath);
        }
        if (!loadBytes)
        {
            loadBytes = fileReadManager.Load(hold.bin1);
        }
    }

    private void PromptBattleConfigLoadFailed()
    {
        Debug.LogError("Battle Cfg Load Failed !!");
    }

    /// <summary>
    /// Takes a loader reference before handing the shader bundle to ShaderManager.
    /// </summary>
    private void AllShaderLoadComplete(Loader assetDep)
    {
        assetDep.WWWLoaderRefCount++;
        ShaderManager.GetInstance().ShaderAssetex = assetDep;
    }


    /// <summary>
    /// Slot data comes from the sheet data package under the slot name. Its load result is not
    /// tracked by any progress flag.
    /// </summary>
    private void SheetSlotComplete(Loader assetDep)
    {
        Debug.Log("SheetSlotComplete");

        System.GC.Collect();

        FileHolder hold = ScriptsLoader.GetPkgFileHolder(mUrlSlot, PkgSetting.NameSheetSlot);
        ScriptsLoader.LoadVisualSlot(hold);

        if(assetDep != null)
        {
            assetDep.UnLoad(true);
        }
    }

    #endregion

    #region GetProgress

    /// <summary>
    /// 获取多国语言包、规则表、英雄列表的下载/初始化进度
    /// </summary>
    /// <returns></returns>
    public float GetAllConfigProgress()
    {
        // Also 1 when StartLoadGame found the resource config already loaded, since no loader is
        // created then.
        if (this.mAllConfigLoaded)
            return 1.0f;
        if (this.mAllConfigAsset == null)
            return 0.0f;
        else
            return this.mAllConfigAsset.Getprogress();
    }

    /// <summary>
    /// 获取AssetBundle文件下载进度
    /// </summary>
    /// <returns></returns>
    public float GetConfigLoadProgress()
    {
        if (this.mConfigLoaded)
            return 1.0f;
        if (this.mConfigBatch == null)
            return 0.0f;

        // Completed loaders over queued loaders, e.g. 3 of 5 gives 0.6. An empty queue reports 0
        // rather than dividing by zero.
        int total = this.mConfigBatch.totalAssetNumInQueue;
        int cur = this.mConfigBatch.BatchCmpLoaderNum;
        if (total == 0)
            return 0.0f;

        return (float)cur / (float)total;
    }

    /// <summary>
    /// 获取读表进度
    /// </summary>
    /// <returns></returns>
    public float GetConfigParseProgress()
    {
        if (this.mConfigParsed)
            return 1.0f;

        // Weighted 0.4 for game config, 0.3 for sheets and 0.3 for language; e.g. sheets and
        // language done gives 0.6.
        float progress = 0.0f;
        if (this.mGameConfigParsed)
            progress += 0.4f;
        if (this.mSheetConfigParsed)
            progress += 0.3f;
        if (this.mLangConfigParsed)
            progress += 0.3f;

        // The first call that sees all three flags sets mConfigParsed before calling LoadUI, so
        // LoadUI runs once per load. That call itself returns 1.0, and later calls return 1 at the
        // top.
        if (this.mGameConfigParsed && this.mSheetConfigParsed && this.mLangConfigParsed)
        {
            this.mConfigParsed = true;
            this.LoadUI();
        }
        return progress;
    }


    /// <summary>
    /// 获取登陆UI进度
    /// </summary>
    /// <returns></returns>
    public float GetUIProgress()
    {
        if (this.mUILoaded)
            return 1.0f;
        else
        {
            if (null == this.mUIAssetBatch)
                return 0.0f;
            return this.mUIAssetBatch.GetProgress();
        }
    }

    /// <summary>
    /// 获取登陆集散地场景进度
    /// </summary>
    /// <returns></returns>
    public float GetLoginSceneProgress()
    {
        if (this.mSceneLoaded)
            return 1.0f;
        else
            return CreatePlayerManager.GetInstance().GetSceneLoadProgress();
    }
    #endregion
}
