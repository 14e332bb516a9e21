/*
 * Holds one dungeon chest row: an array of DfnRewardItem and the NeedPassdDungeon string, both
 * read-only. Serial moves the list first and the string second over the shared MemStream, so
 * swapping those two calls changes the row layout.
 */
namespace T3Sheets
{
    public class DfnDungeonChest : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref _RewardList);
            SheetSerialCommon.SerialString(ref memStream, ref _NeedPassdDungeon);
        }

        DfnRewardItem[] _RewardList;
        string _NeedPassdDungeon;

        public DfnRewardItem[] RewardList
        {
            get
            {
                return _RewardList;
            }
        }

        public string NeedPassdDungeon
        {
            get
            {
                return _NeedPassdDungeon;
            }
        }
    }
}
