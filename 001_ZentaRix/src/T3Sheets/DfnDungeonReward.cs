/*
 * Holds one dungeon reward row: an experience amount and four display-item strings, all read-only.
 * Serial moves the int first and then the strings in slot order 0 to 3 through one MemStream. The
 * getters only return what Serial stored, so before Serial runs they yield 0 and null.
 */
namespace T3Sheets
{
    public class DfnDungeonReward : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref _ExpReward);
            // The four slots are separate fields, so each row carries exactly four strings with no
            // count; adding a fifth slot needs a new field, call and getter.
            SheetSerialCommon.SerialString(ref memStream, ref _RewardShowItem0);
            SheetSerialCommon.SerialString(ref memStream, ref _RewardShowItem1);
            SheetSerialCommon.SerialString(ref memStream, ref _RewardShowItem2);
            SheetSerialCommon.SerialString(ref memStream, ref _RewardShowItem3);
        }

        int _ExpReward;
        string _RewardShowItem0;
        string _RewardShowItem1;
        string _RewardShowItem2;
        string _RewardShowItem3;

        public int ExpReward
        {
            get
            {
                return _ExpReward;
            }
        }

        public string RewardShowItem0
        {
            get
            {
                return _RewardShowItem0;
            }
        }

        public string RewardShowItem1
        {
            get
            {
                return _RewardShowItem1;
            }
        }

        public string RewardShowItem2
        {
            get
            {
                return _RewardShowItem2;
            }
        }

        public string RewardShowItem3
        {
            get
            {
                return _RewardShowItem3;
            }
        }
    }
}
