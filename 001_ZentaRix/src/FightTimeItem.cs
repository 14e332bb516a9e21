/*
 * Formats one schedule row for a list: the day, the start-to-end time span, and a round title
 * looked up by string key. The labels are cached in Awake and filled in OnInitItem using the row's
 * mIndex.
 */
using Common;
using UnityEngine;

class FightTimeItem : UIListItem
{
    UILabel mDateLab = null;
    UILabel mTimeLab = null;
    UILabel mTitleLab = null;

    void Awake()
    {
        // The labels are found by fixed child paths. A missing child leaves its field null, and
        // OnInitItem then skips the whole row.
        mDateLab = ObjectCommon.GetChildUILabel(gameObject , "it0/l1");
        mTimeLab = ObjectCommon.GetChildUILabel(gameObject , "it0/l2");
        mTitleLab = ObjectCommon.GetChildUILabel(gameObject, "it1/l1");
    }
    void OnDestroy()
    {
        mDateLab = null;
        mTimeLab = null;
        mTitleLab = null;
    }

    

    public override void OnInitItem()
    {
        if (mDateLab == null || mTimeLab == null || mTitleLab == null)
        {
            return;
        }
        // The row's mIndex selects the round timing from the manager. A null result leaves the
        // labels as they were.
        ZentaRix.PBRoundTimeInfo info = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetFightTimeByIndex(mIndex);
        if (info == null)
        {
            return;
        }
        string startDate = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx(info.battle_start, ClientRTextSupport.TDateTimeType.enDay, ref startDate);
        mDateLab.text = startDate;
        string startTime = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx(info.battle_start, ClientRTextSupport.TDateTimeType.enTimeHHmm, ref startTime);
        string endTime = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx(info.battle_end, ClientRTextSupport.TDateTimeType.enTimeHHmm, ref endTime);
        mTimeLab.text = startTime + "-" + endTime;
        // The title key is round_title plus one, turned into text. For example, a round_title of 0
        // looks up the static string key "1".
        mTitleLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal((info.round_title + 1).ToString());
    }
    
}
