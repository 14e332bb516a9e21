// The texts of the keys the code shows, read as a player reads them: the program started as run/
// starts it, in the world through the game server stand-in, the windows driven with the typed
// commands.
using Xunit;

public class TextJobTests
{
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
}
