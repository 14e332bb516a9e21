/*
 * Exposes Android share calls for text, local images, network images and links through a lazily
 * created MonoBehaviour on a GameObject kept across scene loads. Each share call first runs
 * InitSDK, which builds the Java share object once, passing the GameObject's name and an app id
 * from client settings. The share target is sent as the enum's integer in string form.
 */
using UnityEngine;
using Common;

public class ShareManager : MonoBehaviour
{
    private static ShareManager singleton_instance = null;

    public enum ShareType
    {
        ToFriend = 0,   //分享给好友
        ToMyZone = 1,   //分享到我的空间
    }

    bool m_Inited = false;
    AndroidJavaObject mJavaShareWX;

    /// <summary>
    /// The hosting GameObject is created on the first call; later calls return the same component.
    /// </summary>
    public static ShareManager GetInstance()
    {
        if (singleton_instance == null)
        {
            GameObject go = new GameObject("ShareManager");
            DontDestroyOnLoad(go);
            singleton_instance = go.AddComponent<ShareManager>();
        }
        return singleton_instance;
    }

    /// <summary>
    /// Clears the initialised flag, so the next share call constructs a new Java object.
    /// </summary>
    public void Init()
    {
        m_Inited = false;
    }

    public void Clear()
    {
        
    }

    void InitSDK()
    {
        if (m_Inited)
        {
            return;
        }
        // The flag is set before construction, so the body runs at most once until Init clears the
        // flag, even if construction throws.
        m_Inited = true;

        mJavaShareWX = new AndroidJavaObject("com.cm.update.ShareWX", gameObject.name, xyjClient.mADIDConfg.WXAppId);
    }

    /// <summary>
    /// 调起微信 分享文字
    /// </summary>
    /// <param name="type">分享目标</param>
    /// <param name="content">内容</param>
    public void ShareText(ShareType type, string content)
    {
        InitSDK();
        // ToFriend becomes "0" and ToMyZone becomes "1".
        string _type = string.Format("{0}", (int)type);

        // If the Java object was never built, the share call is skipped without feedback.
        if (mJavaShareWX != null)
            mJavaShareWX.Call("shareText", _type, content);
    }

    /// <summary>
    /// 调起微信 分享本地图片
    /// </summary>
    /// <param name="type">分享目标</param>
    /// <param name="imgPath">图片本地路径</param>
    public void ShareImage(ShareType type, string imgPath)
    {
        InitSDK();
        string _type = string.Format("{0}", (int)type);

        if (mJavaShareWX != null)
            mJavaShareWX.Call("shareImage", _type, imgPath);
    }

    /// <summary>
    /// 调起微信 分享网络图片
    /// </summary>
    /// <param name="type">分享目标</param>
    /// <param name="imgUrl">http格式的图片</param>
    public void ShareNetImage(ShareType type, string imgUrl)
    {
        InitSDK();
        string _type = string.Format("{0}", (int)type);

        if (mJavaShareWX != null)
            mJavaShareWX.Call("shareNetImage", _type, imgUrl);
    }

    /// <summary>
    /// 调起微信 分享链接
    /// </summary>
    /// <param name="type">分享目标</param>
    /// <param name="title">链接标题</param>
    /// <param name="desc">链接描述</param>
    /// <param name="imgUrl">http格式的缩略图地址</param>
    /// <param name="linkUrl">http格式的分享链接</param>
    public void ShareLink(ShareType type, string title, string desc, string imgUrl, string linkUrl)
    {
        InitSDK();
        string _type = string.Format("{0}", (int)type);
        
        if (mJavaShareWX != null)
            mJavaShareWX.Call("shareLink", _type, title, desc, imgUrl, linkUrl);
    }

    //分享回调
    private void onShareWXFinish(string p)
    {

    }

    //保存本地图片
    private void onGetandSaveCurrentImage(string fileName)
    {

    }
}
