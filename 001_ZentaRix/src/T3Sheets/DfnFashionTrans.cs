/*
 * Wraps a single unsigned FashionType value, the only field Serial moves through the MemStream.
 */
namespace T3Sheets
{
    public class DfnFashionTrans : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
			SheetSerialCommon.SerialUInt32(ref memStream, ref _FashionType);
        }
        uint _FashionType;

        public uint FashionType { get { return _FashionType; } }
    }
}
