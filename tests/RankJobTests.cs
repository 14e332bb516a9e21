/*
 * Each test starts from a freshly entered world and drives the client through JobRun command
 * scripts. It reads back text dumps of the windows, in which JobRun.Logged also interleaves the
 * server's "server got:" lines. JobRun.Row picks out one rank row's path prefix so its other
 * columns can be asserted. The rank window's settings persist between steps, so each test chooses
 * its board or tab before asserting, and closes the windows it opened at the end.
 */
using FenteDex;
using Xunit;

// The ranks from the start: the main menu's rank entry (window 103) opens the ranks on the
// players' level board of the world: the rows the server gives and the player's place; a closed
// board gets the code's message and asks nothing; the power board and the camp tab (the player in
// camp 1) ask for theirs; each category tab opens on its first board. The guild details' rank
// button opens the guilds' battle points.
public class RankJobTests
{
    /// <summary>
    /// Every path in these tests builds on this prefix: Boards is the list of boards that gets
    /// clicked, Rows the ranked entries shown for the chosen board.
    /// </summary>
    const string Rank = "rank_panel/Anchor/Window/";
    const string Boards = Rank + "listview1/ListView/";
    const string Rows = Rank + "listview2/ListView/";

    [Fact]
    public void TheMenusRanksShowTheWorldsLevelBoardRefuseAClosedOneAndAskForPowerAndTheCamp()
    {
        GuildJobTests.EnterWorldAfresh();
        // Logged is used rather than Do because the assertions need both the outgoing request and
        // the resulting screen in one string.
        string level = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/rank", "frames 10", "show");
        // rank_scope selects world (0) or camp (1); rank_ty selects the board: 1 level, 2 power,
        // 100 guild level, 101 guild power, 102 battle points, as the tests below show.
        Assert.Contains("server got: MSG_RankInfo_Request {\"rank_scope\":0,\"rank_ty\":1}", level);
        Assert.Contains("rank_panel/rAnchor/list/Tab0(Clone)[1]/Label: Guilds", level);
        Assert.Contains(Rank + "right/l2: Level", level);
        // Row returns the prefix of the row whose l1 is Bob, so the next two asserts check Bob's
        // own l4 and l5 columns.
        string bob = JobRun.Row(level, Rows, "/l1: Bob");
        Assert.Contains(bob + "/l4: 12级", level);
        Assert.Contains(bob + "/l5: Cloud", level);
        Assert.Contains("/l1: Mei", level);
        // The player's place is 3 on the world board, but 2 on the camp board below, where Mei is
        // absent.
        Assert.Contains(Rank + "right/RankNum/l5: 3", level);

        string charm = JobRun.Row(level, Boards, "/name: Charm");
        string closed = JobRun.Logged("click " + charm, "frames 5", "show");
        Assert.Contains("This is not open yet", closed);
        // Because Logged includes the server log, this proves the closed board sent no request at
        // all.
        Assert.DoesNotContain("MSG_RankInfo_Request", closed);

        string power = JobRun.Logged("click " + JobRun.Row(level, Boards, "/name: Power"), "frames 10", "show");
        Assert.Contains("server got: MSG_RankInfo_Request {\"rank_scope\":0,\"rank_ty\":2}", power);
        Assert.Contains(JobRun.Row(power, Rows, "/l1: Mei") + "/l4: 1800", power);

        // The camp tab asks for the player's camp's board.
        UserEntity user = EntityManager.GetInstance().GetUserEntity();
        // The finally block puts the camp back to 0 even if an assert fails, so later tests do not
        // start in camp 1.
        user.mSSCampType = 1;
        try
        {
            // Level is clicked first because the previous step left Power chosen; only then is the
            // camp tab opened.
            string camp = JobRun.Logged("click " + JobRun.Row(level, Boards, "/name: Level"), "frames 5", "click " + Rank + "right/Tab1", "frames 10", "show");
            Assert.Contains("server got: MSG_RankInfo_Request {\"rank_scope\":1,\"rank_ty\":1}", camp);
            Assert.DoesNotContain("/l1: Mei", camp);
            Assert.Contains("/l1: Bob", camp);
            Assert.Contains(Rank + "right/RankNum/l5: 2", camp);
        }
        finally
        {
            user.mSSCampType = 0;
        }
        // Tab0 returns to the world scope before Btn0 closes the window; the dump must then list
        // no rank_panel window.
        Assert.DoesNotContain("window rank_panel", JobRun.Do("click " + Rank + "right/Tab0", "frames 5", "click rank_panel/trAnchor/Btn0", "frames 2", "show"));
    }

    // A category tab opens on its first board, whatever board the other category had chosen.
    [Fact]
    public void EachCategoryTabOpensOnItsFirstBoard()
    {
        GuildJobTests.EnterWorldAfresh();
        string players = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/rank", "frames 10", "show");
        // Tab0(Clone)[1] is the second category tab. The request must be ty 100, not a power
        // board, although Power had been chosen under players.
        string guilds = JobRun.Logged("click " + JobRun.Row(players, Boards, "/name: Power"), "frames 10", "click rank_panel/rAnchor/list/Tab0(Clone)[1]", "frames 10", "show");
        Assert.Contains("server got: MSG_RankInfo_Request {\"rank_scope\":0,\"rank_ty\":100}", guilds);
        Assert.Contains(Rank + "right/l3: Guild level", guilds);
        // Tab0(Clone) with no index is the first category tab.
        players = JobRun.Logged("click " + JobRun.Row(guilds, Boards, "/name: Guild power"), "frames 10", "click rank_panel/rAnchor/list/Tab0(Clone)", "frames 10", "show");
        Assert.Contains("server got: MSG_RankInfo_Request {\"rank_scope\":0,\"rank_ty\":1}", players);
        Assert.Contains(Rank + "right/l2: Level", players);
        Assert.Contains(JobRun.Row(players, Rows, "/l1: Bob") + "/l4: 12级", players);
        JobRun.Do("click rank_panel/trAnchor/Btn0", "frames 2");
    }

    [Fact]
    public void TheGuildDetailsRankButtonOpensTheGuildsBattlePoints()
    {
        GuildJobTests.EnterWorldAfresh();
        string points = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/guild", "frames 10",
            "click guild_detail_panel/Anchor/Window/Btn2", "frames 10", "show");
        Assert.Contains("server got: MSG_RankInfo_Request {\"rank_scope\":0,\"rank_ty\":102}", points);
        Assert.Contains(Rank + "right/l3: Battle points", points);
        // On this board the two tabs are labelled as seasons instead of world and camp.
        Assert.Contains(Rank + "right/Tab0/Label: This season", points);
        Assert.Contains(Rank + "right/Tab1/Label: Last season", points);
        string cloud = JobRun.Row(points, Rows, "/l1: Cloud");
        // Here l4 holds a player's name and l5 the points, whereas on the level board l4 showed
        // the level.
        Assert.Contains(cloud + "/l4: Mei", points);
        Assert.Contains(cloud + "/l5: 640", points);
        Assert.Contains(Rank + "right/RankNum/l5: 2", points);

        string power = JobRun.Logged("click " + JobRun.Row(points, Boards, "/name: Guild power"), "frames 10", "show");
        Assert.Contains("server got: MSG_RankInfo_Request {\"rank_scope\":0,\"rank_ty\":101}", power);
        Assert.Contains(JobRun.Row(power, Rows, "/l1: Sun") + "/l5: 9400", power);

        JobRun.Do("click rank_panel/trAnchor/Btn0", "frames 2");
        // The guild windows are closed after the rank window, and the last check confirms that no
        // rank window remains.
        Assert.DoesNotContain("window guild_", JobRun.Do("click guild_background_panel/trAnchor/Btn0", "frames 2", "show"));
        Assert.DoesNotContain("window rank_panel", JobRun.Do("show"));
    }
}
