/*
 * Wraps one DfnGuildBless as an EntitySheet. Serial fills it from the stream, calls AfterSerial
 * and returns true, and BlessItemList forwards to the wrapped list.
 */
using T3DBTool;
using T3Network;

namespace T3Sheets
{
	public class GuildBlessSheet : EntitySheet
	{
        DfnGuildBless guildBless = new DfnGuildBless();

        public GuildBlessSheet()
			: base()
		{ }

		public override bool Serial( ref MemStream memStream )
		{
            guildBless.Serial(ref memStream);

            // After Serial //
            AfterSerial();
			return true;
		}

        public DfnBlessItem[] BlessItemList { get { return guildBless.BlessItemList; } }
	}
}
