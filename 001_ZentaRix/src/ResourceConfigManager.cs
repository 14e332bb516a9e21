/*
 * Collects named text configurations from two sources and turns them into typed data with LitJson.
 * One list is built from text assets under a Resources folder, each wrapped as a TextFileHolder;
 * the other takes the TextFileHolder objects returned by a Loader's LoadAll. Every getter asks
 * FileListSort for the lookup order (loader list first, Resources list second) and searches by
 * exact name. Scene data takes the first match, dictionaries keep earlier values for repeated
 * keys, and the other types merge later matches into the first through AddData. Loading appends,
 * so Clear must run before a reload.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using LitJson;

public class ResourceConfigManager
{
    protected static ResourceConfigManager mInstance;
    /// <summary>
    /// Created on first access; no Unity object is involved.
    /// </summary>
    public static ResourceConfigManager instance
    {
        get { if (mInstance == null) { mInstance = new ResourceConfigManager(); } return mInstance; }
    }

    /// <summary>
    /// Holders taken from the Loader in LoadAllConfig(Loader); searched first.
    /// </summary>
    protected List<TextFileHolder> mAssetFileList = new List<TextFileHolder>();
    /// <summary>
    /// Holders built from Resources text assets; searched after the loader list.
    /// </summary>
    protected List<TextFileHolder> mResFileList = new List<TextFileHolder>();
    /// <summary>
    /// Set by LoadAllConfig(Loader) and reset to false by Clear.
    /// </summary>
    public bool mConfigLoaded = false;
    public void Init()
    {
        Clear();
    }

    public void Clear()
    {
        mResFileList.Clear();
        mAssetFileList.Clear();
        mConfigLoaded = false;
    }

    /// <summary>
    /// Wraps each TextAsset under configPath in a new TextFileHolder holding its text and name, and
    /// skips other asset types. It appends to fileList without clearing it, so loading twice
    /// creates duplicates, and FindHolder returns the first of them. Returns false only when
    /// LoadAll gives null; a folder with no text assets still returns true.
    /// </summary>
    public bool LoadAllConfig(string configPath, ref List<TextFileHolder> fileList)
    {
        UnityEngine.Object[] configArray = Resources.LoadAll(configPath);
        if (configArray == null)
            return false;
        foreach (UnityEngine.Object config in configArray)
        {
            TextAsset textAsset = config as TextAsset;
            if (textAsset == null)
                continue;
            TextFileHolder text = ScriptableObject.CreateInstance<TextFileHolder>();
            text.bin = textAsset.text;
            text.name = config.name;
            fileList.Add(text);
        }
        return true;
    }

    /// <summary>
    /// Loads the Resources folder first, then keeps the holders from the loader if one is given.
    /// mConfigLoaded becomes true when the Resources step succeeded or LoadAll returned an array.
    /// The method returns true in every case.
    /// </summary>
    public bool LoadAllConfig(Loader asset)
    {
        bool assetLoaded = false;
        bool FenBBLoaded = false;
        bool resLoaded = false;
        
        resLoaded = LoadAllConfig(PkgSetting.PkgResConfigFolser, ref mResFileList);

        //获取资源数据
        if (asset != null)
        {
            // LoadAll results that are not TextFileHolder are skipped. An empty array still counts
            // as loaded.
            UnityEngine.Object[] textFileHolders = asset.LoadAll();
            if (textFileHolders != null)
            {
                foreach (UnityEngine.Object textFileHolder in textFileHolders)
                {
                    TextFileHolder tHolder = textFileHolder as TextFileHolder;
                    if (tHolder == null)
                        continue;
                    mAssetFileList.Add(tHolder);
                }
                FenBBLoaded = true;
            }
            else
            {
                FenBBLoaded = false;
            }
        }
        mConfigLoaded = FenBBLoaded | assetLoaded | resLoaded;
        return true ;
    }

    /// <summary>
    /// Returns the first holder with this name, checking the loader list before the Resources list,
    /// and parses its text as SceneDataEx.
    /// </summary>
    public SceneDataEx GetSceneData(string name)
    {
        List<TextFileHolder> first = null;
        List<TextFileHolder> second = null;
        List<TextFileHolder> third = null;

        FileListSort(ref first, ref second, ref third);

        TextFileHolder tHolder = FindHolder(first, name);
        if (tHolder == null)
            tHolder = FindHolder(second, name);
        if (tHolder == null)
            tHolder = FindHolder(third, name);
        // If the holder found has null text, the result is null and later lists are not tried.
        if (tHolder == null || tHolder.bin == null)
            return null;
        return JsonMapper.ToObject<SceneDataEx>(tHolder.bin);
    }

    /// <summary>
    /// Sets the search order shared by all getters: first is the loader list, second is the
    /// Resources list, and third stays null. The list references are handed over, not copied.
    /// </summary>
    private bool FileListSort(ref List<TextFileHolder> first, ref List<TextFileHolder> second, ref List<TextFileHolder> third,  bool block = false)
    {
        first = null;
        second = null;
        third = null;

        first = mAssetFileList;

        second = mResFileList;

        return true;
    }

    /// <summary>
    /// Compares names with ordinal, case-sensitive equality and returns the first hit. A null list
    /// gives null.
    /// </summary>
    private TextFileHolder FindHolder(List<TextFileHolder> holderList, string name)
    {
        if (holderList == null)
            return null;
        for (int i = 0; i < holderList.Count; ++i)
        {
            if (string.Equals(name, holderList[i].name))
                return holderList[i];
        }
        return null;
    }
    
    // 用于GameSetting.csv
    public Dictionary<string, string> GetConfig(string name)
    {
        // Parses each list's holder text as a string dictionary and merges the results, keeping
        // the earlier list's value when a key repeats. With first {a:1} and second {a:2, b:3} the
        // result is {a:1, b:3}. Returns null when no list has the name.
        List<TextFileHolder> first = null;
        List<TextFileHolder> second = null;
        List<TextFileHolder> third = null;
        FileListSort(ref first, ref second, ref third);
        Dictionary<string, string> dataList = null;
        TextFileHolder tHolder = FindHolder(first, name);
        if (tHolder != null && tHolder.bin != null)
        {
            dataList = JsonMapper.ToObject<Dictionary<string, string>>(tHolder.bin);
        }
        // Used only as the out target of TryGetValue, which here just tests whether a key is
        // present.
        string internalTempValue = null;

        tHolder = FindHolder(second, name);
        if( tHolder != null && tHolder.bin != null)
        {
            if (dataList == null)
            {
                dataList = JsonMapper.ToObject<Dictionary<string, string>>(tHolder.bin);
            }
            else
            {
                Dictionary<string, string> tempList = JsonMapper.ToObject<Dictionary<string, string>>(tHolder.bin);
                if (tempList != null)
                {
                    foreach (KeyValuePair<string, string> pair in tempList)
                    {
                        if (!dataList.TryGetValue(pair.Key, out internalTempValue))
                        {
                            dataList.Add(pair.Key, pair.Value);
                        }
                    }
                }
            }
        }

        tHolder = FindHolder(third, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (dataList == null)
            {
                dataList = JsonMapper.ToObject<Dictionary<string, string>>(tHolder.bin);
            }
            else
            {
                Dictionary<string, string> tempList = JsonMapper.ToObject<Dictionary<string, string>>(tHolder.bin);
                if (tempList != null)
                {
                    foreach (KeyValuePair<string, string> pair in tempList)
                    {
                        if (!dataList.TryGetValue(pair.Key, out internalTempValue))
                        {
                            dataList.Add(pair.Key, pair.Value);
                        }
                    }
                }
            }
        }

        return dataList;
    }

    /// <summary>
    /// Deserializes the first match as ParticleData, then merges any match from a later list into
    /// it with AddData. If no earlier list had a match, a later match becomes the result itself.
    /// </summary>
    public ParticleData GetParticleData(string name)
    {
        List<TextFileHolder> first = null;
        List<TextFileHolder> second = null;
        List<TextFileHolder> third = null;
        FileListSort(ref first, ref second, ref third);
        ParticleData data = null;

        TextFileHolder tHolder = FindHolder(first, name);
        if (tHolder != null && tHolder.bin != null)
        {
            data = JsonMapper.ToObject<ParticleData>(tHolder.bin);
        }

        tHolder = FindHolder(second, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<ParticleData>(tHolder.bin);
            }
            else
            {
                ParticleData tempData = JsonMapper.ToObject<ParticleData>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        tHolder = FindHolder(third, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<ParticleData>(tHolder.bin);
            }
            else
            {
                ParticleData tempData = JsonMapper.ToObject<ParticleData>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        return data;
    }

    /// <summary>
    /// Same layering as GetParticleData, applied to GameDataList.
    /// </summary>
    public GameDataList GetGameDataList(string name, bool block = false)
    {
        List<TextFileHolder> first = null;
        List<TextFileHolder> second = null;
        List<TextFileHolder> third = null;
        FileListSort(ref first, ref second, ref third, block);
        GameDataList data = null;

        TextFileHolder tHolder = FindHolder(first, name);
        if (tHolder != null && tHolder.bin != null)
        {
            data = JsonMapper.ToObject<GameDataList>(tHolder.bin);
        }

        tHolder = FindHolder(second, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<GameDataList>(tHolder.bin);
            }
            else
            {
                GameDataList tempData = JsonMapper.ToObject<GameDataList>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        tHolder = FindHolder(third, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<GameDataList>(tHolder.bin);
            }
            else
            {
                GameDataList tempData = JsonMapper.ToObject<GameDataList>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        return data;
    }

    /// <summary>
    /// Same layering as GetParticleData, applied to UIPanelData.
    /// </summary>
    public UIPanelData GetUIPanelData(string name)
    {
        List<TextFileHolder> first = null;
        List<TextFileHolder> second = null;
        List<TextFileHolder> third = null;
        FileListSort(ref first, ref second, ref third);
        UIPanelData data = null;

        TextFileHolder tHolder = FindHolder(first, name);
        if (tHolder != null && tHolder.bin != null)
        {
            data = JsonMapper.ToObject<UIPanelData>(tHolder.bin);
        }

        tHolder = FindHolder(second, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<UIPanelData>(tHolder.bin);
            }
            else
            {
                UIPanelData tempData = JsonMapper.ToObject<UIPanelData>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        tHolder = FindHolder(third, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<UIPanelData>(tHolder.bin);
            }
            else
            {
                UIPanelData tempData = JsonMapper.ToObject<UIPanelData>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        return data;
    }

    /// <summary>
    /// Same layering applied to UIIconData; null when no list has a holder of that name with text.
    /// </summary>
    public UIIconData GetUIIconData(string name)
    {
        List<TextFileHolder> first = null;
        List<TextFileHolder> second = null;
        List<TextFileHolder> third = null;
        FileListSort(ref first, ref second, ref third);
        UIIconData data = null;

        TextFileHolder tHolder = FindHolder(first, name);
        if (tHolder != null && tHolder.bin != null)
        {
            data = JsonMapper.ToObject<UIIconData>(tHolder.bin);
        }

        tHolder = FindHolder(second, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<UIIconData>(tHolder.bin);
            }
            else
            {
                UIIconData tempData = JsonMapper.ToObject<UIIconData>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        tHolder = FindHolder(third, name);
        if (tHolder != null && tHolder.bin != null)
        {
            if (data == null)
            {
                data = JsonMapper.ToObject<UIIconData>(tHolder.bin);
            }
            else
            {
                UIIconData tempData = JsonMapper.ToObject<UIIconData>(tHolder.bin);
                data.AddData(tempData);
            }
        }
        return data;
    }
}
