/*
 * Reads one int list from a MemStream and exposes it unchanged through ExpList; GuildDrinkExp
 * loads its data through this type.
 */
using T3DBTool;
using T3Network;
using T3Sheets;

namespace T3Sheets
{
    public class DfnDrinkExp : SheetDfn
    {
        private int[] m_ExpList; //喝酒增加的经验列表

        public DfnDrinkExp()
			: base()
		{ }

		public override void Serial(ref MemStream memStream)
		{
            SheetSerialCommon.SerialList(ref memStream, ref m_ExpList);
		}

        public int[] ExpList { get { return m_ExpList; } }
	}
}
