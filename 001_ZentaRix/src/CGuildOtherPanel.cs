/*
 * Shows the list of all guilds. On show it rebuilds the list view from GuildManager's full guild
 * list and registers for the all-guild-list event, which rebuilds the list again when it fires.
 * Each row is a GApplyItem created by count only, so every row reads its own data from that same
 * manager list. Closing unregisters the handler, and the back button rolls the window back.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using ZentaRix;

//发现工会的界面 
class CGuildOtherPanel : GameUIPanelBase
{
    //(简单工会列表)
    UIListView m_ApplyList;
    /// <summary>
    /// True while AllGuildListEvent is registered; SetEventListen checks it so a repeated show or
    /// close neither adds the handler twice nor removes one that was never added.
    /// </summary>
    bool mEveListen;
    //初始化
    public CGuildOtherPanel():base()
    {        
    }   

    //构造函数
    void Awake()
    {
        GameObject leftWindow = ObjectCommon.GetChild(gameObject,"Anchor/Window", false);
        if (leftWindow != null)
        {
            //得到列表
            m_ApplyList = ObjectCommon.GetChildComponent<UIListView>(leftWindow, "listview/ListView");
        }

        //得到按钮
        UIButton backBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Btn0");
        if (backBtn != null)
        {
            EventDelegate.Set(backBtn.onClick, OnClickCloseBtn);
        }
    }

    //打开界面
    public override void OnShow(object showParam = null)
    {
        //初始化工会列表
        PlushApplyList();
        SetEventListen(true);
    }

    //关闭界面 
    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_ApplyList = null;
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
            //获得最新工会列表
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEAllGuildList, AllGuildListEvent);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEAllGuildList, AllGuildListEvent);
            mEveListen = false;
        }
    }

	//刷新界面	
	private void PlushApplyList()
	{
        if (m_ApplyList == null)
        {
            return;
        }
        m_ApplyList.Clear();

        // Stores the full guild list in m_TmpGuildList as well, before the rows are built.
        Singleton<GuildManager>.GetInstance().m_TmpGuildList = Singleton<GuildManager>.GetInstance().m_AllGuildList;
        List<PBGuildSummary> item = Singleton<GuildManager>.GetInstance().m_AllGuildList;
        if (item == null || item.Count == 0)
        {
            return;
        }
        // Only the count is passed here. A null or empty list returns above, after the view was
        // already cleared, so row 0 is selected only when at least one row exists.
        m_ApplyList.AddItem<GApplyItem>(item.Count, false);
        //默认选中第一行
        m_ApplyList.SetSelectByIndex(0);
    }
	//关闭界面	
	private void OnClickCloseBtn()
	{
        GameUIManager.instance.CloseWindowToRollback("guild_other_panel");		
	}


    //返回网络事件 获取工会列表
    public void AllGuildListEvent(ClientEvent eve)
    {
        PlushApplyList();
    }
}
