/// <summary>
/// The part of ScriptsLoader that hands package config files to their loaders.
/// </summary>
public partial class ScriptsLoader
{
    /// <summary>
    /// Hands the config file configName of the package (UTF-8 text) to load. False when the
    /// holder or the file is missing, or load throws (logged).
    /// </summary>
    public static bool LoadConfig(FileHolder holder, string configName, FenteDex.ConfigLoaderManager.LoadDelegate load)
    {
        if (holder == null || load == null)
        {
            return false;
        }
        byte[] bytes = holder.GetFileBinByName(configName);
        if (bytes == null)
        {
            return false;
        }
        try
        {
            load(System.Text.Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'));
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(string.Format("LoadConfig {0} failed: {1}", configName, e.Message));
            return false;
        }
        return true;
    }
}
