/*
 * Holds the list of DfnBlessItem entries read by one SerialList call; GuildBlessSheet wraps one
 * instance and forwards BlessItemList.
 */
using T3DBTool;
using T3Network;
using T3Sheets;
namespace T3Sheets
{
    public class DfnGuildBless : SheetDfn
    {
        private DfnBlessItem[] m_BlessItemList;

        public DfnGuildBless()
            : base()
        { 

		}

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialList(ref memStream, ref m_BlessItemList);
		}

        public DfnBlessItem[] BlessItemList { get { return m_BlessItemList; } }
	}
}
