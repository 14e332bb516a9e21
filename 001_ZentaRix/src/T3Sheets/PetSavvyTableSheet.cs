/*
 * Holds a pet savvy table that Serial deserializes before calling AfterSerial. Table exposes its
 * item array directly.
 */
using UnityEngine;
using Common;

namespace T3Sheets
{
    public class PetSavvyTableSheet : EntitySheet
    {
        DfnPetSavvyTable m2PetSavvyTable = new DfnPetSavvyTable();

        public PetSavvyTableSheet()
        {
        }

        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m2PetSavvyTable.Serial(ref memStream);
            AfterSerial();

            return true;
        }

        public DfnPetSavvyItem[] Table
        {
            get { return m2PetSavvyTable.List; }
        }
    }
}
