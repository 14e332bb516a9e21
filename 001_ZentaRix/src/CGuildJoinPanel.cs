/*
 * Lists guilds the player can apply to and drives apply, cancel, quick-join and search-by-id
 * requests. PlushApplyList or PlushSearchList points GuildManager.m_TmpGuildList at the full or
 * searched list, and each GApplyItem row reads its entry from that shared list by index. Selecting
 * a row raises GEGApplyItemChanged carrying that guild's summary. OnClickApplyItem handles it by
 * storing the summary in m_Info and the id in m_OperateApplyGuildID, then relabels the join button
 * and fills the detail labels. Reply events either rebuild the whole list or refresh the one row
 * whose id matches. Handlers are registered in OnShow and removed in OnClose.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3StringManager;

/// <summary>
/// 公会加入(面板界面)
/// </summary>
class CGuildJoinPanel : GameUIPanelBase
{
    /// <summary>
    /// Its rows are GApplyItem instances, created one per entry of GuildManager.m_TmpGuildList and
    /// in the same order, so a row index equals a list index.
    /// </summary>
    UIListView m_ApplyList = null;              //申请列表
    UIButton m_JionBtn = null;                  //申请加入
    UILabel m_JionValue = null;                 //加入按钮内容
    UILabel m_Score = null;                     //综合评分限制按钮
    /// <summary>
    /// Summary of the currently selected guild, set only by OnClickApplyItem; while it is null the
    /// join button does nothing.
    /// </summary>
    PBGuildSummary m_Info = null;
    GameObject m_Tips = null;
    /// <summary>
    /// True while the event handlers are registered; SetEventListen compares against it so repeated
    /// show or close calls never add or remove a handler twice.
    /// </summary>
    bool mEveListen = false;
    UIButton mOneKeyApply;                       //一键申请
    UIButton mLinkMonster;                       //联盟加入
    UILabel mDesLabel;
    GameObject mNull;                            //项目文字说明
    UIInput m_SearchInput;                       //公会搜索输入框
    UIButton m_SearchButton;                     //公会搜索按钮
    /// <summary>
    /// Every node lookup is null-checked, so a missing node only leaves its field null, and later
    /// code checks each field before use. The score and description labels start empty until a row
    /// selection fills them.
    /// </summary>
    void Awake()
    {
        GameObject WindowObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (WindowObj != null)
        {
            m_ApplyList = ObjectCommon.GetChildComponent<UIListView>(WindowObj, "listview/ListView");
            m_Score = ObjectCommon.GetChildUILabel(WindowObj, "Label5");
            if (m_Score != null)
            {
                m_Score.text = string.Empty;
            }

            mDesLabel = ObjectCommon.GetChildUILabel(WindowObj, "Label4");
            if(mDesLabel != null)
            {
                mDesLabel.text = string.Empty;
            }

            m_JionBtn = ObjectCommon.GetChildUIButton(WindowObj, "Btn2");
            if (m_JionBtn != null)
            {
                m_JionValue = ObjectCommon.GetChildUILabel(m_JionBtn.gameObject, "Label");
                // EventDelegate.Set replaces any existing click handlers rather than adding to
                // them, so running this again cannot stack duplicates.
                EventDelegate.Set(m_JionBtn.onClick, OnClickJionBtn);
            }

            mOneKeyApply = ObjectCommon.GetChildUIButton(WindowObj, "Btn3");
            if (null != mOneKeyApply)
            {
                EventDelegate.Set(mOneKeyApply.onClick, OnClickOneKeyApply);
            }

            mLinkMonster = ObjectCommon.GetChildUIButton(WindowObj, "Btn4");
            if (null != mLinkMonster)
            {
                mLinkMonster.gameObject.SetActive(false);
                EventDelegate.Set(mLinkMonster.onClick, this.OnClickLinkMonster);
            }
            // Both empty-list hints start hidden; PlushApplyList shows them when the full guild
            // list is null or empty and hides them otherwise.
            mNull = ObjectCommon.GetChild(WindowObj, "Label6", false);
            if (mNull != null)
            {
                mNull.SetActive(false);
            }
            m_Tips = ObjectCommon.GetChild(WindowObj, "none", false);
            if (m_Tips != null)
            {
                m_Tips.SetActive(false);
            }

            //公会搜索输入节点
            m_SearchInput = ObjectCommon.GetChildUIInput(WindowObj, "search/Input");
            //公会搜索按钮节点
            m_SearchButton = ObjectCommon.GetChildUIButton(WindowObj, "search/Btn1");
            if(m_SearchButton != null)
            {
                EventDelegate.Set(m_SearchButton.onClick, this.OnClickSearchBtn);
            }
        }    
    }

    public override void OnShow(object showParam = null)
    {
        // The list is rebuilt from the cached full guild list before the handlers are registered;
        // later list events rebuild it again.
        PlushApplyList();
        SetEventListen(true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }
    
    public override void OnRemove()
    {
        m_ApplyList = null;
        m_JionBtn = null;
        m_JionValue = null;
        m_Score = null;
        m_Info = null;
        mOneKeyApply = null;
        mLinkMonster = null;
        mDesLabel = null;
        mNull = null;
        m_SearchInput = null;
        m_SearchButton = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    #region 事件消息注册
    /// <summary>
    /// The early return keeps additions and removals paired. Apply and cancel replies share
    /// UpdateGuildItem because both only change one guild's applied state.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildSearch, GuildSearch);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEAllGuildList, AllGuildListEvent);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildApplyJoin, UpdateGuildItem);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildCancelApply, UpdateGuildItem);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildQuickJoinFail, GuildQuickJoinFail);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildQuickJoinSuccess, GuildQuickJoinSuccess);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGApplyItemChanged, OnClickApplyItem);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildSearch, GuildSearch);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEAllGuildList, AllGuildListEvent);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildApplyJoin, UpdateGuildItem);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildCancelApply, UpdateGuildItem);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildQuickJoinFail, GuildQuickJoinFail);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildQuickJoinSuccess, GuildQuickJoinSuccess);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGApplyItemChanged, OnClickApplyItem);
            mEveListen = false;
        }
    }
    #endregion

    /// <summary>
    /// Unlike PlushApplyList, this never toggles the empty-list hints, so an empty search result
    /// leaves the rows cleared and the hints as they were.
    /// </summary>
    public void PlushSearchList()
    {
        if (m_ApplyList == null)
        {
            return;
        }

        m_ApplyList.Clear();
        // The manager's search list is assigned by reference, not copied, so the rows read the
        // same list object that the manager holds.
        GuildManager.GetInstance().m_TmpGuildList = GuildManager.GetInstance().m_SearchGuildList;
        List<PBGuildSummary> Sum = GuildManager.GetInstance().m_TmpGuildList;
        if (Sum == null || Sum.Count == 0)
        {
            return;
        }

        // One row is created per entry, null entries included; GApplyItem skips a null entry.
        // Selecting index 0 marks the first row, and a row whose index matches the selection calls
        // OnClickTab when it initialises, which fills the detail labels.
        m_ApplyList.AddItem<GApplyItem>(Sum.Count, false);
        m_ApplyList.SetSelectByIndex(0);
    }

    /// <summary>
    /// Rebuilds the rows from the full guild list. When that list is null or empty it clears the
    /// rows, shows both hints and stops before adding any item.
    /// </summary>
    void PlushApplyList()
    {
        if (m_ApplyList == null)
        {
            return;
        }

        m_ApplyList.Clear();
        GuildManager.GetInstance().m_TmpGuildList = GuildManager.GetInstance().m_AllGuildList;
        List<PBGuildSummary> Sum = GuildManager.GetInstance().m_TmpGuildList;
        if (Sum == null || Sum.Count == 0)
        {
            if (mNull != null)
            {
                mNull.SetActive(true);
            }
            if (m_Tips != null)
            {
                m_Tips.SetActive(true);
            }
            return;
        }
        if (mNull != null)
        { 
            mNull.SetActive(false);
        }
        if (m_Tips != null)
        {
            m_Tips.SetActive(false);
        }

        m_ApplyList.AddItem<GApplyItem>(Sum.Count, false);
        m_ApplyList.SetSelectByIndex(0);
    }

    /// <summary>
    /// The button toggles. If CheckGuildApplyState reports an application already made, it sends a
    /// cancel for m_Info's guild; otherwise it sends an apply. The reply arrives as
    /// GEGuildApplyJoin or GEGuildCancelApply and is handled by UpdateGuildItem.
    /// </summary>
    void OnClickJionBtn()
    {
        if (m_Info == null)
        {
            return;
        }
        bool flag = GuildManager.GetInstance().CheckGuildApplyState(m_Info);
        if (flag)
        {
            MsgGuild.SendGuildCancelApplyRequest(m_Info.guild_id);
        }
        else
        {
            MsgGuild.SendGuildApplyJoinRequest(m_Info.guild_id);
        }
    }

    void OnClickOneKeyApply()
    {
        // No guild id is sent. Success and failure replies both rebuild the full list.
        MsgGuild.SendGuildQuickJoinRequest();
    }

    void OnClickLinkMonster()
    {
    }

    /// <summary>
    /// The input must parse as an unsigned 64-bit guild id. For example, "1024" sends 1024, while
    /// "abc", an empty field or a negative number only logs and sends nothing. Results come back as
    /// GEGuildSearch, which calls PlushSearchList.
    /// </summary>
    void OnClickSearchBtn()
    {
        if (m_SearchInput == null)
        {
            return;
        }
        ulong result = 0;
        if (!ulong.TryParse(m_SearchInput.value, out result))
        {
            Common.DebugLog.Log(m_SearchInput.value + "convert to ulong faild! ");
            return;
        }
        MsgGuild.SendGuildSearchRequest(result, false);    
    }

    /// <summary>
    /// Parameter 0 is the summary that GApplyItem.OnClickTab attaches. Storing its id in
    /// m_OperateApplyGuildID lets UpdateGuildItem find this row again once an apply or cancel reply
    /// arrives.
    /// </summary>
    void OnClickApplyItem(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        PBGuildSummary detail = null;
        eve.GetParameter(ref detail,0);
        if (detail == null)
        {
            return;
        }
        
        GuildManager.GetInstance().m_OperateApplyGuildID = detail.guild_id;
        m_Info = detail;
        bool flag = GuildManager.GetInstance().CheckGuildApplyState(detail);
        // The label names the action that OnClickJionBtn will take for this guild: a cancel when
        // an application exists, an apply otherwise.
        if (flag)
        {
            if (m_JionValue != null)
            {
                m_JionValue.text = StringManagerParser.instance().GetStaticStringVal("CancelApply");
            }     
        }
        else
        {
            if (m_JionValue != null)
            {
                m_JionValue.text = StringManagerParser.instance().GetStaticStringVal("GuildApply");
            }
        }

        if(m_Score != null)
        {
            // The localized prefix and the number are joined as plain text; a limit of 5000 shows
            // the prefix followed directly by 5000.
            m_Score.text = StringManagerParser.instance().GetStaticStringVal("GuildLimitScore") + detail.limit_combat_power;
        }

        if (mDesLabel != null)
        {
            mDesLabel.text = StringManagerParser.instance().GetStaticStringVal("GuildManifesto") + detail.manifesto;
        }
    }

    public void GuildSearch(ClientEvent eve)
    {
        PlushSearchList();
    }

    public void AllGuildListEvent(ClientEvent eve)
    {
        PlushApplyList();
    }

    public void GuildQuickJoinFail(ClientEvent eve)
    {
        PlushApplyList();
    }

    public void GuildQuickJoinSuccess(ClientEvent eve)
    {
        PlushApplyList();
    }

    public void UpdateGuildItem(ClientEvent eve)
    {
        UpdateGuildItem();
    }

    /// <summary>
    /// Searches m_TmpGuildList for m_OperateApplyGuildID and redraws only that row, so the list
    /// keeps its scroll position and selection. It stops at the first match, and when no id
    /// matches, no row changes.
    /// </summary>
    void UpdateGuildItem()
    {
        List<PBGuildSummary> Sum = GuildManager.GetInstance().m_TmpGuildList;
        if (Sum == null)
        {
            return;
        }

        for (int i = 0; i < Sum.Count; i++)
        {
            if (Sum[i] == null)
            {
                continue;
            }

            if (Sum[i].guild_id == GuildManager.GetInstance().m_OperateApplyGuildID)
            {
                m_ApplyList.ChangeItem(i);
                break;
            }
        }
    }
}
