/*
 * Runs the main game while GameStateManager.mIsEnter is set, sending each frame and late frame to
 * the MainGame singleton. If the flag is clear, OnUpdate enters the state first so that MainGame
 * is set up before any update reaches it. EnterState sets up MainGame, sets the flag, opens the
 * quest main view, turns connection checking on and picks the performance state from the current
 * map. LeaveState marks performance busy, hides the UI, clears rollback windows and then exits
 * MainGame.
 */
using System;
using FenteDex;

public class MainGameState : GameState
{

     
    public MainGameState()
    {
        GSType = GameStateType.EMainGame;
    }

    public override void OnUpdate(float deltaTime)
    {
        if (GameStateManager.mIsEnter)
        {
            //固定顺序执行避免相互依赖导致的代码顺序执行紊乱
            Singleton<MainGame>.GetInstance().OnUpdate(deltaTime);
        }
        else
        {
            // With the flag clear, the state enters itself; EnterState sets the flag, so the next
            // frame forwards normally.
            this.EnterState(this);
        }

    }
    public override void OnLateUpdate(float deltaTime)
    {
        if (GameStateManager.mIsEnter)
        {
            Singleton<MainGame>.GetInstance().OnLateUpdate(deltaTime);
        }
    }

    public void ExitGame()
    {
        Singleton<MainGame>.GetInstance().OnExit();
    }

    public override bool TryEnterState(GameState preState)
    {
        return true;
    }

    public override void EnterState(GameState preState)
    {
        // The argument is true only when the flag was still clear, so the flag must be set after
        // this call.
        Singleton<MainGame>.GetInstance().OnInit(!GameStateManager.mIsEnter);
        GameStateManager.mIsEnter = true;
        // The world is loaded: the main interface opens (leaving the state closed it).
        Singleton<QuestMgrEx>.GetInstance().OpenMain();

        Singleton<GameClient>.GetInstance().GetNetManager().SetCheckConnection(true);
       

        // Missing settings or a null list fall back to Idle; only a map whose ID is in the list
        // gets BusyMap.
        if(xyjClient.Setting == null || xyjClient.Setting.PauseMiniClientUpdaterMapIDs == null)
        {
            Singleton<PerformanceStateMgr>.GetInstance().currentState = EPerformanceState.EState_Idle;
        }
        else
        {
            if(xyjClient.Setting.PauseMiniClientUpdaterMapIDs.Contains((int)Singleton<GameClient>.GetInstance().MapID))
            {
                Singleton<PerformanceStateMgr>.GetInstance().currentState = EPerformanceState.EState_BusyMap;
            }
            else
            {
                Singleton<PerformanceStateMgr>.GetInstance().currentState = EPerformanceState.EState_Idle;
            }
        }

    }

    public override bool TryLeaveState(GameState nextState)
    {
        return true;
    }

    public override void LeaveState(GameState nextState)
    {
        Singleton<PerformanceStateMgr>.GetInstance().currentState = EPerformanceState.EState_Busy;

        //退出游戏这时候就要卸载一些东西规避引用计数，操之过急

        if(Singleton<MiniClientControl>.GetInstance().bMiniClient)
        {
            Singleton<MiniClientControl>.GetInstance().ShowMiniMainUI(false);
        }
        GameUIManager.instance.HideAllActivePanel(false);
        GameUIManager.instance.HideLeaveWindow();
        GameUIManager.instance.ClearRollBackWindows();

        // MainGame exits last, after its panels are hidden and rollback windows cleared.
        ExitGame();
    }
}
