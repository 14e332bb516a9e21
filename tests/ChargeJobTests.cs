using System;
using System.IO;
using FenteDex;
using Xunit;

public class ChargeJobTests
{
    const string Vip = "top_up_panel/Anchor/Window/vip/lv1/";

    // The main menu's Recharge entry (OpenUIManager, window 45) asks the server for the exchange
    // shop and opens top_up_panel, which asks for the mall and shows its VIP tab: the VIP levels of
    // the sheet viplevel.xp_table, page by page. Paging back from the first page gets the code's
    // message and stays; the window closes back to the world.
    [Fact]
    public void TheRechargeEntryShowsTheVipLevelsPageByPage()
    {
        WorldJobTests.EnterWorld();
        Assert.Equal(GameStateType.EMainGame, GameStateManager.GetInstance().GetCurrentStateType());
        string screen = null;
        string log = JobRun.ServerLog(() => screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/recharge",
            "frames 10", "show"));
        Assert.Contains("server got: MSG_ExchangeShop_Info_Request", log);
        Assert.Contains("server got: MSG_MallInfo_Request", log);
        Assert.Contains("window top_up_panel (CUIPayAwardPanel2)", screen);
        Assert.Contains("mission/item1/rl1: VIP", screen);   // after the bag rules' lottery
        screen = JobRun.Do("click top_up_panel/rAnchor/sv/ExUIGrid/ExUIDragPanelContents/mission/item1", "frames 2", "show");
        Assert.Contains(Vip + "l2: 1/3", screen);
        Assert.Contains(Vip + "pb/rl1: [I=1,34,34]#ui_icon_1:xianyu[/I]0/60", screen);

        screen = JobRun.Do("click " + Vip + "b_left", "frames 2", "show");
        Assert.Contains("This is the first page", screen);
        Assert.Contains(Vip + "l2: 1/3", screen);
        screen = JobRun.Do("click " + Vip + "b_right", "frames 2", "show");
        Assert.Contains(Vip + "l2: 2/3", screen);
        Assert.Contains("vip/lv0/rl1: VIP 2 needs [I=1,34,34]#ui_icon_1:xianyu[/I]300", screen);

        screen = JobRun.Do("click top_up_panel/trAnchor/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window top_up_panel", screen);
    }

    const string Tabs = "top_up_panel/rAnchor/sv/ExUIGrid/ExUIDragPanelContents/mission/";
    const string Offers = "recharge_panel/Anchor/Window/list/ListView/";
    const string Daily = "top_up_panel/Anchor/Window/liveness/";
    const string Days = Daily + "lv1/sv/ExUIGrid/ExUIDragPanelContents/mission/";

    // The recharge window's tab of that name: its path.
    static string Tab(string name)
    {
        return JobRun.Row(JobRun.Do("show"), Tabs, "/rl1: " + name);
    }

    // The VIP page's charge button (VipRewardPanel) closes top_up_panel and opens the recharge window
    // (ChargePanel, recharge_panel), which asks the server for its charge offers
    // (GameSetting.UseRemoteChargeConfig); rules/charge.json's three show as ChargeItem rows.
    [Fact]
    public void TheVipPagesChargeButtonOpensTheRechargeWindowWithTheServersOffers()
    {
        WorldJobTests.EnterWorld();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/recharge", "frames 10");
        JobRun.Do("click " + Tab("VIP"), "frames 2");
        string log = JobRun.Logged("click " + Vip + "b1", "frames 5", "show");
        Assert.Contains("server got: MSG_ChargeConfig_Request", log);
        Assert.Contains("window recharge_panel (ChargePanel)", log);
        Assert.DoesNotContain("window top_up_panel", log);
        string row = JobRun.Row(log, Offers, "/btn0/l: 6元");
        Assert.Contains(row + "/l1: 60[I=1,34,34]#ui_icon_1:xianyu[/I]", log);
        Assert.Contains(row + "/l2: +6 bonus", log);
        Assert.NotNull(JobRun.Row(log, Offers, "/btn0/l: 30元"));
        row = JobRun.Row(log, Offers, "/btn0/l: 98元");
        Assert.Contains(row + "/l1: 980[I=1,34,34]#ui_icon_1:xianyu[/I]", log);
        Assert.DoesNotContain(row + "/l2", log);   // tag 1: no bonus
        JobRun.Do("click recharge_panel/Anchor/Window/Btn0", "frames 2");
    }

    // The lottery's ten draws without the yuanbao offer the recharge (affirm_panel), which opens the
    // recharge window. An offer picked goes to the pay SDK (OKSDKPay); its stand-in answers unpaid
    // through onPayFinish, the code logs it, and nothing goes to the server: nothing is granted.
    [Fact]
    public void AnOfferPickedIsAnsweredUnpaidAndNothingIsGranted()
    {
        WorldJobTests.EnterWorld();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/recharge", "frames 10");
        JobRun.Do("click " + Tab("Lucky draw"), "frames 2", "click top_up_panel/Anchor/Window/tenreward/left/b2", "frames 2");
        string screen = JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        string row = JobRun.Row(screen, Offers, "/btn0/l: 30元");
        Assert.NotNull(row);
        string log = JobRun.Logged("click " + row + "/btn0", "frames 5", "show");
        Assert.Contains("OKSDKPay:info 30 2 仙玉 3000", log);
        Assert.Contains("onPayFinish ==== {\"code\":0}", log);
        Assert.DoesNotContain("server got:", log);
        Assert.Contains(row + "/btn0/l: 30元", log);
        JobRun.Do("click recharge_panel/Anchor/Window/Btn0", "click top_up_panel/trAnchor/Btn0", "frames 2");
    }

    // The daily charge activity the server opens (what stubs/GameServer/daily_charge.json sends at
    // the connection) is a tab of top_up_panel: its page (CDailyChargePanel) shows the days, today's
    // (day 2) first with its pay button. Paying goes to the pay SDK and is answered unpaid; touched
    // again at once the code asks to wait (FIRST_CHARGE_BTN_TIP). The page's charge button opens the
    // recharge window. The activity is closed again at the end.
    [Fact]
    public void TheDailyChargePagePaysTodayUnpaidAndItsChargeButtonOpensTheRechargeWindow()
    {
        WorldJobTests.EnterWorld();
        JobRun.ServerSendsNamed("EVENTS:EVENT_INFO", 1, 349, 25, 8u, 0, 0, 3, 0,
            "Charge on all three days: a sword", 1, 100001u, 1, false,
            3,
            1, 1, "Day {0}: {1}", 1, 700001008u, 2, false, 1, 11u, "600", 6u, 60u, "", "60 仙玉",
            2, 0, "Day {0}: {1}", 1, 400001u, 3, false, 1, 12u, "600", 6u, 60u, "", "60 仙玉",
            3, 0, "Day {0}: {1}", 1, 100001u, 1, false, 1, 13u, "600", 6u, 60u, "", "60 仙玉",
            2u, 3, 1, 0, 0, 3, 1, 1, 1, 1u, 3u);
        try
        {
            JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/recharge", "frames 10");
            string page = JobRun.Do("click " + Tab("Daily charge"), "frames 2", "show");
            Assert.Contains(Daily + "l_1: Charge on all three days: a sword", page);
            Assert.Contains(Daily + "l_2: Days charged: 1", page);
            Assert.Contains(Daily + "it0/l_name: 青锋剑", page);
            Assert.Contains(Days + "item0/rl1: Day 2: 0/60[I=1,34,34]#ui_icon_1:xianyu[/I]", page);
            Assert.Contains(Days + "item0/b_ok/Label: Charge", page);
            Assert.Contains(Days + "item2/rl1: Day 1: 60/60[I=1,34,34]#ui_icon_1:xianyu[/I]", page);

            string log = JobRun.Logged("click " + Days + "item0/b_ok", "frames 3");
            Assert.Contains("OKSDKPay:info 6 12 仙玉 600", log);
            Assert.Contains("onPayFinish ==== {\"code\":0}", log);
            Assert.DoesNotContain("server got:", log);
            string screen = JobRun.Do("click " + Days + "item0/b_ok", "frames 3", "show");
            Assert.Contains("The charge is on its way: wait a moment before trying again", screen);

            log = JobRun.Logged("click " + Daily + "lv1/b1", "frames 5", "show");
            Assert.Contains("server got: MSG_ChargeConfig_Request", log);
            Assert.Contains("window recharge_panel (ChargePanel)", log);
            Assert.DoesNotContain("window top_up_panel", log);
        }
        finally
        {
            JobRun.ServerSendsNamed("EVENTS:EVENT_INFO", 2, 8u);
            JobRun.Do("click recharge_panel/Anchor/Window/Btn0", "click top_up_panel/trAnchor/Btn0", "frames 2");
        }
    }
}
