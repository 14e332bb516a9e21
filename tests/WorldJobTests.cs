using System;
using System.IO;
using Common;
using FenteDex;
using Xunit;

// The in-game jobs from the start, as a player does them with run/'s typed commands: into the
// world, the joystick, back to the login screen and in again.
public class WorldJobTests : IDisposable
{
    const string Login = "login_panel/Anchor/Window/";
    const string Create = "char_create_panel/RightAnchor/Window/";
    const string Main = "main_interface_panel/";

    // Into the world as Wendy (her character made on the first login): what `show` printed there.
    internal static string EnterWorld()
    {
        return JobRun.EnterWorld("wendy", "Wendy");
    }

    // Each job ends back at the login screen, where the other job tests start.
    public void Dispose()
    {
        GameStateType state = GameStateManager.GetInstance().GetCurrentStateType();
        if (state == GameStateType.EChrSelect || state == GameStateType.ELoadScene || state == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Do("frames 2");
        }
    }

    [Fact]
    public void EnteringTheWorldShowsTheMainInterfaceWithThePlayersNameAndLevel()
    {
        string screen = EnterWorld();
        Assert.Equal(GameStateType.EMainGame, GameStateManager.GetInstance().GetCurrentStateType());
        Assert.Contains("window main_interface_panel (CUIMainWindowPanel)", screen);
        Assert.Contains(Main + "head_panel/Anchor/Window/l_name: Wendy", screen);
        Assert.Contains(Main + "head_panel/Anchor/Window/l_lv: 1", screen);
        Assert.Contains("\nentity User Wendy at (16, 0, 16)", screen);
        Assert.Contains(Main + "menu_panel/TopAnchor/parent/Topmenu/system/l1: System", screen);
        Assert.DoesNotContain("window load_scene_step_panel", screen);
        Assert.Contains("\nentity ", screen);
    }

    // The map's windows (scene_ui_control_config) include the names over heads: the player's and
    // Elder Wu's. In the dungeon a monster struck shows its life bar, fallen to what the fight
    // report as the server sends it leaves (60 of 120).
    [Fact]
    public void NamesShowOverTheHeadsAndAStruckMonstersLifeBar()
    {
        string screen = EnterWorld();
        Assert.Contains("window head_name_panel (UIHeadInfoPanelEx)", screen);
        Assert.Contains("/r1: Wendy\n", screen);
        Assert.Contains("/r1: Elder Wu\n", screen);
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(1, false);
        JobRun.UntilMapLoaded();
        Assert.DoesNotContain("/pb1: <", JobRun.Do("frames 10", "show"));
        ZentaRix.PBReport report = new ZentaRix.PBReport { src = 1, all_cmd_list = new ZentaRix.PBCmdActAll() };
        ZentaRix.PBCmdAct struck = new ZentaRix.PBCmdAct();
        struck.cmd_list.Add(new ZentaRix.PBCmdUnit { ActionID = ZentaRix.EFightAction.Hurt, datasetID = 78, srcDatasetID = 1 });
        struck.cmd_list[0].Param.AddRange(new[] { 60, 0, 0, 60, 120 });
        report.all_cmd_list.all_cmd_list.Add(struck);
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_FightReport_Notice, new ZentaRix.PBMsgFightReportNotice { report = report });
        Assert.Contains("/pb1: <0.5>", JobRun.Do("frames 10", "show"));
    }

    // In the dungeon a monster struck down calls out (the server's dungeon talk): a bubble over its
    // head in the speech bubbles' window, the right-hand one for the monster at 18, 18, the
    // left-hand one for the monster at 14, 20, seen by the map's camera.
    [Fact]
    public void AMonsterStruckDownCallsOutInABubbleOverItsHead()
    {
        EnterWorld();
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(1, false);
        JobRun.UntilMapLoaded();
        string screen = JobRun.Do("frames 10", "click battle_interface_panel/BRAnchor/Window/skill/s0/b1", "frames 10", "show");
        Assert.Contains("chat_bubble_panel/Anchor/Window/monster1(Clone)/l_text: The pack will avenge me!", screen);
        screen = JobRun.Do("frames 40", "click battle_interface_panel/BRAnchor/Window/skill/s1/b1", "frames 10", "show");
        Assert.Contains("chat_bubble_panel/Anchor/Window/monster2(Clone)/l_text: The pack will avenge me!", screen);
    }

    // A map change takes the player out of map 1's view: the hills patrol's join (the welfare
    // rules: map 2) leaves Elder Wu behind; leaving the hills (MSG_DungeonLeave_Request, as a
    // fight's summary does) brings him back on map 1.
    [Fact]
    public void MapOnesNpcIsGoneOnMap2AndBackOnMap1()
    {
        const string Wu = "entity NPC Elder Wu at (32, 0, 48)";
        Assert.Contains(Wu, EnterWorld());
        string screen = JobRun.Do("click " + Main + "menu_panel/TopAnchor/parent/Topmenu/activity", "frames 5", "show");
        JobRun.Do("click " + JobRun.Row(screen, "activity_panel/", "/name: Hills Patrol (level 1)"), "frames 5", "click activity_tips_panel/Anchor/Window/lv1/Btn0");
        JobRun.UntilMapLoaded();
        screen = JobRun.Do("frames 5", "show");
        Assert.Equal(2, GameClient.GetInstance().MapID);
        Assert.DoesNotContain("entity NPC Elder Wu", screen);
        Assert.DoesNotContain("/r1: Elder Wu", screen);
        T3MsgHandle.MsgDungeon.SendDungeonLeaveRequest();
        JobRun.UntilMapLoaded();
        Assert.Equal(1, GameClient.GetInstance().MapID);
        Assert.Contains(Wu, JobRun.Do("frames 5", "show"));
    }

    // Two speakers' bubbles, each placed over its speaker's head (the UI root's camera takes the
    // head's point on the screen) and gone once its time (4 s) is over: Elder Wu's line (his
    // bubble-speak sheet, said every 10 s), then the dungeon's talk over a monster struck down.
    [Fact]
    public void BubblesShowOverTheirSpeakersAndGoWhenTheirTimeIsOver()
    {
        const string Wu = "Mind the wolves in the hills, young one.";
        const string Monster = "The pack will avenge me!";
        EnterWorld();
        string screen = "";
        for (int i = 0; i < 12 && !screen.Contains(Wu); i++)
        {
            screen = JobRun.Do("frames 30", "show");
        }
        AssertOverItsSpeaker(Wu);
        Assert.DoesNotContain(Wu, JobRun.Do("frames 150", "show"));
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(1, false);
        JobRun.UntilMapLoaded();
        JobRun.Do("frames 10", "click battle_interface_panel/BRAnchor/Window/skill/s0/b1", "frames 10");
        AssertOverItsSpeaker(Monster);
        Assert.DoesNotContain(Monster, JobRun.Do("frames 150", "show"));
    }

    static void AssertOverItsSpeaker(string text)
    {
        UIBubbleChat bubble = null;
        foreach (UIBubbleChat shown in BubbleSpeakPanel.Instance.GetComponentsInChildren<UIBubbleChat>(false))
        {
            if (shown.GetComponentInChildren<UILabel>().text == text)
            {
                bubble = shown;
            }
        }
        Assert.NotNull(bubble);
        UnityEngine.Vector3 head = EntityManager.GetInstance().GetEntity(bubble.GetEntitySlot()).GetHeadBarPosNow(UnityEngine.Camera.main);
        UnityEngine.Vector3 placed = UICamera.mainCamera.WorldToScreenPoint(bubble.transform.position - bubble.offset);
        Assert.True(UnityEngine.Mathf.Abs(placed.x - head.x) < 1f && UnityEngine.Mathf.Abs(placed.y - head.y) < 1f, placed + " " + head);
    }

    [Fact]
    public void DraggingTheJoystickWalksThePlayerAndSendsItsMoves()
    {
        string before = EnterWorld();
        Assert.Contains("entity ", before);
        string log = JobRun.Logged("drag " + Main + "rocker_panel/Anchor/Window/Rocker 0 100", "frames 5", "show");
        // Up on the pad is forward on the ground: each step goes to the server, and the player
        // stands somewhere else than before.
        Assert.Contains("server got: ACTION_POSITION {", log);
        string place = before.Substring(before.IndexOf("entity "));
        Assert.Contains("entity ", log);
        Assert.DoesNotContain(place, log);
    }

    [Fact]
    public void ReturningToTheLoginScreenAndLoggingInAgainEntersTheWorldAgain()
    {
        EnterWorld();
        string screen = JobRun.Do("click " + Main + "menu_panel/TopAnchor/parent/Topmenu/system", "frames 2", "show");
        Assert.Contains("option_panel/Anchor/Window/p1/btn4/Label: Return to login", screen);

        screen = JobRun.Do("click option_panel/Anchor/Window/p1/btn4", "frames 10", "show");
        Assert.Equal(GameStateType.ELogin, GameStateManager.GetInstance().GetCurrentStateType());
        Assert.Contains("window login_panel", screen);
        Assert.DoesNotContain("window main_interface_panel", screen);

        screen = EnterWorld();
        Assert.Equal(GameStateType.EMainGame, GameStateManager.GetInstance().GetCurrentStateType());
        Assert.Contains("window main_interface_panel (CUIMainWindowPanel)", screen);
    }
}
