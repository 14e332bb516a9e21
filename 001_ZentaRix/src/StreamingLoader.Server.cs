/// <summary>
/// The part of StreamingLoader that reads the resource server root from the server list
/// settings; kept apart because it needs the login manager.
/// </summary>
public partial class StreamingLoader
{
    /// <summary>
    /// Recomputes the resource server root from the server list settings (UpdateControlUrl),
    /// e.g. after the player picks another server. Without settings the root stays empty.
    /// </summary>
    public static void SetAssetbundlePath()
    {
        FenteDex.SrvListSetting setting = FenteDex.Singleton<FenteDex.LoginManager>.GetInstance().DomainSettings;
        if (setting == null || string.IsNullOrEmpty(setting.UpdateControlUrl))
        {
            mServerPath = string.Empty;
            return;
        }
        mServerPath = setting.UpdateControlUrl.EndsWith("/") ? setting.UpdateControlUrl : setting.UpdateControlUrl + "/";
    }

}
