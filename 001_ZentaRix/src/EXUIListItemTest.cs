using UnityEngine;

/// <summary>
/// One element of an ExUIListViewTest: a plain object that drives the GameObject (mObj) the list
/// cloned for it. Init gets the clone, Reset hides it when it goes back to the list, Release drops
/// the references before the clone is destroyed.
/// </summary>
public class EXUIListItemTest
{
    public GameObject mObj = null;

    public virtual void Init(GameObject obj)
    {
        mObj = obj;
    }

    /// <summary>The element leaves the list: its object is hidden and put back under parent.</summary>
    public virtual void Reset(GameObject parent)
    {
        if (mObj == null)
        {
            return;
        }
        mObj.SetActive(false);
        if (parent != null)
        {
            mObj.transform.parent = parent.transform;
        }
        DataClear();
    }

    public virtual void Release()
    {
        mObj = null;
    }

    /// <summary>Forgets the data the element shows.</summary>
    public virtual void DataClear()
    {
    }

    public virtual void Clear()
    {
        DataClear();
    }

    public virtual void Select()
    {
    }

    public virtual void SetActive(bool bActive)
    {
        if (mObj != null)
        {
            mObj.SetActive(bActive);
        }
    }
}
