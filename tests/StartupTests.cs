using System;
using System.Diagnostics;
using System.Threading;
using FenteDex;
using UnityEngine;
using Xunit;

public class StartupTests
{
    // The start as the host runs it: xyjClientProxy on the "Main" GameObject, frames until the
    // update state, answered by the update server's stand-in, hands on to the login state.
    [Fact]
    public void StartLoadsItsSettingsAndHandsTheUpdateStateOnToTheLoginState()
    {
        UpdateServer.Start("http://127.0.0.1:8080/");
        try
        {
            GameObject host = new GameObject("Main");
            host.AddComponent<xyjClientProxy>();
            for (int i = 0; i < 30; i++)
                EngineLoop.RunFrame();

            // login_config.xml from StreamingAssets, read by the proxy's LoadLoginConfig coroutine.
            Assert.Equal("http://127.0.0.1:8081/login/login.php", xyjClient.LoginCfg.LoginURL);
            Assert.Equal(GameStateType.EGameUpdate, GameStateManager.GetInstance().GetCurrentStateType());

            Stopwatch clock = Stopwatch.StartNew();
            while (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin && clock.Elapsed.TotalSeconds < 30)
            {
                EngineLoop.RunFrame();
                Thread.Sleep(1);
            }
            // The server list came from the update server; no patch was offered, so the local
            // data was loaded and the login state entered.
            Assert.Equal("local", ServiceManager.GetInstance().ActiveSrvName);
            Assert.Equal(GameStateType.ELogin, GameStateManager.GetInstance().GetCurrentStateType());
        }
        finally
        {
            UpdateServer.Stop();
        }
    }
}
