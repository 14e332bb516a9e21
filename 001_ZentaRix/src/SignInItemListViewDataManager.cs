/*
 * Shared list of rewards and the index of the last clicked sign-in cell.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;
public class SignInItemListViewDataManager : FenteDex.Singleton<SignInItemListViewDataManager>
{	
	public int mIndex;
	public List<PBMonthsignReward> m_ListViewDataList = new List<PBMonthsignReward>();
}
