/*
 * Shows one appointable post from GuildManager's list and, when clicked, raises
 * GEGuildMemberAppointNewJob carrying that post as a boxed int.
 */
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using T3StringManager;
using UnityEngine;

//工会成员的职位
public class JobItem : UIListItem
{
    private UIButton m_Btn;
    private UILabel m_JobName;
    private int m_Post;

    public JobItem()
        : base()
    {
    }
    
    void Awake()
    {
        m_Btn = GetComponent<UIButton>();
        if (m_Btn != null)
        {
            EventDelegate.Set(m_Btn.onClick, OnSelectJob);
        }
        m_JobName = ObjectCommon.GetChildUILabel(gameObject, "l1");
    }

    public override void OnInitItem()
    {
        List<PBGuildChangeJob> item = Singleton<GuildManager>.GetInstance().m_CanAppointList;
        if (item == null || mIndex < 0 || mIndex >= item.Count)
        {
            return;
        }        
        PBGuildChangeJob bean = item[mIndex];
        if (bean == null)
        {
            return;
        }
        // Kept for the click handler; if init returns early it keeps its last value, which is 0
        // for a fresh item.
        m_Post = bean.change_job;
        PBEGuildMemberPost ePost = (PBEGuildMemberPost)bean.change_job;
        if( m_JobName != null )
        {
            // The enum member's name is used as the string key, so each post needs a static string
            // with exactly that name.
            m_JobName.text = StringManagerParser.instance().GetStaticStringVal(ePost.ToString());
        }
    }

    void OnDestroy()
    {
        m_Btn = null;
        m_JobName = null;
    }

    void OnSelectJob()
    {
        ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEGuildMemberAppointNewJob);
        if (evt != null)
        {
            evt.AddParameter((object)m_Post);
        }
    } 
}
