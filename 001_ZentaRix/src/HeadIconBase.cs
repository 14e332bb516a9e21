using UnityEngine;

/// <summary>
/// A player's head: the role's head sprite, or the player's own picture (a texture) when the
/// player set one and it is not shielded. Offline heads are shown grey. Not a component: the
/// owner keeps one per head it shows and binds the sprite and texture with SetIcon.
/// </summary>
public partial class HeadIconBase
{
    private UISprite mSprite = null;
    private UITexture mTexture = null;
    private string mCustomIcon = string.Empty;
    private bool mShield = false;
    private bool mOnline = true;

    public void SetIcon(UISprite sprite, UITexture texture)
    {
        mSprite = sprite;
        mTexture = texture;
        Refresh();
    }

    public void SetSpriteIcon(string atlasName, string spriteName, DefaultIconType iconType)
    {
        if (mSprite == null)
        {
            return;
        }
        UIAtlas atlas = UIIconBaseEx.LoadAtlas(atlasName);
        if (atlas != null)
        {
            mSprite.atlas = atlas;
        }
        mSprite.spriteName = spriteName ?? string.Empty;
        Refresh();
    }

    /// <summary>
    /// The player's own picture by its file id. Pictures are fetched from the picture server by
    /// id; none is reachable here, so the texture stays hidden and the role sprite shows.
    /// </summary>
    public void SetTextrueIcon(string fileId)
    {
        mCustomIcon = fileId ?? string.Empty;
        Refresh();
    }

    /// <summary>Shows the sprite even when the player has a picture.</summary>
    public void ShieldCustomIcon()
    {
        mShield = true;
        Refresh();
    }

    public void SetOnLine(bool online)
    {
        mOnline = online;
        Refresh();
    }

    public void Clear()
    {
        mCustomIcon = string.Empty;
        mShield = false;
        mOnline = true;
        if (mSprite != null)
        {
            mSprite.spriteName = string.Empty;
        }
        if (mTexture != null)
        {
            mTexture.mainTexture = null;
        }
        Refresh();
    }

    private void Refresh()
    {
        bool picture = !mShield && !string.IsNullOrEmpty(mCustomIcon) && mTexture != null && mTexture.mainTexture != null;
        if (mTexture != null)
        {
            mTexture.enabled = picture;
        }
        if (mSprite != null)
        {
            mSprite.enabled = !picture && !string.IsNullOrEmpty(mSprite.spriteName);
            mSprite.color = mOnline ? Color.white : Color.gray;
        }
    }
}
