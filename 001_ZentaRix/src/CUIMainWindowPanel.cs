/*
 * Container for the main interface. Awake collects five named child panels, and
 * InitGameUIPanelBase attaches to each the script class the UI manager maps its name to, registers
 * it and shows it. OnShow closes the three battle-mode windows and then reactivates and shows each
 * sub-panel, except that in certain scene play types the quest tracking panel is replaced by that
 * mode's battle window. OnShow then subscribes to main-interface and map-change events, and
 * OnRemove unsubscribes. A main-interface event hides the HUD and, outside the main city, applies
 * the same battle-window swap through InitCangQiongPK, while a map change removes from
 * m_MainWindows the panels the scene UI config lists. OnClose closes each sub-panel and
 * deactivates the roots still in the list.
 */
using UnityEngine;
using FenteDex;
using GameCommon;
using System.Collections.Generic;
using Common;

public class CUIMainWindowPanel : GameUIPanelBase
{
    /// <summary>
    /// Position in m_MainWindows up to which roots have been processed. It is not reset, so each
    /// InitGameUIPanelBase call only handles entries beyond it.
    /// </summary>
    private int m_CurInstantiateIndex = 0;

    /// <summary>
    /// Records whether the handlers are registered, so SetEventListen adds or removes them only
    /// when the state actually changes.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Roots looked up by name in Awake, in a fixed order. Entries are null when a child is
    /// missing, and OnChangeMapId removes entries, which takes those panels out of OnClose's
    /// deactivation and InitCangQiongPK's search.
    /// </summary>
    private List<GameObject> m_MainWindows = new List<GameObject>();
    /// <summary>
    /// Script components attached by InitGameUIPanelBase, at most one per root. OnShow and OnClose
    /// drive these rather than the roots.
    /// </summary>
    private List<GameUIPanelBase> m_WindowGameUIPanelBaseList = new List<GameUIPanelBase>();

    private EInterfaceType m_InterfaceType;

    //-------------------------------------------------------------------
    void Awake()
    {
        GameObject childObj = ObjectCommon.GetChild(gameObject, "rocker_panel");
        m_MainWindows.Add(childObj);

        childObj = ObjectCommon.GetChild(gameObject, "head_panel");
        m_MainWindows.Add(childObj);

        childObj = ObjectCommon.GetChild(gameObject, "radar_panel");
        m_MainWindows.Add(childObj);

        childObj = ObjectCommon.GetChild(gameObject, "menu_panel");
        m_MainWindows.Add(childObj);

        childObj = ObjectCommon.GetChild(gameObject, "quest_tracking_panel");
        m_MainWindows.Add(childObj);
    }

    //-------------------------------------------------------------------
    public override void OnShow(System.Object showParam = null)
    {
        if (Singleton<MiniClientControl>.GetInstance().bMiniClient)
        {
            Singleton<MiniClientControl>.GetInstance().ShowMiniMainUI(true);
        }

        if (null == m_WindowGameUIPanelBaseList)
        {
            return;
        }

        // The battle-mode windows are closed first so that the loop below reopens only the one
        // matching the current scene.
        GameUIManager.instance.CloseWindowToRollback("melee_battle_panel");
        GameUIManager.instance.CloseWindowToRollback("lingdi_fight_panel");
        GameUIManager.instance.CloseWindowToRollback("teambattle_dungeon_panel");

        // In guild battle, cross guild battle and CangQiongPK scenes the quest tracking panel is
        // swapped for "melee_battle_panel". The three SpanManor dungeons use "lingdi_fight_panel",
        // and the two SpanTeam dungeons use "teambattle_dungeon_panel". The continue skips
        // activating and showing the quest tracking panel itself.
        for (int i = 0; i < m_WindowGameUIPanelBaseList.Count;++i)
        {
            if (null == m_WindowGameUIPanelBaseList[i])
            {
                continue;
            }

            //此处需要针对战场UI做兼容
            if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_GuildBattle
                && m_WindowGameUIPanelBaseList[i].name.Equals("quest_tracking_panel"))
            {
                GameUIManager.instance.ShowWindow("melee_battle_panel");
                continue;
            }
            else if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_CrossGuildBattle
                && m_WindowGameUIPanelBaseList[i].name.Equals("quest_tracking_panel"))
            {
                GameUIManager.instance.ShowWindow("melee_battle_panel");
                continue;
            }
            else if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_CangQiongPK
                && m_WindowGameUIPanelBaseList[i].name.Equals("quest_tracking_panel"))
            {
                GameUIManager.instance.ShowWindow("melee_battle_panel");
                continue;
            }
            else if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanManorDefenseDungeon
                || Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanManorGuardDungeon
                || Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanManorArenaDungeon)
            {
                if (m_WindowGameUIPanelBaseList[i].name.Equals("quest_tracking_panel"))
                {
                    GameUIManager.instance.ShowWindow("lingdi_fight_panel");
                    continue;
                }
            }
            else if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanTeamDungeon
                || Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanTeamFinalDungeon)
            {
                if (m_WindowGameUIPanelBaseList[i].name.Equals("quest_tracking_panel"))
                {
                    GameUIManager.instance.ShowWindow("teambattle_dungeon_panel");
                    continue;
                }
            }
            else if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_WeddingDungeon)
            {
                // In a wedding dungeon a couple player also gets the invite window. The sub-panel
                // itself still falls through and is shown.
                if (Singleton<MarryManager>.GetInstance().CheckIsCouplePlayer())
                {
                   GameUIManager.instance.ShowWindow("marry_invite_panel", true, "0");
                } 
            }

            // Activation comes before OnShow because OnClose deactivated the roots.
            m_WindowGameUIPanelBaseList[i].gameObject.SetActive(true);
            m_WindowGameUIPanelBaseList[i].OnShow();

        }
        // Subscribes after the panels are shown. A repeated OnShow does not register twice because
        // SetEventListen returns when already listening.
        SetEventListen(true);
    }

    //-------------------------------------------------------------------
    public override void OnClose()
    {
        if (Singleton<MiniClientControl>.GetInstance().bMiniClient)
        {
            Singleton<MiniClientControl>.GetInstance().ShowMiniMainUI(false);
        }

        if (null != m_WindowGameUIPanelBaseList)
        {
            for (int i = 0; i < m_WindowGameUIPanelBaseList.Count; ++i)
            {
                if (null == m_WindowGameUIPanelBaseList[i])
                {
                    continue;
                }

                // Each sub-panel gets OnClose here. Its object is only deactivated by the loop
                // below when its root is still in m_MainWindows.
                m_WindowGameUIPanelBaseList[i].OnClose();
            }
        }

        if (null != m_MainWindows)
        {
            for (int i = 0; i < m_MainWindows.Count; ++i)
            {
                if (null == m_MainWindows[i])
                {
                    continue;
                }

                m_MainWindows[i].SetActive(false);
            }
        }
    }

    //-------------------------------------------------------------------
    public override void OnRemove()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        // The early return keeps add and remove balanced; for example, OnRemove without a prior
        // OnShow removes nothing.
        if (bListen == mEveListen)
            return;

        if (bListen == true)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEMainInterfaceChange, OnMainInterfaceChange);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEMapIdChange, OnChangeMapId);
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEMainInterfaceChange, OnMainInterfaceChange);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEMapIdChange, OnChangeMapId);
        }

        mEveListen = bListen;
    }

	/// <summary>
	/// 控制主界面的显示
	/// </summary>
	/// <param name="eve"></param>
    private void OnMainInterfaceChange(ClientEvent eve)
    {
        // Parameter 0 is the visibility flag and stays true if it cannot be read. Parameter 1 is
        // optional, and showName stays empty without it.
        if (eve == null || eve.GetParametersCout() < 1)
            return;
        bool isState = true;
        eve.GetParameterBool(ref isState, 0);
        string showName = string.Empty;
        if (eve.GetParametersCout() > 1)
            eve.GetParameterString(ref showName, 1);
        ShowAll(isState, showName);
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// 切换地图与主角色上线
    /// </summary>
    /// <param name="eve"></param>
    private void OnChangeMapId(ClientEvent eve)
    {
        // The config is looked up by the current map id as a string and falls back to the
        // "default" entry. If neither exists, it logs an error and changes nothing.
        List<Panel> panelList = SceneUiManager.GetInstance().getPanelInfo(GameClient.GetInstance().MapID.ToString());
        if (panelList == null)
        {
            panelList = SceneUiManager.GetInstance().getPanelInfo("default");
            if (panelList == null)
            {
                Debug.LogError("default key not find!!!");
                return;
            }
        }

        // For each node name listed, the first root with that name is removed from m_MainWindows.
        // For example, a config for map 1001 listing "radar_panel" drops that root for the rest of
        // this instance's life.
        for (int i = 0; i < panelList.Count; ++i)
        {
            if (panelList[i] == null || panelList[i].mNodeObjList == null)
                continue;

            for (int j = 0; j < panelList[i].mNodeObjList.Count; ++j)
            {
                if (panelList[i].mNodeObjList[j] == null || string.IsNullOrEmpty(panelList[i].mNodeObjList[j].mNodeObj))
                    continue;

                for (int k = 0; k < m_MainWindows.Count; ++k)
                {
                    if (null == m_MainWindows[k])
                    {
                        continue;
                    }

                    if (panelList[i].mNodeObjList[j].mNodeObj.Equals(m_MainWindows[k].name))
                    {
                        // The break stops the inner scan right after RemoveAt, so shifted indices
                        // are never read. A name listed twice removes a second root only if one
                        // with that name remains.
                        m_MainWindows.RemoveAt(k);
                        break;
                    }
                }
            }
        }
    }

    public void ShowAll(bool isState, string showName)
    {
        // Nothing changes while the game is in the login state.
        if (Singleton<GameStateManager>.GetInstance().GetCurrentStateType() == GameStateType.ELogin)
            return;

        // All HUD is hidden first, and when isState is true HideHud is also called with the
        // current map id.
        SceneUiManager.GetInstance().HideAllHud();
        if (isState)
        {
            SceneUiManager.GetInstance().HideHud(GameClient.GetInstance().MapID.ToString());
        }
        // The battle-window swap only applies outside the main city; there, only the HUD calls
        // above take effect.
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType != ZentaRix.PBEScenePlayType.eSPT_MainCity)
        {
            InitCangQiongPK(isState);
        }
    }

    public void InitCangQiongPK(bool isShow = true)
    {
        if (null == m_MainWindows)
        {
            return;
        }
        // Guild battle, CangQiongPK and cross guild battle deactivate the quest tracking root and
        // show or hide "melee_battle_panel". This check is separate from the if/else below, which
        // handles the SpanManor and SpanTeam types, and other scene types change nothing.
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_GuildBattle || 
            Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_CangQiongPK || 
            Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_CrossGuildBattle)
        {
            for (int i = 0; i < m_MainWindows.Count;++i)
            {
                if (null == m_MainWindows[i])
                {
                    continue;
                }

                if (m_MainWindows[i].name == "quest_tracking_panel")
                {
                    m_MainWindows[i].SetActive(false);
                    break;
                }
            }
            // isShow is passed through to ShowWindow; when called from OnMainInterfaceChange it is
            // the event's flag.
            GameUIManager.instance.ShowWindow("melee_battle_panel", isShow);
        }

        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanManorDefenseDungeon
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanManorGuardDungeon
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanManorArenaDungeon)
        {
            for (int i = 0; i < m_MainWindows.Count; ++i)
            {
                if (null == m_MainWindows[i])
                {
                    continue;
                }

                if (m_MainWindows[i].name == "quest_tracking_panel")
                {
                    m_MainWindows[i].SetActive(false);
                    break;
                }
            }
            GameUIManager.instance.ShowWindow("lingdi_fight_panel", isShow);
        }
        else if (Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanTeamDungeon
            || Singleton<CMapManager>.GetInstance().CurScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SpanTeamFinalDungeon)
        {
            for (int i = 0; i < m_MainWindows.Count; ++i)
            {
                if (null == m_MainWindows[i])
                {
                    continue;
                }

                if (m_MainWindows[i].name == "quest_tracking_panel")
                {
                    m_MainWindows[i].SetActive(false);
                    break;
                }
            }
            GameUIManager.instance.ShowWindow("teambattle_dungeon_panel", isShow);
        }
    }

    public override void InitGameUIPanelBase()
    {
        base.InitGameUIPanelBase();

        if (null == m_WindowGameUIPanelBaseList)
        {
            m_WindowGameUIPanelBaseList = new List<GameUIPanelBase>();
        }
        else
        {
            m_WindowGameUIPanelBaseList.Clear();
        }

        // Walks from the saved index onward. Null roots, names without a mapped script class and
        // names not found as a child are skipped, but the index still advances, so they are not
        // retried later.
        while (m_MainWindows.Count > m_CurInstantiateIndex)
        {
            if (null == m_MainWindows[m_CurInstantiateIndex])
            {
                ++m_CurInstantiateIndex;
                continue;
            }

            string str = m_MainWindows[m_CurInstantiateIndex].name;

            ++m_CurInstantiateIndex;

            string strClassName = GameUIManager.instance.GetPanelScripts(str);
            if (string.IsNullOrEmpty(strClassName))
            {
                continue;
            }

            GameObject objWind = ObjectCommon.GetChild(gameObject, str);
            if (null == objWind)
            {
                continue;
            }

            //处理除了CUIMainWindowPanel的控件支持四周响应问题
            UIAnchor[] UIAnchorArr = objWind.GetComponentsInChildren<UIAnchor>();
            foreach (UIAnchor ua in UIAnchorArr)
            {
                ua.transform.localPosition = new UnityEngine.Vector3(2000, 0, 0);
                ua.uiCamera = UICamera.mainCamera;
            }

            // The "as" cast yields null when the added component is not a GameUIPanelBase. That
            // null is still stored and registered, and OnShow and OnClose skip it.
            GameUIPanelBase windBase = objWind.AddComponent(strClassName) as GameUIPanelBase;
            m_WindowGameUIPanelBaseList.Add(windBase);

            GameUIManager.instance.AddUIWindow(str, windBase);

            if (null != windBase)
            {
                // Each new panel is shown right after it is registered with the UI manager.
                windBase.OnShow();
            }
        }
    }
}
