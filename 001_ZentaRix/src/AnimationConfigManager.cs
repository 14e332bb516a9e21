using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The character action settings.
/// Init registers the "animation_config" config with the config loader; the text is kept until Clear.
/// </summary>
public class AnimationConfigManager : Singleton<AnimationConfigManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCAnimationConfig, "animation_config", LoadConfig, Clear);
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
