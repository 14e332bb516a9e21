using System.Collections.Generic;

/// <summary>
/// Row of the equipment upgrade list: its locations come from CEquipUpgradeExPanel.mCurrentInvList and selecting it
/// raises GEPropertyTitleItemChanged (which the upgrade panel listens to).
/// </summary>
public class CEquipUpListItem : CEquipLocationListItem
{
    protected override List<INVENTORY.TInvLocation> Locations
    {
        get { return CEquipUpgradeExPanel.mCurrentInvList; }
    }

    protected override Common.GameEventID SelectedEvent
    {
        get { return Common.GameEventID.GEPropertyTitleItemChanged; }
    }
}
