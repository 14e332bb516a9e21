/*
 * Collects a list of file paths with no repeats and saves it as an XML-serialized string list in a
 * text file in a MiniExport folder beside the data path, or loads such a list back. Write sorts
 * before saving, so the file order does not depend on the order of Add calls. Read replaces the
 * whole list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

using Assets.Scripts.Logic.Utility;


/// <summary>
/// 为方面export资源到另外一个工程中写这个类
/// </summary>
public class ExportMiniData
{
    protected List<string> mExportFiles = new List<string>();

    public ExportMiniData() { }

    public List<string> GetExportFiles()
    {
        return mExportFiles;
    }

    public void Add(string file)
    {
        // Null and empty paths are dropped, and repeated paths are kept once, so the saved list
        // has no duplicates.
        if (string.IsNullOrEmpty(file)) return;
        if (mExportFiles.Contains(file)) return;
        mExportFiles.Add(file);
    }

    protected void Sort()
    {
        // string.Compare is culture-sensitive, so the saved order follows the current culture's
        // rules.
        mExportFiles.Sort(string.Compare);
    }

    public void Write(string name)
    {
        Sort();

        // For example, name "ui" gives <dataPath>/../MiniExport/ui.txt; the folder is created
        // below if it is missing.
        string strFilePath = string.Format("{0}/../MiniExport/{1}.txt", Application.dataPath, name);

        if (File.Exists(strFilePath))
        {
            File.Delete(strFilePath);
        }

        string path = Path.GetDirectoryName(strFilePath);
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        string txt = GenericXmlSerializer.WriteToXmlString<List<string>>(mExportFiles);

        FileStream fs = null;
        StreamWriter sw = null;
        try
        {
            // 根据path创建file对象指向
            fs = new FileStream(strFilePath, FileMode.Create);

            sw = new StreamWriter(fs);
            sw.Write(txt);
            sw.Flush();
            sw.Close();
            fs.Close();
            sw = null;
            fs = null;
            
        }
        catch (Exception er)
        {
            if (sw != null) sw.Close();
            if (fs != null) fs.Close();
            sw = null;
            fs = null;
            Debug.Log(er.ToString());
            return;
        }
    }

    public void Read(string name)
    {
        string strFile = string.Format("{0}/../MiniExport/{1}.txt", Application.dataPath, name);

        // A missing file leaves the current list untouched rather than emptying it.
        if (!File.Exists(strFile))
        {
            return;
        }

        mExportFiles = GenericXmlSerializer.LoadFromXmlFile<List<string>>(strFile);
    }

}
