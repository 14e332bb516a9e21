namespace T3Sheets
{
    /// <summary>
    /// Up to six special effects named by fx sheet.
    /// </summary>
    public class DfnSpecialEffect : SheetDfn
    {
        public string Effect1;
        public string Effect2;
        public string Effect3;
        public string Effect4;
        public string Effect5;
        public string Effect6;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Effect1, true);
            SheetSerialCommon.SerialString(ref memStream, ref Effect2, true);
            SheetSerialCommon.SerialString(ref memStream, ref Effect3, true);
            SheetSerialCommon.SerialString(ref memStream, ref Effect4, true);
            SheetSerialCommon.SerialString(ref memStream, ref Effect5, true);
            SheetSerialCommon.SerialString(ref memStream, ref Effect6, true);
        }
    }

    /// <summary>
    /// A region of the world map with its sub maps and chests.
    /// </summary>
    public class DfnRegionMap : SheetDfn
    {
        public int RegionMapId;
        public string RegionMapName;
        public uint RegionMapType;
        public string RegionMapLevelDesc;
        public string[] SubList;
        public string[] SeekSubList;
        public DfnDungeonChest RegionChest;
        public DfnDungeonChest[] ChestList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref RegionMapId);
            SheetSerialCommon.SerialString(ref memStream, ref RegionMapName, true);
            SheetSerialCommon.SerialUInt32(ref memStream, ref RegionMapType);
            SheetSerialCommon.SerialString(ref memStream, ref RegionMapLevelDesc, true);
            SheetSerialCommon.SerialList(ref memStream, ref SubList);
            SheetSerialCommon.SerialList(ref memStream, ref SeekSubList);
            SheetSerialCommon.SerialDfn<DfnDungeonChest>(ref memStream, ref RegionChest);
            SheetSerialCommon.SerialList<DfnDungeonChest>(ref memStream, ref ChestList);
        }
    }

    /// <summary>
    /// The rewards of a ranking, one entry per rank range.
    /// </summary>
    public class DfnRankRewardList : SheetDfn
    {
        public DfnRankReward[] RewardList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnRankReward>(ref memStream, ref RewardList);
        }
    }

    /// <summary>
    /// The rewards of the ranks StartRank to EndRank.
    /// </summary>
    public class DfnRankReward : SheetDfn
    {
        public int StartRank;
        public int EndRank;
        public DfnRewardItem[] RewardItems;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref StartRank);
            SheetSerialCommon.SerialInt32(ref memStream, ref EndRank);
            SheetSerialCommon.SerialList<DfnRewardItem>(ref memStream, ref RewardItems);
        }
    }

    /// <summary>
    /// Guild battle dungeon.
    /// </summary>
    public class DfnIMBattle : SheetDfn
    {
        public string ShowName;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref ShowName, true);
        }
    }

    /// <summary>
    /// A festival activity: its name, long name and time text.
    /// </summary>
    public class DfnFestActivity : SheetDfn
    {
        public string ActivityName;
        public string ActivityLName;
        public string ActivityTime;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref ActivityName, true);
            SheetSerialCommon.SerialString(ref memStream, ref ActivityLName, true);
            SheetSerialCommon.SerialString(ref memStream, ref ActivityTime, true);
        }
    }

    /// <summary>
    /// A shop good: the item sheet, the currency it is paid with and whether it comes bound.
    /// </summary>
    public class GoodsDfn : SheetDfn
    {
        public string Itemsheet;
        public string PriceType;
        public bool Binding;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref Itemsheet, true);
            SheetSerialCommon.SerialString(ref memStream, ref PriceType, true);
            SheetSerialCommon.SerialString(ref memStream, ref EntitySheet.tempStr, true);
            Binding = EntitySheet.tempStr == "true";
        }
    }

    /// <summary>
    /// A dungeon (by sheet name) sharing a timer.
    /// </summary>
    public class DfnDgWithDifficulty : SheetDfn
    {
        public string DungeonName;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref DungeonName, true);
        }
    }

    /// <summary>
    /// Mount look purchase rules; the table holds no field the client reads.
    /// </summary>
    public class DfnMountShowBuyRuler : SheetDfn
    {
    }
}
