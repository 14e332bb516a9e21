/*
 * Holds the array of DfnPotential records read with one SerialList call and returns it from
 * PotentialList.
 */
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
	public class DfnPotentialFeed : SheetDfn
	{
        private DfnPotential[] _PotentialList;
        public DfnPotentialFeed()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialList(ref memStream, ref _PotentialList);
		}

        public DfnPotential[] PotentialList { get { return _PotentialList; } }
	}
}
