/*
 * Fills one list row with the guild name and score of the ranking entry at the row's index, taken
 * from CManorManager.GetRankDataByIndex. Awake caches both labels, and a missing entry leaves the
 * row's text unchanged.
 */
using UnityEngine;
using Common;
using ZentaRix;

//Manor
internal class DefenseInfo : UIListItem
{
    ExUIRichLabel nameLabel = null;
	ExUIRichLabel jifenLabel = null;
	
	public DefenseInfo()
	{
	
	}
	
	void Awake()
	{
		nameLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
        jifenLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl2");
	}
	
	void OnDestroy()
    {
        nameLabel = null;
        jifenLabel = null;
    }
	
	public override void OnInitItem()
	{
        PBMonorRank rank = FenteDex.Singleton<CManorManager>.GetInstance().GetRankDataByIndex(mIndex);
        if (rank == null)
            return;
        
        if (nameLabel != null)
            nameLabel.text = rank.guild_name;

        if (jifenLabel != null)
            jifenLabel.text = rank.score.ToString();
	}
}
