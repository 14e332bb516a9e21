using System;
using System.Collections.Generic;

/// <summary>
/// Maps character asset names (bodies, clothes, colours, bones) to the resource paths of their
/// current version, as the "CharacterVersion" table of the resource configuration lists them.
/// </summary>
public class CharacterVersionManager : Singleton<CharacterVersionManager>
{
    public const string ConfigName = "CharacterVersion";

    private Dictionary<string, string> mAssetPaths = new Dictionary<string, string>();

    /// <summary>Reads the table once the resource configuration is loaded; a missing table leaves it empty.</summary>
    public void Load()
    {
        mAssetPaths.Clear();
        Dictionary<string, string> config = ResourceConfigManager.instance.GetConfig(ConfigName);
        if (config == null)
        {
            return;
        }
        foreach (KeyValuePair<string, string> pair in config)
        {
            mAssetPaths[pair.Key] = pair.Value;
        }
    }

    public void Clear()
    {
        mAssetPaths.Clear();
    }

    /// <summary>The resource path of an asset, empty when the table does not list it.</summary>
    public string GetAssetPath(string assetName)
    {
        string path;
        if (string.IsNullOrEmpty(assetName) || !mAssetPaths.TryGetValue(assetName, out path))
        {
            return string.Empty;
        }
        return path;
    }
}
