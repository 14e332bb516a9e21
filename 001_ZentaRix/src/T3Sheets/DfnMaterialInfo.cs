/*
 * Reads a material's harvest and loot settings from a MemStream as six Int32 values, a string,
 * another Int32 and a final string, and exposes each through a getter. No value is checked or
 * converted after it is read, so callers get exactly what the stream held.
 */
using Sheet;
using T3Network;
using Client;
using WhiteCat;


namespace T3Sheets
{
    public class DfnMaterialInfo : SheetDfn
    {
        private int _HarvestStatus;
        private int _HarvestTime;
        private int _BasicScore;
        private int _CritScore;
        private int _CritRate;
        private int _PlunderCoef;
        private string _CostChildLoot;
        private int _Animation;
        private string _AniWeapon;

        public DfnMaterialInfo(){}

        /// <summary>
        /// The six integers come first, then _CostChildLoot, _Animation and _AniWeapon; a string
        /// read sits between the integers, so moving it would make later Int32 reads take in string
        /// bytes.
        /// </summary>
        public override void Serial(ref MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _HarvestStatus);
            SheetSerialCommon.SerialInt32(ref memStream, ref _HarvestTime);
            SheetSerialCommon.SerialInt32(ref memStream, ref _BasicScore);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CritScore);
            SheetSerialCommon.SerialInt32(ref memStream, ref _CritRate);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PlunderCoef);
            SheetSerialCommon.SerialString(ref memStream, ref _CostChildLoot, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Animation);
            SheetSerialCommon.SerialString(ref memStream, ref _AniWeapon, true);
        }

        public int HarvestStatus{get{return _HarvestStatus;}}
        public int HarvestTime{get{return _HarvestTime;}}
        public int BasicScore{get{return _BasicScore;}}
        public int CritScore{get{return _CritScore;}} 
        public int CritRate{get{return _CritRate;}} 
        public int PlunderCoef{get{return _PlunderCoef;}} 
        public string CostChildLoot{get{return _CostChildLoot;}} 
        public int Animation{get{return _Animation;}}
        public string AniWeapon { get { return _AniWeapon; } }
    }
}
