/*
 * Base for inventory icons that can be dragged onto each other. One static draggedIcon is shared
 * by all icons. Dragging a selected icon claims it, and releasing moves it into draggedIconCopy.
 * The icon under the release point then consumes the copy in OnItemDrop and calls its own
 * OnReplace with the source's inventory index. While a drag is active the owning draggable panel's
 * scrolling is switched off, and it is switched back on when the drag ends. Subclasses hook in
 * through OnSetIndex and OnReplace.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Utilities;
using FenteDex;
using Common;
using ResData;

public class UIDragableIcon: UIIconBase
{
	/// <summary>
	/// This keeps the grid type and index the icon had before the latest ChangeIndex call.
	/// </summary>
	protected UIInventoryIndex mOldIndex = UIInventoryIndex.DefaultValue;
    public UIInventoryIndex mIndex = UIInventoryIndex.DefaultValue;

    public static UIDragableIcon  draggedIconCopy;
    public static UIDragableIcon  draggedIcon = null;
	
    protected bool mDragLock = false;
    public bool mSelected = false;
    public ExUIDraggablePanel mDragPanel = null;
    
    public void ChangeIndex(TInventory invType , int index )//修改icon的index
    {        
        mOldIndex.gridtype = mIndex.gridtype;
        mOldIndex.index = mIndex.index; 
        mIndex.gridtype = invType;
        mIndex.index = index;
        OnSetIndex();

        // Moving an icon to the default slot counts as emptying it, so its item and loaded
        // resources are cleared; OnIconDestroy relies on this.
        if (invType == UIInventoryIndex.DefaultValue.gridtype &&
            index == UIInventoryIndex.DefaultValue.index)
        {
            ClearItem();
            ClearResource();
        }
    }
   
    public UIInventoryIndex GetInvInfo()
    {
        return mIndex;
    }

    protected virtual void OnSetIndex()
    {
    }

    void Awake ()
    {        
    }

    protected override void OnIconDestroy()
    {
        ChangeIndex(UIInventoryIndex.DefaultValue.gridtype, UIInventoryIndex.DefaultValue.index);
        mDragLock = false;
        mSelected = false;

        mDragPanel = null;

        base.OnIconDestroy();
    }

    public void OnClickIcon(SendEventBase.Trigger triger)
    {
        OnSpring();
    }
    protected override void OnMouseClick(List<object> parameters)
    {
        if (parameters.Count < 2)
            return;

        // parameters[1] is expected to hold the trigger as an int. Left and right clicks both end
        // in OnSpring, and any other trigger is ignored.
        SendEventBase.Trigger mouseTriger = (SendEventBase.Trigger)((int)parameters[1]);
        if (mouseTriger == SendEventBase.Trigger.OnLeftClick)
        {
            OnClickIcon(SendEventBase.Trigger.OnLeftClick);
        }
        else if (mouseTriger == SendEventBase.Trigger.OnRightClick)
        {
            OnClickIcon(SendEventBase.Trigger.OnRightClick);
        }

    }
    public virtual void OnDiscardItem()
    {
    }
    
    /// <summary>
    /// 撤销icon的拖拽
    /// </summary>
    public virtual void OnDiscardIcon()
    {
        if (draggedIcon != null)
        {
            draggedIcon = null;
            UpdateCursor();
        }
    }
    protected virtual void OnReplace(UIInventoryIndex targetIconInverntoryInfo)
	{
	}
	
	void GameUICurrsorLoadComplete(Loader assetDep)
	{
		UpdateCursor();
	}

	/// <summary>
	/// Icon dragging functionality.
	/// </summary>
	void UpdateCursor ()
    {
        // Because draggedIcon is static, this reflects whether any icon is being dragged, not only
        // this one.
        if (draggedIcon != null)
        {
            SetIconDisableCol(true);
        }
        else
        {
            SetIconDisableCol(false);
        }
    }
    
    public void SetDragLock(bool b)
    {
        mDragLock = b;
    }
    protected virtual void OnItemDrag(Vector2 delta)
    {
        if (mSelected == false)
            return;

        //while dragging item , the drag panel is locked;
        if (mDragPanel != null)
        {
            mDragPanel.mEnableDrag = false;
        }

        // A drag is claimed only when the touch id is -1, the icon's collider is not disabled, the
        // icon is not locked, and no other icon already holds the drag.
        if (UICamera.currentTouchID == -1 &&
            !IconColIsDisable() && !mDragLock)
        {            
            if (draggedIcon == null)
            {
                draggedIcon = this;              
                UpdateCursor();
            }
        }
    }
    protected virtual void OnItemDrop(GameObject go)
    {
        if(mDragPanel!=null)
        {
            mDragPanel.mEnableDrag = true;
        }

		// Only Drop on the released icon sets the copy, so a replacement happens only if that ran
		// before this drop. The copy is then cleared so it is used once.
		if (null != draggedIconCopy)
		{
			OnReplace(draggedIconCopy.mIndex);
            draggedIconCopy = null;
		}
    }
    private void Drop()
    {
        //unlock the drag panel
        if (mDragPanel != null)
        {
            mDragPanel.mEnableDrag = true;
        }

        if (draggedIcon != null)
        {
            draggedIconCopy = draggedIcon; 
            draggedIcon = null;
            UpdateCursor();
        }
    }
    protected virtual void OnItemPress(bool isPressed)
    {
        if (!isPressed)
        {
            Drop();
        }
    }
    void Update()
    {
    }
}
