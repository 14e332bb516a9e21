using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The spirit (lingqi) given back.
/// Init registers the "back_lingqi" config with the config loader; the text is kept until Clear.
/// </summary>
public class BackLingQiManager : Singleton<BackLingQiManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCBackLingQi, "back_lingqi", LoadConfig, Clear);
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
