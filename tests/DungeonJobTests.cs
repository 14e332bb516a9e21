using System;
using System.IO;
using FenteDex;
using Xunit;

// The dungeon jobs from the world: the main menu's Dungeon entry opens the dungeon window
// (fuben_panel) with the chapters and stages of the sheet package's region sheet (chapter 1: the
// Misty Hills, then the locked Dark Cave); a stage's row asks to enter it (DUNGEON:ENTER) and the
// battle rules take the player to map 2 with its two monsters. Each test ends at the login screen.
public class DungeonJobTests : IDisposable
{
    const string Fuben = "fuben_panel/";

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

    public void Dispose()
    {
        ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        JobRun.Until(GameStateType.ELogin, 10);
        JobRun.Do("frames 1");
    }

    // The window opens on the normal group's newest chapter: its name and alias from the config's
    // chapter head, and of its stages only the first not yet starred (the Misty Hills; the Dark Cave
    // waits until the hills have a star). The hills' row enters the dungeon (sheet 600001, from the panel) and the server's answer loads
    // map 2 with the monsters.
    [Fact]
    public void TheDungeonWindowListsTheChapterAndEntersItsStage()
    {
        JobRun.EnterWorld("delver", "Delver");
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/fuben", "frames 10", "show");
        Assert.Contains("window fuben_panel (CFubenPanel)", screen);
        Assert.Contains(Fuben + "bAnchor/window/list1/ListView/cache/name: Chapter 1", screen);
        Assert.Contains(Fuben + "tlAnchor/window/l1: [b]Chapter 1[/b]", screen);
        Assert.Contains(Fuben + "tlAnchor/window/l3: The Hills", screen);
        Assert.Contains(Fuben + "rAnchor/window/list/ListView/item(Clone)/name: Misty Hills", screen);
        Assert.DoesNotContain("Dark Cave", screen);


        string log = Logged(() => JobRun.Do("click " + Fuben + "rAnchor/window/list/ListView/item(Clone)", "frames 5"));
        Assert.Contains("server got: DUNGEON:ENTER {\"sheet_id\":600001,\"from_panel\":true}", log);
        JobRun.Until(GameStateType.ELoadScene, 5);
        JobRun.Until(GameStateType.EMainGame, 10);
        screen = JobRun.Do("frames 10", "show");
        Assert.Equal(2, GameClient.GetInstance().MapID);
        Assert.Contains("entity NPC  at (18, 0, 18)\n", screen + "\n");
    }
}
