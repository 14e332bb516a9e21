/*
 * Keeps a cached, ordered list of the bag locations that hold an item, rebuilt only when needed.
 * OnItemChanged just sets a dirty flag; GetSortedList then re-sorts by reading each bag slot
 * through PlayerInvManager and inserting its location by the item's sort weight. Both sort methods
 * share the same list and flag, and either one clears the flag when it finishes.
 */
using System.Collections.Generic;

public class SortBagList
{
    private List<INVENTORY.TInvLocation> mSortedBagList;
    /// <summary>
    /// True until a sort completes; stays true if the bag inventory cannot be found.
    /// </summary>
    private bool mDirty;
    public SortBagList()
    {
        mSortedBagList = new List<INVENTORY.TInvLocation>();
        mDirty = true;
    }

    public void OnItemChanged()
    {
        mDirty = true;
    }

    /// <summary>
    /// Insertion sort into descending sort weight: an item goes before the first listed entry whose
    /// weight is not greater than its own, so among equal weights later slots come first. Weights
    /// 5, 8, 5 in slots 0, 1, 2 give [1, 2, 0].
    /// </summary>
    private void ReSortList()
    {
        if (!mDirty)
            return;

        InvBag bag = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag) as InvBag;
        // Returning here leaves the flag set and the previous list untouched, so the next call
        // tries again.
        if (bag == null)
            return;

        int allCnt = bag.GetSlotCount();
        //2、若原来的mSortedBagList为None，再new
        if (mSortedBagList == null)
        {
            mSortedBagList = new List<INVENTORY.TInvLocation>();
        }
        mSortedBagList.Clear();

        for (int i = 0; i < allCnt; i++)
        {
            GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(INVENTORY.TInventory.enBag, i);

            //空格子sheet为null
            if (item == null || item.GetSheet() == null)
                continue;

            INVENTORY.TInvLocation invLoc = new INVENTORY.TInvLocation(INVENTORY.TInventory.enBag, i);
            //遍历，在合适的位置插入
            int count = mSortedBagList.Count;
            bool bInserted = false;
            for (int j = 0; j < count; j++)
            {
                INVENTORY.TInvLocation listInvLoc = mSortedBagList[j];
                if (listInvLoc == null)
                    continue;

                GameItemSlot listItem = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(listInvLoc);

                if (listItem == null || listItem.GetSheet() == null)
                    continue;

                if (listItem.GetSortWeight() > item.GetSortWeight())
                    continue;

                mSortedBagList.Insert(j, invLoc);
                bInserted = true;
                break;
            }
            if (bInserted == false)
                mSortedBagList.Add(invLoc);
        }

        mDirty = false;
    }

    /// <summary>
    /// Returns the internal list object itself; a later re-sort clears and refills that same
    /// object.
    /// </summary>
    public List<INVENTORY.TInvLocation> GetSortedList()
    {
        if (mDirty)
            ReSortList();

        return mSortedBagList;
    }


    //  对存放UI刷新背包排序
    private void ReSortListEx()
    {
        // Orders by ascending sort weight, then descending ItemClass, then descending
        // UserMinLevel, with full ties kept in slot order; items whose sheet lacks basic data are
        // left out. Equal weight and class with level 10 in slot 0 and level 20 in slot 3 gives
        // [3, 0].
        if (!mDirty)
            return;

        //1、对item进行按类型正序排序（等级小到大）
        InvBag bag = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag) as InvBag;
        if (bag == null)
            return;

        int allCnt = bag.GetSlotCount();
        //2、若原来的mSortedBagList为None，再new
        if (mSortedBagList == null)
        {
            mSortedBagList = new List<INVENTORY.TInvLocation>();
        }
        mSortedBagList.Clear();

        for (int i = 0; i < allCnt; i++)
        {
            GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(INVENTORY.TInventory.enBag, i);

            //空格子sheet为null
            if ((item == null) || (item.GetSheet() == null) || (item.GetSheet().GetDfnItemBasic() == null) )
            {
                continue;
            }
            INVENTORY.TInvLocation invLoc = new INVENTORY.TInvLocation(INVENTORY.TInventory.enBag, i);
            //遍历，在合适的位置插入
            int count = mSortedBagList.Count;
            bool bInserted = false;
            for (int j = 0; j < count; j++)
            {
                INVENTORY.TInvLocation listInvLoc = mSortedBagList[j];
                if (listInvLoc == null)
                    continue;

                GameItemSlot listItem = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(listInvLoc);

                if ((listItem == null) || (listItem.GetSheet() == null) || (listItem.GetSheet().GetDfnItemBasic() == null))
                {
                    continue;
                }

                if (listItem.GetSortWeight() < item.GetSortWeight())
                {
                    continue;
                }
                else if (listItem.GetSortWeight() == item.GetSortWeight())
                {
                    if (listItem.GetSheet().GetDfnItemBasic().ItemClass > item.GetSheet().GetDfnItemBasic().ItemClass)
                    {
                        continue;
                    }
                    else if (listItem.GetSheet().GetDfnItemBasic().ItemClass == item.GetSheet().GetDfnItemBasic().ItemClass)
                    {
                        // Using >= places the new item after entries of equal level, so identical
                        // keys keep slot order.
                        if (listItem.GetSheet().GetDfnItemBasic().UserMinLevel >= item.GetSheet().GetDfnItemBasic().UserMinLevel)
                        {
                            continue;
                        }
                    }
                }

                mSortedBagList.Insert(j, invLoc);
                bInserted = true;
                break;
            }

            if (bInserted == false)                
                mSortedBagList.Add(invLoc);
        }

        mDirty = false;
    }
}
