using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UITests
{
    static GameUIManager FreshManager()
    {
        GameUIManager.CreateInstance();
        GameUIManager.instance.RemoveAllWindow();
        return GameUIManager.instance;
    }

    static void Press(GameUIPanelBase panel, string path)
    {
        GameObject button = ObjectCommon.GetChild(panel.gameObject, path);
        Assert.NotNull(button);
        button.SendMessage("OnClick");
    }

    [Fact]
    public void LicenceWindowOpensByNameAndItsAgreeButtonOpensTheBulletins()
    {
        GameUIManager ui = FreshManager();
        List<string> args = new List<string> { "notice" };

        ui.ShowWindow("licence_panel", true, args);

        CLicencePanel licence = ui.GetWindow("licence_panel") as CLicencePanel;
        Assert.NotNull(licence);
        Assert.True(ui.IsPanelVisible("licence_panel"));
        Assert.True(licence.gameObject.activeSelf);
        Assert.Equal("Agree", ObjectCommon.GetChildUILabel(licence.gameObject, "Anchor/Window/btn1/Label").text);

        Press(licence, "Anchor/Window/btn1");

        Assert.False(ui.IsPanelVisible("licence_panel"));
        Assert.False(licence.gameObject.activeSelf);
        Assert.True(ui.IsPanelVisible("service_bulletins_panel"));
    }

    [Fact]
    public void ClosingToRollbackBringsBackTheWindowItHidButPlainCloseDoesNot()
    {
        GameUIManager ui = FreshManager();

        ui.ShowWindow("service_bulletins_panel");
        ui.ShowWindow("licence_panel");           // its view hides the window below it
        Assert.False(ui.IsPanelVisible("service_bulletins_panel"));

        ui.CloseWindowToRollback("licence_panel");
        Assert.True(ui.IsPanelVisible("service_bulletins_panel"));
        Assert.False(ui.IsPanelVisible("licence_panel"));

        ui.ShowWindow("licence_panel");
        Assert.False(ui.IsPanelVisible("service_bulletins_panel"));
        ui.CloseWindow("licence_panel");
        Assert.False(ui.IsPanelVisible("service_bulletins_panel"));
        Assert.False(ui.IsPanelVisible("licence_panel"));
    }

    [Fact]
    public void EscClosesTheTopWindowAndReportsWhenNothingIsOpen()
    {
        GameUIManager ui = FreshManager();
        Assert.False(ui.CloseEscActionWindow());

        ui.ShowWindow("service_bulletins_panel");
        ui.ShowWindow("licence_panel");
        Assert.True(ui.CloseEscActionWindow());
        Assert.False(ui.IsPanelVisible("licence_panel"));
        Assert.True(ui.IsPanelVisible("service_bulletins_panel"));
    }

    [Fact]
    public void AMissingViewIsNotRegisteredButTheLoadCallbackStillRuns()
    {
        GameUIManager ui = FreshManager();
        int calls = 0;

        WWWLoaderBatch batch = ui.ShowWindow("no_such_panel", false, delegate (WWWLoaderBatch b) { calls++; });

        Assert.Null(batch);
        Assert.Equal(1, calls);
        Assert.Null(ui.GetWindow("no_such_panel"));
        Assert.False(ui.IsPanelVisible("no_such_panel"));

        ui.ShowWindow("login_panel", false, delegate (WWWLoaderBatch b) { calls++; });
        Assert.Equal(2, calls);
        Assert.NotNull(ObjectCommon.GetChild(ui.uiRoot, "login_panel/Anchor/Window/btn_login"));
        Assert.False(ui.IsPanelVisible("login_panel"));   // loaded, not shown
    }

    [Fact]
    public void RichTextEventIsFoundUnderItsCharactersOnly()
    {
        UIRichText rt = UIRichText.Parse("[ff0000]Go[-] to [E=560,12]Town[/E]!");

        Assert.Equal("Go to Town!", rt.Plain);
        // 20px font: latin characters are 10px wide, "Go to " ends at x=60, "Town" at x=100
        Assert.Null(rt.EventAt(55f, 5f, 20));
        Assert.Equal("560,12", rt.EventAt(65f, 5f, 20));
        Assert.Null(rt.EventAt(105f, 5f, 20));
    }

    [Fact]
    public void CountdownCallsTimeUpOnceAndShowsEachSecondDown()
    {
        CountDownManager mgr = CountDownManager.GetInstance();
        List<float> shown = new List<float>();
        int up = 0;
        CountDownManager.CountDonwRegisterInfo info = mgr.RegisterCountDown(2f, delegate (float t) { shown.Add(t); }, delegate () { up++; });

        for (int i = 0; i < 120; ++i)      // 4 s at 30 frames a second
        {
            EngineLoop.RunFrame();
            mgr.Update();
        }

        Assert.Equal(1, up);
        Assert.Equal(3, shown.Count);     // 2 s, then 1 s, then 0 left
        Assert.True(shown[0] > 1f && shown[1] <= 1f && shown[2] == 0f);

        mgr.CancleCountDown(ref info);
        Assert.Null(info);
        Assert.Equal("01:05", mgr.GetSecondMinuteStr(64.2f));
        Assert.Equal("01:00:00", mgr.GetSecondMinuteHourStr(3600f));
    }
}
