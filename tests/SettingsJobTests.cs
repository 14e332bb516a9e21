using Common;
using FenteDex;
using UnityEngine;
using Xunit;

public class SettingsJobTests
{
    const string Options = "option_panel/Anchor/Window/";

    // The main menu's System entry, as its button (MenuNodeClass.OnClickFunBtn) asks OpenUIManager.
    static void OpenOptions()
    {
        if (!GameUIManager.instance.IsPanelVisible("option_panel"))
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEUIOPENByID).AddParameter(((int)Window.System).ToString());
        }
        JobRun.Do("frames 2");
    }

    // The picture quality and the sound, changed in the settings: each tier shows its number of
    // players, the sound slider sets the volume of every sound; both are kept in PlayerPrefs under
    // the keys the start reads back (HardWareQuality.SetQualityLevel, AudioManager.InitAudio).
    [Fact]
    public void QualityAndSoundChangedInTheOptionsAreAppliedAndKept()
    {
        JobRun.Start();
        OpenOptions();

        string screen = JobRun.Do("click " + Options + "b3", "click " + Options + "p3/high", "show");
        Assert.Contains("p3/high: (x)", screen);
        Assert.Contains("p3/tongping/info: 20", screen);
        screen = JobRun.Do("click " + Options + "p3/mid", "show");
        Assert.Contains("p3/mid: (x)", screen);
        Assert.Contains("p3/high: ( )", screen);
        Assert.Contains("p3/tongping/info: 15", screen);
        Assert.Equal(1, HardWareQuality.CurQualityLevel);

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
}
