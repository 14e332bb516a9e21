// The inventory: items the server sends land in the bag.
using Common;
using FenteDex;
using ZentaRix;
using Xunit;

public class PlayerInvTests
{

    [Fact]
    public void ItemAddedByTheServerLandsInItsBagSlot()
    {
        // MsgItem.OnItemAdd hands the message to PlayerInvManager.OnMsgItemAdd.
        PlayerInvManager inv = Singleton<PlayerInvManager>.GetInstance();
        PBMsgInvGrid grid = new PBMsgInvGrid();
        grid.total = 100;
        grid.open = 10;
        // The bag gets 10 open slots out of 100 first; slot 3 fits, and the next test shows slot
        // 10 does not.
        inv.UpdatePBPlayerInvInfo(INVENTORY.TInventory.enBag, grid);

        PBMsgItemAddInform add = new PBMsgItemAddInform();
        add.inv_type = (int)INVENTORY.TInventory.enBag;
        PBMsgInvSlot slot = new PBMsgInvSlot();
        slot.slot = 3;
        slot.sheet_id = 100001;
        slot.quantity = 5;
        add.item_list.Add(slot);
        // OnMsgItemAdd puts each entry of item_list into its slot in the inventory named by
        // inv_type.
        inv.OnMsgItemAdd(add);

        GameItemSlot item = inv.GetItem(INVENTORY.TInventory.enBag, 3);
        Assert.Equal(100001u, item.GetSheetID());
        Assert.Equal(5, item.GetQuantity());
        Assert.Equal(INVENTORY.TInventory.enBag, item.GetInvType());

        // A later message for the same slot replaces what it held.
        slot.quantity = 2;
        // The same message again, now with quantity 2, overwrites slot 3 rather than adding to its
        // 5.
        inv.OnMsgItemAdd(add);
        Assert.Equal(2, inv.GetItem(INVENTORY.TInventory.enBag, 3).GetQuantity());
    }

    [Fact]
    public void ItemForASlotPastTheOpenBagIsDropped()
    {
        PlayerInvManager inv = Singleton<PlayerInvManager>.GetInstance();
        PBMsgInvGrid grid = new PBMsgInvGrid();
        grid.total = 100;
        grid.open = 10;
        inv.UpdatePBPlayerInvInfo(INVENTORY.TInventory.enBag, grid);

        PBMsgItemAddInform add = new PBMsgItemAddInform();
        add.inv_type = (int)INVENTORY.TInventory.enBag;
        PBMsgInvSlot slot = new PBMsgInvSlot();
        slot.slot = 10;
        slot.sheet_id = 100001;
        slot.quantity = 1;
        add.item_list.Add(slot);
        inv.OnMsgItemAdd(add);
        // A null message must be ignored without throwing.
        inv.OnMsgItemAdd(null);

        Assert.Null(inv.GetItem(INVENTORY.TInventory.enBag, 10));
        // The refused item did not grow the bag, which still has the 10 open slots set above.
        Assert.Equal(10, inv.GetInventory(INVENTORY.TInventory.enBag).GetSlotCount());
    }
}
