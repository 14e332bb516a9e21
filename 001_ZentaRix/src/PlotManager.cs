using System.Collections.Generic;
using System.Xml;
using Common;
using FenteDex;
using Assets.Scripts.Logic.Utility;

/// <summary>
/// One line of a plot dialogue: who speaks ("#user", "#npc" or another speaker's key), the NPC's
/// name, head picture (atlas and sprite) and sheet, and the text.
/// </summary>
public class DialogItem
{
    public string mSpeaker = string.Empty;
    public string mNpcName = string.Empty;
    public string mNpcAtals = string.Empty;
    public string mNpcSprite = string.Empty;
    public string mSheetName = string.Empty;
    public string mContent = string.Empty;
}

/// <summary>
/// The plot dialogues (cutscene talks) by plot id, from the "plot" config:
///   &lt;Plot Id="p1"&gt;&lt;Dialog Speaker="#npc" NpcName="..." NpcAtlas="..." NpcSprite="..."
///     Sheet="..." Content="..."/&gt;...&lt;/Plot&gt;
/// Init registers it with the config loader; Free drops it when the config is cleared.
/// </summary>
public class PlotManager : Singleton<PlotManager>
{
    private readonly Dictionary<string, List<DialogItem>> mPlots = new Dictionary<string, List<DialogItem>>();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCPlot, "plot", LoadConfig, Free);
    }

    public void Free()
    {
        mPlots.Clear();
    }

    /// <summary>
    /// The lines of the plot; false (and the list left as it was) for an unknown plot.
    /// </summary>
    public bool GetDialogListByID(string plotId, ref List<DialogItem> dialogList)
    {
        List<DialogItem> lines;
        if (string.IsNullOrEmpty(plotId) || !mPlots.TryGetValue(plotId, out lines))
        {
            return false;
        }
        dialogList = lines;
        return true;
    }

    private void LoadConfig(string xmlText)
    {
        mPlots.Clear();
        XmlElement root = GenericXmlSerializer.ReadRootElement(xmlText);
        if (root == null)
        {
            return;
        }
        foreach (XmlNode node in root.ChildNodes)
        {
            XmlElement plot = node as XmlElement;
            if (plot == null || plot.Name != "Plot" || plot.GetAttribute("Id").Length == 0)
            {
                continue;
            }
            List<DialogItem> lines = new List<DialogItem>();
            foreach (XmlNode child in plot.ChildNodes)
            {
                XmlElement el = child as XmlElement;
                if (el == null || el.Name != "Dialog")
                {
                    continue;
                }
                DialogItem item = new DialogItem();
                item.mSpeaker = el.GetAttribute("Speaker");
                item.mNpcName = el.GetAttribute("NpcName");
                item.mNpcAtals = el.GetAttribute("NpcAtlas");
                item.mNpcSprite = el.GetAttribute("NpcSprite");
                item.mSheetName = el.GetAttribute("Sheet");
                item.mContent = el.GetAttribute("Content");
                lines.Add(item);
            }
            mPlots[plot.GetAttribute("Id")] = lines;
        }
    }
}
