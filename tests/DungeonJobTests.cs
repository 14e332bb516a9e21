using System;
using System.IO;
using FenteDex;
using Xunit;

// The dungeon jobs from the world: the main menu's Dungeon entry opens the dungeon window
// (fuben_panel) with the chapters and stages of the sheet package's region sheet (chapter 1: the
// Misty Hills, then the locked Dark Cave); a stage's row shows its details (battle_info_panel), whose
// fight button asks to enter it (DUNGEON:ENTER) and the battle rules take the player to map 2 with
// its two monsters. Each test ends at the login screen.
public class DungeonJobTests : IDisposable
{
    const string Fuben = "fuben_panel/";
    const string Info = "battle_info_panel/Anchor/Window/";

    // The Misty Hills' row as `show` names it (a new row or one taken back from the list's cache).
    static string HillsRow(string screen)
    {
        string line = Array.Find(screen.Split('\n'), l => l.EndsWith("/name: Misty Hills")).Trim();
        return line.Substring(0, line.Length - "/name: Misty Hills".Length);
    }

    public void Dispose()
    {
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
        JobRun.Do("frames 1");
    }

    // The window opens on the normal group's newest chapter: its name and alias from the config's
    // chapter head, and of its stages only the first not yet starred (the Misty Hills; the Dark Cave
    // waits until the hills have a star). The hills' row opens their details (battle_info_panel):
    // name, level, description, the player's energy against the 5 a run costs.
    [Fact]
    public void TheDungeonWindowListsTheChapterAndShowsAStagesDetails()
    {
        JobRun.EnterWorld("delver", "Delver");
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fuben", "frames 10", "show");
        Assert.Contains("window fuben_panel (CFubenPanel)", screen);
        Assert.Contains(Fuben + "bAnchor/window/list1/ListView/cache/name: Chapter 1", screen);
        Assert.Contains(Fuben + "tlAnchor/window/l1: [b]Chapter 1[/b]", screen);
        Assert.Contains(Fuben + "tlAnchor/window/l3: The Hills", screen);
        Assert.StartsWith(Fuben + "rAnchor/window/list/ListView/", HillsRow(screen));
        Assert.DoesNotContain("Dark Cave", screen);

        screen = JobRun.Do("click " + HillsRow(screen), "frames 5", "show");
        Assert.Contains("window battle_info_panel (CBattleInfo)", screen);
        Assert.Contains(Info + "Titlebtn/Title: [b]Misty Hills[/b]", screen);
        Assert.Contains(Info + "l_lv: 1级", screen);
        Assert.Contains(Info + "rl4: Wolves roam the misty hills.", screen);
        Assert.Contains(Info + "p2/rl0: ×0/5", screen);
    }

    // The stage's fight button with too little energy (the rules give none, a run costs 5): the
    // code asks whether to enter anyway (NoEnergyEnter), nothing is sent; its OK enters (sheet
    // 600001, from the panel) and the server's answer loads map 2 with the monsters.
    [Fact]
    public void AStagesFightButtonAsksWithoutEnergyAndEntersTheDungeon()
    {
        JobRun.EnterWorld("raider", "Raider");
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fuben", "frames 10", "show");
        JobRun.Do("click " + HillsRow(screen), "frames 5");
        string log = JobRun.Logged(() => JobRun.Do("click " + Info + "Btn3", "frames 5", "show"));
        Assert.DoesNotContain("DUNGEON:ENTER", log);
        Assert.Contains("affirm_panel/Anchor/Window/content: 体力不足，仍要进入副本吗？", log);

        log = JobRun.Logged(() => JobRun.Do("click affirm_panel/Anchor/Window/b1", "frames 5"));
        Assert.Contains("server got: DUNGEON:ENTER {\"sheet_id\":600001,\"from_panel\":true}", log);
        JobRun.UntilMapLoaded();
        screen = JobRun.Do("frames 10", "show");
        Assert.Equal(2, GameClient.GetInstance().MapID);
        Assert.Contains("entity NPC  at (18, 0, 18)\n", screen + "\n");
    }
}
