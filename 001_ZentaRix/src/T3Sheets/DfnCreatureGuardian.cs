/*
 * Sheet record of two Int32 values, Status then CampID, filled by Serial in that order through
 * SheetSerialCommon and exposed through read-only getters.
 */
namespace T3Sheets
{
    public class DfnCreatureGuardian : SheetDfn
    {
        private int _Status;
        private int _CampID;

        public DfnCreatureGuardian() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _Status);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CampID);
        }

        public int Status
        {
            get { return _Status; }
        }

        public int CampID
        {
            get { return _CampID; }
        }

    }
}
