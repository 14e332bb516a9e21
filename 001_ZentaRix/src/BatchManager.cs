/*
 * Tracks loading batches in two lists: one for batches still downloading and one for finished
 * batches. Callers can reuse a batch whose main URL and dependency URLs match. CreateBatchLoader
 * queues a new batch and subscribes RemoveToDownloadedBatchList to its completion event; that
 * handler decrements the batch's reference count and moves it to the finished list. Update frees
 * finished batches whose count has reached zero, flagging each on one call and freeing it on a
 * later one. The manager lives on a GameObject kept across scene loads.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

class BatchManager:MonoBehaviour
{
    private static BatchManager mBatchManager = null;
    /// <summary>
    /// Finds a GameObject named BatchManager, or creates one at the origin, then keeps it across
    /// scene loads and adds this component to it. The static field caches the component for later
    /// calls.
    /// </summary>
    public static BatchManager instance
    {
        get
        {
            if (mBatchManager == null)
            {
	            string uniquName = "BatchManager";
	            GameObject managerObj = GameObject.Find(uniquName);
	            if (managerObj == null)
	            {
	                managerObj = new GameObject();
	                managerObj.transform.localPosition = Vector3.zero;
	                managerObj.transform.localRotation = Quaternion.identity;
	                managerObj.transform.localScale = Vector3.one;
	                managerObj.name = uniquName;
	            }
	            DontDestroyOnLoad(managerObj);
	            mBatchManager = managerObj.AddComponent<BatchManager>();
            }
	        return mBatchManager;
        }
    }

    List<WWWLoaderBatch> mBatchLoaderQueue = new List<WWWLoaderBatch>();
    private List<WWWLoaderBatch> mDownloadedBatchs = new List<WWWLoaderBatch>();

    /// <summary>
    /// Frees every non-null batch in both the downloading and finished lists, then empties both
    /// lists.
    /// </summary>
    public void Distructor()
    {
        //清空批次加载器
        for (int i = 0; i < mBatchLoaderQueue.Count; i++)
        {
            WWWLoaderBatch batch = mBatchLoaderQueue[i];
            if (batch == null)
                continue;
            batch.Free();
        }
        mBatchLoaderQueue.Clear();
        //清空已下载批次加载器
        for (int i = 0; i < mDownloadedBatchs.Count; i++)
        {
            WWWLoaderBatch batch = mDownloadedBatchs[i];
            if (batch == null)
                continue;
            batch.Free();
        }
        mDownloadedBatchs.Clear();
    }

	/// <summary>
	/// Walks the finished list, dropping nulls and skipping any batch with a positive
	/// BatchRefCount. An unreferenced batch already flagged RemoveQuickly is removed and freed;
	/// otherwise at most one unflagged batch is flagged per call. With two unreferenced batches A
	/// and B, the first call flags A, the second frees A and flags B, and the third frees B.
	/// </summary>
	public  void Update()
	{
        //移除已加载的批次对象
        bool bRemoved = false;
        for (int i = 0; i < mDownloadedBatchs.Count; )
        {
            WWWLoaderBatch batch = mDownloadedBatchs[i];
            if (batch == null)
            {
                // Removing at i shifts the next batch into slot i, so the index is not advanced
                // after a removal.
                mDownloadedBatchs.RemoveAt(i);
                continue;
            }
            if (batch.BatchRefCount > 0)
            {
                i++;
                continue;
            }
            else
            {
                if (batch.RemoveQuickly)
                {
                    mDownloadedBatchs.RemoveAt(i);
                    batch.Free();
                    continue;
                }
                else if (!bRemoved)
                {
                    batch.RemoveQuickly = true;
                    bRemoved = true;
                }
            }
            i++;
        }
    }

    /// <summary>
    /// 获取下载中的批次队列
    /// </summary>
    /// <returns></returns>
    public List<WWWLoaderBatch> GetDownloadingBatchQueue()
    {
        return mBatchLoaderQueue;
    }

    /// <summary>
    /// Searches finished batches before downloading ones and returns the first whose main loader
    /// URL and dependency list match.
    /// </summary>
    public WWWLoaderBatch GetBatchIfExist(string sMainUrl, List<string> depends)
    {
        WWWLoaderBatch batch = FindBatchFromBatchQueue(mDownloadedBatchs, sMainUrl, depends);
        if (batch != null)
        {
            return batch;
        }
        batch = FindBatchFromBatchQueue(mBatchLoaderQueue, sMainUrl, depends);
        if (batch != null)
        {
            return batch;
        }
        return null;
    }
    
    public WWWLoaderBatch CreateBatchLoader(string sMainUrl, List<string> depends, System.Collections.Generic.List<object> batchParams = null, AssetPRI assetPRIType = AssetPRI.DownloadPRI_Common)
    {
        // A matching batch is returned as it is, without changing its BatchRefCount.
        WWWLoaderBatch batch = GetBatchIfExist(sMainUrl, depends);
        if (batch != null)
        {
            return batch;
        }
        batch = new WWWLoaderBatch();
        // The count taken here is given back by RemoveToDownloadedBatchList when the completion
        // event fires, after which Update can free the batch once nothing else holds it.
        batch.BatchRefCount++;
        batch.mBatchCompleteEvent += new WWWLoaderBatch.BatchComplete(RemoveToDownloadedBatchList);
        mBatchLoaderQueue.Add(batch);
        batch.SetBatchParams(sMainUrl, depends, batchParams, assetPRIType);

        return batch;
    }

    /// <summary>
    /// 将一个加载完成的web批次加载器移到已经下载批次队列中
    /// </summary>
    /// <param name="batch"></param>
    public void RemoveToDownloadedBatchList(WWWLoaderBatch batch)
    {
        //批次引用计数减1
        if (batch != null)
            batch.BatchRefCount--;
        // The Contains checks stop the batch from being listed twice if this runs again, but each
        // call still decrements the count. A null batch is added once to the finished list and
        // later dropped by Update.
        if (mBatchLoaderQueue.Contains(batch))
        {
            mBatchLoaderQueue.Remove(batch);
        }
        if (!mDownloadedBatchs.Contains(batch))
        {
            mDownloadedBatchs.Add(batch);
        }
    }

    /// <summary>
    /// A null dependency list matches any non-null batch. Otherwise entry 0 of AssetLoaderQueue is
    /// skipped and the rest must equal the given URLs in order. For depends [a, b] the queue needs
    /// three entries, with urls a and b at 1 and 2; an empty list needs exactly one entry.
    /// </summary>
    private bool IsBatchDependsEqual(WWWLoaderBatch batch, List<string> dependsUrl)
    {
        if (batch == null)
        {
            return false;
        }

        if (dependsUrl == null)
        {
            return true;
        }

        if (batch.AssetLoaderQueue.Count != dependsUrl.Count + 1)
        {
            return false;
        }

        for (int i = 1; i < batch.AssetLoaderQueue.Count; i++)
        {
            if (batch.AssetLoaderQueue[i].url != dependsUrl[i - 1])
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 根据url和依赖来寻找已经具有相同web加载对象
    /// </summary>
    /// <param name="BatchList"></param>
    /// <param name="assetUrl"></param>
    /// <param name="depends"></param>
    /// <returns></returns>
    private WWWLoaderBatch FindBatchFromBatchQueue(List<WWWLoaderBatch> BatchList, string assetUrl, List<string> depends)
    {
        // Returns null for an empty list or an empty URL. Batches with no MainLoader are skipped.
        if (BatchList == null || BatchList.Count <= 0 || string.IsNullOrEmpty(assetUrl))
        {
            return null;
        }
        for (int i = 0; i < BatchList.Count; ++i)
        {
            WWWLoaderBatch batch = BatchList[i];
            if (batch == null)
                continue;

            Loader assetLoader = batch.MainLoader;

            if (assetLoader == null)
            {
                continue;
            }
            if (assetLoader.url == assetUrl && IsBatchDependsEqual(batch, depends))
            {
                return batch;
            }
        }
        return null;
    }
}
