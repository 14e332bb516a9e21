using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out one loader per resource name and fetches it. Fetches run at once, so the handler
/// passed to LoadResources has run when LoadResources returns; asking again for a resource that
/// is already loaded reuses its loader and runs the new handler straight away.
/// </summary>
public class WWWLoaderManager
{
    private static WWWLoaderManager mInstance = null;
    public static WWWLoaderManager instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new WWWLoaderManager();
            }
            return mInstance;
        }
    }

    private readonly Dictionary<string, Loader> mLoaders = new Dictionary<string, Loader>();

    /// <summary>
    /// How many downloads may run at once. Local fetches finish at once, so this only records the
    /// wish of the caller; values below 1 count as 1.
    /// </summary>
    private int mDLThreadNum = 1;

    public void SetDLThreadNum(int num)
    {
        mDLThreadNum = num < 1 ? 1 : num;
    }

    /// <summary>
    /// Returns the loader of the resource, with its reference count raised by one, after the
    /// fetch has finished and callBack has run (also on error: the callback checks GetError). An
    /// empty name gives null and runs nothing.
    /// </summary>
    public Loader LoadResources(string name, Loader.LoadCompleteCallBack_UpLayer callBack, AssetType assetType, AssetPRI assetPRI, AssetLoadType loadType = AssetLoadType.Default)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        Loader loader = null;
        if (mLoaders.TryGetValue(name, out loader) && loader != null && loader.isDone && loader.result == AssetResult.Result_Succeed)
        {
            loader.WWWLoaderRefCount++;
            if (loader.assetPRIType < assetPRI)
            {
                loader.assetPRIType = assetPRI;
            }
            CallBackNow(loader, callBack);
            return loader;
        }

        // A failed or unloaded loader is fetched anew, so a file that appears later is found.
        WWWLoader wwwLoader = loader as WWWLoader;
        if (wwwLoader == null)
        {
            wwwLoader = new WWWLoader();
            wwwLoader.LoaderType = typeof(WWWLoader);
        }
        int refCount = wwwLoader.WWWLoaderRefCount;
        wwwLoader.Reset();
        wwwLoader.mKey = name;
        wwwLoader.url = StreamingLoader.GetResourceUrl(name);
        wwwLoader.assetType = assetType;
        wwwLoader.assetPRIType = assetPRI;
        wwwLoader.WWWLoaderRefCount = refCount + 1;
        mLoaders[name] = wwwLoader;

        wwwLoader.BandCompleteCallBack(callBack);
        wwwLoader.LoadResThroughWWW();
        return wwwLoader;
    }

    /// <summary>
    /// Runs a handler on a loader that finished earlier; an exception in it is logged.
    /// </summary>
    private static void CallBackNow(Loader loader, Loader.LoadCompleteCallBack_UpLayer callBack)
    {
        if (callBack == null)
        {
            return;
        }
        try
        {
            callBack(loader);
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// True when the resource exists on this machine (updated local copy or StreamingAssets).
    /// </summary>
    public static bool CheckResource(string name)
    {
        return StreamingLoader.GetResourceFilePath(name) != null;
    }

    /// <summary>
    /// True when every resource of the list exists; a null or empty list passes.
    /// </summary>
    public static bool CheckResource(List<string> names)
    {
        if (names == null)
        {
            return true;
        }
        for (int i = 0; i < names.Count; i++)
        {
            if (!CheckResource(names[i]))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Unloads and forgets every loader, e.g. when the application quits.
    /// </summary>
    public void Distructor()
    {
        foreach (Loader loader in mLoaders.Values)
        {
            if (loader != null)
            {
                loader.UnLoad(true);
                loader.WWWLoaderRefCount = 0;
            }
        }
        mLoaders.Clear();
    }
}
