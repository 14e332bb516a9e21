/// <summary>
/// The part of ScriptsLoader that reads the static config (StaticConfigSetting) at start-up.
/// </summary>
public partial class ScriptsLoader
{
    public const string StaticConfigFile = "static_config.xml";

    /// <summary>
    /// Reads static_config.xml from StreamingAssets into xyjClient.mStaticConfigSetting. A missing
    /// or malformed file keeps the defaults and is logged.
    /// </summary>
    public static void LoadStaticConfig()
    {
        WWWLoaderManager.instance.LoadResources(StaticConfigFile, OnStaticConfigLoaded, AssetType.AssetType_Text, AssetPRI.DownloadPRI_High, AssetLoadType.WWWLoad);
    }

    private static void OnStaticConfigLoaded(Loader loader)
    {
        if (!string.IsNullOrEmpty(loader.GetError()))
        {
            UnityEngine.Debug.LogWarning("static config not loaded: " + loader.GetError());
            return;
        }
        xyjClient.LoadStaticConfig(loader.GetText());
    }
}
