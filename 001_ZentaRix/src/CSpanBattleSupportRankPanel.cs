/*
 * Shows the ranked list of camps that received support and the player's own rank. OnShow registers
 * FreshUI for bet-info events and refreshes; OnClose unregisters it. FreshUI only sets the number
 * of rows, and each SupportRankItem reads its own row from the same rank list.
 */
using ZentaRix;
using UnityEngine;
using FenteDex;
using Common;
using T3StringManager;

public class CSpanBattleSupportRankPanel : GameUIPanelBase 
{
    public UIListView m_RankList = null;
    public UILabel m_MyRank = null;
    public ExUIButton m_ExitBtn = null;

    /// <summary>
    /// Whether FreshUI is registered for bet-info events, so SetEventListen adds or removes it only
    /// once.
    /// </summary>
    private bool mEveListen = false;
    
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (null != m_ExitBtn)
        {
            m_ExitBtn.OnButtonClick = OnExitClick;
        }
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FreshUI(null);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_RankList = null;
        m_MyRank = null;
    }
    
    public void FreshUI(ClientEvent evt)
    {
        System.Collections.Generic.List<PBSpanbtlBetData> rankDataList = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetBetRankList();

        // If the list or either widget is missing, nothing changes and the old rows stay.
        if (null == rankDataList || null == m_RankList || null == m_MyRank)
        {
            return;
        }

        // Clearing first keeps the row count equal to the list, e.g. 5 entries give exactly 5
        // rows.
        m_RankList.Clear();
        m_RankList.AddItem<SupportRankItem>(rankDataList.Count, false);

        PBSpanbtlBetData myData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetMyBetData();

        if (null == myData)
        {
            m_MyRank.text = StringManagerParser.instance().GetStaticStringVal("SpanBattle_Not_Support");
        }
        else
        {
            // The rank number is appended straight to the MyRank text.
            m_MyRank.text = StringManagerParser.instance().GetStaticStringVal("MyRank") + myData.rank;
        }
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.emEvent_CrossGroup_BetInfo, FreshUI);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.emEvent_CrossGroup_BetInfo, FreshUI);
            mEveListen = false;
        }
    }

    void OnExitClick()
    {
        // Closes only when the panel is visible.
        if (GameUIManager.instance.IsPanelVisible("spanbattlesupportrank_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("spanbattlesupportrank_panel");
        }
    }
}
