/*
 * Packs many small textures into one shared RenderTexture and hands out a material plus a UV
 * rectangle for each. Icons are keyed by path in mCurrentIcons with a reference count; releasing
 * the last reference moves the entry to mUnusedIcons, whose slots getNewIconPosition recycles once
 * the grid of fixed-size cells is full. Pixels arrive through named loader delegates and are drawn
 * by onImgLoaded with a rect-limited blit. The lifecycle singleton calls checkRenderTexture every
 * frame and on resume, so a lost texture is recreated and every current icon reloaded; dispose
 * unsubscribes, destroys the GPU objects and pools the icon records.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class RenderTextureIconAtlas
{
    public delegate void Texture2DLoadedDelegate(Texture2D tex);

    public delegate void Texture2DLoaderDelegate(string path, Texture2DLoadedDelegate onLoaded);

    /// <summary>
    /// These defaults are always overwritten by the constructor arguments.
    /// </summary>
    private int mIconSize = 92;
    private int mRenderTextureWidth = 1024;
    private int mRenderTextureHeight = 1024;
    private int mMargin = 1;

    private Texture2D mClearTexture;
    private RenderTexture mRenderTexture;
    private Material mBlitMaterial;
    private int mMaterialParamId;
    private Material mDefaultMaterial;

    /// <summary>
    /// Caller-chosen keys mapped to materials created by addMaterial, each sampling mRenderTexture.
    /// </summary>
    private Dictionary<string, Material> mMaterials = new Dictionary<string, Material>();

    /// <summary>
    /// Icons still referenced, keyed by path; entries move to mUnusedIcons when their count drops
    /// to zero.
    /// </summary>
    private Dictionary<string, IconData> mCurrentIcons = new Dictionary<string, IconData>();
    private Dictionary<string, IconData> mUnusedIcons = new Dictionary<string, IconData>();
    /// <summary>
    /// Loader delegates by name; rebuildRenderTexture looks each icon's loader up here again to
    /// redraw it.
    /// </summary>
    private Dictionary<string, Texture2DLoaderDelegate> mLoaders = new Dictionary<string, Texture2DLoaderDelegate>();

    /// <summary>
    /// Reciprocals of the texture size, used to turn pixel values into UV units.
    /// </summary>
    private float mWidthDiv;
    private float mHeightDiv;

    /// <summary>
    /// Icon size in UV units, e.g. 92 px on a 1024 px texture gives 92/1024 = 0.08984375.
    /// </summary>
    private float mSizeX;
    private float mSizeY;

    /// <summary>
    /// Packing cursor: pixel position of the next free cell, advanced by getNewIconPosition.
    /// </summary>
    private int mCurX;
    private int mCurY;


    public RenderTextureIconAtlas(int rendertextureWidth, int renderTextureHeight, int iconSize, int margin)
    {
        mRenderTextureWidth = rendertextureWidth;
        mRenderTextureHeight = renderTextureHeight;
        mIconSize = iconSize;
        mMargin = margin;

        // Creating, discarding and then blitting the clear texture makes the atlas start fully
        // transparent.
        mRenderTexture = new RenderTexture(mRenderTextureWidth, mRenderTextureHeight, 0, RenderTextureFormat.ARGB32);
        mRenderTexture.name = "icon atlas rendertexture";
        mRenderTexture.Create();
        mRenderTexture.DiscardContents();
        Graphics.Blit(clearTexture, mRenderTexture);

        mBlitMaterial = new Material(Shader.Find("RenderTextureShader/Draw Width Rect"));
        // The property id is looked up once and reused for every rect-limited blit.
        mMaterialParamId = Shader.PropertyToID("_DrawRect");

        mDefaultMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
        mDefaultMaterial.mainTexture = mRenderTexture;

        mWidthDiv = 1f / mRenderTextureWidth;
        mHeightDiv = 1f / mRenderTextureHeight;

        mSizeX = mIconSize * mWidthDiv;
        mSizeY = mIconSize * mHeightDiv;

        // These subscriptions make checkRenderTexture run on every lifecycle Update and on resume;
        // dispose removes them again.
        var ins = RenderTextureIconAtlasLifeCircle.Instance;
        ins.onAppPause += onAppPause;
        ins.onAppResume += checkRenderTexture;
        ins.onUpdate += checkRenderTexture;
    }

    ~RenderTextureIconAtlas()
    {
        dispose();
    }

    public void dispose()
    {
        var ins = RenderTextureIconAtlasLifeCircle.Instance;
        ins.onAppPause -= onAppPause;
        ins.onAppResume -= checkRenderTexture;
        ins.onUpdate -= checkRenderTexture;
        // Suppressing finalization after an explicit dispose stops the finalizer from running
        // dispose a second time.
        GC.SuppressFinalize(this);
        destroy(ref mClearTexture);
        destroy(ref mRenderTexture);
        destroy(ref mBlitMaterial);
        destroy(ref mDefaultMaterial);
        // The null checks let a repeated dispose skip the collections it already dropped.
        if (mMaterials != null)
        {
            foreach (KeyValuePair<string, Material> e in mMaterials)
            {
                if (e.Value != null)
                {
                    GameObject.Destroy(e.Value);
                }
            }
            mMaterials.Clear();
            mMaterials = null;
        }
        if (mCurrentIcons != null)
        {
            foreach(KeyValuePair<string, IconData> e in mCurrentIcons)
            {
                // Each record goes back to the shared IconData pool.
                e.Value.destroy();
            }
            mCurrentIcons.Clear();
            mCurrentIcons = null;
        }
        if (mUnusedIcons != null)
        {
            foreach (KeyValuePair<string, IconData> e in mUnusedIcons)
            {
                e.Value.destroy();
            }
            mUnusedIcons.Clear();
            mUnusedIcons = null;
        }
    }

    /// <summary>
    /// Takes the field by ref so it is nulled after destruction, and null checks elsewhere then see
    /// it as gone.
    /// </summary>
    private void destroy< T>(ref T obj) where T: UnityEngine.Object
    {
        if (obj != null)
        {
            GameObject.Destroy(obj);
            obj = null;
        }
    }

    /// <summary>
    /// A null or empty name or a null delegate is ignored silently; an existing loader of the same
    /// name is replaced.
    /// </summary>
    public void registerLoader(string loader, Texture2DLoaderDelegate loadMethod)
    {
        if (!string.IsNullOrEmpty(loader) && loadMethod != null)
        {
            mLoaders.Remove(loader);
            mLoaders.Add(loader, loadMethod);
        }
    }

    //remove the loader
    public void unregisterLoader(string loader)
    {
        // Removing an unknown name does nothing; icons already using a removed loader log an error
        // and are cleared on the next rebuild.
        mLoaders.Remove(loader);
    }

    //the key is not for shader, it is for your script to choose the right material,
    //for example, if you want to use one rendertexture for different material to render with different shader
    public bool addMaterial(string mat, Shader shader)
    {
        // Returns false for a null shader or an existing key; a null key makes the Dictionary
        // lookup throw ArgumentNullException.
        if (shader == null || mMaterials.ContainsKey(mat))
        {
            return false;
        }
        Material material = new Material(shader);
        material.mainTexture = mRenderTexture;
        mMaterials.Add(mat, material);
        return true;
    }

    /// <summary>
    /// Same as the overload below with no material key.
    /// </summary>
    public bool getIcon(string path, string loader, out Material material, out Rect uv)
    {
        return get_icon(path, loader, null, out material, out uv);
    }

    public bool getIcon(string path, string loader, string mat, out Material material, out Rect uv)
    {
        return get_icon(path, loader, mat, out material, out uv);
    }

    public void releaseItem(string path)
    {
        release_icon(path);
    }

    private void release_icon(string path)
    {
        IconData data;
        // Unknown paths are ignored.
        if (!mCurrentIcons.TryGetValue(path, out data))
        {
            return;
        }
        // release returns false once the count reaches zero; the record keeps its cell position so
        // getNewIconPosition can reuse it.
        if (!data.release())
        {
            mCurrentIcons.Remove(path);
            mUnusedIcons.Add(path, data);
        }
    }

    private void onImgLoaded(Texture2D tex, IconData data)
    {
        // A failed load draws the transparent texture instead, so the cell is blanked rather than
        // left with old pixels.
        if (tex == null)
        {
            Debug.LogError("Fail to load texture : " + data.path);
            tex = clearTexture;
        }
        // Nothing is drawn while the texture is lost; rebuildRenderTexture redraws every current
        // icon after recreation.
        if (mRenderTexture.IsCreated())
        {
            // Tells Unity that drawing into the texture without clearing it first is intended.
            mRenderTexture.MarkRestoreExpected();
            // The shader receives the icon's UV bounds as (xMin, yMin, xMax, yMax), so only that
            // cell is overwritten.
            mBlitMaterial.SetVector(mMaterialParamId, new Vector4(data.uv.xMin, data.uv.yMin, data.uv.xMax, data.uv.yMax));
            Graphics.Blit(tex, mRenderTexture, mBlitMaterial);
        }
    }

    /// <summary>
    /// Fills cells left to right, then row by row, with a step of icon size plus margin. Example:
    /// size 92, margin 1, width 1024 gives a step of 93; x runs 0, 93, ..., 930 (11 cells), because
    /// 1023 + 93 &gt; 1024 forces a new row. A 1024×1024 texture therefore holds 11×11 = 121 cells
    /// before recycling starts.
    /// </summary>
    private bool getNewIconPosition(out int x, out int y)
    {
        if (mCurX + mMargin + mIconSize > mRenderTextureWidth)
        {
            mCurY += mMargin + mIconSize;
            // Once the grid is full, mCurX is never reset, so every later call comes here and can
            // only reuse an unused cell.
            if (mCurY + mMargin + mIconSize > mRenderTextureHeight)
            {
                IconData firstUnused = null;
                string firstUnusedKey = null;
                // Takes whichever unused entry the dictionary enumerates first; it returns false
                // with (-1, -1) when none exists.
                foreach (KeyValuePair<string, IconData> e in mUnusedIcons)
                {
                    firstUnusedKey = e.Key;
                    firstUnused = e.Value;
                    break;
                }
                if (firstUnused == null)
                {
                    x = -1;
                    y = -1;
                    return false;
                }
                x = firstUnused.x;
                y = firstUnused.y;
                mUnusedIcons.Remove(firstUnusedKey);
                mBlitMaterial.SetVector(mMaterialParamId, new Vector4(firstUnused.uv.xMin, firstUnused.uv.yMin, firstUnused.uv.xMax, firstUnused.uv.yMax));
                // Clears the recycled cell before its record returns to the pool, so no stale
                // pixels show in the new icon's cell.
                Graphics.Blit(clearTexture, mRenderTexture, mBlitMaterial);
                firstUnused.destroy();
                return true;
            }
            mCurX = 0;
        }
        x = mCurX;
        y = mCurY;
        mCurX += mMargin + mIconSize;
        return true;
    }

    /// <summary>
    /// Built lazily as a 2×2 transparent texture; onAppPause destroys it and the next access
    /// recreates it.
    /// </summary>
    private Texture2D clearTexture
    {
        get
        {
            if (mClearTexture == null)
            {
                mClearTexture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
                mClearTexture.SetPixel(0, 0, Color.clear);
                mClearTexture.SetPixel(0, 1, Color.clear);
                mClearTexture.SetPixel(1, 0, Color.clear);
                mClearTexture.SetPixel(1, 1, Color.clear);
                // Uploads the pixels and frees the CPU copy, so the texture can no longer be read
                // back.
                mClearTexture.Apply(false, true);
                mClearTexture.name = "clear texture for icon atlas";
            }
            return mClearTexture;
        }
    }

    /*
     * True alpha in d3d9 is 0 (premultiplied alpha) instead of 1 (usual alpha), so the scaling
     * and interpolation of the texture will leave a black halo around everything. You'll need
     * a different shader for the Direct3D 9 case than the OpenGL or Direct3D 11 case in this situation.
     * 
     * http://docs.unity3d.com/Documentation/Components/class-RenderTexture.html
     */
    private void rebuildRenderTexture()
    {
        // Recreates the texture, clears it and rebinds the default material and every keyed
        // material, because their contents or bindings may be stale.
        mRenderTexture.Create();
        mRenderTexture.DiscardContents();
        Graphics.Blit(clearTexture, mRenderTexture);
        mDefaultMaterial.mainTexture = mRenderTexture;
        foreach (KeyValuePair<string, Material> e in mMaterials)
        {
            e.Value.mainTexture = mRenderTexture;
        }
        foreach (KeyValuePair<string, IconData> e in mCurrentIcons)
        {
            IconData data = e.Value;
            Texture2DLoaderDelegate loadMethod;
            if (mLoaders.TryGetValue(data.loader, out loadMethod))
            {
                // Loaders may call back later; each callback redraws into the record's own cell.
                loadMethod(data.path, (Texture2D tex) => {
                    onImgLoaded(tex, data);
                });
            }
            else
            {
                Debug.LogError("Cannot find loader : " + data.loader);
                onImgLoaded(null, data);
            }
        }
        // Unused icons' pixels are gone, so they are re-keyed as "//0//", "//1//", ...; their
        // original paths no longer find them, but they still hold cells for recycling.
        List<IconData> unusedValues = new List<IconData>(mUnusedIcons.Values);
        mUnusedIcons.Clear();
        for (int i = 0, imax = unusedValues.Count; i < imax; i++)
        {
            mUnusedIcons.Add(string.Format("//{0}//", i), unusedValues[i]);
        }
    }

    /// <summary>
    /// Runs every frame and on resume; it rebuilds only when the GPU texture has been lost.
    /// </summary>
    private void checkRenderTexture()
    {
        if (!mRenderTexture.IsCreated())
        {
            rebuildRenderTexture();
        }
    }

    private void onAppPause()
    {
        // Frees the clear texture while paused; the clearTexture property rebuilds it on demand.
        GameObject.Destroy(mClearTexture);
        mClearTexture = null;
    }

    /// <summary>
    /// Records are pooled in a static stack shared by all atlases; the private constructor forces
    /// callers through create.
    /// </summary>
    private class IconData
    {
        private IconData() { }
        private static Stack<IconData> cached_instances = new Stack<IconData>();


        private string mPath;

        private string mLoader;

        private int mX;

        private int mY;

        private Rect mUV;

        /// <summary>
        /// create does not set this; it relies on new instances starting at zero and on destroy
        /// resetting pooled ones.
        /// </summary>
        private int mRefCount;

        public string path { set { mPath = value; } get { return mPath; } }

        public string loader { get { return mLoader; } }

        public int x { get { return mX; } }

        public int y { get { return mY; } }

        public Rect uv { get { return mUV; } }

        public int refCount { get { return mRefCount; } }

        public IconData retain()
        {
            ++mRefCount;
            return this;
        }

        /// <summary>
        /// Returns true while references remain, e.g. a count of 2 becomes 1 and returns true, a
        /// count of 1 becomes 0 and returns false.
        /// </summary>
        public bool release()
        {
            --mRefCount;
            return mRefCount > 0;
        }

        public void destroy()
        {
            // Only the path and count are reset; the loader, position and UV stay until create
            // overwrites them.
            mPath = null;
            mRefCount = 0;
            cached_instances.Push(this);
        }

        public static IconData create(string path, string loader, int x, int y, Rect uv)
        {
            IconData r = cached_instances.Count > 0 ? cached_instances.Pop() : new IconData();
            r.mPath = path;
            r.mLoader = loader;
            r.mX = x;
            r.mY = y;
            r.mUV = uv;
            return r;
        }

        
    }
} 
