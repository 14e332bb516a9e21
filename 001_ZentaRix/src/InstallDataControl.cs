/*
 * Drives the on-device install step of a Unity client, which copies or removes the packaged
 * "DataAndroid" assets and then reconciles file lists. The singleton runs a coroutine chain:
 * InstallData updates the loading screen, AndroidCopy walks the plugin's asset list, and
 * LoadStreamingFileList reads the packaged file list. LoadLocalFileList then reads the saved local
 * list, and MergeFileList merges the two and saves the result. The chain ends in MiniClientCopyEnd
 * or FullClientCopyEnd, which write version numbers to PlayerPrefs and fire OnInstallComplete
 * once. mLocalFileListInfo and mStreamingFileListInfo are shared between these steps, so each
 * stage must finish before the next one reads them.
 */
using System.Collections;
using System.Collections.Generic;
using FenteDex;
using System.IO;
using LitJson;

public class InstallDataControl : UnityEngine.MonoBehaviour
{
    public const int mBlockSize = 1024;
    /// <summary>
    /// Threshold compared against the free-space figure after it has been divided by 1024 twice in
    /// SDCardNotEnoughSpace.
    /// </summary>
    private const int minWriteSize = 100;
    
    public delegate void VOIDDeglate();
    /// <summary>
    /// Called once by whichever end method finishes the run, then set to null so a second end call
    /// cannot fire it again.
    /// </summary>
    public VOIDDeglate OnInstallComplete = null;

    private int mTotalFileNum;
    /// <summary>
    /// Running counters used by Copy/CopyAll for progress; AllFileInDir adds to mTotalFileNum, so
    /// both must be reset before a count starts.
    /// </summary>
    private int mCopyedNum;
    protected UnityEngine.Texture mBackTexture = null;
    protected DataListInfo mStreamingFileListInfo = null;
    protected DataListInfo mLocalFileListInfo = null;

    private static InstallDataControl mInst = null;
    /// <summary>
    /// Files processed per progress event in AndroidCopy, indexed by HardWareQuality.HardWareLevel;
    /// a level outside the array falls back to 2.
    /// </summary>
    public static int[] InstallFileDataNum = { 15, 15, 10, 10 };

    public static InstallDataControl instance
    {
        // Lazily creates a persistent "Install" GameObject carrying this component, so the
        // coroutines survive scene loads.
        get
        {
            if (mInst == null)
            {
                UnityEngine.GameObject go = new UnityEngine.GameObject("Install");
                UnityEngine.GameObject.DontDestroyOnLoad(go);
                mInst = go.AddComponent<InstallDataControl>();
               
            }
            return mInst;
        }
    }

    void OnDestroy()
    {
        // Clearing the static lets the next access to instance build a fresh object instead of
        // returning a destroyed one.
        mInst = null;
        OnInstallComplete = null;
        mBackTexture = null;
    }

    public void CopyBegin(bool isInstall = true)
    {
        StartCoroutine(InstallData(isInstall, true));
    }

    /// <summary>
    /// Runs the loading-screen setup over several frames, then hands off to AndroidCopy. The
    /// isCopyFile flag is true for copying and false for deleting, and it selects the wait text and
    /// the later copy or delete mode.
    /// </summary>
    protected IEnumerator InstallData(bool isInstall, bool isCopyFile)
    {
        // 切换安装加载背景图
        ClientEvent eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELoadSceneChangeBackTexture);
        if (eve != null)
        {
            eve.SetID(Common.GameEventID.GELoadSceneChangeBackTexture);
            eve.AddParameter(false);
        }

        // Yielding here lets the background-change event be handled before the load panel is
        // shown.
        yield return 0;
        GameUIManager.instance.ShowWindow("load_scene_panel");

        // 加载安装背景图资源
        string _sPath = string.Format("{0}{1}", StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_StreamingAssets),
             xyjClient.mStaticConfigSetting.InstallBack + ".jpg");

        UnityEngine.WWW _cWWW = new UnityEngine.WWW(_sPath);

        // Waits until the image read from StreamingAssets completes; on error mBackTexture keeps
        // its previous value, which is null on a fresh instance.
        yield return _cWWW;

        if (string.IsNullOrEmpty(_cWWW.error))
        {
            mBackTexture = _cWWW.texture;
        }
        else
        {
            UnityEngine.Debug.Log("www.error : " + _cWWW.error);
        }

        _cWWW.Dispose();
        _cWWW = null;

        // 通知切换安装背景图资源
        eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELoadSceneBack);
        if (eve != null)
        {

            eve.SetID(Common.GameEventID.GELoadSceneBack);
            // The texture is sent even when the load failed, so listeners may receive null.
            eve.AddParameter(mBackTexture);
        }
       
        yield return 1;
        GameUIManager.instance.ShowWindow("load_scene_panel");

        yield return 0;

        // tip改为安装中，请稍后...
        eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELoadSceneTopDynamicChange);
        if (eve != null)
        {
            eve.SetID(Common.GameEventID.GELoadSceneTopDynamicChange);
            eve.AddParameter(false);
        }
        
        eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUpdateTopTextChange);
        if (eve != null)
        {
            string strWait = string.Empty;

            if (isCopyFile)
            {
                strWait = T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_COPY_PLEASEWAIT_IOS");
            }
            else
            {
                strWait = T3StringManager.StringManagerParser.instance().GetCClauseStr("UPDATE_PLEASEWAIT_IOS");
            }
           
            eve.SetID(Common.GameEventID.GEUpdateTopTextChange);
            eve.AddParameter(strWait);
        }

        // 通知进度变化
        eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUpdateProgressChange);
        if (eve != null)
        {
            eve.SetID(Common.GameEventID.GEUpdateProgressChange);
            eve.AddParameter(0f);
        }

        yield return 0;

        // Without the plugin there is no way to enumerate or copy packaged assets, so the chain
        // stops here and no end method or callback runs.
        PluginTool pPlugin = PluginTool.instance;

        if (pPlugin == null)
        {
            yield break;
        }

        StartCoroutine(AndroidCopy(isCopyFile));
    }

    /// <summary>
    /// Unlike the end methods reached from MergeFileList, this writes the resource version only
    /// when the plugin reports a "DataAndroid" data file; otherwise it only logs.
    /// </summary>
    public void CopyEnd()
    {
        // 统计迁移资源时间
        PlatformManger.instance.EventNodeCollectionFunc(6, 0, "EndCopyResource");

        // 更新版本号
        UnityEngine.PlayerPrefs.SetInt(xyjClient.GetClientVersionName(), xyjClient.mResVersion.AppVersionInt);

        if (PluginTool.instance.HasDataFile("DataAndroid"))
        {
            ClientCommon.Log("PlayerPrefs : " + xyjClient.GetResVersionName() + " from " + UnityEngine.PlayerPrefs.GetInt(xyjClient.GetResVersionName())
                + " to " + xyjClient.mResVersion.ResVersionInt);

            UnityEngine.PlayerPrefs.SetInt(xyjClient.GetResVersionName(), xyjClient.mResVersion.ResVersionInt);
            UnityEngine.PlayerPrefs.Save();
        }
        else
        {
            ClientCommon.Log("mini client : " + xyjClient.GetResVersionName() + " from " + UnityEngine.PlayerPrefs.GetInt(xyjClient.GetResVersionName())
                + " to " + xyjClient.mResVersion.ResVersionInt);
        }

        if (OnInstallComplete != null)
        {
            OnInstallComplete();
            OnInstallComplete = null;
        }
    }

    /// <summary>
    /// Marks the client as mini and stores resource version 0, so the stored resource version
    /// cannot match a real one. Also used as the fallback whenever the packaged file list cannot be
    /// loaded or parsed.
    /// </summary>
    void MiniClientCopyEnd()
    {
        UnityEngine.Debug.Log("MiniClientCopyEnd");
        MiniClientControl.SetClietMini = true;

        UnityEngine.PlayerPrefs.SetInt(xyjClient.GetClientVersionName(), xyjClient.mResVersion.AppVersionInt);
        UnityEngine.PlayerPrefs.SetInt(xyjClient.GetResVersionName(), 0);
        UnityEngine.PlayerPrefs.Save();

        // The "from" value is read after the write above, so it shows the value just stored.
        UnityEngine.Debug.Log("mini client : " + xyjClient.GetResVersionName() + " from " + UnityEngine.PlayerPrefs.GetInt(xyjClient.GetResVersionName())
            + " to " + xyjClient.mResVersion.ResVersionInt);

        if (OnInstallComplete != null)
        {
            OnInstallComplete();
            OnInstallComplete = null;
        }
    }

    /// <summary>
    /// Clears the mini-client tag and stores the app's resource version, so the installed data
    /// counts as current.
    /// </summary>
    void FullClientCopyEnd()
    {
        UnityEngine.Debug.Log("FullClientCopyEnd");

        FenteDex.Singleton<MiniClientControl>.GetInstance().SetMiniClientTag(false, true);

        UnityEngine.PlayerPrefs.SetInt(xyjClient.GetClientVersionName(), xyjClient.mResVersion.AppVersionInt);

        UnityEngine.Debug.Log("PlayerPrefs : " + xyjClient.GetResVersionName() + " from " + UnityEngine.PlayerPrefs.GetInt(xyjClient.GetResVersionName())
            + " to " + xyjClient.mResVersion.ResVersionInt);

        UnityEngine.PlayerPrefs.SetInt(xyjClient.GetResVersionName(), xyjClient.mResVersion.ResVersionInt);
        UnityEngine.PlayerPrefs.Save();

        if (OnInstallComplete != null)
        {
            OnInstallComplete();
            OnInstallComplete = null;
        }
    }

    /// <summary>
    /// Same chain as CopyBegin but in delete mode: packaged files already present in the resource
    /// path are removed rather than copied.
    /// </summary>
    public void CopyFileList()
    {
        StartCoroutine(InstallData(true, false));
    }

    /// <summary>
    /// Iterates the plugin's packaged file index. In copy mode it writes only the files missing
    /// from the resource path; in delete mode it removes files that exist there. Progress is
    /// reported every copyFileNum files.
    /// </summary>
    IEnumerator AndroidCopy(bool copyFile)
    {
        ClientCommon.Log("AndroidCopy");

        yield return 0;

        int fileCount = PluginTool.instance.GetAssetFilesNumber("DataAndroid");

        // With 100 files at level 0, copyFileNum is 15, so events fire at i = 0, 15, …, 90 with
        // progress 0, 0.15, …, 0.9. In delete mode it becomes 150, and only i = 0 fires.
        int copyFileNum = 2;

        if (HardWareQuality.HardWareLevel < InstallFileDataNum.Length)
        {
            copyFileNum = InstallFileDataNum[HardWareQuality.HardWareLevel];
        }

        if (!copyFile)
        {
            copyFileNum *= 10;
        }
        for (int i = 0; i < fileCount; i++)
        {
            string filePath = PluginTool.instance.GetAssetFileName(i);

            // .t3lk 是 Jar包里存放的icon，不需要拷贝
            if (filePath.Contains(".t3lk"))
            {
                UnityEngine.Debug.Log(string.Format("not copy file = {0}", filePath));
                continue;
            }

            string sdFilePath = string.Format("{0}{1}", PluginTool.instance.GetResPath(), filePath);
            
            if (copyFile)
            {
                // Existing files are never overwritten, so a partly finished earlier run resumes
                // by filling only the gaps.
                if (!File.Exists(sdFilePath))
                {
                    PluginTool.instance.CopyAFile(filePath, sdFilePath);
                }    
            }
            else
            {
                if (File.Exists(sdFilePath))
                {
                    File.Delete(sdFilePath);
                }
            }
            // i = 0 always satisfies this, so an event fires before the first batch is done;
            // yielding here spreads the file work across frames.
            if (i % copyFileNum == 0)
            {
                // 通知进度变化
                ClientEvent eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUpdateProgressChange);
                if (eve != null)
                {

                    float progress = 1f;

                    if (fileCount > 0)
                    {
                        // Progress uses i before the current file is counted, so it never reaches
                        // 1 inside the loop; the event after the loop supplies 1.
                        progress = (float)i / (float)fileCount;
                    }
                    eve.AddParameter(progress);
                }

                yield return 0;
            }
        }

        // 通知进度变化
        ClientEvent eve2 = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUpdateProgressChange);
        if (eve2 != null)
        {
            eve2.SetID(Common.GameEventID.GEUpdateProgressChange);
            eve2.AddParameter(1f);
        }

        yield return 0;

        StartCoroutine(LoadStreamingFileList(copyFile));
    }

    /// <summary>
    /// Directory-based variant of the copy stage: it counts every file first so CopyAll can report
    /// a fraction, then continues into the same file-list step.
    /// </summary>
    IEnumerator Copy(string sourceDirectory, string targetDirectory, bool copyFile)
    {

        DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
        DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);

        mTotalFileNum = 0;
        mCopyedNum = 0;

        // 先算出所有文件数量
        AllFileInDir(diSource);

        yield return StartCoroutine(CopyAll(diSource, diTarget, copyFile));

        StartCoroutine(LoadStreamingFileList(copyFile));
    }

    /// <summary>
    /// Returns false when the free storage space is below the minimum write size.
    /// </summary>
    bool SDCardNotEnoughSpace()
    {
        long space = PluginTool.instance.GetSDFreeSize();

        if (space <= 0)
        {
            return true;
        }

        float freeSpace = space / 1024 / 1024;

        if (freeSpace < minWriteSize)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Shows the localized out-of-space error box and returns false when the space check fails.
    /// </summary>
    bool IsSatisfyCopyCondition()
    {
        if (!SDCardNotEnoughSpace())
        {
            string str = T3StringManager.StringManagerParser.instance().GetCClauseStr("SYSTEM_SPACENOTENOUGH");

            SystemMessageBox.MessageErrorBox(str, "title", "ok");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Mirrors the source tree into the target. Each file is copied when missing or deleted when
    /// present, depending on copyFile. Subdirectories are processed by nested coroutines that run
    /// to completion one after another.
    /// </summary>
    IEnumerator CopyAll(DirectoryInfo source, DirectoryInfo target, bool copyFile)
    {

        if (!Directory.Exists(target.FullName))
        {
            Directory.CreateDirectory(target.FullName);
        }

        int copyFileNum = 10;

        if (!copyFile)
        {
            copyFileNum *= 10;
        }

        // Copy each file into it’s new directory.
        foreach (FileInfo fi in source.GetFiles())
        {
            // The saved file list has this name, so it is excluded from the mirror.
            if (string.Equals(fi.Name, "FileList.t3lk"))
                continue;

            string destPath = Path.Combine(target.ToString(), fi.Name);

            try
            {
                if (copyFile)
                {
                    if (!File.Exists(destPath))
                    {
                        fi.CopyTo(destPath, true);
                    }
                }
                else
                {
                    if (File.Exists(destPath))
                    {
                        File.Delete(destPath);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure on one file is logged and the loop continues; the file is still
                // counted toward progress.
                UnityEngine.Debug.Log(ex.ToString());
            }

            mCopyedNum++;
            // Counts against the whole tree total from AllFileInDir, so 40 of 200 files gives
            // progress 0.2. Events fire every 10 files, or every 100 in delete mode.
            if (mCopyedNum % copyFileNum == 0)
            {
                // 通知进度变化
                ClientEvent eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUpdateProgressChange);
                if (eve != null)
                {

                    float progress = 1f;

                    if (mTotalFileNum > 0)
                    {
                        progress = (float)mCopyedNum / (float)mTotalFileNum;
                    }
                    eve.SetID(Common.GameEventID.GEUpdateProgressChange);
                    eve.AddParameter(progress);
                }

                yield return 0;
            }
        }

        // Copy each subdirectory using recursion.
        foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
        {
            DirectoryInfo nextTargetSubDir =
                target.CreateSubdirectory(diSourceSubDir.Name);
            // Waiting on the child coroutine keeps the shared counters consistent and finishes
            // each subtree before the next one starts.
            yield return StartCoroutine(CopyAll(diSourceSubDir, nextTargetSubDir, copyFile));
        }
    }

    /// <summary>
    /// Adds the files of the whole tree to the mTotalFileNum field rather than to a local value;
    /// recursive results are ignored, and the return value is the running total.
    /// </summary>
    int AllFileInDir(DirectoryInfo source)
    {

        if (!Directory.Exists(source.FullName))
        {
            return 0;
        }

        foreach (FileInfo fileName in source.GetFiles())
        {
            if (fileName != null)
                mTotalFileNum++;
        }

        foreach (DirectoryInfo subdir in source.GetDirectories())
        {
            AllFileInDir(subdir);
        }

        return mTotalFileNum;
    }

    /// <summary>
    /// Merge Streaming file list info and local file list info .
    /// </summary>
    void MergeFileList(bool copyAllFile)
    {
        List<DataInfo> listDiffFiles = new List<DataInfo>();

        bool bMiniClient = true;
        // 若是第一次迁移或之前迁移不完全文件列表被删掉的情形下，全量迁移 
        if (copyAllFile && mLocalFileListInfo != null)
        {
            DataListInfo.ResetAllFileFlag(ref mLocalFileListInfo, false);
            SaveFileList();
            bMiniClient = false;
        }
        else
        {
            bMiniClient = DataListInfo.GetStreamingAssetsDiff(out listDiffFiles, ref mLocalFileListInfo, mStreamingFileListInfo);

            if (listDiffFiles.Count > 0)
            {
                for (int i = 0; i < listDiffFiles.Count; i++)
                {
                    DataInfo dataInfo = listDiffFiles[i];

                    // A missing local list (no file or a parse failure) leaves nothing to add to,
                    // so the diff entries are skipped.
                    if (dataInfo == null || mLocalFileListInfo == null)
                    {
                        continue;
                    }

                    // The last argument starts each new entry at 0; mStreamFile is then set from
                    // the diff entry unless every file is being copied.
                    DataInfo newDataInfo = mLocalFileListInfo.AddDataInfo(dataInfo.mType, dataInfo.mDataPath, dataInfo.mDataMD5, 0);
                    if (newDataInfo != null)
                    {
                        if (copyAllFile)
                        {
                            newDataInfo.mStreamFile = false;
                        }
                        else
                        {
                            newDataInfo.mStreamFile = dataInfo.mStreamFile;
                        }
                    }
                }

                SaveFileList();
            }
        }

        // 本地资源文件信息 已与 研发机器上最新的资源做合并。保证玩家机器上的信息是最新的
        if (bMiniClient)
        {
            MiniClientCopyEnd();
        }
        else
        {
            FullClientCopyEnd();
        }
    }

    void SaveFileList()
    {
        UnityEngine.Debug.Log("InstallData SaveFileList");

        if (mLocalFileListInfo == null)
        {
            return;
        }

        // The whole local list is written as JSON; FileMode.Create truncates any earlier
        // FileList.t3lk, so the file always holds only the latest list.
        string json = JsonMapper.ToJson(mLocalFileListInfo);

        // 存储到本地可写目录
        string dirPath = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW);
        if (!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }

        string path = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW) + "/FileList.t3lk";

        FileStream fs = null;
        StreamWriter sw = null;

        try
        {
            fs = new FileStream(path, FileMode.Create);
            sw = new StreamWriter(fs);
            sw.Write(json);
            sw.Flush();
            sw.Close();
            fs.Close();
            sw = null;
            fs = null;
        }
        catch (System.Exception ex)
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

            UnityEngine.Debug.Log(ex.ToString());
        }
    }

    /// <summary>
    /// Reads FileList.ab from the "DataAndroid" folder in StreamingAssets as an asset bundle. It
    /// takes the "FileList" object's text and parses it as JSON. Any failure along the way ends the
    /// install as a mini client.
    /// </summary>
    IEnumerator LoadStreamingFileList(bool copyFile)
    {
        UnityEngine.Debug.Log("LoadStreamingFileList");

        string streamingFileListPath = string.Format("{0}{1}/FileList.ab", StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_StreamingAssets), "DataAndroid");

        UnityEngine.Debug.Log(string.Format("LoadStreamingFileList streamingFileListPath = {0}", streamingFileListPath));

        UnityEngine.WWW streamingFileListWww = new UnityEngine.WWW(streamingFileListPath);

        yield return streamingFileListWww;

        if (!string.IsNullOrEmpty(streamingFileListWww.error) || streamingFileListWww.assetBundle == null)
        {
            UnityEngine.Debug.Log(string.Format("LoadStreamingFileList streamingFileListWww.error = {0}", streamingFileListWww.error));
            MiniClientCopyEnd();
            yield break;
        }

        UnityEngine.Object pAssetSend = streamingFileListWww.assetBundle.Load("FileList");

        TextFileHolder config = pAssetSend as TextFileHolder;
        if (config == null)
        {
            // Each early exit unloads the bundle without unloading loaded objects and disposes the
            // request before finishing.
            streamingFileListWww.assetBundle.Unload(false);
            streamingFileListWww.Dispose();
            streamingFileListWww = null;
            MiniClientCopyEnd();
            yield break;
        }

        // 拿到需下载资源的资源列表
        try
        {
            mStreamingFileListInfo = null;
            mStreamingFileListInfo = JsonMapper.ToObject<DataListInfo>(config.bin);
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.Log(string.Format("LoadStreamingFileList JsonMapper.ToObject<DataListInfo> error. ex = {0}", ex.ToString()));
            streamingFileListWww.assetBundle.Unload(false);
            streamingFileListWww.Dispose();
            streamingFileListWww = null;
            MiniClientCopyEnd();
            yield break;
        }

        streamingFileListWww.assetBundle.Unload(false);
        streamingFileListWww.Dispose();
        streamingFileListWww = null;

        // 通知进度变化
        ClientEvent eve2 = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUpdateProgressChange);
        if (eve2 != null)
        {
            eve2.SetID(Common.GameEventID.GEUpdateProgressChange);
            eve2.AddParameter(1f);
        }

        yield return 0;

        // The local list must be loaded here because MergeFileList compares it with
        // mStreamingFileListInfo, which was just set.
        LoadLocalFileList();

        MergeFileList(copyFile);
    }

    void LoadLocalFileList()
    {
        // Reads the list that SaveFileList writes. The field is nulled first, so a missing or
        // unparsable file leaves mLocalFileListInfo null for the merge.
        string localFileListPath = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW) + "/FileList.t3lk";

        UnityEngine.Debug.Log(" LoadLocalFileList localFileListPath = " + localFileListPath);

        mLocalFileListInfo = null;

        if (!File.Exists(localFileListPath))
        {
            UnityEngine.Debug.Log("Local FileList.ab null" + localFileListPath);
            return;
        }

        UnityEngine.Debug.Log(localFileListPath);

        FileStream fs = new FileStream(localFileListPath, FileMode.Open);
        StreamReader reader = new StreamReader(fs);

        try
        {
            mLocalFileListInfo = JsonMapper.ToObject<DataListInfo>(reader.ReadToEnd());

            //读取完毕后记得关闭数据流
            reader.Close();
            fs.Close();
            reader = null;
            fs = null;
        }
        catch (System.Exception ex)
        {
            string str = reader.ReadToEnd();

            if (str == null)
            {
                UnityEngine.Debug.Log("reader.ReadToEnd() = null");
            }
            else
            {
                UnityEngine.Debug.Log("reader.ReadToEnd().Len = " + str.Length);
            }

            UnityEngine.Debug.Log(reader.ReadToEnd());

            UnityEngine.Debug.Log(ex.ToString());

            reader.Close();
            fs.Close();
            reader = null;
            fs = null;
        }
    }
}
