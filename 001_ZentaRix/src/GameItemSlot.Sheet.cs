using Common;
using T3Sheets;
using ZentaRix;
using TInventory = INVENTORY.TInventory;

/// <summary>GameItemSlot: what comes from the item's sheet.</summary>
public partial class GameItemSlot
{
    /// <summary>A warehouse item: its sheet is given by name; the rest defaults.</summary>
    public bool LoadFromPB(PBRepositoryItem item)
    {
        if (item == null)
        {
            return false;
        }
        uint sheetId = 0;
        if (!string.IsNullOrEmpty(item.sheetid) && !uint.TryParse(item.sheetid, out sheetId))
        {
            EntitySheetId(item.sheetid, ref sheetId);
        }
        PBMsgInvSlot slot = new PBMsgInvSlot();
        slot.sheet_id = sheetId;
        slot.quantity = (int)item.quantity;
        slot.bind = item.binded;
        mInvType = (TInventory)item.inv;
        mSlot = slot;
        return true;
    }

    public ItemSheet GetSheet()
    {
        uint id = GetSheetID();
        return id == 0 ? null : Singleton<SheetManager>.GetInstance().GetSheetByID(id) as ItemSheet;
    }

    public string GetSheetName()
    {
        ItemSheet sheet = GetSheet();
        return sheet != null ? sheet.sheetID.Name : string.Empty;
    }

    /// <summary>
    /// The item's name in its class colour; bracketed ("【name】") where it stands in a chat
    /// line.
    /// </summary>
    public string GetNameRText(bool bracket)
    {
        ItemSheet sheet = GetSheet();
        if (sheet == null)
        {
            return string.Empty;
        }
        string name = bracket ? "\u3010" + sheet.m_Name + "\u3011" : sheet.m_Name;
        ClientCommon.DrawStrWithColor(ref name, sheet.ItemClass);
        return name;
    }

    /// <summary>The tooltip text of the item (name, description and its selling price).</summary>
    public string GetRText()
    {
        ItemSheet sheet = GetSheet();
        return sheet != null ? sheet.GetTooltip(null, true) : string.Empty;
    }

    private static void EntitySheetId(string sheetName, ref uint sheetId)
    {
        EntitySheet sheet = Singleton<SheetManager>.GetInstance().GetSheetByName(sheetName);
        if (sheet != null)
        {
            sheetId = sheet.sheetID.ID;
        }
    }
}
