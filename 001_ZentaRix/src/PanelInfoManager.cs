using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// Settings of the game's panels.
/// Init registers the "panel_config" config with the config loader; the text is kept until Clear.
/// </summary>
public class PanelInfoManager : Singleton<PanelInfoManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCPanelConfig, "panel_config", LoadConfig, Clear);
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
