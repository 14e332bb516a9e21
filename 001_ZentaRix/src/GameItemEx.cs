using ZentaRix;
using T3Sheets;
using TInventory = INVENTORY.TInventory;

/// <summary>
/// An item shown outside the player's own inventories: one of another player's equipment, an
/// item of a reply list (PBMsgItem), or a read-only view of one of the player's slots. It reads
/// like a GameItemSlot: sheet, quantity, enchant level, battle score and tooltip.
/// </summary>
public class GameItemEx
{
    private GameItemSlot mSlot = new GameItemSlot();

    /// <summary>An item of a reply: its slot in the inventory inv_id.</summary>
    public bool LoadFromPB(PBMsgItem item)
    {
        if (item == null)
        {
            return false;
        }
        GameItemSlot slot = new GameItemSlot();
        if (!slot.LoadFromPB((TInventory)item.inv_id, item.slot_info))
        {
            return false;
        }
        mSlot = slot;
        return true;
    }

    /// <summary>A view of one of the player's slots; it follows later changes of the slot.</summary>
    public bool LoadFromPB(GameItemSlot slot)
    {
        if (slot == null)
        {
            return false;
        }
        mSlot = slot;
        return true;
    }

    public ItemSheet GetItemSheet()
    {
        return mSlot.GetSheet();
    }

    public int GetQuantity()
    {
        return mSlot.GetQuantity();
    }

    public int GetEnchantLv()
    {
        return mSlot.GetEnchantLv();
    }

    public int GetBatScore()
    {
        return mSlot.GetBattleScore();
    }

    /// <summary>The tooltip text of the item's sheet laid out by css; empty without a sheet.</summary>
    public string GetTooltip(string css, bool withPrice = false)
    {
        ItemSheet sheet = GetItemSheet();
        return sheet != null ? sheet.GetTooltip(css, withPrice) : string.Empty;
    }
}
