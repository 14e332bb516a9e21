/*
 * Abstract base for the states the manager switches between; by default a state refuses both
 * entering and leaving, so a subclass must override the Try methods to allow a transition.
 */
using Common;

public abstract class GameState
{
    public abstract void EnterState(GameState preState);
    public abstract void LeaveState(GameState nextState);
    public abstract void OnUpdate(float deltaTime);
    protected GameStateType GSType = GameStateType.EMaxType;

    protected GameState()
    {
    }

    public GameStateType GetStateType()
    {
        return GSType;
    }

    public virtual bool TryEnterState(GameState preState)
    {
        return false;
    }
    public virtual bool TryLeaveState(GameState nextState)
    {
        return false;
    }
    public virtual void OnLateUpdate(float deltaTime)
    {
    }
}
