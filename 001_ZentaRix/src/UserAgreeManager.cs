using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// The user agreement text of the current language.
/// Init registers the "user_agree" config with the config loader; the text is kept until Clear.
/// </summary>
public class UserAgreeManager : Singleton<UserAgreeManager>
{
    private string mConfigText = string.Empty;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadLangFunction(ELangConfigID.eLCUserAgree, "user_agree", LoadConfig, Clear);
    }

    private void Clear()
    {
        mConfigText = string.Empty;
    }

    private void LoadConfig(byte[] bytes)
    {
        mConfigText = bytes == null ? string.Empty : System.Text.Encoding.UTF8.GetString(bytes);
    }
}
