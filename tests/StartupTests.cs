using UnityEngine;
using Xunit;

public class StartupTests
{
    // The start as the host runs it: xyjClientProxy on a GameObject, 30 frames.
    [Fact]
    public void StartLoadsLoginConfigAndEntersTheUpdateState()
    {
        GameObject host = new GameObject("xyjClientProxy");
        host.AddComponent<xyjClientProxy>();
        for (int i = 0; i < 30; i++)
            UnityEngine.EngineLoop.RunFrame();

        // login_config.xml from StreamingAssets, read by the proxy's LoadLoginConfig coroutine.
        Assert.Equal("http://127.0.0.1:8080/login/login.php", xyjClient.LoginCfg.LoginURL);
        Assert.Equal(GameStateType.EGameUpdate, GameStateManager.GetInstance().GetCurrentStateType());
    }
}
