using FenteDex;

/// <summary>
/// The lifecycle hooks of the dungeon rush (clearing a dungeon against the clock). The rush's
/// state comes with the dungeon's own messages and panels, so leaving a scene
/// (ConnectedInScence) and returning to login (Reset) have nothing to drop here.
/// </summary>
public class DungeonRushManager : Singleton<DungeonRushManager>
{
    public void ConnectedInScence()
    {
    }

    public void Reset()
    {
    }
}
