/*
 * Exercises the game's widgets on top of NGUI components. CustomToggle must ignore the event
 * raised when its UIToggle starts, forward later clicks, and carry a value set before Start into
 * the toggle's start state. CustomProgressBar sets a first value on the inner bar at once, then
 * eases the inner bar toward lower values over frames and calls back on reaching zero.
 * WebViewManager creates its view object only for a non-empty address.
 */
using FenteDex;
using UnityEngine;
using Xunit;

// The game's own widgets and managers (CustomToggle, CustomProgressBar, WebViewManager) over the NGUI and SDK stand-ins.
public class NguiTests
{
    /// <summary>
    /// Parents a new object under the given one and keeps its local transform (worldPositionStays
    /// false), so the bar finds its inner bar and label among its children.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    [Fact]
    public void CustomToggleSwallowsTheStartEventAndReportsClicks()
    {
        GameObject go = new GameObject("toggle");
        go.AddComponent<UIToggle>();
        CustomToggle custom = go.AddComponent<CustomToggle>();
        int calls = 0;
        bool seen = false;
        custom.SetCallBack(t => { calls++; seen = t.value; });

        // This frame runs Start, and the toggle event raised there must not reach the callback.
        EngineLoop.RunFrame();
        Assert.Equal(0, calls);

        go.SendMessage("OnClick");
        Assert.Equal(1, calls);
        Assert.True(seen);
        Assert.True(custom.value);
    }

    [Fact]
    public void CustomToggleValueSetBeforeStartIsKeptAsStartValue()
    {
        GameObject go = new GameObject("toggle");
        UIToggle toggle = go.AddComponent<UIToggle>();
        CustomToggle custom = go.AddComponent<CustomToggle>();
        custom.value = true;
        EngineLoop.RunFrame();
        Assert.True(toggle.value);
        Assert.True(toggle.startsActive);
    }

    [Fact]
    public void CustomProgressBarSnapsFirstThenEasesInnerBarAndReportsZero()
    {
        GameObject go = new GameObject("bar");
        UIProgressBar main = go.AddComponent<UIProgressBar>();
        UIProgressBar inner = Child(go, "inner").AddComponent<UIProgressBar>();
        UILabel label = Child(go, "l1").AddComponent<UILabel>();
        CustomProgressBar bar = go.AddComponent<CustomProgressBar>();
        int zero = 0;
        bar.SetCallBack(() => zero++);

        // The first value goes to the inner bar at once, with no easing.
        bar.SetProgressValue(0.8f);
        Assert.Equal(0.8f, inner.value);

        // The main bar jumps straight to 0 while the inner bar starts easing down from 0.8.
        bar.SetProgressValue(0f);
        Assert.Equal(0f, main.value);
        EngineLoop.RunFrame();
        // After one frame the inner bar lies between the old 0.8 and the target 0, so it moves
        // gradually.
        Assert.True(inner.value > 0f && inner.value < 0.8f);
        for (int i = 0; i < 30; i++) EngineLoop.RunFrame();
        Assert.Equal(0f, inner.value);
        Assert.True(zero > 0);

        bar.SetLabel1("50%");
        Assert.Equal("50%", label.text);
    }

    [Fact]
    public void WebViewManagerOpensAViewOnlyForAnAddress()
    {
        WebViewManager web = WebViewManager.GetInstance();
        web.LoadURL("");
        Assert.False(web.IsViewShowing());

        web.LoadURL("http://127.0.0.1/notice");
        Assert.True(web.IsViewShowing());
        GameObject view = GameObject.Find("T3WebView");
        Assert.NotNull(view);
        Assert.NotNull(view.GetComponent<WebViewObject>());
    }
}
