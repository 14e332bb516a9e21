/*
 * Shows a long data list on an NGUI scroll view using a small pool of item objects, each bound to
 * a data index and placed by that index. WrapContent runs once in Start and then on every clip
 * move of the panel. Any item farther from the view center than half the pooled span gets a new
 * index at the other end and is re-initialized. mChildren holds the live items, kept sorted by
 * index; mCache holds parked ones; dataCount is the logical length that AddItem, Insert,
 * RemoveItem and Clear keep in step. MoveToStart, MoveTo, MoveToEnd and Move scroll by shifting
 * this transform and moving the panel's clipOffset the opposite way, then rebind indices.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[RequireComponent(typeof(UIPanel))]
[RequireComponent(typeof(UIScrollView))]
[ExecuteInEditMode]
public class UIListView : MonoBehaviour {
	
    /// <summary>
    /// Returns the length along the scroll axis of the row at a data index; with dynamicItemSize it
    /// drives GetPosition and GetTotalSize instead of reading live items.
    /// </summary>
    public delegate int ItemSizeDelegate(int index);    
    public ItemSizeDelegate onGetItemSize;    
    
	/// <summary>
	/// Spacing per row along the vertical axis, and along x for a single-line horizontal list; in a
	/// multi-row horizontal list it is the row height.
	/// </summary>
	public int itemSize = 100;
    /// <summary>
    /// Column width: the x spacing in multi-row layouts, and the unit GetExtents and Move use for
    /// horizontal scrolling.
    /// </summary>
    public int itemWidth = 100;
    /// <summary>
    /// When set, positions are running sums of item sizes rather than index times a fixed size.
    /// </summary>
    public bool dynamicItemSize = false;
    public bool useExScrollBar = false;
    
    /// <summary>
    /// Items per column when horizontal or per row when vertical; values of 1 or less give a single
    /// line.
    /// </summary>
    public int mRowCount = 1;
	/// <summary>
	/// Cap on live instances; once mChildren reaches it, AddInstance rebinds indices instead of
	/// creating objects.
	/// </summary>
	public int maxInstanceCount = 10;
    public bool repositionNow = false;
 
    public GameObject mPrefabTem;
    public Transform mItemParent;
    public bool resetParentPos = false;
    /// <summary>
    /// Applies to vertical, single-line, fixed-size lists: item 0 sits at the bottom of the view,
    /// later items stack upward, and WrapContent swaps its wrap directions.
    /// </summary>
    public bool isOpposite = false;

    protected Transform mTran;
    protected UIScrollView mScrollView;
    protected UIPanel mPanel;
    /// <summary>
    /// Local position captured in Awake; it is the scroll origin that MoveToStart returns to and
    /// MoveTo measures from.
    /// </summary>
    protected Vector3 mOrcPos;
    
    /// <summary>
    /// Live items, normally sorted by index; their order matters to the rebinding loops and to
    /// dynamic-size GetPosition.
    /// </summary>
    protected List<UIListItem> mChildren = new List<UIListItem>();
    /// <summary>
    /// Parked items that Destory deactivated; GetInstance reuses them last-in first-out.
    /// </summary>
    protected List<UIListItem> mCache = new List<UIListItem>();    
    
    /// <summary>
    /// Logical number of data rows; GetPosition gives position zero for indices at or past it.
    /// </summary>
    public int dataCount = 0;
    public int testCount = 0;
    
    public UIPanel uiPanel
    {
        get {
            // Fetches and caches the panel on first use if CacheComponent has not set it yet.
            if (mPanel == null){
                mPanel = gameObject.GetComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    protected Vector3 parentPos
    {
        // Item positions are local to the item parent, so WrapContent subtracts this offset from
        // the view center; it is zero when no parent is set.
        get {
            if (mItemParent == null)
                return Vector3.zero;
            return mItemParent.localPosition;
        }
    }
    
    void Awake()
    {
        // Caches the components here so that Start and any early calls find mScrollView and mPanel
        // set.
        CacheComponent();
    }

	// Use this for initialization
	void Start () {
        // One wrap pass runs before the clip-move hook is attached, so items already fit the
        // initial view.
        WrapContent();
        
        if (mScrollView != null)
        {
            // From here on, every clip movement of the panel re-runs WrapContent.
            mScrollView.GetComponent<UIPanel>().onClipMove = OnMove;
        }

        if (mPrefabTem != null)
        {
            // The template stays hidden; GetInstance activates each clone it makes.
            mPrefabTem.SetActive(false);
        }

        if (resetParentPos && mItemParent != null && mPanel != null && mScrollView != null)
        {
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
            }
            else if (mScrollView.movement == UIScrollView.Movement.Vertical)
            {
                Vector3 offset = mItemParent.localPosition;
                Vector4 drawRegion = mPanel.baseClipRegion;
                // baseClipRegion holds center and size, so y plus half the height is the clip's
                // top edge; the item parent moves there so item 0 starts at the top.
                offset.y = drawRegion.y + mPanel.baseClipRegion.w * 0.5f;
                mItemParent.localPosition = offset;
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
    }
    protected void OnMove(UIPanel panel)
    {
        WrapContent();
    }
    
    /// <summary>
    /// 缓存组件，方便访问
    /// </summary>
    private void CacheComponent()
    {
        mTran = transform;
        mOrcPos = mTran.localPosition;
        if (mScrollView == null)
        {
            mScrollView = gameObject.GetComponent<UIScrollView>();
        }
        if (mPanel == null)
        {
            mPanel = gameObject.GetComponent<UIPanel>();
        }
    }

    public void WrapContent()
    {
        // Does nothing until Awake has cached the scroll view.
        if (mScrollView == null)
            return;

        float extents = GetExtents();
        Vector3[] localCorners = mPanel.worldCorners;
        // The corners are in world space; converting them into this transform's space lets them be
        // compared with item positions.
        for (int i = 0; i < 4; ++i)
        {
            Vector3 v = localCorners[i];
            v = mTran.InverseTransformPoint(v);
            localCorners[i] = v;
        }

        // Corners 0 and 2 are opposite corners, so their midpoint is the view center, then shifted
        // into the item parent's space.
        Vector3 center = Vector3.Lerp(localCorners[0], localCorners[2], 0.5f) - parentPos;
        bool allWithinRange = true;
        UIListItem item = null;
        float distance = 0;
        for (int i = 0, cnt = mChildren.Count; i < cnt; ++i)
        {
            item = mChildren[i];
            distance = GetDistance(item,center);

            // Example, vertical, itemSize 100, ten items: extents is 500, so an item more than 500
            // above the center has scrolled off the top and wraps to the back, since y falls as
            // the index grows.
            if (distance > extents)
            {
                if (mScrollView.movement == UIScrollView.Movement.Horizontal)
                {
                    ChangeToFront(item,ref allWithinRange);
                }
                else if (mScrollView.movement == UIScrollView.Movement.Vertical)
                {
                    // In the opposite layout y rises with the index, so the directions swap.
                    if (isOpposite && mRowCount <= 1 && !dynamicItemSize)
                        ChangeToFront(item,ref allWithinRange);
                    else
                        ChangeToBack(item,ref allWithinRange);
                }
            }
            else if(distance < -extents)
            {
                if (mScrollView.movement == UIScrollView.Movement.Horizontal)
                {
                    ChangeToBack(item,ref allWithinRange);
                }
                else if (mScrollView.movement == UIScrollView.Movement.Vertical)
                {
                    if (isOpposite && mRowCount <= 1 && !dynamicItemSize)
                        ChangeToBack(item,ref allWithinRange);
                    else
                        ChangeToFront(item,ref allWithinRange);
                }
            }
        }
        // allWithinRange goes false when an item could not wrap because the data end was reached,
        // and that lets the scroll view restrict the content to the panel.
        mScrollView.restrictWithinPanel = !allWithinRange;
        // Wrapped items changed index, so the list is re-sorted for the index-order loops
        // elsewhere.
        mChildren.Sort(SortByIndex);
    }
    /// <summary>
    /// 移动到前方
    /// </summary>
    protected virtual void ChangeToFront(UIListItem item, ref bool allWithinRange)
    {
        // The preferred target is the index just before the lowest live one; at the data start it
        // looks for a gap left by removals instead.
        int minIndex = GetMinInstanceIndex();       
        if (minIndex > 0)
        {
            item.index = minIndex - 1;
            item.tran.localPosition = GetPosition(item.index);
            item.OnInitItem();
        }
        else
        {
            int expected = GetChildrenFront(item.index);
            if (expected < item.index)
            {
                item.index = expected;
                item.tran.localPosition = GetPosition(item.index);
                item.OnInitItem();
            }
            else
            {
                // No lower index is free, so the item stays and WrapContent is told the edge was
                // hit.
                allWithinRange = false;
            }
        }
    }
    /// <summary>
    /// 移动到后移
    /// </summary>
    /// <param name="item"></param>
    protected virtual void ChangeToBack(UIListItem item, ref bool allWithinRange)
    {
        // Mirror of ChangeToFront: it takes the index after the highest live one, or a gap below
        // the top run once the data end is reached.
        int maxIndex = GetMaxInstanceIndex();
        if (maxIndex + 1 < dataCount)
        {
            item.index = maxIndex + 1;
            item.tran.localPosition = GetPosition(item.index);
            item.OnInitItem();
        }
        else
        {
            int expected = GetChildrenBack(item.index);
            if (expected > item.index)
            {
                item.index = expected;
                item.tran.localPosition = GetPosition(item.index);
                item.OnInitItem();
            }
            else
            {
                allWithinRange = false;
            }
        }       
    }

    /// <summary>
    /// Walks live indices in ascending order, moving the candidate past each index at or below it,
    /// so it ends at the first free index above the run that begins at the lowest index. Example:
    /// live 0, 1, 2, 5 with itemIndex 5 give 3; live 0 to 5 give 6, which is not below 5, so 5
    /// comes back unchanged and the caller treats that as no gap.
    /// </summary>
    public int GetChildrenFront(int itemIndex)
    {
        if (mChildren.Count < 1)
            return itemIndex;

		// A sorted copy leaves mChildren's own order untouched.
		List<UIListItem> lists = new List<UIListItem>();
		
        int i=0;
		for(;i<mChildren.Count;i++)
		{
			lists.Add(mChildren[i]);
		}
		lists.Sort(SortByIndex);
		UIListItem item = mChildren[lists.Count - 1];
		if (item == null)
			return itemIndex;
		
		int index = itemIndex;
		UIListItem tmpItem = null;
		for (int j = 0; j < lists.Count; j++)
		{ 
            tmpItem = lists[j];
			if (tmpItem == null)
				continue;
			if (tmpItem.index <= index)	//如果已经存在的UIListItem的坐标不大于当前坐标
			{
                index = tmpItem.index + 1;//当前坐标向后偏移                
			}	
		}
        if (index < itemIndex)	
            return index;            
		return itemIndex;
    }
    /// <summary>
    /// Mirror walk from the highest index down, ending at the first free index below the top run.
    /// Example: live 2, 5, 6, 7 with itemIndex 2 give 4; a result not above itemIndex means no gap.
    /// </summary>
    public int GetChildrenBack(int itemIndex)
    {       
        if (mChildren.Count < 1)
            return itemIndex;

		List<UIListItem> lists = new List<UIListItem>();
		
        int i=0;
		for(;i<mChildren.Count;i++)
		{
			lists.Add(mChildren[i]);
		}
		lists.Sort(SortByIndex);
		
		UIListItem item = lists[0];
		if (item == null)
			return itemIndex;		
			
		int index = itemIndex;
		UIListItem tmpItem = null;
		for (int j = lists.Count-1; j >= 0; j--)
		{
            tmpItem = lists[j];
			if (tmpItem == null)
				continue;
			if (tmpItem.index >= index)	//如果已经存在的UIListItem的坐标不小于当前坐标
			{
                index = tmpItem.index - 1;//当前坐标向前偏移                
			}
		}
        if (index > itemIndex)	
            return index;
        return itemIndex;
    }
        
    public void Clear()
    {
        // Each item gets its own Clear before it is parked, then the view snaps back to its origin
        // with no items left.
        dataCount = 0;

        for (int i = 0, cnt = mChildren.Count; i < cnt; ++i)
        {
            if (mChildren[i] != null)
            {
                mChildren[i].Clear();
            }
        }
        
        // Runs backwards because Destory removes each item from mChildren.
        for (int i = mChildren.Count; i > 0; --i)
        {
            Destory(mChildren[i-1]);
        }
        mChildren.Clear();
        MoveToStart();
    }
    
    public void DelDataCount(int del)
    {
        if (mChildren == null) return;

        // Removes the first del rows one at a time; each RemoveItem shifts the rest down, so index
        // 0 names the next row each time.
        for (int i = 0;i < del;i++)
        {
            RemoveItem(0);
        }
        mChildren.Sort(SortByIndex);
    }
    public void ChangeItem(int index)
    {
        // Re-initializes only the live item bound to index; a row with no instance is skipped.
        for (int i = 0; i < mChildren.Count; ++i)
        {
           UIListItem item = mChildren[i];
           if (item.index == index)
           {
                item.OnInitItem();
                break;
           }
        } 
    }
    
    /// <summary>
    /// 増加一栏数据：自動底部
    /// </summary>
    public void AddItem<T>(int count = 1, bool moveEnd = false) where T : UIListItem
    {
        if (count < 1)
            return; 

        // New rows go at the end of the data; instances are created only while the pool is under
        // maxInstanceCount.
        AddInstance<T>(count,dataCount);
        dataCount += count;
        mChildren.Sort(SortByIndex);

        for (int i = 0; i < mChildren.Count; ++i)
        {
            UIListItem item = mChildren[i];
            if (item == null)
                continue;
            // dataCount is raised first because GetPosition returns zero for indices at or past
            // it; only the new rows are placed, and older ones keep their positions.
            if (item.index < dataCount - count)
                continue;

            item.tran.localPosition = GetPosition(item.index);
        }
        
        if(moveEnd)
            MoveToEnd();
    }
    /// <summary>
    /// 移除一栏数据
    /// 1、需用一个新的索引值来替换点位置
    /// 2、如果没有索引点供替换，将剩余的索引点坐标迁移
    /// </summary>
    /// <param name="index"></param>
    public void RemoveItem(int index)
    {
        if (index < 0 || index >= dataCount)
            return;

        int minIndex = GetMinInstanceIndex();
        int maxIndex = GetMaxInstanceIndex();
        for (int i = mChildren.Count; i > 0; --i)
        {
            UIListItem item = mChildren[i-1];
            if (item == null)
                continue;

            if (item.index == index)
            {
                // Rows above index slide down one, which frees maxIndex; if data exists past it,
                // the removed item takes that slot. Example: 20 rows, live 0 to 9, remove 3: item
                // 3 becomes 9 while 4 to 9 become 3 to 8.
                if (dataCount - 1 > maxIndex)
                {
                    item.index = maxIndex;
                    item.tran.localPosition = GetPosition(item.index);
                }
                else if (minIndex > 0)
                {
                    item.index = minIndex -1;
                    item.tran.localPosition = GetPosition(item.index);
                }
                else Destory(item);
            }
            else if (item.index > index)
            {
                item.index -= 1;
                item.tran.localPosition = GetPosition(item.index);
            } 
        }
        mChildren.Sort(SortByIndex);
        for (int i=0;i<mChildren.Count;++i)
        {
            UIListItem item = mChildren[i];
            if (item == null)
                continue;

            if (item.index < index)
            continue;

            // A row now at index 0 is pinned to the origin.
            if( item.index == 0)
                item.tran.localPosition = Vector3.zero;
        }

        dataCount--;
        // WrapContent then re-checks every item against the view with the new count.
        WrapContent();
    }
    
    public void Insert<T>(int index,int count = 1)where T:UIListItem
    {
        // Insertions must land inside the current data; AddInstance shifts rows at or after index
        // up by count, so every item from index on is re-placed.
        if (index < 0 || index >= dataCount)
            return;
        AddInstance<T>(count, index);
        dataCount += count;
        mChildren.Sort(SortByIndex);
        for (int i=0;i<mChildren.Count;++i)
        {
            UIListItem item = mChildren[i];
            if (item == null)
                continue;
            
            if (item.index < index)
                continue;

            item.tran.localPosition = GetPosition(item.index);
        }
    }
    
	public void MoveToStart(bool immediately =true)
	{
		if (mTran == null)
			return;
		
        // The animated path only springs the content back to the origin and leaves indices as they
        // are.
        if (!immediately)
        {
            SpringPanel.Begin(gameObject, mOrcPos, 13).strength = 8;
            return;
        }
		for(int i=0,icount = mChildren.Count;i<icount;++i)
        {
            // Items already in 0..count-1 keep their index; the others fill the rest, counting
            // down from the end of the sorted list. Example: live 3 to 7 with five items give 3,
            // 4, 2, 1, 0.
            if (mChildren[i].index >= i && mChildren[i].index < icount)
                continue;
            
			mChildren[i].index = icount - i - 1;
			mChildren[i].tran.localPosition = GetPosition(mChildren[i].index);
        }
		mChildren.Sort(SortByIndex);
		
		// The transform returns to mOrcPos while the clip offset moves the opposite way by the
		// same amount, so the clip region stays in place on screen as the content jumps.
		Vector3 offset = mOrcPos - mTran.localPosition;
		mTran.localPosition += offset;
		SpringPanel.Begin(gameObject, mOrcPos, 0);
		
        Vector2 offset2 = mPanel.clipOffset;
        offset2.x -= offset.x;
        offset2.y -= offset.y;   
		mPanel.clipOffset = offset2;
	}

    public void MoveTo(int index, bool immediately = true)
	{
        int childrenCount = mChildren.Count;
		if(index <= 0)
		{
			MoveToStart(immediately);
			return;
		}
        else if (index >= dataCount - 1)
		{
			MoveToEnd(immediately);
			return;
		}		

        Vector3 size = Vector3.zero;
        if (!immediately)
        {
            // The animated path springs to the origin minus the size of rows 0..index-1, which
            // brings row index to where row 0 sat.
            size = GetTotalSize(0,index);
            SpringPanel.Begin(gameObject, mOrcPos - size, 13).strength = 8;
            return;
        }
        
        // Size through row index, minus how far the content has already scrolled, gives how far
        // that row's far edge lies past the view start; within one clip length nothing moves and
        // indices are left alone. Example, vertical, itemSize 100, clip height 400, at origin,
        // index 20: offset.y is -2100, then -1700, so the content rises 1700 and the clip offset
        // falls 1700.
        size = GetTotalSize(0,index+1);
        Vector3 offset = size - (mOrcPos - mTran.localPosition);
        Vector2 offset2 = mPanel.clipOffset;
        if (mScrollView != null)
        {
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                if (Math.Abs(offset.x) < mPanel.baseClipRegion.z)
                    return;
                offset.x -= mPanel.baseClipRegion.z;
                offset2.x += offset.x;
                mTran.localPosition = new Vector3(mTran.localPosition.x - offset.x, mTran.localPosition.y, mTran.localPosition.z);
            }
            else if (mScrollView.movement == UIScrollView.Movement.Vertical)
            {
                if (Math.Abs(offset.y) < mPanel.baseClipRegion.w)
                    return;
                // Vertical sizes are negative downward, so the clip height is added rather than
                // subtracted.
                offset.y += mPanel.baseClipRegion.w;
                offset2.y += offset.y;
                mTran.localPosition = new Vector3(mTran.localPosition.x, mTran.localPosition.y - offset.y, mTran.localPosition.z);
            }
        }
        SpringPanel.Begin(gameObject, mTran.localPosition, 0);
        mPanel.clipOffset = offset2;
 
        // Rows are remapped to the run ending at index, or to 0..count-1 below it. Example: 10 rows
        // and index 25 give 16..25, index 10 gives 1..10 and index 5 gives 0..9.
        int minIndex = index-childrenCount>=0?index-childrenCount+1:0;//当前实例化的item的最小数据坐标       
        int maxIndex = minIndex!=0?index:childrenCount-1;//当前实例化的item的最大数据坐标
        if(mScrollView != null)
        {
            mScrollView.UpdateScrollbars(false);
        }
		
        for (int i = childrenCount; i > 0; --i)
        {
            UIListItem item = mChildren[i - 1];
            if (item == null)
                continue;
            if ((item.index>=minIndex)&&(item.index<=maxIndex))
                continue;
			
            // Items outside the range take maxIndex minus their list slot, counting down from the
            // top.
            item.index = maxIndex - (i - 1);
			item.tran.localPosition = GetPosition(item.index);
        } 
    	mChildren.Sort(SortByIndex);
	}
	
    public void MoveToEnd(bool immediately=true)
	{
        // GetTotalSize(0, 0) spans all rows, so the same offset math as MoveTo puts the last row's
        // far edge at the clip's far edge; content shorter than one clip length returns early.
        Vector3 size = GetTotalSize(0,0);
        Vector3 startPos = mTran.localPosition;
        Vector3 offset = size - (mOrcPos - mTran.localPosition);
        Vector2 offset2 = mPanel.clipOffset;
	    if (mScrollView != null)
	    {
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                if (Math.Abs(offset.x) < mPanel.baseClipRegion.z)
                    return;
                offset.x -= mPanel.baseClipRegion.z;
                offset2.x += offset.x;
                mTran.localPosition = new Vector3(mTran.localPosition.x - offset.x, mTran.localPosition.y, mTran.localPosition.z);
            }
            else if (mScrollView.movement == UIScrollView.Movement.Vertical)
            {
                if (Math.Abs(offset.y) < mPanel.baseClipRegion.w)
                    return;
                offset.y += mPanel.baseClipRegion.w;
                offset2.y += offset.y;
                mTran.localPosition = new Vector3(mTran.localPosition.x, mTran.localPosition.y - offset.y, mTran.localPosition.z);
            }
	    }
        if (!immediately)
        {
            // The animated path computes the target, restores the transform and lets the spring
            // move there; the clip offset and indices are left unchanged.
            Vector3 target = mTran.localPosition;
            mTran.localPosition = startPos;
            SpringPanel.Begin(gameObject, target, 13).strength = 8;
            return;
        }
        
		int childrenCount = mChildren.Count;
        // Example: 50 rows and 10 items give 40..49; a sorted live range of 35 to 44 becomes 49,
        // 48, 47, 46, 45, 40, 41, 42, 43, 44.
        int minIndex = dataCount - childrenCount;//当前实例化的item的最小数据坐标       
        int maxIndex = dataCount - 1;//当前实例化的item的最大数据坐标
		for(int i=childrenCount;i>0;--i)
		{
			UIListItem item = mChildren[i - 1];
			if(item == null)
				continue;
			if((item.index >= minIndex)&&(item.index <= maxIndex))
				continue;

			item.index = maxIndex - (i - 1);
			item.tran.localPosition = GetPosition(item.index);
		}
        mChildren.Sort(SortByIndex);

        SpringPanel.Begin(gameObject, mTran.localPosition, 0);
        mPanel.clipOffset = offset2;
    }

    protected int SortByIndex(UIListItem left, UIListItem right)
    {
        return left.index.CompareTo(right.index);
    }

    protected void AddInstance<T>(int count, int index)where T:UIListItem
    {
		// Recursive, one row per call: each call shifts live indices at or above index up by one,
		// then either adds a new instance at index or, at the cap, rebinds the last list entry to
		// it. Example with a full pool 0..9 and index 3: item 9 becomes 3 and 3..8 become 4..9.
		// When index is past the last entry's index, a full pool is left as is.
		if(mPrefabTem == null || mItemParent == null || count <= 0)
			return;
		
		if(mChildren.Count >= maxInstanceCount)
		{//已经达到实例上限，改变数据坐标，
			int cnt = mChildren.Count - 1;
			if(index <= mChildren[cnt].index)
			{//增加的数据在现有实例范围内
				mChildren[cnt].index = index;
			}
			
			for(int i =0;i<cnt;i++)
			{
				UIListItem item = mChildren[i];
				if(item == null)
					continue;
				if(item.index >= index)
				{
					item.index++;
				}
			}
			
			AddInstance<T>(count - 1, index+1);	
		}
		else
		{
			for (int i = 0, cnt = mChildren.Count; i < cnt; ++i)
	        {
	            UIListItem item = mChildren[i];
	            if (item == null)
	                continue;
	            if (item.index >= index)
	            {
	                item.index++;
	            }
	        }
			
	        T listTem = GetInstance<T>();
	        if (listTem == null)
	        {
	            Debug.LogError("ExUIListView GetInstance error");
	            // A failed fetch ends the recursion, so later rows get no instance.
	            return;
	        }
	        listTem.index = index;
	        mChildren.Add(listTem);
	
	        AddInstance<T>(count - 1, index + 1);
			
		}
    }

    protected virtual Vector3 GetPosition(int index)
    {
        // Out-of-range indices map to the origin, and with dataCount zero every index does.
        if (index < 0 || index >= dataCount)
            return Vector3.zero;

        if (dynamicItemSize)
        {
            int basePos = 0;
            if (onGetItemSize != null)
            {
                // Example: sizes 40, 60 and 50 put index 3 at 150 along the axis, as +x
                // horizontally or -y vertically.
                for (int i = 0; i < index; ++i)
                {
                    basePos += onGetItemSize(i);
                }
            }
            else
            {
                UIListItem item = null;
                // Without the delegate, list slot i is read as the size of row i, so this needs
                // the live items to be rows 0..index-1 in order.
                for (int i = 0; i < index; ++i)
                {
                    if (i >= mChildren.Count)
                    {
                        Debug.LogWarning("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! some logic error(maybe maxInstanceCount not enough)!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                        return Vector3.zero;
                    }
                    item = mChildren[i];
                    if (item == null)
                        continue;
                    basePos += item.GetWidthOrHeight();
                }
            }
            
			if(mScrollView == null)
	            mScrollView = gameObject.GetComponent<UIScrollView>();
            // Movements other than horizontal or vertical fall through to the fixed-size layout
            // below.
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
                return new Vector3(basePos, 0, 0 );
            else if (mScrollView.movement == UIScrollView.Movement.Vertical)
                return new Vector3(0, -basePos, 0 );
        }

		if(mScrollView == null)
			return Vector3.zero;

        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            if (mRowCount > 1)
            {
                // Fills columns: index 5 with 3 rows, itemWidth 100 and itemSize 80 gives column 1
                // and row 2, so (100, -160).
                return new Vector3(((int)(index / mRowCount)) * itemWidth, (float)(-index % mRowCount) * itemSize, 0);
            }
            return new Vector3((float)index * itemSize, 0, 0);
        }
        else if (mScrollView.movement == UIScrollView.Movement.Vertical)
        {
            if (mRowCount > 1)
            {
                // Fills rows: index 5 with 3 per row gives column 2; -5/3 truncates to -1, so the
                // result is (2*itemWidth, -itemSize).
                return new Vector3((float)(index % mRowCount) * itemWidth, ((int)(-index / mRowCount)) * itemSize, 0);
            }
            else if ( isOpposite == true )
            {
                float h = mPanel.GetViewSize().y;
                // Anchors to the bottom: with itemSize 100 and a 500 view, index 0 lands at -400
                // and index 4 at 0.
                return new Vector3(0, ((index + 1) * itemSize - h), 0);
            }
            return new Vector3(0, (float)-index * itemSize, 0);
        }               

        return Vector3.zero;
    }

    public int GetMaxInstanceIndex()
    {
        // Returns -1 when there are no items.
        if (mChildren.Count < 1)
            return -1;
        int maxIndex = -1;
        for (int i = 0; i < mChildren.Count; ++i)
        {
            if (mChildren[i].index > maxIndex)
            {
                maxIndex = mChildren[i].index;
            }
        }
        return maxIndex;
    }
    public int GetMinInstanceIndex()
    {
        if (mChildren.Count < 1)
            return -1;
        // Starts at dataCount so any live index is lower; returns -1 when empty.
        int minIndex = dataCount;
        for(int i= 0;i<mChildren.Count;++i)
        {
            if(mChildren[i].index < minIndex)
            {
                minIndex = mChildren[i].index;
            }
        }
        return minIndex;
    }

    protected virtual float GetExtents()
    {
        // Half the span the live items cover along the scroll axis; WrapContent recycles an item
        // that lies farther than this from the view center. Fixed size rounds the line count up:
        // 10 items in 3 rows with itemWidth 100 give 4 columns, so 200.
        float extents = 0;
        if (dynamicItemSize)
        {
            for (int i = 0; i < mChildren.Count; ++i)
            {
                extents += 0.5f * mChildren[i].GetWidthOrHeight();
            }
            return extents;
        }
		
        // Other movements leave it at zero.
        if (mScrollView == null)
            return extents;
		
        switch (mScrollView.movement)
        {
            case UIScrollView.Movement.Horizontal:
                if (mRowCount > 0)
                {
                    if (mChildren.Count % mRowCount == 0)
                    {
                        extents = itemWidth * (int)(mChildren.Count / mRowCount) * 0.5f;
                    }
                    else
                    {
                        extents = itemWidth * (int)(mChildren.Count / mRowCount + 1) * 0.5f;
                    }
                }
                else
                {
                    extents = itemWidth * mChildren.Count * 0.5f;
                }
                
                break;
            case UIScrollView.Movement.Vertical:
                if (mRowCount > 0)
                {
                    if (mChildren.Count % mRowCount == 0)
                    {
                        extents = itemSize * (int)(mChildren.Count / mRowCount) * 0.5f;
                    }
                    else
                    {
                        extents = itemSize * (int)(mChildren.Count / mRowCount + 1) * 0.5f;
                    }
                }
                else
                {
                    extents = itemSize * mChildren.Count * 0.5f;
                }
                
                break;
        }
        return extents;
    }
    
    protected float GetDistance(UIListItem item,Vector3 center)
    {
        // Signed offset from the view center along the scroll axis, where positive means right or
        // up; any other movement gives zero, so nothing wraps.
        float distance = 0;
        if (mScrollView == null)
            return distance;
        
        switch(mScrollView.movement)
        {
            case UIScrollView.Movement.Horizontal:
                Vector3 pos = item.tran.localPosition;
                distance = pos.x - center.x;
                break;
            case UIScrollView.Movement.Vertical:
                distance = item.tran.localPosition.y - center.y;
                break;
        }
        return distance;
    }

    protected void Destory(UIListItem item)
    {        
        // Parks an item: it is hidden, unbound with index -1, dropped from mChildren and pushed
        // onto the cache.
        if (item== null)
            return;
        item.gameObject.SetActive(false);
        item.gameObject.name = "cache";
        item.index = -1;
        if (mChildren.Contains(item))
            mChildren.Remove(item);
        mCache.Add(item);
    }

    /// <summary>
    /// 获取一个实例
    /// 有两种处理方式
    /// 1、实例化过，则从缓存里取
    /// 2、没实例化过则先实例化一个对象
    /// </summary>
    protected T GetInstance<T>()where T:UIListItem
    {
        T rel = null;
        int cnt = 0;
        // The newest cached entry is taken; if it is not a T it is still removed from the cache
        // and a new clone is made.
        if (mCache.Count > 0)
        {
            cnt = mCache.Count - 1;
            if (mCache[cnt] != null)
            {
                rel = (mCache[cnt]) as T;  
            }
            mCache.RemoveAt(cnt);
            if (rel != null)
            {
                rel.gameObject.SetActive(true);
                return rel;
            }
        }

		// The prefab is inactive after Start, so the clone is activated and reset under
		// mItemParent before the T component is added and linked back.
		GameObject go = Instantiate(mPrefabTem) as GameObject;
		go.SetActive(true);
		Transform tran2 = go.transform;
		tran2.parent = mItemParent;
		tran2.localPosition = Vector3.zero;
		tran2.localEulerAngles = Vector3.zero;
		tran2.localScale = Vector3.one;
        rel = go.AddComponent<T>();
        rel.isDynamicItemSize = dynamicItemSize;
		rel.listView = this;
        return rel;
    }

    public Vector3 GetTotalSize(int index, int length = 0)
    {
        // Span from the start of row index to the end of the last row counted, that is, the
        // position difference plus one item size; a length of 0, or one reaching past the data,
        // counts to the last row. Example, vertical, itemSize 100, 30 rows, (0, 0): -2900 - 100 =
        // -3000.
        Vector3 rel = Vector3.zero;
        int maxIndex = dataCount;
        if (length > 0 && index + length < dataCount)
            maxIndex = index + length;
        
        Vector3 pos = GetPosition(index);
        Vector3 pos2 = GetPosition(maxIndex - 1);
        rel = pos2 - pos;

        if (mScrollView == null)
        {
            return rel;
        }
        if (mScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            if (dynamicItemSize)
            {
                if (onGetItemSize != null)
                {
                    rel.x += onGetItemSize(maxIndex - 1);
                }
                else
                {
                    rel.x += itemWidth;
                }
            }
            else rel.x += (mRowCount <= 0 ? 0 : itemWidth);
        }
        else if (mScrollView.movement == UIScrollView.Movement.Vertical)
        {
            if (dynamicItemSize)
            {
                if (onGetItemSize != null)
                {
                    rel.y -= onGetItemSize(maxIndex - 1);
                }
                else
                {
                    rel.y -= itemSize;
                }
            }
            else rel.y -= (mRowCount <= 0 ? 0 : itemSize);
        }
        return rel;
    }
    
    /// <summary>
    /// 获取实例化的总数
    /// </summary>
    public int GetChildInstanceCount()
    {
        return mChildren.Count;
    }
    /// <summary>
    /// 获取一个实例化对象
    /// </summary>
    /// <returns></returns>
    public T GetInstance<T>(int index)where T:UIListItem
    {
        // Returns the live item bound to a data index, or null when that row has no instance or
        // the item is not a T.
        if (index < 0 || mChildren.Count <= 0)
            return null;
        for (int i = 0; i < mChildren.Count; ++i)
        {
            if (mChildren[i] == null)
                continue;
            if (mChildren[i].index == index)
            {
                return mChildren[i] as T;
            }
        }
        return null;
    }
    
    //移动footbar
    public void Move(int num)
    { 
        // Jumps the view by num rows, going to the start or end instead when the move would pass
        // the data bounds.
        int minIndex = GetMinInstanceIndex();
        if (minIndex + num <= 0)
        {//到达了开始坐标，停留在最开始
            MoveToStart();
            return;
        }
        int maxIndex = GetMaxInstanceIndex();
        if (maxIndex >= dataCount - num)
        {//到达了最终坐标，停留在最后
            MoveToEnd();
            return;
        }
        
        
        // Example, vertical, itemSize 100, num 2: offset is (0, -200), so the content rises 200
        // and the clip offset falls 200.
        Vector2 offset = Vector2.zero;
        if (mScrollView != null)
        {
            if (mScrollView.movement == UIScrollView.Movement.Horizontal)
            {
                offset += new Vector2(num * itemWidth,0);
            }
            else if (mScrollView.movement == UIScrollView.Movement.Vertical)
            {
                offset -= new Vector2(0,num * itemSize);
            }
        }
        mTran.localPosition -= new Vector3(offset.x,offset.y,0);
        SpringPanel.Begin(gameObject, mTran.localPosition, 0);
        mPanel.clipOffset += offset;
        minIndex += num;
        maxIndex += num;
        // Items outside the shifted range are rebound by the same rule as MoveToEnd, counting down
        // from maxIndex.
        for (int i = mChildren.Count; i > 0; --i)
        {
            UIListItem item = mChildren[i - 1];
            if (item == null)
                continue;
            if ((item.index >= minIndex) && (item.index <= maxIndex))
                continue;
            item.index = maxIndex - (i - 1);
            item.tran.localPosition = GetPosition(item.index);
        } 
    }
    
    /// <summary>
    /// Whole units from a world point to the panel's right edge, measured in this transform's
    /// space; local corner 2 is the top-right one. Returns zero before the panel is cached.
    /// </summary>
    public int ToRightDistance(Vector3 wordPos)
    {
        if (mPanel == null)
            return 0;
        Vector3 pos = mTran.InverseTransformPoint(wordPos);
        return Mathf.FloorToInt(mPanel.localCorners[2].x - pos.x);
    }
    
    public void SetSelectByIndex(int index)
    {
        // Every live item records the selected index, and only the one bound to it is marked
        // selected.
        for (int i = 0; i < mChildren.Count; ++i)
        {
            if (mChildren[i] == null)
                continue;
            mChildren[i].mSelectIndex = index;
            if (mChildren[i].index == index)
            {
                mChildren[i].SetSelect(true);
            }
            else
            {
                mChildren[i].SetSelect(false);
            }
        }
    }
    public void ChangeAllItem()
    {
        // Re-initializes every live item.
        for (int i = 0; i < mChildren.Count; ++i)
        {
            if (mChildren[i] == null)
                continue;
            mChildren[i].OnInitItem();
        }
    }
    public List<T> GetInstanceList<T>()where T:UIListItem
    {
        // Each row is cast to T; rows of another type give null entries.
        return mChildren.ConvertAll<T>(child => child as T);
    }
}
