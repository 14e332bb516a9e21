/*
 * Holds one enchant cost: an item string, a count, a UBM amount and a PropTypeId, which Serial
 * moves through the MemStream in that order.
 */
namespace T3Sheets
{
    public class DfnEnchantOneCost : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            SheetSerialCommon.SerialString(ref memStream, ref mCostItem);
            SheetSerialCommon.SerialInt32(ref memStream, ref mCostCount);
            SheetSerialCommon.SerialInt32(ref memStream, ref mCostUBM);
            SheetSerialCommon.SerialInt32(ref memStream, ref mPropTypeId);
        }

        string mCostItem;
        int mCostCount;
        int mCostUBM;
        int mPropTypeId;

        public string CostItem
        {
            get
            {
                return mCostItem;
            }
        }
        public int CostCount
        {
            get
            {
                return mCostCount;
            }
        }

        public int CostUBM
        {
            get
            {
                return mCostUBM;
            }
        }

        /// <summary>
        /// This is the only settable value in the row. DfnItemEnchantOneCost writes 1 or 2 into it
        /// after its own Serial, replacing whatever the stream supplied for its lock and unlock
        /// entries.
        /// </summary>
        public int PropTypeId
        {
            get
            {
                return mPropTypeId;
            }
            set
            {
                mPropTypeId = value;
            }
        }
    }
}
