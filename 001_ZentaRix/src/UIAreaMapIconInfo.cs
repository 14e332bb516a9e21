/*
 * Shows one map icon whose sprite is loaded from a named atlas through a UIIconBaseEx helper,
 * which Awake binds to the object's UISprite. SetInfo copies the atlas, sprite and text from a
 * mark record and draws the icon. A CMarkInfo record also sets a hex colour. A null record, or
 * Clear, hides the object, renames it "-1" and empties both names, so a later SetSprite draws
 * nothing.
 */
using UnityEngine;

/// <summary>
/// 图标基本信息
/// </summary>
public class UIAreaMapIconInfo : MonoBehaviour
{
    protected UISprite mSprite;
    protected string mAtlasName=string.Empty;
    protected string mSpriteName=string.Empty;
    protected Color mColor=Color.white;
    protected UIIconBaseEx mIconBase=new UIIconBaseEx();

    void Awake()
    {
        mIconBase.SetSprite(sprite);
    }

	public UISprite sprite
	{
		get 
		{
            if(null==mSprite)
                mSprite=gameObject.GetComponent<UISprite>();
			return mSprite;
		}
	}
    // -- public function
    public void Clear()
    {
        mIconBase.Clear();
        gameObject.name="-1";
        gameObject.SetActive(false);
        mAtlasName=string.Empty;
        mSpriteName=string.Empty;
    }

    public void SetInfo(CMarkInfo info)
    { 
        if(info==null)
        {
            Clear();
            return;
        }

        mAtlasName=info.atlasName;
        mSpriteName=info.spriteName;
        // The colour is kept in mColor and applied to the sprite in SetSprite.
        mColor=MapMarkManager.Get16Str2Color(info.color);
        gameObject.name = info.text;
        SetSprite();
    }

    /// <summary>
    /// Unlike the CMarkInfo overload, this one leaves mColor as it was, which is white unless an
    /// earlier CMarkInfo set it.
    /// </summary>
    public void SetInfo(CMarkUIInfo info)
    {
        if(info==null)
        {
            Clear();
            return;
        }

        mAtlasName=info.atlasName;
        mSpriteName=info.spriteName;
        gameObject.name = info.text;
        SetSprite();
    }

    // -- protected function
    protected void SetSprite()
    {
        // Draws only when a UISprite exists and both names are non-empty, so a cleared icon stays
        // hidden.
        if((null==sprite)
            ||(string.IsNullOrEmpty(mSpriteName))
            ||(string.IsNullOrEmpty(mAtlasName)))
            return;

        sprite.color=mColor;
        sprite.enabled=true;
        mIconBase.mIfMakePixelPerfect=true;
        mIconBase.SetIcon(mAtlasName,mSpriteName,DefaultIconType.DIT_Map);
    }
}
