using System;
using System.IO;
using FenteDex;
using Xunit;

// The battle jobs from the world: the battle interface's skill buttons hold the skills the server
// gave at the connection (rules/battle.json, the battle config package), the character window's
// skills tab learns and upgrades them; entering the dungeon
// (DUNGEON:ENTER, sent as the direct entry of OpenUIManager sends it; the dungeon window's way there
// is DungeonJobTests') takes the player to map 2 with two monsters. Each test ends at the login screen, where
// the next one enters map 1 again.
public class BattleJobTests : IDisposable
{
    const string Skills = "battle_interface_panel/BRAnchor/Window/skill/";
    const string Rows = "property_skill_panel/Anchor/Window1/LIst/Tasble/";

    public void Dispose()
    {
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
        JobRun.Do("frames 1");
    }

    // In the dungeon the server names the monster each skill struck (Fire Palm the one at 18, 18,
    // Frost Palm the one at 14, 20) and reports its hurt and death; the client plays the report and
    // the monster lies dead, the button counts down the cooldown the server gave. No monster is a target the client can pick (no character has a camp:
    // nothing sets mPvpClamp), so each cast also gives the code's "no target" message.
    [Fact]
    public void SkillsCastInTheDungeonKillTheMonstersTheServerReports()
    {
        string screen = JobRun.EnterWorld("fighter", "Fighter");
        Assert.Contains("window battle_interface_panel (CBattleInterfacePanel)", screen);
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(1, false);
        JobRun.UntilMapLoaded();
        screen = JobRun.Do("frames 10", "show");
        Assert.Equal(2, GameClient.GetInstance().MapID);
        Assert.Contains("entity NPC  at (18, 0, 18)\n", screen + "\n");
        Assert.Contains("entity NPC  at (14, 0, 20)\n", screen + "\n");

        string log = JobRun.Logged(() => JobRun.Do("click " + Skills + "s0/b1", "frames 30", "show"));
        Assert.Contains("server got: MSG_UseSkill_Request {\"suite_id\":1001", log);
        Assert.Contains("entity NPC  at (18, 0, 18), dead", log);
        Assert.Contains(Skills + "s0/CD: ", log);   // seconds left of the 3 the server gave
        Assert.Contains("No target to attack nearby", log);

        log = JobRun.Logged(() => JobRun.Do("frames 40", "click " + Skills + "s1/b1", "frames 30", "show"));
        Assert.Contains("server got: MSG_UseSkill_Request {\"suite_id\":1002", log);
        Assert.Contains("entity NPC  at (14, 0, 20), dead", log);

        // Thunder Palm, not learned, stays locked: the code's message, nothing cast
        log = JobRun.Logged(() => JobRun.Do("click " + Skills + "s2/b1", "frames 5", "show"));
        Assert.DoesNotContain("MSG_UseSkill_Request", log);
        Assert.Contains("This skill is not learned yet", log);
    }

    // The character window's skills tab lists the school's skills with their levels and the cost
    // of the next level (100 silver a level, the bag rules give 100): Fire Palm's upgrade to
    // level 2 costs more than the player has, its cost shows in the code's lack colour and its
    // button sends nothing (its icon's tip says the same); Thunder Palm, not learned, is learned (MSG_SkillLvUp_Request; the
    // skill rules answer it at level 1) and its row and the skill bar's lock follow.
    [Fact]
    public void TheSkillsTabLearnsASkillAndRefusesAnUpgradeThePlayerCannotPay()
    {
        JobRun.Start();
        if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Until(GameStateType.ELogin, 10);
        }
        string screen = JobRun.EnterWorld("learner", "Learner");
        Assert.Contains(Skills + "s2/lock/label: Opens at level 1", screen);
        screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5",
            "click property_background_panel/rAnchor/Tab2", "frames 10", "show");
        Assert.Contains(Rows + "Skill0/rl0: Fire Palm", screen);
        Assert.Contains(Rows + "Skill0/rl4: [I=1,34,34]#ui_icon_1:tongqian[/I][S=SLackRed]200[/S]", screen);
        Assert.Contains(Rows + "Skill2/rl0: Thunder Palm", screen);
        Assert.Contains(Rows + "Skill2/rl1: 0级", screen);

        // a skill's icon shows its tip: name, level, kind, cooldown, what the next level needs
        screen = JobRun.Do("click " + Rows + "Skill0/it0/b1", "frames 5", "show");
        Assert.Contains("tips_panel/Anchor/Window3/name: Fire Palm", screen);
        Assert.Contains("tips_panel/Anchor/Window3/type: Fire", screen);
        Assert.Contains("tips_panel/Anchor/Window3/time: 1s", screen);
        Assert.Contains("Next level: needs level 1, costs", screen);
        JobRun.Do("click tips_panel/Anchor/close", "frames 2");

        string log = JobRun.Logged(() => JobRun.Do("click " + Rows + "Skill0/Btn0", "frames 5"));
        Assert.DoesNotContain("MSG_SkillLvUp_Request", log);

        log = JobRun.Logged(() => JobRun.Do("click " + Rows + "Skill2/Btn0", "frames 10", "show"));
        Assert.Contains("server got: MSG_SkillLvUp_Request {\"skill_secial_id\":1003}", log);
        Assert.Contains(Rows + "Skill2/rl1: 1级", log);
        Assert.DoesNotContain(Skills + "s2/lock/label", log);
    }

    // A monster's strike as the server reports it (what stubs/GameServer/user_death.json answers a
    // cast with): the monster at 18, 18 hit the user for all his 300 hp and he died. `show` has him
    // dead and his skill buttons cast nothing. No message of the server sets his mode to death (the
    // client reads no mode value), so the code's dead flag clears itself after its two seconds and
    // the skills cast again; no revive choice exists (resurrection_panel has no panel class).
    [Fact]
    public void AMonstersStrikeTheServerReportsKillsThePlayer()
    {
        JobRun.EnterWorld("victim", "Victim");
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(1, false);
        JobRun.UntilMapLoaded();
        JobRun.Do("frames 10");

        ZentaRix.PBReport report = new ZentaRix.PBReport { src = 78, all_cmd_list = new ZentaRix.PBCmdActAll() };
        ZentaRix.PBCmdAct use = new ZentaRix.PBCmdAct();
        use.cmd_list.Add(new ZentaRix.PBCmdUnit { ActionID = ZentaRix.EFightAction.UseSkill, datasetID = 78 });
        use.cmd_list[0].Param.AddRange(new[] { 1001, 1 });
        ZentaRix.PBCmdAct struck = new ZentaRix.PBCmdAct();
        struck.cmd_list.Add(new ZentaRix.PBCmdUnit { ActionID = ZentaRix.EFightAction.HIT, datasetID = 1 });
        struck.cmd_list.Add(new ZentaRix.PBCmdUnit { ActionID = ZentaRix.EFightAction.Hurt, datasetID = 1, srcDatasetID = 78 });
        struck.cmd_list[1].Param.AddRange(new[] { 300, 0, 0, 0, 300 });
        struck.cmd_list.Add(new ZentaRix.PBCmdUnit { ActionID = ZentaRix.EFightAction.Dead, datasetID = 1, srcDatasetID = 78 });
        report.all_cmd_list.all_cmd_list.Add(use);
        report.all_cmd_list.all_cmd_list.Add(struck);
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_FightReport_Notice, new ZentaRix.PBMsgFightReportNotice { report = report });

        string log = JobRun.Logged("frames 3", "show", "click " + Skills + "s0/b1", "frames 3");
        Assert.Contains("entity User Victim at (16, 0, 16), dead", log);
        Assert.DoesNotContain("MSG_UseSkill_Request", log);

        log = JobRun.Logged("frames 70", "click " + Skills + "s0/b1", "frames 5", "show");
        Assert.Contains("server got: MSG_UseSkill_Request {\"suite_id\":1001", log);
        Assert.Contains("entity User Victim at (16, 0, 16)\n", log);
    }

    // The fight messages' dataset ids are uint fields; marked ZigZag (a signed encoding) they could
    // not be written at all, and the skill request never left the client.
    [Fact]
    public void ASkillRequestAndAFightUnitCarryTheirDatasetIds()
    {
        MemoryStream stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, new ZentaRix.PBMsgUseSkillRequest { suite_id = 1001, entityid = 78 });
        stream.Position = 0;
        Assert.Equal(78u, ProtoBuf.Serializer.Deserialize<ZentaRix.PBMsgUseSkillRequest>(stream).entityid);

        stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, new ZentaRix.PBCmdUnit { ActionID = ZentaRix.EFightAction.Hurt, datasetID = 78, srcDatasetID = 1 });
        stream.Position = 0;
        ZentaRix.PBCmdUnit unit = ProtoBuf.Serializer.Deserialize<ZentaRix.PBCmdUnit>(stream);
        Assert.Equal(78u, unit.datasetID);
        Assert.Equal(1u, unit.srcDatasetID);
    }

    // Entering the dungeon (the Misty Hills, sheet 600001) the server says it runs with 300
    // seconds left (MSG_DungeonRun_Notice); the dungeon map's HUD (scene_ui_control_config.xml)
    // holds the statistics window, whose clock counts the time down. Back at the login the
    // dungeon is forgotten.
    [Fact]
    public void TheDungeonsStatisticsCountItsTimeDown()
    {
        JobRun.EnterWorld("counter", "Counter");
        Assert.DoesNotContain("fuben_statistics_panel", JobRun.Do("show"));
        string log = JobRun.Logged(() => { T3MsgHandle.MsgDungeon.SendEnterDungeonEx(600001, false); return JobRun.Do("frames 5"); });
        Assert.Contains("server got: DUNGEON:ENTER {\"sheet_id\":600001,\"from_panel\":false}", log);
        JobRun.UntilMapLoaded();
        string screen = JobRun.Do("frames 5", "show");
        Assert.Contains("window fuben_statistics_panel (DungeonStatPanel)", screen);
        string clock = Array.Find(screen.Split('\n'), l => l.Contains("fuben_statistics_panel/Anchor/Window/l8: "));
        Assert.Matches("l8: 00:0(5:00|4:5[5-9])$", clock);

        screen = JobRun.Do("frames 90", "show");   // three seconds
        Assert.DoesNotContain(clock, screen);
        Assert.Contains("fuben_statistics_panel/Anchor/Window/l8: 00:04:5", screen);
    }

    // The dungeon window asks for the player's list (DUNGEON:GET_LIST); the answer of
    // dungeon_cleared.json (the Misty Hills cleared once, one star) gives the stage's details its
    // sweep button. Without sweep tickets the code refuses (RushTikNull), nothing is sent; with the
    // money notice's three tickets the sweep goes (DUNGEON:RUSH) and its answer opens the sweep
    // window (wipe_panel1) with the sweep's rewards.
    [Fact]
    public void AClearedStageIsSweptWithATicket()
    {
        JobRun.EnterWorld("sweeper", "Sweeper");
        string log = JobRun.Logged("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fuben", "frames 10");
        Assert.Contains("server got: DUNGEON:GET_LIST {}", log);
        ZentaRix.PBMsgDungeonListResponse list = new ZentaRix.PBMsgDungeonListResponse();
        list.dungeon_records.Add(new ZentaRix.PBMsgDungeonRecord { sheet_id = 600001, clearance_times = 1, best_star = 1 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_DungeonList_Response, list);
        string screen = JobRun.Do("frames 5", "show");
        Assert.Contains("/name: Dark Cave", screen);
        string hills = Array.Find(screen.Split('\n'), l => l.EndsWith("/name: Misty Hills")).Trim();

        screen = JobRun.Do("click " + hills.Substring(0, hills.Length - "/name: Misty Hills".Length), "frames 5", "show");
        Assert.Contains("battle_info_panel/Anchor/Window/p1/l5: 0/5", screen);
        log = JobRun.Logged("click battle_info_panel/Anchor/Window/Btn1", "frames 5", "show");
        Assert.DoesNotContain("DUNGEON:RUSH", log);
        Assert.Contains("No sweep tickets left", log);

        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_UpdateCharMoney_Notice,
            new ZentaRix.PBMsgUpdateCharMoneyNotice { unbound_money = 100, energy = 20, rush_ticket = 3 });
        log = JobRun.Logged("frames 2", "click battle_info_panel/Anchor/Window/Btn1", "frames 10", "show");
        Assert.Contains("server got: DUNGEON:RUSH {\"sheet_id\":600001,\"rush_type\":1,\"rush_times\":1}", log);
        Assert.Contains("window wipe_panel1 (CWipe)", log);
        Assert.Contains("wipe_panel1/Anchor/Window/l5: 3/5", log);
        Assert.Contains("/Label0: Sweep 1", log);
        Assert.Contains("/it0/l_num: ×2", log);
    }

    // In the tower a new wave of monsters comes (what tower_wave.json sends after a kill): the
    // wave window (pata_message_panel) opens with its number of the total and follows the next.
    [Fact]
    public void TheTowersWaveWindowCountsTheWaves()
    {
        JobRun.EnterWorld("climber", "Climber");
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(600001, false);
        JobRun.UntilMapLoaded();
        JobRun.Do("frames 5");
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_NewGroupMonsterCome_Notice, new ZentaRix.PBMsgNewGroupMonsterComeNotice
            { pbNotice = new ZentaRix.PBMsgNewGroupMonsterComeNoticePbNotice { group_index = 1, total_index = 3 } });
        string screen = JobRun.Do("frames 2", "show");
        Assert.Contains("window pata_message_panel (UISkyFightPanel)", screen);
        Assert.Contains("pata_message_panel/Anchor/Window/rl1: 1/3", screen);

        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_NewGroupMonsterCome_Notice, new ZentaRix.PBMsgNewGroupMonsterComeNotice
            { pbNotice = new ZentaRix.PBMsgNewGroupMonsterComeNoticePbNotice { group_index = 2, total_index = 3 } });
        Assert.Contains("pata_message_panel/Anchor/Window/rl1: 2/3", JobRun.Do("frames 2", "show"));
    }

    // Leaving the dungeon: a fight's summary that the code closes with a leave (here the pet
    // arena's result, pet_jiesuan_panel) sends MSG_DungeonLeave_Request; the battle rules end the
    // dungeon and take the player back to map 1, whose HUD has no statistics window.
    [Fact]
    public void ClosingAFightsSummaryLeavesTheDungeon()
    {
        JobRun.EnterWorld("leaver", "Leaver");
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(600001, false);
        JobRun.UntilMapLoaded();
        Assert.Contains("window fuben_statistics_panel", JobRun.Do("frames 5", "show"));
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_PetBattlePvPSettelUp_Notice,
            new ZentaRix.PBMsgPetBattlePvPSettelUpNotice { my_name = "Leaver", fighter_name = "Ann" });
        Assert.Contains("window pet_jiesuan_panel", JobRun.Do("frames 5", "show"));

        string log = JobRun.Logged("click pet_jiesuan_panel/Anchor/Texture", "frames 5");
        Assert.Contains("server got: MSG_DungeonLeave_Request {}", log);
        JobRun.UntilMapLoaded();
        string screen = JobRun.Do("frames 5", "show");
        Assert.Equal(1, GameClient.GetInstance().MapID);
        Assert.DoesNotContain("fuben_statistics_panel", screen);
        Assert.Contains("entity User Leaver at (16, 0, 16)", screen);
        // the dungeon's monsters left the player's view (VISION:REMOVE) as he left
        Assert.DoesNotContain("entity NPC  at", screen);
    }

    // The multi-sweep: the Misty Hills' sheet gives a one-star run's energy (5), so with 20 energy
    // and three tickets the details offer three sweeps (Btn2, opened by the functions 56 and 57 of
    // mount.json's notice). Without tickets the code refuses (RushTikNull), nothing is sent; with
    // them DUNGEON:RUSH goes as a multi-sweep of three and the sweep window lists the three.
    [Fact]
    public void AClearedStageIsSweptThreeTimesAtOnce()
    {
        JobRun.EnterWorld("multisweeper", "Multi");
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fuben", "frames 10");
        ZentaRix.PBMsgDungeonListResponse list = new ZentaRix.PBMsgDungeonListResponse();
        list.dungeon_records.Add(new ZentaRix.PBMsgDungeonRecord { sheet_id = 600001, clearance_times = 1, best_star = 1 });
        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_DungeonList_Response, list);
        string hills = Array.Find(JobRun.Do("frames 5", "show").Split('\n'), l => l.EndsWith("/name: Misty Hills")).Trim();
        JobRun.Do("click " + hills.Substring(0, hills.Length - "/name: Misty Hills".Length), "frames 5");
        string log = JobRun.Logged("click battle_info_panel/Anchor/Window/Btn2", "frames 5", "show");
        Assert.DoesNotContain("DUNGEON:RUSH", log);
        Assert.Contains("No sweep tickets left", log);

        JobRun.ServerSends(ZentaRix.EDalrotecMessageId.MSG_UpdateCharMoney_Notice,
            new ZentaRix.PBMsgUpdateCharMoneyNotice { unbound_money = 100, energy = 20, rush_ticket = 3 });
        Assert.Contains("battle_info_panel/Anchor/Window/Btn2/img: Sweep three times", JobRun.Do("frames 2", "show"));
        log = JobRun.Logged("click battle_info_panel/Anchor/Window/Btn2", "frames 10", "show");
        Assert.Contains("server got: DUNGEON:RUSH {\"sheet_id\":600001,\"rush_type\":2,\"rush_times\":3}", log);
        Assert.Contains("window wipe_panel1 (CWipe)", log);
        Assert.Contains("/item(Clone)[2]/Label0: Sweep 3", log);
    }
}
