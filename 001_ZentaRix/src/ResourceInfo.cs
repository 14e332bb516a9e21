/*
 * Holds one loaded UI resource: its path, name, reference count and assets.
 */
using UnityEngine;

public class ResourceInfo
{
    public string mPath;
    public string mName;
    public int mRefCount;
    public Texture mTexture;
    public Texture mTextureAlpha;
    public AudioClip mAudioClip;
}
