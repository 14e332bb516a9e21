/*
 * Defines the legacy and enchant cost rows. DfnLegacyCostInfo nests arrays of DfnItemTypeBase and
 * DfnItemClassInfo plus a plain int array. DfnItemEnchantOneCost nests two single
 * DfnEnchantOneCost entries and a list of them, then tags the two singles. DfnProperty is the
 * type, function and value triple that other rows in the program embed as arrays. Every Serial
 * moves its fields in a fixed order over the caller's MemStream, with nested rows handled through
 * SerialDfn or SerialList.
 */
namespace T3Sheets
{
    #region 传奇材料表
    public class DfnLegacyCostInfo : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialList<DfnItemTypeBase>(ref memStream, ref mBaseFactorList);
            SheetSerialCommon.SerialList<DfnItemClassInfo>(ref memStream, ref mClassFactorList);
            // This call has no type argument; it fills an int[] of plain numbers rather than
            // nested rows.
            SheetSerialCommon.SerialList(ref memStream, ref mSoulCountFactorList);
        }

        private DfnItemTypeBase[] mBaseFactorList; 
        private DfnItemClassInfo[] mClassFactorList;
        private int[] mSoulCountFactorList;

        public DfnItemTypeBase[] BaseFactorList
        {
            get { return mBaseFactorList; }
        }

        public DfnItemClassInfo[] ClassFactorList
        {
            get { return mClassFactorList; }
        }

        public int[] SoulCountFactorList
        {
            get { return mSoulCountFactorList; }
        }
    }

    public class DfnItemTypeBase : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The stream order is moneyType, costMoney, itemType, which differs from the field
            // declaration order below. The calls, not the declarations, set the layout.
            SheetSerialCommon.SerialString(ref memStream, ref moneyType);
            SheetSerialCommon.SerialInt32(ref memStream, ref costMoney);
            SheetSerialCommon.SerialInt32(ref memStream, ref itemType);
        }

        private string moneyType;
        private int itemType;
        private int costMoney;
        /// <summary>
        /// In this class the m-prefixed names are the public getters, the reverse of the m-prefixed
        /// private fields used elsewhere in this namespace.
        /// </summary>
        public string mMoneyType
        {
            get 
            {
                return moneyType;
            }
        }
        public int mItemType
        {
            get 
            {
                return itemType;
            }
        }
        public int mCostMoney
        {
            get 
            {
                return costMoney;
            }
        }
    }

    public class DfnItemClassInfo : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialInt32(ref memStream, ref itemClass);
            SheetSerialCommon.SerialInt32(ref memStream, ref costFactor);
        }

        private int itemClass;
        private int costFactor;

        public int mItemClass
        {
            get { return itemClass; }
        }

        public int mCostFactor
        {
            get { return costFactor; }
        }
    }
    #endregion

    public class DfnItemEnchantOneCost : SheetDfn
    {
        private DfnEnchantOneCost mLockDfnEnchantOneCost;
        public DfnEnchantOneCost LockDfnEnchantOneCost { get { return mLockDfnEnchantOneCost; } }
        private DfnEnchantOneCost mUnLockDfnEnchantOneCost;
        public DfnEnchantOneCost UnLockDfnEnchantOneCost { get { return mUnLockDfnEnchantOneCost; } }
        private DfnEnchantOneCost[] mCostList;
        public DfnEnchantOneCost[] CostList { get { return mCostList; } }
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The lock entry is read before the unlock entry, and both before the list. The
            // tagging below runs only after all three are loaded.
            SheetSerialCommon.SerialDfn<DfnEnchantOneCost>(ref memStream, ref mLockDfnEnchantOneCost);
            SheetSerialCommon.SerialDfn<DfnEnchantOneCost>(ref memStream, ref mUnLockDfnEnchantOneCost);
            SheetSerialCommon.SerialList<DfnEnchantOneCost>(ref memStream, ref mCostList);
            // Overwrites PropTypeId on the two single entries, whatever the stream held: the lock
            // entry gets 1 and the unlock entry gets 2. A null entry is skipped, and the CostList
            // entries keep their stored values.
            if (mLockDfnEnchantOneCost != null)
            {
                mLockDfnEnchantOneCost.PropTypeId = 1;
            }
            if (mUnLockDfnEnchantOneCost != null)
            {
                mUnLockDfnEnchantOneCost.PropTypeId = 2;
            }
        }
    }
    public class DfnProperty : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The stream order is type, then ProFuc, then Value, which is not the declaration
            // order below.
            SheetSerialCommon.SerialUInt32(ref memStream, ref mPropertyType);
            SheetSerialCommon.SerialInt32(ref memStream, ref mProFuc);
            SheetSerialCommon.SerialInt32(ref memStream, ref mValue);
        }

        private uint mPropertyType;
        public uint PropertyType { get { return mPropertyType; } }
        private int mValue;
        public int Value { get { return mValue; } }
        private int mProFuc;
        public int ProFuc { get { return mProFuc; } }
    }
}
