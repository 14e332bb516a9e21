/*
 * Client root object: it holds the configs deserialized from XML in static fields and drives the
 * per-frame update of the state manager and the other game managers. OnInit registers the config
 * loaders with the config loader manager, which later calls them with XML text. Most loaders swap
 * the static field only when deserialization succeeds, so the defaults created at startup stay in
 * place otherwise. Lookup helpers then read those fields to choose default player, weapon, NPC and
 * item assets. Device checks and version names compute their value once and cache it.
 */
using System;
using Common;
using UnityEngine;
using Assets.Scripts.Logic.Utility;
using System.Collections.Generic;
using FenteDex;
using T3MsgHandle;

public class xyjClient
{
    public UnityEngine.GameObject gameObject;

    /// <summary>
    /// Each config starts as a new default object and is replaced when its loader gets a valid
    /// document.
    /// </summary>
    static public FenteDex.LoginConfig LoginCfg = new FenteDex.LoginConfig();
    static public FenteDex.GameSetting Setting = new FenteDex.GameSetting();
    static public FenteDex.DefaultResource mDefResource = new FenteDex.DefaultResource();
    static public FenteDex.StaticConfigSetting mStaticConfigSetting = new FenteDex.StaticConfigSetting();
    static public FenteDex.ResVersion mResVersion = new FenteDex.ResVersion();
    static public FenteDex.LoginSceneSetting mLoginSceneSetting = new FenteDex.LoginSceneSetting();
    static public FenteDex.ADIDConfg mADIDConfg = new FenteDex.ADIDConfg();
    static public FenteDex.PlatFormCfg mPlatFormCfg = new FenteDex.PlatFormCfg();
    static public FenteDex.AvatarSetting mAvatarSetting = new FenteDex.AvatarSetting();
    static public FenteDex.DiffControlList mDiffControl = new FenteDex.DiffControlList();

    /// <summary>
    /// Public, mutable default for the maximum download count.
    /// </summary>
    static public int MaxDownloadCount = 3;

    public static string mAdidKey = "AD_ID";

    public xyjClient()
    {
        // The most recently constructed instance becomes the one GetInstance returns; before any
        // construction it returns null.
        smGameManager = this;
    }

    public static xyjClient GetInstance()
    {
        return smGameManager;
    }

    // CRM上报后台的广告ID
    public string GetADID()
    {
        // The first call stores the configured ADID in PlayerPrefs; later calls return the stored
        // value even if the config has changed since.
        if (!UnityEngine.PlayerPrefs.HasKey(mAdidKey))
        {
            UnityEngine.PlayerPrefs.SetString(mAdidKey, mADIDConfg.ADID);
            UnityEngine.PlayerPrefs.Save();            
        }
        return UnityEngine.PlayerPrefs.GetString(mAdidKey);
    }
    /// <summary>
    /// 从服务器列表取得GameID。如果服务器列表中没有，则从mADIDConfg中取得
    /// </summary>
    public string GetGameID()
    {
        // A non-empty game ID from the active server takes precedence over the one in the ADID
        // config.
        if (!string.IsNullOrEmpty(FenteDex.Singleton<FenteDex.ServiceManager>.GetInstance().ActiveSrvGameID))
        {
            return FenteDex.Singleton<FenteDex.ServiceManager>.GetInstance().ActiveSrvGameID;
        }
        return mADIDConfg.GameID;
    }
    public string GetCrashEyeKey()
    {
        return mADIDConfg.CrasheyeKey;
    }
    public void OnInit()
    {
        // gameObject must be assigned before this call, since it is marked to survive scene loads;
        // the screen is also kept from sleeping.
        mGameEnable = false;
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
        FenteDex.Singleton<ScreenEffectManager>.GetInstance().OnInit();

        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
        // prepare config loaders
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCGMCommand, "cmd", LoadGMCommands, null);
        // Each loader is registered under a config ID and a file name; the loader manager later
        // calls it with that file's XML text.
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCClientConfig, "client_config", LoadClientConfig, null);
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCLoginScene, "LoginScene", LoadLoginSceneConfig, null);
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCCommonLogic, "common_logic", LoadCommonLogicConfig, null);
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eCDefaultResource, "default_resource", LoadDefResourceConfig, null);
    }

    public void OnUpdate(float deltaTime)
    {
        // The state manager runs first, so the client, the states and queued events are updated
        // before pathing, AI and spawning for the current map ID.
        FenteDex.Singleton<GameStateManager>.GetInstance().OnUpdate(deltaTime);
        FenteDex.Singleton<PathManager>.GetInstance().Update();
        FenteDex.Singleton<AIController>.GetInstance().Update();
        FenteDex.Singleton<FenteDex.SpawnDataManager>.GetInstance().UpdateSpawnData(FenteDex.Singleton<FenteDex.GameClient>.GetInstance().MapID);
        FenteDex.Singleton<FenteDex.CharacterSpawnManagerEx>.GetInstance().OnUpdate(FenteDex.Singleton<FenteDex.GameClient>.GetInstance().MapID);
        AntibotManager.GetInstance().TickUpdate();
        FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().OnUpdate();

        // 记时同步
        FenteDex.Singleton<NetWorkMonitor>.GetInstance().OnUpdate();

        // 7 Days Activities
        FenteDex.Singleton<FenteDex.Activity7DaysManager>.GetInstance().Update();
        
        // C manor
        FenteDex.Singleton<CManorManager>.GetInstance().Update();

        // 组队管理器
        FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().Update();
    }

    public void OnFixedUpdate(float deltaTime)
    {
        
    }

    public void OnLateUpdate(float deltaTime)
    {
        FenteDex.Singleton<GameStateManager>.GetInstance().OnLateUpdate(deltaTime);
    }

    public void ExitGame()
    {
        FenteDex.Singleton<GameStateManager>.GetInstance().ExitGame(false);
    }

    public static bool mGameEnable = false;

    private static xyjClient smGameManager = null;

    private static void LoadClientConfig(string xmlText)
    {
        // The local Setting hides the static field of the same name; the static field and the
        // network tick-check flag change only when parsing succeeds.
        FenteDex.GameSetting Setting = GenericXmlSerializer.ReadFromXmlString<FenteDex.GameSetting>(xmlText);
        if (Setting != null)
        {
            xyjClient.Setting = Setting;
            T3Network.DBRoot.UseTickCheck = Setting.UseTickCheck;
        }		

        if(Setting != null && Setting.UnLoadUI != null)
        {
            float repeatrate = Setting.UnLoadUI.AutoRepeatrate;
            // Hardware level 2 or higher forces a 5-second repeat rate in place of the configured
            // one; without an UnLoadUI section both values are set to 0.
            if (HardWareQuality.HardWareLevel >= 2)
            {
                repeatrate = 5f;
            }
            GameUIManager.instance.SetUnloadUIInfo(repeatrate, Setting.UnLoadUI.OverTime);
        }
        else
        {
            GameUIManager.instance.SetUnloadUIInfo(0,0);
        }
    }

    public static void LoadClientCodeDiffControl(string xmlText)
    {
        FenteDex.DiffControlList diffCfg = GenericXmlSerializer.ReadFromXmlString<FenteDex.DiffControlList>(xmlText);
        if (diffCfg != null)
        {
            // Debug builds also log the full XML text after loading.
            mDiffControl = diffCfg;
        }
        if (UnityEngine.Debug.isDebugBuild)
        {
            ClientCommon.Log("load xml file: " + xmlText);
        }
    }

    public static void LoadLoginConfig(string xmlText)
    {
        FenteDex.LoginConfig Setting = GenericXmlSerializer.ReadFromXmlString<FenteDex.LoginConfig>(xmlText);
        if (Setting != null)
        {
            xyjClient.LoginCfg = Setting;
        }
    }

    public static void LoadStaticConfig(string xmlText)
    {
        FenteDex.StaticConfigSetting Setting = GenericXmlSerializer.ReadFromXmlString<FenteDex.StaticConfigSetting>(xmlText);
        if (Setting != null)
        {
            xyjClient.mStaticConfigSetting = Setting;
        }
    }

    public static void LoadDefResourceConfig(string xmlText)
    {
        FenteDex.DefaultResource Setting = GenericXmlSerializer.ReadFromXmlString<FenteDex.DefaultResource>(xmlText);
        if (Setting != null)
        {
            xyjClient.mDefResource = Setting;
        }
    }
    
    public static FenteDex.DefaultResource.DefaultPlayerAsset GetDefaultPlayerReSource(Common.ERole rol, Common.ESex sex)
    {
        List<FenteDex.DefaultResource.DefaultPlayerAsset> defaultlist = null;
        // Only ESex.Male selects the _B lists; every other value selects the _G lists.
        if (sex == ESex.Male)// male
        {
            defaultlist = xyjClient.mDefResource.DefaultPlayer_B;
        }
        else
        {
            defaultlist = xyjClient.mDefResource.DefaultPlayer_G;
        }
        if (null == defaultlist)
        {
            return null;
        }
        int sum = defaultlist.Count;
        // Role values start at 1: with three entries, role 3 maps to index 2, while role 4 (index
        // 3) and role 0 (index -1) return null.
        int rolIndex = (int)rol - 1;
        if (sum <= rolIndex || rolIndex < 0)
        {
            return null;
        }
        return defaultlist[rolIndex];
    }
    
    public static FenteDex.DefaultResource.DefaultAsset GetDefaultPlayerWeaponReSource(Common.ERole rol, Common.ESex sex)
    {
        List<FenteDex.DefaultResource.DefaultAsset> defaultlist = null;
        if (sex == ESex.Male)// male
        {
            defaultlist = xyjClient.mDefResource.DefaultPlayerWeapon_B;
        }
        else
        {
            defaultlist = xyjClient.mDefResource.DefaultPlayerWeapon_G;
        }
        if (null == defaultlist)
        {
            return null;
        }
        int sum = defaultlist.Count;
        // Same indexing as for the player assets: role value minus one, with null when the index
        // is outside the list.
        int rolIndex = (int)rol - 1;
        if (sum <= rolIndex || rolIndex < 0)
        {
            return null;
        }
        return defaultlist[rolIndex];
    }
    
    public static FenteDex.DefaultResource.DefaultAsset GetDefaultNPCReSource(FenteDex.NPCType type)
    {
        // Only the four listed NPC types have a default; any other type returns null.
        switch (type)
        {
            case NPCType.FuncNpc:
                return xyjClient.mDefResource.DefaultNPC;
            case NPCType.Monster:
                return xyjClient.mDefResource.DefaultMonster;
            case NPCType.Pet:
                return xyjClient.mDefResource.DefaultPet;
            case NPCType.Mount:
                return xyjClient.mDefResource.DefaultMount;
            default:
                return null;
        }
    }

    public static FenteDex.DefaultResource.DefaultAsset GetDefaultItemReSource()
    {
        // Unlike the other lookups this one checks mDefResource for null first.
        if (null == xyjClient.mDefResource)
        {
            return null;
        }
        return xyjClient.mDefResource.DefaultItem;
    }
    
    public static void LoadResVersionConfig(string xmlText)
    {
        FenteDex.ResVersion LSetting = GenericXmlSerializer.ReadFromXmlString<FenteDex.ResVersion>(xmlText);
        if (LSetting != null)
        {
            xyjClient.mResVersion = LSetting;
        }
        if (UnityEngine.Debug.isDebugBuild)
        {
            ClientCommon.Log("load xml file: " + xmlText);
        }
    }

    public static void LoadLoginSceneConfig(string xmlText)
    {
        FenteDex.LoginSceneSetting LSetting = GenericXmlSerializer.ReadFromXmlString<FenteDex.LoginSceneSetting>(xmlText);
        if (LSetting != null)
        {
            xyjClient.mLoginSceneSetting = LSetting;
        }
    }

    public static void LoadSrvListUrlConfig(string xmlText)
    {
        FenteDex.SrvListSetting srvsetting = GenericXmlSerializer.ReadFromXmlString<FenteDex.SrvListSetting>(xmlText);
        if (srvsetting != null)
        {
            Singleton<FenteDex.LoginManager>.GetInstance().DomainSettings = srvsetting;
        }
        if (UnityEngine.Debug.isDebugBuild)
        {
            ClientCommon.Log("load xml file: " + xmlText);
        }
    }

    public static void LoadADID(string xmlText)
    {
        FenteDex.ADIDConfg Setting = GenericXmlSerializer.ReadFromXmlString<FenteDex.ADIDConfg>(xmlText);
        if (Setting != null)
        {
            mADIDConfg = Setting; 
            // A successfully read ADID config also sets the UI language from its Lang value.
            UILangEx.GetInstance().CurLangType = mADIDConfg.Lang;
        }
        if (UnityEngine.Debug.isDebugBuild)
        {
            ClientCommon.Log("load xml file: " + xmlText);
        }
    }

    public static void LoadPlatFormCfg(string xmlText)
    {     
        // Unlike most loaders here, this one and LoadGMCommands assign the deserializer's result
        // directly, without checking it for null first.
        mPlatFormCfg = GenericXmlSerializer.ReadFromXmlString<FenteDex.PlatFormCfg>(xmlText);
        if (UnityEngine.Debug.isDebugBuild)
        {
            ClientCommon.Log("load xml file: " + xmlText);
        }
    }

    public static FenteDex.GMCommands Commands = new FenteDex.GMCommands();

    public static void LoadGMCommands(string xmlText)
    {
        Commands = GenericXmlSerializer.ReadFromXmlString<FenteDex.GMCommands>(xmlText);
    }

    // load common logic config

    public static FenteDex.CommonLogicConfig CommonLogicCfg = new FenteDex.CommonLogicConfig();
    private static void LoadCommonLogicConfig(string xmlText)
    {
        FenteDex.CommonLogicConfig Setting = GenericXmlSerializer.ReadFromXmlString<FenteDex.CommonLogicConfig>(xmlText);
        if (Setting != null)
        {
            CommonLogicCfg = Setting;
        }
    }

    //静默设备检查
    private static int mDeviceCheck = 0;

    public static void RunDeviceCheck()
    {
        // A nonzero code shows a cancel dialog with the localized tip and the system memory size,
        // for example "tip[4096]".
        int retCode = GetDeviceLimit();
        if(retCode != 0)
        {
			string DeviceOStips = T3StringManager.StringManagerParser.instance().GetCClauseStr("DEVICE_OS_ISSUE");
            string systemMemorySize = SystemInfo.systemMemorySize.ToString();
			SystemMessageBox.ShowCancel("Error", string.Format("{0}[{1}]",DeviceOStips, systemMemorySize), "OK", "Main:OnCancleGameStart");
        }
    }

    public static int GetDeviceLimit()
    {
        // Zero means not yet checked, so a nonzero result is cached after the first call, while a
        // zero result is computed again on each call.
        if(mDeviceCheck == 0)
        {
            mDeviceCheck = DeviceInfo.checkDeviceLimit();  
        }
        return mDeviceCheck;
    }

    public static string mLkGameID = "255";

    protected static string mClientVersionName = string.Empty;
    protected static string mResVersionName = string.Empty;

    public static string GetClientVersionName()
    {
        // The name is built once from the channel ID, for example CHID "12" gives
        // "ClientVersion_12"; later changes to mADIDConfg do not affect it.
        if(string.IsNullOrEmpty(mClientVersionName))
        {
            mClientVersionName = string.Format("ClientVersion_{0}", mADIDConfg.CHID);
        }
        return mClientVersionName;
    }

    public static string GetResVersionName()
    {
        // Cached like the client version name, for example CHID "12" gives "ResVersion_12".
        if (string.IsNullOrEmpty(mResVersionName))
        {
            mResVersionName = string.Format("ResVersion_{0}", mADIDConfg.CHID);
        }
        return mResVersionName;
    }

    public static bool mUpdateEnd = false;
}
