using System;
using System.IO;
using FenteDex;
using UnityEngine;
using Xunit;

// The quest jobs from the world, as a player does them with run/'s typed commands: the quest log
// from the main menu, its track button walking the user to the quest's NPC on the path finder's
// way; the game server stand-in's shipped rules (rules/quest.json) give the quests and answer.
public class QuestJobTests : IDisposable
{
    const string Task = "task_panel/cAnchor/";
    static StringWriter sLog;

    // The world entered anew (the server's connect rules give the quests), as the join-shard answer
    // leads the client there.
    public QuestJobTests()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
        }
        sLog = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(sLog));
        GameClient.GetInstance().BeginEnterGameService("127.0.0.1:" + Host.GameServerPort);
        JobRun.Until(GameStateType.EMainGame, 10);
        JobRun.Do("frames 30");
    }

    public void Dispose()
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
        JobRun.Do("frames 1");
    }

    static string Log()
    {
        lock (sLog) return sLog.ToString();
    }

    static Vector3 UserAt()
    {
        return EntityManager.GetInstance().GetUserEntity().GetPosition();
    }

    // The quest log opens from the main menu with the server's quests; a quest's track button walks the
    // user round the wall of map 1 to Elder Wu (client 32, 48), the way the path finder gives.
    [Fact]
    public void TheQuestLogListsTheQuestAndItsTrackButtonWalksToTheNpc()
    {
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mission", "frames 5", "click task_panel/rAnchor/Tab0", "frames 5", "show");
        Assert.Contains("window task_panel (UIQuestPanel)", screen);
        Assert.Contains("/name: A Letter for the Elder", screen);
        Assert.Contains("/name: Herbs for the Elder", screen);
        ChooseQuest("A Letter for the Elder");
        screen = JobRun.Do("show");
        Assert.Contains(Task + "P0/rl0: Bring the letter to Elder Wu", screen);
        Assert.Contains(Task + "P0/rl1: Elder Wu waits for his letter.", screen);
        Assert.Contains(Task + "P0/Btn0/Label: Hand in", screen);

        Vector3[] way = null;
        PathManager.GetInstance().OnFindWayOnce += w => way = w;
        JobRun.Do("click " + Task + "P0/Btn0");
        for (int i = 0; i < 60 && (UserAt() - new Vector3(32, 0, 48)).magnitude > 2f; i++)
        {
            JobRun.Do("frames 10");
        }
        Assert.NotNull(way);
        Assert.True(way.Length > 2);   // not straight through the wall at z = 32
        Assert.True((UserAt() - new Vector3(32, 0, 48)).magnitude <= 2f, "the user stands at " + UserAt());
        Assert.DoesNotContain("window task_panel", JobRun.Do("show"));
    }

    const string Talk = "talk_panel/";

    // The main interface's tracker shows the quest QuestMgrEx tracks (the finished one first); a
    // click on its row walks the user on the path finder's way to Elder Wu, whose talk window
    // opens; the quest handed in, the tracker follows to the next main-line quest.
    [Fact]
    public void TheTrackerShowsTheTrackedQuestAndItsClickWalksToTheNpc()
    {
        const string Tracker = "main_interface_panel/quest_tracking_panel/Anchor/Window/item";
        string screen = JobRun.Do("show");
        Assert.Contains(Tracker + "/name: A Letter for the Elder", screen);
        Assert.Contains(Tracker + "/process: Bring the letter to Elder Wu", screen);

        Vector3[] way = null;
        PathManager.GetInstance().OnFindWayOnce += w => way = w;
        JobRun.Do("click " + Tracker);
        for (int i = 0; i < 60 && !GameUIManager.instance.IsPanelVisible("talk_panel"); i++)
        {
            JobRun.Do("frames 10");
        }
        Assert.NotNull(way);
        Assert.True(way.Length > 2);
        Assert.Contains("server got: ACTION_POSITION", Log());
        Assert.True((UserAt() - new Vector3(32, 0, 48)).magnitude <= 2f, "the user stands at " + UserAt());

        JobRun.Do("click " + Talk + "Anchor_Right/Window/Left/Btn0", "frames 10");
        screen = JobRun.Do("show");
        Assert.Contains(Tracker + "/name: The Elder's Wares", screen);
        Assert.DoesNotContain(Tracker + "/name: A Letter for the Elder", screen);
    }

    // The quest log's row that shows the quest (its path, as `show` names it), clicked.
    static void ChooseQuest(string title)
    {
        foreach (string line in JobRun.Do("show").Split('\n'))
        {
            if (line.Trim().EndsWith("/name: " + title))
            {
                JobRun.Do("click " + line.Trim().Substring(0, line.Trim().IndexOf("/name: ")), "frames 5");
                return;
            }
        }
        Assert.Fail("the quest log shows no " + title);
    }

    // The quest log, the quest's row, its track button, and the frames of the walk to the NPC
    // until the talk window opens.
    static string TrackToNpc(string title)
    {
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mission", "frames 5", "click task_panel/rAnchor/Tab0", "frames 5");
        ChooseQuest(title);
        JobRun.Do("click " + Task + "P0/Btn0");
        for (int i = 0; i < 60 && !GameUIManager.instance.IsPanelVisible("talk_panel"); i++)
        {
            JobRun.Do("frames 10");
        }
        return JobRun.Do("show");
    }

    // Elder Wu, whom the server placed: the finished main-line quest is handed in to him (the talk
    // window's hand-in page with his words, the button asks the server, the quest leaves the log);
    // then his offered quest is accepted (his words and the accept button; the quest log shows it
    // under way, its button tracks it). The hand-in comes first: the quest log, which keeps
    // listening while closed, makes its first row the current quest again when the list changes.
    [Fact]
    public void HandTheFinishedQuestInToTheNpcAndAcceptHisNextQuest()
    {
        Assert.Contains("entity NPC Elder Wu at (32, 0, 48)", JobRun.Do("show"));
        string screen = TrackToNpc("A Letter for the Elder");
        Assert.Contains(Talk + "Anchor_Right/Window/Left/Name: Elder Wu:", screen);
        Assert.Contains(Talk + "Anchor_Right/Window/Left/Text: Ah, my letter at last. Thank you.", screen);
        Assert.Contains(Talk + "Anchor_Right/Window/Left/Btn0/Label: Hand in", screen);
        JobRun.Do("click " + Talk + "Anchor_Right/Window/Left/Btn0", "frames 10");
        Assert.Contains("server got: MSG_QuestCommit_Request {\"quest_id\":101", Log());

        screen = TrackToNpc("Herbs for the Elder");
        Assert.DoesNotContain("A Letter for the Elder", screen);
        Assert.Contains(Talk + "Anchor_BottomLeft/Window/Left/Text: Could you gather some herbs for me?", screen);
        Assert.Contains(Talk + "Anchor_BottomRight/Window/Btn0/Label: Accept", screen);
        JobRun.Do("click " + Talk + "Anchor_BottomRight/Window/Btn0", "frames 10");
        Assert.Contains("server got: MSG_QuestAccept_Request {\"quest_id\":102", Log());
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/mission", "frames 5", "click task_panel/rAnchor/Tab0", "frames 5");
        ChooseQuest("Herbs for the Elder");
        Assert.Contains(Task + "P0/Btn0/Label: Track", JobRun.Do("show"));
    }

    // The meridian tab's help button opens the help window with the help config's text for that
    // window (client_help_config); its close button closes it. The tab's properties button opens
    // it in its tips layout with the properties of the server's open points (two of Strength +5).
    [Fact]
    public void TheMeridianHelpAndPropertiesButtonsShowTheHelpWindow()
    {
        const string Help = "help_panel/Anchor/Window/";
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5",
            "click property_background_panel/rAnchor/Tab5", "frames 10", "click property_jingmai_panel/Anchor/Window/btn_help", "frames 5", "show");
        Assert.Contains("window help_panel (CHelpPanel)", screen);
        Assert.Contains(Help + "Label1: Meridians", screen);
        Assert.Contains(Help + "rl1: Train a point with its item and silver to raise its class.", screen);
        Assert.DoesNotContain("help_panel/Anchor/Window2/", screen);
        JobRun.Do("click " + Help + "back", "frames 5");
        Assert.False(GameUIManager.instance.IsPanelVisible("help_panel"));

        screen = JobRun.Do("click property_jingmai_panel/Anchor/Window/btn_attr", "frames 5", "show");
        Assert.Contains("help_panel/Anchor/Window2/Label1: Meridian properties", screen);
        Assert.Contains("help_panel/Anchor/Window2/rl1: Strength +10", screen);
        Assert.DoesNotContain(Help, screen);
        JobRun.Do("click help_panel/Anchor/Window2/back", "frames 5");
        Assert.False(GameUIManager.instance.IsPanelVisible("help_panel"));
    }

    // The server's notice that the wisdom quiz opens (what stubs/GameServer/quiz_open.json sends),
    // handed to the client's own dispatch as the game server's frame.
    static void QuizOpens()
    {
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_EventWisdomQuestOpen_Notice, new ZentaRix.PBMsgWisdomQuestOpenNotice { act_id = 68 });
    }

    // The quiz opens, the player joins and starts it; a wrong answer is judged wrong (the answer
    // reaches the server, the result window says so), the next question answered right is right.
    [Fact]
    public void AnswerTheQuizWrongOnceThenRight()
    {
        const string Quiz = "question_panel/Anchor/Window/";
        QuizOpens();
        JobRun.Do("frames 2", "click affirm_panel/Anchor/Window/b1", "frames 5", "click " + Quiz + "part1/b1", "frames 10");
        string screen = JobRun.Do("show");
        Assert.Contains(Quiz + "part2/rl1: Which river runs through the town?", screen);
        Assert.Contains(Quiz + "part2/b_A/$l1: The Jade River", screen);

        JobRun.Do("click " + Quiz + "part2/b_B", "frames 10");
        Assert.Contains("server got: MSG_EventWisdomFirstAnswer_Request {\"act_id\":68,\"quest_index\":0,\"answer_id\":2}", Log());
        Assert.Contains("questionawardtips_panel/Anchor/Window/lv_wrong: Wrong!", JobRun.Do("show"));

        JobRun.Do("frames 90", "click " + Quiz + "part2/b_A", "frames 10");
        screen = JobRun.Do("show");
        Assert.Contains("questionawardtips_panel/Anchor/Window/lv_right: Right!", screen);
        Assert.DoesNotContain("lv_wrong", screen);
        JobRun.Do("click " + Quiz + "lv0/bquit", "frames 2");
    }
    // What stubs/GameServer/guidance_note.json sends at the connection (20 energy; the player's level
    // put at 0, under the Misty Hills' level 1), handed to the client's own dispatch as the game
    // server's frames.
    static void GuidanceRulesCome()
    {
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_UpdateCharMoney_Notice, new ZentaRix.PBMsgUpdateCharMoneyNotice { unbound_money = 100, energy = 20 });
        JobRun.ServerUpdatesPlayer(ZentaRix.EClientDatabasePropType.LEVEL, 0);
    }

    // A dungeon stage above the player's level: its fight button sends nothing and asks instead
    // (PowerLow); its OK closes the stage's details and opens the guidance notes on the experience
    // group (help_config): the group, its entries with the levels they need, the player's battle
    // score against the recommended 500; the silver group has none (NoGuidanceNote); the close
    // button closes them.
    [Fact]
    public void AStageAboveThePlayersLevelOffersTheGuidanceNotes()
    {
        const string Guide = "guidance_note_panel/Anchor/Window/";
        GuidanceRulesCome();
        string screen = JobRun.Do("frames 2", "click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fuben", "frames 10", "show");
        string hills = Array.Find(screen.Split('\n'), l => l.EndsWith("/name: Misty Hills")).Trim();
        JobRun.Do("click " + hills.Substring(0, hills.LastIndexOf("/name:")), "frames 5", "click battle_info_panel/Anchor/Window/Btn3", "frames 5");
        screen = JobRun.Do("show");
        Assert.Contains("affirm_panel/Anchor/Window/content: Your level is too low for this stage. See the guidance notes?", screen);
        Assert.DoesNotContain("DUNGEON:ENTER", Log());

        screen = JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 5", "show");
        Assert.Contains("window guidance_note_panel (CGuidanceNotePanel)", screen);
        Assert.DoesNotContain("window battle_info_panel", screen);
        Assert.Contains("/name: Getting experience", screen);
        Assert.Contains("/l0: Main quests", screen);
        Assert.Contains("/l2: Needs level 1", screen);
        Assert.Contains("/l0: Dungeons", screen);
        Assert.Contains("/l2: Needs level 5", screen);
        Assert.Contains(Guide + "l_my: 0", screen);
        Assert.Contains(Guide + "l_recommend: 500", screen);

        screen = JobRun.Do("click " + Guide + "group/Grid/Item(Clone)[1]", "frames 5", "show");
        Assert.Contains(Guide + "group/Grid/Item(Clone)[1]/name: Getting silver", screen);
        Assert.Contains(Guide + "none/l: No guidance notes here yet.", screen);
        Assert.DoesNotContain("/l0: Main quests", screen);

        JobRun.Do("click " + Guide + "close", "frames 5");
        Assert.False(GameUIManager.instance.IsPanelVisible("guidance_note_panel"));
    }
}
