using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using Common;
using FenteDex;
using GamesirSDK;
using T3StringManager;
using Assets.Scripts.Logic.Utility;


public class UpdateControllerEx : MonoBehaviour
{
    private static UpdateControllerEx mInst = null;
    public DataListInfo mLocalDataListInfo;
    private DataListInfo mServerDataListInfo;
    private List<DataInfo> mRemoveData = new List<DataInfo>();
    private bool mMovePlaying = false;
    protected bool mSaveResVer = true;
    private bool mDownMini = false;
    private bool mSystemLangLoaded = false;
    public static UpdateControllerEx instance
    {
        get
        {
            if (mInst == null)
            {
                GameObject go = new GameObject("UpdateCon");
                DontDestroyOnLoad(go);
                mInst = go.AddComponent<UpdateControllerEx>();
            }
            return mInst;
        }
    }

    void Awake()
    {
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEUpdateControl, OnRequestUpdateControl);
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEUIUpdateShardList, OnRequestSrvList);
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEPCUPDATE, ForceUpdateClient);
        ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEPCCANCEL, StartUpdate);
    }

    void OnDestroy()
    {
        mInst = null;

        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEUpdateControl, OnRequestUpdateControl);
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEUIUpdateShardList, OnRequestSrvList);
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPCUPDATE, ForceUpdateClient);
        ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPCCANCEL, StartUpdate);

        mLocalDataListInfo = null;
        mServerDataListInfo = null;
        mRemoveData.Clear();
    }

    void Update()
    {

    }

    public void BeginUpdate()
    {
        xyjClient.mGameEnable = true;

        ClientCommon.Log("BeginUpdate");
        PlatformManger.instance.EventNodeCollectionFunc((int)LogAnalyticsManager.LogAnalyticsNode.CICK_RESUPDATESTART, 0, "StartUpdata");

        if (mMovePlaying)
        {
            ShowLoadScenePanel();
        }
        else
        {
            Invoke("ShowLoadScenePanel", 0.1f);
        }
    }

    void ShowLoadScenePanel()
    {
        if(xyjClient.mStaticConfigSetting.IsPlayGameAnim)
        {
            if (DataListInfo.FindStreamFile("ss_start.mp4"))
            {
                Handheld.PlayFullScreenMovie("ss_start.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
                AudioManager.GetInstance().SwitchAudio(true);

                PlayerPrefs.SetInt("T3SS.video_play_flag", 1);
                PlayerPrefs.Save();
            }
        }

        StartCoroutine(BeginUpdateNow());
    }

    IEnumerator BeginUpdateNow()
    {
        ClientEvent _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GELoadSceneChangeBackTexture);
        if(_event != null)
        {
            _event.SetID(GameEventID.GELoadSceneChangeBackTexture);
            _event.AddParameter(true);
        }

        yield return 0;
        // LoadSystemLang
        ClientCommon.Log("LoadSystemLang");
        yield return StartCoroutine(LoadSystemLangIE());
        if (!mSystemLangLoaded)
        {
            Debug.Log("LoadSystemLang Failed UpdateFailed");
            UpdateFailed();
            yield break;
        }

        DetectData();
        yield break;
    }

    /// <summary>
    /// 加载本地语言文件
    /// </summary>
    /// <returns>加载结果</returns>
    IEnumerator LoadSystemLangIE()
    {
        mSystemLangLoaded = false;
        string path = string.Format("{0}{1}", StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_StreamingAssets), PkgSetting.NameSystemLang + ".txt");
        WWW www = new WWW(path);
        {
            yield return www;
        }

        if (string.IsNullOrEmpty(www.error) == false)
        {
            Debug.LogError(www.error);
            string strTitle = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_ERROR");
            string strOK = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_EXIT");
            SystemMessageBox.ShowCancel(strTitle, path + www.error, strOK, null);
            yield break;
        }

        string systemLang = www.text;

        // 解析语言string
        ScriptsLoader.LoadSystemLangPhraseFile(Encoding.Default.GetBytes(systemLang));
        mSystemLangLoaded = true;
    }

    /// <summary>
    /// 根据配置文件重置文件md5
    /// </summary>
    void ResetFileMd5()
    {
        TextAsset txt = null;
#if UNITY_IPHONE
        txt = Resources.Load("fileinfo_ios") as TextAsset;
#elif UNITY_ANDROID
        txt = Resources.Load("fileinfo_android") as TextAsset;
#elif UNITY_STANDALONE_WIN
        txt = Resources.Load("fileinfo_windows") as TextAsset;
#else
        // 默认android
        txt = Resources.Load("fileinfo_android") as TextAsset;
#endif
        if (txt == null)
        {
            return;
        }

        FileMd5List list = GenericXmlSerializer.ReadFromXmlString<FileMd5List>(txt.text);
        if (list == null)
        {
            return;
        }
        
        UpdateLocalDataListInfo();

        if (mLocalDataListInfo == null)
        {
            Debug.Log("mLocalDataListInfo == null");
            return;
        }

        bool result = DataListInfo.ResetFilesMd5(ref mLocalDataListInfo, list);

        if (result)
        {
            //更改文件里保存的MD5
            SaveFileList();
        }
    }

    /// <summary>
    /// 保存mLocalDataListInfo数据到本地
    /// </summary>
    public void SaveFileList()
    {
        string path = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW) + "/FileList.t3lk";
        if (mLocalDataListInfo == null)
        {
            return;
        }

        string str = LitJson.JsonMapper.ToJson(mLocalDataListInfo);

        FileStream fs = null;
        StreamWriter sw = null;
        try
        {
            fs = new FileStream(path, FileMode.Create);
            sw = new StreamWriter(fs);
            sw.Write(str);
            sw.Flush();
            sw.Close();
            fs.Close();
            sw = null;
            fs = null;
        }
        catch (Exception e)
        {
            if (sw != null)
            {
                sw.Close();
            }

            if (fs != null)
            {
                fs.Close();
            }

            sw = null;
            fs = null;
            Debug.Log(e.ToString());
        }
    }

    protected void DetectData()
    {
        ClientCommon.Log("DetectData");
		PluginTool.instance.VersionCode = xyjClient.mResVersion.AppVersionInt;

        string path = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW) + "/FileList.t3lk";
        bool fileExists = File.Exists(path);
    
        int clientVersion = PlayerPrefs.GetInt(xyjClient.GetClientVersionName());
        if (clientVersion != xyjClient.mResVersion.AppVersionInt || fileExists == false)
        {
            if(clientVersion >=  10403 && clientVersion < 20001)
            {
                ResetFileMd5();
            }
            // install file list
            InstallDataControl.instance.OnInstallComplete = RequestUpdateControl;
            InstallDataControl.instance.CopyFileList();
            return;
        }

        RequestUpdateControl();
        return;
    }

    void CopyAllFiles()
    {
        InstallDataControl.instance.OnInstallComplete = OnInstallComplete;
        InstallDataControl.instance.CopyBegin(true);
    }

    void OnInstallComplete()
    {
        ClientCommon.Log("OnInstallComplete");

        if (ServiceManager.GetInstance().AppUpgradeAddr.Contains("store=true"))
        {
            int downLoadAddr = ServiceManager.GetInstance().AppUpgradeAddr.Length;
            string upLoadAddr = ServiceManager.GetInstance().AppUpgradeAddr.Substring(0, downLoadAddr - 11);
            Application.OpenURL(upLoadAddr);
        }
        else if (ServiceManager.GetInstance().AppUpgradeAddr.Contains("web=true"))
        {
            int downLoadAddr = ServiceManager.GetInstance().AppUpgradeAddr.Length;
            string upLoadAddr = ServiceManager.GetInstance().AppUpgradeAddr.Substring(0, downLoadAddr - 9);
            WebViewManager.GetInstance().LoadURL(upLoadAddr);
        }
        else
        {
            UpdateTool.instance.cachePath = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW) + "/temp/";
            StartCoroutine(UpdateTool.instance.HttpDownLoad(ServiceManager.GetInstance().AppUpgradeAddr));
        }
    }

    public void RequestUpdateControl()
    {
        GameUIManager.instance.ShowWindow("load_scene_panel");
        ClientEvent _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateTopTextChange);
        if (_event != null)
        {
            _event.AddParameter(T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_CONTROL"));
        }
        ClientCommon.Log("RequestUpdateControl");

        if (LoginManager.GetInstance().DomainSettings == null || String.IsNullOrEmpty(LoginManager.GetInstance().DomainSettings.UpdateControlUrl))
        {
            string strTitle = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_WARRING");
            string strOK = T3StringManager.StringManagerParser.instance().GetCClauseStr("ERROR_UPDATECONTROLURL");
            SystemMessageBox.ShowCancel(strTitle, strOK, "Cancel", null);
        }
        else
        {
            ServiceManager.GetInstance().RequestUpdateControl(LoginManager.GetInstance().DomainSettings.UpdateControlUrl, xyjClient.mResVersion.AppVersionInt);
        }
    }

    void OnRequestSrvList(ClientEvent eve)
    {
        ClientEvent _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateTopTextChange);
        if (_event != null)
        {
            _event.AddParameter(T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_DETECTING"));
        }
        
        if ((int)ServiceManager.GetInstance().AppForceUpgrade == (int)FenteDex.UpdateControl.EControlCode.CC_AppForceUpgrade)
        {
            string _maintenance_notice = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_UPDATE_TITLE");
            string _ok = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_UPDATE_OK");
            string _content = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_FORCEUPDATE");

            SystemMessageBox.ShowCancel(_maintenance_notice, _content, _ok, "UpdateCon:ForceUpdateClient:");

            Debug.Log(" 提示版本号过低，请更新应用程序, 强制更新; ");
            PlatformManger.instance.EventNodeCollectionFunc((int)LogAnalyticsManager.LogAnalyticsNode.SHOW_BIGVERSIONDIFF, 0, "BigVersionNotSame");
        }
        else if ((int)ServiceManager.GetInstance().AppForceUpgrade == (int)FenteDex.UpdateControl.EControlCode.CC_AppCanUpgrade)
        {
            string _maintenance_notice = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_UPDATE_TITLE");
            string _ok = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_UPDATE_OK");
            string _cancel = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_UPDATE_CANCEL");
            string _content = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_ADVICEUPDATE");

            SystemMessageBox.ShowCancelAndOther(_maintenance_notice, _content, _cancel, _ok, "UpdateCon:StartUpdate:", "UpdateCon:ForceUpdateClient:");

            Debug.Log(" 提示版本号过低，请更新应用程序, 推荐更新; ");
            PlatformManger.instance.EventNodeCollectionFunc((int)LogAnalyticsManager.LogAnalyticsNode.SHOW_BIGVERSIONDIFF, 0, "BigVersionNotSame");
        }
        else
        {
            StartCoroutine(StartUpdate());
        }
    }
    private void ShowPCCancel(string title, string message, string button, string cancelDelegate)
    {
        
        List<String> noticeArgs = new List<string>();
        noticeArgs.Add(title);
        noticeArgs.Add(message);
        noticeArgs.Add(button);
        noticeArgs.Add(cancelDelegate);
        GameUIManager.instance.ShowWindow("pcnotice_panel", true, noticeArgs);

    }
    private void ShowPCCancelAndOther(string title, string message, string button, string other, string cancelDelegate, string otherDelegate)
    {

        List<String> noticeArgs = new List<string>();
        noticeArgs.Add(title);
        noticeArgs.Add(message);
        noticeArgs.Add(button);
        noticeArgs.Add(other);
        noticeArgs.Add(cancelDelegate);
        noticeArgs.Add(otherDelegate);
        GameUIManager.instance.ShowWindow("pcnotice_panel", true, noticeArgs);

    }
    void OnRequestUpdateControl(ClientEvent eve)
    {
        ClientEvent _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateTopTextChange);
        if (_event != null)
        {
            _event.AddParameter(T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_SERVERLIST"));
        }
        ClientCommon.Log("OnRequestUpdateControl");
        if (LoginManager.GetInstance().DomainSettings == null || String.IsNullOrEmpty(LoginManager.GetInstance().DomainSettings.SrvListUrl))
        {
            string strTitle = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_WARRING");
            string strOK = T3StringManager.StringManagerParser.instance().GetCClauseStr("ERROR_SRVLISTURL");
            SystemMessageBox.ShowCancel(strTitle, strOK, "Cancel", null);
        }
        else
        {
            ServiceManager.GetInstance().RequestServerList(LoginManager.GetInstance().DomainSettings.SrvListUrl, xyjClient.mResVersion.AppVersionInt);
        }
    }

    public IEnumerator StartUpdate(string param = "")
    {
        ClientCommon.Log("StartUpdate");
        PlatformManger.instance.EventNodeCollectionFunc((int)LogAnalyticsManager.LogAnalyticsNode.CICK_RESUPDATE, 0, "StartUpdataResource");
        
        if (MiniClientControl.GetInstance().bOpenMiniClient && MiniClientControl.GetInstance().bMiniClient)
        {
            yield return StartCoroutine(MiniClientUpdater.instance.LoadConf());
        }

        int clientResV = PlayerPrefs.GetInt(xyjClient.GetResVersionName());
        if (xyjClient.mStaticConfigSetting.MustUpdate && clientResV != ServiceManager.GetInstance().VersionInt32)
        {
            StartCoroutine(LoadFileListFromServer());
            yield break;
        }

        if (clientResV < ServiceManager.GetInstance().VersionInt32)
        {
            StartCoroutine(LoadFileListFromServer());
            yield break;
        }

        CheckResource();
    }
    
    public void CheckResource()
    {
        bool ret = UpdateLocalDataListInfo();
        if (ret == false)
        {
            StartCoroutine(LoadFileListFromServer());
            return;
        }
        ClientCommon.Log("CheckResource");
        if(DataListInfo.CheckAllRes(mLocalDataListInfo) == false)
        {
            StartCoroutine(LoadFileListFromServer());
            return;
        }

        Debug.Log(string.Format("CheckResource Succeed UpdateComplete false!"));
        UpdateComplete(false);
    }

    /// <summary>
    /// 如果设备内存过低则下载部分文件
    /// </summary>
    /// <param name="downLoadList"></param>
    void UpdateDownLoadFile(ref List<DataInfo> downLoadList)
    {
        if(HardWareQuality.IsShutLow == false || ServiceManager.GetInstance().DownloadLowOnly == false)
        {
            return;
        }

        if(downLoadList == null)
        {
            return;
        }
        
        int dataLen = downLoadList.Count;
        for (int i = dataLen - 1; i >= 0; --i)
        {
            if(downLoadList[i] == null)
            {
                continue;
            }
            if(downLoadList[i].mType != DataListType.DataListType_Asset)
            {
                continue;
            }
            if(String.IsNullOrEmpty(downLoadList[i].mDataPath))
            {
                continue;
            }
            if (downLoadList[i].mDataPath.Contains("basic") || downLoadList[i].mDataPath.Contains("low") || downLoadList[i].mDataPath.Contains("allshader.ab"))
            {
                continue;
            }

            downLoadList.RemoveAt(i);
        }
    }

    IEnumerator LoadFileListFromServer()
    {
        ClientEvent _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateTopTextChange);
        if (_event != null)
        {
            _event.AddParameter(T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_FILELIST"));
        }
        ClientCommon.Log("LoadFileListFromServer");
        string path = string.Format("{0}FileList.ab", StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_Server));
        WWW wwwList = new WWW(path);
        {
            yield return wwwList;
        }

        if (string.IsNullOrEmpty(wwwList.error) == false)
        {
            Debug.Log(wwwList.url.ToString() + " has error " + wwwList.error);
            path = string.Format("{0}{1}/FileList.ab", ServiceManager.GetInstance().StandbyDataPath, "DataAndroid");
            ClientCommon.Log("loadFileList from stanby path = " + path);
            wwwList = new WWW(path);
            {
                yield return wwwList;
            }
            if (string.IsNullOrEmpty(wwwList.error) == false)
            {
                ClientCommon.Log(wwwList.url.ToString() + " has error " + wwwList.error);
                if (Debug.isDebugBuild)
                {
                    // update failed
                    string strTitle = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_NETWORKERROR");
                    string strMsg = T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_FILELISTNOTFOUND");
                    if (Debug.isDebugBuild)
                    {
                        strMsg = string.Format("{0}\n{1} {2}", strMsg, wwwList.url, wwwList.error);
                    }
                    string strOK = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_OK");
                    string cancelDele = string.Format("UpdateCon:UpdateFailed:");

                    SystemMessageBox.ShowCancel(strTitle, strMsg, strOK, cancelDele);
                }
                else
                {
                    Debug.Log("LoadFileListFromServer Failed UpdateFailed");
                    UpdateFailed();
                }
                yield break;
            }
        }


        if (wwwList.assetBundle == null)
        {
            Debug.Log("LoadFileListFromServer fileListWWW.assetBundle == null UpdateFailed");
            UpdateFailed();
            yield break;
        }
        UnityEngine.Object fileList = wwwList.assetBundle.Load("FileList");

        TextFileHolder config = fileList as TextFileHolder;
        if (config == null)
        {
            Debug.Log("LoadFileListFromServer config == null UpdateFailed");
            UpdateFailed();
            yield break;
        }

        mServerDataListInfo = null;
        try
        {
            mServerDataListInfo = LitJson.JsonMapper.ToObject<DataListInfo>(config.bin);
        }
        catch (Exception e)
        {
            Debug.LogWarning("mServerDataListInfo ===== null" + e.ToString());
        }
        wwwList.assetBundle.Unload(true);
        wwwList.Dispose();
        if (mServerDataListInfo != null)
        {
            ParseDownLoadAndRemoveData();
        }
        else
        {
            Debug.Log(string.Format("LoadFileListFromServer Succeed UpdateComplete false!"));
            UpdateComplete(false);
        }
    }

    bool LoadLocalDataListInfo(string path)
    {
        if (!File.Exists(path))
        {
            Debug.Log(path);
            return false;
        }

        FileStream fs = null;
        StreamReader reader = null;
        try
        {
            fs = new FileStream(path, FileMode.Open);
            reader = new StreamReader(fs);
        }
        catch
        {
            return false;
        }
		try
		{            
            mLocalDataListInfo = LitJson.JsonMapper.ToObject<DataListInfo>(reader.ReadToEnd());
            
            reader.Close();
            fs.Close();
            reader = null;
            fs = null;
        }
		catch(Exception e)
		{
            string str = reader.ReadToEnd();
            if (str == null)
            {
                Debug.Log("reader.ReadToEnd() = null");
            }
            else
            {
                Debug.Log("reader.ReadToEnd().Len = " + str.Length);
            }
            Debug.Log(reader.ReadToEnd());
			Debug.Log(e.ToString());
            reader.Close();
            fs.Close();
            reader = null;
            fs = null;
			return false;
		}

        return true;        
    }

    bool UpdateLocalDataListInfo()
    {
        string path = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW) + "/FileList.t3lk";
        bool ret = LoadLocalDataListInfo(path);
        return ret;
    }

    protected void ParseDownLoadAndRemoveData()
    {
        ClientCommon.Log("ParseDownLoadAndRemoveData");
        bool ret = UpdateLocalDataListInfo();
        if(ret == false)
        {
            mLocalDataListInfo = new DataListInfo();
        }

        DataListInfo.GetDiff(ref UpdateTool.instance.mDownData, ref mRemoveData, mLocalDataListInfo, mServerDataListInfo);
        //restrict down load asset if leval of quality is low 
        UpdateDownLoadFile(ref UpdateTool.instance.mDownData);

        if (MiniClientControl.GetInstance().bMiniClient && MiniClientUpdater.instance.updateSucceed)
        {
            MiniClientUpdater.instance.CheckUpdateRes(ref UpdateTool.instance.mDownData);
        }

        TryContinueDownLoad();
    }

    void TryContinueDownLoad()
    {
        ClientCommon.Log("Begin Download Diff Resouce,  count " + UpdateTool.instance.mDownData.Count);
        UpdateTool.instance.Clear();

        UInt32 downLoadSize = 0;
        for (int i = 0; i < UpdateTool.instance.mDownData.Count; ++i)
        {
            downLoadSize += UpdateTool.instance.mDownData[i].mSize;
        }
        if((Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) &&
             downLoadSize > xyjClient.mStaticConfigSetting.DonwLoadCudeOn * 1024 )
        {
            float sizeM = (float)downLoadSize / (1024.0f * 1024.0f);
            string strTitle = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_WARRING");
            string strMSG = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_REACHABLEVIACARRIERDATANETWORK");
            strMSG = string.Format(strMSG, sizeM.ToString("0.00"));
            string strOK = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_CONTINUE");
            string strCancel = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_EXIT");

            string cancelDele = string.Format("UpdateCon:ContinueDownLoad:{0}", downLoadSize);
            SystemMessageBox.ShowCancelAndOther(strTitle, strMSG, strCancel, strOK, null, cancelDele);
        }
        else
        {
            ContinueDownLoad(downLoadSize.ToString());
        }
    }

    void ContinueDownLoad(string param)
    {
        ClientCommon.Log("Continue_DownLoad param = " + param);
        UInt32 downLoadSize = Convert.ToUInt32(param);
        ClientCommon.Log("Continue_DownLoad downLoadSize = " + downLoadSize);
        int totalCout = UpdateTool.instance.mDownData.Count;
        if (totalCout > 0)
        {
            ClientEvent _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateTopTextChange);
            if (_event != null)
            {
                _event.SetID(GameEventID.GEUpdateTopTextChange);
                _event.AddParameter(T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_UPDATEING"));
            }

            _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateTotalCountChange);
            if (_event != null)
            {
                _event.SetID(GameEventID.GEUpdateTotalCountChange);
                _event.AddParameter(totalCout);
                _event.AddParameter(downLoadSize);
            }

            UpdateTool.instance.cachePath = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW) + "/temp/";

            UpdateTool.instance.OnDoUpdateSelfComplete = UpdateComplete;
            ClientCommon.Log("HardWareQuality.GetQualityLevel() = " + HardWareQuality.HardWareLevel);
            {
                if (HardWareQuality.HardWareLevel > 1)
                {
                    UpdateTool.instance.mMaxDownLoadingCount = 2;
                }
                else
                {
                    UpdateTool.instance.mMaxDownLoadingCount = 8;
                }
            }
            UpdateTool.instance.mTotalDownLoadCount = totalCout;
            UpdateTool.instance.DoUpdateSelf();
        }
        else
        {
            Debug.Log("ContinueDownLoad totalCout <= 0 UpdateComplete true");
            UpdateComplete();
        }
    }

    void StartUpdate(ClientEvent eve)
    {
        GameUIManager.instance.CloseWindow("pcnotice_panel");

        StartCoroutine(StartUpdate());
    }

    void ForceUpdateClient(ClientEvent eve)
    {
        GameUIManager.instance.CloseWindow("pcnotice_panel");
        ForceUpdateClient(string.Empty);
    }
    
    void ForceUpdateClient(string param)
    {
        if (ServiceManager.GetInstance().CopyRes > 0)
        {
            CopyAllFiles();
        }
        else
        {
            OnInstallComplete();
        }
    }
    
    public void UpdateEnd(bool saveResVer = true)
    {
        PlatformManger.instance.EventNodeCollectionFunc((int)LogAnalyticsManager.LogAnalyticsNode.CLICK_RESUPDATATECOMPLETE, 0, "UpdataSuccess");
        
        if (saveResVer)
        {
            Debug.Log(string.Format("Save Res {0} {1}", xyjClient.GetResVersionName(), ServiceManager.GetInstance().VersionInt32));
            PlayerPrefs.SetInt(xyjClient.GetResVersionName(), ServiceManager.GetInstance().VersionInt32);
            PlayerPrefs.Save();
        }

        CreateUnZipInfo();

        LoadGameControl.GetInstance().OnLoadComplete = OnLoadComplete;
        LoadGameControl.GetInstance().StartLoadGame();
    }

    private void UpdateSysFile()
    {
        StreamingLoader.mSysFileList = null;
        if (mLocalDataListInfo == null)
        {
            UpdateLocalDataListInfo();
        }

        if (mLocalDataListInfo == null)
        {
            return;
        }
        List<string> list = null;
        DataListInfo.GetSysFile(mLocalDataListInfo, ref list);
        StreamingLoader.mSysFileList = list;
    }
    public void DownMiniClient(List<DataInfo> dataList)
    {
        List <DataInfo> list = new List<DataInfo>();
        for (int i = 0; i < dataList.Count; ++i)
        {
            list.Add(dataList[i]);
        }
        UpdateTool.instance.mDownData = list;
        mDownMini = true;
        TryContinueDownLoad();
    }
    protected void UpdateComplete(bool saveResVer = true)
    {
        Debug.Log("UpdateComplete");
        UpdateSysFile();
        if (MiniClientControl.GetInstance().bOpenMiniClient && MiniClientControl.GetInstance().bMiniClient)
        {
            if (mDownMini == false)
            {
                LoadAllConfig(saveResVer);
                return;
            }
            MiniClientUpdater.instance.ParseDownLoadAndRemoveData();
        }
        UpdateEnd(saveResVer);
    }

    protected void LoadAllConfig(bool saveResVer)
    {
        mSaveResVer = saveResVer;
        StreamingLoader.useLocalPath = true;
        WWWLoaderManager.instance.LoadResources(PkgSetting.PkgAllSceneAsset, new Loader.LoadCompleteCallBack_UpLayer(LoadAllConfigEnd), AssetType.AssetType_AssetBundle, AssetPRI.DownloadPRI_Common, AssetLoadType.Default);
    }

    protected void LoadAllConfigEnd(Loader wwwLoader)
    {
        ResourceConfigManager.instance.LoadAllConfig(wwwLoader);
        MiniClientControl.GetInstance().ShowMiniClientUpdateDialog(mSaveResVer);
    }
    
    protected void CreateUnZipInfo()
    {
        if (xyjClient.mStaticConfigSetting == null || xyjClient.mStaticConfigSetting.mZipFileList == null || mLocalDataListInfo == null)
        {
            return;
        }
        
        for (int i = 0; i < xyjClient.mStaticConfigSetting.mZipFileList.Count; ++i )
        {
            ZipFileInfo fileInfo = xyjClient.mStaticConfigSetting.mZipFileList[i];
            if (fileInfo == null)
            {
                continue;
            }

            DataInfo dataInfo = mLocalDataListInfo.GetDataInfo((DataListType)fileInfo.ZipFileType, string.Format("{0}/{1}", "DataAndroid", fileInfo.ZipFile));
            if (dataInfo == null)
            {
                continue;
            }

            string MD5 = dataInfo.mDataMD5;
            string localMD5 = PlayerPrefs.GetString(fileInfo.UnZipFile);

            bool isReupzip = false;
            if (string.Equals(MD5, localMD5))
            {
                isReupzip = false;
            }
            else
            {
                isReupzip = true;
                PlayerPrefs.SetString(fileInfo.UnZipFile, MD5);
            }
            
            string outPath = string.Format("{0}/{1}/{2}.bytes", StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW), 
                xyjClient.mStaticConfigSetting.UnZipFolder, fileInfo.UnZipFile);

            if (isReupzip == true && File.Exists(outPath))
            {
                File.Delete(outPath);
            }

            UnZipFileManager.GetInstance().AddUnZipInfo(fileInfo.UnZipFile, outPath, isReupzip);
        }
    }
    protected void UpdateFailed(string param = "")
    {
        Debug.Log("UpdateFailed");
        if (MiniClientControl.GetInstance().bMiniClient)
        {
            MiniClientControl.GetInstance().ForcePause(true);
        }
        
        UpdateLocalDataListInfo();
        CreateUnZipInfo();

        LoadGameControl.GetInstance().OnLoadComplete = OnLoadComplete;
        LoadGameControl.GetInstance().StartLoadGame();
    }


    protected void OnLoadComplete()
    {
        ClientCommon.Log("OnLoadComplete");
        ClientEvent _event = ClientEventManager.GetInstance().AddEvent(GameEventID.GELoadSceneChangeBackTexture);
        if(_event != null)
        {
            _event.SetID(GameEventID.GELoadSceneChangeBackTexture);
            _event.AddParameter(true);
        }

        T3MemoryManager.GetInstance().ConfigLoaded();
        GameUIManager.instance.CloseWindowToRollback("load_scene_panel");
        GameStateManager.GetInstance().SetActiveState(GameStateType.ELogin);
        PushMsgManger.GetInstance().UpdatePushMsg();
        
        GameUIManager.instance.PreLoadUIResource();
        //initialize antibot sdk
        AntibotManager.GetInstance().InitSDK();

        if (DataListInfo.FindStreamFile("ss_start_2.mp4"))
        {
            Handheld.PlayFullScreenMovie("ss_start_2.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
            AudioManager.GetInstance().SwitchAudio(true);
            PlayerPrefs.SetInt("T3SS.ss_start_2", 1);
            PlayerPrefs.Save();
        }

        xyjClient.mUpdateEnd = true;
        Destroy(LoadGameControl.GetInstance());
        Destroy(InstallDataControl.instance.gameObject);
        Destroy(UpdateTool.instance.gameObject);
        Destroy(gameObject);
    }
}
