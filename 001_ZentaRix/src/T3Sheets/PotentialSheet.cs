/*
 * Holds one potential-feed definition read from a byte stream and exposes its list. Serial fills
 * the definition and calls AfterSerial; BuildSheet only sets the sheet type; TableList returns the
 * definition's PotentialList array itself, or null if the definition field is null.
 */
using System;
using G3UISP3DLib;
using T3Helper;
using T3Network;
using Common;

namespace T3Sheets
{
    /// <summary>
    /// 潜能果表，T3Script自动生成
    /// </summary>
    public class PotentialSheet : EntitySheet
    {
        private DfnPotentialFeed m2PoS = new DfnPotentialFeed();

        public PotentialSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            m2PoS.Serial(ref memStream);   
            AfterSerial();
            return true;
        }

        protected override bool BuildSheet()
        {
            mSheetType = ESheetType.eST_Potential;
            
            return true;
        }
        public DfnPotential[] TableList
        {
            get
            {
                if (m2PoS == null)
                {
                    return null;
                }
                return m2PoS.PotentialList;
            }
        }
    }
}
