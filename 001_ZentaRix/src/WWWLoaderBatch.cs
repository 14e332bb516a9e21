using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A group of loaders fetched together: an optional main asset (first in AssetLoaderQueue) and
/// its dependents. The batch is complete when every loader of the queue is done; the complete
/// handlers then run once each. A handler inserted into a complete batch runs at once.
/// </summary>
public class WWWLoaderBatch
{
    public delegate void BatchComplete(WWWLoaderBatch batch);

    public event BatchComplete mBatchCompleteEvent;

    private readonly List<Loader> mAssetLoaderQueue = new List<Loader>();
    public List<Loader> AssetLoaderQueue
    {
        get { return mAssetLoaderQueue; }
    }

    private Loader mMainLoader = null;
    public Loader MainLoader
    {
        get { return mMainLoader ?? (mAssetLoaderQueue.Count > 0 ? mAssetLoaderQueue[0] : null); }
    }

    public int BatchRefCount = 0;
    public bool RemoveQuickly = false;
    public List<object> batchParams = null;

    public int totalAssetNumInQueue
    {
        get { return mAssetLoaderQueue.Count; }
    }

    /// <summary>
    /// How many loaders of the queue are done (with or without error); the empty slot of a
    /// resource without name counts as done.
    /// </summary>
    public int BatchCmpLoaderNum
    {
        get
        {
            int num = 0;
            for (int i = 0; i < mAssetLoaderQueue.Count; i++)
            {
                if (mAssetLoaderQueue[i] == null || mAssetLoaderQueue[i].isDone)
                {
                    num++;
                }
            }
            return num;
        }
    }

    /// <summary>
    /// True when the queue holds at least one loader and all of them are done.
    /// </summary>
    public bool IsBatchLoadCompleted
    {
        get { return mAssetLoaderQueue.Count > 0 && BatchCmpLoaderNum == mAssetLoaderQueue.Count; }
    }

    /// <summary>
    /// Share of done loaders, 0 to 1; an empty batch has made no progress.
    /// </summary>
    public float GetProgress()
    {
        if (mAssetLoaderQueue.Count == 0)
        {
            return 0f;
        }
        return (float)BatchCmpLoaderNum / mAssetLoaderQueue.Count;
    }

    /// <summary>
    /// Fetches the main asset (when sMainUrl is given) and then each dependent, in order.
    /// </summary>
    public void SetBatchParams(string sMainUrl, List<string> depends, List<object> batchParams, AssetPRI assetPRIType)
    {
        this.batchParams = batchParams;
        if (!string.IsNullOrEmpty(sMainUrl))
        {
            mMainLoader = AddLoader(sMainUrl, null, assetPRIType);
        }
        if (depends != null)
        {
            for (int i = 0; i < depends.Count; i++)
            {
                AddLoader(depends[i], null, assetPRIType);
            }
        }
        CheckComplete();
    }

    /// <summary>
    /// Adds one more resource to the batch; callBack runs when that resource is loaded.
    /// </summary>
    public void AddDependentsLoader(string url, Loader.LoadCompleteCallBack_UpLayer callBack, AssetPRI assetPRIType)
    {
        AddLoader(url, callBack, assetPRIType);
        CheckComplete();
    }

    /// <summary>
    /// Adds a complete handler. It runs now when the batch is already complete, else once when
    /// it completes. The same handler is not added twice.
    /// </summary>
    public void CmpInsertElementToBatch(BatchComplete fun)
    {
        if (fun == null)
        {
            return;
        }
        if (IsBatchLoadCompleted)
        {
            try
            {
                fun(this);
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
            return;
        }
        mBatchCompleteEvent -= fun;
        mBatchCompleteEvent += fun;
    }

    /// <summary>
    /// Releases the loaders of the batch and forgets its handlers and parameters.
    /// </summary>
    public void Free()
    {
        for (int i = 0; i < mAssetLoaderQueue.Count; i++)
        {
            Loader loader = mAssetLoaderQueue[i];
            if (loader != null && loader.WWWLoaderRefCount > 0)
            {
                loader.WWWLoaderRefCount--;
            }
        }
        mAssetLoaderQueue.Clear();
        mMainLoader = null;
        mBatchCompleteEvent = null;
        batchParams = null;
        BatchRefCount = 0;
    }

    private Loader AddLoader(string url, Loader.LoadCompleteCallBack_UpLayer callBack, AssetPRI assetPRIType)
    {
        Loader loader = WWWLoaderManager.instance.LoadResources(url, callBack, AssetType.AssetType_AssetBundle, assetPRIType);
        mAssetLoaderQueue.Add(loader);
        return loader;
    }

    /// <summary>
    /// Runs the complete handlers once the batch is complete. The list is cleared before they
    /// run, so each handler runs once and may insert new ones.
    /// </summary>
    private void CheckComplete()
    {
        if (!IsBatchLoadCompleted || mBatchCompleteEvent == null)
        {
            return;
        }
        BatchComplete current = mBatchCompleteEvent;
        mBatchCompleteEvent = null;
        try
        {
            current(this);
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }
}
