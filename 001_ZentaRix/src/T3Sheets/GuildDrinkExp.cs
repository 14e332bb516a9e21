/*
 * Wraps one DfnDrinkExp as an EntitySheet. Serial reads it, calls AfterSerial and returns true,
 * and ExpList forwards the list it read.
 */
using T3DBTool;
using T3Network;

namespace T3Sheets
{
	public class GuildDrinkExp : EntitySheet
	{
        DfnDrinkExp drinkExp = new DfnDrinkExp();

        public GuildDrinkExp()
			: base()
		{ }

		public override bool Serial( ref MemStream memStream )
		{
            drinkExp.Serial(ref memStream);

            // After Serial //
            AfterSerial();
			return true;
		}
        public int[] ExpList { get { return drinkExp.ExpList; } }
	}
}
