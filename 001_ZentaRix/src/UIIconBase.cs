using System.Collections.Generic;
using UnityEngine;
using Common;

/// <summary>
/// Where an inventory icon sits: the inventory and the slot in it. DefaultValue is "nowhere".
/// </summary>
public struct UIInventoryIndex
{
    public TInventory gridtype;
    public int index;

    public static readonly UIInventoryIndex DefaultValue = new UIInventoryIndex(TInventory.Handling, -1);

    public UIInventoryIndex(TInventory type, int slot)
    {
        gridtype = type;
        index = slot;
    }
}

/// <summary>
/// An icon on a sprite (spirteIcon). Clicks reach OnMouseClick through the object's
/// SendEventBase. The icon's collider, when it has one, is its "disable" switch: a disabled collider
/// takes no input. OnSpring replays the icon's scale tween, if it has one, as click feedback.
/// </summary>
public class UIIconBase : MonoBehaviour
{
    public UISlicedSprite spirteIcon;

    void Start()
    {
        SendEventBase sendEvent = GetComponent<SendEventBase>();
        if (sendEvent != null)
            sendEvent.SetDelegate(OnMouseClick);
    }

    void OnDestroy()
    {
        OnIconDestroy();
    }

    /// <summary>
    /// Empties the icon: no sprite is shown.
    /// </summary>
    public void ClearItem()
    {
        if (spirteIcon == null)
            return;
        spirteIcon.spriteName = string.Empty;
        spirteIcon.enabled = false;
    }

    /// <summary>
    /// Lets go of the icon's atlas.
    /// </summary>
    public void ClearResource()
    {
        if (spirteIcon != null)
            spirteIcon.atlas = null;
    }

    protected virtual void OnIconDestroy()
    {
        ClearItem();
        ClearResource();
    }

    /// <summary>
    /// parameters are SendEventBase's click parameters: [object name, Trigger].
    /// </summary>
    protected virtual void OnMouseClick(List<object> parameters)
    {
    }

    protected virtual void OnSpring()
    {
        TweenScale tween = GetComponent<TweenScale>();
        if (tween == null)
            return;
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    protected bool IconColIsDisable()
    {
        Collider col = GetComponent<Collider>();
        return col != null && !col.enabled;
    }

    protected void SetIconDisableCol(bool disable)
    {
        Collider col = GetComponent<Collider>();
        if (col != null)
            col.enabled = !disable;
    }
}
