using UnityEngine;

/// <summary>
/// A row of a UIListView. The list clones its template for a few rows and reuses them while
/// scrolling: it sets index (the data row the object shows now, -1 while pooled), moves tran and
/// calls OnInitItem so the row fills itself for that index. mSelectIndex is the row the list has
/// selected (SetSelectByIndex), SetSelect tells the row whether it is that one.
/// </summary>
public class UIListItem : MonoBehaviour
{
    public int index = -1;
    public int mSelectIndex = -1;
    public UIListView listView = null;
    public bool isDynamicItemSize = false;

    private Transform mTran = null;
    private int mShownIndex = -1;

    /// <summary>The list the row is in (the same as listView).</summary>
    public UIListView mListView
    {
        get { return listView; }
        set { listView = value; }
    }

    /// <summary>The row's data index (the same as index).</summary>
    public int mIndex
    {
        get { return index; }
        set { index = value; }
    }

    public Transform tran
    {
        get
        {
            if (mTran == null)
            {
                mTran = transform;
            }
            return mTran;
        }
    }

    /// <summary>
    /// A new row fills itself once before its first frame; the list has set its index by then.
    /// </summary>
    protected virtual void Start()
    {
        OnInitItem();
    }

    /// <summary>Fills the row for its current index.</summary>
    public virtual void OnInitItem()
    {
    }

    public virtual void SetSelect(bool state)
    {
    }

    public virtual void Clear()
    {
    }

    /// <summary>
    /// A row hidden (put in the list's cache, or its window closed) fills itself again when next
    /// shown.
    /// </summary>
    private void OnDisable()
    {
        mShownIndex = -1;
    }

    /// <summary>
    /// A row the list has given another index (a new row, or one taken back from its cache) fills
    /// itself for it.
    /// </summary>
    protected virtual void Update()
    {
        if (index != mShownIndex)
        {
            mShownIndex = index;
            if (index >= 0)
            {
                OnInitItem();
            }
        }
    }

    /// <summary>
    /// Size of this row along the list (for lists of rows of different sizes): the height of the
    /// row's widget, or the list's item size when the row has none.
    /// </summary>
    public virtual int GetWidthOrHeight()
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
        {
            return w.height;
        }
        return listView != null ? listView.itemSize : 0;
    }
}
