using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Kind of a resource file in the file lists.
/// </summary>
public enum DataListType
{
    DataListType_Asset = 0,
    DataListType_Config = 1,
    DataListType_Zip = 2,
}

/// <summary>
/// One resource file of a file list: its path under the data folder (e.g. "DataAndroid/x.ab"),
/// MD5 (hex), size in bytes, and whether it is read from StreamingAssets (mStreamFile) rather than
/// from the writable local folder.
/// </summary>
public class DataInfo
{
    public DataListType mType;
    public string mDataPath = string.Empty;
    public string mDataMD5 = string.Empty;
    public uint mSize;
    public bool mStreamFile;
}

/// <summary>
/// A resource file list (JSON): the server's (FileList.ab), the one shipped in StreamingAssets and
/// the local one (FileList.t3lk) that records what the device holds. mMiniClient marks a shipped
/// list that does not hold the whole game.
/// </summary>
public class DataListInfo
{
    public bool mMiniClient;
    public List<DataInfo> mDataList = new List<DataInfo>();

    public DataInfo GetDataInfo(DataListType type, string path)
    {
        for (int i = 0; i < mDataList.Count; i++)
        {
            DataInfo d = mDataList[i];
            if (d != null && d.mType == type && d.mDataPath == path)
                return d;
        }
        return null;
    }

    /// <summary>
    /// Adds the file, or updates the entry of the same type and path; null for an empty path.
    /// </summary>
    public DataInfo AddDataInfo(DataListType type, string path, string md5, uint size)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        DataInfo d = GetDataInfo(type, path);
        if (d == null)
        {
            d = new DataInfo();
            d.mType = type;
            d.mDataPath = path;
            mDataList.Add(d);
        }
        d.mDataMD5 = md5 ?? string.Empty;
        d.mSize = size;
        return d;
    }

    private static bool SameMd5(string a, string b)
    {
        return string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Sets every entry's mStreamFile to flag (false once everything was copied to the local folder).
    /// </summary>
    public static void ResetAllFileFlag(ref DataListInfo info, bool flag)
    {
        if (info == null)
            return;
        foreach (DataInfo d in info.mDataList)
        {
            if (d != null)
                d.mStreamFile = flag;
        }
    }

    /// <summary>
    /// The shipped files the local list lacks or holds with another MD5 (local is made when null).
    /// True when the shipped list is a mini client's.
    /// </summary>
    public static bool GetStreamingAssetsDiff(out List<DataInfo> diff, ref DataListInfo local, DataListInfo streaming)
    {
        diff = new List<DataInfo>();
        if (local == null)
            local = new DataListInfo();
        if (streaming == null)
            return true;
        foreach (DataInfo s in streaming.mDataList)
        {
            if (s == null)
                continue;
            DataInfo l = local.GetDataInfo(s.mType, s.mDataPath);
            if (l == null || !SameMd5(l.mDataMD5, s.mDataMD5))
                diff.Add(s);
        }
        return streaming.mMiniClient;
    }

    /// <summary>
    /// Files to download (the server's files the local list lacks or holds with another MD5) and
    /// files to remove (local files the server no longer lists).
    /// </summary>
    public static void GetDiff(ref List<DataInfo> downList, ref List<DataInfo> removeList, DataListInfo local, DataListInfo server)
    {
        if (downList == null)
            downList = new List<DataInfo>();
        if (removeList == null)
            removeList = new List<DataInfo>();
        downList.Clear();
        removeList.Clear();
        if (server == null)
            return;
        foreach (DataInfo s in server.mDataList)
        {
            if (s == null)
                continue;
            DataInfo l = local != null ? local.GetDataInfo(s.mType, s.mDataPath) : null;
            if (l == null || !SameMd5(l.mDataMD5, s.mDataMD5))
                downList.Add(s);
        }
        if (local == null)
            return;
        foreach (DataInfo l in local.mDataList)
        {
            if (l != null && server.GetDataInfo(l.mType, l.mDataPath) == null)
                removeList.Add(l);
        }
    }

    /// <summary>
    /// Puts the MD5s of the list into the matching entries (by path); true when one changed.
    /// </summary>
    public static bool ResetFilesMd5(ref DataListInfo info, FileMd5List list)
    {
        if (info == null || list == null)
            return false;
        bool changed = false;
        foreach (FileMd5List.FileMd5 f in list.mFiles)
        {
            if (f == null)
                continue;
            foreach (DataInfo d in info.mDataList)
            {
                if (d != null && d.mDataPath == f.Path && !SameMd5(d.mDataMD5, f.Md5))
                {
                    d.mDataMD5 = f.Md5;
                    changed = true;
                }
            }
        }
        return changed;
    }

    /// <summary>
    /// True when every file that is not read from StreamingAssets is in the local folder.
    /// </summary>
    public static bool CheckAllRes(DataListInfo info)
    {
        if (info == null)
            return false;
        string root = StreamingLoader.GetBasePath(StreamingLoader.PathType.Type_WriteLocalNoWWW);
        foreach (DataInfo d in info.mDataList)
        {
            if (d == null || d.mStreamFile)
                continue;
            if (!File.Exists(Path.Combine(root, d.mDataPath)))
                return false;
        }
        return true;
    }

    /// <summary>
    /// The paths of the files read from StreamingAssets.
    /// </summary>
    public static void GetSysFile(DataListInfo info, ref List<string> list)
    {
        if (list == null)
            list = new List<string>();
        if (info == null)
            return;
        foreach (DataInfo d in info.mDataList)
        {
            if (d != null && d.mStreamFile)
                list.Add(d.mDataPath);
        }
    }

    /// <summary>
    /// Whether StreamingAssets holds the file.
    /// </summary>
    public static bool FindStreamFile(string name)
    {
        if (string.IsNullOrEmpty(name))
            return false;
        return File.Exists(Path.Combine(Application.streamingAssetsPath, name));
    }
}

/// <summary>
/// MD5s shipped with the client for files whose listed MD5 was wrong in older versions (XML).
/// </summary>
[XmlRoot("FileMd5List")]
public class FileMd5List
{
    public class FileMd5
    {
        [XmlAttribute("path")] public string Path = string.Empty;
        [XmlAttribute("md5")] public string Md5 = string.Empty;
    }

    [XmlElement("File")] public List<FileMd5> mFiles = new List<FileMd5>();
}
