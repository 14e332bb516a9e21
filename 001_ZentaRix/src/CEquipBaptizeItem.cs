using System.Collections.Generic;

/// <summary>
/// Row of the equipment baptize list: its locations come from CEquipBaptizePanel.mCurrentInvList and selecting it
/// raises GEEquipBaptizeItemChanged.
/// </summary>
public class CEquipBaptizeItem : CEquipLocationListItem
{
    protected override List<INVENTORY.TInvLocation> Locations
    {
        get { return CEquipBaptizePanel.mCurrentInvList; }
    }

    protected override Common.GameEventID SelectedEvent
    {
        get { return Common.GameEventID.GEEquipBaptizeItemChanged; }
    }
}
