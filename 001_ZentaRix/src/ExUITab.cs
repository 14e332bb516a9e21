using UnityEngine;

/// <summary>
/// A tab of a tab group: the ExUITab siblings under one parent. Pressing a tab (click, or
/// pressed = true) asks OnGetFuncOpenHandler whether it may open, unpresses the other tabs of the
/// group, shows its relateObject (hiding theirs), shows the pressed sprite and calls
/// OnClickHandler. A disabled tab ignores clicks.
/// </summary>
public class ExUITab : ExUIWidget
{
    public delegate void VoidDelegate(ExUIWidget sender);
    public delegate bool GetFuncOpenState();

    public VoidDelegate OnClickHandler;
    public GetFuncOpenState OnGetFuncOpenHandler;

    /// <summary>Object shown while the tab is pressed (its page).</summary>
    public GameObject relateObject;

    public GameObject mRelateObj
    {
        get { return relateObject; }
        set { relateObject = value; }
    }

    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disableSprite;

    private bool mPressed = false;
    private bool mDisable = false;

    /// <summary>The label of the tab (first one under it), also while the tab is hidden.</summary>
    public UILabel label
    {
        get { return GetComponentInChildren<UILabel>(true); }
    }

    /// <summary>The rich label of the tab (first one under it).</summary>
    public ExUIRichLabel richLabel
    {
        get { return GetComponentInChildren<ExUIRichLabel>(); }
    }

    public bool pressed
    {
        get { return mPressed; }
        set
        {
            if (value)
            {
                OnTab();
            }
            else
            {
                UnTab();
            }
        }
    }

    public bool disable
    {
        get { return mDisable; }
        set
        {
            mDisable = value;
            UpdateSprite();
        }
    }

    protected void OnClick()
    {
        if (!mDisable)
        {
            OnTab();
        }
    }

    /// <summary>
    /// Presses the tab (see the class); refused, nothing changes, when OnGetFuncOpenHandler says no.
    /// </summary>
    public void OnTab()
    {
        if (OnGetFuncOpenHandler != null && !OnGetFuncOpenHandler())
        {
            return;
        }
        Transform parent = transform.parent;
        if (parent != null)
        {
            for (int i = 0; i < parent.childCount; ++i)
            {
                ExUITab other = parent.GetChild(i).GetComponent<ExUITab>();
                if (other != null && other != this)
                {
                    other.UnTab();
                }
            }
        }
        mPressed = true;
        if (relateObject != null)
        {
            relateObject.SetActive(true);
        }
        UpdateSprite();
        if (OnClickHandler != null)
        {
            OnClickHandler(this);
        }
    }

    public void UnTab()
    {
        mPressed = false;
        if (relateObject != null)
        {
            relateObject.SetActive(false);
        }
        UpdateSprite();
    }

    private void UpdateSprite()
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }
        string name = mDisable ? disableSprite : (mPressed ? pressedSprite : normalSprite);
        if (!string.IsNullOrEmpty(name))
        {
            sprite.spriteName = name;
        }
    }
}
