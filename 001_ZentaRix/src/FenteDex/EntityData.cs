namespace FenteDex
{
    /// <summary>
    /// Child slots of a character that are not visual slots: the item (weapon) it holds in its
    /// right hand.
    /// </summary>
    public enum ESlotSpecial
    {
        eSlotItem = SLOTTYPE.EVisualSlot.RIGHT_HAND_SLOT,
    }

    /// <summary>
    /// An entity attached to a character in one of its slots: the attached entity's slot, and
    /// whether that slot is a server one (scene entities) or a client one (object entities).
    /// </summary>
    public class EntityData
    {
        public byte mSlotID = EntityCL.INVALID_SLOT;
        public ESlotType mEntityType = ESlotType.Invalid;

        public void Reset()
        {
            mSlotID = EntityCL.INVALID_SLOT;
            mEntityType = ESlotType.Invalid;
        }
    }
}
