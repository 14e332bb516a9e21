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

    // What the run printed (the game server stand-in's lines among them) while the commands ran.
    static string Logged(Func<string> run)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            log.WriteLine(run());
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    // In the world afresh (the bag rules' connect messages give the 玄铁 a challenge costs, the
    // friend rules Ann), Ann's player menu open from her row.
    static string AnnsMenu()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 30);
        }
        WorldJobTests.EnterWorld();
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/friend", "frames 5");
        return AnnsRow();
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
        T3Network.BitMemStream frame = new T3Network.BitMemStream();
        bool isSmallCode = true;
        uint code = T3Network.Action.ACTION_PROTO_CODE;
        uint id = (uint)message;
        frame.Serial(ref isSmallCode);
        frame.Serial(ref code, 2);
        frame.Serial(ref id);
        MemoryStream body = new MemoryStream();
        ProtoBuf.Serializer.NonGeneric.Serialize(body, notice);
        byte[] bytes = body.ToArray();
        frame.SerialArray(ref bytes);
        byte[] data = new byte[frame.Length()];
        Array.Copy(frame.Buffer(), data, data.Length);
        GameClient.GetInstance().GetNetManager().Dispatch(data);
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

        screen = Logged(() => JobRun.Do("click " + Duel + "challenge", "frames 10", "show"));
        Assert.Contains("server got: MSG_ApplyDuel_Request {\"dec_roleid\":1000,\"gatewayid\":0,\"slot\":7}", screen);
        Assert.Contains("DUEL_CHALLENGE_SUCCESS", screen);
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
        screen = Logged(() => JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/rl:")), "frames 5", "show"));
        Assert.DoesNotContain("MSG_ApplyDuel_Request", screen);
        Assert.Contains("DUEL_WATTING_PROMTER", screen);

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

        screen = Logged(() => JobRun.Do("click " + Duel + "lv1/b2", "frames 10", "show"));
        Assert.Contains("server got: MSG_DoDuel_Request {\"optype\":\"Duel_Reject\"", screen);
        Assert.Contains("DUEL_REFUSE_SUCCESS", screen);
        Assert.DoesNotContain("window juedou_panel", screen);

        Assert.Contains(Duel + "lv1/b1/Label: Accept", AnnChallenges());
        screen = Logged(() => JobRun.Do("click " + Duel + "lv1/b1", "frames 10", "show"));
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
        string screen = Logged(() => JobRun.Do("click " + Menu + "item7", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKRequest_Request {\"player_id\":16777216000}", screen);
        Assert.Contains("message_box_panel/Anchor/Window/rl1: Waiting for the answer to your challenge", screen);
        Assert.Contains("message_box_panel/Anchor/Window/lv1/b3/rl: Cancel (10)", screen);

        screen = Logged(() => JobRun.Do("click message_box_panel/Anchor/Window/lv1/b3", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKCancel_Report {}", screen);
        Assert.DoesNotContain("window message_box_panel", screen);

        JobRun.Do("click " + Friends + "tab1", "frames 5");
        string row = JobRun.Do("show").Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(Friends + "list/ListView/") && l.EndsWith("/l0: Bob"));
        JobRun.Do("click " + row.Substring(0, row.LastIndexOf("/l0:")) + "/it1/b1", "frames 5");
        screen = Logged(() => JobRun.Do("click " + Menu + "item7", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKRequest_Request {\"player_id\":16793993216}", screen);
        Assert.Contains("challenge_reject", screen);
        Assert.DoesNotContain("window message_box_panel", screen);
        BackTo(found);
    }

    // Ann challenges the player: the code asks him whether he takes it up; his yes goes to the
    // server.
    [Fact]
    public void AChallengeForThePlayerIsAnswered()
    {
        GameStateType found = GameStateManager.GetInstance().GetCurrentStateType();
        WorldJobTests.EnterWorld();
        Notice(ZentaRix.EDalrotecMessageId.MSG_PlayerPKRequest_Notice,
            new ZentaRix.PBMsgPlayerPKRequestNotice { player_name = "Ann", char_level = 12, char_role = 1 });
        string screen = JobRun.Do("frames 2", "show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Ann (level 12 ", screen);
        screen = Logged(() => JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 5", "show"));
        Assert.Contains("server got: MSG_PlayerPKResponse_Report {\"accept\":true}", screen);
        Assert.DoesNotContain("window affirm_panel", screen);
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
        string screen = Logged(() => JobRun.Do("click activity_panel/rAnchor/item1", "frames 160", "show"));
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
        screen = Logged(() => JobRun.Do("click " + Page + "Button", "frames 5"));
        Assert.Contains("server got: MSG_EventJoinActivity_Request {\"sheetId\":600070,\"arg1\":1}", screen);
        JobRun.Do("click activity_panel/trAnchor/Btn0", "frames 2");
        BackTo(found);
    }
}
