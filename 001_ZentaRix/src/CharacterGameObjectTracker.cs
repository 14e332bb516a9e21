/*
 * Holds mouse-down and double-click callbacks for a Unity object. A timer that Init and Reset set
 * to 0.25 decides whether a click counts as a double click.
 */
using UnityEngine;

class CharacterGameObjectTracker : MonoBehaviour
{
    public delegate void MouseDownDelegate(GameObject go, int mouseID);
    public MouseDownDelegate MouseDown;
    public delegate void MouseDBDownDelegate(GameObject go, int mouseID);
    public MouseDBDownDelegate MouseDBDown;

    private float mDoubleClickTime;
    private bool mCanDoubleClick;
    private bool mMouseIn;
    //------------------------------------------------------------
    private void Awake()
    {
        Init();
    }
    public void Init()
    {
        mDoubleClickTime = 0.25f;
    }

    public void Reset()
    {
        InitCommon();
    }

    private void InitCommon()
    {
        mDoubleClickTime = 0.25f;
    }

    /// <summary>
    /// Fires MouseDBDown with this object and mouse ID 0 only while the timer is below 0.25, so a
    /// call right after Init or Reset fires nothing. The timer is then zeroed either way, so a
    /// second call with no change to it in between does fire.
    /// </summary>
    private void DoubleClickCharater()
    {
        if (mDoubleClickTime < 0.25f && MouseDBDown != null)
        {
            MouseDBDown(base.gameObject, 0);
        }
        mDoubleClickTime = 0;
    }
}
