using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// Downloads for the update: the resource files UpdateControllerEx found changed (mDownData, at most
/// mMaxDownLoadingCount at a time, from the data address or else the standby one), a new app
/// package, and the fallback configs shipped in StreamingAssets. A file is kept only when its MD5
/// matches the list; it then replaces the local copy and enters the local file list.
/// </summary>
public class UpdateTool : MonoBehaviour
{
    public delegate void WWWDeglate(WWW asset);
    public delegate void UpdateSelfComplete(bool saveResVer);

    private static UpdateTool mInst = null;

    public string cachePath = string.Empty;
    public List<DataInfo> mDownData = new List<DataInfo>();
    public UpdateSelfComplete OnDoUpdateSelfComplete;
    public int mMaxDownLoadingCount = 8;
    public int mTotalDownLoadCount;

    private int mNext;
    private int mDownLoading;
    private int mDownLoaded;
    private int mFailed;

    public static UpdateTool instance
    {
        get
        {
            if (mInst == null)
            {
                GameObject go = new GameObject("UpdateTool");
                DontDestroyOnLoad(go);
                mInst = go.AddComponent<UpdateTool>();
            }
            return mInst;
        }
    }

    void OnDestroy()
    {
        if (mInst == this)
            mInst = null;
    }

    /// <summary>
    /// Forgets the progress of an earlier run (mDownData stays).
    /// </summary>
    public void Clear()
    {
        mNext = 0;
        mDownLoading = 0;
        mDownLoaded = 0;
        mFailed = 0;
    }

    /// <summary>
    /// Downloads mDownData, then calls OnDoUpdateSelfComplete: true when every file arrived, false
    /// when one failed (the resource version is then not saved, so the next start tries again).
    /// </summary>
    public void DoUpdateSelf()
    {
        Clear();
        StartCoroutine(DownLoadAll());
    }

    private IEnumerator DownLoadAll()
    {
        int max = Math.Max(1, mMaxDownLoadingCount);
        while (mNext < mDownData.Count || mDownLoading > 0)
        {
            while (mNext < mDownData.Count && mDownLoading < max)
            {
                DataInfo data = mDownData[mNext++];
                if (data == null)
                    continue;
                mDownLoading++;
                StartCoroutine(DownLoadOne(data));
            }
            yield return 0;
        }
        UpdateControllerEx.instance.SaveFileList();
        if (OnDoUpdateSelfComplete != null)
            OnDoUpdateSelfComplete(mFailed == 0);
    }

    private IEnumerator DownLoadOne(DataInfo data)
    {
        WWW www = new WWW(ServiceManager.GetInstance().DataPath + data.mDataPath);
        yield return www;
        if (!string.IsNullOrEmpty(www.error) || !Md5Matches(www.bytes, data.mDataMD5))
        {
            www = new WWW(ServiceManager.GetInstance().StandbyDataPath + data.mDataPath);
            yield return www;
        }
        if (string.IsNullOrEmpty(www.error) && Md5Matches(www.bytes, data.mDataMD5) && Install(data, www.bytes))
        {
            mDownLoaded++;
        }
        else
        {
            ClientCommon.Log("UpdateTool download failed: " + www.url + " " + www.error);
            mFailed++;
        }
        www.Dispose();
        mDownLoading--;

        ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEUpdateProgressChange);
        if (eve != null)
        {
            eve.SetID(GameEventID.GEUpdateProgressChange);
            int total = mTotalDownLoadCount > 0 ? mTotalDownLoadCount : mDownData.Count;
            eve.AddParameter(total > 0 ? (float)(mDownLoaded + mFailed) / total : 1f);
        }
    }

    private static bool Md5Matches(byte[] bytes, string md5)
    {
        if (bytes == null)
            return false;
        if (string.IsNullOrEmpty(md5))
            return true;
        string hex = Convert.ToHexString(MD5.HashData(bytes));
        return string.Equals(hex, md5, StringComparison.OrdinalIgnoreCase);
    }

    // Writes the file to the cache, moves it over the local copy and records it in the local list.
    private bool Install(DataInfo data, byte[] bytes)
    {
        try
        {
            string temp = System.IO.Path.Combine(cachePath, System.IO.Path.GetFileName(data.mDataPath));
            string target = System.IO.Path.Combine(StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW), data.mDataPath);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(temp));
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
            File.WriteAllBytes(temp, bytes);
            File.Move(temp, target, true);
        }
        catch (Exception e)
        {
            ClientCommon.Log("UpdateTool install failed: " + data.mDataPath + " " + e.Message);
            return false;
        }
        UpdateControllerEx controller = UpdateControllerEx.instance;
        if (controller.mLocalDataListInfo == null)
            controller.mLocalDataListInfo = new DataListInfo();
        DataInfo local = controller.mLocalDataListInfo.AddDataInfo(data.mType, data.mDataPath, data.mDataMD5, data.mSize);
        if (local != null)
            local.mStreamFile = false;
        return true;
    }

    /// <summary>
    /// Downloads the new app package into cachePath and hands it to the system to install.
    /// </summary>
    public IEnumerator HttpDownLoad(string url)
    {
        if (string.IsNullOrEmpty(url))
            yield break;
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            ClientCommon.Log("UpdateTool app download failed: " + url + " " + www.error);
            yield break;
        }
        string name = System.IO.Path.GetFileName(new Uri(url).AbsolutePath);
        string file = System.IO.Path.Combine(cachePath, string.IsNullOrEmpty(name) ? "app_upgrade" : name);
        Directory.CreateDirectory(cachePath);
        File.WriteAllBytes(file, www.bytes);
        Application.OpenURL(file);
    }

    /// <summary>
    /// Reads a config shipped in StreamingAssets (path relative to it) and hands the finished WWW
    /// to callback.
    /// </summary>
    public void LoadSysteamCfg(WWWDeglate callback, string path)
    {
        StartCoroutine(LoadSysteamCfgIE(callback, path));
    }

    private IEnumerator LoadSysteamCfgIE(WWWDeglate callback, string path)
    {
        WWW www = new WWW(StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_StreamingAssets) + path);
        yield return www;
        if (callback != null)
            callback(www);
    }
}
