using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Common;
using FenteDex;
using Xunit;

// The mall jobs from the start: the main menu's Mall entry (OpenUIManager, window 9) opens
// mall_panel (CMallPanel), which asks for the mall; the mall rules give its shops. A row's buy
// button opens mallbuy_panel (SuperBuyPanel), whose buy goes out as MSG_MallGoodsBuy_Request.
// The mall's trade tab (open by the equipment rules' function list) has a sell page: an empty
// place opens mallsell_panel (CMallSellPanel), whose sale goes out as MSG_Consign_Up_Request.
// The trade tab's buy page lists the categories of the trade config; a category asks for the
// goods other players sell in it (MSG_Consign_Search_Request), and a row's buy, confirmed, goes out
// as MSG_Consign_Buy_Request.
// Stamina: the dungeon windows' energy purchase opens tili_buy_panel (CGoodsBuyPanel), whose buy
// goes out as MSG_VIPAddEnergy_Request.
public class MallJobTests
{
    const string Mall = "mall_panel/Anchor/Window/";
    const string Buy = "mallbuy_panel/Anchor/Window/";
    const string Sell = "mallsell_panel/Anchor/Window/";
    const string Offers = "exchange_shop_panel/Anchor/Window/exchange/lv1/sv/ExUIGrid/ExUIDragPanelContents/mission/";
    const string Exchange = "exchange_mount_panel/Anchor/Window/";
    const string Stamina = "tili_buy_panel/Anchor/Window/";
    const string Goods = "mall_panel/Anchor/Window/jiaoyi/buy/ListView/items/cache/";

    // In the world afresh: the bag and the silver as the rules give them at the connection.
    static void EnterWorldAfresh()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 30);
            JobRun.Do("frames 10");
        }
        WorldJobTests.EnterWorld();
    }

    // The server's money notice of stubs/GameServer/mall_silver.json (5000 silver), handed to the
    // client's own dispatch as the game server's frame.
    static void SilverComes()
    {
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_UpdateCharMoney_Notice, new ZentaRix.PBMsgUpdateCharMoneyNotice { unbound_money = 5000 });
    }

    // The server's database update of ../energy_vip.json (the player's VIP level), handed to the
    // client's own dispatch as the game server's frame.
    static void VipLevelComes(long level)
    {
        JobRun.ServerUpdatesPlayer(ZentaRix.EClientDatabasePropType.VIP_LEVEL, level);
    }

    // The mall open on a shop tab (Tab0 仙玉 .. Tab3 限时), its first shelf shown: what `show` printed.
    static string OpenMall(string shopTab)
    {
        string log = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mall", "frames 5");
        Assert.Contains("server got: MSG_MallInfo_Request {\"shop_id\":8}", log);
        return JobRun.Do("click " + Mall + "tabs/" + shopTab, "click " + Mall + "mall/shelves/Tab0", "frames 3", "show");
    }

    // The mall row (its path) that shows this item.
    static string Row(string screen, string itemName)
    {
        return JobRun.Row(screen, Mall + "mall/ListView/items/", "/it/l_name: " + itemName);
    }

    // Buying two 真气 (20 silver each) and a 玄铁 of the other shop: each purchase goes to the
    // server, the buy window closes, the bag gets the goods.
    [Fact]
    public void BuyingInTheMallPutsTheGoodsInTheBag()
    {
        EnterWorldAfresh();
        string mall = OpenMall("Tab3");
        Assert.Contains(Mall + "mall/shelves/Tab0/Label: 热卖", mall);
        string row = Row(mall, "真气");
        Assert.Contains(row + "/p1/price: 20", mall);
        Assert.Contains(Row(mall, "青锋剑") + "/p1/price: 500", mall);

        string buy = JobRun.Do("click " + row + "/b_buy_M", "click " + Buy + "lv2/b+", "show");
        Assert.Contains("window mallbuy_panel (SuperBuyPanel)", buy);
        Assert.Contains(Buy + "lv2/it1/l_name: 真气", buy);
        Assert.Contains(Buy + "lv2/Input/ss1: [2]", buy);
        Assert.Contains(Buy + "lv2/rl3: [I=1,34,34]#ui_icon_1:tongqian[/I]40", buy);
        string log = JobRun.Logged("click " + Buy + "lv1/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_MallGoodsBuy_Request {\"shop_id\":8,\"goods_id\":1,\"quantity\":2}", log);
        Assert.DoesNotContain("window mallbuy_panel", log);

        mall = JobRun.Do("click " + Mall + "tabs/Tab0", "frames 3", "show");
        Assert.Contains(Mall + "mall/shelves/Tab0/Label: 道具", mall);
        log = JobRun.Logged("click " + Row(mall, "玄铁") + "/b_buy_M", "click " + Buy + "lv1/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_MallGoodsBuy_Request {\"shop_id\":8,\"goods_id\":2,\"quantity\":1}", log);

        string bag = JobRun.Do("click mall_panel/trAnchor/Btn0", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag", "frames 5", "show");
        Assert.DoesNotContain("window mall_panel", bag);
        Assert.Contains("package_panel/Anchor/Window/Pack/l2: 10/20", bag);
        Assert.Matches(new Regex(@"(\S+)/l_num: ×2\s+\1/l_name: 真气"), bag);
        JobRun.Do("click package_panel/trAnchor/Btn0", "frames 2");
    }

    // The sword costs 500 silver, more than the player's 100: the buy window's buy gives the code's
    // 银两不足 and nothing goes to the server.
    [Fact]
    public void BuyingWhatCostsMoreSilverThanThePlayerHasShowsTheCodesMessage()
    {
        EnterWorldAfresh();
        string mall = OpenMall("Tab3");
        string buy = JobRun.Do("click " + Row(mall, "青锋剑") + "/b_buy_M", "show");
        Assert.Contains(Buy + "lv2/rl2: [I=1,34,34]#ui_icon_1:tongqian[/I]500", buy);
        string log = JobRun.Logged("click " + Buy + "lv1/b1", "frames 10", "show");
        Assert.Contains("rl1: 银两不足", log);
        Assert.DoesNotContain("MSG_MallGoodsBuy_Request", log);
        Assert.Contains("window mallbuy_panel (SuperBuyPanel)", log);
        JobRun.Do("click " + Buy + "lv1/b2", "click mall_panel/trAnchor/Btn0", "frames 2");
    }

    // The item (its path) of the sell window's row that shows the bag's stack of five 真气, or null.
    static string StackOfZhenQi(string screen)
    {
        string line = screen.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith(Sell + "ListView/items/") && l.EndsWith("/it/l_num: ×5")
            && screen.Contains(l.Substring(0, l.LastIndexOf("/l_num:")) + "/l_name: 真气"));
        return line == null ? null : line.Substring(0, line.LastIndexOf("/l_num:"));
    }

    // The sell page of the trade tab: 0 of 5 places used. Putting the stack of 真气 on sale with too
    // little silver for the fee (100 of 3000), and then (with 5000 silver) with a price that is no
    // number, gives the code's messages and sends nothing; priced at 50 the sale goes to the
    // server, the stack leaves the list of the bag's items and the place shows it at its price.
    [Fact]
    public void PuttingAStackOnSaleNeedsAPriceAndTheFee()
    {
        EnterWorldAfresh();
        JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mall", "frames 5", "click " + Mall + "tabs/Tab4", "frames 2");
        string log = JobRun.Logged("click " + Mall + "jiaoyi/tabs/sell", "frames 5", "show");
        Assert.Contains("server got: MSG_Consign_MyList_Request {}", log);
        Assert.Contains(Mall + "jiaoyi/sell/num: 0/5", log);
        string place = Mall + "jiaoyi/sell/ListView/items/template(Clone)";
        Assert.Contains(place + "[4]/tip: Add an item", log);

        string screen = JobRun.Do("click " + place + "/b_buy_M", "frames 3", "show");
        Assert.Contains("window mallsell_panel (CMallSellPanel)", screen);
        Assert.Contains(Sell + "right/fee: 3000", screen);
        string stack = StackOfZhenQi(screen);
        screen = JobRun.Do("click " + stack + "/b1", "frames 2", "click " + Sell + "right/num/b_next", "show");
        Assert.Contains(Sell + "right/it/l_name: 真气", screen);
        Assert.Contains(Sell + "right/num/Input: [2]", screen);
        JobRun.Do("click " + Sell + "right/num/b_next", "click " + Sell + "right/num/b_next", "click " + Sell + "right/num/b_next", "click " + Sell + "right/num/b_next");

        log = JobRun.Logged("type " + Sell + "right/price/Input 50", "click " + Sell + "right/b_sell", "frames 5", "show");
        Assert.Contains("rl1: Not enough silver for the fee", log);
        SilverComes();
        log = JobRun.Logged("frames 2", "type " + Sell + "right/price/Input x", "click " + Sell + "right/b_sell", "frames 5", "show");
        Assert.Contains(Sell + "right/price/Input: []", log);
        Assert.Contains("rl1: Type a price", log);
        Assert.DoesNotContain("MSG_Consign_Up_Request", log);

        log = JobRun.Logged("type " + Sell + "right/price/Input 50", "click " + Sell + "right/b_sell", "frames 10", "show");
        Assert.Contains("server got: MSG_Consign_Up_Request {\"item_slot\":1,\"quantity\":5,\"price\":50}", log);
        Assert.Contains("rl1: Put up for sale", log);
        Assert.Contains(Mall + "jiaoyi/sell/num: 1/5", log);
        Assert.Matches(new Regex(@"(jiaoyi/sell/ListView/items/\S+)/it/l_name: 真气\s+\S*\1/price: 50"), log);
        Assert.Null(StackOfZhenQi(log));
        JobRun.Do("click mallsell_panel/trAnchor/Btn0", "click mall_panel/trAnchor/Btn0", "frames 2");
    }

    // The exchange shop opens as an NPC's function opens it (the UI-open event with its name),
    // asks for its shops and the first one's offers. The sword for two 玄铁 can be had twice of the
    // bag's five: a third is refused with the code's message; one exchanged goes to the server,
    // the offer counts it (1 of 5) and the bag has three 玄铁 left.
    [Fact]
    public void ExchangingTwoXuanTieForASword()
    {
        EnterWorldAfresh();
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEUIOPEN, "exchange_shop_panel");
        string log = JobRun.Logged("frames 10", "show");
        Assert.Contains("server got: MSG_ExchangeShop_List_Request {}", log);
        Assert.Contains("server got: MSG_ExchangeShop_Info_Request {\"shop_id\":2}", log);
        Assert.Contains("window exchange_shop_panel (CExchangeShopPanel)", log);
        Assert.Contains("/rl1: 杂货兑换", log);
        Assert.Contains(Offers + "item0/it4/l_name: 青锋剑", log);
        Assert.Contains("exchange/lv0/rl1: 不限时", log);
        Assert.Contains(Offers + "item0/it0/l_name: 玄铁", log);
        Assert.Contains(Offers + "item0/it0/l_num: 5/2", log);
        Assert.Contains(Offers + "item1/it4/l_name: 金钱袋", log);

        string screen = JobRun.Do("click " + Offers + "item0/b_ok", "frames 2", "click " + Exchange + "lv2/b+", "show");
        Assert.Contains("window exchange_mount_panel (CExchangeMountPanel)", screen);
        Assert.Contains(Exchange + "lv2/it1/l_name: 青锋剑", screen);
        Assert.Contains(Exchange + "lv2/Input/ss1: [2]", screen);
        screen = JobRun.Do("click " + Exchange + "lv2/b+", "frames 2", "show");
        Assert.Contains("rl1: That is the most you can exchange", screen);
        Assert.Contains(Exchange + "lv2/Input/ss1: [2]", screen);

        log = JobRun.Logged("click " + Exchange + "lv2/b-", "click " + Exchange + "lv1/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_ExchangeShop_Ex_Request {\"shop_id\":2,\"goods_id\":1,\"quantity\":1}", log);
        Assert.DoesNotContain("window exchange_mount_panel", log);
        Assert.Contains(Offers + "item0/num: 个人兑换：1/5", log);
        Assert.Contains(Offers + "item0/it0/l_num: 3/2", log);
        JobRun.Do("click exchange_shop_panel/trAnchor/Btn0", "frames 2");
    }

    // The dungeon window's energy button opens the energy purchase: the 20 it costs, the player's
    // VIP 0 allows no buys (0/0, VIP 1 allows 2), so its button only closes and nothing is sent.
    // As VIP 1, a stage's fight button without energy opens it again (0/2, VIP 3 allows 5): the
    // buy goes to the server, the window closes and the dungeon window shows the 120 energy.
    [Fact]
    public void BuyingEnergyFromTheDungeonWindowsNeedsAVipLevel()
    {
        EnterWorldAfresh();
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fuben", "frames 10",
            "click fuben_panel/tlAnchor/window/btn_+", "frames 3", "show");
        Assert.Contains("window tili_buy_panel (CGoodsBuyPanel)", screen);
        Assert.Contains(Stamina + "rl1: 花费20购买120点体力", screen);
        Assert.Contains(Stamina + "p0/l1: VIP0", screen);
        Assert.Contains(Stamina + "p0/l2: 今日已购买0/0次", screen);
        Assert.Contains(Stamina + "p1/l1: VIP1", screen);
        Assert.Contains(Stamina + "p1/l2: 每日可购买2次", screen);
        Assert.Contains(Stamina + "b1/l1: 关闭", screen);
        string log = JobRun.Logged("click " + Stamina + "b1", "frames 5", "show");
        Assert.DoesNotContain("MSG_VIPAddEnergy_Request", log);
        Assert.DoesNotContain("window tili_buy_panel", log);

        VipLevelComes(1);
        string hills = screen.Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("/name: Misty Hills"));
        screen = JobRun.Do("frames 2", "click " + hills.Substring(0, hills.LastIndexOf("/name:")), "frames 5",
            "click battle_info_panel/Anchor/Window/Btn3", "frames 3", "show");
        Assert.Contains(Stamina + "p0/l1: VIP1", screen);
        Assert.Contains(Stamina + "p0/l2: 今日已购买0/2次", screen);
        Assert.Contains(Stamina + "p1/l1: VIP3", screen);
        Assert.Contains(Stamina + "p1/l2: 每日可购买5次", screen);
        Assert.Contains(Stamina + "b1/l1: 购买", screen);
        log = JobRun.Logged("click " + Stamina + "b1", "frames 10", "show");
        Assert.Contains("server got: MSG_VIPAddEnergy_Request {}", log);
        Assert.DoesNotContain("window tili_buy_panel", log);
        Assert.Contains("fuben_panel/tlAnchor/window/bar/l: 120/0", log);
        VipLevelComes(0);
        JobRun.Do("click battle_info_panel/Anchor/Window/Btn0", "click fuben_panel/trAnchor/Btn0", "frames 2");
    }

    // The trade's buy page shows the config's categories, the first (装备) chosen: a sword another
    // player sells for 50 仙玉 (its item asks for the consignment's tip); 材料 offers its kind 矿石,
    // which shows three 玄铁 for 12, its only page: no page before it or after it (the code's messages). With no 仙玉 the sword's buy offers a
    // top-up (the code's No_Blue_Stone) and sends nothing; with 100 (the server's notice of
    // stubs/GameServer/mall_yuanbao.json) the buy, confirmed, goes to the server, 50 仙玉 are left
    // and the sword lands in the bag.
    [Fact]
    public void BuyingASwordAnotherPlayerSellsOnTheTradesBuyPage()
    {
        EnterWorldAfresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mall", "frames 5");
        string log = JobRun.Logged("click " + Mall + "tabs/Tab4", "frames 5", "show");
        Assert.Contains("server got: MSG_Consign_Search_Request {\"sift_type\":1,", log);
        Assert.Contains(Mall + "jiaoyi/buy/sorts/items/template(Clone)/Label: 装备", log);
        Assert.Contains(Mall + "jiaoyi/buy/sorts/items/template(Clone)[1]/Label: 材料", log);
        Assert.Contains(Goods + "it/l_name: 青锋剑", log);
        Assert.Contains(Goods + "price: 50", log);
        log = JobRun.Logged("click " + Goods + "it/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_Consign_Tip_Request {\"consign_id\":21}", log);
        Assert.Contains("tips_panel/Anchor/Window2/name: 青锋剑", log);
        string kinds = JobRun.Do("click tips_panel/Anchor/close", "click " + Mall + "jiaoyi/buy/sorts/items/template(Clone)[1]", "frames 5", "show");
        Assert.Contains(Mall + "jiaoyi/buy/sift/ListView/items/template(Clone)/l_name: 矿石", kinds);
        log = JobRun.Logged("click " + Mall + "jiaoyi/buy/sift/ListView/items/template(Clone)/b_buy_M", "frames 5", "show");
        Assert.Contains("server got: MSG_Consign_Search_Request {\"sift_type\":4,\"site_type\":[35],", log);
        Assert.Contains(Goods + "it/l_name: 玄铁", log);
        Assert.Contains(Goods + "it/l_num: ×3", log);
        Assert.Contains(Mall + "jiaoyi/buy/page/value: 第1/1页", log);
        log = JobRun.Logged("click " + Mall + "jiaoyi/buy/page/pre", "frames 2", "show");
        Assert.Contains("This is the first page", log);
        log = JobRun.Logged("click " + Mall + "jiaoyi/buy/page/next", "frames 2", "show");
        Assert.Contains("This is the last page", log);
        Assert.DoesNotContain("MSG_Consign_Search_Request", log);

        JobRun.Do("click " + Mall + "jiaoyi/buy/sorts/items/template(Clone)", "frames 5");
        log = JobRun.Logged("click " + Goods + "b_buy_M", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: 仙玉不足，是否前往充值？", log);
        Assert.DoesNotContain("MSG_Consign_Buy_Request", log);
        JobRun.Do("click affirm_panel/Anchor/Window/b2", "frames 2");

        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_UpdateCharMoney_Notice, new ZentaRix.PBMsgUpdateCharMoneyNotice { unbound_money = 100, unbound_yuanbao = 100 });
        string screen = JobRun.Do("frames 2", "click " + Goods + "b_buy_M", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: 确定购买该物品吗？", screen);
        log = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_Consign_Buy_Request {\"consign_id\":21}", log);
        Assert.Contains(Mall + "jiaoyi/money: [I=1,34,34]#ui_icon_1:xianyu[/I]50", log);
        string bag = JobRun.Do("click mall_panel/trAnchor/Btn0", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag", "frames 5", "show");
        Assert.Contains("package_panel/Anchor/Window/Pack/l2: 9/20", bag);
        JobRun.Do("click package_panel/trAnchor/Btn0", "frames 2");
    }

    // The consignment (id, item, count, price, sale status) as the server lists it, far from expiring.
    static ZentaRix.PBMsgMyConsign Consignment(ulong id, uint sheetId, int quantity, int price, int status)
    {
        return new ZentaRix.PBMsgMyConsign { info = new ZentaRix.PBMsgConsign { id = id, sheet_id = sheetId, quantity = quantity, price = price },
            sale_status = status, expiration = 1893456000 };
    }

    // The sale page's place (its path) that shows this item.
    static string Place(string screen, string itemName)
    {
        return JobRun.Row(screen, Mall + "jiaoyi/sell/ListView/items/", "/it/l_name: " + itemName);
    }

    // The sale page as stubs/GameServer/mall_sold.json lists it: five 真气 another player bought
    // and two 玄铁 still on sale. The sold place's button takes the reward: the place empties. The
    // other's, confirmed, takes the 玄铁 down: they come back to the bag.
    [Fact]
    public void TakingTheRewardOfGoodsAnotherPlayerBoughtAndTakingDownTheRest()
    {
        EnterWorldAfresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mall", "frames 5", "click " + Mall + "tabs/Tab4", "frames 2",
            "click " + Mall + "jiaoyi/tabs/sell", "frames 5");
        ZentaRix.PBMsgConsignMyListResponse list = new ZentaRix.PBMsgConsignMyListResponse { ret_code = 1, max_count = 5 };
        list.my_list.Add(Consignment(1, 700001008, 5, 50, 1));
        list.my_list.Add(Consignment(2, 400001, 2, 30, 0));
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_Consign_MyList_Response, list);
        string screen = JobRun.Do("frames 2", "show");
        Assert.Contains(Mall + "jiaoyi/sell/num: 2/5", screen);
        Assert.Contains(Place(screen, "玄铁") + "/price: 30", screen);

        string log = JobRun.Logged("click " + Place(screen, "真气") + "/b_buy_M", "frames 10", "show");
        Assert.Contains("server got: MSG_Consign_GetReward_Request {\"consign_id\":1}", log);
        Assert.Contains(Mall + "jiaoyi/sell/num: 1/5", log);
        Assert.DoesNotContain("/it/l_name: 真气", log);

        screen = JobRun.Do("click " + Place(log, "玄铁") + "/b_buy_M", "frames 3", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: 确定下架该物品吗？", screen);
        log = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10", "show");
        Assert.Contains("server got: MSG_Consign_Down_Request {\"consign_id\":2}", log);
        Assert.Contains(Mall + "jiaoyi/sell/num: 0/5", log);
        string bag = JobRun.Do("click mall_panel/trAnchor/Btn0", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/bag", "frames 5", "show");
        Assert.Contains("package_panel/Anchor/Window/Pack/l2: 9/20", bag);
        Assert.Matches(new Regex(@"(\S+)/l_num: ×2\s+\1/l_name: 玄铁"), bag);
        JobRun.Do("click package_panel/trAnchor/Btn0", "frames 2");
    }

    // The trade's search by name: typing 玄铁 lists the item; its search asks for the 玄铁 on sale
    // in its category (材料), which the buy page shows. The category 热门 asks the server for the hot
    // goods (玄铁), and choosing one searches for it the same way.
    [Fact]
    public void SearchingTheTradeByAnItemsNameAndAmongTheHotGoods()
    {
        EnterWorldAfresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mall", "frames 5", "click " + Mall + "tabs/Tab4", "frames 5");
        string screen = JobRun.Do("click " + Mall + "jiaoyi/buy/b_search", "type " + Mall + "jiaoyi/buy/search/Input 玄铁", "frames 2", "show");
        Assert.Contains(Mall + "jiaoyi/buy/search/ListView/items/template(Clone)/l_name: 玄铁", screen);
        string log = JobRun.Logged("click " + Mall + "jiaoyi/buy/search/b_search", "frames 5", "show");
        Assert.Contains("server got: MSG_Consign_Search_Request {\"sift_type\":4,\"site_type\":[],", log);
        Assert.Contains("\"search_list\":[400001]", log);
        Assert.DoesNotContain("  " + Mall + "jiaoyi/buy/search/", log);
        Assert.Contains(Goods + "it/l_name: 玄铁", log);

        log = JobRun.Logged("click " + Mall + "jiaoyi/buy/sorts/items/template(Clone)[2]", "frames 5", "show");
        Assert.Contains("server got: MSG_Consign_HotSale_Request {}", log);
        Assert.Contains(Mall + "jiaoyi/buy/sift/ListView/items/template(Clone)/l_name: 玄铁", log);
        log = JobRun.Logged("click " + Mall + "jiaoyi/buy/sift/ListView/items/template(Clone)/b_buy_M", "frames 5", "show");
        Assert.Contains("\"search_list\":[400001]", log);
        Assert.Contains(Goods + "it/l_name: 玄铁", log);
        JobRun.Do("click mall_panel/trAnchor/Btn0", "frames 2");
    }
}
