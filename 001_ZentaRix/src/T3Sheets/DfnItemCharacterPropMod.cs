/*
 * Groups an item's effects on character properties into one sheet record. It holds four arrays of
 * modifier records (characteristics, battle, score and special properties), followed by two single
 * DfnItemPropMod records for the physical and magical resist bounds. Serial reads the arrays with
 * SerialList and then the two single records with SerialDfn, in declaration order, and the getters
 * return the stored instances.
 */
namespace T3Sheets
{
    public class DfnItemCharacterPropMod : SheetDfn
    {
        private DfnItemCharacteristicsMod[] _CharacteristicsList;
        private DfnItemBattleMod[] _BattleList;
        private DfnItemScoreMod[] _ScoreList;
        private DfnItemSpecialPropMod[] _SpceialPropList;
        private DfnItemPropMod _ResistPhyBound;
        private DfnItemPropMod _ResistMagBound;

        public DfnItemCharacterPropMod() : base() { }
        /// <summary>
        /// Lists come first, then the two bounds, physical before magical; swapping the last two
        /// calls would put each bound into the other's field.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnItemCharacteristicsMod>(ref memStream, ref _CharacteristicsList);
            SheetSerialCommon.SerialList<DfnItemBattleMod>(ref memStream, ref _BattleList);
            SheetSerialCommon.SerialList<DfnItemScoreMod>(ref memStream, ref _ScoreList);
            SheetSerialCommon.SerialList<DfnItemSpecialPropMod>(ref memStream, ref _SpceialPropList);
            SheetSerialCommon.SerialDfn<DfnItemPropMod>(ref memStream, ref _ResistPhyBound);
            SheetSerialCommon.SerialDfn<DfnItemPropMod>(ref memStream, ref _ResistMagBound);
        }

        public DfnItemCharacteristicsMod[] CharacteristicsList
        {
            get { return _CharacteristicsList; }
        }

        public DfnItemBattleMod[] BattleList
        {
            get { return _BattleList; }
        }

        public DfnItemScoreMod[] ScoreList
        {
            get { return _ScoreList; }
        }

        public DfnItemSpecialPropMod[] SpceialPropList
        {
            get { return _SpceialPropList; }
        }

        public DfnItemPropMod ResistPhyBound
        {
            get { return _ResistPhyBound; }
        }

        public DfnItemPropMod ResistMagBound
        {
            get { return _ResistMagBound; }
        }
    }
}
