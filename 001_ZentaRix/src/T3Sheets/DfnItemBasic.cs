/*
 * Builds an item's basic description from a sheet stream: family, type, prices and money types,
 * level limit, binding, slot count and similar values, plus a nested DfnItemEquipInfo record of
 * equip-info strings and limits. DfnItemBasic.Serial walks the stream in one fixed sequence. It
 * mixes direct by-ref helper calls, enum values returned by SerialEnum and cast to Common types,
 * and two text flags turned into booleans. The getters only return stored values, so a record is
 * meaningful only after Serial has run.
 */
namespace T3Sheets
{
    public class DfnItemEquipInfo : SheetDfn
    {
        /// <summary>
        /// These are two separate arrays read one after the other; nothing in this record ties the
        /// length of the info list to the length of the limit list.
        /// </summary>
        private string[] _ItemEquipInfo;
        private int[] _ItemEquipLimit;

        public DfnItemEquipInfo() : base() { }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // No type argument is given here; the element type is taken from the string and int
            // arrays passed by ref.
            SheetSerialCommon.SerialList(ref memStream, ref _ItemEquipInfo);
            SheetSerialCommon.SerialList(ref memStream, ref _ItemEquipLimit);
        }

        public string[] ItemEquipInfo
        {
            get { return _ItemEquipInfo; }
        }

        public int[] ItemEquipLimit
        {
            get { return _ItemEquipLimit; }
        }
    }

    public class DfnItemBasic : SheetDfn
    {
        private string _Family;
        private Common.TItemType _ItemType;
        private int _Stackable;
        private int _Quality;
        private string _DropOrSell;
        private DfnItemEquipInfo _ItemEquipInfo;
        private string _Saleable;
        private double _Price;
        private string _Consumable;
        private int _UserMinLevel;
        private string _BindType;
        private Common.TItemClass _ItemClass;
        private string _PurchaseMoneyType;
        private int _PurchasePrice;
        private string _SellMoneyType;
        private int _SellPrice;
        private int _PhraseID;
        private uint _Role;
        private string _OriginPlace;
        private bool _TimeLimited;
        private uint _LimitTime;
        private int _GotoType;
        private string _LegacyState;
        private int _SortWeight;
        private int _UseCDTime;
        private int _AddIntimacy;
        private Common.TItemSiteType _ItemSiteType;
        private int _EvilVaule;
        private uint _MinConsignPrice;
        private uint _PackSlotNum;
        private Common.TChildItemClass _ChildItemClass;
        private string _GainNotice;
        private bool _SaleableWhenSign;

        public DfnItemBasic() : base() { }
        /// <summary>
        /// Thirty-three values are read in fixed order, and this sequence is the record layout. A
        /// new field has to be added at its matching position in the stream, or every later value
        /// shifts.
        /// </summary>
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref _Family, true);
            // SerialEnum returns a value instead of taking a ref, so each enum field is assigned
            // from that value. The cast does not check that the value names a defined member of
            // the enum.
            _ItemType = (Common.TItemType)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Stackable);
            SheetSerialCommon.SerialInt32(ref memStream, ref _Quality);
            SheetSerialCommon.SerialString(ref memStream, ref _DropOrSell, true);
            SheetSerialCommon.SerialDfn<DfnItemEquipInfo>(ref memStream, ref _ItemEquipInfo);
            SheetSerialCommon.SerialString(ref memStream, ref _Saleable, true);
            // Price is a double, while PurchasePrice and SellPrice below are Int32 and
            // MinConsignPrice is UInt32. Each field must keep its own helper to match the stream.
            SheetSerialCommon.SerialDouble(ref memStream, ref _Price);
            SheetSerialCommon.SerialString(ref memStream, ref _Consumable, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _UserMinLevel);
            SheetSerialCommon.SerialString(ref memStream, ref _BindType, true);
            _ItemClass = (Common.TItemClass)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialString(ref memStream, ref _PurchaseMoneyType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PurchasePrice);
            SheetSerialCommon.SerialString(ref memStream, ref _SellMoneyType, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SellPrice);
            SheetSerialCommon.SerialInt32(ref memStream, ref _PhraseID);
            // Role is read as an unsigned 32-bit value, unlike the Int32 fields around it.
            SheetSerialCommon.SerialUInt32(ref memStream, ref _Role);
            SheetSerialCommon.SerialString(ref memStream, ref _OriginPlace, true);
            // Text flags arrive as strings: strTemp is filled by SerialString and then compared
            // with "true".
            string strTemp = string.Empty;
            SheetSerialCommon.SerialString(ref memStream, ref strTemp, true);
            // The comparison is exact and case-sensitive: "true" yields true, while "True", "1" or
            // an empty string all yield false.
            _TimeLimited = strTemp == "true";
            SheetSerialCommon.SerialUInt32(ref memStream, ref _LimitTime);
            SheetSerialCommon.SerialInt32(ref memStream, ref _GotoType);
            SheetSerialCommon.SerialString(ref memStream, ref _LegacyState, true);
            SheetSerialCommon.SerialInt32(ref memStream, ref _SortWeight);
            SheetSerialCommon.SerialInt32(ref memStream, ref _UseCDTime);
            SheetSerialCommon.SerialInt32(ref memStream, ref _AddIntimacy);
            // ItemSiteType, and ChildItemClass a few calls later, take the same
            // SerialEnum-and-cast path as ItemType and ItemClass.
            _ItemSiteType = (Common.TItemSiteType)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialInt32(ref memStream, ref _EvilVaule);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _MinConsignPrice);
            SheetSerialCommon.SerialUInt32(ref memStream, ref _PackSlotNum);
            _ChildItemClass = (Common.TChildItemClass)SheetSerialCommon.SerialEnum(ref memStream);
            SheetSerialCommon.SerialString(ref memStream, ref _GainNotice, true);
            // strTemp is reused for the second text flag. SaleableWhenSign is set from whatever
            // this call leaves in it, using the same exact match against "true".
            SheetSerialCommon.SerialString(ref memStream, ref strTemp, true);
            _SaleableWhenSign = strTemp == "true";
        }

        public string Family
        {
            get { return _Family; }
        }

        public Common.TItemType ItemType
        {
            get { return _ItemType; }
        }

        public int Stackable
        {
            get { return _Stackable; }
        }

        public int Quality
        {
            get { return _Quality; }
        }

        public string DropOrSell
        {
            get { return _DropOrSell; }
        }

        /// <summary>
        /// This nested record is filled by SerialDfn at the sixth position in the stream; the
        /// getter returns that instance, not a copy.
        /// </summary>
        public DfnItemEquipInfo ItemEquipInfo
        {
            get { return _ItemEquipInfo; }
        }

        public string Saleable
        {
            get { return _Saleable; }
        }

        public double Price
        {
            get { return _Price; }
        }

        public string Consumable
        {
            get { return _Consumable; }
        }

        public int UserMinLevel
        {
            get { return _UserMinLevel; }
        }

        public string BindType
        {
            get { return _BindType; }
        }

        public Common.TItemClass ItemClass
        {
            get { return _ItemClass; }
        }

        public string PurchaseMoneyType
        {
            get { return _PurchaseMoneyType; }
        }

        public int PurchasePrice
        {
            get { return _PurchasePrice; }
        }

        public string SellMoneyType
        {
            get { return _SellMoneyType; }
        }

        public int SellPrice
        {
            get { return _SellPrice; }
        }

        public int PhraseID
        {
            get { return _PhraseID; }
        }

        public uint Role
        {
            get { return _Role; }
        }

        public bool TimeLimited
        {
            get { return _TimeLimited; }
        }

        public uint LimitTime
        {
            get { return _LimitTime; }
        }

        public string OriginPlace
        {
            get { return _OriginPlace; }
        }

        public int GotoType
        {
            get { return _GotoType; }
        }

        public string LegacyState
        {
            get { return _LegacyState; }
        }

        public int SortWeight
        {
            get { return _SortWeight; }
        }

        public Common.TItemSiteType ItemSiteType
        {
            get { return _ItemSiteType; }
        }

        public uint PackSlotNum
        {
            get { return _PackSlotNum; }
        }

        public Common.TChildItemClass ChildItemClass
        {
            get { return _ChildItemClass; }
        }

        public string GainNotice
        {
            get { return _GainNotice; }
        }
    }
}
