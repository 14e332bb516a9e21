/*
 * Defines a fashion item row and its consumption entries. DfnItemFashion reads, in order from one
 * MemStream: an advance sheet name, a quality, an advancable flag, an array of DfnFashionComsume,
 * and two int costs. Each DfnFashionComsume entry is a sheet name followed by a uint count.
 */
namespace T3Sheets
{
    public class DfnFashionComsume : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _Sheet);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _Number);
        }
        /// <summary>
        /// Both fields are public and writable, alongside the read-only Sheet and Number getters.
        /// </summary>
        public string _Sheet;
        public uint _Number;

        public string Sheet
        {
            get
            {
                return _Sheet;
            }
        }
        public uint Number
        {
            get
            {
                return _Number;
            }
        }
	}

    public class DfnItemFashion : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
			SheetSerialCommon.SerialString(ref memStream, ref mAdvanceSheet);
			SheetSerialCommon.SerialUInt32(ref memStream, ref mQuality);
            // The flag travels as text. Only the exact, case-sensitive "true" sets mAdvancable;
            // "True", an empty string or null all leave it false.
            string sAdvancable = string.Empty;
			SheetSerialCommon.SerialString(ref memStream, ref sAdvancable);
            mAdvancable = sAdvancable == "true" ? true : false;
			SheetSerialCommon.SerialList<DfnFashionComsume>(ref memStream, ref mFashionComsumeList);
			SheetSerialCommon.SerialInt32(ref memStream, ref mConsumeMoney);
			SheetSerialCommon.SerialInt32(ref memStream, ref mConsumeLingQi);
        }

		private string mAdvanceSheet;
        private uint mQuality;
        private bool mAdvancable;
        private DfnFashionComsume[] mFashionComsumeList;
        private int mConsumeMoney;
        private int mConsumeLingQi;
        public string AdvanceSheet { get{ return mAdvanceSheet;}}
        public bool Advancable { get { return mAdvancable; } }
        public uint Quality { get { return mQuality; } }
        public DfnFashionComsume[] FashionComsumeList { get { return mFashionComsumeList; } }
        public int ComsumeMoney { get { return mConsumeMoney; } }
        public int ComsumeLingQi { get { return mConsumeLingQi; } }
    }
}
