/*
 * Answers gem rule lookups over the lists of one DfnGemRule. Compose, enchase, excavate, remove
 * and transform entries are found by level or index, locations by slot type, and cutting entries
 * by cutting type or by an attribute type they carry. Each lookup is a linear scan that skips null
 * entries and returns the first match, falling back to null, EGemCuttingBase or 0. It overrides no
 * BuildSheet, so AfterSerial's hook sets no kind here.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Runtime.Serialization.Formatters.Binary;
using Common;

namespace T3Sheets
{
    /// <summary>
    /// Gem rule sheet. Serial reads the rule and then calls AfterSerial, as the other sheets do.
    /// </summary>
    public class GemRuleSheet : EntitySheet
    {
        /// <summary>
        /// Allocated once and read in place by Serial. The lookups check its lists for null, and
        /// GetCuttingStoneRate also checks the rule itself.
        /// </summary>
        DfnGemRule mDfnGemRule = new DfnGemRule();
        public GemRuleSheet()
        { }

        public override bool Serial(ref T3Network.MemStream memStream)
        {
            mDfnGemRule.Serial(ref memStream);
            AfterSerial();
            return true;
        }

        public DfnGemCompose GetGemCompose(int level)
        {
            // Returns null for a missing list, or when no non-null entry has this level. With
            // entries of levels 1, 2, 2, a request for 2 gets the first of the two.
            if (mDfnGemRule.gemComposeList == null)
            {
                return null;
            }
           
            for (int i = 0; i < mDfnGemRule.gemComposeList.Length;i++)
            {
                DfnGemCompose gemCompose = mDfnGemRule.gemComposeList[i];
                if (gemCompose != null && gemCompose.level == level)
                {
                    return gemCompose;
                }
            }
           
            return null;
        }
        public DfnGemEnchase GetDfnGemEnchase(int level)
        {
            // Same scan as GetGemCompose, over the enchase list.
            if (mDfnGemRule.gemEnchaseList == null)
            {
                return null;
            }
            
            for (int i = 0; i < mDfnGemRule.gemEnchaseList.Length;i++)
            {
                DfnGemEnchase gemEnchase = mDfnGemRule.gemEnchaseList[i];
                if (gemEnchase != null && gemEnchase.level == level)
                {
                    return gemEnchase;
                }
            }
            return null;
        }

        public DfnGemExcavate GetDfnGemExcavate(int index)
        {
            // Matches on the entry's index field, not its position in the array, so index 3 can be
            // found in any slot.
            if (mDfnGemRule.gemExcavateList == null)
            {
                return null;
            }

            for (int i = 0; i < mDfnGemRule.gemExcavateList.Length; i++)
            {
                DfnGemExcavate gemExcavate = mDfnGemRule.gemExcavateList[i];
                if (gemExcavate != null && gemExcavate.index == index)
                {
                    return gemExcavate;
                }
            }
            return null;
        }

        public DfnGemRemove GetDfnGemRemove(int level)
        {
            // Same level scan as above, over the remove list.
            if (mDfnGemRule.gemRemoveList == null)
            {
                return null;
            }
            
            for (int i = 0; i < mDfnGemRule.gemRemoveList.Length; i++)
            {
                DfnGemRemove gemRemove = mDfnGemRule.gemRemoveList[i];
                if (gemRemove != null && gemRemove.level == level)
                {
                    return gemRemove;
                }
            }
            return null;
        }

        public DfnGemTransform GetDfnGemTransform(int level)
        {
            // Same level scan, over the transform list.
            if (mDfnGemRule.gemTransformList == null)
            {
                return null;
            }
            for (int i = 0; i < mDfnGemRule.gemTransformList.Length; i++)
            {
                DfnGemTransform gemTrans = mDfnGemRule.gemTransformList[i];
                if (gemTrans != null && gemTrans.level == level)
                {
                    return gemTrans;
                }
            }
            return null;
        }

        public DfnGemLocation GetDfnGemLocation(TGemSlotType gemSlotType)
        {
            // Compares slot types by enum equality and returns the first entry with the requested
            // gemSlotType.
            if (mDfnGemRule.gemLocationList == null)
            {
                return null;
            }
            for (int i = 0; i < mDfnGemRule.gemLocationList.Length;i++)
            {
                DfnGemLocation gemLocate = mDfnGemRule.gemLocationList[i];
                if (gemLocate != null && gemLocate.gemSlotType == gemSlotType)
                {
                    return gemLocate;
                }
            }
            return null;
        }

        public DfnGemCutting GetGemCuttingInfo(TGemCuttingType type)
        {
            // Returns the whole cutting entry for a type. GetGemAddtion(TGemCuttingType) below
            // uses the same scan but returns only the entry's gemAddtion array.
            if(mDfnGemRule.gemCuttingList == null)
            {
                return null;
            }
           
            for (int i = 0; i < mDfnGemRule.gemCuttingList.Length;i++)
            {
                if (mDfnGemRule.gemCuttingList[i] ==null)
                {
                    continue;
                }
                if (mDfnGemRule.gemCuttingList[i].gemCuttingType == type)
                {
                    return mDfnGemRule.gemCuttingList[i];
                }
            }
            return null;
        }

        public DfnAddtion[] GetGemAddtion(TGemCuttingType type)
        {
            // Returns null either when no entry matches or when the matching entry has no
            // gemAddtion array.
            if (mDfnGemRule.gemCuttingList == null)
            {
                return null;
            }
            for (int i = 0; i < mDfnGemRule.gemCuttingList.Length; i++)
            {
                if (mDfnGemRule.gemCuttingList[i] == null)
                {
                    continue;
                }
                if (mDfnGemRule.gemCuttingList[i].gemCuttingType == type)
                {
                    return mDfnGemRule.gemCuttingList[i].gemAddtion;
                }
            }
            return null;
        }

        public TGemCuttingType GetGemAddtion(int attributetype)
        {
            // Reverse lookup: it searches every cutting entry's additions for a gemType equal to
            // attributetype and returns that entry's cutting type. EGemCuttingBase is both the
            // not-found result and a possible real answer, so the return value alone cannot tell
            // them apart.
            if (mDfnGemRule.gemCuttingList == null)
            {
                return TGemCuttingType.EGemCuttingBase;
            }
            for (int i = 0; i < mDfnGemRule.gemCuttingList.Length; i++)
            {
                if (mDfnGemRule.gemCuttingList[i] == null || mDfnGemRule.gemCuttingList[i].gemAddtion == null)
                {
                    continue;
                }
                for (int j = 0; j < mDfnGemRule.gemCuttingList[i].gemAddtion.Length;j++)
                {
                    if (mDfnGemRule.gemCuttingList[i].gemAddtion[j] == null)
                    {
                        continue;
                    }
                    if (mDfnGemRule.gemCuttingList[i].gemAddtion[j].gemType == attributetype)
                    {
                        return mDfnGemRule.gemCuttingList[i].gemCuttingType;
                    }
                }
            }

            return TGemCuttingType.EGemCuttingBase;
        }

        public float GetCuttingStoneRate(int attributetype)
        {
            // Here attributetype is compared with the integer value of the cutting type.
            // GetGemAddtion(int) instead compares it with the additions' gemType.
            if (mDfnGemRule == null)
            {
                return 0;
            }
            DfnGemCutting[] gemCuttingList = mDfnGemRule.gemCuttingList;
            if (gemCuttingList == null)
            {
                return 0;
            }
            for (int i = 0; i < gemCuttingList.Length; ++i)
            {
                if (gemCuttingList[i] == null || (int)gemCuttingList[i].gemCuttingType != attributetype)
                {
                    continue;
                }
                // Scales the stored integer rate by 0.0001. For example, 2500 becomes 0.25 and
                // 10000 becomes 1.0.
                return gemCuttingList[i].gemCuttingStoneRate* 0.0001f;
            }
            return 0;
        }
    }


}
