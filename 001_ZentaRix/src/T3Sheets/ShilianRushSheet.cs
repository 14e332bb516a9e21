/*
 * Holds one rush-reward definition read from a byte stream and returns the whole object to
 * callers. Serial fills it and calls AfterSerial, BuildSheet derives nothing, and
 * GetShilianRushReward returns the live definition rather than a copy.
 */
using System;
using T3Helper;
using T3Network;
using System.Security.Cryptography;

namespace T3Sheets
{
    class ShilianRushSheet : EntitySheet
    {
        private DfnShilianRushReward mDfnRushReward = new DfnShilianRushReward();


        public ShilianRushSheet()
        {
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="memStream">字节流</param>
        /// <returns>序列化成功返回true,否则返回false</returns>
        public override Boolean Serial(ref MemStream memStream)
        {
            mDfnRushReward.Serial(ref memStream);
            AfterSerial();
            return true;
        }
        protected override bool BuildSheet()
        {
            return true;
        }
        public DfnShilianRushReward GetShilianRushReward()
        {
            return mDfnRushReward;
        }
    }
}
