/*
 * Holds a single list of DfnItemAddProp entries that Serial fills from the stream through
 * SerialList; AddPropList returns that same array.
 */
using Sheet;
using T3Network;
using Client;
using WhiteCat;

namespace T3Sheets
{
    public class DfnAddPropList : SheetDfn
    {
        private DfnItemAddProp[] _AddPropList;

        public DfnAddPropList()
		{
		}

		public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnItemAddProp>(ref memStream,ref _AddPropList);
		}
		public DfnItemAddProp[] AddPropList { get { return _AddPropList; } }
    }
}
