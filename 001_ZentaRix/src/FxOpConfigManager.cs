using System.Collections.Generic;
using System.Xml;
using Common;
using FenteDex;
using Assets.Scripts.Logic.Utility;

/// <summary>
/// Per-map effect settings for crowded maps, from the "fx_op_config" config:
///   &lt;Map Id="1001" CloseFx="1" ChangeFx="1" ChangeHeadDynamicInfo="1"/&gt;
/// CloseFx turns character effects off and caps the players shown, ChangeFx draws head labels the
/// cheap way (shadow instead of outline), ChangeHeadDynamicInfo does the same for floating text
/// and lowers the hardware level to the crowded-map one. A map not listed keeps everything on.
/// </summary>
public class FxOpConfigManager : Singleton<FxOpConfigManager>
{
    private class MapFxOp
    {
        public bool mCloseFx;
        public bool mChangeFx;
        public bool mChangeHeadDynamicInfo;
    }

    private readonly Dictionary<int, MapFxOp> mMapOps = new Dictionary<int, MapFxOp>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eFxOpConfig, "fx_op_config", LoadConfig, Clear);
    }

    public bool IsCurMapCloseFx()
    {
        MapFxOp op = GetCurMapOp();
        return op != null && op.mCloseFx;
    }

    public bool IsCurMapChangeFx()
    {
        MapFxOp op = GetCurMapOp();
        return op != null && op.mChangeFx;
    }

    public bool IsCurMapChangeHeadDynamicInfo()
    {
        MapFxOp op = GetCurMapOp();
        return op != null && op.mChangeHeadDynamicInfo;
    }

    private MapFxOp GetCurMapOp()
    {
        MapFxOp op;
        mMapOps.TryGetValue(Singleton<GameClient>.GetInstance().MapID, out op);
        return op;
    }

    private void Clear()
    {
        mMapOps.Clear();
    }

    private void LoadConfig(string xmlText)
    {
        mMapOps.Clear();
        XmlElement root = GenericXmlSerializer.ReadRootElement(xmlText);
        if (root == null)
        {
            return;
        }
        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement el = node as XmlElement;
            int id;
            if (el == null || el.Name != "Map" || !int.TryParse(el.GetAttribute("Id"), out id))
            {
                continue;
            }
            MapFxOp op = new MapFxOp();
            op.mCloseFx = el.GetAttribute("CloseFx") == "1";
            op.mChangeFx = el.GetAttribute("ChangeFx") == "1";
            op.mChangeHeadDynamicInfo = el.GetAttribute("ChangeHeadDynamicInfo") == "1";
            mMapOps[id] = op;
        }
    }
}
