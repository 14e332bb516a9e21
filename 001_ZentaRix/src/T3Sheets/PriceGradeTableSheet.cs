/*
 * Holds one price-grade definition read from a byte stream and returns the whole definition object
 * to callers. Serial only reads the stream, BuildSheet only sets the sheet type, and
 * GetDfnPriceGrade hands back the live instance, not a copy.
 */
using System;
using T3Helper;
using T3Network;

namespace T3Sheets
{
    public class PriceGradeTableSheet : EntitySheet
    {

        private DfnPriceGrade m_DfnPriceGrade = new DfnPriceGrade();

        public PriceGradeTableSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            m_DfnPriceGrade.Serial(ref memStream);
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_PriceGradeTable;

            return true;
        }

        public DfnPriceGrade GetDfnPriceGrade()
        {
            return m_DfnPriceGrade;
        }
    }
}
