using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using FenteDex;
using Xunit;

// The welfare and activity jobs from the main menu: the welfare window's daily tabs, its
// sign-in and kitchen pages, the day's liveness and its chests in the activity window, the activity calendar.
// Each job closes its windows and leaves the client in the world.
public class WelfareJobTests
{
    const string Menu = "main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/";
    const string Activity = "activity_panel/Anchor/Window/";
    const string Pick = "skill_select_panel/Anchor/window/";

    // The main menu's Welfare entry (OpenUIManager, window 37) opens welfare_panel on its daily
    // tab: the tabs of the config daily_tab_cfg. The kitchen tab asks the server for the meal
    // status: the meal times of the sign config, the first meal open. Eating it
    // (MSG_AddEnergy_Request) is answered with the meal taken: the code's text says no meal is
    // open and greys the meal button, so a second touch asks nothing.
    [Fact]
    public void TheWelfareEntryShowsTheDailyTabsAndTheKitchenAsksTheServer()
    {
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click " + Menu + "welfare", "frames 5", "show");
        Assert.Contains("window welfare_panel (CWelfarePanel)", screen);
        Assert.Contains("meiri/listview1/ListView/item(Clone)/name: Daily sign-in", screen);
        Assert.Contains("meiri/listview1/ListView/item(Clone)[1]/name: Kitchen", screen);

        string log = JobRun.ServerLog(() => screen = JobRun.Do("click welfare_panel/Anchor/Window/meiri/listview1/ListView/item(Clone)[1]",
            "frames 5", "show"));
        Assert.Contains("server got: MSG_AddEnergyInfo_Request", log);
        Assert.Contains("welfare_panel/Anchor/Window/meiri/tili/l0value: 12:00-14:00", screen);
        Assert.Contains("welfare_panel/Anchor/Window/meiri/tili/l1value: 18:00-20:00", screen);
        Assert.Contains("welfare_panel/Anchor/Window/meiri/tili/l2: The kitchen serves a meal now", screen);
        log = JobRun.ServerLog(() => screen = JobRun.Do("click welfare_panel/Anchor/Window/meiri/tili/btn", "frames 5", "show"));
        Assert.Contains("server got: MSG_AddEnergy_Request", log);
        Assert.Contains("welfare_panel/Anchor/Window/meiri/tili/l2: The kitchen serves no meal now", screen);
        // with no meal open the meal button is greyed: a touch asks nothing
        Assert.DoesNotContain("server got", JobRun.ServerLog(() => JobRun.Do("click welfare_panel/Anchor/Window/meiri/tili/btn", "frames 5")));

        screen = JobRun.Do("click welfare_panel/Anchor/Window/bgwindow/trAnchor/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window welfare_panel", screen);
    }

    // The welfare window's sign-in page shows the month the server gave at the connection: four
    // days and their rewards, one taken, day 2 missed ("Sign again"), day 3 to take ("Take", its
    // day tag). Taking day 3 (MSG_Sign_DailyReward_Request) is answered with it taken: its button
    // goes, a second touch on its reward only shows the item's tip. Signing day 2 again asks first
    // and, with five of the ten 玄铁 it costs, gets the code's message (-23501) and sends nothing.
    [Fact]
    public void TheSignInPageTakesTodaysRewardOnceAndRefusesASignAgainWithoutItsCost()
    {
        const string Page = "welfare_panel/Anchor/Window/meiri/qiandao/";
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click " + Menu + "welfare", "frames 5",
            "click welfare_panel/Anchor/Window/meiri/listview1/ListView/item(Clone)", "frames 5", "show");
        Assert.Contains(Page + "l2value: 2", screen);
        // the cells as `show` names them (clones of the list's template, or ones taken back from its cache)
        MatchCollection names = Regex.Matches(screen, Regex.Escape(Page + "List/") + @"(\S+)/it/l_name: (.*)");
        Assert.Equal(new[] { "真气", "金钱袋", "玄铁", "青锋剑" }, names.Select(name => name.Groups[2].Value.Trim()));
        string missed = Page + "List/" + names[1].Groups[1].Value + "/", today = Page + "List/" + names[2].Groups[1].Value + "/";
        Assert.Contains(missed + "tag_get/l0: Sign again", screen);
        Assert.Contains(today + "tag_get/l0: Take", screen);
        Assert.Contains(today + "tag_tl/l0: Day 3", screen);

        string log = JobRun.ServerLog(() => screen = JobRun.Do("click " + today + "tag_get", "frames 5", "show"));
        Assert.Contains("server got: MSG_Sign_DailyReward_Request {\"id\":2}", log);
        Assert.DoesNotContain(today + "tag_get/l0", screen);
        log = JobRun.ServerLog(() => screen = JobRun.Do("click " + today + "it/b1", "frames 5", "show"));
        Assert.DoesNotContain("server got", log);
        Assert.Contains("tips_panel/Anchor/Window1/name: 玄铁", screen);

        log = JobRun.ServerLog(() => screen = JobRun.Do("click tips_panel/Anchor/close", "click " + missed + "tag_get", "frames 2", "show"));
        Assert.Contains("affirm_panel/Anchor/Window/content: Sign this day again for [ffffff]玄铁[-] x10?", screen);
        log = JobRun.ServerLog(() => screen = JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 5", "show"));
        Assert.DoesNotContain("server got", log);
        Assert.Contains("rl1: Too few items to sign this day again", screen);

        screen = JobRun.Do("click welfare_panel/Anchor/Window/bgwindow/trAnchor/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window welfare_panel", screen);
        Assert.DoesNotContain("window affirm_panel", screen);
    }

    // The main menu's Activity entry (window 14) opens activity_panel, which asks for the day's
    // liveness: the rules give 40 of 100, the chests open at 20 and 60. The first chest shows its
    // items and its OK takes it (MSG_EventLivenessGetReward_Request, reward 0); once taken, or
    // while the liveness is short of the chest (the second one), OK is greyed and sends nothing.
    [Fact]
    public void TheActivityWindowShowsTheLivenessAndTakesAReachedChestOnce()
    {
        WorldJobTests.EnterWorld();
        string screen = null;
        string log = JobRun.ServerLog(() => screen = JobRun.Do("click " + Menu + "activity", "frames 5", "show"));
        Assert.Contains("server got: MSG_EventLivenessInfo_Request", log);
        Assert.Contains("window activity_panel (CDailyActivityPanel)", screen);
        Assert.Contains(Activity + "l_nunmber: 40/100", screen);
        Assert.Contains(Activity + "liveness/award0/l_10: 20", screen);
        Assert.Contains(Activity + "liveness/award1/l_10: 60", screen);
        Assert.Contains("activity_panel/rAnchor/item0/Label: My activities", screen);

        screen = JobRun.Do("click " + Activity + "liveness/award0", "frames 2", "show");
        Assert.Contains(Pick + "Label: Liveness chest", screen);
        Assert.Contains("/l_name: 金钱袋", screen);
        log = JobRun.ServerLog(() => JobRun.Do("click " + Pick + "style1/Btn1", "frames 5"));
        Assert.Contains("server got: MSG_EventLivenessGetReward_Request {\"reward_id\":0}", log);

        log = JobRun.ServerLog(() => JobRun.Do("click " + Activity + "liveness/award0", "frames 2", "click " + Pick + "style1/Btn1", "frames 5",
            "click " + Pick + "btn0", "click " + Activity + "liveness/award1", "frames 2", "click " + Pick + "style1/Btn1", "frames 5"));
        Assert.DoesNotContain("MSG_EventLivenessGetReward_Request", log);
        Assert.Contains("/l_name: 玄铁", JobRun.Do("show"));

        screen = JobRun.Do("click " + Pick + "btn0", "click activity_panel/trAnchor/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window activity_panel", screen);
        Assert.DoesNotContain("window skill_select_panel", screen);
    }

    // The activity window's row of the wisdom quiz (name and open level from its activity entry
    // sheet): a touch on it opens the activity's details (activity_multips_panel); its join
    // button, like the row's own, joins the activity (MSG_EventJoinActivity_Request, activity 68);
    // the rules answer with the quiz's opening notice, whose question opens the quiz window.
    [Fact]
    public void TheQuizJoinedFromItsActivityRowOpens()
    {
        const string Details = "activity_multips_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click " + Menu + "activity", "frames 5", "show");
        // the row as `show` names it (a clone of the list's template, or one taken back from its cache)
        string row = Regex.Match(screen, Regex.Escape(Activity + "list/ListView/") + @"(\S+)/name: Wisdom Quiz \(level 0\)").Groups[1].Value;
        Assert.NotEqual("", row);
        screen = JobRun.Do("click " + Activity + "list/ListView/" + row, "frames 5", "show");
        Assert.Contains(Details + "lv1/title: [b]Wisdom Quiz[/b]", screen);
        Assert.Contains(Details + "lv1/p_info/rl_desc: Answer the questions", screen);

        string log = JobRun.ServerLog(() => screen = JobRun.Do("click " + Details + "lv1/Btn0", "frames 10", "show"));
        Assert.Contains("server got: MSG_EventJoinActivity_Request {\"sheetId\":68,", log);
        Assert.Contains("affirm_panel/Anchor/Window/content: The wisdom quiz has begun. Join it?", screen);
        screen = JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("window question_panel (UIWisdomQuestionPanel)", screen);
        JobRun.Do("click question_panel/Anchor/Window/lv0/bquit", "click " + Details + "Btn0", "frames 2");

        log = JobRun.ServerLog(() => screen = JobRun.Do("click " + Activity + "list/ListView/" + row + "/btn", "frames 10", "show"));
        Assert.Contains("server got: MSG_EventJoinActivity_Request {\"sheetId\":68,", log);
        Assert.Contains("affirm_panel/Anchor/Window/content: The wisdom quiz has begun. Join it?", screen);
        screen = JobRun.Do("click affirm_panel/Anchor/Window/b2", "click activity_panel/trAnchor/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window question_panel", screen);
        Assert.DoesNotContain("window activity_multips_panel", screen);
        Assert.DoesNotContain("window affirm_panel", screen);
        Assert.DoesNotContain("window activity_panel", screen);
    }

    // A one-button activity's tip (activity_tips_panel): from its row, the ox hunt (level 10) whose
    // join button the code greys for a player below it (nothing is sent); from the calendar, the
    // hills patrol, whose join the welfare rules answer by taking the player to the hills.
    [Fact]
    public void AnActivitysTipOpensFromItsRowAndFromTheCalendar()
    {
        const string Tip = "activity_tips_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click " + Menu + "activity", "frames 5", "show");
        string row = Regex.Match(screen, Regex.Escape(Activity + "list/ListView/") + @"(\S+)/name: Ox Hunt \(level 10\)").Groups[1].Value;
        screen = JobRun.Do("click " + Activity + "list/ListView/" + row, "frames 5", "show");
        Assert.Contains(Tip + "lv1/title: [b]Ox Hunt[/b]", screen);
        Assert.Contains(Tip + "lv1/p_info/b_lv/Btn0/lvlabel: Needs level 10", screen);
        string log = JobRun.ServerLog(() => JobRun.Do("click " + Tip + "lv1/Btn0", "frames 5"));
        Assert.DoesNotContain("MSG_EventJoinActivity_Request", log);

        screen = JobRun.Do("click " + Tip + "Btn0", "click " + Activity + "calcudar", "frames 2", "show");
        string cell = Regex.Match(screen, @"(calendar_panel/Anchor/listview/ListView/\S+)/l1: Hills Patrol").Groups[1].Value;
        screen = JobRun.Do("click " + cell + "/it0/b1", "frames 5", "show");
        Assert.Contains(Tip + "lv1/p_info/rl_desc: Walk the hills and drive the beasts off", screen);
        log = JobRun.ServerLog(() => JobRun.Do("click " + Tip + "lv1/Btn0", "frames 5"));
        Assert.Contains("server got: MSG_EventJoinActivity_Request {\"sheetId\":91,", log);
        JobRun.UntilMapLoaded();
        Assert.Equal(2, GameClient.GetInstance().MapID);
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
    }

    // The activity window's calendar button opens calendar_panel: the week of the config's
    // calendar lines, the quiz on three days of the first, the hills patrol and the ox hunt on the
    // second.
    [Fact]
    public void TheCalendarShowsTheWeekOfActivities()
    {
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click " + Menu + "activity", "frames 5", "click " + Activity + "calcudar", "frames 2", "show");
        Assert.Contains("window calendar_panel (CActivityCalendarPanel)", screen);
        // the cells with a name, in order (the week's Monday first)
        MatchCollection cells = Regex.Matches(screen, @"calendar_panel/Anchor/listview/ListView/\S+/l1: (.*)");
        Assert.Equal(new[] { "Wisdom Quiz", "Wisdom Quiz", "Wisdom Quiz", "Hills Patrol", "Ox Hunt" },
            cells.Cast<Match>().Select(cell => cell.Groups[1].Value.Trim()));

        screen = JobRun.Do("click calendar_panel/Anchor/guanbi", "click activity_panel/trAnchor/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window calendar_panel", screen);
        Assert.DoesNotContain("window activity_panel", screen);
    }

    // The activation key window, opened as the login answer asking for a key opens it (LoginManager:
    // code -1413; the login server stand-in never asks). OK with no key sends nothing; a typed key
    // goes to the activation server, whose address is no server of this machine: the request is
    // refused, no key passes, the window stays open and the client stays where it was.
    [Fact]
    public void AnActivationKeyIsRefused()
    {
        JobRun.Start();
        GameStateType state = GameStateManager.GetInstance().GetCurrentStateType();
        GameUIManager.instance.ShowWindow("key_input_panel", true, null);
        string log = JobRun.ServerLog(() => JobRun.Do("frames 2", "click key_input_panel/Anchor/Window/b2", "frames 5",
            "type key_input_panel/Anchor/Window/Input ABCD-1234", "click key_input_panel/Anchor/Window/b2", "frames 30"));
        Assert.DoesNotContain("server got", log);
        string screen = JobRun.Do("show");
        Assert.Contains("window key_input_panel (CCDKeyPanel)", screen);
        Assert.Contains("key_input_panel/Anchor/Window/Input: [ABCD-1234]", screen);
        Assert.Equal(state, GameStateManager.GetInstance().GetCurrentStateType());

        screen = JobRun.Do("click key_input_panel/Anchor/Window/Btn0", "frames 2", "show");
        Assert.DoesNotContain("window key_input_panel", screen);
    }

    // The main menu's World level entry (window 123) opens worldlv_panel, which asks for the rank
    // list of the world level the server gave at the connection (3): its players, Ann and Bob.
    // A world level nobody has reached (4, as the server's update notice would give it) shows the
    // code's no-player text and no row.
    [Fact]
    public void TheWorldLevelShowsItsPlayersOrNone()
    {
        const string Window = "worldlv_panel/Anchor/Window/";
        WorldJobTests.EnterWorld();
        string screen = null;
        string log = JobRun.ServerLog(() => screen = JobRun.Do("click " + Menu + "worldlv", "frames 10", "show"));
        Assert.Contains("server got: MSG_WorldLevelInfo_Request {\"wl_ids\":[3]}", log);
        Assert.Contains("window worldlv_panel (CWorldLevelPanel)", screen);
        Assert.Contains(Window + "lv: 3", screen);
        Assert.Contains(Window + "list/ListView/item(Clone)/name: Ann", screen);
        Assert.Contains(Window + "list/ListView/item(Clone)[1]/name: Bob", screen);
        Assert.Contains(Window + "list/ListView/item(Clone)[1]/lv: 40", screen);
        Assert.DoesNotContain(Window + "none:", screen);

        JobRun.Do("click " + Window + "Btn0", "frames 2");
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_WorldLevelUpdate_Notice, new ZentaRix.PBMsgWorldLevelInfoResponse { current_id = 4 });
        log = JobRun.ServerLog(() => screen = JobRun.Do("frames 2", "click " + Menu + "worldlv", "frames 10", "show"));
        Assert.Contains("server got: MSG_WorldLevelInfo_Request {\"wl_ids\":[4]}", log);
        Assert.Contains(Window + "lv: 4", screen);
        Assert.Contains(Window + "none: Empty", screen);
        Assert.DoesNotContain("/name: Ann", screen);

        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_WorldLevelUpdate_Notice, new ZentaRix.PBMsgWorldLevelInfoResponse { current_id = 3 });
        screen = JobRun.Do("frames 2", "click " + Window + "Btn0", "frames 2", "show");
        Assert.DoesNotContain("window worldlv_panel", screen);
    }

    // The radar's map button opens the area map (activity_map_panel) of a map the map marker
    // config lists (map 1, town): its name, its teleport and NPC marks as rows, the user's marker
    // on the map. Elder Wu's row walks the user to him and talks (talk_panel), which closes the
    // map. In the dungeon (map 2, not in the config) the button opens nothing.
    [Fact]
    public void TheRadarsMapButtonOpensTheAreaMapAndItsNpcRowWalksThere()
    {
        const string Radar = "click main_interface_panel/radar_panel/Anchor_Bottom/Window/o/bf/ss1";
        const string Map = "activity_map_panel/Anchor/Window/";
        JobRun.EnterWorld("mapper", "Mapper");
        if (GameClient.GetInstance().MapID != 2)
        {
            T3MsgHandle.MsgDungeon.SendEnterDungeonEx(1, false);
            JobRun.UntilMapLoaded();
        }
        string screen = JobRun.Do("frames 5", Radar, "frames 5", "show");
        Assert.Contains("clicked main_interface_panel/radar_panel", screen);
        Assert.DoesNotContain("window activity_map_panel", screen);

        T3MsgHandle.MsgDungeon.SendDungeonLeaveRequest();
        JobRun.UntilMapLoaded();
        screen = JobRun.Do("frames 5", Radar, "frames 20", "show");
        Assert.Contains("window activity_map_panel (CUIAreaMapPanel)", screen);
        Assert.Contains(Map + "name: town", screen);
        Assert.Contains(Map + "list/ListView/item0/name: Town gate", screen);
        Assert.Contains(Map + "list/ListView/item1/name: Elder Wu", screen);
        Assert.Matches(@"Popup List/Popup List/Label: [1-9]线", screen); // the server's line, not -1
        CUIAreaMapPanel panel = GameUIManager.instance.GetWindow("activity_map_panel") as CUIAreaMapPanel;
        Assert.NotEqual(UnityEngine.Vector3.zero, panel.mUserTran.localPosition);

        screen = JobRun.Do("click " + Map + "list/ListView/item1", "frames 300", "show");
        Assert.Contains("talk_panel/Anchor_BottomLeft/Window/Left/Name: Elder Wu", screen);
        Assert.DoesNotContain("window activity_map_panel", screen);
        JobRun.Do("click talk_panel/Anchor_BottomRight/Window/Btn0", "frames 2");
    }
}
