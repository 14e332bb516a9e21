using UnityEngine;

/// <summary>
/// The game's additions to NGUITools.
/// </summary>
public static class NGUIExTools
{
    // The layer the UI draws on.
    public static int mUILayer = LayerMask.NameToLayer("UI");
}

/// <summary>
/// The game's additions to NGUIMath.
/// </summary>
public static class ExNGUIMath
{
    /// <summary>
    /// The box around every enabled BoxCollider under t (t included), in t's space; a zero box
    /// when there is none. Only x and y of the corners count, as for NGUI's widget bounds.
    /// </summary>
    public static Bounds NewCalculateRelativeBoxColliderBounds(Transform t)
    {
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        if (t == null)
            return b;
        BoxCollider[] colliders = t.GetComponentsInChildren<BoxCollider>();
        bool first = true;
        for (int i = 0; i < colliders.Length; ++i)
        {
            BoxCollider col = colliders[i];
            if (col == null || !col.enabled)
                continue;
            Vector3 half = col.size * 0.5f;
            for (int j = 0; j < 4; ++j)
            {
                Vector3 corner = col.center + new Vector3((j & 1) == 0 ? -half.x : half.x, (j & 2) == 0 ? -half.y : half.y, 0f);
                Vector3 p = t.InverseTransformPoint(col.transform.TransformPoint(corner));
                if (first)
                {
                    b = new Bounds(p, Vector3.zero);
                    first = false;
                }
                else
                {
                    b.Encapsulate(p);
                }
            }
        }
        return b;
    }
}

/// <summary>
/// What the UI camera is doing with the pointer, for scene input that must not react to UI touches.
/// </summary>
public static class UICameraUtil
{
    /// <summary>
    /// A touch or click is pressing a UI object.
    /// </summary>
    public static bool isHandlingUI
    {
        get { return UICamera.currentTouch != null && UICamera.currentTouch.pressed != null; }
    }

    /// <summary>
    /// The pointer is over a UI object (the last hit is on the UI layer) or presses one.
    /// </summary>
    public static bool isOverUI
    {
        get
        {
            if (isHandlingUI)
                return true;
            Collider col = UICamera.lastHit.collider;
            return col != null && col.gameObject != null && col.gameObject.layer == NGUIExTools.mUILayer;
        }
    }
}

/// <summary>
/// Moves the object along an arc from where it is to a target (a quadratic curve whose middle is
/// lifted by mHeight times the distance), for effects that fly to a spot.
/// </summary>
public class TweenPath : UITweener
{
    public Vector3 from;
    public Vector3 to;
    // Lift of the arc's middle, as a share of the distance from start to end.
    public float mHeight = 0.3f;

    protected override void OnUpdate(float factor)
    {
        Vector3 mid = (from + to) * 0.5f;
        Vector3 dir = to - from;
        // The control point sits beside the middle, at a right angle to the path in the x-y plane.
        Vector3 control = mid + new Vector3(-dir.y, dir.x, 0f) * mHeight;
        float u = 1f - factor;
        transform.localPosition = from * (u * u) + control * (2f * u * factor) + to * (factor * factor);
    }

    /// <summary>
    /// Flies go from its current place to pos in duration seconds.
    /// </summary>
    public static TweenPath Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPath tw = Begin<TweenPath>(go, duration);
        tw.from = go.transform.localPosition;
        tw.to = pos;
        tw.JumpIfInstant();
        return tw;
    }

    public void AddOnFinished(EventDelegate.Callback callback)
    {
        EventDelegate.Add(onFinished, callback);
    }
}

/// <summary>
/// The game's scale tween, a TweenScale placed on widgets by the views.
/// </summary>
public class ExUITweenScale : TweenScale
{
}

/// <summary>
/// Window names (Assets/Resources/UI/NAME.xml) for GameUIManager.
/// </summary>
public static class UI_PANEL_NAME
{
    public const string PET_PVP_PANEL = "pet_pvp_panel";
    public const string PET_PVP_PREVIEW_PANEL = "pet_pvp_preview_panel";
    public const string STORE_PANEL = "store_panel";
    public const string PROPERTY_BACKGROUND_PANEL = "property_background_panel";
}
