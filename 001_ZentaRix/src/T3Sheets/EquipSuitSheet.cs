/*
 * Wraps the whole-suit equipment definition and offers three of its suit arrays through read-only
 * properties. Serial reads the definition, then AfterSerial runs BuildSheet, which records
 * eST_EquipWholeSuit as the kind. Each property returns null if no definition is held.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
    public  class   EquipSuitSheet : EntitySheet
    {
        //==================================================================
        private DfnEquipWholeSuit m2Suit = new DfnEquipWholeSuit();
        public EquipSuitSheet()
        { }
        //接口部分
        public override bool Serial(ref T3Network.MemStream memStream)
        {
            // Reads the definition in place and always returns true. The kind is set later by
            // BuildSheet through AfterSerial, not here.
            m2Suit.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            mSheetType = EntitySheet.ESheetType.eST_EquipWholeSuit;
            return true;
        }

        public DfnEquipSuit[] equipWholeSuit
        {
            // Each of the three properties forwards a different array of the same definition:
            // equipSuitArray here, then equipSuitQArray and PetEquipSuitArray below.
            get
            {
                if (m2Suit == null)
                {
                    return null;
                }
                else
                {
                    return m2Suit.equipSuitArray;
                }
            }
        }

        public DfnEquipSuit[] equipWholeSuitQ
        {
            get
            {
                if (m2Suit == null)
                {
                    return null;
                }
                else
                {
                    return m2Suit.equipSuitQArray;
                }
            }
        }

        public DfnEquipSuit[] m_PetEquipWholeSuit
        {
            get
            {
                if (m2Suit == null)
                {
                    return null;
                }
                else
                {
                    return m2Suit.PetEquipSuitArray;
                }
            }
        }
    }
}
