/*
 * Loads the help config and opens help entries by panel name and id. Init registers
 * LoadHelpPanelConfig for client_help_config, which replaces the static HelpContent with the
 * deserialized XML. ShowHelpWindow passes a found entry to help_panel as a one-item list, so it
 * shows in that panel's first window.
 */
using System.Collections.Generic;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Logic.Utility;
using UnityEngine;
using FenteDex;

public class HelpPanelManager : Singleton<HelpPanelManager>
{
    public static HelpContentInfo HelpContent = new HelpContentInfo();

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eHelpPanelConfig, "client_help_config", LoadHelpPanelConfig);
    }

    void LoadHelpPanelConfig(string xmlText)
    {
        HelpContent = GenericXmlSerializer.ReadFromXmlString<HelpContentInfo>(xmlText);
    }

    /// <summary>
    /// Searches every panel with a matching name and returns the first item whose Id equals index,
    /// or null when there is none.
    /// </summary>
    public HelpContentInfo.HelpItemInfo GetHelpContentByName(string objName, int index)
    {
        for (int i = 0, icount = HelpContent.HelpList.Count; i < icount; ++i)
        {
            if (HelpContent.HelpList[i].PanelName == objName)
            {
                for (int j = 0, jcount = HelpContent.HelpList[i].HelpItemList.Count; j < jcount; j++)
                {
                    if (HelpContent.HelpList[i].HelpItemList[j].Id == index)
                    {
                        return HelpContent.HelpList[i].HelpItemList[j];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// An empty name or an entry that cannot be found opens nothing.
    /// </summary>
    public void ShowHelpWindow(string name, int index = 0)
    {
        if (string.IsNullOrEmpty(name))
            return;

        HelpContentInfo.HelpItemInfo itemInfo = GetHelpContentByName(name, index);
        if (itemInfo == null)
            return;

        List<object> param = new List<object>();
        param.Add(itemInfo);
        GameUIManager.instance.ShowWindow("help_panel", true, param);
    }
}
