using UnityEngine;

/// <summary>
/// Base of the clickable widgets of this game (tabs, buttons, check boxes). data is a number the
/// owner stores on the widget (the tab index) and reads back from the sender in the handler.
/// </summary>
public class ExUIWidget : MonoBehaviour
{
    public int data = 0;

    /// <summary>The collider that takes the clicks of this widget (null when it has none).</summary>
    public Collider collider
    {
        get { return GetComponent<Collider>(); }
    }
}
