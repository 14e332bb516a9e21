using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// The realm / meridian table of one role type (eST_XiuxianRole): one DfnXiuxianRole record.
    /// </summary>
    public class XiuxianRoleSheet : EntitySheet
    {
        private DfnXiuxianRole m2Record = new DfnXiuxianRole();

        public override bool Serial(ref MemStream memStream)
        {
            m2Record.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_XiuxianRole;
            return true;
        }

        public DfnXiuxianRole Record
        {
            get { return m2Record; }
        }
    }
}
