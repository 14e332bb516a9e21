/*
 * Shows an icon on a UISprite whose atlas is fetched through UIResourceManager by path, either at
 * once or later through IconLoadComplete. SetIcon stores the atlas and sprite names and reruns
 * OnEnable, which runs again each time the object is enabled. ClearIcon and OnDestroy pass the
 * sprite's current atlas name to ReduceAtlasCount. The isMakePixelPerfect flag decides whether
 * each assignment resizes the sprite.
 */
using UnityEngine;

/// <summary>
/// icon 显`示类
/// 需要延迟加载atlas或者 需要频繁切换Atlas 时使用
/// </summary>
public class SimpleIcon : MonoBehaviour
{

    /// <summary>
    /// icon显`示组件
    /// </summary>
    public UISprite mSprite;

    public bool isMakePixelPerfect { get; private set; }

    /// <summary>
    ///  Atlas 路径
    /// </summary>
    private string mAtlasName = string.Empty;

    /// <summary>
    /// sprite 名称
    /// </summary>
    private string mSpriteName = string.Empty;

    public void Init()
    {
        if (mSprite == null)
        {
            mSprite = gameObject.GetComponent<UISprite>();
        }
    }
    void Awake()
    {
        Init();
    }

    void OnEnable()
    {
        if (mSprite == null)
        {
            return;
        }
        // Both names start empty, so enabling before SetIcon gives them values loads nothing.
        if (string.IsNullOrEmpty(mAtlasName) || string.IsNullOrEmpty(mSpriteName)) { return; }
        // A null result means the atlas is not ready yet; IconLoadComplete is passed so the sprite
        // is filled in after loading.
        UIAtlas e = UIResourceManager.instance.GetAtlasResource(mAtlasName, mSprite, IconLoadComplete);
        if (null != e)
        {
            mSprite.atlas = e;
            mSprite.spriteName = mSpriteName;
            MakePixelPerfect();
        }
    }

    void OnDisable()
    {
    }

    void OnDestroy()
    {
        if (mSprite == null || mSprite.atlas == null)
        {
            return;
        }

        // The atlas count is only reduced while UIResourceManager.s_playing is true.
        if (!UIResourceManager.s_playing)
        {
            return;
        }
        UIResourceManager.instance.ReduceAtlasCount(mSprite, mSprite.atlas.name);
    }

    /// <summary>
    /// 设置显`示对象
    /// </summary>
    /// <param name="atlas">  atlas 路径 </param>
    /// <param name="sprite"> sprite 名称 </param>
    /// <param name="isMakePixelPerfect">  是否需要还原 图片原始大小 </param>
    public void SetIcon(string atlas, string sprite, bool isMakePixelPerfect = false)
    {
        this.isMakePixelPerfect = isMakePixelPerfect;
        // If the atlas and sprite are unchanged, nothing is reloaded, so a new isMakePixelPerfect
        // value has no effect until the next load.
        if (mAtlasName != atlas || mSpriteName != sprite)
        {
            // This runs before the new names are stored, because ClearIcon releases the old atlas
            // and then empties both names.
            ClearIcon();
            mAtlasName = atlas;
            mSpriteName = sprite;
            this.OnEnable();
        }
    }

    private void MakePixelPerfect()
    {
        if (null != mSprite && this.isMakePixelPerfect)
        {
            mSprite.MakePixelPerfect();
        }
    }

    public void SetAtlasSize(int width, int heigth)
    {
        if (mSprite == null)
        {
            return;
        }
        mSprite.width = width;
        mSprite.height = heigth;
    }

    /// <summary>
    /// 获取Icon的Atlas
    /// </summary>
    /// <returns></returns>
    public string GetIconAtlas()
    {
        return mAtlasName;
    }

    /// <summary>
    /// 获取Icon的Sprite
    /// </summary>
    /// <returns></returns>
    public string GetIconSpriteName()
    {
        return mSpriteName;
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }

    /// <summary>
    /// 清除
    /// </summary>
    public void ClearIcon()
    {
        if (mSprite != null && mSprite.atlas != null)
        {
            // The name released is whatever atlas the sprite currently shows, which after a failed
            // load is the fallback atlas.
            UIResourceManager.instance.ReduceAtlasCount(mSprite, mSprite.atlas.name);
        }
        mAtlasName = string.Empty;
        mSpriteName = string.Empty;
        if (mSprite != null)
        {
            mSprite.atlas = null;
            mSprite.spriteName = string.Empty;
        }
        
    }

    private void IconLoadComplete(WWWLoaderBatch loaderBatch)
    {
        if(loaderBatch == null || !loaderBatch.IsBatchLoadCompleted)
        {
            // When the batch is null or unfinished, the sprite falls back to "default" from the
            // "default_atlas" resource.
            UIAtlas atlas = UnityEngine.Resources.Load("default_atlas") as UIAtlas;
            if (null != atlas)
            {
                mSprite.atlas = atlas;
                mSprite.spriteName = "default";
                MakePixelPerfect();
            }
            return;
        }
        // No callback is passed here, since the batch has finished and the atlas is expected to be
        // available.
        UIAtlas e = UIResourceManager.instance.GetAtlasResource(mAtlasName, mSprite, null);
        if (null != e && null != mSprite)
        {
            mSprite.atlas = e;
            mSprite.spriteName = mSpriteName;
            MakePixelPerfect();
        }
    }

}
