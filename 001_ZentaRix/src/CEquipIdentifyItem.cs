using System.Collections.Generic;

/// <summary>
/// Row of the equipment identify list: its locations come from CEquipIdentifyPanel.mCurrentInvList and selecting it
/// raises GEEquipIdentifyItemChanged.
/// </summary>
public class CEquipIdentifyItem : CEquipLocationListItem
{
    protected override List<INVENTORY.TInvLocation> Locations
    {
        get { return CEquipIdentifyPanel.mCurrentInvList; }
    }

    protected override Common.GameEventID SelectedEvent
    {
        get { return Common.GameEventID.GEEquipIdentifyItemChanged; }
    }
}
