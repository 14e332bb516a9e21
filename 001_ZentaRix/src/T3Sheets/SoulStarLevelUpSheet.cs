/*
 * Holds one soul-star level-up definition read from a byte stream and exposes its level list, chip
 * sheet name, cost coefficient and chip count as read-only properties.
 */
using System;
using Common;
using G3UISP3DLib;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    public class SoulStarLevelUpSheet : EntitySheet
    {
        private SoulStarLevelUpDfn m2SoulStarLevelUp = new SoulStarLevelUpDfn();
        
        public SoulStarLevelUpSheet()
        {
        }

        public override Boolean Serial(ref MemStream memStream)
        {
            // The sheet type is set here, before the read, rather than in a BuildSheet override,
            // so it is in place even if reading the stream throws.
            mSheetType = ESheetType.eST_SoulStarLevelUp;
            m2SoulStarLevelUp.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        public SoulStarLevelUpItemDfn[] LevelUpList
        {
            get { return m2SoulStarLevelUp.LevelUpList; }
        }

        public String ChipSheet
        {
            get { return m2SoulStarLevelUp.ChipSheet; }
        }

        public UInt32 CostCoe
        {
            get { return m2SoulStarLevelUp.CostCoe; }
        }

        public UInt32 ChipNum
        {
            get { return m2SoulStarLevelUp.ChipNum; }
        }
    }
}
