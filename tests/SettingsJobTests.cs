using System;
using System.IO;
using FenteDex;
using UnityEngine;
using Xunit;

public class SettingsJobTests
{
    const string Options = "option_panel/Anchor/Window/";

    // The main menu's System entry (MenuNodeClass asks OpenUIManager for window 108).
    static void OpenOptions()
    {
        if (!GameUIManager.instance.IsPanelVisible("option_panel"))
        {
            JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/system");
        }
        JobRun.Do("frames 2");
    }

    // In the world as a player gets there (WorldJobTests' login), from wherever the client is.
    static void EnterWorld()
    {
        WorldJobTests.EnterWorld();
        Assert.Equal(GameStateType.EMainGame, GameStateManager.GetInstance().GetCurrentStateType());
    }

    // The picture quality and the sound, changed in the settings: each tier shows its number of
    // players, the sound slider sets the volume of every sound; both are kept in PlayerPrefs under
    // the keys the start reads back (HardWareQuality.SetQualityLevel, AudioManager.InitAudio). A
    // player who is no VIP hiding the VIP mark gets the code's text and nothing is sent.
    [Fact]
    public void QualityAndSoundChangedInTheOptionsAreAppliedAndKept()
    {
        EnterWorld();
        OpenOptions();

        string screen = JobRun.Do("click " + Options + "b3", "frames 2", "click " + Options + "p3/high", "show");
        Assert.Contains("p3/high: (x)", screen);
        Assert.Contains("p3/tongping/info: 20", screen);
        screen = JobRun.Do("click " + Options + "p3/mid", "show");
        Assert.Contains("p3/mid: (x)", screen);
        Assert.Contains("p3/high: ( )", screen);
        Assert.Contains("p3/tongping/info: 15", screen);
        Assert.Equal(1, HardWareQuality.CurQualityLevel);
        string log = JobRun.ServerLog(() => screen = JobRun.Do("click " + Options + "p3/vip", "frames 2", "show"));
        Assert.Contains(": 成为VIP后才可隐藏VIP标识", screen);
        Assert.DoesNotContain("VIP_NAME_FLAG", log);

        // all the way right, then back by half the slider's width
        screen = JobRun.Do("click " + Options + "b1", "drag " + Options + "p1/sound/slider 200 0",
            "drag " + Options + "p1/sound/slider -100 0", "show");
        Assert.Contains("p1/sound/slider: <0.5>", screen);
        Assert.Equal(0.5f, AudioManager.Instance.GetAudioVolume(), 2);

        Assert.Equal("1", PlayerPrefs.GetString(HardWareQuality.SSQualityLevelKey));
        Assert.Equal(500, PlayerPrefs.GetInt("T3SS.AUDIO_VOLUME"));
        HardWareQuality.SetQualityLevel();
        AudioManager.Instance.InitAudio();
        Assert.Equal(1, HardWareQuality.CurQualityLevel);
        Assert.Equal(15, HardWareQuality.CurPlayerCount);
        Assert.Equal(0.5f, AudioManager.Instance.GetAudioVolume(), 2);
        JobRun.Do("click option_panel/trAnchor/Btn0");
    }

    // The clock: the sign-up for the battlefield (PvPManager.SendApply) is answered with the
    // entry's countdown, which the clock window shows digit by digit (3, 2, 1), then "Begin", and
    // closes.
    [Fact]
    public void TheBattlefieldsCountdownRunsOnTheClock()
    {
        EnterWorld();
        string screen = null;
        string log = JobRun.ServerLog(() =>
        {
            PvPManager.GetInstance().SendApply();
            screen = JobRun.Do("frames 10", "show");
        });
        Assert.Contains("server got: MSG_MatchSignedUp_Request", log);
        Assert.Contains("window clock_panel (UIClock)", screen);
        UISprite digit = GameUIManager.instance.GetWindow("clock_panel").transform.Find("Anchor/Window/ss2").GetComponent<UISprite>();
        Assert.Equal("3", digit.spriteName);
        JobRun.Do("frames 35");
        Assert.Equal("2", digit.spriteName);
        screen = JobRun.Do("frames 60", "show");
        Assert.Contains("clock_panel/Anchor/Window/begin/Label: Begin", screen);
        screen = JobRun.Do("frames 40", "show");
        Assert.DoesNotContain("window clock_panel", screen);
    }

    // A GM command: the chat input's "cmd " line (UIChatPanel2.OnSendClick) goes to the system
    // channel without its prefix, and the GM's answer shows on the system tab and in the horn
    // notices. A command over the chat's length limit is refused with the code's message and not
    // sent.
    [Fact]
    public void AGmCommandTypedInTheChatIsSentAndItsAnswerShown()
    {
        EnterWorld();
        const string Chat = "chat_panel/Anchor/BgWindow/";
        if (!GameUIManager.instance.IsPanelVisible("chat_panel"))
        {
            JobRun.Do("click main_interface_panel/menu_panel/CAnchor/Window/Chat/Btn0", "frames 2");
        }
        string screen = null;
        string log = JobRun.ServerLog(() => screen = JobRun.Do("click " + Chat + "Tab1", "frames 2",
            "type " + Chat + "InputObj/Input cmd \\level 10", "click " + Chat + "InputObj/btn2", "frames 10",
            "type " + Chat + "InputObj/Input cmd \\additem 1 " + new string('1', 120), "click " + Chat + "InputObj/btn2", "frames 10",
            "click " + Chat + "Tab5", "frames 2", "show"));
        Assert.Contains("server got: MSG_Chat_Require {\"chat_channel\":8,\"chat_content\":\"\\\\level 10\"", log);
        Assert.DoesNotContain("additem", log);
        Assert.Contains("rl1: The line is too long", screen);
        Assert.Contains(Chat + "Title: 系统", screen);
        Assert.Contains("/l0: GM command done\n", screen);
        Assert.Contains("◆GM： [/S][/E][S=ChnVIP]GM command done", screen);
    }

    // The tip box beside an item (adaptive_tips_panel, CAdaptiveTipsPanel): the enchant window's
    // best button, touched before the enchantments have come, gets the code's No_Fumo; once they
    // are shown its touch readies the box with their ranges (PropertyTipsManager.AdaptiveTipEvent)
    // and the next touch opens it: the current enchantment's range, after a new roll the new one's.
    // The box's close button closes it.
    [Fact]
    public void TheEnchantsBestButtonShowsTheEnchantmentsRangesInTheTipBox()
    {
        EnterWorld();
        const string Fumo = "equip_fumo_panel/Anchor/Window/";
        JobRun.Do("click main_interface_panel/menu_panel/TopAnchor/parent/Topmenu/equip", "frames 10");
        string screen = JobRun.Do("click equip_background_panel/rAnchor/Tab6", "click " + Fumo + "Btn3", "frames 10", "show");
        Assert.Contains("rl1: Enchant the equipment first", screen);
        Assert.DoesNotContain("window adaptive_tips_panel", screen);

        screen = JobRun.Do("click " + Fumo + "Btn3", "frames 5", "click " + Fumo + "Btn3", "frames 5", "show");
        Assert.Contains("adaptive_tips_panel/Anchor/Window/Label1: Constitution  5-12", screen);
        screen = JobRun.Do("click adaptive_tips_panel/Anchor/closebtn", "frames 3", "show");
        Assert.DoesNotContain("window adaptive_tips_panel", screen);

        screen = JobRun.Do("click " + Fumo + "Btn0", "frames 10", "click " + Fumo + "Btn3", "frames 5", "click " + Fumo + "Btn3", "frames 5", "show");
        Assert.Contains(Fumo + "P3/a1/levelvalue0: Constitution +11(4 stars)", screen);
        Assert.Contains("adaptive_tips_panel/Anchor/Window/Label1: Constitution  9-15", screen);
        JobRun.Do("click adaptive_tips_panel/Anchor/closebtn", "click equip_background_panel/trAnchor/Btn0", "frames 3");
    }
}
