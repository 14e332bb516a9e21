using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A framed UI effect resource: an atlas and the names of its frame sprites, shown interSec seconds
/// each. CreateAFx puts a playing copy (a UISprite with a UIExFrameASprite) under the transform
/// given to SetParent.
/// </summary>
public class FrameFx : MonoBehaviour
{
    public UIAtlas atlas;
    public List<string> frames = new List<string>();
    public float interSec = 0.1f;
    public int depth;

    private Transform mParent;

    public void SetParent(Transform parent)
    {
        mParent = parent;
    }

    /// <summary>
    /// A new copy of the effect under the parent (under this object without one), showing the
    /// first frame.
    /// </summary>
    public UIExFrameASprite CreateAFx()
    {
        GameObject go = NGUITools.AddChild(mParent != null ? mParent.gameObject : gameObject);
        go.name = name;
        UISprite sprite = go.AddComponent<UISprite>();
        sprite.atlas = atlas;
        sprite.depth = depth;
        UIExFrameASprite fx = go.AddComponent<UIExFrameASprite>();
        fx.SetFrames(sprite, frames);
        return fx;
    }
}

/// <summary>
/// Plays frame sprites on a UISprite, one every interval seconds, over and over.
/// </summary>
public class UIExFrameASprite : MonoBehaviour
{
    private UISprite mSprite;
    private List<string> mFrames = new List<string>();
    private float mIntervalSec = 0.1f;
    private float mElapsed;
    private int mIndex;
    private bool mPlaying;

    public void SetFrames(UISprite sprite, List<string> frames)
    {
        mSprite = sprite;
        mFrames.Clear();
        if (frames != null)
        {
            mFrames.AddRange(frames);
        }
        ShowFrame(0);
    }

    public void SetIntervalSec(float sec)
    {
        mIntervalSec = sec;
    }

    /// <summary>
    /// Starts over from the first frame.
    /// </summary>
    public void Play()
    {
        mPlaying = true;
        mElapsed = 0f;
        ShowFrame(0);
    }

    void Update()
    {
        if (!mPlaying || mFrames.Count == 0)
        {
            return;
        }
        mElapsed += Time.deltaTime;
        if (mIntervalSec <= 0f)
        {
            ShowFrame(mIndex + 1);
            mElapsed = 0f;
            return;
        }
        while (mElapsed >= mIntervalSec)
        {
            mElapsed -= mIntervalSec;
            ShowFrame(mIndex + 1);
        }
    }

    private void ShowFrame(int index)
    {
        mIndex = mFrames.Count == 0 ? 0 : index % mFrames.Count;
        if (mSprite != null && mFrames.Count > 0)
        {
            mSprite.spriteName = mFrames[mIndex];
        }
    }
}
