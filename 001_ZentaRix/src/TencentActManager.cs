/*
 * Keeps the latest reward-list notice and answers queries about the entry whose idx equals
 * nowused. A list notice replaces the cached one, and a claim response marks the matching entry as
 * picked up locally. Both raise GEChangeTencentAct, so listeners such as the activity panel
 * redraw.
 */
using System;
using ZentaRix;
using FenteDex;

public class TencentActManager : Singleton<TencentActManager>
{
    public PBMsgQQGetRewardListNotice m_QQGetRewardListNotice = null;

     /// <summary>
     /// Returns the first entry whose idx equals nowused, or null when there is no notice, no
     /// entries or no match.
     /// </summary>
     public PBOneRewardInfo GetOneRewardInfo()
    {
        if( m_QQGetRewardListNotice == null )
        {
            return null;
        }

        if (m_QQGetRewardListNotice.onerewardinfo == null || m_QQGetRewardListNotice.onerewardinfo.Count <= 0)
        {
            return null;
        }

        for (int i = 0; i < m_QQGetRewardListNotice.onerewardinfo.Count; i++)
        {
            if (m_QQGetRewardListNotice.onerewardinfo[i] == null)
            {
                continue;
            }
            
            if (m_QQGetRewardListNotice.onerewardinfo[i].idx == m_QQGetRewardListNotice.nowused)
            {
                return m_QQGetRewardListNotice.onerewardinfo[i];
            }
        }

        return null;
    }
	
    /// <summary>
    /// True only when the activity is not closed and the current entry is still Un_Pickup; entries
    /// with other idx values are ignored.
    /// </summary>
    public bool IsCanGetReward()
	{
		if( m_QQGetRewardListNotice == null )
        {
            return false;
        }

		if (m_QQGetRewardListNotice.onerewardinfo == null || m_QQGetRewardListNotice.onerewardinfo.Count <= 0 || m_QQGetRewardListNotice.openstate == EOpenState.EOpenState_Close)
        {
            return false;
        }
		
        for (int i = 0; i < m_QQGetRewardListNotice.onerewardinfo.Count; i++)
        {
            if (m_QQGetRewardListNotice.onerewardinfo[i] == null)
            {
                continue;
            }
            
            if (m_QQGetRewardListNotice.onerewardinfo[i].idx == m_QQGetRewardListNotice.nowused &&
				m_QQGetRewardListNotice.onerewardinfo[i].getreward == EGetReward.EGetReward_Un_Pickup)
            {
                return true;
            }
        }
		
        return false;
	}

	public void DisposeQQGetRewardListResponse( PBMsgQQGetRewardListNotice response )
	{
		if( response == null )
		{
			return ;
		}
		m_QQGetRewardListNotice = response;
		
		ClientEventManager.GetInstance().AddEvent( Common.GameEventID.GEChangeTencentAct );
	}

	public void DisposeQQGetRewardResponse( PBMsgQQGetRewardResponse response )
	{
		if( response == null )
		{
			return ;
		}

		if( m_QQGetRewardListNotice == null )
		{
			return ;
		}

		if( m_QQGetRewardListNotice.onerewardinfo == null || m_QQGetRewardListNotice.onerewardinfo.Count <= 0 )
		{
			return ;
		}

        for (int i = 0; i < m_QQGetRewardListNotice.onerewardinfo.Count; i++)
        {
            if (m_QQGetRewardListNotice.onerewardinfo[i] == null)
            {
                continue;
            }
            
            // Every entry with the claimed idx is marked, not only the first. When no entry
            // matches, the list is unchanged but the event still fires.
            if (m_QQGetRewardListNotice.onerewardinfo[i].idx == response.idx)
            {
                m_QQGetRewardListNotice.onerewardinfo[i].getreward = EGetReward.EGetReward_Pickup;
            }
        }

		ClientEventManager.GetInstance().AddEvent( Common.GameEventID.GEChangeTencentAct );
	}
}
