using Sheet;
using T3Network;
using Client;
using WhiteCat;

namespace T3Sheets
{
    /// <summary>
    /// Holds the play time limit for a dungeon, read as one 32-bit integer.
    /// </summary>
    public class DfnDungeonAI : SheetDfn
    {
        private int _PlayTimeLimit;
        public DfnDungeonAI()
        {
        }
        public  override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _PlayTimeLimit);
        }
        public int PlayTimeLimit { get { return _PlayTimeLimit; } }
    }
}
