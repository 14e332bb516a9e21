/*
 * Holds the shared team-activity list that CTargetActiveItem rows read, and the index of the last
 * clicked row.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;

public class TargetActiveManager : FenteDex.Singleton<TargetActiveManager>
{
	public List<TeamActiveData> list = new List<TeamActiveData>();
	
	public int index = 0;
}
