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

        public TInvLocation Clone()
        {
            return new TInvLocation(InvType, Slot);
        }

        /// <summary>
        /// The location as sent in chat links: six digits, the inventory (2) then the slot (4),
        /// e.g. "020017" for slot 17 of the bag.
        /// </summary>
        public string ToChatString()
        {
            return string.Format("{0:D2}{1:D4}", (int)InvType, Slot);
        }

        /// <summary>
        /// Reads a location written by ToChatString; false (location unchanged) for any other text.
        /// </summary>
        public bool FromChatString(string text)
        {
            int invType;
            int slot;
            if (text == null || text.Length != 6
                || !int.TryParse(text.Substring(0, 2), System.Globalization.NumberStyles.None, null, out invType)
                || !int.TryParse(text.Substring(2, 4), System.Globalization.NumberStyles.None, null, out slot))
            {
                return false;
            }
            InvType = (TInventory)invType;
            Slot = slot;
            return true;
        }
    }
}
