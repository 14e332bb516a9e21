/*
 * Sheet record of three Int32 values, read by Serial in the order SwallowExp, SwallowCost,
 * CallPetStarLevel and returned unchanged by the getters; until Serial runs, each getter returns
 * zero.
 */
namespace T3Sheets
{
    public class DfnItemMagicWeaponExp : SheetDfn
    {
        private int _SwallowExp;
        private int _SwallowCost;
        private int _CallPetStarLevel;

        public DfnItemMagicWeaponExp() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _SwallowExp);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SwallowCost);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CallPetStarLevel);
        }

        public int SwallowExp
        {
            get { return _SwallowExp; }
        }

        public int SwallowCost
        {
            get { return _SwallowCost; }
        }

        public int CallPetStarLevel
        {
            get { return _CallPetStarLevel; }
        }
    }
}
