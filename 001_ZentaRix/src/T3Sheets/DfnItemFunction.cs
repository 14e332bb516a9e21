/*
 * Holds an item-function row: a usage time, display words, a consume item and a consume count.
 * Serial moves all four through the MemStream, but the count travels as a string and only becomes
 * an int when ConsumeCount is read.
 */
using System;

namespace T3Sheets
{
    public class DfnItemFunction : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _UsingTime);
            SheetSerialCommon.SerialString(ref memStream, ref _UsingShowWords);
            SheetSerialCommon.SerialString(ref memStream, ref _ConsumeItem);
            SheetSerialCommon.SerialString(ref memStream, ref _ConsumeCount);
        }
        int _UsingTime;
        string _UsingShowWords;
        string _ConsumeItem;
        string _ConsumeCount;
        public int UsingTime
        {
            get
            {
                return _UsingTime;
            }
        }

        public string UsingShowWords
        {
            get
            {
                return _UsingShowWords;
            }
        }

        public string ConsumeItem
        {
            get
            {
                return _ConsumeItem;
            }
        }

        /// <summary>
        /// Each read parses the stored text again with Convert.ToInt32. Null gives 0 and "12" gives
        /// 12. Text that is not a number, or is outside int range, throws; the exception is caught
        /// and logged through DebugLog, and the result stays 0.
        /// </summary>
        public int ConsumeCount
        {
            get
            {
                int cnt = 0;
                try
                {
                    cnt = Convert.ToInt32(_ConsumeCount);
                }
                catch (Exception ex)
                {
                    Common.DebugLog.LogException(ex.Message.ToString());
                }
                return cnt;
            }
        }
        
    }
}
