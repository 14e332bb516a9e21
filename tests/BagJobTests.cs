// The bag, items, warehouse and store jobs, driven as the program drives them: windows opened where
// the code opens them, buttons pressed through NGUI's OnClick, the server's answers handed to the
// client's own dispatch (NetManager.Dispatch -> T3MsgHandle -> manager -> window).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using FenteDex;
using INVENTORY;
using T3Network;
using T3Sheets;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using ZentaRix;

public class BagJobTests : IDisposable
{
    readonly ITestOutputHelper mOut;

    // ---- the program as run/ runs it: the stand-ins started, the client logged in and in the world
    // (JobRun.EnterWorld), the game server stand-in's shipped rules giving the player and the bag; commands typed as run/ reads them, the server's log read back.

    static StringWriter sLog;

    public BagJobTests(ITestOutputHelper output)
    {
        mOut = output;
        sLog = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(sLog));
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin)
            Dispose();
        // the return to the login state finishes over some frames (its events wait a frame)
        JobRun.Do("frames 10");
        JobRun.EnterWorld("bella", "Bella");
        Assert.Equal(GameStateType.EMainGame, GameStateManager.GetInstance().GetCurrentStateType());
    }

    // Back to the login screen, so the next test enters the world anew (its bag as the server gives it).
    public void Dispose()
    {
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 30);
        JobRun.Do("frames 1");
    }

    static string Log()
    {
        lock (sLog) return sLog.ToString();
    }

    // The fields of the last request of that name the game server stand-in got (its log line).
    static string Got(string name)
    {
        string prefix = "server got: " + name + " ";
        for (int i = 0; i < 100; i++)
        {
            string log = Log();
            int at = log.LastIndexOf(prefix, StringComparison.Ordinal);
            if (at >= 0)
            {
                int end = log.IndexOf('\n', at);
                return log.Substring(at + prefix.Length, (end < 0 ? log.Length : end) - at - prefix.Length).Trim();
            }
            Frames(1);
        }
        Assert.Fail("the game server got no " + name);
        return null;
    }

    static string Do(string command)
    {
        string said = Host.Execute(command);
        Frames(3);
        return said;
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            EngineLoop.RunFrame();
            System.Threading.Thread.Sleep(5);   // the program's clock moves between frames
        }
    }

    // What `show` prints of that window: its lines, from the window's line to the next window.
    static string Show(string window)
    {
        string all = Host.Execute("show");
        int at = all.IndexOf("window " + window + " ", StringComparison.Ordinal);
        if (at < 0) return "";
        int end = all.IndexOf("\nwindow ", at + 1, StringComparison.Ordinal);
        int ents = all.IndexOf("\nentit", at + 1, StringComparison.Ordinal);
        if (end < 0 || (ents >= 0 && ents < end)) end = ents;
        return end < 0 ? all.Substring(at) : all.Substring(at, end - at);
    }

    // The window as `show` prints it once it holds the text (the server's answer has come), or
    // after a few seconds of frames.
    static string ShowWhen(string window, string text)
    {
        string shown = Show(window);
        for (int i = 0; i < 100 && !shown.Contains(text); i++)
        {
            Frames(3);
            shown = Show(window);
        }
        return shown;
    }

    // The bag's cell (its path, for a click) that `show` lists with this item's name.
    static string BagCell(string itemName)
    {
        foreach (string line in Show("package_panel").Split('\n'))
            if (line.Trim().EndsWith("/l_name: " + itemName))
                return line.Trim().Substring(0, line.Trim().IndexOf("/l_name")) + "/b1";
        Assert.Fail("the bag shows no " + itemName);
        return null;
    }

    // the main menu's bag entry (menu.xml's id 1, Window.Bag)
    static void OpenBag()
    {
        Assert.StartsWith("clicked", Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag"));
    }

    [Fact]
    public void BagShowsTheItemsTheServerGave()
    {
        OpenBag();
        string bag = Show("package_panel");
        mOut.WriteLine(bag);
        // filled/open cells, each item's name and count
        Assert.Contains("Pack/l2: 8/20", bag);   // with chat.json's horns (cell 10), the chest (cell 11)
        Assert.Contains("/l_name: 青锋剑", bag);
        Assert.Contains("/l_num: ×5", bag);
    }

    [Fact]
    public void ItemTipShowsTheItemAndTheButtonsOfItsPlace()
    {
        OpenBag();
        mOut.WriteLine(Do("click " + BagCell("真气")));
        string tip = Show("tips_panel");
        mOut.WriteLine(tip);
        Assert.Contains("Window1/name: 真气", tip);
        Assert.Contains("btn0/Label: Use", tip);
        Do("click " + BagCell("青锋剑"));
        tip = Show("tips_panel");
        mOut.WriteLine(tip);
        Assert.Contains("Window2/name: 青锋剑", tip);
        Assert.Contains("btn0/Label: Equip", tip);
    }

    [Fact]
    public void ARunesTipShowsTheExperienceItsSlotHolds()
    {
        PBMsgItemAddInform added = new PBMsgItemAddInform { inv_type = 2 };
        added.item_list.Add(new PBMsgInvSlot { slot = 15, sheet_id = 820003, quantity = 1, rune_exp = 7 });
        JobRun.ServerSends(EDalrotecMessageId.MSG_ItemAdd_Response, added);
        OpenBag();
        Do("click " + BagCell("Wind Rune"));
        string tip = Show("tips_panel");
        mOut.WriteLine(tip);
        Assert.Contains("Rune exp: 7", tip);   // the slot's rune_exp, not the sheet's
    }

    [Fact]
    public void UsingAnItemSendsTheUseAndTheServersAnswerChangesTheBag()
    {
        OpenBag();
        string cell = BagCell("青锋剑").Replace("/b1", "");
        // the single 真气 (slot 2): its use needs no count
        foreach (string line in Show("package_panel").Split('\n'))
            if (line.Contains("/l_name: 真气") && !Show("package_panel").Contains(line.Trim().Substring(0, line.Trim().IndexOf("/l_name")) + "/l_num"))
                cell = line.Trim().Substring(0, line.Trim().IndexOf("/l_name"));
        Do("click " + cell + "/b1");
        mOut.WriteLine(Do("click tips_panel/Anchor/Window0/list/btn0"));          // Use
        Assert.Equal("{\"slot\":2,\"count\":1,\"use_param\":\"\"}", Got("MSG_ItemUse_Request"));
        // the server's answer takes it out of its cell
        string bag = ShowWhen("package_panel", "Pack/l2: 7/20");
        mOut.WriteLine(bag);
        Assert.Contains("Pack/l2: 7/20", bag);

        // the use prompt an event link opens for an item (GEUIOPEN: the window, the item's sheet id)
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIOPEN, "use_item_panel", "100001");
        Frames(3);
        string prompt = Show("use_item_panel");
        mOut.WriteLine(prompt);
        Assert.Contains("Window/$l1: 青锋剑", prompt);
        Do("click use_item_panel/Anchor/Window/btn1");
        Assert.Equal("{\"slot\":0,\"count\":1,\"use_param\":\"\"}", Got("MSG_ItemUse_Request"));
    }

    [Fact]
    public void SortingTheBagSendsTheTidyAndShowsTheBagTheServerSends()
    {
        OpenBag();
        mOut.WriteLine(Do("click package_panel/Anchor/Window/Pack/b_sort"));
        Assert.Equal("{\"inventory\":3,\"inventory_again\":3}", Got("ITEM:TIDY"));
        string bag = ShowWhen("package_panel", "Pack/l2: 2/20");
        mOut.WriteLine(bag);
        Assert.Contains("Pack/l2: 2/20", bag);
        Assert.Contains("/l_num: ×6", bag);
    }

    // The path of the row of a list that `show` lists with this text (rows of one template are
    // told apart by [k]).
    static string Row(string window, string listPath, params string[] texts)
    {
        string prefix = window + "/" + listPath + "/";
        string[] lines = Show(window).Split('\n');
        foreach (string line in lines)
        {
            string l = line.Trim();
            if (!l.StartsWith(prefix))
                continue;
            string row = prefix + l.Substring(prefix.Length).Split('/')[0];
            if (Array.TrueForAll(texts, t => Array.Exists(lines, x => x.Trim().StartsWith(row + "/") && x.Trim().EndsWith(": " + t))))
                return row;
        }
        Assert.Fail(window + " shows no row with " + string.Join(", ", texts));
        return null;
    }

    // The screen, and the notices the client has queued for its notice window (MsgPanel, which
    // takes them once the main interface is up).
    static string Notices()
    {
        StringBuilder sb = new StringBuilder(Host.Execute("show"));
        System.Collections.IList queued = (System.Collections.IList)typeof(MsgPanelManager).GetField("mMsgs",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Singleton<MsgPanelManager>.GetInstance());
        foreach (object msg in queued)
            sb.Append("\nnotice: ").Append(msg.GetType().GetField("mText").GetValue(msg));
        return sb.ToString();
    }

    // The quest log's quest "The Elder's Wares" (the bag rules give it), its track button walking
    // the user to Elder Wu; there his talk lists the functions the server gave for him.
    static string TalkToElderWu()
    {
        Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mission");
        Do("click task_panel/rAnchor/Tab0");
        Do("click " + Row("task_panel", "cAnchor/List/sv/ListView/items", "The Elder's Wares"));
        Assert.Contains("P0/Btn0/Label: Track", ShowWhen("task_panel", "P0/Btn0/Label: Track"));
        Do("click task_panel/cAnchor/P0/Btn0");
        for (int i = 0; i < 60 && !GameUIManager.instance.IsPanelVisible("talk_panel"); i++)
            JobRun.Do("frames 10");                                           // the walk, at the program's pace
        return ShowWhen("talk_panel", "/Label: Warehouse");
    }

    // The talk's function button (its path, as `show` names it) with that text, clicked.
    static void ClickFunction(string talk, string text)
    {
        foreach (string line in talk.Split('\n'))
            if (line.Trim().StartsWith("talk_panel/Anchor_BottomRight/Window/Btn") && line.Trim().EndsWith("/Label: " + text))
            {
                Assert.StartsWith("clicked", Do("click " + line.Trim().Substring(0, line.Trim().IndexOf("/Label: "))));
                return;
            }
        Assert.Fail("the talk offers no " + text + ":\n" + talk);
    }

    // Elder Wu's store function (MenuShop: store type 1, tab 0, his dataset 77)
    static void OpenStore()
    {
        ClickFunction(TalkToElderWu(), "Store");
    }

    [Fact]
    public void BuyingFromAStoreSendsThePurchaseAndTheBagGetsTheItem()
    {
        OpenStore();
        Assert.Equal("{\"shop_id\":101}", Got("MSG_ShopInfo_Request"));
        string store = ShowWhen("store_panel", "真气");
        mOut.WriteLine(store);
        Assert.Contains("Tab0/Label: 杂货", store);
        Assert.Contains("/it/l_name: 真气", store);

        Do("click " + Row("store_panel", "Anchor/Window/ListView/items", "真气") + "/b_buy_M");
        mOut.WriteLine(Show("buy_panel"));
        mOut.WriteLine(Do("click buy_panel/Anchor/Window/lv1/b1"));
        string buy = Got("MSG_ShopGoodsBuy_Request");
        Assert.Contains("\"goods_id\":700001008", buy);
        Assert.Contains("\"goods_count\":1", buy);
        Assert.Contains("\"npc_id\":77", buy);
        OpenBag();
        string bag = ShowWhen("package_panel", "Pack/l2: 9/20");
        mOut.WriteLine(bag);
        Assert.Contains("Pack/l2: 9/20", bag);
    }

    [Fact]
    public void BuyingWhatCostsMoreThanTheMoneyShowsTheCodesMessageAndSendsNothing()
    {
        OpenStore();
        ShowWhen("store_panel", "青锋剑");
        Do("click " + Row("store_panel", "Anchor/Window/ListView/items", "青锋剑") + "/b_buy_M");
        mOut.WriteLine(Do("click buy_panel/Anchor/Window/lv1/b1"));
        Frames(10);
        string all = Notices();
        mOut.WriteLine(all);
        Assert.Contains("银两不足", all);
        Assert.DoesNotContain("server got: MSG_ShopGoodsBuy_Request", Log());
    }

    [Fact]
    public void SellingAnItemEmptiesItsCell()
    {
        OpenBag();
        Do("click " + BagCell("青锋剑"));
        mOut.WriteLine(Do("click tips_panel/Anchor/Window0/list/btn1"));          // Sell
        Assert.Equal("{\"slot_list\":[{\"inv_type\":2,\"slot\":0,\"count\":1}]}", Got("MSG_ItemSell_Request"));
        string bag = ShowWhen("package_panel", "Pack/l2: 7/20");
        mOut.WriteLine(bag);
        Assert.DoesNotContain("青锋剑", bag);
    }

    // A row's click, then frames until its tip (shown a quarter second after a single click) is up.
    static string ClickForTip(string path)
    {
        Do("click " + path);
        return ShowWhen("tips_panel", "btn0/Label");
    }

    [Fact]
    public void ItemsMoveToTheWarehouseAndBack()
    {
        // Elder Wu's warehouse function: its event link raises GEUIOPEN with the window's name
        ClickFunction(TalkToElderWu(), "Warehouse");
        string wh = ShowWhen("warehouse_panel", "Pack1/l1: 1/20");
        mOut.WriteLine(wh);
        Assert.Contains("Pack/l2: 8/20", wh);
        Assert.Contains("Pack1/l1: 1/20", wh);

        // the bag's 真气 ×5: its tip offers to store it
        string bagRow = Row("warehouse_panel", "Anchor/Window/Pack/list/ListView/items", "真气", "×5");
        mOut.WriteLine(ClickForTip(bagRow + "/b1"));
        Do("click tips_panel/Anchor/Window0/list/btn0");                       // GoToWare
        Assert.Equal("{\"bag_slot\":1,\"rep_cell\":4}", Got("MSG_Rep_RecvFromBag_Request"));
        wh = ShowWhen("warehouse_panel", "Pack1/l1: 2/20");
        mOut.WriteLine(wh);
        Assert.Contains("Pack/l2: 7/20", wh);
        Assert.Contains("Pack1/l1: 2/20", wh);

        // the chest's sword back to the bag
        mOut.WriteLine(ClickForTip(Row("warehouse_panel", "Anchor/Window/Pack1/list1/ListView/items", "青锋剑") + "/b1"));
        Do("click tips_panel/Anchor/Window0/list/btn0");                       // GoToBag
        Assert.Equal("{\"cell\":4,\"slot\":0}", Got("MSG_Rep_MoveToBag_Request"));
        wh = ShowWhen("warehouse_panel", "Pack1/l1: 1/20");
        mOut.WriteLine(wh);
        Assert.Contains("Pack/l2: 8/20", wh);
        Assert.Contains("Pack1/l1: 1/20", wh);

        // the change-chest window lists the chest the server gave
        Do("click warehouse_panel/Anchor/Window/Pack1/B_change");
        string change = Show("change_wh_panel");
        mOut.WriteLine(change);
        Assert.Contains("/name: ", change);
    }

    [Fact]
    public void OpeningAGiftBoxOffersItsGiftsAndSendsTheChosenOne()
    {
        OpenBag();
        Do("click " + BagCell("新手礼盒"));
        Do("click tips_panel/Anchor/Window0/list/btn0");                       // Use
        string gifts = ShowWhen("gift_select_panel", "青锋剑");
        mOut.WriteLine(gifts);
        Assert.Contains("/it/l_name: 青锋剑", gifts);
        Assert.Contains("/it/l_name: 真气", gifts);

        // the second gift (ten 真气) chosen, taken, confirmed
        Do("click " + Row("gift_select_panel", "Anchor/Window/ListView/items", "真气") + "/it/b1");
        Do("click gift_select_panel/Anchor/Window/b_lingqu");
        mOut.WriteLine(Show("affirm_panel"));
        Do("click affirm_panel/Anchor/Window/b1");
        Assert.Equal("{\"slot\":5,\"count\":1,\"use_param\":\"700001008.sitem\"}", Got("MSG_ItemUse_Request"));
        Assert.DoesNotContain("新手礼盒", ShowWhen("package_panel", "Pack/l2: 7/20"));
    }

    [Fact]
    public void OpeningATreasureChestPreviewsItsItemsAndListsWhatTheServerGave()
    {
        OpenBag();
        // the tip of a gift (item type Gift, bag_use.xml): Preview lists the gifts_item config's items
        ClickForTip(BagCell("百宝箱"));
        Do("click tips_panel/Anchor/Window0/list/btn1");                       // Preview
        string preview = Show("skill_select_panel");
        mOut.WriteLine(preview);
        Assert.Contains("window/Label: What the gift holds", preview);
        Assert.Contains("item(Clone)/l_name: 玄铁", preview);
        Assert.Contains("item(Clone)[1]/it/l_num: ×10", preview);
        Do("click skill_select_panel/Anchor/window/btn0");

        // used: the server's open-gift notice names what came into the bag
        ClickForTip(BagCell("百宝箱"));
        Do("click tips_panel/Anchor/Window0/list/btn0");                       // Use
        Assert.Equal("{\"slot\":11,\"count\":1,\"use_param\":\"\"}", Got("MSG_ItemUse_Request"));
        ShowWhen("skill_select_panel", "The gift gave");
        string gave = ShowWhen("skill_select_panel", "item(Clone)[1]/l_name: 真气");   // its rows come frames later
        mOut.WriteLine(gave);
        Assert.Contains("window/Label: The gift gave", gave);
        Assert.Contains("item(Clone)/it/l_num: ×2", gave);
        Assert.Contains("item(Clone)[1]/l_name: 真气", gave);
        Assert.DoesNotContain("百宝箱", ShowWhen("package_panel", "Pack/l2: 9/20"));
        Do("click skill_select_panel/Anchor/window/btn0");
    }

    // The lottery the bag rules open at the connection (EVENTS:OPENED_EVENTS: a CLotteryAct) is a tab
    // of the recharge window, shown first; its page (CLotteryPanel) shows what may be won.
    [Fact]
    public void ALotteryDrawShowsWhatItBroughtAndTenDrawsWithoutTheYuanbaoAskToRecharge()
    {
        const string Left = "top_up_panel/Anchor/Window/tenreward/left/";
        Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/recharge");
        string page = ShowWhen("top_up_panel", "Free this time");
        mOut.WriteLine(page);
        Assert.Contains("mission/item0/rl1: Lucky draw", page);
        Assert.Contains(Left + "it0/l_name: 青锋剑", page);
        Assert.Contains(Left + "l4: Free draws: 1/1", page);
        Assert.Contains("tenreward/right/list0/ListView/cache/content: Bob drew 青锋剑 x1", page);

        // ten draws cost 100 yuanbao, which the user lacks: the code offers the recharge, sends nothing
        Do("click " + Left + "b2");
        Assert.Contains("content: You need [I=1,34,34]#ui_icon_1:xianyu[/I][S=SLackRed]100[/S]. Recharge?", Show("affirm_panel"));
        Do("click affirm_panel/Anchor/Window/b2");
        Assert.DoesNotContain("server got: MSG_EventLotteryRequest", Log());

        // the free draw: its result (tickets_bonus_panel) shows the draw's 玄铁 and the ten 真气 won
        Do("click " + Left + "b1");
        Assert.Equal("{\"act_id\":7,\"type\":1}", Got("MSG_EventLotteryRequest"));
        string result = ShowWhen("tickets_bonus_panel", "真气");
        mOut.WriteLine(result);
        Assert.Contains("lotteryPrompt: You spent 0 points and got 玄铁 x1.", result);
        Assert.Contains("one/it0/l_name: 真气", result);
        Assert.Contains("one/it0/l_num: ×10", result);
        Do("click tickets_bonus_panel/Anchor/Window/one/b2");                  // back
        Assert.Contains(Left + "l4: No free draws left", Show("top_up_panel"));
        Do("click top_up_panel/trAnchor/Btn0");
    }

    [Fact]
    public void OpeningAGoldenBagShowsTheTimesAndTheServerTakesTheBag()
    {
        OpenBag();
        Do("click " + BagCell("金钱袋"));
        Do("click tips_panel/Anchor/Window0/list/btn0");                       // SpecialItemUse
        Got("MSG_GoldenBagTimes_Request");
        string bag = ShowWhen("goldbag_panel", "l_times: 3");
        mOut.WriteLine(bag);
        Assert.Contains("Window/l_times: 3", bag);
        Do("click goldbag_panel/Anchor/Window/b_open");
        Assert.Equal("{\"slot\":6,\"count\":1,\"logic_code\":1,\"open_type\":1}", Got("MSG_ItemUse_Special_Request"));
        Assert.Contains("Window/l_times: 4", ShowWhen("goldbag_panel", "l_times: 4"));
        Assert.DoesNotContain("金钱袋", ShowWhen("package_panel", "Pack/l2: 7/20"));
    }

    [Fact]
    public void LookingAtAnotherPlayerShowsTheAttributesTabWithWhatTheServerSent()
    {
        // the player menu's look (PlayMenuItem.OnLookInfo): the character's information, show type 0
        T3MsgHandle.MsgEntity.SendCharInfoGet(20002, 0);
        Assert.Contains("\"client_id\":0", Got("MSG_CharInfo_Request"));
        string att = ShowWhen("player_attribute_panel", "Bob");
        mOut.WriteLine(Show("player_background_panel") + att);
        Assert.Contains("rAnchor/Tab0/Label: Attributes", Show("player_background_panel"));
        Assert.Contains("Window/name: Bob", att);
        Assert.Contains("Window/level: 12", att);
        Do("click player_background_panel/trAnchor/Btn0");
        Assert.Equal("", Show("player_attribute_panel"));
    }

    [Fact]
    public void QuickComposeCombinesTheChosenMaterial()
    {
        OpenBag();
        Do("click " + BagCell("玄铁"));
        Do("click tips_panel/Anchor/Window0/list/btn0");                       // QuickCompose
        string compose = Show("quick_compose_panel");
        mOut.WriteLine(compose);
        Assert.Contains("Window/name: 玄铁", compose);
        Assert.Contains("Window/count: 5", compose);
        Do("click quick_compose_panel/Anchor/Window/b_compose");
        Assert.Equal("{\"designer_slot\":{\"inv_type\":2,\"slot\":7},\"combine_count\":1,\"is_bind\":false}", Got("MSG_MatComb_Request"));
        Assert.Contains("Window/count: 2", ShowWhen("quick_compose_panel", "count: 2"));
        Assert.Contains("Pack/l2: 9/20", ShowWhen("package_panel", "Pack/l2: 9/20"));
    }
}
