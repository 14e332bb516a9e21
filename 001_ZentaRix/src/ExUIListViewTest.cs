/*
 * Keeps a list of EXUIListItemTest wrappers around clones of the list object's first child and
 * stacks the active clones in a column. The template is found on first use and hidden. Each add
 * clones it, wraps the clone with Init and lays the list out again. Removal resets, releases and
 * destroys the clone, then lays out again. Layout places the n-th active element at y =
 * -cellHeight·n, so with a cellHeight of 60, three active elements sit at 0, -60 and -120, and a
 * hidden one takes no place.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list of EXUIListItemTest elements. The first child of the list object is the template: it is
/// hidden, and AddElmToList clones it for each new element (in a column, cellHeight apart, in slot
/// order).
/// </summary>
public class ExUIListViewTest : MonoBehaviour
{
    public float cellHeight = 60f;

    private GameObject mTemplate = null;
    private readonly List<EXUIListItemTest> mItems = new List<EXUIListItemTest>();

    private GameObject Template
    {
        get
        {
            if (mTemplate == null && transform.childCount > 0)
            {
                mTemplate = transform.GetChild(0).gameObject;
                mTemplate.SetActive(false);
            }
            return mTemplate;
        }
    }

    public T AddElmToList<T>() where T : EXUIListItemTest, new()
    {
        GameObject template = Template;
        if (template == null)
        {
            Debug.LogWarning(name + ": list has no template child");
            return null;
        }
        GameObject go = Object.Instantiate(template) as GameObject;
        // Names use the count before the add, so after a removal two clones can share a name.
        go.name = template.name + mItems.Count;
        go.transform.parent = transform;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        T item = new T();
        item.Init(go);
        mItems.Add(item);
        Layout();
        return item;
    }

    public EXUIListItemTest GetElmBySlot(int slot)
    {
        return slot >= 0 && slot < mItems.Count ? mItems[slot] : null;
    }

    public int GetCount()
    {
        return mItems.Count;
    }

    public void RemoveElmBySlot(int slot)
    {
        if (slot < 0 || slot >= mItems.Count)
        {
            return;
        }
        EXUIListItemTest item = mItems[slot];
        mItems.RemoveAt(slot);
        Drop(item);
        Layout();
    }

    public void Clear()
    {
        for (int i = 0; i < mItems.Count; ++i)
        {
            Drop(mItems[i]);
        }
        // Clear leaves no elements, so no layout pass follows.
        mItems.Clear();
    }

    private void Drop(EXUIListItemTest item)
    {
        if (item == null)
        {
            return;
        }
        GameObject go = item.mObj;
        item.Reset(gameObject);
        item.Release();
        if (go != null)
        {
            Object.Destroy(go);
        }
    }

    /// <summary>Scrolls back so the first element is at the top.</summary>
    public void Move2Top()
    {
        Layout();
    }

    private void Layout()
    {
        int n = 0;
        for (int i = 0; i < mItems.Count; ++i)
        {
            GameObject go = mItems[i] != null ? mItems[i].mObj : null;
            // Null wrappers and inactive objects are skipped without taking a row, so the elements
            // after them close up.
            if (go == null || !go.activeSelf)
            {
                continue;
            }
            go.transform.localPosition = new Vector3(0f, -cellHeight * n, 0f);
            ++n;
        }
    }
}
