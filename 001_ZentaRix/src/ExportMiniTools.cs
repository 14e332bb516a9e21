/*
 * Singleton registry that maps export names to ExportMiniData lists and creates each list on first
 * request. Write2File writes every non-null list to a file named by its key.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using FenteDex;

public class ExportMiniTools : Singleton<ExportMiniTools>
{
    protected Dictionary<string, ExportMiniData> mAllData = new Dictionary<string, ExportMiniData>();

    public ExportMiniTools() { }

    public ExportMiniData GetExportMiniData(string name)
    {
        // Null or empty names return null and create no entry, so callers must check the result.
        if (string.IsNullOrEmpty(name)) return null;

        if (!mAllData.ContainsKey(name))
        {
            mAllData.Add(name, new ExportMiniData());
        }

        return mAllData[name];
    }

    public void Write2File()
    {
        foreach (KeyValuePair<string, ExportMiniData> pair in mAllData)
        {
            if (pair.Value == null) continue;
            pair.Value.Write(pair.Key);
        }
    }
}
