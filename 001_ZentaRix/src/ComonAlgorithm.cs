/*
 * Inserts an int into a list before its first larger element, creating the list when it is null.
 */
using System.Collections.Generic;
using UnityEngine;

public class ComonAlgorithm
{
	public ComonAlgorithm()
	{
	}

	public static bool AddToSortList(ref List<int> list,int value)
	{
		if(null == list) {
			list = new List<int>();
			list.Add(value);
			return true;
		}
		int count = list.Count;

		// Equal values go after existing ones, so an ascending list stays ascending.
		for(int idx = 0;idx < count;idx++) {
			if(list[idx] > value) {
				list.Insert(idx, value);
				return true;
			}
		}
		list.Add(value);
		return true;
	}
}
