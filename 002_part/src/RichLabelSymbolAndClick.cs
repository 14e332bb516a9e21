/*
 * Resolves a named atlas sprite into UV coordinates, padding offsets, size and advance, and
 * handles clicks on rich labels. AtlasSymbol caches what it resolves until MarkAsChanged or
 * clearing HasSymbol forces Validate to look the sprite up again. Its fixed width, height and
 * advance copy the sprite's values unless a fix string gives overrides. EventOnClick asks the
 * label for the event string at the last click position. It calls the shared rich-event handler
 * with a numeric id and its parameters, or falls back to its own onClick delegate when there is no
 * event.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class AtlasSymbol
{
    public string spriteName;

    private UISpriteData mSprite;
    private bool mIsValid = false;
    private int mLength = 0;

    private int mOffsetX;
    private int mOffsetY;
    private int mWidth;
    private int mHeight;
    private int mAdvance;

    /// <summary>
    /// These 40 defaults hold only until the first successful Validate, which overwrites them
    /// through UpdateFixRect.
    /// </summary>
    private int mFixWidth = 40;
    private int mFixHeight = 40;
    private int mFixAdvance = 40;
    private Rect mUV = new Rect();
    private bool mHasSymbol = false;

    public int length
    {
        get { return mLength; }
        set { mLength = value; }
    }
    public int offsetX
    {
        get { return mOffsetX; }
    }

    public int offsetY
    {
        get { return mOffsetY; }
    }

    public int width
    {
        get { return mWidth; }
    }

    public int height
    {
        get { return mHeight; }
    }

    public int advance
    {
        get { return mAdvance; }
    }

    public int fixWidth
    {
        get { return mFixWidth;}
    }

    public int fixHeight
    {
        get { return mFixHeight;}
    }

    public int fixAdvance
    {
        get { return mFixAdvance; }
    }

    public Rect uvRect
    {
        get { return mUV; }
    }

    public bool HasSymbol
    {
        get { return mHasSymbol; }
        // Setting false also clears the cached sprite, the valid flag, the length and the sprite
        // name, so a later Validate fails until a new name is set and the flag is set back to
        // true.
        set 
        { 
            mHasSymbol = value;
            if (!mHasSymbol)
            {
                mIsValid = false;
                mSprite = null;
                mLength = 0;
                spriteName = string.Empty;
            }
        }
    }

	public void MarkAsChanged()
	{
		mIsValid = false;
	}

    /// <summary>
    /// The fix values start as the sprite's own size and advance, and only a well-formed string
    /// replaces them. For "a,30,20]b" the width is 30, the height is 20 and the advance is 30 plus
    /// padding. The check that some character follows ']' means a string ending in ']' is ignored.
    /// A number that fails to parse becomes 0.
    /// </summary>
    private void UpdateFixRect(string fixString, int padding)
    {
        mFixWidth = mWidth;
        mFixHeight = mHeight;
        mFixAdvance = mAdvance;
        if (string.IsNullOrEmpty(fixString))
        {
            return;
        }
        int len = fixString.Length;
        int indexseparator = fixString.IndexOf( ',' );
        if( indexseparator >= 0 && indexseparator + 1 < len )
        {
            int indexseparator2 = fixString.IndexOf( ',', indexseparator + 1 );
            if( indexseparator2 >= 0 && indexseparator2 + 1 < len )
            {
                int indexend = fixString.IndexOf( ']', indexseparator + 1 );
                if( indexend >= 0 && indexend + 1 < len )
                {
                    string fixws = fixString.Substring( indexseparator + 1, indexseparator2 - indexseparator - 1 );
                    string fixhs = fixString.Substring( indexseparator2 + 1, indexend - indexseparator2 - 1 );
                    int fixwi = 0;
                    int fixhi = 0;
                    int.TryParse( fixws, out fixwi );
                    int.TryParse( fixhs, out fixhi );
                    mFixWidth = fixwi;
                    mFixHeight = fixhi;
                    mFixAdvance = fixwi + padding;
                }
            }
        }
    }

    public bool Validate(UIAtlas atlas, string fixString)
    {
        if (atlas == null)
        {
            mHasSymbol = false;
            return false;
        }

        if (!mHasSymbol)
        {
            return false;
        }

        // The sprite and the fix string are only read again after the cache has been invalidated.
        // A changed fix string needs MarkAsChanged before it takes effect.
        if (!mIsValid)
        {
            if (string.IsNullOrEmpty(spriteName))
            {
                mHasSymbol = false;
                return false;
            }
            mSprite = atlas != null ? atlas.GetSprite(spriteName) : null;
            if (mSprite != null)
            {
                Texture tex = atlas.texture;
                if (tex == null)
                {
                    // The valid flag stays false here, so the next call retries the lookup.
                    mSprite = null;
                }
                else
                {
                    mUV = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
                    mUV = NGUIMath.ConvertToTexCoords(mUV, tex.width, tex.height);

                    mOffsetX = mSprite.paddingLeft;
                    mOffsetY = mSprite.paddingTop;
                    mWidth = mSprite.width;
                    mHeight = mSprite.height;

                    // The horizontal padding is counted in the advance and passed on as the extra
                    // spacing for the fixed advance.
                    int sum = mSprite.paddingLeft + mSprite.paddingRight;

                    mAdvance = mSprite.width + sum;
                    UpdateFixRect(fixString, sum);

                    mIsValid = true;
                }
            }
        }
        // The result follows whether a sprite is now resolved, so a missing sprite turns HasSymbol
        // off.
        if (mSprite != null)
        {
            mHasSymbol = true;
        }
        else
        {
            mHasSymbol = false;
        }
        return mHasSymbol;
    }
}

public class EventOnClick : MonoBehaviour
{
    public delegate void VoidDelegate (GameObject go);
    public VoidDelegate onClick;

    void OnClick ()
    {
        NewUIRichLabel rl = GetComponent<NewUIRichLabel>();
        if (rl != null)
        {
            // The label decides which event text, if any, lies under the click point.
            string str = rl.GetEventAtPosition(UICamera.lastWorldPosition);
            
            // A click outside any event goes to the plain onClick delegate instead of the shared
            // handler.
            if (string.IsNullOrEmpty(str))
            {
                if (onClick != null) onClick(gameObject);
                return;
            }
            // The first field is the event id and the rest are its parameters. For "5,a,b" the id
            // is 5 and the parameters are "a" and "b".
            string[] pars = str.Split(',');
            if (pars == null)
            {
                return;
            }
            int eventid = 0;
            List<string> ps = new List<string>();
            for (int i = 0; i < pars.Length; i++)
            {
                if (i == 0)
                {
                    try
                    {
                        // Text that does not convert leaves the id at 0, which stops the handler
                        // call below.
                        eventid = System.Convert.ToInt32(pars[i]);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    ps.Add(pars[i]);
                }
            }
            if (ExUIRichCommon.RichEventClickHandler != null && eventid != 0)
            {
                ExUIRichCommon.RichEventClickHandler(eventid, ps);
            }
        }

    }

    void OnDestroy()
    {
        // Dropping the delegate on destroy releases whatever it references.
        onClick = null;
    }

}
