using System;
using System.Diagnostics;
using System.Threading;
using FenteDex;
using UnityEngine;
using Xunit;

// The login jobs from the start, as a player does them: the stand-ins started as run/ does, the
// client driven by clicks and typing on the windows' objects (what run/'s click and type do).
public class LoginJobTests
{
    static void RunUntil(Func<bool> done, double seconds = 30)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < seconds)
        {
            EngineLoop.RunFrame();
            Thread.Sleep(1);
        }
    }

    static GameObject Find(string path)
    {
        int cut = path.IndexOf('/');
        GameUIPanelBase panel = GameUIManager.instance.GetWindow(path.Substring(0, cut));
        Assert.NotNull(panel);
        GameObject go = ObjectCommon.GetChild(panel.gameObject, path.Substring(cut + 1), false);
        Assert.NotNull(go);
        return go;
    }

    static void Click(string path)
    {
        GameObject go = Find(path);
        Assert.True(go.activeInHierarchy, path + " is not active");
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    static void Type(string path, string text)
    {
        Find(path).GetComponent<UIInput>().value = text;
    }

    static bool Visible(string window)
    {
        return GameUIManager.instance.IsPanelVisible(window);
    }

    // The start up to the login screen (back to it, as the game goes back, when an earlier test
    // left the client past it), the server picked from the server list.
    static void StartToLogin()
    {
        if (GameObject.Find("Main") == null)
        {
            GameObject host = new GameObject("Main");
            host.AddComponent<xyjClientProxy>();
        }
        RunUntil(() => GameStateManager.GetInstance().GetCurrentState() != null && GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.EGameUpdate);
        if (GameStateManager.GetInstance().GetCurrentStateType() != GameStateType.ELogin)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        }
        RunUntil(() => GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.ELogin && Visible("login_panel"));
        Assert.True(Visible("login_panel"));
        if (!Find("login_panel/Anchor/Window/ServerDlg").activeSelf)
        {
            Click("login_panel/Anchor/Window/LoginDlg/btn_server");
        }
        Click("login_panel/Anchor/Window/ServerDlg/list/1");
    }

    static void LogIn(string account, string password)
    {
        Type("login_panel/Anchor/Window/LoginDlg/account", account);
        Type("login_panel/Anchor/Window/LoginDlg/password", password);
        Click("login_panel/Anchor/Window/LoginDlg/btn_login");
    }

    [Fact]
    public void LogInWithAnAccountAndPasswordReachesTheCharacterScreens()
    {
        Host.StartServers(new string[0]);
        try
        {
            StartToLogin();
            LogIn("", "secret");
            RunUntil(() => false, 0.3);
            Assert.DoesNotContain(LoginServer.Requests, r => r.StartsWith("login "));

            LogIn("alice", "secret");
            RunUntil(() => Visible("char_create_panel"));
            Assert.Contains(LoginServer.Requests, r => r.StartsWith("login ") && r.Contains("user=alice"));
            Assert.True(Visible("char_create_panel"));
            Assert.False(Visible("login_panel"));
        }
        finally
        {
            Host.StopServers();
        }
    }

    [Fact]
    public void CreateACharacterWithNameAndJobThenEnterTheGameServer()
    {
        Host.StartServers(new string[0]);
        try
        {
            StartToLogin();
            LogIn("bob", "secret");
            RunUntil(() => Visible("char_create_panel"));
            const string create = "char_create_panel/RightAnchor/Window/";
            Click("char_create_panel/LeftAnchor/Window/Btn1");
            RunUntil(() => false, 0.5);
            Type(create + "Input/ss2", "Bobby");
            Click(create + "b1");
            RunUntil(() => LoginManager.GetInstance().FrontendAddr != null);
            Assert.Contains(LoginServer.Requests, r => r.StartsWith("create_role ") && r.Contains("char_name=Bobby"));
            Assert.Contains(LoginServer.Requests, r => r.StartsWith("join_shard "));
            Assert.Equal("127.0.0.1:8082", LoginManager.GetInstance().FrontendAddr);
        }
        finally
        {
            Host.StopServers();
        }
    }
}
