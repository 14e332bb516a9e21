using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Works out where the client's files are read from: the StreamingAssets shipped with the
/// program, the writable local folder that holds updated files, or the resource server.
/// </summary>
public partial class StreamingLoader
{
    public enum PathType
    {
        /// <summary>
        /// The shipped StreamingAssets folder, as a WWW url ending in '/'.
        /// </summary>
        Type_StreamingAssets,
        /// <summary>
        /// The writable local folder as a plain path without a trailing '/', for System.IO.
        /// </summary>
        Type_WriteLocalNoWWW,
        /// <summary>
        /// The resource server root, ending in '/'.
        /// </summary>
        Type_Server,
    }

    /// <summary>
    /// True while the start-up config files are read: resources then come from StreamingAssets
    /// only, whatever useLocalPath says.
    /// </summary>
    public static bool mLoadSrvListUrl = false;

    /// <summary>
    /// When true, a resource that exists in the writable local folder (an updated file) is read
    /// from there instead of StreamingAssets.
    /// </summary>
    public static bool useLocalPath = false;

    /// <summary>
    /// Files that always come from StreamingAssets, even when useLocalPath is set. Null means none.
    /// </summary>
    public static List<string> mSysFileList = null;

    /// <summary>
    /// Resource server root; empty until SetAssetbundlePath finds one in the server list settings.
    /// </summary>
    private static string mServerPath = string.Empty;

    public static string GetBasePath(PathType type)
    {
        switch (type)
        {
            case PathType.Type_StreamingAssets:
                return ToUrl(Application.streamingAssetsPath) + "/";
            case PathType.Type_WriteLocalNoWWW:
                return Application.persistentDataPath;
            case PathType.Type_Server:
                return mServerPath;
        }
        return string.Empty;
    }

    /// <summary>
    /// The url a resource name is read from. A name that is already a url is kept. A name found
    /// in the writable local folder is taken from there when useLocalPath is set, unless it is a
    /// system file or the start-up configs are being read; otherwise it comes from StreamingAssets.
    /// </summary>
    internal static string GetResourceUrl(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return string.Empty;
        }
        if (name.Contains("://"))
        {
            return name;
        }
        string localPath = GetLocalFilePath(name);
        if (localPath != null)
        {
            return ToUrl(localPath);
        }
        return GetBasePath(PathType.Type_StreamingAssets) + name.TrimStart('/');
    }

    /// <summary>
    /// The file a resource name refers to on this machine: the updated local copy when it is to
    /// be used (see GetResourceUrl), else the StreamingAssets copy. Null when neither exists.
    /// </summary>
    internal static string GetResourceFilePath(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        string localPath = GetLocalFilePath(name);
        if (localPath != null)
        {
            return localPath;
        }
        string streamingPath = Path.Combine(Application.streamingAssetsPath, name.TrimStart('/'));
        return File.Exists(streamingPath) ? streamingPath : null;
    }

    private static string GetLocalFilePath(string name)
    {
        if (mLoadSrvListUrl || !useLocalPath)
        {
            return null;
        }
        if (mSysFileList != null && mSysFileList.Contains(name))
        {
            return null;
        }
        string localPath = Path.Combine(GetBasePath(PathType.Type_WriteLocalNoWWW), name.TrimStart('/'));
        return File.Exists(localPath) ? localPath : null;
    }

    private static string ToUrl(string path)
    {
        path = path.Replace('\\', '/');
        return path.StartsWith("/") ? "file://" + path : "file:///" + path;
    }
}
