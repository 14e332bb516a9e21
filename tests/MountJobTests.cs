using System;
using System.IO;
using System.Linq;
using FenteDex;
using ZentaRix;
using Xunit;

// The mount jobs from the start: in the world (the mount rules give two mounts, the training's two
// tracks and open the mount functions at the connection), the main interface's mount button rides
// the active mount and, tapped again, rests it; the user's entity carries the mount while it rides.
// The main menu's Mount opens the training (mount_panel): the luck track trains on 真气, which the
// bag holds; the curse track asks for ten 玄铁 where the bag holds five, and the server refuses. A
// luck track at five stars advances after its rings have turned.
// The main menu's Fashion opens fashion_panel; its wardrobe tab shows the stored Cloud Robe, whose
// look is worn and taken off again; the Crane Coat, not owned, has nothing stored to wear.
// Another player's details (the friend window's player menu) show his mount on the mount tab: Bob
// rides the Cloud Horse with a Wind Rune in its first slot; Ann has no mount, and the code says so.
// His carving tab lists the gem rule sheet's attributes with his carving levels; choosing one he has
// not carved leaves the details as they were, choosing another carved one shows it.
// The fashion window's growth tab shows the fashion weapon's stage and constitution bar: saving
// before a roll is refused by the code, a roll shows its gain and saving it fills the bar. Its
// settings choose what a roll grows: with nothing ticked the code refuses to close them. Ten rolls
// list the rolls, the best kept to be saved.
// Star souls in the bag (what stubs/GameServer/soul_stars.json sends): a star's tip upgrades it in
// xinghun_shengji_panel with the mount's East Star Chips; the level 2 star needs more chips than the
// mount holds and the server refuses, the level 1 star becomes level 2 and the chips drop to two;
// decomposing the level 2 star (after the question; cancelled, nothing is sent) gives its chips back;
// one of three Star Chip Pouches opened (the count prompt) adds five chips.
// The main menu's MountRune opens the mount's runes: the Wind Rune in its first slot; the draw view
// lists the pool's runes, one draw gives a Wind Rune (the code's message, the rune bag's row), ten
// the server refuses for too little spirit. The slot's rune's tip opens its upgrade: the bag's rune,
// ticked, is priced and fed to it; with it unticked the code refuses.
// The main menu's MountStar opens the star souls with the mount's chips; its exchange makes West chips
// of East ones at five a chip: more than held is refused by the code, one West chip is made.
public class MountJobTests
{
    const string MountButton = "main_interface_panel/menu_panel/MRAnchor/Window/Npc/feijian";

    [Fact]
    public void TheMountButtonRidesTheActiveMountAndGetsOffIt()
    {
        string screen = JobRun.EnterWorld("rider", "Rider");
        if (screen.Contains(" on mount "))
        {
            JobRun.Do("click " + MountButton, "frames 10");
        }

        string ride = JobRun.Logged(() => JobRun.Do("click " + MountButton, "frames 10", "show"));
        Assert.Contains("server got: MSG_MountRideOrRest_Request {\"mount_slotid\":0,\"ride_or_rest\":1}", ride);
        Assert.Matches(@"entity User \S* at \([^)]*\) on mount Cloud Horse", ride);

        string rest = JobRun.Logged(() => JobRun.Do("click " + MountButton, "frames 10", "show"));
        Assert.Contains("server got: MSG_MountRideOrRest_Request {\"mount_slotid\":0,\"ride_or_rest\":2}", rest);
        Assert.DoesNotContain(" on mount ", rest);
    }

    // the notices the bulletin board shows now and those still queued for it
    static string Notices()
    {
        MsgPanel.MsgInfoList queued = new MsgPanel.MsgInfoList();
        Singleton<MsgPanelManager>.GetInstance().AddMsgToList(ref queued);
        return JobRun.Do("show") + "\n" + queued.GetRichText();
    }

    [Fact]
    public void TrainingTheMountAddsAStarAndTooLittleMaterialIsRefused()
    {
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mount", "frames 5");
        string screen = JobRun.Do("show");
        Assert.Contains("window mount_panel (CMountTrainPanel)", screen);
        Assert.Contains("mount_panel/show/name: Cloud Horse", screen);
        Assert.Matches(@"mount_panel/moyuan/it0/l_num: \d+/10", screen);

        string trained = JobRun.Logged(() => JobRun.Do("click mount_panel/xianyuan/shengji", "frames 10", "show"));
        Assert.Contains("server got: MSG_UpgradeLuckRequest {\"type\":\"eLuckType_XianYuan\",\"sheet_id\":\"700001008.sitem\"}", trained);
        Assert.Contains("mount_panel/xianyuan/p1/l0: Luck level 一, 三 stars", trained);
        Assert.Contains("mount_panel/show/l0: Luck 30", trained);

        string refused = JobRun.Logged(() => JobRun.Do("click mount_panel/moyuan/shengji", "frames 10"));
        Assert.Contains("server got: MSG_UpgradeLuckRequest {\"type\":\"eLuckType_MoYuan\",\"sheet_id\":\"400001.sitem\"}", refused);
        Assert.Contains("Not enough material to train the mount", Notices());
        Assert.Contains("mount_panel/moyuan/p1/l0: Curse level 一, 零 stars", JobRun.Do("show"));
        GameUIManager.instance.CloseWindow("mount_panel");
    }

    // The luck track at five stars (what stubs/GameServer/mount_five_stars.json sends): the train
    // button reads Advance; tapped with the 真气 it asks for in the bag, the rings turn first (the
    // button hidden, nothing sent) and the request goes when the outer ring has turned.
    [Fact]
    public void ALuckTrackAtFiveStarsAdvancesAfterItsRingsTurn()
    {
        JobRun.EnterWorld("rider", "Rider");
        PBMsgMountLuck five = new PBMsgMountLuck { type = PBELuckType.eLuckType_XianYuan, cur_level = 1, cur_start = 5,
            cur_luck_value = 50, cur_battle = 75, next_level = 2, next_start = 0, next_luck_value = 60, next_battle = 90 };
        five.pb_Item.Add(new PBLuckItem { sheetId = "700001008.sitem", num = 1 });
        PBMsgMountAllLuckResponse tracks = new PBMsgMountAllLuckResponse { ret_code = 1 };
        tracks.luck_info.Add(five);
        Comes(EDalrotecMessageId.MSG_GetLuckInfoResponse, tracks);
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mount", "frames 5", "show");
        Assert.Contains("mount_panel/xianyuan/p1/l0: Luck level 一, 五 stars", screen);
        Assert.Contains("mount_panel/xianyuan/shengji/Label: Advance", screen);

        string turning = JobRun.Logged("click mount_panel/xianyuan/shengji", "frames 5", "show");
        Assert.DoesNotContain("MSG_UpgradeLuckRequest", turning);
        Assert.DoesNotContain("mount_panel/xianyuan/shengji/Label", turning);
        string sent = JobRun.Logged("frames 40", "show");
        Assert.Contains("server got: MSG_UpgradeLuckRequest {\"type\":\"eLuckType_XianYuan\",\"sheet_id\":\"700001008.sitem\"}", sent);
        Assert.Contains("mount_panel/xianyuan/shengji/Label: Train", sent);
        GameUIManager.instance.CloseWindow("mount_panel");
    }

    [Fact]
    public void TheWardrobeWearsAStoredFashionsLookAndTakesItOff()
    {
        const string Wardrobe = "fashion_panel/Anchor/Window/garderobe/";
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fashion", "frames 5");
        string screen = JobRun.Logged(() => JobRun.Do("click fashion_panel/rAnchor/Tab5", "frames 10", "show"));
        Assert.Contains("server got: MSG_WardrobeFashion_Request {}", screen);
        Assert.Contains(Wardrobe + "yichu/it0/l_name: Cloud Robe", screen);
        Assert.Contains(Wardrobe + "listview/ListView/item(Clone)[1]/it0/l_name: Crane Coat", screen);

        string worn = JobRun.Logged(() => JobRun.Do("click " + Wardrobe + "b2", "frames 5"));
        Assert.Contains("server got: MSG_WardrobeFashionApplyShape_Request {\"shape_slot\":{\"part\":\"enFashion_Clothes\",\"type\":1,\"slot\":0}}", worn);
        string off = JobRun.Logged(() => JobRun.Do("click " + Wardrobe + "b3", "frames 5"));
        Assert.Contains("server got: MSG_WardrobeShapeReset_Request {\"part\":\"enFashion_Clothes\"}", off);

        // the Crane Coat: its description, nothing stored; wearing asks for a stored fashion
        Assert.Contains(Wardrobe + "l3: A coat of white crane feathers.",
            JobRun.Do("click " + Wardrobe + "listview/ListView/item(Clone)[1]", "frames 5", "show"));
        string refused = JobRun.Logged(() => JobRun.Do("click " + Wardrobe + "b2", "frames 5"));
        Assert.DoesNotContain("MSG_WardrobeFashionApplyShape_Request", refused);
        Assert.Contains("Choose a stored fashion first", Notices());
        JobRun.Do("click fashion_panel/trAnchor/Btn0", "frames 2");
    }

    // A player's details from his row in the friend window (the tab's list, his menu, Details),
    // then the looked-at player's mount tab.
    static string MountOf(string tab, string name, string shownTab = "Tab4")
    {
        const string Friends = "friends_panel/Anchor/Window/";
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5");
        string screen = JobRun.Do("click " + Friends + tab, "frames 3", "show");
        string line = screen.Split('\n').First(l => l.Trim().StartsWith(Friends + "list/ListView/") && l.TrimEnd().EndsWith("/l0: " + name)).Trim();
        JobRun.Do("click " + line.Substring(0, line.LastIndexOf("/l0:")) + "/it1/b1", "frames 5");
        return JobRun.Logged(() => JobRun.Do("click function_menu_panel/Anchor/Window/b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc/item2",
            "frames 10", "click player_background_panel/rAnchor/" + shownTab, "frames 10", "show"));
    }

    [Fact]
    public void AnotherPlayersMountShowsWithItsRunesAndNoMountIsSaid()
    {
        const string Mount = "player_feijian_panel/Anchor/";
        JobRun.EnterWorld("rider", "Rider");
        string screen = MountOf("tab1", "Bob");
        Assert.Contains("server got: MSG_CharInfo_Request {\"char_id\":16793993216,", screen);
        Assert.Contains("window player_feijian_panel (CPlayerMountPanel)", screen);
        Assert.Contains(Mount + "Window/Label1: Cloud Horse", screen);
        Assert.Contains(Mount + "fuwen/fuwen1/p1/lv: Lv.3", screen);
        Assert.Contains(Mount + "fuwen/fuwen1/p1/it0/rla: Constitution +25", screen);
        Assert.Contains("tips_panel/Anchor/Window1/name: Wind Rune",
            JobRun.Do("click " + Mount + "fuwen/fuwen1/p1/it0/b1", "frames 5", "show"));
        GameUIManager.instance.CloseWindow("tips_panel");
        JobRun.Do("click player_background_panel/trAnchor/Btn0", "frames 2");

        screen = MountOf("tab0", "Ann");
        Assert.Contains("server got: MSG_CharInfo_Request {\"char_id\":16777216000,", screen);
        Assert.Contains("window player_feijian_panel (CPlayerMountPanel)", screen);
        Assert.Contains("This player has no mount out", Notices());
        JobRun.Do("click player_background_panel/trAnchor/Btn0", "frames 2");
        GameUIManager.instance.CloseWindow("friends_panel");
    }

    [Fact]
    public void GrowingTheFashionWeaponRollsAndSavesAndNothingRolledIsNotSaved()
    {
        const string Growth = "fashion_panel/Anchor/Window/potential/window/";
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fashion", "frames 5");
        string screen = JobRun.Do("click fashion_panel/rAnchor/Tab3", "frames 5", "show");
        Assert.Contains(Growth + "Phase/Phase: Stage one", screen);
        Assert.Contains(Growth + "Phase/Bar/Label: 20/100", screen);
        Assert.Contains(Growth + "DevelopAttr/Attr1/Bar/Label: 0.3% / 5%", screen);

        string refused = JobRun.Logged(() => JobRun.Do("click " + Growth + "Btn2", "frames 5"));
        Assert.DoesNotContain("MSG_PotentialReplace_Request", refused);
        Assert.Contains("Roll first: there is nothing to save", Notices());

        string rolled = JobRun.Logged(() => JobRun.Do("click " + Growth + "Btn1", "frames 10", "show"));
        Assert.Contains("server got: MSG_PotentialFeed_Request {}", rolled);
        Assert.Contains(Growth + "DevelopAttr/Attr1/AttrChange: +0.15%", rolled);
        string saved = JobRun.Logged(() => JobRun.Do("click " + Growth + "Btn2", "frames 10", "show"));
        Assert.Contains("server got: MSG_PotentialReplace_Request {}", saved);
        Assert.Contains(Growth + "Phase/Bar/Label: 35/100", saved);
        Assert.Contains(Growth + "DevelopAttr/Attr1/Bar/Label: 0.45% / 5%", saved);
        Assert.Contains("The growth is saved", Notices());
        JobRun.Do("click fashion_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void TheGrowthSettingsSendWhatARollGrowsAndNothingTickedIsRefused()
    {
        const string Settings = "fashion_growconfig_panel/Anchor/Window/";
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fashion", "frames 5", "click fashion_panel/rAnchor/Tab3", "frames 5");
        string screen = JobRun.Do("click fashion_panel/Anchor/Window/potential/window/Btn_Config", "frames 5", "show");
        Assert.Contains("window fashion_growconfig_panel (CFashionGrowPanel)", screen);
        Assert.Contains(Settings + "Tips1/Label: A roll grows the overall potential", screen);

        // the overall potential unticked, nothing else ticked: not sent, the settings stay open
        string refused = JobRun.Logged(() => JobRun.Do("click " + Settings + "Selecte/cb1", "frames 2", "click " + Settings + "Btn1", "frames 5", "show"));
        Assert.DoesNotContain("MSG_PotentialAttrState_Request", refused);
        Assert.Contains(Settings + "Tips2/Label: A roll grows the ticked attributes", refused);
        Assert.Contains("Tick at least one thing to grow", Notices());

        string sent = JobRun.Logged(() => JobRun.Do("click " + Settings + "Selecte/cb2", "frames 2", "click " + Settings + "Btn1", "frames 5", "show"));
        Assert.Contains("server got: MSG_PotentialAttrState_Request {\"attrstate_list\":{\"attrstate\":[{\"attr_type\":0,\"attr_mode\":0,\"attr_state\":0},{\"attr_type\":6,\"attr_mode\":1,\"attr_state\":1}]}}", sent);
        Assert.DoesNotContain("window fashion_growconfig_panel", sent);
        JobRun.Do("click fashion_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void TenRollsListTheRollsAndSaveTheBest()
    {
        const string Growth = "fashion_panel/Anchor/Window/potential/window/";
        const string Rolls = "fashion_growlist_panel/Anchor/Window/";
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fashion", "frames 5", "click fashion_panel/rAnchor/Tab3", "frames 5");
        string screen = JobRun.Logged(() => JobRun.Do("click " + Growth + "cb1", "click " + Growth + "Btn1", "frames 10", "show"));
        Assert.Contains("server got: MSG_PotentialTenFeed_Request {}", screen);
        Assert.Contains("window fashion_growlist_panel (CFashionGrowListPanel)", screen);
        Assert.Contains(Rolls + "SuccessResult/p0/l0: Total", screen);
        Assert.Contains(Rolls + "FaultResult/list/group0/num: Roll 2", screen);
        Assert.Contains(Rolls + "FaultResult/list/group1/num: Roll 1", screen);

        string saved = JobRun.Logged(() => JobRun.Do("click " + Rolls + "Btn2", "frames 10", "show"));
        Assert.Contains("server got: MSG_PotentialTenReplace_Request {}", saved);
        Assert.DoesNotContain("window fashion_growlist_panel", saved);
        Assert.Contains("The growth is saved", Notices());
        JobRun.Do("click fashion_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void AnotherPlayersCarvingShowsItsCarvedAttributesAndAnUncarvedOneChangesNothing()
    {
        const string Carve = "player_diaozhuo_panel/Anchor/Window/Carve/";
        JobRun.EnterWorld("rider", "Rider");
        string screen = MountOf("tab1", "Bob", "Tab5");
        Assert.Contains("server got: MSG_CharInfo_Request {\"char_id\":16793993216,", screen);
        Assert.Contains("window player_diaozhuo_panel (CPlayerGemPanel)", screen);
        Assert.Contains(Carve + "ListView/item(Clone)/l0: Physical attack:+25%", screen);
        Assert.Contains(Carve + "ListView/item(Clone)[2]/l0: Fire attack:+10%", screen);
        Assert.Contains(Carve + "ListView1/item(Clone)[1]/l0: Fire attack:220", screen);
        Assert.Contains(Carve + "p2/l3_value: +100", screen);

        // max HP, which Bob has not carved: the details stay on physical attack
        screen = JobRun.Do("click " + Carve + "ListView/item(Clone)[1]", "frames 5", "show");
        Assert.Contains(Carve + "p2/l2: Physical attack carving", screen);
        screen = JobRun.Do("click " + Carve + "ListView/item(Clone)[2]", "frames 5", "show");
        Assert.Contains(Carve + "p2/l2: Fire attack carving", screen);
        Assert.Contains(Carve + "p2/l3_value: +20", screen);
        JobRun.Do("click player_background_panel/trAnchor/Btn0", "frames 2");
        GameUIManager.instance.CloseWindow("friends_panel");
    }

    // A message of the game server, handed to the client's own dispatch as the server's frame.
    static void Comes(EDalrotecMessageId id, object message)
    {
        JobRun.ServerSends(id, message);
    }

    // The two Wolf Stars and the three Star Chip Pouches of stubs/GameServer/soul_stars.json in the
    // bag (cells 12, 13, 14) and the
    // mount's twelve chips, as the server sends them; the bag's cells of the Wolf Stars (the level 2
    // star first, as the bag sorts them).
    static string[] StarSoulsInTheBag()
    {
        PBMsgItemAddInform stars = new PBMsgItemAddInform { inv_type = 2 };
        stars.item_list.Add(new PBMsgInvSlot { slot = 12, sheet_id = 830001, quantity = 1 });
        stars.item_list.Add(new PBMsgInvSlot { slot = 13, sheet_id = 830002, quantity = 1 });
        stars.item_list.Add(new PBMsgInvSlot { slot = 14, sheet_id = 830010, quantity = 3 });
        Comes(EDalrotecMessageId.MSG_ItemAdd_Response, stars);
        PBMsgSoulStarInfo chips = new PBMsgSoulStarInfo();
        chips.soul_star_chip_list.Add(new PBMsgSoulStarChip { soul_direction = 3, left_num = 12, chip_sheet = 830009 });
        Comes(EDalrotecMessageId.MSG_SoulStarInfoNotice, new PBMsgSoulStarInfoNotice { soul_star_notice = chips });
        string bag = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag", "frames 5", "show");
        return bag.Split('\n').Where(l => l.TrimEnd().EndsWith("/l_name: Wolf Star"))
            .Select(l => l.Trim().Substring(0, l.Trim().IndexOf("/l_name"))).ToArray();
    }

    // the bag's star souls taken out again, the windows closed
    static void StarSoulsGone()
    {
        GameUIManager.instance.CloseWindow("xinghun_shengji_panel");
        GameUIManager.instance.CloseWindow("package_panel");
        PBMsgItemRemoveInform gone = new PBMsgItemRemoveInform { inv_type = 2, op_type = 6 };
        gone.item_list.Add(new PBMsgInvSlot { slot = 12 });
        gone.item_list.Add(new PBMsgInvSlot { slot = 13 });
        gone.item_list.Add(new PBMsgInvSlot { slot = 14 });
        Comes(EDalrotecMessageId.MSG_ItemRm_Response, gone);
    }

    const string Upgrade = "xinghun_shengji_panel/Anchor/Window/";

    [Fact]
    public void AStarSoulFromTheBagIsUpgradedWithTheMountsChipsAndTooFewChipsAreRefused()
    {
        JobRun.EnterWorld("rider", "Rider");
        string[] cells = StarSoulsInTheBag();
        Assert.Equal(2, cells.Length);

        // the level 2 star: 20 chips where the mount holds 12
        string screen = JobRun.Do("click " + cells[0] + "/b1", "frames 5", "click tips_panel/Anchor/Window0/list/btn0", "frames 5", "show");
        Assert.Contains("window xinghun_shengji_panel (CMountSoulStarUpgradePanel)", screen);
        Assert.Contains(Upgrade + "lv: 2级", screen);
        Assert.Contains(Upgrade + "cost/need: Needed: 20", screen);
        string refused = JobRun.Logged("click " + Upgrade + "btn_upgrade", "frames 10");
        Assert.Contains("server got: MSG_SoulStarLevelUp_Request {\"bag_type\":2,\"slot_id\":13,\"mount_slotid\":0,\"level_up\":3,\"cur_page\":0}", refused);
        Assert.Contains("Not enough star chips to upgrade the star soul", Notices());
        GameUIManager.instance.CloseWindow("xinghun_shengji_panel");

        // the level 1 star: 10 of the 12 chips make it level 2
        screen = JobRun.Do("click " + cells[1] + "/b1", "frames 5", "click tips_panel/Anchor/Window0/list/btn0", "frames 5", "show");
        Assert.Contains(Upgrade + "lv: 1级", screen);
        Assert.Contains(Upgrade + "cost/own: Held: 12", screen);
        Assert.Contains(Upgrade + "next/attr0/Num0: 60", screen);
        string upgraded = JobRun.Logged("click " + Upgrade + "btn_upgrade", "frames 10", "show");
        Assert.Contains("server got: MSG_SoulStarLevelUp_Request {\"bag_type\":2,\"slot_id\":12,\"mount_slotid\":0,\"level_up\":2,\"cur_page\":0}", upgraded);
        Assert.Contains(Upgrade + "lv: 2级", upgraded);
        Assert.Contains(Upgrade + "cost/own: Held: 2", upgraded);
        Assert.Contains(Upgrade + "next/attr0/Name: Top level", upgraded);
        StarSoulsGone();
    }

    [Fact]
    public void DecomposingAStarSoulGivesItsChipsBackAndCancellingSendsNothing()
    {
        JobRun.EnterWorld("rider", "Rider");
        string[] cells = StarSoulsInTheBag();
        string screen = JobRun.Do("click " + cells[0] + "/b1", "frames 5", "click tips_panel/Anchor/Window0/list/btn1", "frames 5", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Decompose it for 10 star chips?", screen);
        string cancelled = JobRun.Logged("click affirm_panel/Anchor/Window/b2", "frames 5");
        Assert.DoesNotContain("MSG_SoulStarDecomposeRequest", cancelled);

        JobRun.Do("click " + cells[0] + "/b1", "frames 5", "click tips_panel/Anchor/Window0/list/btn1", "frames 5");
        string decomposed = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_SoulStarDecomposeRequest {\"mount_slotid\":0,\"bag_slot_id\":[13],\"inv_type\":2}", decomposed);
        string[] left = decomposed.Split('\n').Where(l => l.TrimEnd().EndsWith("/l_name: Wolf Star"))
            .Select(l => l.Trim().Substring(0, l.Trim().IndexOf("/l_name"))).ToArray();
        Assert.Single(left);
        screen = JobRun.Do("click " + left[0] + "/b1", "frames 5", "click tips_panel/Anchor/Window0/list/btn0", "frames 5", "show");
        Assert.Contains(Upgrade + "lv: 1级", screen);
        Assert.Contains(Upgrade + "cost/own: Held: 22", screen);
        StarSoulsGone();
    }

    [Fact]
    public void OpeningOneOfThreeStarChipPouchesAddsItsChips()
    {
        JobRun.EnterWorld("rider", "Rider");
        StarSoulsInTheBag();
        string bag = JobRun.Do("show");
        string line = bag.Split('\n').First(l => l.TrimEnd().EndsWith("/l_name: Star Chip Pouch")).Trim();
        string pouch = line.Substring(0, line.IndexOf("/l_name"));
        Assert.Contains(pouch + "/l_num: ×3", bag);

        string screen = JobRun.Do("click " + pouch + "/b1", "frames 5", "click tips_panel/Anchor/Window0/list/btn0", "frames 5", "show");
        Assert.Contains("window input_num_panel (ConsignNBInputPanel)", screen);
        string opened = JobRun.Logged("click input_num_panel/Anchor/Window/b_ok", "frames 10", "show");
        Assert.Contains("server got: MSG_SoulStarGiftDecomposeRequest {\"inv_type\":2,\"bag_slot_id\":14,\"mount_id\":0,\"item_num\":1}", opened);
        line = opened.Split('\n').First(l => l.TrimEnd().EndsWith("/l_name: Star Chip Pouch")).Trim();
        Assert.Contains(line.Substring(0, line.IndexOf("/l_name")) + "/l_num: ×2", opened);

        // the chips the level 1 star's upgrade counts on: 12 and the pouch's 5
        string[] left = opened.Split('\n').Where(l => l.TrimEnd().EndsWith("/l_name: Wolf Star"))
            .Select(l => l.Trim().Substring(0, l.Trim().IndexOf("/l_name"))).ToArray();
        screen = JobRun.Do("click " + left[1] + "/b1", "frames 5", "click tips_panel/Anchor/Window0/list/btn0", "frames 5", "show");
        Assert.Contains(Upgrade + "lv: 1级", screen);
        Assert.Contains(Upgrade + "cost/own: Held: 17", screen);
        StarSoulsGone();
    }

    const string Runes = "mount_runes_panel/";

    // the path of the Wind Rune's row in the list at list (rows are item(Clone) or, reused, cache)
    static string RuneRow(string screen, string list)
    {
        return JobRun.Row(screen, list, "/it/l_name: Wind Rune");
    }

    [Fact]
    public void TheMountsRunesShowItsSlotsAndADrawGivesARuneAndTenDrawsAreRefused()
    {
        JobRun.EnterWorld("rider", "Rider");
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mountrune", "frames 5", "show");
        Assert.Contains("window mount_runes_panel (CMountRunesPanel)", screen);
        Assert.Contains(Runes + "fuwen1/p1/it0/it/l_name: Wind Rune", screen);
        Assert.Contains(Runes + "fuwen1/p1/lv: Lv.3", screen);

        screen = JobRun.Do("click " + Runes + "fuwen1/p2/fuwenPack/b_huoqu", "frames 5", "show");
        Assert.NotNull(RuneRow(screen, Runes + "fuwen2/list/ListView/"));
        string drawn = JobRun.Logged("click " + Runes + "fuwen2/p3/b_one", "frames 60");
        Assert.Contains("server got: MSG_RuneLottery_Request {\"is_ten\":false}", drawn);
        Assert.Contains("Rune drawn in [S=SClassGreen]the green draw[/S]: [S=SClassWhite]Wind Rune[/S]", Notices());

        string refused = JobRun.Logged("click " + Runes + "fuwen2/p3/b_ten", "frames 60");
        Assert.Contains("server got: MSG_RuneLottery_Request {\"is_ten\":true}", refused);
        Assert.Contains("Not enough spirit to draw the runes", Notices());
        screen = JobRun.Do("click " + Runes + "fuwen2/p4/Pack/b_getrune", "frames 5", "show");
        Assert.NotNull(RuneRow(screen, Runes + "fuwen1/inlay_list/ListView/"));
        GameUIManager.instance.CloseWindow("mount_runes_panel");
    }

    const string RuneUp = "feijian_fuwen_level_panel/Anchor/";

    [Fact]
    public void ARuneOfTheMountIsFedTheBagsRunesAndNothingChosenIsRefused()
    {
        JobRun.EnterWorld("rider", "Rider");
        PBMsgItemAddInform drawn = new PBMsgItemAddInform { inv_type = (int)INVENTORY.TInventory.enRune };
        drawn.item_list.Add(new PBMsgInvSlot { slot = 0, sheet_id = 820003, quantity = 1 });
        Comes(EDalrotecMessageId.MSG_ItemAdd_Response, drawn);
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mountrune", "frames 5",
            "click " + Runes + "fuwen1/p1/it0", "frames 5", "show");
        Assert.Contains("window rune_tips_panel (RuneTipsExPanel)", screen);
        Assert.Contains("rune_tips_panel/Anchor/Window1/name: Wind Rune", screen);
        Assert.Contains("rune_tips_panel/Anchor/Window0/list/btn0/Label: Level up", screen);

        // the bag's rune is ticked to feed it: the server says what it costs
        string opened = JobRun.Logged("click rune_tips_panel/Anchor/Window0/list/btn0", "frames 10", "show");
        Assert.Contains("window feijian_fuwen_level_panel (CMountRunesUpgradePanel)", opened);
        Assert.Contains("server got: MSG_RuneLvUpQueryRequest {\"mount_slotid\":0,\"rune_index\":0,\"bag_type\":21,\"designer_index\":[0]}", opened);
        string row = RuneRow(opened, RuneUp + "p2/list/ListView/");
        Assert.NotNull(row);
        Assert.Contains(RuneUp + "cost/l1: 20", opened);

        // untick it: nothing to feed
        string refused = JobRun.Logged("click " + row, "frames 5", "click " + RuneUp + "p2/Btn0", "frames 10");
        Assert.DoesNotContain("MSG_RuneLevelUp_Request", refused);
        Assert.Contains("Choose the runes to feed it first", Notices());

        string fed = JobRun.Logged("click " + row, "frames 5", "click " + RuneUp + "p2/Btn0", "frames 10", "show");
        Assert.Contains("server got: MSG_RuneLevelUp_Request {\"mount_slotid\":0,\"bag_type\":21,\"rune_index\":0,\"designer_index\":[0]}", fed);
        Assert.Contains("The rune took the runes fed to it", Notices());
        Assert.Null(RuneRow(fed, RuneUp + "p2/list/ListView/"));
        GameUIManager.instance.CloseWindow("feijian_fuwen_level_panel");
        GameUIManager.instance.CloseWindow("mount_runes_panel");
    }

    const string Exchange = "xinghun_zhuanhuan_panel/Anchor/Window/";

    [Fact]
    public void StarChipsAreExchangedAtTheRateAndMoreThanHeldIsRefused()
    {
        JobRun.EnterWorld("rider", "Rider");
        PBMsgSoulStarInfo chips = new PBMsgSoulStarInfo();
        chips.soul_star_chip_list.Add(new PBMsgSoulStarChip { soul_direction = 3, left_num = 12, chip_sheet = 830009 });
        chips.soul_star_chip_list.Add(new PBMsgSoulStarChip { soul_direction = 2, left_num = 0, chip_sheet = 830011 });
        Comes(EDalrotecMessageId.MSG_SoulStarInfoNotice, new PBMsgSoulStarInfoNotice { soul_star_notice = chips });
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mountstar", "frames 5", "show");
        Assert.Contains("window mount_star_panel (CMountStarPanel)", screen);
        Assert.Contains("mount_star_panel/LeftWindow/suipian/dong_value: 12", screen);

        screen = JobRun.Do("click mount_star_panel/LeftWindow/Btn0", "frames 5", "show");
        Assert.Contains(Exchange + "cur/name: East Star Chip", screen);
        Assert.Contains(Exchange + "next/name: West Star Chip", screen);
        Assert.Contains(Exchange + "rate: 5 chips make one", screen);

        // three West chips would take fifteen East chips of the twelve
        string refused = JobRun.Logged("type " + Exchange + "num/Input 3", "click " + Exchange + "btn_ok", "frames 5", "show");
        Assert.Contains(Exchange + "cur/count: Held: 12 (-15)", refused);
        Assert.DoesNotContain("MSG_SoulStarTranfromRequest", refused);
        Assert.Contains("Not enough star chips to exchange", Notices());

        string made = JobRun.Logged("click " + Exchange + "num/reduce", "click " + Exchange + "num/reduce", "click " + Exchange + "btn_ok", "frames 10", "show");
        Assert.Contains("server got: MSG_SoulStarTranfromRequest {\"from_soul_star_type\":3,\"to_soul_star_type\":2,\"transform_num\":5,\"mount_slotid\":0}", made);
        Assert.Contains(Exchange + "next/count: Held: 1 (+1)", made);
        Assert.Contains("mount_star_panel/LeftWindow/suipian/xi_value: 1", made);
        GameUIManager.instance.CloseWindow("xinghun_zhuanhuan_panel");
        GameUIManager.instance.CloseWindow("mount_star_panel");
    }

    // A drawn rune put into the mount and taken out again through its tip (bag_use.xml's mount rune
    // place: RuneEquip, RuneEquipOff): it goes into the first free slot and the rune bag's count
    // follows; with both open slots set, the next rune goes to the slot that is not open and the
    // server refuses; the set rune taken out is back in the rune bag.
    [Fact]
    public void ARuneGoesIntoTheMountAndOutAgainAndAShutSlotIsRefused()
    {
        JobRun.EnterWorld("rider", "Rider");
        PBMsgItemAddInform drawn = new PBMsgItemAddInform { inv_type = (int)INVENTORY.TInventory.enRune };
        drawn.item_list.Add(new PBMsgInvSlot { slot = 0, sheet_id = 820003, quantity = 1 });
        Comes(EDalrotecMessageId.MSG_ItemAdd_Response, drawn);
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mountrune", "frames 5", "show");
        Assert.Contains(Runes + "fuwen1/p2/fuwenPack/count: 1/40", screen);
        JobRun.Do("click " + RuneRow(screen, Runes + "fuwen1/inlay_list/ListView/"), "frames 5");
        string put = JobRun.Logged("click rune_tips_panel/Anchor/Window0/list/btn1", "frames 10", "show");
        Assert.Contains("server got: MSG_RuneMountRequest {\"bag_slot\":0,\"mount_slotid\":0,\"rune_slot\":1}", put);
        Assert.Contains(Runes + "fuwen1/p1/it1/it/l_name: Wind Rune", put);
        Assert.Contains(Runes + "fuwen1/p2/fuwenPack/count: 0/40", put);

        Comes(EDalrotecMessageId.MSG_ItemAdd_Response, drawn);
        screen = JobRun.Do("frames 5", "show");
        JobRun.Do("click " + RuneRow(screen, Runes + "fuwen1/inlay_list/ListView/"), "frames 5");
        string refused = JobRun.Logged("click rune_tips_panel/Anchor/Window0/list/btn1", "frames 10");
        Assert.Contains("\"rune_slot\":2}", refused);
        Assert.Contains("The rune slot is not open", Notices());

        JobRun.Do("click " + Runes + "fuwen1/p1/it1", "frames 5");
        string taken = JobRun.Logged("click rune_tips_panel/Anchor/Window0/list/btn2", "frames 10", "show");
        Assert.Contains("server got: MSG_RuneUnMountRequest {\"mount_slotid\":0,\"rune_slotid\":1}", taken);
        Assert.DoesNotContain(Runes + "fuwen1/p1/it1/it/l_name", taken);
        Assert.Contains(Runes + "fuwen1/p2/fuwenPack/count: 2/40", taken);
        PBMsgItemRemoveInform gone = new PBMsgItemRemoveInform { inv_type = (int)INVENTORY.TInventory.enRune, op_type = 6 };
        gone.item_list.Add(new PBMsgInvSlot { slot = 0 });
        gone.item_list.Add(new PBMsgInvSlot { slot = 1 });
        Comes(EDalrotecMessageId.MSG_ItemRm_Response, gone);
        GameUIManager.instance.CloseWindow("mount_runes_panel");
    }

    const string Page = "mount_star_panel/RightWindow/sv/ExUIGrid/it0/";

    // The star page of the soul star sheet: its two open East slots and a shut
    // one (the mount's star info opens slots 0 and 1). The shut slot gives the code's message; an
    // open one offers the star soul bag's East stars and sets the one chosen; the set star's window
    // takes it off again.
    [Fact]
    public void AStarSoulIsSetOnThePageAndTakenOffAndAShutSlotSaysSo()
    {
        JobRun.EnterWorld("rider", "Rider");
        PBMsgItemAddInform stars = new PBMsgItemAddInform { inv_type = (int)INVENTORY.TInventory.enInvSoulStarBag };
        stars.item_list.Add(new PBMsgInvSlot { slot = 0, sheet_id = 830001, quantity = 1 });
        Comes(EDalrotecMessageId.MSG_ItemAdd_Response, stars);
        PBMsgSoulStarInfo info = new PBMsgSoulStarInfo();
        info.soul_star_chip_list.Add(new PBMsgSoulStarChip { soul_direction = 3, left_num = 12, chip_sheet = 830009 });
        info.soul_star_page.Add(new PBMsgSoulStarItem { page_num = 0, slot_index = 0, group_id = 1 });
        info.soul_star_page.Add(new PBMsgSoulStarItem { page_num = 0, slot_index = 1, group_id = 1 });
        Comes(EDalrotecMessageId.MSG_SoulStarInfoNotice, new PBMsgSoulStarInfoNotice { soul_star_notice = info });
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mountstar", "frames 5", "show");
        Assert.Contains(Page + "star0/l: 东", screen);
        Assert.DoesNotContain(Page + "star2/l", screen);

        JobRun.Do("click " + Page + "star2", "frames 5");
        Assert.Contains("This star slot is not open yet", Notices());

        screen = JobRun.Do("click " + Page + "star0", "frames 5", "show");
        Assert.Contains("skill_select_panel/Anchor/window/listview/ListView/item(Clone)/l_name: Wolf Star", screen);
        string set = JobRun.Logged("click skill_select_panel/Anchor/window/listview/ListView/item(Clone)", "frames 10", "show");
        Assert.Contains("server got: MSG_SoulStarMountRequest {\"cur_page\":0,\"slot_id\":0,\"bag_slot_id\":0,\"mount_id\":0}", set);
        Assert.Contains(Page + "star0/l1: 东星魂 1级", set);

        JobRun.Do("click " + Page + "star0", "frames 5");
        string off = JobRun.Logged("click xinghun_shengji_panel/Anchor/Window/btn_unequip", "frames 10", "show");
        Assert.Contains("server got: MSG_SoulStarUnMountRequest {\"cur_page\":0,\"slot_id\":0,\"mount_id\":0}", off);
        Assert.Contains(Page + "star0/l: 东", off);
        PBMsgItemRemoveInform gone = new PBMsgItemRemoveInform { inv_type = (int)INVENTORY.TInventory.enInvSoulStarBag, op_type = 6 };
        gone.item_list.Add(new PBMsgInvSlot { slot = 0 });
        Comes(EDalrotecMessageId.MSG_ItemRm_Response, gone);
        GameUIManager.instance.CloseWindow("skill_select_panel");
        GameUIManager.instance.CloseWindow("mount_star_panel");
    }

    // A pet's equipment suit (b_gongming of the pets window's equipment tab; the suit sheet
    // equip_suit.equip_whole_suit): the fox sent to battle has reached the
    // first tier with its collar, the two-star tier next; Puff, neither in battle nor guarding, has
    // none (the code's message).
    [Fact]
    public void APetsEquipmentSuitShowsItsTiersAndAPetOutOfBattleHasNone()
    {
        const string Equip = "pet_equip_panel/Anchor/Window/Equip/";
        const string Suit = "equip_suitsx_panel/Anchor/Window/";
        JobRun.EnterWorld("rider", "Rider");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/pet", "frames 5");
        string sent = JobRun.Logged("click pet_train_panel/Anchor/zizhi/P1/btn0", "frames 10");
        Assert.Contains("server got: MSG_PetAcitve_Request {\"entity_id\":9001", sent);
        string screen = JobRun.Do("click pet_background_panel/rAnchor/Tab6", "frames 10", "click " + Equip + "b_gongming", "frames 5", "show");
        Assert.Contains(Equip + "show/name: 灵狐", screen);
        Assert.Contains(Suit + "p1/L0: 灵兽套装", screen);
        Assert.Contains(Suit + "p1/l0: 1/1 件 1 阶装备", screen);
        Assert.Contains(Suit + "p1/l1: 20", screen);
        Assert.Contains(Suit + "p2/L0: 灵兽套装·二星", screen);
        Assert.Contains(Suit + "p2/l0: 0/1 件 1 阶装备", screen);

        screen = JobRun.Do("click " + Suit + "guanbi", "click " + Equip + "b_changepet", "frames 5", "show");
        JobRun.Do("click " + JobRun.Row(screen, "skill_select_panel/", "/l_name: Puff"), "frames 10", "click " + Equip + "b_gongming", "frames 5");
        Assert.Contains("This pet has no equipment suit", Notices());
        Assert.False(GameUIManager.instance.IsPanelVisible("equip_suitsx_panel"));
        JobRun.Do("click pet_background_panel/rAnchor/Tab0", "frames 5", "click pet_train_panel/Anchor/zizhi/P1/btn0", "frames 10");
        GameUIManager.instance.CloseWindow("pet_background_panel");
    }
}
