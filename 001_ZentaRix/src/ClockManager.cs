/*
 * CountDown stores a count on the shared instance and opens the clock panel; IsCounting reports
 * whether that count is above zero.
 */
using UnityEngine;
using Common;

public class ClockManager : FenteDex.Singleton<ClockManager>
{
	public float mCounter = -1;

	public void CountDown(int count)
	{
		FenteDex.Singleton<ClockManager>.GetInstance().mCounter = count;
		GameUIManager.instance.ShowWindow("clock_panel", true);
	}

	public bool IsCounting()
	{
		if(mCounter > 0) {
			return true;	
		}
		else {
			return false;
		}
	}
}
