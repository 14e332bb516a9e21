/*
 * Wraps the legacy cost definition and answers three factor lookups from it: a money factor per
 * item type, a cost factor per item class, and a soul-count factor taken by index. Each lookup
 * zeroes the out value first and returns false on a miss, so callers use the bool to tell a real
 * zero from a missing row.
 */
using System;
using T3Network;
using Common;

namespace T3Sheets
{
    public class LegacyCostSheet : EntitySheet
    {
        DfnLegacyCostInfo mLegacyInfo = new DfnLegacyCostInfo();

        public LegacyCostSheet() : base() { }

        public override bool Serial(ref MemStream memStream)
        {
            mLegacyInfo.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        /// <summary>
        /// Pass-through views of the definition's arrays; the lookups below check each for null
        /// before use.
        /// </summary>
        public DfnItemTypeBase[] mBaseFactorList { get { return mLegacyInfo.BaseFactorList; } }
        public DfnItemClassInfo[] mClassFactorList { get { return mLegacyInfo.ClassFactorList; } }
        public Int32[] mSoulCountFactorList { get { return mLegacyInfo.SoulCountFactorList; } }

        public bool GetTypeFactor(TItemType itemType, ref Int32 rOutFactor)
        {
            rOutFactor = 0;
            Int32 iTarType = (Int32)itemType;
            if (mBaseFactorList == null)
                return false;
            Int32 iLen = mBaseFactorList.Length;
            // First match wins. Entries are scanned in order, null entries are skipped, and the
            // first whose mItemType equals the enum's integer value supplies mCostMoney. A
            // duplicate type later in the list is never reached.
            for (Int32 i = 0; i < iLen; i++)
            {
                var sBaseFactor = mBaseFactorList[i];
                if (sBaseFactor == null)
                    continue;
                if (sBaseFactor.mItemType != iTarType)
                    continue;
                rOutFactor = sBaseFactor.mCostMoney;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same first-match scan over the class list; returns false with the factor left at zero
        /// when the list is null or has no match.
        /// </summary>
        public bool GetClassFactor(TItemClass itemClass, ref Int32 rOutFactor)
        {
            rOutFactor = 0;
            Int32 iTarClass = (Int32)itemClass;
            if (mClassFactorList == null)
                return false;
            Int32 iLen = mClassFactorList.Length;
            for (Int32 i = 0; i < iLen; i++)
            {
                var sClassfactor = mClassFactorList[i];
                if (sClassfactor == null)
                    continue;
                if (sClassfactor.mItemClass != iTarClass)
                    continue;
                rOutFactor = sClassfactor.mCostFactor;
                return true;
            }
            return false;
        }

        public bool GetSoulFactor(Int32 echLv, ref Int32 rOutFactor)
        {
            rOutFactor = 0;
            if (mSoulCountFactorList == null)
                return false;
            // echLv is used directly as an array index: with a three-element list, 2 returns the
            // last value, while 3 or -1 returns false with 0.
            if (echLv < 0 || echLv >= mSoulCountFactorList.Length)
                return false;
            rOutFactor = mSoulCountFactorList[echLv];
            return true;
        }
    }
}//end of namespace T3Sheets
