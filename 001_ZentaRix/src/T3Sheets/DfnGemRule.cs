using Common;

namespace T3Sheets
{
    /// <summary>
    /// Gem rules, one list per operation, read in this order: compose, enchase, excavate,
    /// remove, transform, location, cutting.
    /// </summary>
    public class DfnGemRule : SheetDfn
    {
        public DfnGemCompose[] gemComposeList;
        public DfnGemEnchase[] gemEnchaseList;
        public DfnGemExcavate[] gemExcavateList;
        public DfnGemRemove[] gemRemoveList;
        public DfnGemTransform[] gemTransformList;
        public DfnGemLocation[] gemLocationList;
        public DfnGemCutting[] gemCuttingList;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnGemCompose>(ref memStream, ref gemComposeList);
            SheetSerialCommon.SerialList<DfnGemEnchase>(ref memStream, ref gemEnchaseList);
            SheetSerialCommon.SerialList<DfnGemExcavate>(ref memStream, ref gemExcavateList);
            SheetSerialCommon.SerialList<DfnGemRemove>(ref memStream, ref gemRemoveList);
            SheetSerialCommon.SerialList<DfnGemTransform>(ref memStream, ref gemTransformList);
            SheetSerialCommon.SerialList<DfnGemLocation>(ref memStream, ref gemLocationList);
            SheetSerialCommon.SerialList<DfnGemCutting>(ref memStream, ref gemCuttingList);
        }
    }

    /// <summary>
    /// Composing gems of a level: how many gems it takes and what it costs.
    /// </summary>
    public class DfnGemCompose : SheetDfn
    {
        public int level;
        public int materialCount;
        public string moneyType;
        public int cost;
        public int lingQi;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref level);
            SheetSerialCommon.SerialInt32(ref memStream, ref materialCount);
            SheetSerialCommon.SerialString(ref memStream, ref moneyType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref cost);
            SheetSerialCommon.SerialInt32(ref memStream, ref lingQi);
        }
    }

    /// <summary>
    /// Setting a gem of a level into an equipment.
    /// </summary>
    public class DfnGemEnchase : SheetDfn
    {
        public int level;
        public string moneyType;
        public int cost;
        public int lingQi;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref level);
            SheetSerialCommon.SerialString(ref memStream, ref moneyType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref cost);
            SheetSerialCommon.SerialInt32(ref memStream, ref lingQi);
        }
    }

    /// <summary>
    /// Opening gem slot number index: the material item and how many of it.
    /// </summary>
    public class DfnGemExcavate : SheetDfn
    {
        public int index;
        public int level;
        public string strMaterial;
        public int count;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref index);
            SheetSerialCommon.SerialInt32(ref memStream, ref level);
            SheetSerialCommon.SerialString(ref memStream, ref strMaterial, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref count);
        }
    }

    /// <summary>
    /// Taking a gem of a level out again.
    /// </summary>
    public class DfnGemRemove : SheetDfn
    {
        public int level;
        public int cost;
        public int lingQi;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref level);
            SheetSerialCommon.SerialInt32(ref memStream, ref cost);
            SheetSerialCommon.SerialInt32(ref memStream, ref lingQi);
        }
    }

    /// <summary>
    /// Turning a gem of a level into one of the other gems (item sheet names).
    /// </summary>
    public class DfnGemTransform : SheetDfn
    {
        public int level;
        public string[] otherGem;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref level);
            SheetSerialCommon.SerialList(ref memStream, ref otherGem);
        }
    }

    public class DfnGemLocation : SheetDfn
    {
        public TGemSlotType gemSlotType;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            gemSlotType = (TGemSlotType)SheetSerialCommon.SerialEnum(ref memStream);
        }
    }

    /// <summary>
    /// Gem polishing of one kind: the gem attributes it raises and its levels.
    /// gemCuttingStoneRate is in ten-thousandths.
    /// </summary>
    public class DfnGemCutting : SheetDfn
    {
        public TGemCuttingType gemCuttingType;
        public int gemCuttingStoneRate;
        public DfnAddtion[] gemAddtion;
        public DfnGemCuttingLevel[] gemCuttingLevel;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            gemCuttingType = (TGemCuttingType)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref gemCuttingStoneRate);
            SheetSerialCommon.SerialList<DfnAddtion>(ref memStream, ref gemAddtion);
            SheetSerialCommon.SerialList<DfnGemCuttingLevel>(ref memStream, ref gemCuttingLevel);
        }
    }

    /// <summary>
    /// A gem attribute (its TGemType value) with the icon shown for it.
    /// </summary>
    public class DfnAddtion : SheetDfn
    {
        public int gemType;
        public string gemAtlas;
        public string gemSprite;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref gemType);
            SheetSerialCommon.SerialString(ref memStream, ref gemAtlas, true);
            SheetSerialCommon.SerialString(ref memStream, ref gemSprite, true);
        }
    }

    /// <summary>
    /// One polishing level: the experience to the next level, the bonus it gives and what it
    /// asks for.
    /// </summary>
    public class DfnGemCuttingLevel : SheetDfn
    {
        public uint cuttingLevel;
        public int nextLevelExp;
        public int buffAddition;
        public string consumeSheet;
        public int requestGemLevel;
        public int requestGemNum;

        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialUInt32(ref memStream, ref cuttingLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref nextLevelExp);
            SheetSerialCommon.SerialInt32(ref memStream, ref buffAddition);
            SheetSerialCommon.SerialString(ref memStream, ref consumeSheet, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref requestGemLevel);
            SheetSerialCommon.SerialInt32(ref memStream, ref requestGemNum);
        }
    }
}
