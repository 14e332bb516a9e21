using UnityEngine;

/// <summary>
/// The opening animation of a window part: OnShow moves the object from ShowPositionFrom to where
/// it rests, fades its widget in from ShowAlphaFrom and grows it from ShowScaleFrom, over
/// ShowDuration seconds; then OnShowScaleComplete and OnShowComplete are called.
/// </summary>
public class UITweenEffect : MonoBehaviour
{
    public delegate void VoidDelegate();

    public float ShowAlphaFrom = 0f;
    public Vector3 ShowPositionFrom = Vector3.zero;
    public Vector3 ShowScaleFrom = new Vector3(0.5f, 0.5f, 1f);
    public float ShowDuration = 0.3f;

    public VoidDelegate OnShowComplete;
    public VoidDelegate OnShowScaleComplete;

    private bool mPlaying = false;
    private bool mHasRest = false;
    private Vector3 mRestPosition;
    private Vector3 mRestScale;
    private float mTime = 0f;

    public void OnShow()
    {
        if (!mHasRest)
        {
            mRestPosition = transform.localPosition;
            mRestScale = transform.localScale;
            mHasRest = true;
        }
        mTime = 0f;
        mPlaying = true;
        Apply(0f);
    }

    private void Update()
    {
        if (!mPlaying)
        {
            return;
        }
        mTime += Time.deltaTime;
        float f = ShowDuration > 0f ? Mathf.Clamp01(mTime / ShowDuration) : 1f;
        Apply(f);
        if (f >= 1f)
        {
            mPlaying = false;
            if (OnShowScaleComplete != null)
            {
                OnShowScaleComplete();
            }
            if (OnShowComplete != null)
            {
                OnShowComplete();
            }
        }
    }

    private void Apply(float f)
    {
        transform.localPosition = Vector3.Lerp(ShowPositionFrom, mRestPosition, f);
        transform.localScale = Vector3.Lerp(Vector3.Scale(ShowScaleFrom, mRestScale), mRestScale, f);
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
        {
            w.alpha = Mathf.Lerp(ShowAlphaFrom, 1f, f);
        }
    }
}
