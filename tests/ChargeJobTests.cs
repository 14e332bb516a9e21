using System;
using System.IO;
using FenteDex;
using Xunit;

public class ChargeJobTests
{
    const string Vip = "top_up_panel/Anchor/Window/vip/lv1/";

    // What the game server stand-in logs while the commands run.
    static string ServerLog(Action run)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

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
        string log = ServerLog(() => screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/recharge",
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
}
