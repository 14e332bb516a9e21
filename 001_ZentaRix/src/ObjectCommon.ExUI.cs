/*
 * Gives typed shortcuts for the game's own widget types. Each one hands its type to
 * GetChildComponent to find the component on the child at path under parent. What a caller gets
 * when nothing is found is whatever GetChildComponent returns.
 */
using UnityEngine;

/// <summary>ObjectCommon: the lookups of this game's own widgets (see ObjectCommon.cs).</summary>
public static partial class ObjectCommon
{
    public static ExUITab GetChildExUITab(GameObject parent, string path) { return GetChildComponent<ExUITab>(parent, path); }
    public static ExUIButton GetChildExUIButton(GameObject parent, string path) { return GetChildComponent<ExUIButton>(parent, path); }
    /// <summary>
    /// The return type is ExUICheckbox, even though the method name spells it CheckBox.
    /// </summary>
    public static ExUICheckbox GetChildCheckBox(GameObject parent, string path) { return GetChildComponent<ExUICheckbox>(parent, path); }
    public static ExUIListViewTest GetChildExUIListViewTest(GameObject parent, string path) { return GetChildComponent<ExUIListViewTest>(parent, path); }
    public static ExUIRichLabel GetChildExUIRichLabel(GameObject parent, string path) { return GetChildComponent<ExUIRichLabel>(parent, path); }
    /// <summary>
    /// Does the same lookup as GetChildExUIRichLabel and returns the same ExUIRichLabel type, so
    /// the two names can be used in place of each other.
    /// </summary>
    public static ExUIRichLabel GetChildRichLabel(GameObject parent, string path) { return GetChildComponent<ExUIRichLabel>(parent, path); }
    public static NewUIRichLabel GetChildNewUIRichLabel(GameObject parent, string path) { return GetChildComponent<NewUIRichLabel>(parent, path); }
    public static UIRichLabel GetChildUIRichLabel(GameObject parent, string path) { return GetChildComponent<UIRichLabel>(parent, path); }
}
