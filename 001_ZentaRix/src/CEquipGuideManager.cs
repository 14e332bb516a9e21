/*
 * Builds the list of equipment entries shown by the equipment guide for one slot, mixing items the
 * player owns (inventory locations) with suggestions taken straight from item sheets. Entries live
 * in a pooled list: ClearList only resets the live count, and AddOneEquipGuideItemData either
 * overwrites the object at that index or appends a new one. Readers must therefore use only the
 * first ListCount() entries. Each of the two Flush methods resets the count and refills it from
 * PlayerInvManager's candidates and EquipAtlasManager's recommendation. IsEquipABetterThanB
 * decides whether the best bag item beats the clicked one.
 */
using System;
using System.Collections.Generic;

using ProtInventory;
using T3Sheets;
using FenteDex;
using ObjData;
using INVENTORY;
using OwnerBoxData;

/// <summary>
/// OOOPPP秘笈提示装备界面管理器
/// </summary>
public class CEquipGuideManager : Singleton<CEquipGuideManager>
{
    /// <summary>
    /// One guide entry. The inventory overload sets mInv and clears mSheet, and the sheet overload
    /// does the reverse, so mOwnType tells which field to read.
    /// </summary>
    public class CEquipGuideItemData
    {
        public bool mIsRecommond;//是否是推荐的物品
        public TInvLocation mInv;//物品的位置
        public T3Sheets.ItemSheet mSheet;//物品表格扩展
        public EmOwnEquipType mOwnType;//物品的类型
    }

    /// <summary>
    /// Sheet entries come only from a table row. Equip means the location's InvType is enEquipment,
    /// and Package covers every other inventory type.
    /// </summary>
    public enum EmOwnEquipType
    {
        Sheet = 0,
        Equip = 1,
        Package  = 2,
    }

    /// <summary>
    /// Created on first use. Its Count can exceed mListCount because objects stay in place after
    /// ClearList and are overwritten on the next fill.
    /// </summary>
    private List<CEquipGuideItemData> mEquipGuideItemDataList = null;
    /// <summary>
    /// Number of live entries at the front of the pool.
    /// </summary>
    private int mListCount;
    private T3Sheets.ItemSheet mCurGuideEquipSheet;
    public T3Sheets.ItemSheet CurGuideEquipSheet
    {
        // A non-null sheet also sends its OriginPlace to ObtainItemManager. Assigning null only
        // clears the field.
        set
        {
            mCurGuideEquipSheet = value;
            if (mCurGuideEquipSheet != null)
            {
                ObtainItemManager.GetInstance().SetOriginPlace(mCurGuideEquipSheet.OriginPlace);
            }
        }
        get
        {
            return mCurGuideEquipSheet;
        }
    }
    /// <summary>
    /// Never returns null, but the returned list may hold stale entries past ListCount().
    /// </summary>
    public List<CEquipGuideItemData> EquipGuildItemDataList()
    {
        if (mEquipGuideItemDataList == null)
        {
            mEquipGuideItemDataList = new List<CEquipGuideItemData>();
            mListCount = 0;
        }
        return mEquipGuideItemDataList;
    }

    public int ListCount()
    {
        return mListCount;
    }

    /// <summary>
    /// Objects are kept for reuse, so stale data remains until each one is overwritten.
    /// </summary>
    public void ClearList()
    {
        mListCount = 0;
    }

    /// <summary>
    /// A null location is ignored and uses no pool slot.
    /// </summary>
    public void AddEquipGuildItemData(TInvLocation inv, bool isRecommond = false)
    {
        if (inv == null)
        {
            return;
        }

        CEquipGuideItemData itemData = AddOneEquipGuideItemData();
        if (itemData == null)
        {
            return;
        }

        itemData.mInv = inv;
        itemData.mSheet = null;
        itemData.mIsRecommond = isRecommond;

        if (inv != null && inv.InvType == TInventory.enEquipment)
        {
            itemData.mOwnType = EmOwnEquipType.Equip;
        }
        else
        {
            itemData.mOwnType = EmOwnEquipType.Package;
        }
    }

    public void AddEquipGuildItemData(T3Sheets.ItemSheet itemSheet, bool isRecommond = false)
    {
        if (itemSheet == null)
        {
            return;
        }

        CEquipGuideItemData itemData = AddOneEquipGuideItemData();
        if (itemData == null)
        {
            return;
        }

        itemData.mInv = null;
        itemData.mSheet = itemSheet;
        itemData.mIsRecommond = isRecommond;
        itemData.mOwnType = EmOwnEquipType.Sheet;
    }

    /// <summary>
    /// Example: fill 3 entries, call ClearList, then add 2. The calls return pool[0] and pool[1]
    /// for the caller to overwrite, and pool[2] stays but lies past ListCount()=2. A 4th add with a
    /// count of 3 and a pool size of 3 appends a new object.
    /// </summary>
    private CEquipGuideItemData AddOneEquipGuideItemData()
    {
        List<CEquipGuideItemData> itemDataList = EquipGuildItemDataList();
        if (itemDataList == null)
        {
            return null;
        }

        CEquipGuideItemData itemData = null;
        if (mListCount >= itemDataList.Count)
        {
            itemData = new CEquipGuideItemData();
            itemDataList.Add(itemData);
        }
        else
        {
            itemData = itemDataList[mListCount];
        }
        mListCount++;

        return itemData;
    }

    /// <summary>
    /// Returns false with the old list untouched when the candidate list is null. It also returns
    /// false after showing NoSuitableEquip when there are no candidates and no recommendation.
    /// Example: with 5 candidates and mMaxRecommondCnt 3, entries 0 to 2 are added and entry 0 is
    /// flagged as recommended.
    /// </summary>
    public bool FlushEquipGuideInfoWhenSlotEmpty(int slot)
    {
        List<INVENTORY.TInvLocation> equipList = PlayerInvManager.GetInstance().GetCanGuideEquipList(slot);
        if (equipList == null)
        {
            return false;
        }

        ClearList();
        if (equipList.Count <= 0)
        {
            // Null is passed as the current item because this path has none to compare against.
            ItemSheet recommondEquip = EquipAtlasManager.GetInstance().GetRecommondEquip(slot, null);
            if (recommondEquip == null)
            {
                Common.MessageCodeMgr.GetInstance().ShowMessage("NoSuitableEquip");
                return false;
            }
            AddEquipGuildItemData(recommondEquip, true);
        }
        else
        {
            for (int i = 0; (i < equipList.Count) && (i < xyjClient.Setting.mMaxRecommondCnt); i++)
            {
                AddEquipGuildItemData(equipList[i], (i == 0));
            }
        }
        return true;
    }

    
    //装备Tips点击和装备拖动
    public void FlushEquipGuideInfo()
    {
        // Only the first item in the tip parameters is used as the clicked item.
        TipShowParam tipShowParam = CommonTipsManager.GetInstance().FetchTipShowParam();
        if ((tipShowParam == null) || (tipShowParam.mItemList == null) || (tipShowParam.mItemList.Count == 0))
        {
            return;
        }

        INVENTORY.TInvLocation inv = tipShowParam.mItemList[0];
        if (inv == null)
        {
            return;
        }
      
        ItemSheet recommondEquip = null;
        // Runs only after the checks above, so an early return leaves the previous list in place.
        ClearList();

        //背包中找当前装备同槽位的装备列表
        List<INVENTORY.TInvLocation> equipList = PlayerInvManager.GetInstance().GetCanGuideEquipList(inv.Slot);
        if ((equipList == null) || (equipList.Count == 0))
        {
            //背包中没找到同槽位的装备 装备图谱中推荐一个装备
            recommondEquip = EquipAtlasManager.GetInstance().GetRecommondEquip(inv.Slot, inv);
            // If there is no recommendation, the null sheet is ignored and the list holds only the
            // clicked item.
            AddEquipGuildItemData(recommondEquip, true);
            //装备图谱中推荐一个装备 显示当前装备
            AddEquipGuildItemData(inv, false);
        }
        else
        {
            //背包中找到同槽位的装备，就需要比较当前装备和最优装备
            INVENTORY.TInvLocation bagEquip = equipList[0];
            // Only the first candidate is compared against the clicked item.
            GameItemSlot bagItem = PlayerInvManager.GetInstance().GetItem(bagEquip);
            GameItemSlot curItem = PlayerInvManager.GetInstance().GetItem(inv);

            // When the bag item wins, the clicked item is listed first and unflagged, followed by
            // up to mMaxRecommondCnt candidates with the first one flagged.
            if ((bagItem != null) && (curItem != null) && IsEquipABetterThanB(bagItem, curItem))
            {
                //替换为背包中的装备
                AddEquipGuildItemData(inv, false);

                for (int i = 0; (i < equipList.Count) && (i < xyjClient.Setting.mMaxRecommondCnt); i++)
                {
                    AddEquipGuildItemData(equipList[i], (i == 0));
                }
            }
            else
            {
                //通过装备图谱中推荐一个装备
                recommondEquip = EquipAtlasManager.GetInstance().GetRecommondEquip(inv.Slot,inv);
                // If the recommended sheet exists in the bag, the owned copy is shown instead of
                // the bare sheet.
                bagEquip = PlayerInvManager.GetInstance().FindEquipFromBag(recommondEquip);
                if (bagEquip != null)
                {
                    //通过装备图谱中推荐一个装备信息，在背包中找出对应物品，并显示
                    AddEquipGuildItemData(bagEquip, true);
                }
                else
                {
                    //通过装备图谱中推荐一个装备
                    AddEquipGuildItemData(recommondEquip, true);
                }
                //显示点击物品    
                AddEquipGuildItemData(inv, false);

                //显示背包中找到的对应槽位的物品
                for (int i = 0, j = 0; (j < equipList.Count) && (i < xyjClient.Setting.mMaxRecommondCnt); j++)
                {
                    if (bagEquip != null)
                    {
                        if (bagEquip.Slot == equipList[j].Slot)
                        {
                            continue;
                        }
                        AddEquipGuildItemData(equipList[j], false);
                        i++;
                    }
                    else
                    {
                        AddEquipGuildItemData(equipList[j], false);
                        i++;
                    }
                }
            }
        }
    }

    
    /// <summary>
    /// If either slot is null the result is false; otherwise the decision is made from their
    /// sheets.
    /// </summary>
    public static bool IsEquipABetterThanB(GameItemSlot A, GameItemSlot B)
    {
        if ((A == null) || (B == null))
        {
            return false;
        }
        ItemSheet itemSheetA = A.GetSheet();
        ItemSheet itemSheetB = B.GetSheet();

        return IsEquipABetterThanB(itemSheetA, itemSheetB);
    }
    
    /// <summary>
    /// A wins with a higher ItemClass. With equal ItemClass, A also wins with a higher
    /// ChildItemClass, or with a higher userMinLevel and a ChildItemClass that is not lower.
    /// Example: equal class and child class with levels 40 against 30 gives true, and 30 against 40
    /// gives false. Identical sheets give false, and a lower ItemClass always gives false.
    /// </summary>
    public static bool IsEquipABetterThanB(T3Sheets.ItemSheet itemSheetA, T3Sheets.ItemSheet itemSheetB)
    {
        // 比较当前物品是否比所装备物品好
        if ((itemSheetA == null) || (itemSheetB == null))
        {
            return false;
        }

        //1、判断当前物品和装备物品的品质要求
        if (itemSheetA.ItemClass > itemSheetB.ItemClass)
        {
            return true;
        }

        //2、分类更帖近装备的物品为宜
        if ((itemSheetA.userMinLevel == itemSheetB.userMinLevel) && (itemSheetA.ItemClass == itemSheetB.ItemClass) && (itemSheetA.ChildItemClass > itemSheetB.ChildItemClass))
        {
            return true;
        }

        if ((itemSheetA.userMinLevel > itemSheetB.userMinLevel) && (itemSheetA.ItemClass == itemSheetB.ItemClass) && (itemSheetA.ChildItemClass >= itemSheetB.ChildItemClass))
        {
            return true;
        }

        //分类更帖近装备的物品为宜
        if ((itemSheetA.ItemClass == itemSheetB.ItemClass) && (itemSheetA.ChildItemClass > itemSheetB.ChildItemClass))
        {
            return true;
        }
        return false;
    }
}//end of class CEquipGuideManager
