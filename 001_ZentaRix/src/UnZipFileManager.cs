using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Knows, per packed file (e.g. "sheet_index", "sheet_block"), where its unpacked copy lives and
/// whether it must be written again (the package changed); writes the unpacked bytes there.
/// </summary>
public class UnZipFileManager : Singleton<UnZipFileManager>
{
    public class UnZipInfo
    {
        public string name;
        public string unFilePath;
        /// <summary>True when the unpacked copy is missing or stale and must be rewritten.</summary>
        public bool need;
    }

    private Dictionary<string, UnZipInfo> mInfos = new Dictionary<string, UnZipInfo>();

    public void Clear()
    {
        mInfos.Clear();
    }

    /// <summary>A later entry for the same file replaces the earlier one.</summary>
    public void AddUnZipInfo(string name, string unFilePath, bool need)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        UnZipInfo info = new UnZipInfo();
        info.name = name;
        info.unFilePath = unFilePath;
        info.need = need;
        mInfos[name] = info;
    }

    public UnZipInfo GetUnZipInfo(string name)
    {
        UnZipInfo info;
        return name != null && mInfos.TryGetValue(name, out info) ? info : null;
    }

    /// <summary>Writes the bytes (creating the folder); once written, the copy no longer needs rewriting.</summary>
    public void WriteFile(string path, byte[] bytes)
    {
        if (string.IsNullOrEmpty(path) || bytes == null)
        {
            return;
        }
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
        {
            Directory.CreateDirectory(dir);
        }
        File.WriteAllBytes(path, bytes);
        foreach (UnZipInfo info in mInfos.Values)
        {
            if (info.unFilePath == path)
            {
                info.need = false;
            }
        }
    }
}
