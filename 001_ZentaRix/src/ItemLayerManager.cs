using System.Collections.Generic;
using System.Xml;
using Common;
using FenteDex;
using Assets.Scripts.Logic.Utility;

/// <summary>
/// The drawing order of the parts of an item icon (icon, quality frame, level, lock...), by the
/// name of the part's node ("item_layer" config):
///   &lt;Layer Node="icon" Depth="2"/&gt;
/// </summary>
public class ItemLayerManager : Singleton<ItemLayerManager>
{
    private readonly Dictionary<string, int> mLayers = new Dictionary<string, int>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCItemLayer, "item_layer", LoadConfig, ClearConfig);
    }

    /// <summary>
    /// The part's depth; 0 for a part the config does not name (or before it is loaded).
    /// </summary>
    public int GetItemLayerByNodeName(string nodeName)
    {
        int depth;
        if (string.IsNullOrEmpty(nodeName) || !mLayers.TryGetValue(nodeName, out depth))
        {
            return 0;
        }
        return depth;
    }

    private void ClearConfig()
    {
        mLayers.Clear();
    }

    private void LoadConfig(string xmlText)
    {
        mLayers.Clear();
        XmlElement root = GenericXmlSerializer.ReadRootElement(xmlText);
        if (root == null)
        {
            return;
        }
        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement el = node as XmlElement;
            int depth;
            if (el != null && el.Name == "Layer" && int.TryParse(el.GetAttribute("Depth"), out depth))
            {
                mLayers[el.GetAttribute("Node")] = depth;
            }
        }
    }
}
