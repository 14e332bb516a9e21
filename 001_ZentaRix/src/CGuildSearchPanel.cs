/*
 * Shows a list of guilds from a guild search. On show, the panel starts listening for
 * GEGuildSearch and sends the search request. When that event arrives, PlushSearchList rebuilds
 * the list from GuildManager's search result. It also points GuildManager.m_TmpGuildList at that
 * same result, which is the list the rows read. Closing the panel stops the listening.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using ZentaRix;

/// <summary>
/// The guild window's search tab (guild_search_panel, opened by CGuildGeneralPanel's Tab2): asks
/// for the guilds of the player's city (the guild search's same_city) and lists the answer.
/// </summary>
class CGuildSearchPanel : GameUIPanelBase
{
    UIListView m_SearchList;
    /// <summary>
    /// True while GuildSearchEvent is registered, so that SetEventListen adds or removes it at most
    /// once.
    /// </summary>
    bool mEveListen;

    void Awake()
    {
        m_SearchList = ObjectCommon.GetChildComponent<UIListView>(gameObject, "Anchor/Window/listview/ListView");
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        // The listener is added just above, before the request goes out, so the event for the
        // answer already has a handler when it comes.
        T3MsgHandle.MsgGuild.SendGuildSearchRequest(0uL, true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_SearchList = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    private void SetEventListen(bool bListen)
    {
        // A call with the state already in force returns here, so the handler is never added twice
        // and never removed when it was not added.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildSearch, GuildSearchEvent);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildSearch, GuildSearchEvent);
        }
        mEveListen = bListen;
    }

    // The rows (GApplyItem) read GuildManager.m_TmpGuildList, pointed at the search's answer.
    private void PlushSearchList()
    {
        if (m_SearchList == null)
        {
            return;
        }
        // The list is cleared before the empty check, so an empty or null answer leaves no rows
        // from the last search.
        m_SearchList.Clear();
        // Only the reference is assigned, so both fields name the same list object.
        Singleton<GuildManager>.GetInstance().m_TmpGuildList = Singleton<GuildManager>.GetInstance().m_SearchGuildList;
        List<PBGuildSummary> list = Singleton<GuildManager>.GetInstance().m_SearchGuildList;
        if (list == null || list.Count == 0)
        {
            return;
        }
        m_SearchList.AddItem<GApplyItem>(list.Count, false);
        // Runs only after rows exist, so index 0 is a real row.
        m_SearchList.SetSelectByIndex(0);
    }

    public void GuildSearchEvent(ClientEvent eve)
    {
        PlushSearchList();
    }
}
