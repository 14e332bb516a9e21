/*
 * Bridges a Unity scene object to an Android photo-selection and upload Java object. The singleton
 * is created lazily and persists across scenes. Init builds the Java object, upload and delete
 * requests are forwarded to it, and the string results of onSelectPhotoFinish and
 * onDeletePhotoFinish go to NewCharInfoManager. It also reports whether the device's hardware
 * level exceeds a configured low-device flag.
 */
using UnityEngine;
using ProtoBuf;
using com.spilgames.unity.testing;
using Assets.Scripts.Sys.Err;
using Assets.Scripts.Plugin;
using System.Diagnostics;



class PluginUtilManager : MonoBehaviour
{
    protected static PluginUtilManager mInst = null;

    public static PluginUtilManager instance
    {
        get
        {
            if (mInst == null)
            {
                GameObject obj = new GameObject("PluginUtilManager");
                DontDestroyOnLoad(obj);
                mInst = obj.AddComponent<PluginUtilManager>();
            }
            return mInst;
        }
    }
    
    AndroidJavaObject mAndroidObj;

    public void SDKQCloudInit(string objName)
    {
        try
        {
            // The object is stored on the singleton instance. If construction throws, the field is
            // reset to null and every later SDK call does nothing.
            mInst.mAndroidObj = new AndroidJavaObject("com.ixlelia.t3.SelectPhoto", objName);
        }
        catch (AndroidJavaException e)
        {
            mInst.mAndroidObj = null;
            UnityEngine.Debug.LogException(e);
        }
        if (mAndroidObj != null)
        {
            mAndroidObj.Call("QCloudInit");
        }
    }

    public void SDKStartUploadHeadImage(bool bParam, string fileId)
    {
        if (mAndroidObj != null)
        {
            mAndroidObj.Call("StartUploadHeadImage", bParam, fileId);
        }
    }

    public void SDKDeleteHeadImage(string fileId)
    {
        if (mAndroidObj != null)
        {
            mAndroidObj.Call("DeleteHeadImage", fileId);
        }
    }

    public bool SDKIsLowDeviceByFlag()
    {
        bool ret = false;
        if (xyjClient.Setting == null)
        {
            return ret;
        }

        // Returns false when settings are not loaded. For example, level 3 against flag 2 gives
        // true, while level 2 against flag 2 gives false.
        ret = HardWareQuality.HardWareLevel > xyjClient.Setting.AndroidLowDeviceFlag;
        return ret;
    }
    

    public void Init()
    {
        // Passes the same name that the instance property gives its GameObject.
        SDKQCloudInit("PluginUtilManager");
    }

    void onSelectPhotoFinish(string msg)
    {
        UnityEngine.Debug.Log("onSelectPhotoFinish url: " + msg);
        FenteDex.Singleton<NewCharInfoManager>.GetInstance().SelectPhotoFinish(msg);
    }

    void onDeletePhotoFinish(string msg)
    {
        FenteDex.Singleton<NewCharInfoManager>.GetInstance().DeletePhotoFinish(msg);
    }
}
