using System;
using UnityEngine;

/// <summary>
/// Loader that fetches one resource through WWW. The fetch runs when LoadResThroughWWW is called
/// and is finished when it returns; the completion handlers run at that point.
/// </summary>
public class WWWLoader : Loader
{
    private WWW mWWW = null;
    private string mError = string.Empty;

    public override void Reset()
    {
        base.Reset();
        mWWW = null;
        mError = string.Empty;
    }

    /// <summary>
    /// Reads mKey (the resource name) from the place StreamingLoader picks. A missing file or a
    /// read error sets Result_Error and GetError; the handlers run either way.
    /// </summary>
    public override void LoadResThroughWWW()
    {
        if (mIsDone)
        {
            return;
        }
        mError = string.Empty;
        if (string.IsNullOrEmpty(mAssetUrl))
        {
            mError = "empty url for resource " + mKey;
        }
        else
        {
            try
            {
                mWWW = new WWW(mAssetUrl);
                if (!string.IsNullOrEmpty(mWWW.error))
                {
                    mError = mWWW.error;
                }
                else
                {
                    byte[] bytes = mWWW.bytes;
                    mAssetSize = bytes != null ? bytes.Length : 0;
                }
            }
            catch (Exception e)
            {
                mError = e.Message;
            }
        }
        mLoadResult = string.IsNullOrEmpty(mError) ? AssetResult.Result_Succeed : AssetResult.Result_Error;
        mLoaded = mLoadResult == AssetResult.Result_Succeed;
        mIsDone = true;
        LoadCompleteCallBack();
    }

    public override string GetText()
    {
        if (mWWW == null || !mLoaded)
        {
            return string.Empty;
        }
        return mWWW.text;
    }

    /// <summary>
    /// A new instance of the fetched bundle's main asset; null when there is none.
    /// </summary>
    public override UnityEngine.Object Instantiate()
    {
        AssetBundle bundle = mLoaded ? mWWW.assetBundle : null;
        if (bundle == null || bundle.mainAsset == null)
        {
            return null;
        }
        return UnityEngine.Object.Instantiate(bundle.mainAsset);
    }

    public override string GetError()
    {
        return mError;
    }

    public override float Getprogress()
    {
        return mIsDone ? 1f : 0f;
    }

    /// <summary>
    /// Drops the fetched data; the loader can be loaded again afterwards.
    /// </summary>
    public override void UnLoad(bool unloadAllLoadedObjects)
    {
        mWWW = null;
        mLoaded = false;
        mIsDone = false;
    }
}
