/*
 * Holds a disintegration row of two ints, DisCost then DisZQProduce, in the order Serial moves
 * them through the MemStream.
 */
namespace T3Sheets
{
    public class DfnItemDisintegrate : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _DisCost);
            SheetSerialCommon.SerialInt32(ref memStream, ref _DisZQProduce);
        }
        int _DisCost;
        int _DisZQProduce;

        public int DisCost { get { return _DisCost; }}
        public int DisZQProduce { get { return _DisZQProduce; } }
    }
}
