using System;
using System.IO;
using System.Linq;
using FenteDex;
using Xunit;

// The PvP jobs from the start: in the world, a friend's player menu (friend window from the main
// menu, his row's button) offers the duel; the duel window's challenge goes to the server, which
// (rules/pvp.json) tells the player the duel waits for Ann's answer. A challenge for the player
// comes as the server's duel notice (what stubs/GameServer/duel_invite.json sends at the
// connection); his answer goes to the server, which ends the wait. Each job ends where it found
// the client.
public class PvpJobTests
{
    const string Friends = "friends_panel/Anchor/Window/";
    const string Menu = "function_menu_panel/Anchor/Window/b_help/sv/ExUIGrid/ExUIDragPanelContents/list_acc/";
    const string Duel = "juedou_panel/Anchor/Window/";

    // In the world afresh (the bag rules' connect messages give the 玄铁 a challenge costs, the
    // friend rules Ann), Ann's player menu open from her row.
    static string AnnsMenu()
    {
        Afresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5");
        return AnnsRow();
    }

    // In the world afresh: the connection's rules sent again, nothing left over from other jobs.
    static void Afresh()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 30);
        }
        WorldJobTests.EnterWorld();
    }

    // Ann's player menu, from her row of the open friend window.
    static string AnnsRow()
    {
        string screen = JobRun.Do("show");
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Friends + "list/ListView/") && l.EndsWith("/l0: Ann"));
        return JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/l0:")) + "/it1/b1", "frames 5", "show");
    }

    static void BackTo(GameStateType found)
    {
        if (found != GameStateType.EMainGame && GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
            JobRun.Do("frames 1");
        }
    }

    // The server's notice, handed to the client's own dispatch as the game server's frame.
    static void Notice(ZentaRix.EDalrotecMessageId message, object notice)
    {
        JobRun.ServerSends(message, notice);
    }

    static void DuelNotice(ZentaRix.PBMsgDuelInfoNotice notice)
    {
        Notice(ZentaRix.EDalrotecMessageId.MSG_DuelInfo_Notice, notice);
    }

    // The duel that waits ends (the server's notice when the other side has answered).
    static void DuelEnds()
    {
        DuelNotice(new ZentaRix.PBMsgDuelInfoNotice { duel_state = ZentaRix.PBDuelState.DuelState_End });
        JobRun.Do("frames 2");
    }

    // Ann challenges the player (what stubs/GameServer/duel_invite.json sends).
    static string AnnChallenges()
    {
        DuelNotice(new ZentaRix.PBMsgDuelInfoNotice
        {
            duel_state = ZentaRix.PBDuelState.DuelState_Wait,
            endtime = 1797210000,
            src_duel = new ZentaRix.PBDuelData { roleid = 1000, gatewayid = 1, name = "Ann", level = 12, battle = 300, char_id = 16777216000 },
            dec_duel = new ZentaRix.PBDuelData { roleid = (uint)GameClient.GetInstance().UserRoleId, gatewayid = 1, level = 1 },
        });
        return JobRun.Do("frames 2", "show");
    }

    // The player challenges Ann: the duel window shows her, the challenge (with the 玄铁 of bag
    // cell 7) reaches the server, and the window counts down the wait for her answer; a second
    // challenge while one waits gets the code's message and sends nothing.
    [Fact]
    public void ChallengingAFriendToADuelWaitsForHerAnswer()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        Assert.Contains(Menu + "item6/rl: Duel", AnnsMenu());
        string screen = JobRun.Do("click " + Menu + "item6", "frames 5", "show");
        Assert.Contains(Duel + "rl1: [] Ann Power: ", screen);
        Assert.Contains(Duel + "information/rl2: You challenge to a duel", screen);
        Assert.Contains(Duel + "challenge/rl: Challenge", screen);

        screen = JobRun.Logged(() => JobRun.Do("click " + Duel + "challenge", "frames 10", "show"));
        Assert.Contains("server got: MSG_ApplyDuel_Request {\"dec_roleid\":1000,\"gatewayid\":0,\"slot\":7}", screen);
        Assert.Contains("Duel challenge sent", screen);
        // The server's notice that the duel waits names the challenger by his role: the shipped
        // rules name role 1 (a new user's first character); the one for this player names his.
        DuelEnds();
        DuelNotice(new ZentaRix.PBMsgDuelInfoNotice
        {
            duel_state = ZentaRix.PBDuelState.DuelState_Wait,
            endtime = 1797210000,
            src_duel = new ZentaRix.PBDuelData { roleid = (uint)GameClient.GetInstance().UserRoleId, gatewayid = 1, level = 1 },
            dec_duel = new ZentaRix.PBDuelData { roleid = 1000, name = "Ann", level = 12 },
        });
        screen = JobRun.Do("frames 2", "show");
        Assert.Contains(Duel + "rl1: [] Ann Power: ", screen);
        Assert.Contains(Duel + "challenge/rl: Waiting ", screen);

        string row = AnnsRow().Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("rl: Duel"));
        screen = JobRun.Logged(() => JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/rl:")), "frames 5", "show"));
        Assert.DoesNotContain("MSG_ApplyDuel_Request", screen);
        Assert.Contains("A duel is already waiting", screen);

        DuelEnds();
        Assert.DoesNotContain("window juedou_panel", JobRun.Do("show"));
        BackTo(found);
    }

    // Ann's challenge opens the duel window with her line and the answers; the player refuses it
    // (the answer reaches the server, the code's message shows, the wait ends and the window
    // closes), then accepts her next one.
    [Fact]
    public void AnsweringADuelChallengeRefusesOrAcceptsIt()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        string screen = AnnChallenges();
        Assert.Contains(Duel + "rl1: [local] Ann Power: 300", screen);
        Assert.Contains(Duel + "information/rl2: You are challenged to a duel", screen);
        Assert.Contains(Duel + "lv1/b2/rl: Refuse (", screen);
        Assert.DoesNotContain(Duel + "challenge/rl", screen);

        screen = JobRun.Logged(() => JobRun.Do("click " + Duel + "lv1/b2", "frames 10", "show"));
        Assert.Contains("server got: MSG_DoDuel_Request {\"optype\":\"Duel_Reject\"", screen);
        Assert.Contains("Duel refused", screen);
        Assert.DoesNotContain("window juedou_panel", screen);

        Assert.Contains(Duel + "lv1/b1/Label: Accept", AnnChallenges());
        screen = JobRun.Logged(() => JobRun.Do("click " + Duel + "lv1/b1", "frames 10", "show"));
        Assert.Contains("server got: MSG_DoDuel_Request {\"optype\":\"Duel_Agree\"", screen);
        Assert.DoesNotContain("window juedou_panel", screen);
        BackTo(found);
    }

    // The player challenges Ann: the challenge reaches the server, and the box waiting for her
    // answer shows; withdrawn, it goes to the server as withdrawn. Bob refuses one: the code's
    // message shows and no box waits.
    [Fact]
    public void ChallengingAPlayerWaitsForHisAnswer()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        Assert.Contains(Menu + "item7/rl: Challenge", AnnsMenu());
        string screen = JobRun.Logged(() => JobRun.Do("click " + Menu + "item7", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKRequest_Request {\"player_id\":16777216000}", screen);
        Assert.Contains("message_box_panel/Anchor/Window/rl1: Waiting for the answer to your challenge", screen);
        Assert.Contains("message_box_panel/Anchor/Window/lv1/b3/rl: Cancel (10)", screen);

        screen = JobRun.Logged(() => JobRun.Do("click message_box_panel/Anchor/Window/lv1/b3", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKCancel_Report {}", screen);
        Assert.DoesNotContain("window message_box_panel", screen);

        JobRun.Do("click " + Friends + "tab1", "frames 5");
        string row = JobRun.Do("show").Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Friends + "list/ListView/") && l.EndsWith("/l0: Bob"));
        JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/l0:")) + "/it1/b1", "frames 5");
        screen = JobRun.Logged(() => JobRun.Do("click " + Menu + "item7", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKRequest_Request {\"player_id\":16793993216}", screen);
        Assert.Contains("The challenge was refused", screen);
        Assert.DoesNotContain("window message_box_panel", screen);
        BackTo(found);
    }

    // Ann challenges the player: the code asks him whether he takes it up; his yes goes to the
    // server, which gives the challenge's result: the result window (player_pk_panel) shows him
    // the winner against Ann.
    [Fact]
    public void AChallengeForThePlayerIsAnswered()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        Notice(ZentaRix.EDalrotecMessageId.MSG_PlayerPKRequest_Notice,
            new ZentaRix.PBMsgPlayerPKRequestNotice { player_name = "Ann", char_level = 12, char_role = 1 });
        string screen = JobRun.Do("frames 2", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Ann (level 12 ", screen);
        screen = JobRun.Logged(() => JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKResponse_Report {\"accept\":true}", screen);
        Assert.DoesNotContain("window affirm_panel", screen);
        Assert.Contains("player_pk_panel/Anchor/Window/name: Ann", screen);
        Assert.Contains("player_pk_panel/Anchor/Window/win/Label: Victory", screen);
        Assert.DoesNotContain("player_pk_panel/Anchor/Window/lose/", screen);
        Assert.DoesNotContain("window player_pk_panel", JobRun.Do("click player_pk_panel/Anchor/Window/close", "frames 2", "show"));
        BackTo(found);
    }

    // The activity window's world bosses tab asks the server for the wild bosses: the maps with
    // bosses (the config's); the first map chosen, its boss with its life and line, its name and
    // description; on the second map it is dead till its revival; its go button asks to join its
    // activity on its line.
    [Fact]
    public void TheWorldBossesListShowsTheBossesAndGoesToOne()
    {
        const string Page = "activity_panel/Anchor/Window/list/yewai/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/activity", "frames 5");
        // the page asks every five seconds
        string screen = JobRun.Logged(() => JobRun.Do("click activity_panel/rAnchor/item1", "frames 160", "show"));
        Assert.Contains("activity_panel/rAnchor/item1/Label: World bosses", screen);
        Assert.Contains("server got: MSG_WildActStatus_Request {}", screen);
        Assert.Contains(Page + "listview1/ListView/item(Clone)/name: Town", screen);
        Assert.Contains(Page + "listview1/ListView/item(Clone)[1]/name: Hills", screen);
        // a map's bosses show when it is chosen
        screen = JobRun.Do("click " + Page + "listview1/ListView/item(Clone)", "frames 5", "show");
        // the boss row: a clone of the list's template, or one taken back from its cache
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Page + "listview2/ListView/") && l.EndsWith("/name: Demon Ox King (level 1)"));
        row = row.Substring(0, row.LastIndexOf("/name:"));
        Assert.Contains(row + "/l2: 45.5%", screen);
        Assert.Contains(row + "/l3: Line 1", screen);
        Assert.Contains(Page + "rl_desc: The demon ox roams the hills east of the town.", screen);

        screen = JobRun.Do("click " + Page + "listview1/ListView/item(Clone)[1]", "frames 5", "show");
        Assert.Contains("/l1: Revives at", screen);
        Assert.DoesNotContain("/l2: 45.5%", screen);

        JobRun.Do("click " + Page + "listview1/ListView/item(Clone)", "frames 5");
        screen = JobRun.Logged(() => JobRun.Do("click " + Page + "Button", "frames 5"));
        Assert.Contains("server got: MSG_EventJoinActivity_Request {\"sheetId\":600070,\"arg1\":1}", screen);
        JobRun.Do("click activity_panel/trAnchor/Btn0", "frames 2");
        BackTo(found);
    }
    // The Demon Ox King of the Hills revives on line 2 (the server's relive notice, what
    // stubs/GameServer/boss_hills.json answers for the bosses): chosen on the world bosses' page,
    // its go button takes the player to the Hills (map 2), beside the boss. The client is left at
    // the login screen (the Hills are not the world the other jobs start in).
    [Fact]
    public void GoingToARevivedWorldBossTakesThePlayerBesideIt()
    {
        const string Page = "activity_panel/Anchor/Window/list/yewai/";
        WorldJobTests.EnterWorld();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/activity", "frames 5", "click activity_panel/rAnchor/item1");
        // the page asks every five seconds: the notice comes just after an answer
        string log = string.Empty;
        for (int i = 0; i < 20 && !log.Contains("MSG_WildActStatus_Request"); i++)
        {
            log = JobRun.Logged("frames 10");
        }
        Notice(ZentaRix.EDalrotecMessageId.MSG_WildActStatus_Notice, new ZentaRix.PBMsgWildBossReliveNotice
        {
            wild_status = { new ZentaRix.PBWildActStatus { activity_sheet = 600070, map_id = 2, line_number = 2, left_hp = 8000, map_x = 20, map_y = 20 } },
        });
        string screen = JobRun.Do("frames 1", "click " + Page + "listview1/ListView/item(Clone)[1]", "frames 2", "show");
        Assert.Contains("/l2: 80%", screen);
        Assert.Contains("/l3: Line 2", screen);
        screen = JobRun.Logged("click " + Page + "Button", "frames 60", "show");
        Assert.Contains("server got: MSG_EventJoinActivity_Request {\"sheetId\":600070,\"arg1\":2}", screen);
        Assert.Equal(2, GameClient.GetInstance().MapID);
        Assert.Matches(@"entity User \S+ at \(18, 0, 20\)", screen);
        Assert.Contains("entity NPC Demon Ox King at (20, 0, 20)", screen);
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
        JobRun.Do("frames 1");
    }

    // Elder Wu's camp change, in the world afresh (unmarried: his fourth function fits the talk
    // window): the quest "A Wedding" walks to him, his "Change camp" asks the server for the camps;
    // the window shows their scores and names (the last ranked one weak) and opens on the weakest's
    // cost and gain; the strongest costs more 玄铁 than the bag holds (5 of 8); the second, chosen
    // and asked, is named in the code's question, and the yes changes camp (the player leads the
    // chat rules' team): the window closes.
    [Fact]
    public void ChangingCampAtElderWuAsksAndChangesToTheChosenCamp()
    {
        const string Talk = "talk_panel/Anchor_BottomRight/Window/";
        const string Camp = "changecamp_panel/Anchor/Window/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        Afresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mission", "frames 5", "click task_panel/rAnchor/Tab0", "frames 5");
        string row = JobRun.Do("show").Split('\n').Select(l => l.Trim()).First(l => l.EndsWith("/name: A Wedding"));
        JobRun.Do("click " + row.Substring(0, row.IndexOf("/name: ")), "frames 5", "click task_panel/cAnchor/P0/Btn0");
        string screen = string.Empty;
        for (int i = 0; i < 60 && !screen.Contains("/Label: Propose"); i++)
        {
            screen = JobRun.Do("frames 10", "show");
        }
        // Elder Wu's functions as stubs/GameServer/camp_npc.json answers them (the shipped rules
        // give his store and warehouse in the talk's last two places), handed on as MsgBotChat does
        NpcFunctionManager.Instance.OnNpcFunctionInfo("500001.creature", new System.Collections.Generic.List<NpcFuncItem>
        {
            new NpcFuncItem { mBtnName = "npc_func_marry", Description = "Marry", RequestLevel = "0" },
            new NpcFuncItem { mBtnName = "npc_func_switch_camp", Description = "SwitchCamp", RequestLevel = "0" },
        });
        screen = JobRun.Do("frames 5", "show");
        string button = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Talk) && l.EndsWith("/Label: Change camp"));

        screen = JobRun.Logged(() => JobRun.Do("click " + button.Substring(0, button.IndexOf("/Label:")), "frames 10", "show"));
        Assert.Contains("server got: MSG_CheckTransCamp_Request {}", screen);
        Assert.Contains(Camp + "camp0/score: 125万", screen);
        Assert.Contains(Camp + "camp1/name: 逍遥", screen);
        Assert.Contains(Camp + "camp2/name: 天机(weak)", screen);
        Assert.Contains(Camp + "cost/it0/l_num: 5/3", screen);
        Assert.Contains(Camp + "gain/it0/l_name: 真气", screen);
        Assert.Contains(Camp + "cost/it0/l_num: 5/8", JobRun.Do("click " + Camp + "camp0", "frames 2", "show"));

        screen = JobRun.Logged(() => JobRun.Do("click " + Camp + "camp1", "click " + Camp + "btn_ok", "frames 10", "show"));
        Assert.Contains("server got: MSG_ReadyTransCamp_Request {\"dest_camp_id\":2}", screen);
        Assert.Contains("affirm_panel/Anchor/Window/content: Change to 逍遥?", screen);
        screen = JobRun.Logged(() => JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 10", "show"));
        Assert.Contains("server got: MSG_TransCampLeader_Request {\"dest_camp_id\":2}", screen);
        Assert.DoesNotContain("window changecamp_panel", screen);
        BackTo(found);
    }

    const string Activities = "guild_activity_panel/Anchor/Window/";
    const string Fights = "spanbattlefightlist_panel/Anchor/Window/";
    const string Support = "spanbattlesupport_panel/Anchor/Window/";

    // In the world afresh, the guild home's activities open (the server tells of the cross-server
    // battle) and the cross-server battle chosen.
    static string CrossServerBattle()
    {
        Afresh();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/guild", "frames 10", "click guild_background_panel/rAnchor/Tab2", "frames 10");
        return JobRun.Do("click " + Activities + "list/ListView/item(Clone)[2]", "frames 5", "show");
    }

    // The battle list open: asked of the server, it shows the player's group.
    static string FightList()
    {
        CrossServerBattle();
        return JobRun.Logged("click " + Activities + "kuafu/Btn1", "frames 10", "show");
    }

    static void CloseFightList()
    {
        JobRun.Do("click " + Fights + "Btn0", "frames 2");
    }

    // The guild home's activities list the cross-server battle; its battle list, before the
    // battle's races have begun (the server's news of the battle names a race start to come), gets
    // the code's message and asks the server nothing.
    [Fact]
    public void TheCrossServerBattleListBeforeTheRacesGetsTheCodesMessage()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        string screen = CrossServerBattle();
        Assert.Contains(Activities + "Label3: Cross-server Battle", screen);
        Assert.Contains(Activities + "kuafu/Btn1/l1: Battle list", screen);
        Notice(ZentaRix.EDalrotecMessageId.MSG_SPImBattleInfo_Response,
            new ZentaRix.PBMatchBasic { match_id = 1, origin_match_id = 1, match_status = 0, race_start_time = 1797296400 });
        screen = JobRun.Logged(() => JobRun.Do("frames 2", "click " + Activities + "kuafu/Btn1", "frames 5", "show"));
        Assert.Contains("rl1: The bidding is not open", screen);
        Assert.DoesNotContain("MSG_SPImBat_BetInfo_Request", screen);
        Assert.DoesNotContain("window spanbattlefightlist_panel", screen);
        screen = JobRun.Logged(() => JobRun.Do("click " + Activities + "kuafu/Btn0", "frames 5", "show"));
        Assert.DoesNotContain("MSG_SPImBat_SignInfo_Request", screen);
        Assert.DoesNotContain("window new_bidding_time_panel", screen);
        BackTo(found);
    }

    // In the races, the battle's bidding asks the server for the bids and shows them, the highest
    // first (of two equal bids the earlier), the time to bid over, and the player's guild's
    // standing.
    [Fact]
    public void TheCrossServerBattleBiddingListsTheGuildsBids()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        CrossServerBattle();
        string screen = JobRun.Logged(() => JobRun.Do("click " + Activities + "kuafu/Btn0", "frames 10", "show"));
        const string Bids = "new_bidding_time_panel/Anchor/Window/";
        Assert.Contains("server got: MSG_SPImBat_SignInfo_Request {\"match_id\":0,\"force\":true}", screen);
        Assert.Contains(Bids + "time: Bidding ends in time over", screen);
        Assert.Contains(Bids + "list/ListView/item(Clone)/l3: Sun", screen);
        Assert.Contains(Bids + "list/ListView/item(Clone)[1]/l3: Wind", screen);
        Assert.Contains(Bids + "list/ListView/item(Clone)[2]/l3: Cloud", screen);
        Assert.Contains(Bids + "mine/l1: Rank 3", screen);
        Assert.Contains(Bids + "mine/rl: [I=1,34,34]#ui_icon_1:bangpaizijin[/I]2500", screen);
        Assert.DoesNotContain("window new_bidding_time_panel", JobRun.Do("click " + Bids + "Btn0", "frames 2", "show"));
        BackTo(found);
    }

    // In the races, the battle list asks for the backing and shows the player's group (Group A):
    // the first round's matches as fought, the second round's (now) lit, the third not started;
    // Group B's tab shows its own guilds; the schedule shows the rounds' times.
    [Fact]
    public void TheCrossServerBattleListShowsTheGroupsRounds()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        string screen = FightList();
        Assert.Contains("server got: MSG_SPImBat_BetInfo_Request {}", screen);
        Assert.Contains(Fights + "time: Next fight at ", screen);
        Assert.Contains(Fights + "groupfight/r0/it0/1/0/name: [a0a0a0]Moon\nlocal[-]", screen);
        Assert.Contains(Fights + "groupfight/r1/it0/0/0/name: [ffd700]Cloud\nlocal[-]", screen);
        Assert.Contains(Fights + "groupfight/r1/it0/1/0/name: [ffd700]Sun\nlocal[-]", screen);
        Assert.Contains(Fights + "groupfight/r2/it0/0/0/name: [a0a0a0]Not started[-]", screen);

        screen = JobRun.Do("click " + Fights + "group/tabs/tab1", "frames 2", "show");
        Assert.Contains(Fights + "groupfight/r1/it0/0/0/name: [ffd700]Wind\nlocal[-]", screen);
        Assert.DoesNotContain("Cloud", screen.Substring(screen.IndexOf("window spanbattlefightlist_panel")));

        // the schedule: each round's day and hours
        screen = JobRun.Do("click " + Fights + "Btn2", "frames 2", "show");
        Assert.Matches(@"fight_time_panel/Anchor/Window/t2: \d{4}-\d\d-\d\d\n\d\d:\d\d-\d\d:\d\d", screen);
        JobRun.Do("click fight_time_panel/Anchor/Window/Btn0", "frames 2");
        CloseFightList();
        BackTo(found);
    }

    // A guild of the round now fought (Sun) is backed: its window shows it and its rate, the code
    // asks to back it with the chosen gold, and the yes reaches the server, whose answer marks the
    // bet. Backing a guild of the round already fought (Moon) gets the code's -23400, and nothing
    // is sent.
    [Fact]
    public void BackingAGuildOfTheRoundNowFoughtIsAskedAndSent()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        FightList();
        string screen = JobRun.Do("click " + Fights + "groupfight/r1/it0/1/0", "frames 10", "show");
        Assert.Contains(Support + "name: Sun", screen);
        Assert.Contains(Support + "bet: Rate 1.5", screen);
        Assert.Contains(Support + "levels/lv1/rl: [I=1,34,34]#ui_icon_1:jinyuanbao[/I]500", screen);
        screen = JobRun.Do("click " + Support + "levels/lv0", "click " + Support + "Btn1", "frames 5", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Back this guild at rate 1.5 for [I=1,34,34]#ui_icon_1:jinyuanbao[/I]100?", screen);
        screen = JobRun.Logged("click affirm_panel/Anchor/Window/b1", "frames 10");
        Assert.Contains("server got: MSG_SPImBat_Betting_Request {\"guild_id\":3,\"bet_lv\":1}", screen);
        // the bet's level stays chosen, the other is closed (the tabs' sprites)
        CSpanBattleSupportPanel panel = (CSpanBattleSupportPanel)GameUIManager.instance.GetWindow("spanbattlesupport_panel");
        Assert.True(panel.m_SupportLevel[0].pressed);
        Assert.True(panel.m_SupportLevel[1].disable);

        JobRun.Do("click " + Support + "Btn0", "frames 2", "click " + Fights + "groupfight/r0/it0/1/0", "frames 10");
        screen = JobRun.Logged("click " + Support + "Btn1", "frames 5", "show");
        Assert.Contains(Support + "name: Moon", screen);
        Assert.Contains("That round is already fought", screen);
        Assert.DoesNotContain("window affirm_panel", screen);
        Assert.DoesNotContain("MSG_SPImBat_Betting_Request", screen);
        JobRun.Do("click " + Support + "Btn0", "frames 2");
        CloseFightList();
        BackTo(found);
    }

    // The battle list's support rank asks for the backing again: the guilds by the gold backed
    // (rank, server, guild, gold) and the player's guild's rank.
    [Fact]
    public void TheSupportRankListsTheBackedGuilds()
    {
        const string Rank = "spanbattlesupportrank_panel/Anchor/Window/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        FightList();
        string screen = JobRun.Logged("click " + Fights + "group/support", "frames 10", "show");
        Assert.Contains("server got: MSG_SPImBat_BetInfo_Request {}", screen);
        Assert.Contains(Rank + "mine: My guild's rank: 2", screen);
        string row = screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Rank + "list/ListView/") && l.EndsWith("/l3: Sun"));
        row = row.Substring(0, row.LastIndexOf("/l3:"));
        Assert.Contains(row + "/l1: 1", screen);
        Assert.Contains(row + "/l2: local", screen);
        Assert.Contains(row + "/rl: [I=1,34,34]#ui_icon_1:jinyuanbao[/I]5000", screen);
        Assert.Contains("/l3: Cloud", screen);
        JobRun.Do("click " + Rank + "Btn0", "frames 2");
        CloseFightList();
        BackTo(found);
    }

    // The main menu's Arena (arena_panel): at level 1 the code's level check refuses it; at level
    // 10 it shows the server's kills, its match goes to the server, whose match is confirmed, and
    // the opponent the server names shows.
    [Fact]
    public void TheArenaMatchesAndNamesTheOpponent()
    {
        const string Arena = "arena_panel/Anchor/Window/";
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        LevelComes(1);
        string screen = JobRun.Do("frames 2", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/arena", "frames 5", "show");
        Assert.Contains("The arena opens at level 9", screen);
        Assert.DoesNotContain("window arena_panel", screen);

        LevelComes(10);
        screen = JobRun.Logged("frames 2", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/arena", "frames 5", "show");
        Assert.Contains("server got: MSG_ArenaGetPvPKills_Request {}", screen);
        Assert.Contains(Arena + "kills: 7", screen);
        screen = JobRun.Logged("click " + Arena + "match", "frames 5", "show");
        Assert.Contains("server got: PVP:ASK_FOR_MATCH {\"type\":0}", screen);
        Assert.Contains(Arena + "lv1/rl: 30", screen);
        screen = JobRun.Logged("click " + Arena + "lv1/b1", "frames 5", "show");
        Assert.Contains("server got: PVP:OK_IN {}", screen);
        Assert.Contains(Arena + "enemy: Ann 12", screen);
        Assert.Contains("Waiting for the other side", screen);
        JobRun.Do("click " + Arena + "close", "frames 2");
        LevelComes(1);
        BackTo(found);
    }

    // The server's database update of the player's level (what ../arena_level.json sends at the
    // connection), handed to the client's own dispatch as the game server's frame.
    static void LevelComes(long level)
    {
        JobRun.ServerUpdatesPlayer(ZentaRix.EClientDatabasePropType.LEVEL, level);
    }
}
