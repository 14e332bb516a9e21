/*
 * Holds pet equipment item definitions that Serial fills before calling AfterSerial.
 */
namespace T3Sheets
{
    public class PetEquipSheet : EntitySheet
    {
        private DfnPetEquip m_PetEquip = new DfnPetEquip();

        public PetEquipSheet()
        {
        }

        public override bool Serial(ref T3Network.MemStream memStream)
        {
            m_PetEquip.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        /// <summary>
        /// Returns a new array of length needNum holding the first stored items. With 5 stored,
        /// needNum 3 gives three items, and needNum 7 gives five items followed by two nulls.
        /// Returns null when no item array was loaded.
        /// </summary>
        public DfnPetEquipItem[] GetPetEquipItems(int needNum)
        {
            if (m_PetEquip == null || m_PetEquip.DfnPetEquipItemArray == null) return null;

            DfnPetEquipItem[] allitems = m_PetEquip.DfnPetEquipItemArray;
            DfnPetEquipItem[] items = new DfnPetEquipItem[needNum];
            for (int i = 0; i < allitems.Length; i++)
            {
                if (i >= needNum) break;

                items[i] = allitems[i];
            }
            return items;
        }
    }
}
