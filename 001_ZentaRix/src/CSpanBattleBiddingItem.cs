/*
 * Fills one bidding-list row from CrossGroupManager's sorted bidding list at the row's mIndex:
 * rank with its rank colour, server name, guild name and bid cost. A missing list, an index past
 * the end, or an entry lacking apply or camp leaves the row's labels as they were.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;

/// <summary>
/// A row of the cross-server battle's bidding list (CSpanBattleBiddingListPanel): rank, server,
/// guild and bid of CrossGroupManager's sorted list at the row's index.
/// </summary>
public class CSpanBattleBiddingItem : UIListItem
{
    UILabel m_RankLab;
    UILabel m_ServerNameLab;
    UILabel m_GuildNameLab;
    ExUIRichLabel m_BiddingCostLab;

    void Awake()
    {
        m_RankLab = ObjectCommon.GetChildUILabel(gameObject, "l1");
        m_ServerNameLab = ObjectCommon.GetChildUILabel(gameObject, "l2");
        m_GuildNameLab = ObjectCommon.GetChildUILabel(gameObject, "l3");
        m_BiddingCostLab = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl");
    }

    public override void OnInitItem()
    {
        List<PBSignCamp> biddingList = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetSortedBiddingList();
        if (biddingList == null || mIndex >= biddingList.Count)
            return;
        PBSignCamp signCamp = biddingList[mIndex];
        if (signCamp == null || signCamp.apply == null || signCamp.camp == null)
            return;

        if (m_RankLab != null)
        {
            m_RankLab.text = signCamp.rank.ToString();
            // The colour comes from the row's position (mIndex + 1), while the text shows the
            // entry's own rank field.
            FenteDex.Singleton<CrossGroupManager>.GetInstance().SetRankColorLable(m_RankLab, mIndex + 1);
        }
        if (m_ServerNameLab != null)
            m_ServerNameLab.text = FenteDex.Singleton<FenteDex.ServiceManager>.GetInstance().GetServerNameByGWID((int)(signCamp.camp.externGWId / 10));
        if (m_GuildNameLab != null)
            m_GuildNameLab.text = signCamp.camp.name;
        if (m_BiddingCostLab != null)
            m_BiddingCostLab.text = "[I=1,34,34]#ui_icon_1:bangpaizijin[/I]" + signCamp.apply.apply_cost;
    }

    void OnDestroy()
    {
        m_RankLab = null;
        m_ServerNameLab = null;
        m_GuildNameLab = null;
        m_BiddingCostLab = null;
    }
}
