/*
 * Relays UI input from the object it sits on. Click and hover events are packed into an object
 * list and passed to the delegate given to SetDelegate, but only when enabled and the trigger
 * field matches. Tooltip, drag, press and drop are sent by SendMessage to the parent GameObject,
 * and a missing receiver there is not an error.
 */
using UnityEngine;
using System.Collections.Generic;
using ObjData;

public class SendEventBase : MonoBehaviour
{
    /// <summary>
    /// The list layout depends on the event: a click sends the object name and a Trigger value, and
    /// a hover sends only the bool.
    /// </summary>
    public delegate void VoidDelegate(List<object> parameters);

    private VoidDelegate mDelegateFun;
    public Trigger trigger;
    public bool isDelegate;
    private float mLastClickTime = 0.0f;
    /// <summary>
    /// Double-click window in seconds of Time.time.
    /// </summary>
    private float mDBClickTime = 0.25f; ////两次click间隔
    /// <summary>
    /// -1 means no button has been recorded.
    /// </summary>
    private int mLastMouseID = -1;

    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnLeftClick,
        OnLeftDbclick,
        OnRightClick,
        OnRightDBclick,
    }

    /// <summary>
    /// Dropping the delegate here stops any further callbacks.
    /// </summary>
    void OnDestroy()
    {
        mDelegateFun = null;
        isDelegate = false;
        mLastClickTime = 0.0f;
        mDBClickTime = 0.25f; 
        mLastMouseID = -1;
    }

    /// <summary>
    /// Sets isDelegate as well, because disposalEvent needs both the flag and a non-null delegate.
    /// </summary>
    public void SetDelegate(VoidDelegate fun)
    {
        isDelegate = true;
        mDelegateFun = fun;
    }

    void Start()
    {
       
    }

    /// <summary>
    /// Example: a left click on an object named "btn" sends ["btn", OnLeftClick].
    /// </summary>
    void Click(Trigger click)
    {
        List<object> lstObj = new List<object>();
        lstObj.Add(gameObject.name);
        lstObj.Add(click);
        disposalEvent(lstObj);
    }

    /// <summary>
    /// True only when nButton matches the last recorded button and at most mDBClickTime has passed.
    /// Example: a last click at 10.0 and a new one at 10.2 gives true, and at 10.3 gives false.
    /// </summary>
    bool InInterval(int nButton)
    {
        if (mLastMouseID == -1 || nButton != mLastMouseID)
        {
            return false;
        }

        if (Time.time - mLastClickTime <= mDBClickTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reads which mouse button was released this frame and checks the left button first. If
    /// neither was released, for example on touch input, nothing is sent.
    /// </summary>
    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick)
        {
            int id = -1;//0表示左键 1表示右键
            if (Input.GetMouseButtonUp(0))
            {
                id = 0;
            }
            else if (Input.GetMouseButtonUp(1))
            {
                id = 1;
            }
            else
            {
                return;
            }
            if (id == 0)
            {
                Click(Trigger.OnLeftClick);
            }
            else if(id == 1)
            {
                Click(Trigger.OnRightClick);
            }
        }
    }

    void OnHover(bool isOver)
    {
        if (enabled && trigger == Trigger.OnMouseOver)
        {
            List<object> lstObj = new List<object>();
            lstObj.Add(isOver);
            disposalEvent(lstObj);
        }
    }
    void disposalEvent(List<object> parameters)
    {

        if (isDelegate && null != mDelegateFun)
        {
            mDelegateFun(parameters);
        }
    }

    /// <summary>
    /// Forwards only when xyjClient.Setting.Platform is 0. Otherwise the tooltip event is dropped.
    /// </summary>
    void OnTooltip(bool val)
    {
        if (xyjClient.Setting.Platform == 0)
        {
            GameObject go = gameObject.transform.parent.gameObject;
            if (go != null)
            {
                go.SendMessage("OnItemGameUITooltip", val, SendMessageOptions.DontRequireReceiver);
            }   
        }
    }

    void OnDrag(Vector2 delta)
    {
        GameObject go = gameObject.transform.parent.gameObject;
        if (go != null)
        {
            go.SendMessage("OnItemDrag", delta, SendMessageOptions.DontRequireReceiver);
        } 
    }

    void OnPress(bool isPressed)
    {
        GameObject go = gameObject.transform.parent.gameObject;
        if (go != null)
        {
            go.SendMessage("OnItemPress", isPressed, SendMessageOptions.DontRequireReceiver);
        } 
    }

    void OnDrop(GameObject go)
    {
        GameObject tmpgo = gameObject.transform.parent.gameObject;
        if (tmpgo != null)
        {
            tmpgo.SendMessage("OnItemDrop", go, SendMessageOptions.DontRequireReceiver);
        } 
       
    }
}
