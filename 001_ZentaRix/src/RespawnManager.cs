using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The respawn points of each region.
/// Init registers the "respawn_base" config with the config loader; the text is kept until Clear.
/// </summary>
public class RespawnManager : Singleton<RespawnManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCRespawnBase, "respawn_base", LoadConfig, Clear);
    }

    private void Clear()
    {
        mConfigText = string.Empty;
    }

    private void LoadConfig(string text)
    {
        mConfigText = text ?? string.Empty;
    }
}
