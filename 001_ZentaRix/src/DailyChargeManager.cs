/*
 * Singleton holding daily-charge state, plus helpers that sort charge and limit lists and read
 * per-day counts by index. The charge comparer reads m_CurChargeDay through the singleton
 * instance, so that field has to be set before sorting. Both Get methods return 0 for a null list
 * or for any day outside the list range, so callers need no bounds check of their own.
 */
using System;
using ZentaRix;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Sheets;

class DailyChargeManager : Singleton<DailyChargeManager>
{
    public TActChargeSignType m_CurDayChargeState;

    public int m_CurChargeDay = 0;

    public int m_ChargeTime = 0;

    public List<int> m_ChargeCountList = new List<int>();


    public int m_MaxChrgeTime = 0;

    public List<int> m_LimitChargeNumList = new List<int>();



    //排序
    public void SortChargeList(List<CDailyChargeContent> chargeList)
    {
        if (chargeList == null)
        {
            return;
        }
		chargeList.Sort(new Comparison<CDailyChargeContent>(SortChargeList));
    }

    private int SortChargeList(CDailyChargeContent chargeContenOne, CDailyChargeContent chargeContenTwo)
    {
        if (chargeContenOne == null)
        {
            return 1;
        }

        if (chargeContenTwo == null)
        {
            return 1;
        }

        // Higher scores sort first. The current day adds 10000, a lower status adds more through
        // (10 - status) * 1000, and an earlier day adds more through 100 - day. With current day
        // 3, day 3 at status 1 scores 19097 and day 5 at status 0 scores 10095, so day 3 comes
        // first.
        int compareItemOneValue = (chargeContenOne.mDay == Singleton<DailyChargeManager>.GetInstance().m_CurChargeDay) ? 10000 : 0;
        int compareItemTwoValue = (chargeContenTwo.mDay == Singleton<DailyChargeManager>.GetInstance().m_CurChargeDay) ? 10000 : 0;

        compareItemOneValue += (10 - chargeContenOne.mChargeStatus) * 1000;
        compareItemTwoValue += (10 - chargeContenTwo.mChargeStatus) * 1000;

        compareItemOneValue += (100 - chargeContenOne.mDay);
        compareItemTwoValue += (100 - chargeContenTwo.mDay);

        return compareItemOneValue > compareItemTwoValue ? -1 : 1;
    }

    //排序
    public void SortLimit(List<CMsgChargeEachLimitItem> limitList)
    {
        if (limitList == null)
        {
            return;
        }
        limitList.Sort(new Comparison<CMsgChargeEachLimitItem>(SortLimitList));
    }
    private int SortLimitList(CMsgChargeEachLimitItem limitContenOne, CMsgChargeEachLimitItem limitContenTwo)
    {
        if (limitContenOne == null || limitContenTwo == null)
        {
            return 1;
        }

        // Lower scores sort first, so entries whose count has reached their limit get 10000 and
        // sink to the end, while the rest go in ascending order of limit plus value. For example,
        // limit 1, value 6, count 1 scores 10007 and goes after limit 5, value 30, count 2, which
        // scores 35.
        int compareItemOneValue = limitContenOne.mCurCount >= limitContenOne.mLimitCount ? 10000 : 0;
        int compareItemTwoValue = limitContenTwo.mCurCount >= limitContenTwo.mLimitCount ? 10000 : 0;

        compareItemOneValue += (limitContenOne.mLimitCount + limitContenOne.mValue);
        compareItemTwoValue += (limitContenTwo.mLimitCount + limitContenTwo.mValue);

        return compareItemOneValue < compareItemTwoValue ? -1 : 1;
    }


    /// <summary>
    /// 获取累计充值价格
    /// </summary>
    /// <param name="day"></param>
    /// <returns></returns>
    public int GetChargeTime(int day)
    {
        if(m_ChargeCountList == null)
        {
            return 0;
        }
        // The day is a zero-based index into the list, and any day outside the range returns 0.
        if(day >= m_ChargeCountList.Count)
        {
            return 0;
        }
        if(day < 0)
        {
            return 0;
        }
        return m_ChargeCountList[day];
    }

    ///获取累计充值数量
    public int GetLimitChargeTime(int day)
    {
        if (m_LimitChargeNumList == null)
        {
            return 0;
        }
        if (day >= m_LimitChargeNumList.Count)
        {
            return 0;
        }
        if (day < 0)
        {
            return 0;
        }
        return m_LimitChargeNumList[day];
    }
}
