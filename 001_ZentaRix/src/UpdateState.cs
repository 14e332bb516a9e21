/*
 * Runs the update phase: on entry it turns connection checking off and starts UpdateControllerEx's
 * update, first clearing T3MemoryManager's config data when xyjClient.mGameEnable is set; its
 * per-frame and leave hooks do nothing.
 */
using FenteDex;

public class UpdateState : GameState
{
    public UpdateState()
    {
        GSType = GameStateType.EGameUpdate;
    }

    public override bool TryEnterState(GameState preState)
    {
        return true;
    }

    public override void EnterState(GameState preState)
    {

        ClientCommon.Log("UpdateState Enter");

        Singleton<GameClient>.GetInstance().GetNetManager().SetCheckConnection(false);

        if (xyjClient.mGameEnable)
        {
            T3MemoryManager.GetInstance().ClearConfigData();
            UpdateControllerEx.instance.BeginUpdate();
        }
        else
            UpdateControllerEx.instance.BeginUpdate();

    }

    public override void OnUpdate(float deltaTime)
    {
    }

    public override bool TryLeaveState(GameState nextState)
    {
        
        return true;
    }

    public override void LeaveState(GameState nextState)
    {
        
    }

}
