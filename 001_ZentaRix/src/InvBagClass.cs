/*
 * Client-side containers for the player's inventories, each holding an array of item slots that
 * server messages fill in. InvBase keeps the slot array, its open size, the server's total, the
 * inventory type stamped onto loaded slots, and one separate repository slot. UpdatePlayerInvInfo
 * resizes the array and UpdateSlot then loads a slot by server index, so an index is only accepted
 * once the array is large enough. The subclasses differ only in type and starting size, except
 * InvBag, which counts new items per bag tab by item type. InvWarehouses keeps one warehouse per
 * inventory type and routes slot updates to it by type.
 */
using System.Collections.Generic;
using System;
using Common;
using INVENTORY;
using TInventory = INVENTORY.TInventory;
using T3Sheets;

public class InvBase
{
    /// <summary>
    /// Slot objects by index; entries may be null until a server update creates them, and the array
    /// itself may be null until it is sized.
    /// </summary>
    protected GameItemSlot[] mItemSlots;
    /// <summary>
    /// Repository slot loaded from PBRepositoryItem, separate from the indexed slots and created on
    /// its first update.
    /// </summary>
    protected GameItemSlot mRepItemSlot;
    /// <summary>
    /// Open slot count; follows the array length after UpdatePlayerInvInfo but is not changed by
    /// InitWardrobeArray.
    /// </summary>
    protected int mSlotCount;
    protected TInventory mInvType;
    /// <summary>
    /// Total slot count reported by the server, kept apart from the open count.
    /// </summary>
    protected int mMaxCount;
    public InvBase()
    {
    }
    public int GetSlotCount()
    {
        return mSlotCount;
    }
    public INVENTORY.TInventory GetInvType()
    {
        return mInvType;
    }
    public int GetSlotMaxCount()
    {
        return mMaxCount;
    }

    public int GetItemSlotsLength()
    {
        return mItemSlots.Length;
    }

    /// <summary>
    /// Returns null instead of throwing for a missing array or an index outside 0..length-1; a
    /// valid index can still return null for a slot never filled.
    /// </summary>
    public GameItemSlot GetItemSlot(int slot)
    {
        if (mItemSlots == null)
            return null;
        int count = mItemSlots.Length;

        if (slot < 0 || slot >= count)
            return null;

        return mItemSlots[slot];
    }

    public GameItemSlot GetRepItemSlot()
    {
        return mRepItemSlot;
    }

    /// <summary>
    /// The server's slot number is used directly as the array index and is rejected when outside
    /// the current array, so the array must be sized first. The slot object is created on first
    /// use, then reused and reloaded with this inventory's type.
    /// </summary>
    public bool UpdateSlot(ZentaRix.PBMsgInvSlot pbSlot)
    {
        if (pbSlot == null)
            return false;

        if (mItemSlots == null)
            return false;
        int serverSlotNum = pbSlot.slot;
        if (serverSlotNum < 0 || serverSlotNum >= mItemSlots.Length)
            return false;

        if (mItemSlots[serverSlotNum] == null)
        {
            mItemSlots[serverSlotNum] = new GameItemSlot();
        }

        bool bLoadSuccess = mItemSlots[serverSlotNum].LoadFromPB(mInvType, pbSlot);

        return bLoadSuccess;
    }

    /// <summary>
    /// Only one repository slot exists, so each call overwrites its contents; the object is created
    /// on first use.
    /// </summary>
    public bool UpdateSlot(ZentaRix.PBRepositoryItem pbItem)
    {
        if (mRepItemSlot == null)
            mRepItemSlot = new GameItemSlot();

        return mRepItemSlot.LoadFromPB(pbItem);
    }

    /// <summary>
    /// Empties the slot objects in place but keeps the array, its length and the counts, so indexes
    /// stay valid afterwards.
    /// </summary>
    public virtual void Clear()
    {
        if (mItemSlots == null)
            return;

        int len = mItemSlots.Length;
        for (int i = 0; i < len; i++)
        {
            GameItemSlot slot = mItemSlots[i];
            if (slot == null)
                continue;
            slot.Clear();
        }
    }

    /// <summary>
    /// Resizes to the server's open count, keeping slots below the new size. Growing from 30 to 40
    /// keeps slots 0-29 and leaves 30-39 null; shrinking from 30 to 20 drops 20-29. A zero or
    /// negative open count updates only the total and leaves the array alone.
    /// </summary>
    public bool UpdatePlayerInvInfo(ZentaRix.PBMsgInvGrid pbGrid)
    {
        if (pbGrid == null)
            return false;
        mMaxCount = pbGrid.total;

        //若背包slot数量减少，最后一个背包（多余的）就会变成-1，需要在这里调整数组大小				
        int newCount = pbGrid.open;
        if (newCount > 0)
        {
            GameItemSlot[] newArray = new GameItemSlot[newCount];
            // The copy runs over the previous mSlotCount rather than the old array's length, so
            // only that many old entries carry over.
            for (int i = 0; i < mSlotCount; i++)
            {
                if (i < newCount)
                {
                    newArray[i] = mItemSlots[i];
                }
            }
            mItemSlots = newArray;

            mSlotCount = newCount;
        }
        
        return true;
    }

    /// <summary>
    /// The load result is not checked; this always reports success.
    /// </summary>
    public bool UpdateRepSlotItem(ZentaRix.PBRepositoryItem slotItem)
    {
        UpdateSlot(slotItem);
        return true;
    }

    /// <summary>
    /// InvWarehouses uses this to give each warehouse its own type after construction.
    /// </summary>
    public bool UpdateType(TInventory type)
    {
        mInvType = type;
        return true;
    }

    /// <summary>
    /// Allocates an array of count only when none exists yet, then copies the non-null list entries
    /// that fit. A null entry leaves whatever that slot already held, entries beyond the array are
    /// dropped, and mSlotCount stays unchanged.
    /// </summary>
    public void InitWardrobeArray(List<GameItemSlot> mlist, int count)
    {
        if (mItemSlots == null)
        {
            mItemSlots = new GameItemSlot[count];
        }
        for (int i = 0; i < mlist.Count; i++)
        {
            if (mlist[i] == null)
                continue;
            if (i < mItemSlots.Length)
            {
                mItemSlots[i] = mlist[i];
            }
        }
    }
}




/// <summary>
/// Main bag; its array stays null until UpdatePlayerInvInfo sizes it from the server's open count.
/// </summary>
public class InvBag : InvBase
{
    public InvBag()
    {
        mInvType = TInventory.enBag;
        mSlotCount = 0;
        mItemSlots = null;
    }

        /// <summary>
        /// Maps a bag tab to its new-item counter; EBT_All and EBT_New both count every new item,
        /// and a tab not listed here yields 0. The Gem case reuses ItemTyper, declared in the
        /// Material section, since all switch sections share one scope.
        /// </summary>
        public uint GetAllNewItemCountByType(TBagTabType mType)
        {
            // 全部(新道具)  装备   材料   其他（包含占卜材料） 符文  宝石  宠物
            uint newCount = 0;
            switch (mType)
            {
                case TBagTabType.EBT_All:
                        newCount = GetAllNewItemCount();
                    break;
                case TBagTabType.EBT_Equip:
                   
                        newCount = GetNewEquipCount();
                    break;
                case TBagTabType.EBT_Material:
                    TItemType ItemTyper = TItemType.Material;
                        newCount = GetNewMaterialCount();
                    break;
                case TBagTabType.EBT_Others:
                        newCount = GetNewOthersCount();
                    break;
                case TBagTabType.EBT_Gem:
                    ItemTyper = TItemType.Gem;
                    newCount = GetNewItemCountByType(ItemTyper);
                    break;
                case TBagTabType.EBT_Pet:
                        newCount = GetNewPetCount();
                    break;
                case TBagTabType.EBT_New:
                    newCount = GetAllNewItemCount();
                    break;
                case TBagTabType.EBT_Gift:
                    newCount = GetNewGiftCount();
                    break;
                default:
                    break;
            }
            return newCount;
        }

        /// <summary>
        /// Counts slots whose item reports IsNewItem, skipping null and empty slots; unlike the
        /// per-type counters it does not need the item's sheet.
        /// </summary>
        public uint GetAllNewItemCount()
        {
            uint newCount = 0;
            if (mItemSlots == null || mItemSlots.Length < 1)
                return newCount;
            for (int i = mItemSlots.Length, j = 0; j < i; j++)
            {
                GameItemSlot item = mItemSlots[j];
                if (item == null || item.Empty())
                    continue;
                // 只要背包中道具 通通算上
                if (item.IsNewItem())
                {
                   newCount += 1;
                }
            }
            return newCount;
        }

        /// <summary>
        /// Counts new items whose sheet type passes ItemTypeSupport.IsEquipment; slots without a
        /// sheet are never counted.
        /// </summary>
        private uint GetNewEquipCount()
        {
            //这里主要是计算 新的武器和防具
            uint newCount = 0;
            if ( (mItemSlots == null) || (mItemSlots.Length < 1) )
            {
                return newCount;
            }

            for (int i = mItemSlots.Length, j = 0; j < i; j++)
            {
                GameItemSlot item = mItemSlots[j];

                if (item == null || item.Empty())
                {
                    continue;
                }
                ItemSheet itemSheet = item.GetSheet() ; 
                if ( itemSheet == null) 
                {
                    continue;
                }

                if( !ItemTypeSupport.IsEquipment(itemSheet.m_ItemType) )
                { 
                    continue; 
                }
                // 只要背包中道具 通通算上
                if (item.IsNewItem())
                {
                    newCount += 1;
                }
            }
            return newCount;
        }

        //新的礼包
        private uint GetNewGiftCount()
        {
            // Counts new items of the four gift types tested below; slots without a sheet are
            // skipped.
            uint newCount = 0;
            if ((mItemSlots == null) || (mItemSlots.Length < 1))
            {
                return newCount;
            }

            for (int i = mItemSlots.Length, j = 0; j < i; j++)
            {
                GameItemSlot item = mItemSlots[j];

                if (item == null || item.Empty())
                {
                    continue;
                }
                ItemSheet itemSheet = item.GetSheet();
                if (itemSheet == null)
                {
                    continue;
                }

                if(itemSheet.m_ItemType == TItemType.GoldenBag ||
                    itemSheet.m_ItemType == TItemType.Gift  ||
                    itemSheet.m_ItemType == TItemType.PickGiftItem ||
                    itemSheet.m_ItemType == TItemType.SelectableGift
                    )
                {
                    // 只要背包中道具 通通算上
                    if (item.IsNewItem())
                    {
                        newCount += 1;
                    }
                }    
            }
            return newCount;
        }
        //新的宠物，蛋卵，召唤
        private uint GetNewPetCount()
        {
            // 这里主要是计算 新的宠物
            uint newCount = 0;
            // Counts new items of the seven pet-related types tested below; slots without a sheet
            // are skipped.
            if ((mItemSlots == null) || (mItemSlots.Length < 1))
            {
                return newCount;
            }

            for (int i = mItemSlots.Length, j = 0; j < i; j++)
            {
                GameItemSlot item = mItemSlots[j];

                if (item == null || item.Empty())
                {
                    continue;
                }
                ItemSheet itemSheet = item.GetSheet();
                if (itemSheet == null)
                {
                    continue;
                }

                if(itemSheet.m_ItemType == TItemType.PetContainer  ||
                     itemSheet.m_ItemType == TItemType.PetCage ||
                    itemSheet.m_ItemType == TItemType.PetLootSrc  ||
                    itemSheet.m_ItemType == TItemType.PetSkillBook  ||
                    itemSheet.m_ItemType == TItemType.PetExp  ||
                     itemSheet.m_ItemType == TItemType.PetLifeItem  ||
                    itemSheet.m_ItemType == TItemType.PetItem
                    )
                {
                    // 只要背包中道具 通通算上
                    if (item.IsNewItem())
                    {
                        newCount += 1;
                    }
                }    
            }
            return newCount;
        }


        /// <summary>
        /// Exact item-type match; the tab switch uses it only for gems.
        /// </summary>
        private uint GetNewItemCountByType(TItemType type)
        {
            // 按照itemType 计算 宝石
            uint newCount = 0;
            if ((mItemSlots == null) || (mItemSlots.Length < 1))
            {
                return newCount;
            }

            for (int i = mItemSlots.Length, j = 0; j < i; j++)
            {
                GameItemSlot item = mItemSlots[j];

                if (item == null || item.Empty())
                {
                    continue;
                }
                ItemSheet itemSheet = item.GetSheet();
                if (itemSheet == null)
                {
                    continue;
                }

                if (itemSheet.m_ItemType != type)
                {
                    continue;
                }
                // 只要背包中道具 通通算上
                if (item.IsNewItem())
                {
                    newCount += 1;
                }
            }
            return newCount;
        }


        private uint GetNewMaterialCount()
        {
            // Designer items count as materials here, and the Others counter excludes both types.
            uint newCount = 0;
            if ((mItemSlots == null) || (mItemSlots.Length < 1))
            {
                return newCount;
            }

            for (int i = mItemSlots.Length, j = 0; j < i; j++)
            {
                GameItemSlot item = mItemSlots[j];

                if (item == null || item.Empty())
                {
                    continue;
                }
                ItemSheet itemSheet = item.GetSheet();
                if (itemSheet == null)
                {
                    continue;
                }

                if (itemSheet.m_ItemType == TItemType.Material 
                    ||itemSheet.m_ItemType == TItemType.Designer
                    )
                {
                    // 只要背包中道具 通通算上
                    if (item.IsNewItem())
                    {
                        newCount += 1;
                    }
                }    
            }
            return newCount;
        }
         private uint GetNewOthersCount()
        {
            // Counts new items outside Gem, PetContainer, Designer and Material, then removes new
            // equipment. Only PetContainer among the pet types is excluded, so the other six pet
            // types that GetNewPetCount counts, and the gift types, are counted here too.
            uint newCount = 0;
            if ((mItemSlots == null) || (mItemSlots.Length < 1))
            {
                return newCount;
            }

            for (int i = mItemSlots.Length, j = 0; j < i; j++)
            {
                GameItemSlot item = mItemSlots[j];

                if (item == null || item.Empty())
                {
                    continue;
                }
                ItemSheet itemSheet = item.GetSheet();
                if (itemSheet == null)
                {
                    continue;
                }
                //会跳过 宝石 宠物 材料
                if (itemSheet.m_ItemType == TItemType.Gem ||
                    itemSheet.m_ItemType == TItemType.PetContainer||
                    itemSheet.m_ItemType == TItemType.Designer ||
                    itemSheet.m_ItemType == TItemType.Material)
                {
                    continue;
                }
                // 只要背包中道具 通通算上
                if (item.IsNewItem())
                {
                    newCount += 1;
                }
            }
            //不要将装备计算在内
            newCount -= GetNewEquipCount();

            return newCount;
        }


}

/// <summary>
/// Equipped items: a fixed 24-slot array allocated up front, so slot updates work before any
/// resize.
/// </summary>
public class InvEquip : InvBase
{
    public InvEquip()
    {
        mInvType = TInventory.enEquipment;
        mSlotCount = 24;
        mItemSlots = new GameItemSlot[mSlotCount];
    }
}

public class InvGuildStore : InvBase
{
    public InvGuildStore()
    {
        mInvType = TInventory.enInvGuildStore;
        mSlotCount = 0;

        if (FenteDex.Singleton<GuildManager>.GetInstance().m_GuildConfig != null && FenteDex.Singleton<GuildManager>.GetInstance().m_GuildConfig.store_config != null)
        {
            // Size comes from the guild manager's store config at construction; without that
            // config the array has zero slots until UpdatePlayerInvInfo resizes it.
            mSlotCount = (int)FenteDex.Singleton<GuildManager>.GetInstance().m_GuildConfig.store_config.max_slot_num;
        }
        
        mItemSlots = new GameItemSlot[mSlotCount];
    }
}

public class InvRune : InvBase
{
    public InvRune()
    {
        mInvType = TInventory.enRune;
        mSlotCount = 0;
        mItemSlots = null;
    }
}

public class InvRuneEquip : InvBase
{
    const int mRuneEquipItemCount = 8;        // 符文镶嵌装备
    public InvRuneEquip()
    {
        mInvType = TInventory.enRuneEquip;
        mSlotCount = mRuneEquipItemCount;
        // Fixed array allocated up front, like the equipment inventory.
        mItemSlots = new GameItemSlot[mSlotCount];
    }
}

public class InvSoulStar :InvBase
{
    public InvSoulStar()
    {
        mInvType = TInventory.enInvSoulStarBag;
        mSlotCount = 0;
        mItemSlots = null;
    }
}

public class InvWarehouse : InvBase
{
    /// <summary>
    /// Constructed with enRepBagOne; InvWarehouses gives each one its real type through UpdateType.
    /// </summary>
    public InvWarehouse()
    {
        mInvType = TInventory.enRepBagOne;
        mSlotCount = 0;
        mItemSlots = null;
    }
}

public class InvWardrobe : InvBase
{
    /// <summary>
    /// The array arrives later, either from UpdatePlayerInvInfo or from InitWardrobeArray.
    /// </summary>
    public InvWardrobe()
    {
        mInvType = TInventory.enInvWardRobeBag;
        mSlotCount = 0;
        mItemSlots = null;
    }
}

/// <summary>
/// Holds at most one InvWarehouse per inventory type, plus a filtered list of those whose
/// repository slot holds an item with a sheet.
/// </summary>
public class InvWarehouses
{
    private List<InvWarehouse> m_InvWarehouseList = new List<InvWarehouse>();

    private List<InvWarehouse> m_EquipRepSlotInvList = new List<InvWarehouse>();

    public InvWarehouses()
    {

    }

    /// <summary>
    /// The new warehouse is built before the duplicate check, so when the type is already present
    /// it is discarded and the existing one is kept.
    /// </summary>
    public void AddInvWarehouse(TInventory tInvType)
    {
        InvWarehouse invWarehouser = new InvWarehouse();
        invWarehouser.UpdateType(tInvType);
        if (m_InvWarehouseList == null)
            m_InvWarehouseList = new List<InvWarehouse>();

        for (int i = 0; i < m_InvWarehouseList.Count; i++)
        {
            if (m_InvWarehouseList[i] == null)
                continue;
            if (m_InvWarehouseList[i].GetInvType() == tInvType)
                return;
        }

        m_InvWarehouseList.Add(invWarehouser);
    }

    public InvBase GetInvBase(TInventory tInvType)
    {
        if (m_InvWarehouseList == null)
            return null;
        for (int i = 0; i < m_InvWarehouseList.Count; i++)
        {
            if (m_InvWarehouseList[i] == null)
                continue;

            if (m_InvWarehouseList[i].GetInvType() == tInvType)
            {
                return m_InvWarehouseList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Routes to the first warehouse of the given type; returns false when none matches or that
    /// slot update fails.
    /// </summary>
    public bool UpdateSlot(TInventory tInvType, ZentaRix.PBMsgInvSlot pbSlot)
    {
        if (m_InvWarehouseList == null)
            return false;
        bool result = false;
        for (int i = 0; i < m_InvWarehouseList.Count; i++)
        {
            if (m_InvWarehouseList[i] == null)
                continue;

            if (m_InvWarehouseList[i].GetInvType() == tInvType)
            {
                result = m_InvWarehouseList[i].UpdateSlot(pbSlot);
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Rebuilds the filtered list from scratch. A warehouse is kept when the inventory that
    /// PlayerInvManager returns for its type has a repository slot with a sheet; the check reads
    /// the manager's inventory, while the warehouse from this list is what gets added. With no
    /// warehouses it returns false and leaves the filtered list as it was.
    /// </summary>
    private bool UpdateEquipRepSlotInvList()
    {
        if (m_InvWarehouseList == null || m_InvWarehouseList.Count == 0)
            return false;

        if (m_EquipRepSlotInvList == null)
            m_EquipRepSlotInvList = new List<InvWarehouse>();

        m_EquipRepSlotInvList.Clear();

        for (int i = 0; i < m_InvWarehouseList.Count; i++)
        {
            if (m_InvWarehouseList[i] == null)
                continue;

            InvBase invBase = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(m_InvWarehouseList[i].GetInvType());
            if (invBase == null)
                continue;

            GameItemSlot itemRepSlot = invBase.GetRepItemSlot();
            if (itemRepSlot == null)
                continue;

            ItemSheet itemSheet = itemRepSlot.GetSheet();
            if (itemSheet == null)
                continue;

            m_EquipRepSlotInvList.Add(m_InvWarehouseList[i]);
        }
        return true;
    }

    /// <summary>
    /// Rebuilds before counting, so each call reflects the current repository slots.
    /// </summary>
    public int GetInvWarehouseListCount()
    {
        UpdateEquipRepSlotInvList();
        if (m_EquipRepSlotInvList == null)
            return 0;
        return m_EquipRepSlotInvList.Count;
    }
    /// <summary>
    /// The index is into the filtered list, rebuilt on each call, so a warehouse's index can shift
    /// when another gains or loses its repository item.
    /// </summary>
    public InvBase GetEquipRepSlot(int index)
    {
        UpdateEquipRepSlotInvList();
        if (m_EquipRepSlotInvList == null)
            return null;

        if (index >= 0 && index < m_EquipRepSlotInvList.Count)
        {
            return m_EquipRepSlotInvList[index];
        }
        return null;
    }

    /// <summary>
    /// Clears each warehouse's slots and then removes all warehouses, so AddInvWarehouse must run
    /// again before GetInvBase or UpdateSlot find any.
    /// </summary>
    public void Clear()
    {
        if (m_InvWarehouseList == null)
            return;
        for (int i = 0; i < m_InvWarehouseList.Count; i++)
        {
            if (m_InvWarehouseList[i] == null)
                continue;

            m_InvWarehouseList[i].Clear();
        }

        m_InvWarehouseList.Clear();
    }
}
