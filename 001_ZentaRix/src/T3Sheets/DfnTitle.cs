/*
 * Holds one title row of fourteen values: id, name and description, a time, role and sex strings,
 * a buff id, a property description, a buff sheet name, time type and point, class, type and
 * style. Serial exchanges them with one MemStream in a fixed mixed order of ints, uints and
 * strings. The region below exposes each field unchanged.
 */
using T3Network;

namespace T3Sheets
{
    public class DfnTitle: SheetDfn
    {
        public override void Serial(ref MemStream memStream)
        {
            // The call order defines the row layout: int, string, string, uint, string, string,
            // int, string, string, uint, string, uint, string, string. Inserting or reordering a
            // call shifts every value after it.
            SheetSerialCommon.SerialInt32(ref memStream, ref _TitleID);
            SheetSerialCommon.SerialString(ref memStream, ref _TitleName);
            SheetSerialCommon.SerialString(ref memStream, ref _TitleDes);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _TitleTime);
            SheetSerialCommon.SerialString(ref memStream, ref _RoleRequire);
            SheetSerialCommon.SerialString(ref memStream, ref _Sex);
            SheetSerialCommon.SerialInt32(ref memStream, ref _BuffID);
            SheetSerialCommon.SerialString(ref memStream, ref _TitlePropertyDes);
            SheetSerialCommon.SerialString(ref memStream, ref _BuffSheetName);
            // TimeType is held as a uint, while the TimePoint that follows stays a raw string;
            // nothing here converts or checks it.
            SheetSerialCommon.SerialUInt32(ref memStream, ref _TimeType);
            SheetSerialCommon.SerialString(ref memStream, ref _TimePoint);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _TitleClass);
            SheetSerialCommon.SerialString(ref memStream, ref _TitleType);
            SheetSerialCommon.SerialString(ref memStream, ref _TitleStyle);
        }

        int _TitleID;
        string _TitleName;
        string _TitleDes;
        uint _TitleTime;
        string _RoleRequire;
        string _Sex;
        int _BuffID;
        string _TitlePropertyDes;
        string _BuffSheetName;
        uint _TimeType;
        string _TimePoint;
        uint _TitleClass;
        string _TitleType;
        string _TitleStyle;

        #region 属性
        /// <summary>
        /// The property is named Title rather than TitleID, yet it returns the _TitleID value read
        /// first in Serial.
        /// </summary>
        public int Title
        {
            get { return _TitleID; }
        }

        public string TitleName
        {
            get { return _TitleName; }
        }

        public string TitleDes
        {
            get { return _TitleDes; }
        }

        public uint TitleTime
        {
            get { return _TitleTime; }
        }

        public string RoleRequire
        {
            get { return _RoleRequire; }
        }

        /// <summary>
        /// Sex is kept as the string read from the stream; it is not parsed into a number or an
        /// enum.
        /// </summary>
        public string Sex
        {
            get { return _Sex; }
        }

        public int BuffID
        {
            get { return _BuffID; }
        }

        public string TitlePropertyDes
        {
            get { return _TitlePropertyDes; }
        }

        public string BuffSheetName
        {
            get { return _BuffSheetName; }
        }

        public uint TimeType
        {
            get { return _TimeType; }
        }

        public string TimePoint
        {
            get { return _TimePoint; }
        }

        public uint TitleClass
        {
            get { return _TitleClass; }
        }

        public string TitleType
        {
            get { return _TitleType; }
        }

        public string TitleStyle
        {
            get { return _TitleStyle; }
        }
        #endregion
    }
}
