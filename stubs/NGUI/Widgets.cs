// Stand-in for NGUI (Tasharen's UI widget library): widgets (UIRect, UIWidget, UILabel, UISprite, UITexture),
// atlases, fonts, panels and UIRoot. Written from the callers. Nothing is drawn: widgets hold what is set on them.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols);

	// called after the widget's geometry is filled (the game reshapes some sprites there)
	public OnPostFillCallback onPostFill;

	protected Color mColor = Color.white;
	protected int mWidth = 100;
	protected int mHeight = 100;
	protected int mDepth = 0;
	protected Pivot mPivot = Pivot.Center;
	protected bool mChanged = true;

	public Color color { get { return mColor; } set { if (mColor != value) { mColor = value; mChanged = true; } } }
	public override float alpha { get { return mColor.a; } set { Color c = mColor; c.a = value; color = c; } }
	public int depth { get { return mDepth; } set { if (mDepth != value) { mDepth = value; mChanged = true; } } }
	public Pivot pivot { get { return mPivot; } set { if (mPivot != value) { mPivot = value; mChanged = true; } } }

	public virtual int minWidth { get { return 2; } }
	public virtual int minHeight { get { return 2; } }
	public int width { get { return mWidth; } set { SetDimensions(value, mHeight); } }
	public int height { get { return mHeight; } set { SetDimensions(mWidth, value); } }
	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	// sprite borders (left, bottom, right, top) in pixels; none on a plain widget
	public virtual Vector4 border { get { return Vector4.zero; } }

	public void SetDimensions(int w, int h)
	{
		w = Mathf.Max(w, minWidth);
		h = Mathf.Max(h, minHeight);
		if (w == mWidth && h == mHeight) return;
		mWidth = w;
		mHeight = h;
		mChanged = true;
	}

	public virtual void MarkAsChanged() { mChanged = true; }

	// snaps the widget to whole pixels; sprites also take their native size
	public virtual void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		pos.x = Mathf.RoundToInt(pos.x);
		pos.y = Mathf.RoundToInt(pos.y);
		pos.z = Mathf.RoundToInt(pos.z);
		transform.localPosition = pos;
	}

	// where the pivot sits in the rectangle: (0,0) bottom-left .. (1,1) top-right
	internal Vector2 pivotOffset
	{
		get
		{
			int p = (int)mPivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	// the rectangle's corners in the widget's own space: bottom-left, top-left, top-right, bottom-right
	internal Vector3[] localCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
			float x1 = x0 + mWidth, y1 = y0 + mHeight;
			return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
		}
	}
}

public class UIFont : MonoBehaviour
{
	public int defaultSize = 16;
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	string mText = "";
	int mFontSize = 16;

	public string text { get { return mText; } set { value = value ?? ""; if (mText != value) { mText = value; mChanged = true; } } }
	// the game's NGUI also names the text Value
	public string Value { get { return text; } set { text = value; } }
	public int fontSize { get { return mFontSize; } set { if (mFontSize != value) { mFontSize = value; mChanged = true; } } }
	// the size the label's font is made for
	public int defaultFontSize { get { return bitmapFont != null ? bitmapFont.defaultSize : mFontSize; } }

	public UIFont bitmapFont;
	// the dynamic (TrueType) font, used when no bitmap font is set
	public Font trueTypeFont;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;
	public bool applyGradient = false;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public int spacingX = 0;
	public int spacingY = 0;
}

public class UISpriteData
{
	public string name = "Sprite";
	public int x = 0;
	public int y = 0;
	public int width = 0;
	public int height = 0;
	public int borderLeft = 0;
	public int borderRight = 0;
	public int borderTop = 0;
	public int borderBottom = 0;
	public int paddingLeft = 0;
	public int paddingRight = 0;
	public int paddingTop = 0;
	public int paddingBottom = 0;

	public void SetRect(int x, int y, int width, int height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}
}

// a set of named sprites cut from one texture
public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();
	public Material spriteMaterial;

	public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		for (int i = 0; i < spriteList.Count; ++i)
			if (spriteList[i] != null && spriteList[i].name == name) return spriteList[i];
		return null;
	}
}

public class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public Type type = Type.Simple;

	float mFillAmount = 1f;
	// the shown part of a filled sprite, 0..1
	public float fillAmount { get { return mFillAmount; } set { value = Mathf.Clamp01(value); if (mFillAmount != value) { mFillAmount = value; mChanged = true; } } }
}

public class UISprite : UIBasicSprite
{
	UIAtlas mAtlas;
	string mSpriteName = "";

	public UIAtlas atlas { get { return mAtlas; } set { if (mAtlas != value) { mAtlas = value; mChanged = true; } } }
	public string spriteName { get { return mSpriteName; } set { value = value ?? ""; if (mSpriteName != value) { mSpriteName = value; mChanged = true; } } }

	UISpriteData GetAtlasSprite() { return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null; }

	protected void SetAtlasSprite(UISpriteData sp) { spriteName = sp != null ? sp.name : ""; }

	public override Vector4 border
	{
		get
		{
			UISpriteData sp = GetAtlasSprite();
			return sp == null ? Vector4.zero : new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
		}
	}

	public override int minWidth
	{
		get
		{
			if (type != Type.Sliced) return base.minWidth;
			Vector4 b = border;
			return Mathf.Max(base.minWidth, Mathf.RoundToInt(b.x + b.z));
		}
	}

	public override int minHeight
	{
		get
		{
			if (type != Type.Sliced) return base.minHeight;
			Vector4 b = border;
			return Mathf.Max(base.minHeight, Mathf.RoundToInt(b.y + b.w));
		}
	}

	// native size: the sprite's pixels with their padding
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		UISpriteData sp = GetAtlasSprite();
		if (sp == null || type == Type.Sliced || type == Type.Tiled) return;
		SetDimensions(sp.width + sp.paddingLeft + sp.paddingRight, sp.height + sp.paddingTop + sp.paddingBottom);
	}
}

public class UITexture : UIBasicSprite
{
	Texture mTexture;

	public Texture mainTexture { get { return mTexture; } set { if (mTexture != value) { mTexture = value; mChanged = true; } } }
}

// clip region: x, y is the centre, z, w the size, moved by clipOffset
public class UIPanel : UIRect
{
	public delegate void OnClippingMoved(UIPanel panel);

	public OnClippingMoved onClipMove;
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;

	float mAlpha = 1f;
	Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	Vector2 mClipOffset = Vector2.zero;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset == value) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	public void SetRect(float x, float y, float width, float height) { baseClipRegion = new Vector4(x, y, width, height); }

	public Vector2 GetViewSize()
	{
		if (clipping != UIDrawCall.Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
		return new Vector2(Screen.width, Screen.height);
	}

	// the shown area's corners in the panel's space: bottom-left, top-left, top-right, bottom-right
	public Vector3[] localCorners
	{
		get
		{
			Vector2 size = GetViewSize();
			float cx = mClipOffset.x + (clipping != UIDrawCall.Clipping.None ? mClipRange.x : 0f);
			float cy = mClipOffset.y + (clipping != UIDrawCall.Clipping.None ? mClipRange.y : 0f);
			float x0 = cx - size.x * 0.5f, y0 = cy - size.y * 0.5f;
			float x1 = x0 + size.x, y1 = y0 + size.y;
			return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
		}
	}

	public Vector3[] worldCorners
	{
		get
		{
			Vector3[] c = localCorners;
			for (int i = 0; i < 4; ++i) c[i] = transform.TransformPoint(c[i]);
			return c;
		}
	}
}

public class UIDrawCall
{
	public enum Clipping { None, SoftClip }

	// frees draw calls no panel uses any more; nothing is kept here
	public static void ReleaseInactive() { }
}

public class UIRoot : MonoBehaviour
{
	// screen pixels to UI units
	public static float mScale = 1f;
}

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}
