/*
 * Holds a VIP limit table read from a byte stream and returns either the whole array or the row
 * for one VIP level.
 */
using System;
using T3Helper;
using G3UISP3DLib;
using T3Network;

namespace T3Sheets
{
    /// <summary>
    /// vip表，T3Script自动生成
    /// </summary>
    public class VipLimitTableSheet : EntitySheet
    {
        private DfnVipLimitTable m2VipLimitTable = new DfnVipLimitTable();

        public VipLimitTableSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {        
            m2VipLimitTable.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        public DfnVipLimit[] Table
        {
            get { return m2VipLimitTable.Table; }
        }
        /// <summary>
        /// Uses the VIP level directly as the array index, so level 0 is the first row; e.g. with
        /// 10 rows, levels 0 to 9 return a row and 10 or more return null.
        /// </summary>
        public DfnVipLimit GetCurVipListDfn(int vipLevel)
        {
            DfnVipLimit[] table = m2VipLimitTable.Table;
            if (table == null || vipLevel >= table.Length)
            {
                return null;
            }
            return table[vipLevel];
        }
    }
}
