/*
 * Fills one list row with the character name of the ranking entry at this row's index, which it
 * gets from GetRankDataByIndexEx. Awake caches the label that OnInitItem writes to.
 */
using UnityEngine;
using Common;
using ZentaRix;

//Manor
internal class ArenaInfo : UIListItem
{
    ExUIRichLabel nameLabel = null;
	
	public ArenaInfo()
	{
	
	}
	
	void Awake()
	{
		nameLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl1");
	}
	
	void OnDestroy()
    {
        nameLabel = null;
    }
	
	public override void OnInitItem()
	{
        PBMonorRank rank = FenteDex.Singleton<CManorManager>.GetInstance().GetRankDataByIndexEx(mIndex);
        if (rank == null)
            return;
        
        if (nameLabel != null)
            nameLabel.text = rank.char_name;
	}
}
