using UnityEngine;

public partial class RenderTextureIconAtlas
{
    /// <summary>
    /// Hands out the atlas slot of an icon with one more reference: a current icon is shared, a
    /// released one still holding its pixels is taken back, and a new one gets a free slot and is
    /// drawn once its loader delivers the texture. material is the one registered under mat (the
    /// default material for null), uv the slot's rectangle in texture coordinates. Returns false
    /// for an empty path, an unknown material or loader, or a full atlas.
    /// </summary>
    private bool get_icon(string path, string loader, string mat, out Material material, out Rect uv)
    {
        uv = new Rect(0f, 0f, 0f, 0f);
        material = null;
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }
        if (mat == null)
        {
            material = mDefaultMaterial;
        }
        else if (!mMaterials.TryGetValue(mat, out material))
        {
            return false;
        }

        IconData data;
        if (mCurrentIcons.TryGetValue(path, out data))
        {
            data.retain();
            uv = data.uv;
            return true;
        }
        if (mUnusedIcons.TryGetValue(path, out data))
        {
            mUnusedIcons.Remove(path);
            mCurrentIcons.Add(path, data.retain());
            uv = data.uv;
            return true;
        }

        Texture2DLoaderDelegate loadMethod;
        if (string.IsNullOrEmpty(loader) || !mLoaders.TryGetValue(loader, out loadMethod))
        {
            Debug.LogError("Cannot find loader : " + loader);
            return false;
        }
        int x, y;
        if (!getNewIconPosition(out x, out y))
        {
            return false;
        }
        // Slot positions count from the top-left, texture coordinates from the bottom-left.
        uv = new Rect(x * mWidthDiv, 1f - (y + mIconSize) * mHeightDiv, mSizeX, mSizeY);
        IconData newData = IconData.create(path, loader, x, y, uv).retain();
        mCurrentIcons.Add(path, newData);
        loadMethod(path, (Texture2D tex) => {
            onImgLoaded(tex, newData);
        });
        return true;
    }
}
