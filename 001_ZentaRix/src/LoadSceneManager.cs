using System.Collections.Generic;
using System.Xml;
using Common;
using FenteDex;
using Assets.Scripts.Logic.Utility;

/// <summary>
/// The long-loading backgrounds ("loading_bg" config): a name (a channel's logo, a scene kind)
/// and the resource path of its picture:
///   &lt;LoadingBg Name="logo_ixlelia" Path="Textures/Loading/logo_ixlelia"/&gt;
/// </summary>
public class LoadSceneManager : Singleton<LoadSceneManager>
{
    private readonly Dictionary<string, string> mBgPaths = new Dictionary<string, string>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eLoadingBgConfig, "loading_bg", LoadConfig, ClearConfig);
    }

    /// <summary>
    /// The picture's resource path; empty for a name the config does not have.
    /// </summary>
    public string GetLoadingBgResourcePath(string name)
    {
        string path;
        if (string.IsNullOrEmpty(name) || !mBgPaths.TryGetValue(name, out path))
        {
            return string.Empty;
        }
        return path;
    }

    private void ClearConfig()
    {
        mBgPaths.Clear();
    }

    private void LoadConfig(string xmlText)
    {
        mBgPaths.Clear();
        XmlElement root = GenericXmlSerializer.ReadRootElement(xmlText);
        if (root == null)
        {
            return;
        }
        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement el = node as XmlElement;
            if (el != null && el.Name == "LoadingBg" && el.GetAttribute("Name").Length > 0)
            {
                mBgPaths[el.GetAttribute("Name")] = el.GetAttribute("Path");
            }
        }
    }
}
