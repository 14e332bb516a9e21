using UnityEngine;

/// <summary>
/// A button whose click (the OnClick message NGUI sends to the object under the pointer) calls
/// OnButtonClick. Its text and depth are those of the label / widgets under it.
/// </summary>
public class ExUIButton : ExUIWidget
{
    public delegate void VoidDelegate();

    public VoidDelegate OnButtonClick;

    public bool isEnabled = true;

    protected void OnClick()
    {
        if (isEnabled && OnButtonClick != null)
        {
            OnButtonClick();
        }
    }

    /// <summary>The text of the first label under the button.</summary>
    public string text
    {
        get
        {
            UILabel label = GetComponentInChildren<UILabel>();
            return label != null ? label.text : string.Empty;
        }
        set
        {
            UILabel label = GetComponentInChildren<UILabel>();
            if (label != null)
            {
                label.text = value;
            }
        }
    }

    /// <summary>
    /// Depth of the button's own widget; setting it moves every widget under the button by the
    /// same amount, so their order is kept.
    /// </summary>
    public int depth
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w == null)
            {
                w = GetComponentInChildren<UIWidget>();
            }
            return w != null ? w.depth : 0;
        }
        set
        {
            int diff = value - depth;
            if (diff == 0)
            {
                return;
            }
            UIWidget[] widgets = GetComponentsInChildren<UIWidget>(true);
            for (int i = 0; i < widgets.Length; ++i)
            {
                widgets[i].depth += diff;
            }
        }
    }
}
