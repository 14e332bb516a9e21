using UnityEngine;

/// <summary>
/// Drives the floating-text animation of a prompt message (MessagePromptMgr): the view's
/// Animation clip chosen by SetAnimClip, played forward to show and backward to hide by the
/// message, which samples it by hand (GetAnimationState, Sample) and stops it at the clip's end.
/// m_nHeight is the height one message takes in the stack. With no clip the animation counts as
/// ended, so the message goes straight on.
/// </summary>
public class FloatTextAnimController : MonoBehaviour
{
    public int m_nHeight = 30;

    private Animation mAnimation = null;
    private AnimationState mState = null;
    private string mClipName = string.Empty;
    private bool mIsEnd = true;

    public void SetAnimClip(string clipName)
    {
        mClipName = clipName ?? string.Empty;
        if (mAnimation == null)
        {
            mAnimation = GetComponent<Animation>();
        }
        mState = mAnimation != null ? mAnimation[mClipName] : null;
        mIsEnd = true;
    }

    public AnimationState GetAnimationState()
    {
        return mState;
    }

    /// <summary>Starts the clip from its beginning (the message sets the time itself).</summary>
    public void Play()
    {
        if (mState == null)
        {
            mIsEnd = true;
            return;
        }
        mState.time = 0f;
        mIsEnd = false;
    }

    public void Stop()
    {
        mIsEnd = true;
        if (mAnimation != null)
        {
            mAnimation.Stop();
        }
    }

    /// <summary>Applies the state's current time to the view.</summary>
    public void Sample()
    {
        if (mAnimation != null && mState != null)
        {
            mAnimation.Play(mClipName);
        }
    }

    public bool IsAnimEnd()
    {
        return mIsEnd;
    }
}
