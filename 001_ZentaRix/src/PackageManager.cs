/*
 * Singleton that holds the bag list currently shown and the index of the last clicked bag cell.
 * SetItemList replaces m_IvnLocationList with a sorted, filtered list from PlayerInvManager for
 * the chosen tab. PabkageItem cells read that list by index, so a tab change only shows in cells
 * initialized after it. ClearPackageRedIcon clears the new-item flag on each occupied bag slot and
 * raises one event if any slot reported a change.
 */
using System.Collections.Generic;
using UnityEngine;
using INVENTORY;
using FenteDex;
using TOOLTIP;
using Common;

public class PackageManager : Singleton<PackageManager>
{
    /// <summary>
    /// Written by PabkageItem on each cell click.
    /// </summary>
    public int m_SelectIndex = 0;
    public List<TInvLocation> m_IvnLocationList = new List<TInvLocation>();
    /// <summary>
    /// The list starts as the full sorted bag, the same list that the all tab produces.
    /// </summary>
    public PackageManager()
    {
        m_IvnLocationList.Clear();
        m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(TItemAssemble.enBag);
    }

    public void SetItemList(TBagTabType type)
    {
        switch (type)
        {
            // Every tab except all, new and others uses a formula filter for one item category and
            // then sorts the result within the bag.
            case TBagTabType.EBT_All:
                m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(TItemAssemble.enBag);
                break;
            case TBagTabType.EBT_Equip:
                PlayerInvManager.CItemFilterParam equipFt = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.Equip);
                m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(equipFt, TItemAssemble.enBag);
                break;
            case TBagTabType.EBT_Pet:
                PlayerInvManager.CItemFilterParam petFt = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.Pet);
                m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(petFt, TItemAssemble.enBag);
                break;
            case TBagTabType.EBT_Gem:
                PlayerInvManager.CItemFilterParam gemFt = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.BagGem);
                m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(gemFt, TItemAssemble.enBag);
                break;
            case TBagTabType.EBT_Gift:
                PlayerInvManager.CItemFilterParam giftFt = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.Gift);
                m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(giftFt, TItemAssemble.enBag);
                break;
            case TBagTabType.EBT_Material:
                PlayerInvManager.CItemFilterParam matFt = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.BagMaterial);
                m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(matFt, TItemAssemble.enBag);
                break;
            // The new tab takes PlayerInvManager's list of newly added locations by reference, so
            // later changes to that list also show here.
            case TBagTabType.EBT_New:
                if (null == m_IvnLocationList)
                {
                    m_IvnLocationList = new List<TInvLocation>();
                }
                m_IvnLocationList = PlayerInvManager.Instance.mAddNewIvnList;
                break;

            // The others tab combines designers, materials, gems and pet containers with
            // equipment, then sorts the combined list again within the bag. If the type filter is
            // unavailable, the list is left as it was.
            case TBagTabType.EBT_Others:
                PlayerInvManager.CItemFilterParam typeFt = PlayerInvManager.Instance.GetFilterParam(TItemFilterType.enTypeList);
                if (null == typeFt)
                {
                    break;
                }
                List<TItemType> typeList = new List<TItemType>();
                typeList.Add(TItemType.Designer);
                typeList.Add(TItemType.Material);
                typeList.Add(TItemType.Gem);
                typeList.Add(TItemType.PetContainer);

                typeFt.SetParam(TItemFilterType.enTypeList, typeList);

                List<TInvLocation> curList = PlayerInvManager.Instance.GetSortedList(typeFt, TItemAssemble.enBag);
                PlayerInvManager.CItemFilterParam equipFt1 = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.Equip);
                // If the type query returns null, the equipment list is used on its own.
                if (curList == null)
                {
                    curList = PlayerInvManager.Instance.GetSortedList(equipFt1, TItemAssemble.enBag);
                }
                else
                {
                    // If the equip query returns null, nothing is added.
                    List<TInvLocation> equipList = PlayerInvManager.Instance.GetSortedList(equipFt1, TItemAssemble.enBag);
                    if (equipList != null)
                    {
                        curList.AddRange(equipList);
                    }
                }
                m_IvnLocationList = PlayerInvManager.Instance.GetSortedList(TItemAssemble.enBag, curList);
                break;
            // Unknown tab values keep the current list.
            default:
                break;
        }
    }

    public void ClearPackageRedIcon()
    {
        InvBase goInv = PlayerInvManager.Instance.GetInventory(INVENTORY.TInventory.enBag);
        if (null == goInv)
        {
            return;
        }

        GameItemSlot itemSlot = null;
        int totalCount = goInv.GetSlotCount();
        bool refreshEvent = false;
        // Slots are visited by index from 0 up to the slot count, and empty slots are skipped.
        for (int row = 0; row < totalCount; row++)
        {
            itemSlot = goInv.GetItemSlot(row);
            if (null == itemSlot || itemSlot.Empty())
                continue;
            // refreshEvent becomes true when SetNewItem returns true for any slot. The removal
            // event is then raised once after the loop, not once per slot.
            if (itemSlot.SetNewItem(false))
            {
                if (!refreshEvent)
                {
                    refreshEvent = true;
                }
            }
        }
        if (refreshEvent)
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.enGEItemNewItemRemove);
        }
    }
}
