/*
 * Three small definitions that each read public fields straight from a MemStream: DfnRecord reads
 * two Int32 values, DfnExpActivity one double, and DfnTime an hour and a minute.
 */
using WhiteCat;
using T3Network;
namespace T3Sheets
{
    public class DfnRecord : SheetDfn
    {
        public int Times          ;
        public int RefreshCycle   ;

        public  DfnRecord()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref Times);
            SheetSerialCommon.SerialInt32(ref memStream, ref RefreshCycle);
        }

    }

    public class  DfnExpActivity:	SheetDfn
    {
        public double Factor;
        public  DfnExpActivity()
        {
        }

        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialDouble(ref memStream, ref Factor);
        }

    }

    public class DfnTime : SheetDfn
    {
        public int Hour;
        public int Minute;
        public DfnTime()
        {
        }

        /// <summary>
        /// Hour is read before Minute, and neither is range-checked here, so a value such as 25 or
        /// 70 is stored as read.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref Hour);
            SheetSerialCommon.SerialInt32(ref memStream, ref Minute);
        }
    }
}
