using System;
using System.IO;
using Common;
using FenteDex;
using Xunit;

// The login jobs from the start, as a player does them with run/'s typed commands: the server
// list, the account and password, the character screens, and the way into the game server.
public class LoginJobTests : IDisposable
{
    const string Login = "login_panel/Anchor/Window/";
    const string Create = "char_create_panel/RightAnchor/Window/";
    const string Select = "char_select_panel/Anchor/Window/";

    // The login screen with the server picked; a client left past it by an earlier job goes back
    // to it as the game goes back (ReturnLoginManagerEx).
    static void ToLoginScreen()
    {
        GameStateType state = GameStateManager.GetInstance().GetCurrentStateType();
        if (state == GameStateType.EChrSelect || state == GameStateType.ELoadScene || state == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
        }
        JobRun.Start();
        JobRun.Until(GameStateType.ELogin, 30);
        if (!GameUIManager.instance.IsPanelVisible("login_panel"))
        {
            // an earlier test emptied the UI under the login state: the window as the state shows it
            GameUIManager.instance.ShowWindow("login_panel");
        }
        // A test that loads the config package again (DataJobTests) takes the login-end handler
        // away, as CreatePlayerManager.ClearConfigData says; the start registers it once.
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GELoginGameEnd, CreatePlayerManager.GetInstance().OnLoginEnd);
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GELoginGameEnd, CreatePlayerManager.GetInstance().OnLoginEnd);
        JobRun.Do("frames 2");
        if (!GameUIManager.instance.IsPanelVisible("login_panel") || GameUIManager.instance.GetWindow("login_panel") is not CUILogin login || login.m_CurShowType != TLoginDlgType.ServerDlg)
        {
            JobRun.Do("click " + Login + "LoginDlg/btn_server");
        }
        Assert.Equal("clicked " + Login + "ServerDlg/list/1", JobRun.Do("click " + Login + "ServerDlg/list/1"));
    }

    // Each job ends back at the login screen, where the next one starts.
    public void Dispose()
    {
        GameStateType state = GameStateManager.GetInstance().GetCurrentStateType();
        if (state == GameStateType.EChrSelect || state == GameStateType.ELoadScene || state == GameStateType.EMainGame)
        {
            ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
            JobRun.Do("frames 2");
        }
    }

    static string LogIn(string account, string password)
    {
        return JobRun.Do("type " + Login + "LoginDlg/account " + account, "type " + Login + "LoginDlg/password " + password,
            "click " + Login + "LoginDlg/btn_login", "frames 60", "show");
    }

    // What the log (the game server stand-in's lines) said while Carol's character was made. One
    // character is made for the tests: after it the client is on its way into the world, where
    // the character windows go (a scene change removes them), so the creation is not repeated.
    static string sCreated;

    static string CarolCreated()
    {
        if (sCreated != null)
        {
            return sCreated;
        }
        ToLoginScreen();
        Assert.Contains("window char_create_panel", LogIn("carol", "secret"));
        sCreated = JobRun.ServerLog(() => JobRun.Do("click char_create_panel/LeftAnchor/Window/Btn1", "click " + Create + "sex1",
            "type " + Create + "Input/ss2 Carolyn", "click " + Create + "b1", "frames 60"));
        return sCreated;
    }

    [Fact]
    public void LogInWithAccountAndPasswordOnThePickedServer()
    {
        ToLoginScreen();
        int asked = LoginServer.Requests.Count;
        Assert.Contains("rl1: Type your account and password", LogIn("", "secret"));
        Assert.DoesNotContain(LoginServer.Requests.GetRange(asked, LoginServer.Requests.Count - asked), r => r.StartsWith("login "));
        Assert.True(GameUIManager.instance.IsPanelVisible("login_panel"));

        string screen = LogIn("alice", "secret");
        Assert.Contains(LoginServer.Requests, r => r.StartsWith("login ") && r.Contains("user=alice") && r.Contains("shardid=1"));
        Assert.Equal(GameStateType.EChrSelect, GameStateManager.GetInstance().GetCurrentStateType());
        Assert.Contains("window char_create_panel", screen);
        Assert.DoesNotContain("window login_panel", screen);
    }

    [Fact]
    public void CreateACharacterWithNameAndJobAndItEntersTheGameServer()
    {
        string log = CarolCreated();
        string create = LoginServer.Requests.Find(r => r.StartsWith("create_role ") && r.Contains("char_name=Carolyn"));
        Assert.NotNull(create);
        Assert.Contains("role=1", create);   // TianMen, the second tab
        string token = create.Substring(create.IndexOf("token="));
        token = token.Substring(0, token.IndexOf('&'));
        Assert.Contains(LoginServer.Requests, r => r.StartsWith("join_shard ") && r.Contains(token));
        Assert.Equal("127.0.0.1:8082", LoginManager.GetInstance().FrontendAddr);
        Assert.Contains("server got: connect", log);
    }

    [Fact]
    public void TheCharacterListShowsTheCharacterToSelectDeleteAndEnter()
    {
        CarolCreated();
        ToLoginScreen();
        string screen = LogIn("carol", "secret");
        Assert.Contains("window char_select_panel", screen);
        Assert.Contains(Select + "list/0/name: Carolyn", screen);

        screen = JobRun.Do("click " + Select + "list/0", "click " + Select + "b4", "frames 5", "click affirm_panel/Anchor/Window/b1", "frames 30", "show");
        Assert.Contains(LoginServer.Requests, r => r.StartsWith("delete_role ") && r.Contains("undo=0"));
        Assert.Contains(Select + "list/0/deleting: Deleting", screen);

        screen = JobRun.Do("click " + Select + "b5", "frames 30", "show");
        Assert.Contains(LoginServer.Requests, r => r.StartsWith("delete_role ") && r.Contains("undo=1"));
        Assert.DoesNotContain(Select + "list/0/deleting", screen);

        int asked = LoginServer.Requests.Count;
        JobRun.Do("click " + Select + "b1", "frames 30");
        string roleId = GameClient.GetInstance().GetCharSummary(0).RoleID.ToString();
        Assert.Contains(LoginServer.Requests.GetRange(asked, LoginServer.Requests.Count - asked), r => r.StartsWith("join_shard ") && r.Contains("roleid=" + roleId));
    }

    // LoadGameControl loads the login window hidden, and its load callback goes on to the login
    // state, which shows it: the window stays shown.
    [Fact]
    public void AWindowItsLoadCallbackShowsStaysShown()
    {
        GameUIManager.CreateInstance();
        GameUIManager ui = GameUIManager.instance;
        ui.RemoveWindow("guest_bind_panel", true);
        ui.ShowWindow("guest_bind_panel", false, delegate (WWWLoaderBatch b) { ui.ShowWindow("guest_bind_panel"); });
        Assert.True(ui.IsPanelVisible("guest_bind_panel"));
        ui.CloseWindow("guest_bind_panel");
    }

    // LoginManager closes the waiting window with ShowLoadingWindow(word, false, time) when an
    // answer comes (the register answer here): it goes.
    [Fact]
    public void TheLoadingWindowClosesWhenTheAnswerComes()
    {
        GameUIManager.CreateInstance();
        GameUIManager.instance.ShowLoadingWindow(LoadingWord.Connecting, true, 20);
        Assert.True(GameUIManager.instance.IsPanelVisible("loading_panel"));
        LoginManager.GetInstance().OnRegisterResult("1");
        Assert.False(GameUIManager.instance.IsPanelVisible("loading_panel"));
    }
}
