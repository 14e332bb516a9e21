using UnityEngine;

/// <summary>
/// Drives an icon sprite of a view (not a component: the owner keeps one per sprite it shows).
/// SetSprite binds the sprite, SetIcon shows a sprite of an atlas (atlas prefabs come from
/// Resources), SetGrey greys it out, Clear hides it, Free lets go of the sprite.
/// </summary>
public class UIIconBaseEx
{
    public bool mIfMakePixelPerfect = false;

    private UISprite mSprite = null;
    private string mAtlasName = string.Empty;
    private string mSpriteName = string.Empty;
    private DefaultIconType mIconType = DefaultIconType.DIT_Item;

    public void SetSprite(UISprite sprite)
    {
        mSprite = sprite;
        if (mSprite != null && !string.IsNullOrEmpty(mSpriteName))
        {
            Apply();
        }
    }

    public void SetIcon(string atlasName, string spriteName, DefaultIconType iconType = DefaultIconType.DIT_Item)
    {
        mAtlasName = atlasName ?? string.Empty;
        mSpriteName = spriteName ?? string.Empty;
        mIconType = iconType;
        Apply();
    }

    private void Apply()
    {
        if (mSprite == null)
        {
            return;
        }
        UIAtlas atlas = LoadAtlas(mAtlasName);
        if (atlas != null)
        {
            mSprite.atlas = atlas;
        }
        mSprite.spriteName = mSpriteName;
        mSprite.enabled = !string.IsNullOrEmpty(mSpriteName);
        if (mIfMakePixelPerfect)
        {
            mSprite.MakePixelPerfect();
        }
    }

    public static UIAtlas LoadAtlas(string atlasName)
    {
        if (string.IsNullOrEmpty(atlasName))
        {
            return null;
        }
        Object o = Resources.Load(atlasName);
        GameObject go = o as GameObject;
        if (go != null)
        {
            return go.GetComponent<UIAtlas>();
        }
        return o as UIAtlas;
    }

    public void SetGrey(bool grey)
    {
        if (mSprite != null)
        {
            mSprite.color = grey ? new Color(0.5f, 0.5f, 0.5f, mSprite.color.a) : new Color(1f, 1f, 1f, mSprite.color.a);
        }
    }

    public void SetDepth(int depth)
    {
        if (mSprite != null)
        {
            mSprite.depth = depth;
        }
    }

    /// <summary>Hides the icon; the sprite stays bound.</summary>
    public void Clear()
    {
        mAtlasName = string.Empty;
        mSpriteName = string.Empty;
        if (mSprite != null)
        {
            mSprite.spriteName = string.Empty;
            mSprite.enabled = false;
        }
    }

    /// <summary>Clears the icon and lets go of the sprite.</summary>
    public void Free()
    {
        Clear();
        mSprite = null;
    }
}
