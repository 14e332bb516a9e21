// The texts of the keys the code shows, read as a player reads them: the program started as run/
// starts it, in the world through the game server stand-in, the windows driven with the typed
// commands.
using Xunit;

public class TextJobTests
{
    const string Meridian = "property_jingmai_panel/Anchor/Window/";

    // The enchant window's roll: the power change (the equipment rules' change_battle_score, 30)
    // shows through its format, AttachPowerUp, as a number, not as the key.
    [Fact]
    public void FormattedLabelShowsItsValue()
    {
        JobRun.EnterWorld("tess", "Tess");
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/equip", "frames 10",
            "click equip_background_panel/rAnchor/Tab6", "frames 10", "click equip_fumo_panel/Anchor/Window/Btn0", "frames 10", "show");
        Assert.Contains("equip_fumo_panel/Anchor/Window/P0/l2: Power +30", screen);
        JobRun.Do("click equip_background_panel/trAnchor/Btn0", "frames 2");
    }

    // The code's messages from the string cache: the meridian window's harmless mistakes, the
    // previous page on the first one (AlreadyLeftmost) and training a point short of its cost item
    // (the key 400001.sitem), show their texts.
    [Fact]
    public void HarmlessMistakeShowsItsText()
    {
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/property", "frames 5",
            "click property_background_panel/rAnchor/Tab5", "frames 10", "click " + Meridian + "btn_last", "frames 2",
            "click " + Meridian + "right/btn_train", "frames 3", "show");
        Assert.Contains("/rl1: This is the first page", screen);
        Assert.Contains("/rl1: Not enough 玄铁", screen);
        Assert.DoesNotContain("Unknow Error [AlreadyLeftmost]", screen);
        Assert.DoesNotContain("Unknow Error [400001.sitem]", screen);
        JobRun.Do("click property_background_panel/trAnchor/Btn0", "frames 2");
    }

    // A key the code builds: the set gem's tip in the jewel window (the gem rules' 气血宝石 in the
    // weapon's hole 2) has the button named RemoveGem in the tip manager's table; it reads as text.
    [Fact]
    public void BuiltTipButtonShowsItsText()
    {
        WorldJobTests.EnterWorld();
        string screen = JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/jewel", "frames 10", "show");
        screen = JobRun.Do("click " + JobRun.Row(screen, "jewel_panel/", "/l: Weapon") + "/J2/it0/b1", "frames 5", "show");
        Assert.Contains("tips_panel/Anchor/Window0/list/btn0/Label: Remove", screen);
        Assert.DoesNotContain("Label: RemoveGem", screen);
        JobRun.Do("click tips_panel/Anchor/close", "frames 2");
        GameUIManager.instance.CloseWindowToRollback("jewel_panel");
        JobRun.Do("frames 2");
    }
}
