/*
 * One row of the support rank list: OnInitItem reads row mIndex from CrossGroupManager's rank list
 * and fills the rank, server name, guild name and amount with icon.
 */
using ZentaRix;
using UnityEngine;
using FenteDex;
using T3StringManager;

public class SupportRankItem : UIListItem 
{
    public UILabel m_RankLab = null;
    public UILabel m_ServerLab = null;
    public UILabel m_GuildLab = null;
    public ExUIRichLabel m_SupportAmount = null;
    
    void Awake() 
    {
        // Child widgets are found by name: l1 rank, l2 server, l3 guild, rl amount.
        m_RankLab = ObjectCommon.GetChildUILabel(gameObject, "l1");
        m_ServerLab = ObjectCommon.GetChildUILabel(gameObject, "l2");
        m_GuildLab = ObjectCommon.GetChildUILabel(gameObject, "l3");
        m_SupportAmount = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl");
    }

    /// <summary>
    /// Adds nothing beyond the base selection.
    /// </summary>
    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
    }

    public override void OnInitItem()
    {
        System.Collections.Generic.List<PBSpanbtlBetData> rankDataList = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetRankList();

        // An index outside the list leaves the row as it was.
        if (null == rankDataList || mIndex < 0 || mIndex >= rankDataList.Count)
        {
            return;
        }

        PBSpanbtlBetData rankData = rankDataList[mIndex];

        if (null == rankData || null == m_RankLab || null == m_ServerLab || null == m_GuildLab || null == m_SupportAmount)
        {
            return;
        }

        m_RankLab.text = rankData.rank.ToString();
        // Server key is externGWId / 10, the same split the other panels use.
        m_ServerLab.text = FenteDex.Singleton<ServiceManager>.GetInstance().GetServerNameByGWID(((int)(rankData.externGWId / 10)));
        m_GuildLab.text = rankData.guild_name;
        // The amount is the currency icon tag followed by rank_value.
        m_SupportAmount.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + rankData.rank_value;
    }

    void OnDestroy() 
    {
        m_RankLab = null;
        m_ServerLab = null;
        m_GuildLab = null;
        m_SupportAmount = null;
    }
}
