using FenteDex;
using Xunit;

// Setting and removing gems from the start: in the world afresh with the gems of
// stubs/GameServer/gems.json (two 攻击宝石 in bag cell 16, a 气血宝石 in cell 17), the main menu's
// jewel entry opens jewel_panel, whose state the gem rules answer (the weapon's hole 1 open and empty, hole 2 with a
// 气血宝石). A bag gem picked into the empty hole is set there (a 气血宝石 the server refuses for
// too little silver: its message shows); the set gem's tip removes it.
public class GemJobTests
{
    const string Picker = "skill_select_panel/Anchor/window/listview/ListView/";

    // the notices the bulletin board shows now and those still queued for it
    static string Notices()
    {
        MsgPanel.MsgInfoList queued = new MsgPanel.MsgInfoList();
        Singleton<MsgPanelManager>.GetInstance().AddMsgToList(ref queued);
        return JobRun.Do("show") + "\n" + queued.GetRichText();
    }

    [Fact]
    public void ABagGemPickedIntoAnOpenHoleIsSetAndASetGemsTipRemovesIt()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        JobRun.Start();
        if (found == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 30);
        }
        WorldJobTests.EnterWorld();
        // the gems stubs/GameServer/gems.json gives at the connection, handed to the client's own
        // dispatch as the game server's frame
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2 };
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 16, sheet_id = 860001, quantity = 2 });
        add.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 17, sheet_id = 860002, quantity = 1 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
        string screen = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/jewel", "frames 10", "show");
        Assert.Contains("server got: MSG_GemState_Request", screen);
        string row = JobRun.Row(screen, "jewel_panel/", "/l: Weapon");
        Assert.NotNull(row);
        Assert.Contains(row + "/J2/name: 气血宝石", screen);

        // the open empty hole offers the bag's gems; the 气血宝石 is refused (too little silver),
        // the 攻击宝石 is set there
        screen = JobRun.Do("click " + row + "/J1/it0/b1", "frames 5", "show");
        string gem = JobRun.Row(screen, Picker, "/l_name: 气血宝石");
        JobRun.Do("click " + gem, "frames 10");
        Assert.Contains("Not enough silver to set the gem", Notices());
        screen = JobRun.Do("click " + row + "/J1/it0/b1", "frames 5", "show");
        gem = JobRun.Row(screen, Picker, "/l_name: 攻击宝石");
        screen = JobRun.Logged("click " + gem, "frames 10", "show");
        Assert.Contains("server got: MSG_GemEnchase_Request {\"gem_type\":0,\"gem_index\":0,\"sheetId\":860001}", screen);
        Assert.Contains("/J1/name: 攻击宝石", screen);
        Assert.Equal(1, PlayerInvManager.GetInstance().GetItem(new INVENTORY.TInvLocation(INVENTORY.TInventory.enBag, 16)).GetQuantity());

        // the set 气血宝石's tip: RemoveGem takes it out of its hole
        screen = JobRun.Do("click " + row.Replace("item(Clone)", "cache") + "/J2/it0/b1", "frames 5", "show");
        Assert.Contains("tips_panel/Anchor/Window0/list/btn0/Label: Remove", screen);
        screen = JobRun.Logged("click tips_panel/Anchor/Window0/list/btn0", "frames 10", "show");
        Assert.Contains("server got: MSG_GemRemove_Request {\"gem_type\":0,\"gem_index\":1}", screen);
        Assert.DoesNotContain("/J2/name: 气血宝石", screen);
        Assert.Contains("/J1/name: 攻击宝石", screen);

        GameUIManager.instance.CloseWindowToRollback("jewel_panel");
        JobRun.Do("frames 2");
        if (found != GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
            JobRun.Do("frames 1");
        }
    }

    // Carving (the jewel window's Tab3, its page CJewelCarvePanel): the gem rule sheet's carving
    // attributes with the gem state's carving levels; the first is chosen (physical attack, level
    // 1, 40 of 100 exp, 玄铁 its material). With no material chosen the code
    // refuses; one 玄铁 is sent and the server's new state shows 60 of 100.
    [Fact]
    public void CarvingAGemAttributeSendsItsMaterialAndNoneChosenIsRefused()
    {
        const string Carve = "jewel_panel/Anchor/carve/p2/";
        WorldJobTests.EnterWorld();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/jewel", "frames 10");
        string screen = JobRun.Do("click jewel_panel/rAnchor/Tab3", "frames 5", "show");
        Assert.Contains("jewel_panel/Anchor/carve/ListView/Grid/item(Clone)/l0: Physical attack:+10%", screen);
        Assert.Contains(Carve + "Bar0/Label: 40/100", screen);
        Assert.Contains(Carve + "j2/it0/l_name: 玄铁", screen);
        Assert.Contains(Carve + "l4: Physical attack +25%", screen);

        string refused = JobRun.Logged("type " + Carve + "material/Input 0", "click " + Carve + "Btn1", "frames 5");
        Assert.DoesNotContain("MSG_GemCutting_Base_Request", refused);
        Assert.Contains("Choose how much material to carve with", Notices());

        string carved = JobRun.Logged("click " + Carve + "material/btn+", "click " + Carve + "Btn1", "frames 10", "show");
        Assert.Contains("server got: MSG_GemCutting_Base_Request {\"request\":[{\"goods_sheet\":400001,\"goods_num\":1}],\"gem_type\":0}", carved);
        Assert.Contains(Carve + "Bar0/Label: 60/100", carved);
        JobRun.Do("click jewel_panel/rAnchor/Tab0", "frames 2");
        GameUIManager.instance.CloseWindowToRollback("jewel_panel");
        JobRun.Do("frames 2");
    }
}
