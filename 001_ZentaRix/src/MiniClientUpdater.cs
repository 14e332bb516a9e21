using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The update step of the mini client (the small package that fetches most resources later, in
/// game). Its shipped list (mini_client_res.txt, one resource path a line) names the resources
/// the mini client needs before it can start; an update then downloads only those, and the other
/// changed files are kept back and written to the pending list (mini_client_pending.txt in the
/// writable folder) that the in-game downloader works through.
/// </summary>
public class MiniClientUpdater
{
    public const string ConfName = "mini_client_res.txt";
    public const string PendingName = "mini_client_pending.txt";

    private static MiniClientUpdater mInstance = null;
    public static MiniClientUpdater instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new MiniClientUpdater();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// The shipped list was read; without it the update is not narrowed.
    /// </summary>
    public bool updateSucceed = false;

    private readonly HashSet<string> mStartRes = new HashSet<string>();
    private readonly List<DataInfo> mPending = new List<DataInfo>();

    public IEnumerator LoadConf()
    {
        updateSucceed = false;
        mStartRes.Clear();
        string path = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_StreamingAssets) + ConfName;
        WWW www = new WWW(path);
        yield return www;
        if (string.IsNullOrEmpty(www.error) && www.text != null)
        {
            string[] lines = www.text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length > 0)
                {
                    mStartRes.Add(line);
                }
            }
            updateSucceed = true;
        }
        else
        {
            Debug.Log("MiniClientUpdater: no " + ConfName + ": " + www.error);
        }
        www.Dispose();
    }

    /// <summary>
    /// Keeps in the download list only what the mini client needs to start; the rest is held
    /// back as pending.
    /// </summary>
    public void CheckUpdateRes(ref List<DataInfo> downData)
    {
        if (downData == null)
        {
            return;
        }
        for (int i = downData.Count - 1; i >= 0; i--)
        {
            DataInfo info = downData[i];
            if (info != null && !mStartRes.Contains(info.mDataPath))
            {
                mPending.Add(info);
                downData.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// After the update: appends the held-back files to the pending list on disk (once each) and
    /// forgets them here.
    /// </summary>
    public void ParseDownLoadAndRemoveData()
    {
        if (mPending.Count == 0)
        {
            return;
        }
        string file = Path.Combine(StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW), PendingName);
        HashSet<string> known = new HashSet<string>();
        if (File.Exists(file))
        {
            foreach (string line in File.ReadAllLines(file))
            {
                known.Add(line);
            }
        }
        List<string> add = new List<string>();
        for (int i = 0; i < mPending.Count; i++)
        {
            if (known.Add(mPending[i].mDataPath))
            {
                add.Add(mPending[i].mDataPath);
            }
        }
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.AppendAllLines(file, add);
        mPending.Clear();
    }
}
