using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;

using UnityEngine;

using T3MsgHandle;

using FenteDex;
using T3Network;
using Common;
using T3Support;

using RebuildCatalogManagerNameSpace;

public class xyjClientProxy : MonoBehaviour
{
    private xyjClient mXyjClient = null;
    static private GameObject mGo = null;
    
    private bool mInitialized = false;
    private bool mIpConfigLoaded = false;
    private bool mResConfigLoaded = false;
    private bool mADIDConfigLoaded = false;
    private bool mLoginConfigLoaded = false;
    protected string mADID = "ad_id.xml";
    protected string mSrvlistUrl = "srvlist_url_release.xml";
    protected string mResVersionConfig = "res_version.xml";
    protected string mLoginConfig = "login_config.xml";
    protected string mPlatForm = "platform_conf.xml";
	//---------------------------------------------------------------
    // comm function begin
    public void ObjectInit()
    {
        //这里不是许脚本的首地，所以不能做很多初始化
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        Application.targetFrameRate = 30;
        //为动态创建的物体添加寻路功能
        GameObject pathGridWithObsObj = new GameObject("PathGridWithObsAndHeight");
        PathGridComponent pathGrid = pathGridWithObsObj.AddComponent<PathGridComponent>();
        RichLabelNodePool.UseRichNodePool = true;

        pathGridWithObsObj.AddComponent<ObstacleGridComponent>();

        HeightmapComponent_UnityTerrain heightMapGrid = pathGridWithObsObj.AddComponent<HeightmapComponent_UnityTerrain>();

        UnityEngine.Object.DontDestroyOnLoad(pathGridWithObsObj);

        //创建“寻路管理”GameObject
        GameObject pathManagerObj = new GameObject("PathManager");
        PathManagerComponent pmc = pathManagerObj.AddComponent<PathManagerComponent>();
        if (null != pmc)
        {
            pmc.m_pathTerrainComponent = pathGrid;
        }
        UnityEngine.Object.DontDestroyOnLoad(pathManagerObj);

        mXyjClient = new xyjClient();
        mXyjClient.gameObject = this.gameObject;
    }

    // comm function end
	//---------------------------------------------------------------
    // unity3d function begin
    private void Awake()
    {
        if (mInitialized)
        {
            return;
        }
        HardWareQuality.mIsFirst = true;
        //初始化池管理器（按照类型初始化池，目前用于技能飞行道具和场景特效）
        GameObject poolMgrObj = new GameObject("PoolManager");
        UnityEngine.Object.DontDestroyOnLoad(poolMgrObj);
        poolMgrObj.AddComponent<PoolManager>();

        T3MemoryManager.CreateInstance().Init();
        GameUIManager.CreateInstance();
        GameUIManager.instance.CloseWindowToRollback("load_scene_panel");
        
        ObjectInit();

        bool rBool = LoadSrvListUrl();
        if (rBool == false)
        {
            return;
        }
        LoadADID();
        ScriptsLoader.LoadStaticConfig();
        LoadFontSize();
        LoadResVersion();
        PlatformSysInfo.GetSysInfos();

        StartCoroutine(LoadLoginConfig());

        mInitialized = true;
        HardWareQuality.InitQalityInfo();
    }

    private void OnSrvListUrlComplete(Loader DepWWWLoader)
    {
        Loader p_WWWLoader = DepWWWLoader;
        if (false == string.IsNullOrEmpty(p_WWWLoader.GetError()))
        {
            Debug.LogError(p_WWWLoader.GetError());
            SystemMessageBox.ShowCancel("IpConfig Error", p_WWWLoader.GetError(), "Cancel", null);
            return;
        }
        try
        {
            xyjClient.LoadSrvListUrlConfig(p_WWWLoader.GetText());
        }
        catch (Exception er)
        {
            Debug.LogError(er.ToString());
            SystemMessageBox.ShowCancel("IpConfig Error", er.ToString(), "Cancel", null);
            return;
        }
        mIpConfigLoaded = true;
        OnInit();
    }

    private bool LoadSrvListUrl()
    {
        StreamingLoader.mLoadSrvListUrl = true;
        WWWLoaderManager.instance.LoadResources(mSrvlistUrl, OnSrvListUrlComplete, AssetType.AssetType_Text, AssetPRI.DownloadPRI_Common, AssetLoadType.WWWLoad);

        
        return true;
    }
    private void OnADIDComplete(Loader DepWWWLoader)
    {
        Loader p_WWWLoader = DepWWWLoader;
        if (p_WWWLoader == null || false == string.IsNullOrEmpty(p_WWWLoader.GetError()))
        {
            Debug.LogWarning("File not OnADIDComplete on path======" + p_WWWLoader.url + " " + p_WWWLoader.GetError());
            return;
        }
        try
		{
			xyjClient.LoadADID(p_WWWLoader.GetText());

            mADIDConfigLoaded = true;
            OnInit();
		}
		catch (Exception er)
		{
			Debug.LogWarning(er.ToString());
            return;
		}       
    }

    private bool LoadADID()
    {
        WWWLoaderManager.instance.LoadResources(mADID, OnADIDComplete, AssetType.AssetType_Text, AssetPRI.DownloadPRI_Common, AssetLoadType.WWWLoad);

        return true;
    }

    private bool LoadFontSize()
    {
        TextAsset rTextAsset = Resources.Load("UILabelSize") as TextAsset;
        if (null == rTextAsset)
        {
            return false;
        }
        string str = rTextAsset.text;
        System.Text.StringBuilder strTmp = new System.Text.StringBuilder(str);
        removeCComment(ref strTmp);
        str = strTmp.ToString().Trim();

        string[] sArray = str.Split(',');
        if (sArray == null || sArray.Length < 2)
        {
            return false;
        }
        if (sArray[0] == xyjClient.mADIDConfg.Lang)
        {
            float.TryParse(sArray[1], out UILangEx.m_LabelSize);
            return true;
        }
        return false;
    }

    public static void removeCComment(ref StringBuilder commentedString)
    {
        int length = commentedString.Length;
        System.Text.StringBuilder sb = new StringBuilder(length);

        for (int x = 0; x < length; x++)
        {
            sb.Append(commentedString[x]);
            if (commentedString[x] == '[')
            {
                while ((x += 1) != length)
                {
                    sb.Append(commentedString[x]);
                    if (commentedString[x] == ']')
                        break;
                }
            }
            else if (commentedString[x] == '/')
            {
                x += 1;
                if (x != length && commentedString[x] == '/')
                {
                    sb.Length = sb.Length - 1;
                    for (; x != length && commentedString[x] != '\n'; x++)
                        ;
                }
                else if (x != length && commentedString[x] == '*')
                {
                    sb.Length = sb.Length - 1;
                    for (; x != length &&
                         (commentedString[x] != '*' || x + 1 == length || commentedString[x + 1] != '/'); x++)
                        ;
                    if (x != length)
                        x++;
                }
                else if (x != length)
                {
                    sb.Append(commentedString[x]);
                }
            }
        }
        commentedString = sb;
    }
    
    private void OnLoadResComplete(Loader DepWWWLoader)
    {
        Loader p_WWWLoader = DepWWWLoader;
        if (p_WWWLoader == null || false == string.IsNullOrEmpty(p_WWWLoader.GetError()))
        {
            Debug.LogWarning(p_WWWLoader.GetError());
            SystemMessageBox.ShowCancel("Load version error", p_WWWLoader.GetError(), "Cancel", null);
            return;
        }

        try
		{
			xyjClient.LoadResVersionConfig(p_WWWLoader.GetText());

            mResConfigLoaded = true;
            OnInit();
		}
		catch (Exception er)
		{
			Debug.LogWarning(er.ToString());
            return;
		}
	}

    private bool LoadResVersion()
    {
		WWWLoaderManager.instance.LoadResources(mResVersionConfig, OnLoadResComplete, AssetType.AssetType_Text, AssetPRI.DownloadPRI_Common, AssetLoadType.WWWLoad);

        return true;
    }

    private IEnumerator LoadLoginConfig()
    {
        string path = string.Format("{0}{1}", StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_StreamingAssets), mLoginConfig);

        WWW www = new WWW(path);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(www.error);
            string strTitle = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_ERROR");
            string strOK = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_EXIT");
            SystemMessageBox.ShowCancel(strTitle, path + www.error, strOK, null);
            yield break;
        }
        try
        {
            xyjClient.LoadLoginConfig(www.text);

            mLoginConfigLoaded = true;
            OnInit();
        }
        catch
        {
            Debug.LogWarning("Load version failed!!");
            yield break;
        }
    }

    private void Start()
    {
        OnInit();
    }

    private void OnInit()
    {
#if UNITY_EDITOR
#else
        if (!mIpConfigLoaded || !mResConfigLoaded || !mADIDConfigLoaded || !mLoginConfigLoaded)
        {
            return;
        }
        StreamingLoader.mLoadSrvListUrl = false;
        if (mXyjClient != null)
        {
            mXyjClient.OnInit();
        }

        PlatformManger.instance.Init();
        PluginUtilManager.instance.Init();
#endif
        Singleton<GameStateManager>.instance.SetActiveState(GameStateType.EGameUpdate);
    }

    private void OnApplicationFocus(bool isFocus)
    {
        DebugLog.Log("OnApplicationFocus === " + isFocus);
        if (isFocus)
        {
            OnGameActive();
        }
    }

    private void OnApplicationPause(bool isPause)
    {
        DebugLog.Log("OnApplicationPause === " + isPause);
        LoginManager.instance.SetReConnectServerActive(!isPause);
        if (isPause)
        {
            OnGamePause();
        }
    }

    void OnGameActive()
    {
        HardWareQuality.SetResolution(false);
    }

    void OnGamePause()
    {
        UserEntity entity = Singleton<EntityManager>.instance.GetUserEntity();
        if (null != entity)
        {
            entity.StopMove();
        }

        Singleton<GameClient>.instance.GetNetManager().SetAdditionalPing(xyjClient.Setting.PauseTimeOut);
    }

    void Update()
    {

#if UNITY_EDITOR || UNITY_ANDROID
        if (Input.GetKeyDown(KeyCode.BackQuote))
        {
            if (AssetLoader.instance != null)
            {
                AssetLoader.instance.Unload();
            }
        }
#endif
        
        
        ClientTime.GetInstance().OnUpdateTime();
        float deltaTime = ClientTime.GetInstance().DeltaTime;

#if UNITY_EDITOR
        FlowChartLog._update();
#endif
        if (deltaTime != 0 &&mXyjClient != null)
        {
            mXyjClient.OnUpdate(deltaTime);
        }
        if(xyjClient.mUpdateEnd && Input.GetKeyDown(KeyCode.Escape))
        {
            bool bRet = GameUIManager.instance.CloseEscActionWindow();
            if (bRet == false)
            {
                if (xyjClient.mADIDConfg.ShowExitMsg && false == PlatformManger.instance.SDKHasExit)
                {
                    string Title = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_EXIT");
                    string strOk = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_EXIT_MESSAGE");
                    string strCancel = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_CONTINUE");
                    string strOther = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_EXIT");
                    SystemMessageBox.ShowCancelAndOther(Title, strOk, strOther, strCancel, null, null);
                }
                else
                {
                    OnQuitGame(string.Empty);
                }
            }
        }
    }

    void LateUpdate()
    {
        float deltaTime = ClientTime.GetInstance().DeltaTime;
        if (deltaTime != 0 && mXyjClient != null)
        {
            mXyjClient.OnLateUpdate(deltaTime);
        }
    }

    void OnApplicationQuit()
    {
        RichLabelNodePool.UseRichNodePool = false;
        if (mXyjClient != null)
        {
            mXyjClient.ExitGame();
        }
        Singleton<DBRoot>.instance.Free();
        Analytics.Dispose();
        WWWLoaderManager.instance.Distructor();
        BatchManager.instance.Distructor();
        this.gameObject.SetActive(false);
    }

    void OnQuitGame(string param)
    {
        ClientCommon.Log("OnQuitGame");
        PlatformManger.instance.SDKExit();
    }

    void OnQuitGameNow(string param)
    {
        Application.Quit();
    }

    IEnumerator QuitGame()
    {
        yield return 0;
        Analytics.Dispose();
        yield return 0;
        mXyjClient.ExitGame();

        Singleton<DBRoot>.instance.Free();
        yield return 0;

        Application.Quit();
    }

    private void HandleLog(string logString, string stackTrace, LogType type)
    {

    }

    public void OnCancleGameStart()
    {
        OnQuitGame(null);
    }

    void OnGetSysInfo(string infoStr)
    {
        if (infoStr == null) return;
        string[] infoArry = infoStr.Split(':');

        if (infoArry == null) return;
        if (infoArry.Length != 2) return;
        if (infoArry[0] == "BC")
        {
            PlatformSysInfo.SetBuildConfiguration(infoArry[1]);
        }
        else if (infoArry[0] == "BI")
        {
            PlatformSysInfo.SetBundleIdentifier(infoArry[1]);
        }
        else if (infoArry[0] == "BV")
        {
            PlatformSysInfo.SetBundleVersion(infoArry[1]);
        }
    }
    // unity3d function end
}
