using FenteDex;


/// <summary>
/// Login screen state. Entering it always shows the login panel, turns connection checking off and
/// clears the client.
/// </summary>
public class LoginState : GameState
{
  

    public LoginState()
    {
        GSType = GameStateType.ELogin;
    }

    public override void OnUpdate(float deltaTime)
    {
        // Only audio is ticked while on the login screen.
        Singleton<AudioManager>.GetInstance().Update(deltaTime);
    }
    
    public override bool TryEnterState(GameState preState)
    {
        return true;
    }

    public override void EnterState(GameState preState)
    {
         // Both branches open the same panel, so the mIsLogin check has no effect on entry.
         if(Singleton<GameClient>.GetInstance().mIsLogin == true)
        {
           GameUIManager.instance.ShowWindow("login_panel");
        }
         else
        {
             GameUIManager.instance.ShowWindow("login_panel");
        }
        // The login window is up again, as when the login scene's load ends (LoadLoginFinish): a
        // login's answer goes to it, not to the character screen left before.
        Singleton<CreatePlayerManager>.GetInstance().m_CurCreateRoleUI = ECreateRoleUI.eLoginUI;

        // Connection checking is off here because there is no game session to watch at login;
        // MainGameState turns it back on.
        Singleton<GameClient>.GetInstance().GetNetManager().SetCheckConnection(false);
        // Runs after the panel is shown, so anything opened before this line that lives in the
        // client is cleared as well.
        Singleton<GameClient>.GetInstance().Clear();
         

    }

    public override bool TryLeaveState(GameState nextState)
    {
        return true;
    }

    public override void LeaveState(GameState nextState)
    {
        // Runs only while mIsLogin is false. It closes the panel through the rollback path and
        // sets the flag, so later exits from this state leave the panel alone.
        if(Singleton<GameClient>.GetInstance().mIsLogin == false)
        {
            GameUIManager.instance.CloseWindowToRollback("login_panel");
            Singleton<GameClient>.GetInstance().mIsLogin = true;
        }
    }

}
