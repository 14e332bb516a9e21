/*
 * Defines two sheet records that are read through SheetSerialCommon: an RGBA color made of four
 * Int32 channels, and a cloth color that pairs a role string with an array of those colors. Each
 * Serial call passes its fields by ref in a fixed order, so that order is the stream layout;
 * DfnClothColor nests its DfnRGBA entries through SerialList.
 */
namespace T3Sheets
{
    public class DfnRGBA : SheetDfn
    {
        private int _ColorR;
        private int _ColorG;
        private int _ColorB;
        private int _ColorA;

        public DfnRGBA() : base() { }
        /// <summary>
        /// Channels sit in the stream as R, G, B, A; the getters below are declared in a different
        /// order, which has no effect on the layout.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _ColorR);
            SheetSerialCommon.SerialInt32(ref memStream, ref _ColorG);
            SheetSerialCommon.SerialInt32(ref memStream, ref _ColorB);
            SheetSerialCommon.SerialInt32(ref memStream, ref _ColorA);
        }

        public int ColorR
        {
            get { return _ColorR; }
        }

        public int ColorG
        {
            get { return _ColorG; }
        }

        public int ColorA
        {
            get { return _ColorA; }
        }

        public int ColorB
        {
            get { return _ColorB; }
        }
    }

    public class DfnClothColor : SheetDfn
    {
        private string _Role;
        private DfnRGBA[] _Color;

        public DfnClothColor() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _Role, true);
            SheetSerialCommon.SerialList<DfnRGBA>(ref memStream, ref _Color);
        }

        public DfnRGBA[] Color
        {
            get { return _Color; }
        }

        public string Role
        {
            get { return _Role; }
        }
    }
}
