/// <summary>
/// Load State 
/// </summary>
public class StateLoadGame
{    
    /// <summary>
    /// LoginEnd together with ConfigReadyCharSelect triggers character select; LoadScene together
    /// with ConfigReadyEnterMainGame triggers the main game.
    /// </summary>
    public bool LoginEnd;
    public bool ConfigReadyCharSelect;

    public bool LoadScene;
    public bool ConfigReadyEnterMainGame;
    public StateLoadGame()
    {
        Reset();
    }
    public void Reset()
    {
        LoginEnd = false;
        ConfigReadyCharSelect = false;

        LoadScene = false;
        ConfigReadyEnterMainGame = false;
    }
}
