using SLOTTYPE;

public static partial class ObjectCommon
{
    /// <summary>
    /// The attach point (the "HP_" node of the character model) that an item of this visual slot
    /// hangs on: the right or left hand weapon node, the chest node, or the model root for anything
    /// else.
    /// </summary>
    public static string FromSlotToSlotName(EVisualSlot slot)
    {
        switch (slot)
        {
            case EVisualSlot.RIGHT_HAND_SLOT:
                return "HP_weaponR";
            case EVisualSlot.LEFT_HAND_SLOT:
                return "HP_weaponL";
            case EVisualSlot.CHEST_SLOT:
                return "HP_chest";
            default:
                return "HP_root";
        }
    }
}
