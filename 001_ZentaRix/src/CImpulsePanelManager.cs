using System;
using FenteDex;
using GameFramework;
/// <summary>
/// Each panel ID is a single bit. GetPanelName turns the bit position into an index into
/// panelIdMap.
/// </summary>
public enum TClientPanelId
{
    Idc_CommonDraw = 0x0001,
    Idc_GetTaskPanel = 0x0002,
    Idc_OnlineGift = 0x0004,
    Idc_BroadcastText = 0x0008,

    Idc_OneIntone = 0x0010,
    Idc_TwoIntone = 0x0020,
    Idc_UpdateEquipPanel = 0x0040,
    Idc_HigherPlayerJointIn = 0x0080,
    Idc_AdvancedSmelting = 0x0100,
    Idc_Character = 0x0200,
    Idc_Gengu = 0x0400,
    Nb_ClientPanel = 0x0800
}

#if false // one copy of a duplicate: TClientPanelAction.cs holds the same values (plus None)
public enum TClientPanelAction
{
    OpenPanel,
    ClosePanel,
    ShutDownPanel,
    TurnOnPanel,
    Nb_PanelAction
}
#endif

public class ImpulsePanelManager : Singleton<ImpulsePanelManager>
{

    String[] panelIdMap = new string[]
    {
    };

    public ImpulsePanelManager()
    {
        Init();
    }

    /// <summary>
    /// The index is the 1-based position of the lowest set bit, e.g. Idc_GetTaskPanel (0x0002)
    /// gives 2 and Idc_Character (0x0200) gives 10. Indexes past the end of the map return an empty
    /// name, which makes the action do nothing.
    /// </summary>
    public String GetPanelName(TClientPanelId id)
    {
        if (id == TClientPanelId.Nb_ClientPanel)
        {
            return "";
        }

        int iBit = 0;
        UInt64 uiId = (UInt64)id;
        for (int bit = 1; bit < 64; bit++)
        {
            if ((uiId & 0x01) == 0x01)
            {
                iBit = bit;
                break;
            }
            uiId >>= 1;
        }
        if (iBit >= panelIdMap.Length)
        {
            return "";
        }

        return panelIdMap[iBit];
    }

    public void Init()
    {

    }

    public void ImpulsePanelAction(TClientPanelId panelId, TClientPanelAction action)
    {
        switch (action)
        {
            case TClientPanelAction.OpenPanel:
                {
                    String panelName = GetPanelName(panelId);
                    if (!String.IsNullOrEmpty(panelName))
                    {
                        GameUIManager.instance.ShowWindow(panelName, true);
                    }
                }
                break;
            case TClientPanelAction.ClosePanel:
                {
                    String panelName = GetPanelName(panelId);
                    if (!String.IsNullOrEmpty(panelName))
                    {
                        GameUIManager.instance.CloseWindowToRollback(panelName);
                    }
                }
                break;
            case TClientPanelAction.ShutDownPanel:
                break;
            case TClientPanelAction.TurnOnPanel:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Takes "PanelId Action" separated by single spaces, e.g. "Idc_Gengu ClosePanel". A third word
    /// is ignored, and any other word count does nothing.
    /// </summary>
    public void ImpulsePanelAction(String strParam)
    {
        String[] vParam = strParam.Split(' ');
        if (vParam.Length == 3 || vParam.Length == 2)
        {
            TClientPanelId panelId = TClientPanelId.Nb_ClientPanel;
            TClientPanelAction action = TClientPanelAction.Nb_PanelAction;
            try
            {
                // Unknown names fall back to the Nb_ values, which turn the action into a no-op.
                panelId = (TClientPanelId)Enum.Parse(typeof(TClientPanelId), vParam[0]);
            }
            catch (Exception)
            {
                panelId = TClientPanelId.Nb_ClientPanel;
            }
            try
            {
                action = (TClientPanelAction)Enum.Parse(typeof(TClientPanelAction), vParam[1]);
            }
            catch (Exception)
            {
                action = TClientPanelAction.Nb_PanelAction;
            }
            ImpulsePanelAction(panelId, action);
        }
    }
}
