using UnityEngine;

/// <summary>
/// A bar filled to sliderValue (0..1, clamped): the width of its "fg" child sprite (or its own
/// sprite) follows the value.
/// </summary>
public class ExUIProgressBar : MonoBehaviour
{
    private float mValue = 0f;
    private int mFullWidth = -1;

    public float sliderValue
    {
        get { return mValue; }
        set
        {
            mValue = Mathf.Clamp01(value);
            Transform fg = transform.Find("fg");
            UIWidget w = fg != null ? fg.GetComponent<UIWidget>() : GetComponent<UIWidget>();
            if (w == null)
            {
                return;
            }
            if (mFullWidth < 0)
            {
                mFullWidth = w.width;
            }
            w.width = Mathf.RoundToInt(mFullWidth * mValue);
        }
    }
}
