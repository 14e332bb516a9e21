/*
 * Shows the help panel, which holds a list of help groups, the entries of the selected group, and
 * the player's battle score beside a recommended score with a rating icon. Selection state lives
 * in the HelperManager singleton: OnShow writes the group to open, and the list views read
 * m_CurSelHelpGroupIndex and m_CurSelHelpIndex back from it. While the panel is shown it listens
 * for GERefreshHelpList and rebuilds the entry list on each event; OnClose stops listening. Groups
 * of type 11 are sorted and shown in a separate list from all other groups.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using Common;




public class CGuidanceNotePanel : GameUIPanelBase 
{
    public UIButton m_CloseBtn = null;
	public UIButton m_GmBtn = null;
    public UIListView m_HelpGroupList = null;
    public UIListView m_HelpList = null;
    public UIListView m_StrengthenHelpList = null;
    public UILabel m_InfoLabel = null;
    public GameObject m_NoGuidanceNote = null;
    public UILabel m_MyBattleScore = null;
    public UILabel m_RecommendScore = null;
    public UISprite m_ValutionSprite = null;
    /// <summary>
    /// Created with the panel and bound to m_ValutionSprite in OnReflectionInit; OnRemove clears it
    /// and sets it to null, after which the score refresh skips the icon.
    /// </summary>
    UIIconBaseEx m_ValutionIcon = new UIIconBaseEx();

    /// <summary>
    /// Tracks whether PlushHelpListView is registered, so repeated calls to SetEventListen add or
    /// remove the handler only once.
    /// </summary>
    bool mEveListen = false;

    public override void OnReflectionInit()
    {
        base.OnStart();

        if (null != m_CloseBtn)
        {
            EventDelegate.Set(m_CloseBtn.onClick, OnClickCloseBtn);
        }
		
		if (null != m_GmBtn)
		{
			EventDelegate.Set(m_GmBtn.onClick, OnClickGmBtn);
		}

        if (null != m_NoGuidanceNote)
        {
            // The empty-state hint starts hidden; PlushHelpListView shows it when the selected
            // group has no entries.
            m_NoGuidanceNote.gameObject.SetActive(false);
        }

        if (m_ValutionSprite != null && m_ValutionIcon != null)
        {
            m_ValutionIcon.SetSprite(m_ValutionSprite);
        }
    }

    public override void OnShow(object showParam = null)
    {
        // A numeric first string selects that group and resets the entry index to 0; a non-numeric
        // one leaves the previous selection. Without parameters, group 11 opens at entry 0.
        List<string> paramList = showParam as List<string>;
        if (paramList != null && paramList.Count > 0)
        {
            int curSelGroupIndex = 0;
            int curSelIndex = 0;
            if (int.TryParse(paramList[0], out curSelGroupIndex))
            {
                Singleton<HelperManager>.GetInstance().SetCurSelHelpInfo(curSelGroupIndex, curSelIndex);
            }
            
        }
        else
        {
            Singleton<HelperManager>.GetInstance().SetCurSelHelpInfo(11, 0);
        }
        
        PlushHelpGroupListView();
        // Called directly with a null event for the first fill; later fills come from
        // GERefreshHelpList.
        PlushHelpListView(null);
        PlushBattleScore();
        SetEventListen(true);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_HelpGroupList = null;
        m_HelpList = null;
        m_StrengthenHelpList = null;
        m_CloseBtn = null;
        m_InfoLabel = null;
        m_NoGuidanceNote = null;
        m_MyBattleScore = null;
        m_RecommendScore = null;
        m_ValutionSprite = null;
        if (m_ValutionIcon != null)
        {
            m_ValutionIcon.Clear();
            m_ValutionIcon = null;
        }
    }

    public override void GetRollbackdata(ref object data)
    {

    }

    void SetEventListen(bool bListen)
    {
        // Prevents a double registration and the removal of a handler that was never added.
        if (bListen == mEveListen)
        {
            return;
        }
        
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(
                GameEventID.GERefreshHelpList, PlushHelpListView);

            mEveListen = true;		
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshHelpList,
                                                                              PlushHelpListView);
            mEveListen = false;
        }
        
    }

    void PlushHelpGroupListView()
    {
        if (null == m_HelpGroupList)
        {
            return;
        }
        m_HelpGroupList.Clear();
        List<CHelpGroupCfg> helpGroupList = Singleton<HelperManager>.GetInstance().GetHelpGroupCfgList();
        if (null == helpGroupList || helpGroupList.Count == 0)
        {
            return;
        }

        // The list is sized to the group count, then scrolled to and selected at the group index
        // HelperManager holds.
        m_HelpGroupList.AddItem<HelpGroupItem>(helpGroupList.Count, false);
        m_HelpGroupList.MoveTo(Singleton<HelperManager>.GetInstance().m_CurSelHelpGroupIndex, true);
        m_HelpGroupList.SetSelectByIndex(Singleton<HelperManager>.GetInstance().m_CurSelHelpGroupIndex);

    }

    /// <summary>
    /// Takes a ClientEvent so it can serve as the GERefreshHelpList handler; the event is not read,
    /// which is why null can be passed.
    /// </summary>
    void PlushHelpListView(ClientEvent eve)
    {
        if (null == m_HelpList || null == m_StrengthenHelpList)
        {
            return;
        }

        // Both lists are cleared before one is chosen, so switching between group types leaves no
        // old items in the list that gets hidden.
        m_HelpList.Clear();
        m_StrengthenHelpList.Clear();

        CHelpGroupCfg curHelpGroup = Singleton<HelperManager>.GetInstance().GetCurHelpGroup();
        // Empty or missing group: show the hint with its text, leave both lists empty, and stop.
        if (null == curHelpGroup || null == curHelpGroup.m_HelpInfoList || curHelpGroup.m_HelpInfoList.Count == 0)
        {
            if (null != m_NoGuidanceNote)
            {
                m_NoGuidanceNote.gameObject.SetActive(true);
                if (null != m_InfoLabel)
                {
                    m_InfoLabel.text = StringManagerParser.instance().GetStaticStringVal("NoGuidanceNote");
                }
            }
            
            return;
        }
        else
        {
            if (null != m_NoGuidanceNote)
            {
                m_NoGuidanceNote.gameObject.SetActive(false);
            }
        }
        // Type 11 groups are sorted in HelperManager before the item count, scroll position and
        // selection are applied, and they use the strengthen list instead of the plain one.
        if (curHelpGroup.m_Type == 11)
        {
            Singleton<HelperManager>.GetInstance().SortCurHelpGroup();
            NGUITools.SetActiveSelf(m_HelpList.gameObject, false);
            NGUITools.SetActiveSelf(m_StrengthenHelpList.gameObject, true);
            m_StrengthenHelpList.AddItem<StrengthenHelpItem>(curHelpGroup.m_HelpInfoList.Count, false);
            m_StrengthenHelpList.MoveTo(Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex, true);
            m_StrengthenHelpList.SetSelectByIndex(Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex);
            
        }
        else
        {
            NGUITools.SetActiveSelf(m_HelpList.gameObject, true);
            NGUITools.SetActiveSelf(m_StrengthenHelpList.gameObject, false);
            m_HelpList.AddItem<HelpItem>(curHelpGroup.m_HelpInfoList.Count, false);
            m_HelpList.MoveTo(Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex, true);
            m_HelpList.SetSelectByIndex(Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex);
        }
        

    }

    /// <summary>
    /// Score text and rating icon are skipped without a player entity; the recommended score is
    /// shown in any case.
    /// </summary>
    void PlushBattleScore()
    {
        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null != userEntity && null != m_MyBattleScore)
        {
            m_MyBattleScore.text = userEntity.GetBattleScore().ToString();
        }

        int recommendBattle = Singleton<HelperManager>.GetInstance().GetRecommendScoreBattle();
        if (null != m_RecommendScore)
        {
            m_RecommendScore.text = recommendBattle.ToString();
        }
        if (m_ValutionIcon != null && null != userEntity)
        {
            string iconRes = string.Empty;
            string atlasRes = string.Empty;
            // HelperManager picks icon and atlas names from the player's score compared with the
            // recommended score and returns them by ref.
            Singleton<HelperManager>.GetInstance().GetValutionIcon(userEntity.GetBattleScore(), recommendBattle, ref iconRes, ref atlasRes);
            m_ValutionIcon.SetIcon(iconRes, atlasRes); 
        }
    }

    void OnClickCloseBtn()
    {
        if (null != GameUIManager.instance)
        {
            GameUIManager.instance.CloseWindowToRollback("guidance_note_panel");
        }
    }
	
	void OnClickGmBtn()
	{
		Singleton<T3GMManager>.GetInstance().ShowGmPanel();
	}
}
