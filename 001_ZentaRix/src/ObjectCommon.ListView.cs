using UnityEngine;

/// <summary>ObjectCommon: the UIListView helpers (see ObjectCommon.cs).</summary>
public static partial class ObjectCommon
{
    public static UIListView GetChildUIListView(GameObject parent, string path) { return GetChildComponent<UIListView>(parent, path); }

    /// <summary>
    /// Empties the list view and gives it count rows of T.
    /// </summary>
    public static void FlushUIListView<T>(UIListView listView, int count) where T : UIListItem
    {
        if (listView == null)
        {
            return;
        }
        listView.Clear();
        if (count > 0)
        {
            listView.AddItem<T>(count);
        }
    }
}
