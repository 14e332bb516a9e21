/*
 * Fills one list row with the character name and kill count of the ranking entry at the row's
 * index, taken from CManorManager.GetRankDataByIndex. Awake caches both labels, and a missing
 * entry leaves the row untouched.
 */
using UnityEngine;
using Common;
using ZentaRix;

//Manor
internal class GuardInfo : UIListItem
{
    ExUIRichLabel nameLabel = null;
	ExUIRichLabel killLabel = null;
	
	public GuardInfo()
	{
	
	}
	
	void Awake()
	{
		nameLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
        killLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl2");
	}
	
	void OnDestroy()
    {
        nameLabel = null;
        killLabel = null;
    }
	
	public override void OnInitItem()
	{
        PBMonorRank rank = FenteDex.Singleton<CManorManager>.GetInstance().GetRankDataByIndex(mIndex);
        if (rank == null)
            return;
        
        if (nameLabel != null)
            nameLabel.text = rank.char_name;

        if (killLabel != null)
            killLabel.text = rank.kill_num.ToString();
	}
}
