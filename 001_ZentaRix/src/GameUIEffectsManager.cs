using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The effects played on UI elements.
/// Init registers the "ui_effects" config with the config loader; the text is kept until Clear.
/// </summary>
public class GameUIEffectsManager : Singleton<GameUIEffectsManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCUIEffects, "ui_effects", LoadConfig, Clear);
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
