using UnityEngine;

/// <summary>
/// A panel whose content (its first child) the player drags up and down; MoveToBottom puts the
/// content back to its start position, where the newest lines show.
/// </summary>
public class ExUIDraggablePanel : MonoBehaviour
{
    public bool mEnableDrag = true;

    private bool mHasOrigin = false;
    private Vector3 mOrigin;

    private Transform Content
    {
        get { return transform.childCount > 0 ? transform.GetChild(0) : null; }
    }

    private void Remember()
    {
        Transform c = Content;
        if (!mHasOrigin && c != null)
        {
            mOrigin = c.localPosition;
            mHasOrigin = true;
        }
    }

    protected void OnDrag(Vector2 delta)
    {
        if (!mEnableDrag)
        {
            return;
        }
        Remember();
        Transform c = Content;
        if (c != null)
        {
            c.localPosition = c.localPosition + new Vector3(0f, delta.y, 0f);
        }
    }

    public void MoveToBottom()
    {
        Remember();
        Transform c = Content;
        if (c != null)
        {
            c.localPosition = mOrigin;
        }
    }

    public bool IsOriginePos()
    {
        Transform c = Content;
        return !mHasOrigin || c == null || c.localPosition == mOrigin;
    }
}
