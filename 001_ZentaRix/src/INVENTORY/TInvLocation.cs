using System;

namespace INVENTORY
{
    /// <summary>
    /// Where an item lies: the inventory it is in and its slot index there. A class, so callers
    /// pass it as an object parameter and test it with "as".
    /// </summary>
    public class TInvLocation
    {
        public TInventory InvType = TInventory.enInvNone;
        public int Slot = -1;

        public TInvLocation()
        {
        }

        public TInvLocation(TInventory invType, int slot)
        {
            InvType = invType;
            Slot = slot;
        }

        /// <summary>
        /// A location from a server slot message; a null message gives the "none" location.
        /// </summary>
        public TInvLocation(ZentaRix.PBMsgSlot pbSlot)
        {
            if (pbSlot != null)
            {
                InvType = (TInventory)pbSlot.inv_type;
                Slot = pbSlot.slot;
            }
        }
    }
}
