/*
 * Holds a pet-book item row: a skill sheet name, a money requirement, a general factor and four
 * per-slot factors, which Serial moves through the MemStream in that order.
 */
namespace T3Sheets
{
    public class DfnItemPetBook: SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _SkillSheet);
            SheetSerialCommon.SerialInt32(ref memStream, ref mMoneyNeed);
            SheetSerialCommon.SerialInt32(ref memStream, ref mFactor);
            SheetSerialCommon.SerialInt32(ref memStream, ref mSlotOneFactor);
            SheetSerialCommon.SerialInt32(ref memStream, ref mSlotTwoFactor);
            SheetSerialCommon.SerialInt32(ref memStream, ref mSlotThreeFactor);
            SheetSerialCommon.SerialInt32(ref memStream, ref mSlotFourFactor);
        }

        /// <summary>
        /// All seven fields are public and writable. Only _SkillSheet also has a read-only
        /// property, so callers reach the ints through the fields directly.
        /// </summary>
        public string _SkillSheet;
        public int mMoneyNeed;
        public int mFactor;
        public int mSlotOneFactor;
        public int mSlotTwoFactor;
        public int mSlotThreeFactor;
        public int mSlotFourFactor;

        public string SkillSheet { get { return _SkillSheet; } }
    }
}
