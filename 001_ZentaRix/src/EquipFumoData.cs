/// <summary>
/// Holds the current item location and selected pop-list item class.
/// </summary>
public class EquipFumoData
{
	public INVENTORY.TInvLocation m_CurrLoc;

	public Common.TItemClass m_PopListSelect = Common.TItemClass.UnKnown;
}
