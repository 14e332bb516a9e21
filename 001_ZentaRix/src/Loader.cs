/*
 * Base component for a single asset load. It holds the URL, priority, asset type, result,
 * reference count and removal flags, and its virtual load, instantiate and query methods return
 * null, empty or zero here. Callers bind completion callbacks that LoadCompleteCallBack fires once
 * and then discards. Reset returns the fields to their defaults so the object can be reused.
 */
using System;
using UnityEngine;

public class Loader : MonoBehaviour
{
    public delegate void LoadCompleteCallBack_UpLayer(Loader thisLoader);
    protected event LoadCompleteCallBack_UpLayer mLoadCompleteCallBack_UpLayer;

    /// <summary>
    /// Removing before adding stops a delegate from being bound twice, so it runs once per
    /// completion however often it is bound. A null delegate is ignored.
    /// </summary>
    public void BandCompleteCallBack(LoadCompleteCallBack_UpLayer fun)
    {
        if (fun != null)
        {
            mLoadCompleteCallBack_UpLayer -= fun;
            mLoadCompleteCallBack_UpLayer += fun;
        }
    }

    public void UnBandCompleteCallBack(LoadCompleteCallBack_UpLayer fun)
    {
        if (mLoadCompleteCallBack_UpLayer != null && fun != null)
        {
            mLoadCompleteCallBack_UpLayer -= fun;
        }
    }

    // Variable can't be internal, because webplayergetparamter(.net3.5) subClass don't have it, public will show in inspector
    public string mAssetUrl;

    protected AssetPRI mPRIType = AssetPRI.DownloadPRI_Common;

    protected AssetResult mLoadResult = AssetResult.Result_Succeed;

    protected AssetType mAssetType = AssetType.AssetType_AssetBundle;

    /// <summary>
    /// Read and written through WWWLoaderRefCount; Reset sets it back to zero.
    /// </summary>
    protected int mRefCount = 0;

    private Type mLoaderType;
    public Type LoaderType
    {
        get { return mLoaderType; }
        set { mLoaderType = value; }
    }

    protected int mAssetSize = 0;

    protected bool mRemoveQuickly = false;

    protected bool mCanDelete = false;

    public bool CanDelete
    {
        get { return mCanDelete; }
        set { mCanDelete = value; }
    }

    public bool RemoveQuickly
    {
        get { return mRemoveQuickly; }
        set { mRemoveQuickly = value; }
    }


    public string url
    {
        get { return mAssetUrl; }
        set
        {
            if (mAssetUrl != value)
                mAssetUrl = value;
        }
    }

    public AssetPRI assetPRIType
    {
        get { return mPRIType; }
        set
        {
            if (mPRIType != value)
                mPRIType = value;
        }
    }

    //每个loader自己维护
    public string mKey;
    public AssetType assetType
    {
        get { return mAssetType; }
        set
        {
            if (mAssetType != value)
                mAssetType = value;
        }
    }

    public AssetResult result { get { return mLoadResult; } }

    public int WWWLoaderRefCount
    {
        get { return mRefCount; }
        set
        {
            if (mRefCount != value)
                mRefCount = value;
        }
    }

    protected bool mLoaded = false;

    protected bool mIsDone = false;

    /// <summary>
    /// Restores the defaults and drops every bound callback. mKey, CanDelete and LoaderType are
    /// left unchanged.
    /// </summary>
    public virtual void Reset()
    {
        mAssetUrl = string.Empty;
        mLoadResult = AssetResult.Result_Succeed;
        mRefCount = 0;

        //Loader
        mLoaded = false;

        mIsDone = false;

        mPRIType = AssetPRI.DownloadPRI_Common;
        mAssetType = AssetType.AssetType_AssetBundle;

        //Size
        mAssetSize = 0;

        //WWWLoader
        mRemoveQuickly = false;
        mLoadCompleteCallBack_UpLayer = null;
    }

    /// <summary>
    /// The body is empty, so calling this on a plain Loader does nothing.
    /// </summary>
    public virtual void LoadResThroughWWW()
    {
    }

    /// <summary>
    /// The event is copied and cleared before any handler runs, so each binding fires at most once.
    /// A handler that binds again during the call is kept for the next completion. An exception
    /// from a handler is logged, and handlers after it in the chain are not called.
    /// </summary>
    protected void LoadCompleteCallBack()
    {
        LoadCompleteCallBack_UpLayer current = mLoadCompleteCallBack_UpLayer;
        mLoadCompleteCallBack_UpLayer = null;
        if (current != null)
        {
            try
            {
                current(this);
                current = null;
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }
    }

    /// <summary>
    /// Like the other virtual accessors below, returns null in this class.
    /// </summary>
    public virtual UnityEngine.Object Load(String name)
    {
        return null;
    }

    public virtual UnityEngine.Object Load()
    {
        return null;
    }

	public virtual UnityEngine.Object Load(String name, Type type)
    {
        return null;
    }

    public virtual UnityEngine.Object[] LoadAll()
    {
        return null;
    }

    public virtual UnityEngine.Object Instantiate()
    {
        return null;
    }

    public virtual UnityEngine.Object Instantiate(UnityEngine.Vector3 pos, UnityEngine.Quaternion q)
    {
        return null;
    }

	public virtual void UnLoad(bool unloadAllLoadedObjects)
	{
	}

    public virtual string GetText()
    {
        return string.Empty;
    }

    public virtual AudioClip LoadAudio()
    {
        return null;
    }

    public virtual AudioClip GetAudioClip(bool threeD, bool stream)
    {
        return null;
    }

    public virtual float Getprogress()
    {
        return 0;
    }

    public virtual Texture2D GetTexture()
    {
        return null;
    }

    /// <summary>
    /// In this class only Reset writes mIsDone, and it sets it to false.
    /// </summary>
    public bool isDone
    {
        get
        {
            return mIsDone;
        }
    }
    public virtual string GetError()
    {
        return string.Empty;
    }
}
