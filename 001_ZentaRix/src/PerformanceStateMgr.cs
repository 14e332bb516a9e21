/// <summary>
/// The game's current performance mode (EPerformanceState), set by the game states: busy while
/// loading or leaving, idle in the game.
/// </summary>
public class PerformanceStateMgr : Singleton<PerformanceStateMgr>
{
    public EPerformanceState currentState = EPerformanceState.EState_Busy;
}
