/*
 * Window for a reward activity: shows the active reward's time window and up to three reward
 * items, and lets the player claim the reward. Data comes from TencentActManager. OnShow draws it
 * and subscribes to GEChangeTencentAct, so any later notice or claim redraws it through PlushInfo.
 * OnRemove unsubscribes and clears the slots. The OK button sends the claim request and stays
 * disabled while the active reward is already picked up.
 */
using ZentaRix;
using FenteDex;
using UnityEngine;

public class CTencentActPanel : GameUIPanelBase
{
	/// <summary>
	/// Three reward slots, matched in Awake to the child objects lv2/it1 to lv2/it3. Rewards beyond
	/// the third are not shown.
	/// </summary>
	GameObject[] m_RewardItemList = new GameObject[3];
	UIGameItemEx2[] m_RewardUIItemList = new UIGameItemEx2[3];
	ExUIRichLabel	m_OpenTime;
	UIButton m_OKBtn = null;
	bool mEveListen = false;

	void Awake()
	{
		UIButton btn = null;
		GameObject winObj = ObjectCommon.GetChild( gameObject, "Anchor/Window" );
		if( winObj != null )
		{
			btn = ObjectCommon.GetChildUIButton( winObj, "lv1/b2" );
			if( btn != null )
			{
				EventDelegate.Set( btn.onClick, OnCloseBtn );
			}

			m_OKBtn = ObjectCommon.GetChildUIButton( winObj, "btn2" );
			if( m_OKBtn != null )
			{
				EventDelegate.Set( m_OKBtn.onClick, OnClickOKBtn );
			}

			m_OpenTime = ObjectCommon.GetChildRichLabel( winObj, "lv2/rl2" );
			for( int i=0; i<3; i++ )
			{
				m_RewardItemList[i] = ObjectCommon.GetChild( winObj, "lv2/it" + (i + 1) );
				if( m_RewardItemList[i] != null )
				{
					m_RewardUIItemList[i] = m_RewardItemList[i].GetComponent<UIGameItemEx2>();
					if( m_RewardUIItemList[i] == null )
					{
						m_RewardUIItemList[i] = m_RewardItemList[i].AddComponent<UIGameItemEx2>();
					}
				}
			}
		}
	}

	public override void OnShow (object showParam = null)
	{
		PlushInfo();
		SetEventListen( true );
	}

	/// <summary>
	/// Closing keeps the event subscription, so the panel keeps refreshing until OnRemove.
	/// </summary>
	public override void OnClose ()
	{

	}
	
	public override void OnRemove ()
	{
		m_OpenTime = null;
		m_OKBtn = null;

		if( m_RewardItemList != null )
		{
			System.Array.Clear( m_RewardItemList, 0, m_RewardItemList.Length );
		}
		
		if( m_RewardUIItemList != null )
		{
			for( int i=0; i<m_RewardUIItemList.Length; i++ )
			{
				if( m_RewardUIItemList[i] == null )
				{
					continue;
				}
				m_RewardUIItemList[i].Clear();
			}
		}
		// After this the slot array is null, so a later PlushInfo returns before touching any
		// slot.
		m_RewardUIItemList = null;

		SetEventListen( false );
	}

	/// <summary>
	/// mEveListen makes repeated calls harmless: showing twice adds the handler once, and removing
	/// when not subscribed does nothing.
	/// </summary>
	void SetEventListen( bool bListen )
	{
		if( bListen == mEveListen )
		{
			return ;
		}
		
		if ( bListen )
		{
			ClientEventManager.GetInstance().AddProcessFunction( Common.GameEventID.GEChangeTencentAct, OnChangeTencentAct );

			mEveListen = true;
		}
		else
		{
			ClientEventManager.GetInstance().RemoveProcessFunction( Common.GameEventID.GEChangeTencentAct, OnChangeTencentAct );

			mEveListen = false;
		}

	}

	public void PlushInfo()
	{
		if( TencentActManager.GetInstance().m_QQGetRewardListNotice == null )
		{
			return ;
		}

		PBOneRewardInfo oneReward = TencentActManager.GetInstance().GetOneRewardInfo();
		if( oneReward == null )
		{
			return ;
		}

		// The claim button is disabled only in the Pickup state; any other state enables it again.
		if( oneReward.getreward == EGetReward.EGetReward_Pickup )
		{
			if( m_OKBtn != null )
			{
				m_OKBtn.isEnabled = false;
			}
		}
		else
		{
			if( m_OKBtn != null )
			{
				m_OKBtn.isEnabled = true;
			}
		}

		if( m_OpenTime != null )
		{
			string starttime = string.Empty;
			ClientRTextSupport.GetLocalTimeRTextEx2((uint)TencentActManager.GetInstance().m_QQGetRewardListNotice.begintime, ClientRTextSupport.TDateTimeType.enDateTimeHHmm, ref starttime);

			string endtime = string.Empty;
			ClientRTextSupport.GetLocalTimeRTextEx2((uint)TencentActManager.GetInstance().m_QQGetRewardListNotice.endtime, ClientRTextSupport.TDateTimeType.enDateTimeHHmm, ref endtime);

			m_OpenTime.text = string.Format( "{0} - {1}", starttime, endtime );
		}

		if( m_RewardUIItemList == null || m_RewardUIItemList.Length <= 0 )
		{
			return ;
		}

		// All slots are hidden first, so slots from a longer earlier reward list do not stay up.
		for( int i=0; i < m_RewardUIItemList.Length; i++ )
		{
			if( m_RewardUIItemList[i] == null )
			{
				continue;
			}
			m_RewardUIItemList[i].gameObject.SetActive( false );
		}

		System.Collections.Generic.List<PBOneReward> rewardList = oneReward.reward;
		if( rewardList == null || rewardList.Count <= 0 )
		{
			return ;
		}

		// Each reward fills the slot with the same index. Null rewards, missing sheets and indices
		// past the last slot are skipped.
		for( int i=0; i < rewardList.Count; i++ )
		{
			if( rewardList[i] == null )
			{
				continue;
			}
			
			if( i >= m_RewardUIItemList.Length )
			{
				continue;
			}
			
			if( m_RewardUIItemList[i] == null )
			{
				continue;
			}
			
			T3Sheets.ItemSheet itemsheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet( rewardList[i].item_sheet );
			if( itemsheet == null )
			{
				continue;
			}

			m_RewardUIItemList[i].SetSheet( itemsheet, rewardList[i].num, true );
		}

	}

	void OnCloseBtn()
	{
		GameUIManager.instance.CloseWindowToRollback( "tencent_act_panel" );
	}

	void OnClickOKBtn()
	{
		T3MsgHandle.MsgActivity.SendQQGetRewardRequest();
	}

	void OnChangeTencentAct( ClientEvent eve )
	{
		PlushInfo();
	}
}
