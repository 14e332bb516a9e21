using FenteDex;
using Xunit;

// The code's messages read as text from the string cache, as a player meets them from the start.
public class TextMessageJobTests
{
    const string Meridian = "property_jingmai_panel/Anchor/Window/";

    // The meridian window's harmless mistakes: the previous page on the first one (AlreadyLeftmost)
    // and training a point short of its cost item (the key 400001.sitem) show their texts.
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
}
