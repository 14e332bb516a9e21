// The equipment jobs as a player does them: the program started as run/ starts it, joined to the
// game server stand-in (as the join-shard answer leads it), whose shipped rules give the sword worn
// and answer the equipment requests; the windows opened where the code opens them, driven with the
// typed commands; what the screen shows and what the server got read back.
using System;
using System.IO;
using System.Threading;
using Common;
using FenteDex;
using Xunit;

public class EquipJobTests : IClassFixture<EquipJobTests.World>
{
    static StringWriter sLog;

    // the player in the world for the tests of this class, back at the login after them
    public class World : IDisposable
    {
        public World()
        {
            if (sLog == null)
            {
                sLog = new StringWriter();
            }
            Console.SetOut(TextWriter.Synchronized(sLog));
            JobRun.EnterWorld("edgar", "Edgar");
            Do("frames 10");
        }

        public void Dispose()
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
            JobRun.Do("frames 1");
        }
    }

    static string Log()
    {
        lock (sLog) return sLog.ToString();
    }

    // a command, then a few frames for the server's answer to come back and be shown
    static string Do(string command)
    {
        string said = Host.Execute(command);
        for (int i = 0; i < 10; i++)
        {
            Host.RunFrames(1, new System.Collections.Generic.List<string>());
            Thread.Sleep(2);
        }
        return said;
    }

    // the last line the game server stand-in logged for that request (waiting a few frames for it)
    static string Got(string name)
    {
        string prefix = "server got: " + name + " ";
        for (int i = 0; i < 50; i++)
        {
            string log = Log();
            int at = log.LastIndexOf(prefix, StringComparison.Ordinal);
            if (at >= 0)
            {
                int end = log.IndexOf('\n', at);
                return log.Substring(at + prefix.Length, (end < 0 ? log.Length : end) - at - prefix.Length).Trim();
            }
            Do("frames 1");
        }
        Assert.Fail("the game server got no " + name);
        return null;
    }

    // the notices on the screen: in the notice window when it is open, else still queued for it
    static string Notices()
    {
        MsgPanel.MsgInfoList queued = new MsgPanel.MsgInfoList();
        Singleton<MsgPanelManager>.GetInstance().AddMsgToList(ref queued);
        return Do("show") + "\n" + queued.GetRichText();
    }

    // the main interface's menu: its equipment button (menu id 149, the menu config's Equip)
    static void OpenEquipmentScreen()
    {
        Assert.Equal("clicked main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/equip",
            Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/equip"));
        Do("frames 10");
    }

    // the bag's cell (its path, for a click) that `show` lists with this item's name
    static string BagCell(string itemName)
    {
        foreach (string line in Do("show").Split('\n'))
        {
            if (line.Trim().StartsWith("package_panel/") && line.Trim().EndsWith("/l_name: " + itemName))
            {
                return line.Trim().Substring(0, line.Trim().IndexOf("/l_name")) + "/b1";
            }
        }
        Assert.Fail("the bag shows no " + itemName);
        return null;
    }

    // the bag's sword worn through its tip's Equip, confirmed past the worn-out warning
    static string WearTheBagsSword()
    {
        Do("click " + BagCell("青锋剑"));
        Do("frames 10");
        Assert.Contains("tips_panel/Anchor/Window0/list/btn0/Label: Equip", Do("show"));
        Do("click tips_panel/Anchor/Window0/list/btn0");
        Do("click affirm_panel/Anchor/Window/b1");
        return Got("MSG_Equip_Request");
    }

    // the list row of the worn sword 青锋剑 in that equipment window (the orange sword, worn too,
    // comes first), clicked
    static void ChooseSword(string window)
    {
        foreach (string line in Do("show").Split('\n'))
        {
            string row = line.Trim();
            if (row.StartsWith(window + "/Anchor/Window/ListView/Grid/") && row.EndsWith("/it/l_name: 青锋剑"))
            {
                Do("click " + row.Substring(0, row.IndexOf("/it/l_name")));
                return;
            }
        }
        Assert.Fail(window + " lists no 青锋剑");
    }

    // the bag opened from the main menu (menu.xml's id 1)
    static void OpenBag()
    {
        Assert.StartsWith("clicked", Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag"));
    }

    // what `show` prints of the bag window
    static string Bag()
    {
        string screen = Do("show");
        int at = screen.IndexOf("window package_panel");
        return at < 0 ? "" : screen.Substring(at).Split("\nwindow ")[0].Split("\nentit")[0];
    }

    [Fact]
    public void WearingTheBagsSwordWarnsOfItsEnduranceAndMovesItIntoTheEquipment()
    {
        OpenBag();
        int before = Log().Length;

        // the bag's sword has no endurance left: the code's warning, and nothing is sent when cancelled
        Do("click " + BagCell("青锋剑"));
        Do("frames 10");
        Do("click tips_panel/Anchor/Window0/list/btn0");
        Assert.Contains("affirm_panel/Anchor/Window/content: This item is worn out. Wear it anyway?", Do("show"));
        Do("click affirm_panel/Anchor/Window/b2");
        Do("frames 10");
        Assert.DoesNotContain("server got: MSG_Equip_Request", Log().Substring(before));

        // worn after all: the server moves it out of its bag cell into equipment slot 1
        Assert.Matches("^\\{\"slot\":\\d+\\}$", WearTheBagsSword());
        Assert.DoesNotContain("/l_name: 青锋剑", Bag());
        Do("click package_panel/trAnchor/Btn0");
    }

    [Fact]
    public void TakingOffTheWornSwordPutsItInTheBag()
    {
        // the worn sword's tip with the buttons of the equipment place, as the character window's
        // equipment slot opens it (the window itself is not in the code)
        OpenBag();
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enEquip, new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, 1));
        Do("frames 10");
        Assert.Contains("tips_panel/Anchor/Window0/list/btn0/Label: Take off", Do("show"));
        Do("click tips_panel/Anchor/Window0/list/btn0");
        Assert.Equal("{\"slot\":1}", Got("MSG_UnEquip_Request"));
        // the server puts it in bag cell 3
        Assert.Contains("/l_name: 青锋剑", Bag());
        Assert.Null(PlayerInvManager.GetInstance().GetItem(new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, 1))?.GetSheet());

        // and worn again, as the other jobs find it
        WearTheBagsSword();
        Do("click package_panel/trAnchor/Btn0");
    }

    [Fact]
    public void UpgradeShowsTheSwordsSoulBallsAndUpgradesItsFirstBall()
    {
        // the equipment screen opens on its upgrade tab; the worn sword is chosen and its balls asked for
        OpenEquipmentScreen();
        ChooseSword("equip_upgrade_panel");
        Assert.Contains("\"slot\":{\"inv_type\":1,\"slot\":1}", Got("MSG_VitaInfo_Request"));
        string screen = Do("show");
        Assert.Contains("equip_upgrade_panel/Anchor/Window/right/it/l_name: 青锋剑", screen);
        Assert.Contains("equip_upgrade_panel/Anchor/Window/right/l_lv0: 0/3", screen);
        Assert.Contains("equip_upgrade_panel/Anchor/Window/right/l_ratio: 80%", screen);

        // advanced upgrade of an item not upgraded yet: the code's message
        Do("click equip_upgrade_panel/Anchor/Window/right/btn_highup");
        Assert.Contains("Enchant this equipment first", Notices());

        Do("click equip_upgrade_panel/Anchor/Window/right/btn_up");
        Assert.Contains("\"vit_slot\":0", Got("MSG_Vita_Request"));
        Assert.Contains("equip_upgrade_panel/Anchor/Window/right/l_lv0: 1/3", Do("show"));
        Do("click equip_background_panel/trAnchor/Btn0");
    }

    [Fact]
    public void AdvancedUpgradeShowsTheUpgradedBallAndUpgradesIt()
    {
        // the sword upgraded once (one soul ball lit), then the upgrade window's advanced button
        OpenEquipmentScreen();
        ChooseSword("equip_upgrade_panel");
        Got("MSG_VitaInfo_Request");
        Do("click equip_upgrade_panel/Anchor/Window/right/btn_up");
        Got("MSG_Vita_Request");
        Do("click equip_upgrade_panel/Anchor/Window/right/btn_highup");
        Do("frames 5");
        string screen = Do("show");
        Assert.Contains("window equip_upgrade_tip_panel (CEquipUpgradeTipsPanel)", screen);
        // the chosen ball (the first, as the server's ball list gives it): its level and value
        // now and next, its success rate and cost
        Assert.Contains("equip_upgrade_tip_panel/Anchor/Window/l_lv0: 白色", screen);
        Assert.Contains("equip_upgrade_tip_panel/Anchor/Window/l_lv1: 绿色", screen);
        Assert.Contains("equip_upgrade_tip_panel/Anchor/Window/l_pro1: +2%", screen);
        Assert.Contains("equip_upgrade_tip_panel/Anchor/Window/l_ratio: 80%", screen);
        Assert.Contains("equip_upgrade_tip_panel/Anchor/Window/rl_lingqi: [I=1,34,34]#ui_icon_1:lingqi[/I][S=TextRed]100[/S]", screen);

        int before = Log().Length;
        Do("click equip_upgrade_tip_panel/Anchor/Window/btn_up");
        Assert.Contains("\"vit_slot\":0", Got("MSG_Vita_Request"));
        Assert.Contains("server got: MSG_Vita_Request", Log().Substring(before));
        // the answer's balls are all upgraded: none is left to choose, the costs go to nought
        Assert.Contains("equip_upgrade_tip_panel/Anchor/Window/l_ratio: 0%", Do("show"));
        Do("click equip_upgrade_tip_panel/Anchor/Window/btn_close");
        Do("click equip_background_panel/trAnchor/Btn0");
    }

    [Fact]
    public void RepairAsksTheCostsRepairsTheSwordAndRefusesAWholeOne()
    {
        OpenEquipmentScreen();
        Do("click equip_background_panel/rAnchor/Tab5");
        Assert.Contains("{\"slot\":1,\"slot_type\":1}", Got("MSG_ItemEndurance_Cost_Request"));
        // the worn sword's row (a sword in the bag comes after it), then normal repair
        ChooseSword("equip_repair_panel");
        Do("click equip_repair_panel/Anchor/Window/right1/t0");
        string screen = Do("show");
        Assert.Contains("equip_repair_panel/Anchor/Window/right1/item/l3: 40/100", screen);
        Assert.Contains("equip_repair_panel/Anchor/Window/right1/repair0/rl1: [I=1,34,34]#ui_icon_1:tongqian[/I]500", screen);

        Do("click equip_repair_panel/Anchor/Window/right1/Btn1");
        Assert.Contains("affirm_panel/Anchor/Window/content: Repair to 100/100 durability?", Do("show"));
        Do("click affirm_panel/Anchor/Window/b1");
        Assert.Contains("\"slot\":1", Got("MSG_ItemEnduranceNormal_Request"));
        Assert.Contains("equip_repair_panel/Anchor/Window/right1/item/l3: 100/100", Do("show"));

        // the sword is whole now: repairing it again gives the code's message
        Do("click equip_repair_panel/Anchor/Window/right1/Btn1");
        Assert.Contains("Nothing needs repair", Notices());
        Do("click equip_background_panel/trAnchor/Btn0");
    }

    [Fact]
    public void RenewalCountsTheDaysCostAndSendsTheRenewal()
    {
        // the worn sword's tip (as in the taking off): a renewable item of renew.xml, it has Recharge
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enEquip, new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, 1));
        Do("frames 10");
        Assert.Contains("tips_panel/Anchor/Window0/list/btn1/Label: Renew", Do("show"));
        Do("click tips_panel/Anchor/Window0/list/btn1");
        Do("frames 5");
        Assert.Contains("xufei_panel/Anchor/Window/lv2/it1/l_name: 青锋剑", Do("show"));

        // days that are no number: the code's message
        Do("type xufei_panel/Anchor/Window/lv2/Input/ss1 x");
        Assert.Contains("Type a number from 1 to 30", Notices());

        // one day typed, one more with the plus button
        Do("type xufei_panel/Anchor/Window/lv2/Input/ss1 1");
        Do("click xufei_panel/Anchor/Window/lv2/b+");
        string screen = Do("show");
        Assert.Contains("xufei_panel/Anchor/Window/lv2/Input/ss1: [2]", screen);
        // 50 honor and 1000 money a day (the renewal config) for two days
        Assert.Contains("xufei_panel/Anchor/Window/lv1/rl1: 100[I=1,34,34]#ui_icon_1:rongyu[/I]", screen);
        Assert.Contains("xufei_panel/Anchor/Window/lv1/rl2: [I=1,34,34]#ui_icon_1:tongqian[/I][S=SLackRed]2000[/S]", screen);

        Do("click xufei_panel/Anchor/Window/lv2/b1");
        Assert.Equal("{\"itemSlot\":{\"inv_type\":1,\"slot\":1},\"days\":2}", Got("MSG_ItemReNew_RequestEX"));
        Assert.Contains("xufei_panel/Anchor/Window/lv2/Input/ss1: [0]", Do("show"));
        Do("click xufei_panel/Anchor/Window/lv0/b2");
    }

    [Fact]
    public void BaptizeRollsNewPropertiesForTheSword()
    {
        OpenEquipmentScreen();
        Do("click equip_background_panel/rAnchor/Tab2");
        ChooseSword("equip_baptize_panel");
        Assert.Contains("\"slot\":{\"inv_type\":1,\"slot\":1}", Got("MSG_EchInfo_Request"));
        Do("click equip_baptize_panel/Anchor/Window/right/btn_baptize");
        Assert.Contains("\"oper\":1", Got("MSG_Enchant_Request"));
        // the new roll's score against the current one (100 to 120)
        Assert.Contains("equip_baptize_panel/Anchor/Window/right/rl_effect: +20↑", Do("show"));
        Do("click equip_background_panel/trAnchor/Btn0");
    }

    [Fact]
    public void IdentifyAsksForItsMaterialAndGoesOnOnlyWithEnough()
    {
        OpenEquipmentScreen();
        Do("click equip_background_panel/rAnchor/Tab1");
        ChooseSword("equip_identify_panel");
        Assert.Contains("\"slot\":{\"inv_type\":1,\"slot\":1}", Got("MSG_EvaInfo_Request"));
        string screen = Do("show");
        Assert.Contains("equip_identify_panel/Anchor/Window/right/P1/l_score: 100", screen);
        // the material the server asks for (one 真气) against what the bag holds
        string count = screen.Substring(screen.IndexOf("equip_identify_panel/Anchor/Window/right/it_cost/l_num: ") + "equip_identify_panel/Anchor/Window/right/it_cost/l_num: ".Length).Split('\n')[0];
        string[] heldNeeded = count.Split('/');
        Do("click equip_identify_panel/Anchor/Window/right/btn_identify");
        if (int.Parse(heldNeeded[0]) < int.Parse(heldNeeded[1]))
        {
            Assert.Contains("Not enough material to identify", Notices());
        }
        else
        {
            Assert.Contains("\"oper\":1", Got("MSG_Evaluate_Request"));
            Assert.Contains("equip_identify_panel/Anchor/Window/right/P2/l_score: 130", Do("show"));
        }
        Do("click equip_background_panel/trAnchor/Btn0");
    }

    // the worn item's tip with the equipment place's EquipOff (as in TakingOff...), its request
    static string TakeOff(int equipmentSlot)
    {
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enEquip, new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, equipmentSlot));
        Do("frames 10");
        Do("click tips_panel/Anchor/Window0/list/btn0");
        return Got("MSG_UnEquip_Request");
    }

    [Fact]
    public void EnchantFindsNoEquipmentOfItsLevelAndSaysSo()
    {
        // with the orange sword taken off, only the sword (level 10, blue) is worn: below the
        // enchant's level and class (GameSetting: 80, orange)
        Assert.Equal("{\"slot\":2}", TakeOff(2));
        OpenEquipmentScreen();
        Do("click equip_background_panel/rAnchor/Tab6");
        Assert.Contains("window equip_fumo_panel (CEquipFumoPanel)", Do("show"));
        Assert.Contains("No equipment can be enchanted", Notices());
        Do("click equip_background_panel/trAnchor/Btn0");

        // the orange sword worn again from its bag cell
        OpenBag();
        Do("click " + BagCell("赤霄剑"));
        Do("frames 10");
        Do("click tips_panel/Anchor/Window0/list/btn0");
        Do("click affirm_panel/Anchor/Window/b1");
        Assert.Equal("{\"slot\":9}", Got("MSG_Equip_Request"));
        Do("click package_panel/trAnchor/Btn0");
    }

    [Fact]
    public void EnchantShowsTheOrangeSwordsEnchantmentsAndRollsNewOnes()
    {
        // the orange level 80 sword worn in slot 2 is listed; its enchantments are asked for
        OpenEquipmentScreen();
        Do("click equip_background_panel/rAnchor/Tab6");
        Assert.Equal("{\"slot\":{\"inv_type\":1,\"slot\":2},\"oper\":\"enAttachOper_Select\"}", Got("MSG_EquipAttach_Request"));
        string screen = Do("show");
        Assert.Contains("equip_fumo_panel/Anchor/Window/ListView/Grid/Item(Clone)/it/l_name: 赤霄剑", screen);
        // the cost: the first enchant item (client_config's EquipAttach: 真气), held against needed
        Assert.Contains("equip_fumo_panel/Anchor/Window/it/l_name: 真气", screen);
        Assert.Matches("equip_fumo_panel/Anchor/Window/it/l_num: \\d+/2", screen);
        // its current enchantment: constitution +8, three stars
        Assert.Contains("equip_fumo_panel/Anchor/Window/P3/a0/levelvalue0: Constitution +8(3 stars)", screen);

        // a new roll with the first enchant item: the new enchantment beside the current one, the
        // power it would add
        Do("click equip_fumo_panel/Anchor/Window/Btn0");
        Assert.Contains("\"oper\":\"enAttachOper_Attach\"", Got("MSG_EquipAttach_Request"));
        screen = Do("show");
        Assert.Contains("equip_fumo_panel/Anchor/Window/P3/a0/levelvalue0: Constitution +8(3 stars)", screen);
        Assert.Contains("equip_fumo_panel/Anchor/Window/P3/a1/levelvalue0: Constitution +11(4 stars)", screen);
        Assert.Contains("equip_fumo_panel/Anchor/Window/P0/l2: Power +30", screen);

        // an answer with two enchantments in each row, then the next roll's one in each: the
        // second places keep no spirit from the answer before
        ZentaRix.PBEquipAttachInfo two = new ZentaRix.PBEquipAttachInfo { item_slot = new ZentaRix.PBMsgSlot { inv_type = 1, slot = 2 }, item_sheet = "700001008.sitem", item_count = 2,
            pro_cur = new ZentaRix.PBProperties(), pro_ech = new ZentaRix.PBProperties() };
        two.pro_cur.properties.Add(new ZentaRix.PBProperty { funcType = 1, funcMode = 1, value = 8, prop_class = 2, quality = 3 });
        two.pro_cur.properties.Add(new ZentaRix.PBProperty { funcType = 2, funcMode = 1, value = 6, prop_class = 2, quality = 2 });
        two.pro_ech.properties.Add(new ZentaRix.PBProperty { funcType = 1, funcMode = 1, value = 11, prop_class = 3, quality = 4 });
        two.pro_ech.properties.Add(new ZentaRix.PBProperty { funcType = 2, funcMode = 1, value = 9, prop_class = 3, quality = 4 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_EquipAttach_Response, new ZentaRix.PBMsgEquipAttachResponse { ret_code = 1, oper = ZentaRix.PBAttachOperType.enAttachOper_Attach, attach_info = two });
        Do("frames 5");
        screen = Do("show");
        Assert.Contains("equip_fumo_panel/Anchor/Window/P3/a0/levelvalue1: Spirit +6(2 stars)", screen);
        Assert.Contains("equip_fumo_panel/Anchor/Window/P3/a1/levelvalue1: Spirit +9(4 stars)", screen);
        Do("click equip_fumo_panel/Anchor/Window/Btn0");
        Do("frames 5");
        screen = Do("show");
        Assert.Contains("equip_fumo_panel/Anchor/Window/P3/a1/levelvalue0: Constitution +11(4 stars)", screen);
        Assert.DoesNotContain("equip_fumo_panel/Anchor/Window/P3/a0/levelvalue1: Spirit", screen);
        Assert.DoesNotContain("equip_fumo_panel/Anchor/Window/P3/a1/levelvalue1: Spirit", screen);
        Do("click equip_background_panel/trAnchor/Btn0");
    }

    // the rune window as the worn sword's tip opens it (its Zhenyan button, shown for equipment
    // with rune sockets, after EquipOff and Recharge; the tip opened as in the taking off), on its
    // socketing tab with the worn sword chosen
    static void OpenRunesForTheWornSword()
    {
        OpenBag();
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(UIToolTipManagerEx.TTipPlaceType.enEquip, new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, 1));
        Do("frames 10");
        Assert.Contains("tips_panel/Anchor/Window0/list/btn2/Label: Replace", Do("show"));
        Do("click tips_panel/Anchor/Window0/list/btn2");
        Do("click fuwen_change_panel/rAnchor/Tab1");
        Do("click fuwen_change_panel/Anchor/lv1/it0/b1");
        // the pick window lists the bag's sword and the worn one (the orange sword has no sockets)
        Pick("青锋剑");
        Assert.Contains("fuwen_change_panel/Anchor/lv1/it0/l_name: 青锋剑", Do("show"));
    }

    // the server's item notice of stubs/GameServer/rune_bag.json (two runes 烈火符文 in bag cell
    // 19), handed to the client's own dispatch as the game server's frame
    static void RunesComeInTheBag()
    {
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, new ZentaRix.PBMsgItemAddInform { inv_type = 2, item_list = { new ZentaRix.PBMsgInvSlot { slot = 19, sheet_id = 850001, quantity = 2 } } });
    }

    // the bag's rune set in the worn sword's first socket, unless it is there (the socket opened
    // if it is not)
    static void SetTheRune()
    {
        if (Do("show").Contains("fuwen_change_panel/Anchor/lv1/it1/l_name: 烈火符文"))
        {
            return;
        }
        Do("click fuwen_change_panel/Anchor/lv1/it1/b1");
        if (Do("show").Contains("window affirm_panel"))
        {
            Do("click affirm_panel/Anchor/Window/b1");
            Do("click fuwen_change_panel/Anchor/lv1/it1/b1");
        }
        Pick("烈火符文");
    }

    // the first row of the pick window that names this item, taken (its OK where a touch on the
    // row only marks it)
    static void Pick(string itemName)
    {
        foreach (string line in Do("show").Split('\n'))
        {
            string row = line.Trim();
            if (row.StartsWith("skill_select_panel/Anchor/window/listview/ListView/") && row.EndsWith("/l_name: " + itemName))
            {
                Do("click " + row.Substring(0, row.IndexOf("/l_name")));
                if (Do("show").Contains("window skill_select_panel"))
                {
                    Do("click skill_select_panel/Anchor/window/style1/Btn1");
                }
                return;
            }
        }
        Assert.Fail("the pick window lists no " + itemName);
    }

    [Fact]
    public void RunesOpenTheSwordsSocketAndSetTheBagsRuneInIt()
    {
        RunesComeInTheBag();
        OpenRunesForTheWornSword();
        int before = Log().Length;

        // the second socket asks for level 99: the code's message, nothing sent
        Do("click fuwen_change_panel/Anchor/lv1/it2/b1");
        Assert.Contains("This hole opens at level 99", Notices());
        Assert.DoesNotContain("server got: MSG_EquipRune_OpenSlot_Request", Log().Substring(before));

        // the first: its cost asked (one 真气), then opened
        Do("click fuwen_change_panel/Anchor/lv1/it1/b1");
        Assert.Contains("affirm_panel/Anchor/Window/content: Open the slot with 1 [ffffff]真气[-]?", Do("show"));
        Do("click affirm_panel/Anchor/Window/b1");
        Assert.Equal("{\"bag_type\":1,\"equip_slot\":1,\"open_slot\":0}", Got("MSG_EquipRune_OpenSlot_Request"));
        Assert.Contains("The socket is open", Notices());

        // the open socket offers the bag's runes; the one taken is set in it
        Do("click fuwen_change_panel/Anchor/lv1/it1/b1");
        Pick("烈火符文");
        Assert.Equal("{\"bag_type\":1,\"equip_slot\":1,\"rune_slot\":19,\"mount_slot\":0}", Got("MSG_EquipRune_Mount_Request"));
        string screen = Do("show");
        Assert.Contains("fuwen_change_panel/Anchor/lv1/it1/l_name: 烈火符文", screen);
        // its property (constitution +20) on the page
        Assert.Contains("fuwen_change_panel/Anchor/lv1/rune_property/l8: 烈火: Constitution +20", screen);
        // and its group's row: the group 烈火寒冰, what one rune of it gives
        Assert.Contains("fuwen_change_panel/Anchor/lv1/group_property_list/group0/l7: [c][006ad6]烈火[-][/c]寒冰", screen);
        Assert.Contains("fuwen_change_panel/Anchor/lv1/group_property_list/group0/l8: With 1: Constitution +10", screen);
        Assert.Contains("The rune is set", Notices());
        Do("click fuwen_change_panel/trAnchor/Btn0");
        Do("click package_panel/trAnchor/Btn0");
    }

    [Fact]
    public void RunesTakeTheSetRuneOutThroughItsTip()
    {
        RunesComeInTheBag();
        OpenRunesForTheWornSword();
        SetTheRune();

        // the set rune's tip offers its removal, which empties the socket
        Do("click fuwen_change_panel/Anchor/lv1/it1/b1");
        string screen = Do("show");
        Assert.Contains("tips_panel/Anchor/Window1/name: 烈火符文", screen);
        Assert.Contains("tips_panel/Anchor/Window0/list/btn0/Label: Remove", screen);
        Do("click tips_panel/Anchor/Window0/list/btn0");
        Assert.Equal("{\"bag_type\":1,\"equip_slot\":1,\"unmount_slot\":0}", Got("MSG_EquipRune_Unmount_Request"));
        Assert.DoesNotContain("fuwen_change_panel/Anchor/lv1/it1/l_name: 烈火符文", Do("show"));
        Assert.Contains("The rune is taken out", Notices());
        Do("click fuwen_change_panel/trAnchor/Btn0");
        Do("click package_panel/trAnchor/Btn0");
    }

    [Fact]
    public void RunesConvertTwoBagRunesIntoANewOne()
    {
        RunesComeInTheBag();
        OpenRunesForTheWornSword();
        Do("click fuwen_change_panel/rAnchor/Tab2");

        // converting with no rune chosen: the code's message, nothing sent
        int before = Log().Length;
        Do("click fuwen_change_panel/Anchor/lv3/btn1");
        Assert.Contains("Put in the main rune first", Notices());
        Assert.DoesNotContain("server got: MSG_EquipRune_Transfer_Request", Log().Substring(before));

        // the main and the second rune, both from the bag's two; the result shown
        Do("click fuwen_change_panel/Anchor/lv3/it0/b1");
        Pick("烈火符文");
        // its cost, 500 silver, more than the player's 100: shown in the code's shortage red
        Assert.Contains("fuwen_change_panel/Anchor/lv3/money: [I=1,34,34]#ui_icon_1:tongqian[/I][S=SLackRed]500[/S]", Do("show"));
        Do("click fuwen_change_panel/Anchor/lv3/it1/b1");
        Pick("烈火符文");
        string screen = Do("show");
        Assert.Contains("fuwen_change_panel/Anchor/lv3/it0/l_name: 烈火符文", screen);
        Assert.Contains("fuwen_change_panel/Anchor/lv3/it1/l_name: 烈火符文", screen);
        Do("click fuwen_change_panel/Anchor/lv3/btn1");
        Assert.Equal("{\"main_slot\":19,\"second_slot\":19}", Got("MSG_EquipRune_Transfer_Request"));
        screen = Do("show");
        Assert.Contains("fuwen_change_panel/Anchor/lv3/it2/l_name: 寒冰符文", screen);
        Assert.DoesNotContain("fuwen_change_panel/Anchor/lv3/it0/l_name", screen);
        Assert.Contains("The rune is changed", Notices());
        Do("click fuwen_change_panel/trAnchor/Btn0");
        Do("click package_panel/trAnchor/Btn0");
    }

    [Fact]
    public void RunesListTheGroupOfTheRuneSetInTheWornSword()
    {
        RunesComeInTheBag();
        OpenRunesForTheWornSword();
        SetTheRune();

        // my runes: the group of the set rune (its sheet's fuwen1.rune_group), the set rune's name
        // in the group's colour, and the properties one and two runes of it give
        Do("click fuwen_change_panel/rAnchor/Tab0");
        string screen = Do("show");
        Assert.Contains("fuwen_change_panel/Anchor/lv2/List/ListView/group0/l0: [c][006ad6]烈火[-][/c]寒冰", screen);
        Assert.Contains("fuwen_change_panel/Anchor/lv2/List/ListView/group0/l1: With 1: Constitution +10", screen);
        Assert.Contains("fuwen_change_panel/Anchor/lv2/List/ListView/group0/l2: With 2: Constitution +30", screen);
        Assert.DoesNotContain("fuwen_change_panel/Anchor/lv2/none", screen);
        Do("click fuwen_change_panel/trAnchor/Btn0");
        Do("click package_panel/trAnchor/Btn0");
    }

    [Fact]
    public void RunesHandbookPageShowsItsGroupsWithTheSetRuneMarked()
    {
        RunesComeInTheBag();
        OpenRunesForTheWornSword();
        SetTheRune();

        // the handbook's class page (rune_handbook.rune_handbook: Blue, 蓝色) lists its group; the
        // player owns a rune of it, so the group comes with that rune marked in its colour
        Do("click fuwen_change_panel/rAnchor/Tab0");
        Assert.Contains("fuwen_change_panel/Anchor/lv2/Tab0[1]/Label: 蓝色", Do("show"));
        Do("click fuwen_change_panel/Anchor/lv2/Tab0[1]");
        Assert.Contains("fuwen_change_panel/Anchor/lv2/List/ListView/group0/l0: [c][006ad6]烈火[-][/c]寒冰", Do("show"));
        Do("click fuwen_change_panel/trAnchor/Btn0");
        Do("click package_panel/trAnchor/Btn0");
    }

    // a worn sword's slot as the server informs it (equipment slot, sheet, upgrade level)
    static void WornSword(int slot, uint sheet, int level)
    {
        ZentaRix.PBMsgSlotInform inform = new ZentaRix.PBMsgSlotInform { inv_type = 1 };
        inform.slot_info = new ZentaRix.PBMsgInvSlot { slot = slot, sheet_id = sheet, quantity = 1, enchant_lv = level };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_Slot_Inform, inform);
        Do("frames 2");
    }

    [Fact]
    public void InheritHandsTheUpgradedSwordsLevelToTheOrangeSword()
    {
        // the sword as an upgrade leaves it (level 1), the orange sword as the connection wears it
        WornSword(1, 100001, 1);
        WornSword(2, 100002, 0);
        OpenEquipmentScreen();
        Do("click equip_upgrade_panel/Anchor/Window/right/btn_inherit");
        Do("frames 5");

        // the first pick lists only upgraded equipment; the second any equipment
        Do("click equip_inherit_panel/Anchor/Window/it0/b1");
        Assert.DoesNotMatch("skill_select_panel/\\S*/l_name: 赤霄剑", Do("show"));
        Pick("青锋剑");
        Do("click equip_inherit_panel/Anchor/Window/it1/b1");
        Pick("赤霄剑");
        string screen = Do("show");
        Assert.Contains("equip_inherit_panel/Anchor/Window/it0/l_lv: +1", screen);
        Assert.Contains("equip_inherit_panel/Anchor/Window/it1/l_lv: +0", screen);
        Do("click equip_inherit_panel/Anchor/Window/b1");
        Assert.Equal("{\"old_item\":{\"inv_type\":1,\"slot\":1},\"new_item\":{\"inv_type\":1,\"slot\":2}}", Got("MSG_Legacy_Request"));

        // the answer: the level has moved to the orange sword
        screen = Do("show");
        Assert.Contains("equip_inherit_panel/Anchor/Window/it0/l_lv: +0", screen);
        Assert.Contains("equip_inherit_panel/Anchor/Window/it1/l_lv: +1", screen);
        Do("click equip_background_panel/trAnchor/Btn0");
        WornSword(2, 100002, 0);
    }

    // the sword in the bag's cell 0, as the connection gives it (the wearing test may have worn it)
    static void BagSwordInCellZero()
    {
        ZentaRix.PBMsgSlotInform inform = new ZentaRix.PBMsgSlotInform { inv_type = 2 };
        inform.slot_info = new ZentaRix.PBMsgInvSlot { slot = 0, sheet_id = 100001, quantity = 1 };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_Slot_Inform, inform);
        Do("frames 2");
    }

    [Fact]
    public void ResolveTakesThePickedBagSwordAndShowsTheLingqiItGave()
    {
        BagSwordInCellZero();
        OpenEquipmentScreen();
        Do("click equip_background_panel/rAnchor/Tab3");
        int before = Log().Length;

        // nothing picked: the code sends nothing
        Do("click equip_resolve_panel/Anchor/Window/b1");
        Do("frames 10");
        Assert.DoesNotContain("server got: MSG_ItemDis_Request", Log().Substring(before));

        // the pick window lists the bag's equipment; the sword is picked and resolved
        Do("click equip_resolve_panel/Anchor/Window/it1/b1");
        Pick("青锋剑");
        Assert.Contains("equip_resolve_panel/Anchor/Window/it1/l_name: 青锋剑", Do("show"));
        Do("click equip_resolve_panel/Anchor/Window/b1");
        Assert.Equal("{\"slot_list\":[0]}", Got("MSG_ItemDis_Request"));

        // the server takes it out of the bag and gives 20 lingqi, which the window shows
        Assert.Contains("equip_resolve_panel/Anchor/Window/lq/l_num: 20", Do("show"));
        Assert.Null(PlayerInvManager.GetInstance().GetItem(new INVENTORY.TInvLocation(INVENTORY.TInventory.enBag, 0))?.GetSheet());
        Do("click equip_background_panel/trAnchor/Btn0");
        BagSwordInCellZero();
    }

    // Changing a god equipment (godequipchange_panel, as Elder Wu's ChangeEquip opens it after a job
    // change; the server's notice says there was one): the bag's god swords of
    // stubs/GameServer/god_equip.json in the pick window; the one chosen is
    // priced by the server with what it becomes, and changed after the question.
    [Fact]
    public void AGodEquipmentIsPricedAndChangedIntoTheOneTheServerNames()
    {
        const string God = "godequipchange_panel/Anchor/Window/";
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_CharSignalDataNotice, new ZentaRix.PBMsgCharSignalNotice { is_change_role = true });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, new ZentaRix.PBMsgItemAddInform { inv_type = 2, item_list = {
            new ZentaRix.PBMsgInvSlot { slot = 15, sheet_id = 100101, quantity = 1 }, new ZentaRix.PBMsgInvSlot { slot = 18, sheet_id = 100102, quantity = 1 } } });
        Assert.True(CJobManager.Singleton.IsChangeJob);
        GameUIManager.instance.ShowWindow("godequipchange_panel");
        Do("click " + God + "zb/it0/b1");
        Pick("神·赤霄剑");
        Assert.Equal("{\"legacy_slot\":{\"inv_type\":2,\"slot\":15}}", Got("MSG_EquipTrans_Cost_Request"));
        string screen = Do("show");
        Assert.Contains(God + "zb/it3/l_name: 神·太阿剑", screen);
        Assert.Contains(God + "p1/Label1: 5000", screen);
        Assert.Contains(God + "p3/Label1: 100", screen);
        Do("click " + God + "b_ok");
        Assert.Contains("affirm_panel/Anchor/Window/content: 改造为 神·太阿剑（不保留强化）？", Do("show"));
        Do("click affirm_panel/Anchor/Window/b1");
        Assert.Equal("{\"legacy_slot\":{\"inv_type\":2,\"slot\":15},\"is_inherit\":false}", Got("MSG_EquipTrans_Request"));
        Assert.DoesNotContain(God + "zb/it0/l_name", Do("show"));
        Assert.Equal(100102u, PlayerInvManager.GetInstance().GetItem(new INVENTORY.TInvLocation(INVENTORY.TInventory.enBag, 15)).GetSheet().sheetID.ID);
        Do("click " + God + "lv0/bquit");
        ZentaRix.PBMsgItemRemoveInform gone = new ZentaRix.PBMsgItemRemoveInform { inv_type = 2, op_type = 6 };
        gone.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 15 });
        gone.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 18 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemRm_Response, gone);
    }

    // Produce (the equipment screen's Tab4, equip_produce_panel): the combine sheet's recipes,
    // with the designers stubs/GameServer/produce.json puts in bag cells 4, 8
    // and 10: 紫电剑 is made from the worn sword, then 龙泉剑 from the 紫电剑 (its row waits for one,
    // its button off); 湛卢剑 the server refuses for too little silver, and the code says so.
    [Fact]
    public void ProduceMakesTwoPiecesOfTheWornSwordAndTooLittleSilverIsRefused()
    {
        const string List = "equip_produce_panel/Anchor/Window/ListView/Grid/";
        BagSwordInCellZero();
        WornSword(1, 100001, 0);
        ZentaRix.PBMsgItemAddInform add = new ZentaRix.PBMsgItemAddInform { inv_type = 2, item_list = {
            new ZentaRix.PBMsgInvSlot { slot = 4, sheet_id = 400201, quantity = 1 }, new ZentaRix.PBMsgInvSlot { slot = 8, sheet_id = 400202, quantity = 1 },
            new ZentaRix.PBMsgInvSlot { slot = 10, sheet_id = 400203, quantity = 1 } } };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemAdd_Response, add);
        FiveXuantie();
        OpenEquipmentScreen();
        Do("click equip_background_panel/rAnchor/Tab4");
        string screen = Do("show");
        Assert.Contains("window equip_produce_panel (CEquipProducePanel)", screen);
        string row = JobRun.Row(screen, List, "/it0/l_name: 龙泉剑");
        Assert.Contains(row + "/it2/l_num: 0/1", screen);
        Assert.Contains(row + "/it3/l_num: 5/2", screen);

        Do("click " + JobRun.Row(screen, List, "/it0/l_name: 紫电剑") + "/Btn0");
        Assert.Equal("{\"designer_slot\":{\"inv_type\":2,\"slot\":4},\"legacy_slot\":{\"inv_type\":1,\"slot\":1},\"is_bind\":true,\"is_cost\":false,\"legacy_state\":1}", Got("MSG_Combine_Request"));
        Assert.Equal(100201u, PlayerInvManager.GetInstance().GetItem(new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, 1)).GetSheet().sheetID.ID);
        screen = Do("show");
        row = JobRun.Row(screen, List, "/it0/l_name: 龙泉剑");
        Assert.Contains(row + "/it2/l_num: 1/1", screen);
        Assert.Contains(row + "/it3/l_num: 3/2", screen);

        Do("click " + row + "/Btn0");
        Assert.StartsWith("{\"designer_slot\":{\"inv_type\":2,\"slot\":8},\"legacy_slot\":{\"inv_type\":1,\"slot\":1}", Got("MSG_Combine_Request"));
        Assert.Equal(100202u, PlayerInvManager.GetInstance().GetItem(new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, 1)).GetSheet().sheetID.ID);

        Do("click " + JobRun.Row(Do("show"), List, "/it0/l_name: 湛卢剑") + "/Btn0");
        Assert.StartsWith("{\"designer_slot\":{\"inv_type\":2,\"slot\":10}", Got("MSG_Combine_Request"));
        Assert.Contains("Not enough silver to produce this piece", Notices());

        Do("click equip_background_panel/trAnchor/Btn0");
        ZentaRix.PBMsgItemRemoveInform gone = new ZentaRix.PBMsgItemRemoveInform { inv_type = 2 };
        gone.item_list.Add(new ZentaRix.PBMsgInvSlot { slot = 10 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_ItemRm_Response, gone);
        WornSword(1, 100001, 0);
        FiveXuantie();
    }

    // the bag's five 玄铁 in cell 7, as the connection gives them
    static void FiveXuantie()
    {
        ZentaRix.PBMsgSlotInform inform = new ZentaRix.PBMsgSlotInform { inv_type = 2 };
        inform.slot_info = new ZentaRix.PBMsgInvSlot { slot = 7, sheet_id = 400001, quantity = 5 };
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_Slot_Inform, inform);
        Do("frames 2");
    }
}
