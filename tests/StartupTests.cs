using FenteDex;
using Xunit;

public class StartupTests
{
    // The start as the host runs it: xyjClientProxy on the "Main" GameObject, frames until the
    // update state, answered by the update server's stand-in, hands on to the login state.
    [Fact]
    public void StartLoadsItsSettingsAndHandsTheUpdateStateOnToTheLoginState()
    {
        JobRun.Start();

        // login_config.xml from StreamingAssets, read by the proxy's LoadLoginConfig coroutine.
        Assert.StartsWith("http://127.0.0.1:", xyjClient.LoginCfg.LoginURL);
        // The server list came from the update server; no patch was offered, so the local
        // data was loaded and the login state entered.
        Assert.Equal("local", ServiceManager.GetInstance().ActiveSrvName);
        Assert.NotEqual(GameStateType.EGameUpdate, GameStateManager.GetInstance().GetCurrentStateType());
    }
}
