using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The show/hide styles.
/// Init registers the "style_config" config with the config loader; the text is kept until Clear.
/// </summary>
public class StyleConfigManager : Singleton<StyleConfigManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCStyleConfig, "style_config", LoadConfig, Clear);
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
