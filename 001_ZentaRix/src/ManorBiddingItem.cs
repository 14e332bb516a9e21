/*
 * Draws one row of the bid list. Awake finds and blanks the four labels. OnInitItem, called with
 * the row's mIndex, reads the matching entry from CManorManager's sorted bidding list and fills in
 * rank, server, guild and cost.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using ZentaRix;

//Manor
public class ManorBiddingItem : UIListItem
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
        if (m_RankLab != null)
            m_RankLab.text = string.Empty;
        if (m_ServerNameLab != null)
            m_ServerNameLab.text = string.Empty;
        if (m_GuildNameLab != null)
            m_GuildNameLab.text = string.Empty;
        if (m_BiddingCostLab != null)
            m_BiddingCostLab.text = string.Empty;
    }

    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
    }

    public override void OnInitItem()
    {
        List<PBSignCamp> biddingList = FenteDex.Singleton<CManorManager>.GetInstance().GetSortedBiddingList();
        // An index past the end, or an entry missing apply or camp, leaves the labels as they
        // were.
        if (biddingList == null || mIndex >= biddingList.Count)
            return;
        PBSignCamp signCamp = biddingList[mIndex];
        if (signCamp == null || signCamp.apply == null || signCamp.camp == null)
            return;

        if (m_RankLab != null)
        {
            m_RankLab.text = signCamp.rank.ToString();
            // The text shows the entry's own rank field, but the colour is chosen from the list
            // position, mIndex + 1, so the first row is coloured as rank 1.
            FenteDex.Singleton<CManorManager>.GetInstance().SetRankColorLable(m_RankLab, mIndex + 1);
        }
        if (m_ServerNameLab != null)
        {
            // Uses the same externGWId / 10 server lookup as the own-bid line in
            // CManorBiddingTimePanel.
            m_ServerNameLab.text = FenteDex.Singleton<FenteDex.ServiceManager>.GetInstance().GetServerNameByGWID((int)(signCamp.camp.externGWId / 10));
        }
        if (m_GuildNameLab != null)
        {
            m_GuildNameLab.text = signCamp.camp.name;
        }
        if (m_BiddingCostLab != null)
        {
            m_BiddingCostLab.text = "[I=1,34,34]#ui_icon_1:bangpaizijin[/I]" + signCamp.apply.apply_cost;
        }

        // Marks the row as selected only when it is the list's current selection.
        SetSelect(mIndex == mSelectIndex);
    }

    void OnDestroy()
    {
        m_RankLab = null;
        m_ServerNameLab = null;
        m_GuildNameLab = null;
        m_BiddingCostLab = null;
    }
}
