/*
 * Drives a panel of daily sign-in rewards together with a countdown tip. Awake wraps each child
 * named a0 to a7 in a NewerSignAwardItem, subscribes to the eight-days refresh event, and fills
 * the items from the welfare manager's reward list. OnEnable applies any refresh that arrived
 * while the panel was inactive and replays each item's effect. SetTipsInfo chooses the tip text
 * and, when a countdown applies, sets mLeftCDTime, which Update then decrements once per
 * accumulated second of frame time.
 */
using Common;
using ZentaRix;
using System;
using System.Collections.Generic;
using FenteDex;
using UnityEngine;

public class NewServerActivityPanel : MonoBehaviour
{
	public NewServerActivityPanel()
	{
	}

	private void Awake()
	{
		if (this.m_NewerSignAwardList == null)
		{
			this.m_NewerSignAwardList = new List<NewerSignAwardItem>();
		}
		this.m_NewerSignAwardList.Clear();
		for (int i = 0; i < this.m_MaxDays; i++)
		{
			// Missing children are skipped, so the item list can hold fewer than m_MaxDays
			// entries.
			GameObject child = ObjectCommon.GetChild(base.gameObject, "a" + i.ToString(), false);
			if (child != null)
			{
				NewerSignAwardItem newerSignAwardItem = new NewerSignAwardItem();
				newerSignAwardItem.Init(child);
				this.m_NewerSignAwardList.Add(newerSignAwardItem);
			}
		}
		this.mTips = ObjectCommon.GetChildUILabel(base.gameObject, "l1");
		Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshEightDays, new ClientEventManager.VoidDelegate(this.OnRefreshEightDays));
		this.FlushData();
	}

	private void OnEnable()
	{
		if (this.mRefreshFlag)
		{
			this.mRefreshFlag = false;
			this.FlushData();
		}
		if (this.m_NewerSignAwardList == null)
		{
			return;
		}
		for (int i = 0; i < this.m_NewerSignAwardList.Count; i++)
		{
			if (this.m_NewerSignAwardList[i] != null)
			{
				this.m_NewerSignAwardList[i].OnEnable();
			}
		}
	}

	private void OnRefreshEightDays(ClientEvent evt)
	{
		// An inactive panel still flushes now, and the flag makes OnEnable flush again when the
		// panel is shown.
		if (!base.gameObject.activeSelf)
		{
			this.mRefreshFlag = true;
		}
		this.FlushData();
	}

	public void FlushData()
	{
		List<PBNewersignReward> newerSignAwardList = Singleton<WelfareManager>.GetInstance().GetNewerSignAwardList();
		if (this.m_NewerSignAwardList == null)
		{
			return;
		}
		for (int i = 0; i < this.m_NewerSignAwardList.Count; i++)
		{
			// Items and rewards are paired by position, and the loop stops at the shorter of the
			// two lists.
			if (i >= newerSignAwardList.Count)
			{
				break;
			}
			if (this.m_NewerSignAwardList[i] != null && newerSignAwardList[i] != null)
			{
				this.m_NewerSignAwardList[i].Flush(newerSignAwardList[i]);
			}
		}
		this.SetTipsInfo();
	}

	private void Update()
	{
		if (xyjClient.Setting == null)
		{
			return;
		}
		// The countdown only runs while the sign days do not exceed DayIndex + 1 and seconds
		// remain.
		if (Singleton<WelfareManager>.GetInstance().m_NewerSignDays > xyjClient.Setting.DayIndex + 1)
		{
			return;
		}
		if (this.mLeftCDTime <= 0U)
		{
			return;
		}
		this.mStartTime += Time.deltaTime;
		// Frame deltas accumulate until a full second passes; then one second is taken off and the
		// tip is rewritten. The leftover fraction is dropped when mStartTime resets.
		if (this.mStartTime >= 1f)
		{
			this.mStartTime = 0f;
			this.mLeftCDTime -= 1U;
			if (this.mTips != null)
			{
				this.mTips.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewServerSevenDaylast"), ClientRTextSupport.GetCountDownRTextEx3((float)this.mLeftCDTime));
			}
		}
	}

	public void Clear()
	{
	}

	public void OnDestroy()
	{
		Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshEightDays, new ClientEventManager.VoidDelegate(this.OnRefreshEightDays));
		if (this.m_NewerSignAwardList != null)
		{
			for (int i = 0; i < this.m_NewerSignAwardList.Count; i++)
			{
				if (this.m_NewerSignAwardList[i] != null)
				{
					this.m_NewerSignAwardList[i].Clear();
				}
			}
			this.m_NewerSignAwardList.Clear();
			this.m_NewerSignAwardList = null;
		}
		this.mTips = null;
		this.mLeftCDTime = 0U;
		this.mStartTime = 0f;
	}

	private bool SetTipsInfo()
	{
		if (xyjClient.Setting == null)
		{
			if (this.mTips != null)
			{
				this.mTips.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewServerSevenDay");
			}
			return false;
		}
		// Reached only once the sign days count at least DayIndex + 1. A set bit at position
		// DayIndex + 1 of m_NewerSignStatus then shows the plain tip.
		if (Singleton<WelfareManager>.GetInstance().m_NewerSignDays >= xyjClient.Setting.DayIndex + 1)
		{
			if (this.GetIntegerSomeBit(Singleton<WelfareManager>.GetInstance().m_NewerSignStatus, xyjClient.Setting.DayIndex + 1) > 0U)
			{
				if (this.mTips != null)
				{
					this.mTips.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewServerSevenDay");
				}
				return false;
			}
			if (Singleton<WelfareManager>.GetInstance().m_NewerSignDays > xyjClient.Setting.DayIndex + 1)
			{
				if (this.mTips != null)
				{
					this.mTips.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewServerSevenDaylast"), Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr(0f));
				}
				return true;
			}
			// Counts seconds to the next NewDayRefresh hour. With NewDayRefresh 5, at 10:00 the
			// target is 05:00 tomorrow, 68400 seconds away; at 03:00 it is 05:00 today, 7200
			// seconds away. The two hour checks cover every hour of the day.
			uint timeNow = Singleton<CountDownManager>.GetInstance().GetTimeNow();
			DateTime dataTime = ClientTime.GetDataTime(timeNow);
			if (dataTime.Hour >= xyjClient.Setting.NewDayRefresh && dataTime.Hour <= 24)
			{
				DateTime dateTime = new DateTime(dataTime.Year, dataTime.Month, dataTime.Day, xyjClient.Setting.NewDayRefresh, 0, 0);
				dateTime = dateTime.AddDays(1.0);
				uint timeNow2 = Singleton<CountDownManager>.GetInstance().GetTimeNow(dateTime);
				this.mLeftCDTime = timeNow2 - timeNow;
			}
			if (dataTime.Hour < xyjClient.Setting.NewDayRefresh)
			{
				DateTime dateTime2 = new DateTime(dataTime.Year, dataTime.Month, dataTime.Day, xyjClient.Setting.NewDayRefresh, 0, 0);
				uint timeNow3 = Singleton<CountDownManager>.GetInstance().GetTimeNow(dateTime2);
				this.mLeftCDTime = timeNow3 - timeNow;
			}
			if (this.mTips != null)
			{
				this.mTips.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewServerSevenDaylast"), Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr((float)this.mLeftCDTime));
			}
		}
		else if (this.mTips != null)
		{
			this.mTips.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NewServerSevenDay");
		}
		// Returns false only when the plain tip was shown for a missing setting or a set status
		// bit; FlushData ignores the result.
		return true;
	}

	private uint GetIntegerSomeBit(uint status, int day)
	{
		// Reads one bit: status 10 (binary 1010) gives 1 for day 1 and 0 for day 2.
		return status >> day & 1u;
	}

	private List<NewerSignAwardItem> m_NewerSignAwardList;

	private int m_MaxDays = 8;

	private bool mRefreshFlag;

	private UILabel mTips;

	private uint mLeftCDTime;

	private float mStartTime;
}
