using System.Collections.Generic;
using FenteDex;
using INVENTORY;

/// <summary>
/// The rune panels' selection: the runes the player owns in the rune bag (sorted as MountManager
/// sorts the bag), the rune picked (a bag rune, or a rune slot of the current mount), the rune
/// slot a bag rune is equipped into, and the slot shown by the level-up panel.
/// </summary>
public class RuneManager : Singleton<RuneManager>
{
    public List<TInvLocation> m_OwenRuneList = new List<TInvLocation>();
    /// <summary>Row of the picked bag rune in m_OwenRuneList (0 when none).</summary>
    public int m_SelectIndex;
    public int m_SelectRuneSlotIndex = -1;
    public int m_CanEquipRuneSlotIndex = -1;
    public int m_SelectLvRuneSlotIndex = -1;

    private GameItemSlot mSelectItem;
    private TInventory mSelectBagType = TInventory.enInvCount;

    public void SortRuneList()
    {
        m_OwenRuneList = new List<TInvLocation>(Singleton<MountManager>.GetInstance().GetSortedList());
        m_SelectIndex = Row(mSelectItem);
    }

    private int Row(GameItemSlot item)
    {
        if (item == null)
        {
            return 0;
        }
        for (int i = 0; i < m_OwenRuneList.Count; i++)
        {
            if (m_OwenRuneList[i].InvType == item.GetInvType() && m_OwenRuneList[i].Slot == item.GetSlot())
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Picks a bag rune (bagType enRune, item set) or an equipped rune (bagType enRuneEquip,
    /// runeSlotIndex set).
    /// </summary>
    public void SetSelectGameSlot(GameItemSlot item, int runeSlotIndex, TInventory bagType)
    {
        mSelectItem = item;
        mSelectBagType = bagType;
        if (bagType == TInventory.enRuneEquip)
        {
            m_SelectRuneSlotIndex = runeSlotIndex;
        }
        else
        {
            m_SelectIndex = Row(item);
        }
    }

    /// <summary>The picked rune, built fresh so it shows the latest data (null when none).</summary>
    public RuneUnit GetSelectRuneUnit()
    {
        MountManager mounts = Singleton<MountManager>.GetInstance();
        if (mSelectBagType == TInventory.enRuneEquip)
        {
            MountUnit unit = mounts.GetMountUnitBySlotID(mounts.m_CurMountSlotId);
            return unit != null ? unit.GetRuneUnitByIndex(m_SelectRuneSlotIndex) : null;
        }
        if (mSelectItem == null || mSelectItem.Empty() || mSelectItem.GetSheet() == null)
        {
            return null;
        }
        RuneUnit rune = new RuneUnit();
        rune.m_SlotIndex = mSelectItem.GetSlot();
        rune.m_Sheet = mSelectItem.GetSheet();
        rune.m_ChipNum = mSelectItem.GetQuantity();
        rune.m_RuneExp = mounts.GetRuneBagExp(mSelectItem);
        rune.m_BagType = TInventory.enRune;
        return rune;
    }
}
