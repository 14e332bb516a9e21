/*
 * Holds one sheet's list of DfnItemAddPropCount entries, which Serial fills from the stream
 * through SerialList and the property returns unchanged as an array.
 */
using Sheet;
using T3Network;
using Client;
using WhiteCat;

namespace T3Sheets
{
    public class DfnAddPropCountTable : SheetDfn
    {
        private DfnItemAddPropCount[] _AddPropCountTable;

        public DfnAddPropCountTable()
		{
		}

		public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnItemAddPropCount>(ref memStream,ref _AddPropCountTable);
		}
		public DfnItemAddPropCount[] AddPropCountTable { get { return _AddPropCountTable; } }

    }
}
