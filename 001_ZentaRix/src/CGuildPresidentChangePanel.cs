/*
 * Lists guild members who hold a post other than normal, for a change of leader. On show, and on
 * either applicant event, it rebuilds a filtered list from GuildManager's member list and sorts it
 * with GuildMemberSorting. A coroutine then fills the list view one PresidentChangeItem per frame
 * and scrolls to the top at the end. Event handlers stay registered from show until close.
 */
using System.Collections;
using System.Collections.Generic;
using FenteDex;
using T3StringManager;
using UnityEngine;
using ZentaRix;

// 工会会长职位变动
class CGuildPresidentChangePanel : GameUIPanelBase
{
    //ITEM列表
    ExUIListViewTest m_MemberList;
    //事件绑定
    bool mEveListen;

    /// <summary>
    /// Filtered members in display order; replaced by the result of GuildMemberSorting on each
    /// rebuild.
    /// </summary>
    List<PBGuildMember> m_PBGuildMemberList = new List<PBGuildMember>();

    //构造函数
    public CGuildPresidentChangePanel()
        : base()
    { 
    }

    //构造函数
    void Awake()
    {
        //得到工会申请成员
        GameObject leftWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (leftWindow != null)
        {
            //得到列表0代表成员
            m_MemberList = ObjectCommon.GetChildExUIListViewTest(leftWindow, "List/sv/ExUIGrid/ExUIDragPanelContents/lv1");
        }
    }

    //打开界面
    public override void OnShow(object showParam = null)
    {
        //初始化工会列表
        PlushMemberApplyList();
        SetEventListen(true);
  
    }

    //关闭界面则清空
    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_MemberList = null;
    }


    //获取回滚信息
    public override void GetRollbackdata(ref object data)
    {
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            //申请反馈 
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildApplyConfirm, GuildApplyConfirm);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildApplicants, ObtainApplyEnent);
            
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildApplyConfirm, GuildApplyConfirm);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildApplicants, ObtainApplyEnent);
            mEveListen = false;
        }
    }

    //填充成员UI
    public void PlushMemberApplyList()
    {
        //清空一次容器
        if (Singleton<GuildManager>.GetInstance().m_MyGuildMemberList == null)
        {
            // With no member list, the old filtered list and the current view are left as they
            // are.
            return;
        }
        m_PBGuildMemberList.Clear();
        for (int i = 0; i < Singleton<GuildManager>.GetInstance().m_MyGuildMemberList.Count; ++i)
        {
            if (Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i] == null)
            {
                continue;
            }
            PBGuildMember bean = Singleton<GuildManager>.GetInstance().m_MyGuildMemberList[i];
            // Normal members are skipped, so only members with a post reach the list.
            if (bean.post == PBEGuildMemberPost.eGMP_Normal)
            {
                continue;
            }
            m_PBGuildMemberList.Add(bean);
        }
        //重排序
        m_PBGuildMemberList = Singleton<GuildManager>.GetInstance().GuildMemberSorting(m_PBGuildMemberList);
        // Stops a fill still running from an earlier rebuild, so an earlier run does not keep
        // adding rows; stopping by name matches the start by name below.
        StopCoroutine("UpdateMemberApplyList");
        if (m_MemberList == null)
        {
            return;
        }
        m_MemberList.Clear();
        StartCoroutine("UpdateMemberApplyList");
    }

    IEnumerator UpdateMemberApplyList()
    {
        if (m_MemberList == null)
        {
            yield break;
        }
        //清空list
        m_MemberList.Clear();
        int nUIItemCount = m_PBGuildMemberList.Count;
        for (int i = 0; i < nUIItemCount; ++i )
        {
            if (m_PBGuildMemberList[i] == null)
            {
                continue;
            }
            PresidentChangeItem item = m_MemberList.AddElmToList<PresidentChangeItem>();
            if (item == null)
            {
                continue;
            }
            item.SetMemberApplyItem(m_PBGuildMemberList[i]);
            // Waits one frame per added row, so 20 members take 20 frames to fill; null entries
            // and failed adds skip the wait.
            yield return null;
        }
        // Runs only after the last row is added, so the view scrolls up once the fill completes.
        m_MemberList.Move2Top();
    }

    //申请成员返回事件
    public void GuildApplyConfirm(ClientEvent eve)
    {
        PlushMemberApplyList();
    }

    //返回查看申请事件
    public void ObtainApplyEnent(ClientEvent eve)
    {
        PlushMemberApplyList();
    }
}
