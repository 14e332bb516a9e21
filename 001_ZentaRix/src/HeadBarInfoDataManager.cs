using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// What the head bars over characters show.
/// Init registers the "head_info" config with the config loader; the text is kept until Clear.
/// </summary>
public class HeadBarInfoDataManager : Singleton<HeadBarInfoDataManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCHeadInfo, "head_info", LoadConfig, Clear);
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
