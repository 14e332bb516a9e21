using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Lookups of the children of a view by path ("Anchor/Window/b1", as Transform.Find takes them)
/// and small GameObject helpers. Every lookup gives null when the parent or the child is missing.
/// </summary>
public static partial class ObjectCommon
{
    /// <summary>
    /// The child at path under parent (parent itself for an empty path). showLog false keeps a
    /// missing child quiet (for optional parts of a view).
    /// </summary>
    public static GameObject GetChild(GameObject parent, string path, bool showLog = true)
    {
        if (parent == null)
        {
            return null;
        }
        if (string.IsNullOrEmpty(path))
        {
            return parent;
        }
        Transform child = parent.transform.Find(path);
        if (child == null)
        {
            if (showLog)
            {
                Debug.LogWarning("ObjectCommon.GetChild: " + parent.name + " has no child " + path);
            }
            return null;
        }
        return child.gameObject;
    }

    public static T GetChildComponent<T>(GameObject parent, string path) where T : Component
    {
        GameObject child = GetChild(parent, path);
        return child == null ? null : child.GetComponent<T>();
    }

    /// <summary>
    /// The component T of the child at path, added to the child when it has none.
    /// </summary>
    public static T AddChildComponent<T>(GameObject parent, string path) where T : Component
    {
        GameObject child = GetChild(parent, path);
        return child == null ? null : GetComponentAddIfNotExist<T>(child);
    }

    public static T GetComponentAddIfNotExist<T>(this GameObject go) where T : Component
    {
        if (go == null)
        {
            return null;
        }
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        return comp;
    }

    public static UILabel GetChildUILabel(GameObject parent, string path) { return GetChildComponent<UILabel>(parent, path); }
    public static UIButton GetChildUIButton(GameObject parent, string path) { return GetChildComponent<UIButton>(parent, path); }
    public static UISprite GetChildUISprite(GameObject parent, string path) { return GetChildComponent<UISprite>(parent, path); }
    public static UISlicedSprite GetChildUISlicedSprite(GameObject parent, string path) { return GetChildComponent<UISlicedSprite>(parent, path); }
    public static UITexture GetChildUITexture(GameObject parent, string path) { return GetChildComponent<UITexture>(parent, path); }
    public static UISlider GetChildUISlider(GameObject parent, string path) { return GetChildComponent<UISlider>(parent, path); }
    public static UIToggle GetChildUIToggle(GameObject parent, string path) { return GetChildComponent<UIToggle>(parent, path); }
    public static UIInput GetChildUIInput(GameObject parent, string path) { return GetChildComponent<UIInput>(parent, path); }
    public static UIScrollView GetChildUIScrollView(GameObject parent, string path) { return GetChildComponent<UIScrollView>(parent, path); }
    public static UIPopupList GetChildUIPopupList(GameObject parent, string path) { return GetChildComponent<UIPopupList>(parent, path); }

    public static void SetObjActive(GameObject go, bool active)
    {
        if (go != null && go.activeSelf != active)
        {
            go.SetActive(active);
        }
    }

    public static void SetActive(GameObject go, bool active)
    {
        SetObjActive(go, active);
    }

    /// <summary>Sets the layer of the children (and their children), not of go itself.</summary>
    public static void SetObjAllChildLayer(GameObject go, int layer)
    {
        if (go == null)
        {
            return;
        }
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            SetObjectAndChildrenLayer(t.GetChild(i).gameObject, layer);
        }
    }

    /// <summary>Sets the layer of go and of everything under it.</summary>
    public static void SetObjectAndChildrenLayer(GameObject go, int layer)
    {
        if (go == null)
        {
            return;
        }
        go.layer = layer;
        SetObjAllChildLayer(go, layer);
    }

    private static readonly Regex FormatSlot = new Regex(@"\{(\d+)(,[^}]*)?(:[^}]*)?\}");

    /// <summary>
    /// True when text has format slots ({0}, {1:F2}...) and count arguments fill every one of them.
    /// </summary>
    public static bool StringFormatValidCheck(string text, int count)
    {
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        string plain = text.Replace("{{", string.Empty).Replace("}}", string.Empty);
        MatchCollection slots = FormatSlot.Matches(plain);
        if (slots.Count == 0)
        {
            return false;
        }
        foreach (Match m in slots)
        {
            int index;
            if (!int.TryParse(m.Groups[1].Value, out index) || index >= count)
            {
                return false;
            }
        }
        return true;
    }
}
