using FenteDex;

/// <summary>
/// The dungeon rush (clearing a dungeon against the clock): the rush in progress and its start
/// time. Leaving a scene ends the rush's timing; returning to login forgets it.
/// </summary>
public class DungeonRushManager : Singleton<DungeonRushManager>
{
    private bool mInRush = false;
    private float mStartTime = 0f;

    public void ConnectedInScence()
    {
        mInRush = false;
        mStartTime = 0f;
    }

    public void Reset()
    {
        mInRush = false;
        mStartTime = 0f;
    }
}
