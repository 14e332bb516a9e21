/*
 * Runs the daily activity window: category tabs, a scrolling list of the selected tab's
 * activities, a wild boss page, a festival page and a liveness bar with reward markers. OnShow
 * asks the ActivityManager singleton to refresh and subscribes to client events. It then reads the
 * optional List<string> parameter to pick a tab and an initial item, and builds tabs, reward
 * markers and red points, which may open a popup for that item. Most state lives in
 * ActivityManager, and the panel writes the current tab, initial item index and festival index
 * back into it. While the panel is shown, client events redraw its parts, and OnClose unsubscribes
 * them.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;
using System;
using Common;
using ResData;
using FenteDex;
using T3Sheets;
using T3StringManager;


class CDailyActivityPanel : GameUIPanelBase
{
    private const int BoxMax = 4 ;

    UIListView mListViewActivities = null;
    UISlider m_ActiveSlider = null;
    LivenessItemReward[] mRewardItemList = null;
    GameObject m_LivenessRewardGo = null;
    GameObject m_LivenessRewardChildGo = null;
    UILabel m_CurActiveLabel = null;
    UIRichLabel m_RefreshTimeLabel = null;
    GameObject m_TabParentGo = null;
    GameObject m_TabChildGo = null;
    /// <summary>
    /// Tab widgets in tab-config order; entry ii is the tab for m_TabConfList[ii], and
    /// m_RedPointGos is filled alongside it so both lists share indices.
    /// </summary>
    List<ExUITab> m_Tabs = new List<ExUITab>();
    /// <summary>
    /// Static, so one dictionary is shared by every instance and readable from other classes;
    /// ShowDailyActivity refills it for the current tab from the manager's match table.
    /// </summary>
    public static Dictionary<int, uint> m_MatchingDungeonList = new Dictionary<int, uint>();
    List<GameObject> m_RedPointGos = new List<GameObject>();
    GameObject m_WildBossPage = null;
    GameObject m_NoActListGo = null;
    GameObject m_Touch = null;
    /// <summary>
    /// Reused buffer for the "current/max" liveness text; its Length is reset to zero before each
    /// use.
    /// </summary>
    private System.Text.StringBuilderEx str = new System.Text.StringBuilderEx(32);
    UISprite m_ListBg = null;

    GameObject m_FestGo = null;
    UIListView m_FestListView;
    UILabel m_FestTitle;
    ExUIRichLabel m_FestContent;
    GameObject m_FestNoneGo;
    GameObject m_FestRightGo;
    GameObject m_Line;

    void Awake()
    {
        // Every later lookup is relative to this window node, except the close button and tab
        // root, which hang off the panel root.
        GameObject goActivity = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        GameObject childItemList = ObjectCommon.GetChild(goActivity, "list/ListView", false);
        m_ListBg = ObjectCommon.GetChildUISprite(goActivity, "list/ss_bg");
        m_Touch = ObjectCommon.GetChild(goActivity, "list/Touch", false);

        if (childItemList != null)
        {
            mListViewActivities = childItemList.GetComponent<UIListView>();
        }

        m_WildBossPage = ObjectCommon.GetChild(goActivity, "list/yewai", false);
        if (m_WildBossPage != null)
        {
            // Ensures the wild boss page carries its own panel script, adding one only when the
            // prefab lacks it, so a second component is never attached.
            CWildBossPanel wildBossPanel = m_WildBossPage.GetComponent<CWildBossPanel>();
            if (wildBossPanel == null)
            {
                m_WildBossPage.AddComponent<CWildBossPanel>();
            }
        }

        m_ActiveSlider = ObjectCommon.GetChildComponent<UISlider>(goActivity, "liveness/bar");
        // The l2 label is blanked once here and not written again in this class.
        UILabel ll2 = ObjectCommon.GetChildUILabel(goActivity, "l2");
        if (ll2 != null)
            ll2.text = string.Empty;
        if (m_ActiveSlider != null)
        {
            UISprite barBg = ObjectCommon.GetChildUISprite(m_ActiveSlider.gameObject, "Background");
            UISprite barFg = ObjectCommon.GetChildUISprite(m_ActiveSlider.gameObject, "Foreground");
            // The foreground width and the slider's local x give the length and origin that
            // CacularLinePos uses to place reward markers along the bar.
            if (barFg != null)
            {
                m_LivenessBarForLength = barFg.width;
            }
            m_LivenessBarForLeft = m_ActiveSlider.gameObject.transform.localPosition.x;
        }
        m_RefreshTimeLabel = ObjectCommon.GetChildUIRichLabel(goActivity, "rl1");
        m_CurActiveLabel = ObjectCommon.GetChildUILabel(goActivity, "l_nunmber");
        m_LivenessRewardGo = ObjectCommon.GetChild(goActivity, "liveness", false);
        if (m_LivenessRewardGo != null)
        {
            m_LivenessRewardChildGo = ObjectCommon.GetChild(m_LivenessRewardGo, "btn1", false);
            // btn1 is only a template for reward markers, so it is hidden; CreateLiveNessAward
            // clones it and activates each clone.
            NGUITools.SetActive(m_LivenessRewardChildGo, false);
        }

        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (closeBtn != null)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }

        m_TabParentGo = ObjectCommon.GetChild(gameObject, "rAnchor", false);
        if (m_TabParentGo != null)
        {
            m_TabChildGo = ObjectCommon.GetChild(m_TabParentGo, "Tab0", false);
            if (m_TabChildGo != null)
            {
                // Tab0 is likewise a hidden template; its position is kept as the anchor from
                // which FlushTabInfo stacks cloned tabs downward.
                m_TabChildGo.gameObject.SetActive(false);
                m_TabParentPos = m_TabChildGo.transform.localPosition;
            }
        }

        m_NoActListGo = ObjectCommon.GetChild(goActivity, "list/none", false);
        if(m_NoActListGo != null)
            m_NoActListGo.SetActive(false);

        UIButton calcudarButton = ObjectCommon.GetChildUIButton(goActivity, "calcudar");
        if (calcudarButton != null)
        {
            EventDelegate.Set(calcudarButton.onClick, OnClickCalendarBtn);
        }

        m_FestGo = ObjectCommon.GetChild(goActivity, "jieri", false);
        if (m_FestGo != null)
        {
            m_FestListView = ObjectCommon.GetChildUIListView(m_FestGo, "left/listview1/ListView");
            m_FestTitle = ObjectCommon.GetChildUILabel(m_FestGo, "right/Label");
            m_FestContent = ObjectCommon.GetChildExUIRichLabel(m_FestGo, "right/rl_desc");
            m_FestNoneGo = ObjectCommon.GetChild(m_FestGo, "none", false);
            // The "nothing to show" node starts hidden and is toggled by OnFestActivityChange once
            // festival data is known.
            if (m_FestNoneGo != null)
                m_FestNoneGo.SetActive(false);
            m_FestRightGo = ObjectCommon.GetChild(m_FestGo, "right", false);
        }

        m_Line = ObjectCommon.GetChild(goActivity, "list/xian", false);
    }


    /// <summary>
    /// Pixel width of the bar foreground, read in Awake; zero if the foreground sprite is missing,
    /// which puts every marker at the bar's left edge.
    /// </summary>
    private float m_LivenessBarForLength = 0;
    private float m_LivenessBarForLeft = 0;
    /// <summary>
    /// Tracks whether the handlers are registered, so SetEventListen can be called repeatedly
    /// without adding or removing them twice.
    /// </summary>
    private bool mEveListen = false;
    public override void OnShow(System.Object showParam = null)
    {
        // Runs first so that the tab config, refresh time and match tables read below reflect
        // fresh data.
        Singleton<ActivityManager>.GetInstance().RefreshActivityInfo();

        SetEventListen(true);
        Singleton<ActivityManager>.GetInstance().m_IsActivityPanelShow = true;
        // Parsing must happen before FlushTabInfo and ShowRedPoint, because it sets m_CurTabType
        // and m_InitItemIndex, which pick the pressed tab and the popup to open.
        GetTabIndexFromParam(showParam);
        Singleton<ActivityManager>.GetInstance().m_OpenOtherUI = false;
        // Copied to the manager here and read back by GetRollbackdata, so returning to this window
        // restores the same item.
        Singleton<ActivityManager>.GetInstance().m_InitActivityItemIndex = m_InitItemIndex;
        if (m_RefreshTimeLabel != null)
        {
            m_RefreshTimeLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("activeFreshTime"), Singleton<ActivityManager>.GetInstance().m_ActivityRefreshTime);
        }

        FlushTabInfo();

        Singleton<ActivityManager>.GetInstance().SendLivenessAwardInfo();
        // Placed after the award request so markers are built from the manager's reward list; it
        // also refreshes the bar text and fill.
        CreateLiveNessAward();
        // Passing true lets ShowActivityPage open the popup for m_InitItemIndex when a starting
        // item was given.
        ShowRedPoint(m_CurTabType,true);
        Singleton<ActivityManager>.GetInstance().SetWildBossRedPoint();
    }

    public override void OnClose()
    {
        if (mListViewActivities != null)
        {
            mListViewActivities.Clear();
        }
        // Resetting to -1, which means "no starting item", stops the next OnShow from reopening
        // the last popup unless its parameter names one again.
        m_InitItemIndex = -1;
        Singleton<ActivityManager>.GetInstance().m_FestActivityIndex = 0;
        SetEventListen(false);
    }
    /// <summary>
    /// 界面回退
    /// </summary>
    /// <param name="data">Data.</param>
    public override void GetRollbackdata(ref object data)
    {
        // Builds the same four-slot string list that GetTabIndexFromParam parses: tab type first,
        // then either map id, boss name and event type for the wild boss tab, or item index,
        // dungeon sheet id and a fourth value for the other tabs.
        List<string> tmpList = new List<string>();
        tmpList.Add(m_CurTabType.ToString());
        if (m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS))
        {
            int curMapId = Singleton<ActivityManager>.GetInstance().GetMapIdByMapIndex(Singleton<ActivityManager>.GetInstance().m_SelectedMap);
            string curBossId = Singleton<ActivityManager>.GetInstance().m_SelectedBoss.ToString();
            tmpList.Add(curMapId.ToString());
            tmpList.Add(curBossId);
            // The trailing "1" fills the event-type slot, so restoring a wild boss tab reposts the
            // award-way event with type 1.
            tmpList.Add("1");
        }
        else
        {
            tmpList.Add(Singleton<ActivityManager>.GetInstance().m_InitActivityItemIndex.ToString());
            // A "0" dungeon sheet id means the restored panel sets
            // ActivityManager.m_OpenDungeonSheetId to 0.
            tmpList.Add("0");
            tmpList.Add("1");
        }
        data = tmpList;
        base.GetRollbackdata(ref data);
    }

    public override void OnRemove()
    {
        mListViewActivities = null;
        m_ActiveSlider = null;
        m_WildBossPage = null;
        mRewardItemList = null;
        m_LivenessRewardGo = null;
        m_LivenessRewardChildGo = null;
        m_CurActiveLabel = null;
        m_RefreshTimeLabel = null;
        m_TabParentGo = null;
        m_TabChildGo = null;
        // After OnRemove, m_Tabs and m_RedPointGos are null, and FlushTabInfo, ShowRedPoint and
        // FlushWildBossRedPoint return early on that.
        m_Tabs = null;
        m_RedPointGos = null;
        m_NoActListGo = null;
        m_Touch = null;
        m_ListBg = null;
        if (str != null) 
            str.Length = 0;
        m_FestGo = null;
        m_FestListView = null;
        m_FestTitle = null;
        m_FestContent = null;
        m_FestNoneGo = null;
        m_FestRightGo = null;
        m_ListBg = null;
        m_Line = null;
    }

    void SetEventListen(bool bListen)
    {
        // Nothing is done when the requested state is already in effect, so each handler is
        // registered at most once per show.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            // Each Add has a matching Remove below with the same event id and handler; a handler
            // added here needs its Remove too, or it keeps firing after the panel closes.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESendAchieve, OnLivenessChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELevelChanged, OnActivityListChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEActiveStateChange, OnActiveStateChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshMacth, FlushRedPoint);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEWildBossRedPointChange, FlushWildBossRedPoint);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GeFestActivityChange, OnFestActivityChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GeFestContentFlush, OnFestContentFlush);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESendAchieve, OnLivenessChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELevelChanged, OnActivityListChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEActiveStateChange, OnActiveStateChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshMacth, FlushRedPoint);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEWildBossRedPointChange, FlushWildBossRedPoint);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GeFestActivityChange, OnFestActivityChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GeFestContentFlush, OnFestContentFlush);
        }
        mEveListen = bListen;
    }

    void OnClickCloseBtn()
    {
        // Closes the activity popups together with this window, so none of them stays open over
        // the scene.
        GameUIManager.instance.CloseWindowToRollback("activity_tips_panel");
        GameUIManager.instance.CloseWindowToRollback("activity_multips_panel");
        GameUIManager.instance.CloseWindowToRollback("activity_panel");
        GameUIManager.instance.CloseWindowToRollback("activity_teambattlemultips_panel");
    }

    void OnClickCalendarBtn()
    {
        GameUIManager.instance.ShowWindow("calendar_panel", true);
    }

    void OnClickTabClick(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }
        // Tabs carry their list index in data; the manager maps that index to the activity type
        // used everywhere else.
        int activityType = Singleton<ActivityManager>.GetInstance().GetActivityTypeByIndex(sender.data);
        FlushActivityList(activityType);
    }

    void FlushActivityList(int tabType)
    {
        m_CurTabType = tabType;
        // The manager keeps its own copy of the selected tab type, and it is updated before the
        // list is redrawn.
        Singleton<ActivityManager>.GetInstance().m_CurActivityTabType = tabType;
        ShowDailyActivity();
    }

    private int m_CurTabType = 0;
    private Vector3 m_TabParentPos = Vector3.zero;
    private int m_InitItemIndex = -1;
    /// <summary>
    /// Used when the default no-list tab has no items: it presses the tab at m_DefaultType if one
    /// exists and shows the SELECT_ACTIVITY_NONE message; callers ignore the false result.
    /// </summary>
    private bool NotOpenHandle()
    {
        if (m_Tabs != null && Singleton<ActivityManager>.GetInstance().m_DefaultType < m_Tabs.Count &&
            m_Tabs[Singleton<ActivityManager>.GetInstance().m_DefaultType] != null)
        {
            m_Tabs[Singleton<ActivityManager>.GetInstance().m_DefaultType].pressed = true;
        }

        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SELECT_ACTIVITY_NONE");
        return false;
    }

    void GetTabIndexFromParam(System.Object param)
    {
        // Anything other than a List<string> leaves the previous tab type and item index
        // untouched.
        List<string> paramList = param as List<string>;
        if (paramList == null)
        {
            return;
        }

        if (paramList.Count > 0)
        {
            // If the text does not parse, TryParse sets m_CurTabType to 0.
            int.TryParse(paramList[0], out m_CurTabType);
        }

        if (m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS))
        {
            int curMapId = 0;
            string curBossId = string.Empty;
            int eventType = 0;
            if (paramList.Count > 1)
            {
                int.TryParse(paramList[1], out curMapId);
                // The map id is stored in the manager as an index, and GetRollbackdata converts it
                // back with GetMapIdByMapIndex.
                Singleton<ActivityManager>.GetInstance().m_SelectedMap = Singleton<ActivityManager>.GetInstance().GetMapIndexByMapId(curMapId);
            }
            if (paramList.Count > 2)
            {
                curBossId = paramList[2].ToString();
                Singleton<ActivityManager>.GetInstance().m_SelectedBoss = Singleton<ActivityManager>.GetInstance().GetBossIndexByName(curBossId);
            }
            if (paramList.Count > 3)
            {
                int.TryParse(paramList[3], out eventType);
            }
            // Posts the award-way event with the map id, boss name and event type, defaulting to
            // 0, an empty string and 0 when slots are missing.
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEWildBossAwardObtainWayClick);
            if (eve != null)
            {
                eve.AddParameter(curMapId);
                eve.AddParameter(curBossId);
                eve.AddParameter(eventType);
            }
        }
        else
        {
            if (paramList.Count > 1)
            {
                // The second slot is either an activity entry sheet name or a plain item index; a
                // name that matches no entry sheet is parsed as a number instead.
                ActivityEntrySheet entrySheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(paramList[1]);
                if (entrySheet == null)
                {
                    int.TryParse(paramList[1], out m_InitItemIndex);
                }
                else
                {
                    GetActivityIndex(entrySheet, paramList[1]);
                }
            }
            if (paramList.Count > 2)
            {
                uint dungeonSheetId = 0;
                uint.TryParse(paramList[2], out dungeonSheetId);
                ActivityManager.m_OpenDungeonSheetId = dungeonSheetId;
            }
            if (paramList.Count > 3)
            {
                int dy_number = 0;
                int.TryParse(paramList[3], out dy_number);
            }
            // If no item was chosen, the manager supplies the activity currently being matched and
            // may change the tab type too.
            if (m_InitItemIndex == -1)
            {
                Singleton<ActivityManager>.GetInstance().GetCurMatchingActivity(ref m_CurTabType, ref m_InitItemIndex);
            }
        }
    }

    void GetActivityIndex(ActivityEntrySheet entrySheet, string paramOne)
    {
        if (entrySheet == null)
        {
            return;
        }
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }
        // If the player's level is below the entry's open level, the entry is looked for in the
        // MATCHING_WILL tab instead. If it is found there, both tab and index move to it;
        // otherwise both stay unchanged.
        int activeLevel = Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(entrySheet.sheetID.ID, string.Empty);
        if (activeLevel > user.GetLevelValue())
        {
            int index = Singleton<ActivityManager>.GetInstance().GetActivityIndex((int)ActivityMatchingType.MATCHING_WILL, paramOne);
            if (index != -1)
            {
                m_CurTabType = (int)ActivityMatchingType.MATCHING_WILL;
                m_InitItemIndex = index;
            }

        }
        else
        {
            // When the activity is already open, the index is looked up within the tab taken from
            // the first parameter slot.
            m_InitItemIndex = Singleton<ActivityManager>.GetInstance().GetActivityItemIndexBySheetName(paramOne, m_CurTabType);
        }
    }

    void FlushTabInfo()
    {
        if (m_Tabs == null)
        {
            return;
        }
        List<ActivityTabConf> tabList = Singleton<ActivityManager>.GetInstance().m_TabConfList;
        if (tabList == null)
        {
            return;
        }

        int noListTabType = Singleton<ActivityManager>.GetInstance().m_NoListType;
        // Tabs are created lazily: a config entry with no widget yet gets a clone of Tab0, while
        // existing tabs are reused and refreshed with label, handler and index.
        for (int ii = 0; ii < tabList.Count; ++ii)
        {
            if (tabList[ii] == null)
            {
                continue;
            }
            if (ii >= m_Tabs.Count)//Create tab
            {
                GameObject t = NGUITools.AddChild(m_TabParentGo, m_TabChildGo);
                if (t == null)
                {
                    continue;
                }
                // Each tab sits 84 units below the previous one, so with the template at y = 0 the
                // third tab (ii = 2) lands at y = -168.
                t.transform.localPosition = new Vector3(m_TabParentPos.x, m_TabParentPos.y - (84 * ii), m_TabParentPos.z);
                t.name = "item" + ii;
                if (m_Tabs != null)
                {
                    m_Tabs.Add(t.GetComponent<ExUITab>());
                }
                GameObject redPoint = ObjectCommon.GetChild(t, "Redpoint", false);
                if (redPoint != null)
                {
                    redPoint.SetActive(false);
                }
                if (m_RedPointGos != null)
                {
                    // A missing red point child still adds a null entry, which keeps m_RedPointGos
                    // aligned with m_Tabs by index.
                    m_RedPointGos.Add(redPoint);
                }
            }

            if (m_Tabs[ii] == null)
            {
                continue;
            }
            m_Tabs[ii].data = ii;
            m_Tabs[ii].OnClickHandler = OnClickTabClick;
            m_Tabs[ii].gameObject.SetActive(true);
            // Only the tab whose type matches the current tab is set pressed; the others are left
            // as they are.
            if (tabList[ii].m_ActivityType == m_CurTabType)
            {
                m_Tabs[ii].pressed = true;
            }
            if (m_Tabs[ii].label != null)
            {
                m_Tabs[ii].label.text = tabList[ii].m_TabName;
            }
        }

        // Tab type 0 with a missing or empty no-list tab means there is nothing to open, so the
        // default tab is pressed and the player is told.
        if (m_CurTabType == 0)
        {
            if (noListTabType >= tabList.Count
                || tabList[noListTabType] == null || tabList[noListTabType].m_ActivityItemList.Count == 0)
            {
                NotOpenHandle();
            }
        }
    }

    void ShowActivityPage(int tabType,List<ActiveItemConf> itemList)
    {
        if (m_InitItemIndex == -1 || itemList==null)
        {
            return;
        }
        // Only the entry at m_InitItemIndex is handled; a null entry or an index past the end
        // opens nothing.
        for (int ii = 0; ii < itemList.Count; ++ii)
        {
            if (itemList[ii] == null || ii != m_InitItemIndex)
            {
                continue;
            }
            ActivityEntrySheet entry_sheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(itemList[ii].m_AcItem.m_ActSheetName);
            if (entry_sheet != null)
            {
                // Single-button entries open the tips popup. Team-battle-multi counters open their
                // own popup keyed by the sheet ID name. All other entries open the multi-option
                // popup with the sheet name and the pending dungeon sheet id.
                if (entry_sheet.GetBtnNum() == (int)ActivityEntryBtnNum.SINGEL)
                {
                    GameUIManager.instance.ShowWindow("activity_tips_panel", true, itemList[ii].m_AcItem.m_ActSheetName);
                }
                else
                    if (entry_sheet.GetCounterType() == (int)(ECounterType.counter_teambattle_multi))
                    {
                        if (entry_sheet.sheetID != null)
                        {
                            List<string> paramList = new List<string>();
                            paramList.Add(entry_sheet.sheetID.Name);
                            GameUIManager.instance.ShowWindow("activity_teambattlemultips_panel", true, paramList);
                        }
                    }
                    else
                    {
                        // The multi popup is not shown again while it is already visible.
                        if (!GameUIManager.instance.IsPanelVisible("activity_multips_panel"))
                        {
                            List<string> paramList = new List<string>();
                            paramList.Add(itemList[ii].m_AcItem.m_ActSheetName);
                            paramList.Add(ActivityManager.m_OpenDungeonSheetId.ToString());
                            GameUIManager.instance.ShowWindow("activity_multips_panel", true, paramList);
                        }
                    }
                break;
            }
        }
    }

    void ShowRedPoint(int tabType,bool needshowpage)
    {
        if (m_RedPointGos == null)
        {
            return;
        }
        // Maps activity type to that tab's matching entries; a tab's red point is on exactly when
        // its type is a key here.
        Dictionary<int, Dictionary<int, uint>> matchList = Singleton<ActivityManager>.GetInstance().GetMatchActivityIndex();
        if (matchList == null)
        {
            return;
        }
        List<ActivityTabConf> tabList = Singleton<ActivityManager>.GetInstance().m_TabConfList;
        if (tabList == null)
        {
            return;
        }
        List<ActiveItemConf> itemList = null;
        for (int ii = 0; ii < tabList.Count; ++ii)
        {
            if (tabList[ii] == null || ii >= m_RedPointGos.Count || m_RedPointGos[ii] == null)
            {
                continue;
            }
            m_RedPointGos[ii].SetActive(matchList.ContainsKey(tabList[ii].m_ActivityType));
            if (tabType == tabList[ii].m_ActivityType)
            {
                // Collects the item list of the requested tab in the same pass, so
                // ShowActivityPage can open the initial item.
                itemList = tabList[ii].m_ActivityItemList;
            }
        }
        if (needshowpage)
        {
            ShowActivityPage(tabType, itemList);
        }
    }

    void OnLivenessChange(ClientEvent eve)
    {
        OnShowLiveness();
    }

    void OnActivityListChange(ClientEvent eve)
    {
        // A level change can unlock activities: the manager rebuilds its lists and then raises
        // GEActiveStateChange, which this panel handles in OnActiveStateChange to redraw the list.
        Singleton<ActivityManager>.GetInstance().ActivityListChange();
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEActiveStateChange);
    }

    void OnActiveStateChange(ClientEvent eve)
    {
        ShowDailyActivity();
    }

    void FlushRedPoint(ClientEvent eve)
    {
        ShowDailyActivity();
        // False here, so a match refresh updates red points without reopening the initial item's
        // popup.
        ShowRedPoint(m_CurTabType,false);
    }

    void FlushWildBossRedPoint(ClientEvent eve)
    {
        if (eve == null || m_RedPointGos == null)
            return;
        int paramNum = eve.GetParametersCout();
        if (paramNum <= 0)
            return;
        bool redPoint = false;
        // Parameter 0 is the on/off state, and only the first tab whose type is MATCHING_WILDBOSS
        // is updated.
        eve.GetParameter(ref redPoint, 0);
        List<ActivityTabConf> tabList = Singleton<ActivityManager>.GetInstance().m_TabConfList;
        if (tabList == null)
        {
            return;
        }
        for (int ii = 0; ii < tabList.Count; ++ii)
        {
            if (tabList[ii] == null)
            {
                continue;
            }
            if (ii >= m_RedPointGos.Count)
            {
                break;
            }
            if (tabList[ii].m_ActivityType == (int)(ActivityMatchingType.MATCHING_WILDBOSS))
            {
                if (m_RedPointGos[ii] == null)
                    return;
                m_RedPointGos[ii].SetActive(redPoint);
                break;
            }
        }
    }

    void OnFestActivityChange(ClientEvent eve)
    {
        if (m_FestGo == null || m_FestListView == null || m_FestNoneGo == null || m_FestRightGo == null)
            return;
        // The festival list is rebuilt from scratch each time, one CFestActivityItem per festival
        // entry.
        m_FestListView.Clear();
        if (Singleton<ActivityManager>.GetInstance().m_FestActivityList == null || Singleton<ActivityManager>.GetInstance().m_FestActivityList.Count == 0)
        {
            m_FestNoneGo.SetActive(true);
            m_FestRightGo.SetActive(false);
            return;
        }
        m_FestNoneGo.SetActive(false);
        m_FestRightGo.SetActive(true);
        m_FestListView.AddItem<CFestActivityItem>(Singleton<ActivityManager>.GetInstance().m_FestActivityList.Count);
        // The event argument is not read, so null is passed to redraw the right-hand details for
        // the selected festival.
        OnFestContentFlush(null);
    }

    void OnFestContentFlush(ClientEvent eve)
    {
        // Shows the festival at m_FestActivityIndex, which OnClose resets to 0, so the first
        // festival is selected on the next open.
        PBFestActivityInfo festActivityInfo = Singleton<ActivityManager>.GetInstance().GetFestInfoByIndex(Singleton<ActivityManager>.GetInstance().m_FestActivityIndex);
        if (festActivityInfo == null)
            return;
        FestActivitySheet festSheetInfo = Singleton<ActivityManager>.GetInstance().GetFestSheetInfoByID((uint)festActivityInfo.sheet_id);
        if (festSheetInfo == null || m_FestTitle == null || m_FestContent == null)
            return;
        m_FestTitle.text = festSheetInfo.LongName;
        string begTime = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx(festActivityInfo.start_time, ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref begTime);
        string endTime = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx(festActivityInfo.end_time, ClientRTextSupport.TDateTimeType.enDateTimeHHmmss, ref endTime);
        m_FestContent.text = StringManagerParser.instance().GetStaticStringVal("fest_activity_time");
        // The localized template takes the start time as {0} and the end time as {1}, and the
        // festival description is appended after it.
        m_FestContent.text = string.Format(m_FestContent.text, begTime, endTime);
        m_FestContent.text += festSheetInfo.DescContent;
    }

    void ShowDailyActivity()
    {
        if (m_MatchingDungeonList == null)
        {
            // The static field may be null if it was reassigned elsewhere, so it is recreated
            // before Clear.
            m_MatchingDungeonList = new Dictionary<int, uint>();
        }
        m_MatchingDungeonList.Clear();
        Dictionary<int, Dictionary<int, uint>> matchList = Singleton<ActivityManager>.GetInstance().GetMatchActivityIndex();
        if (matchList != null && matchList.ContainsKey(m_CurTabType))
        {
            // With no entry for the current tab, the dictionary simply stays empty.
            m_MatchingDungeonList = matchList[m_CurTabType];
        }
        if (m_NoActListGo != null)
        {
            m_NoActListGo.SetActive(false);
        }
        if (mListViewActivities != null)
        {
            // The wild boss and festival tabs hide the shared list, background and divider and
            // show their own pages; the touch area is hidden only for the wild boss tab.
            mListViewActivities.gameObject.SetActive(!(m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS)) && !(m_CurTabType == (int)(ActivityMatchingType.MATCHING_FEST)));
        }

        if (m_ListBg != null && m_ListBg.gameObject != null)
        {
            m_ListBg.gameObject.SetActive(!(m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS)) && !(m_CurTabType == (int)(ActivityMatchingType.MATCHING_FEST)));
        }
        NGUITools.SetActiveSelf(m_Line, !(m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS)) && !(m_CurTabType == (int)(ActivityMatchingType.MATCHING_FEST)));

        if (m_Touch != null)
        {
            m_Touch.SetActive(!(m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS)));
        }

        if (m_WildBossPage != null)
        {
            m_WildBossPage.SetActive(m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS));
        }

        if (m_FestGo != null)
        {
            m_FestGo.SetActive(m_CurTabType == (int)ActivityMatchingType.MATCHING_FEST);
        }

        if (m_CurTabType == (int)(ActivityMatchingType.MATCHING_WILDBOSS))
        {
            return;
        }
        else if (m_CurTabType == (int)ActivityMatchingType.MATCHING_FEST)
        {
            OnFestActivityChange(null);
            return;
        }
        if (mListViewActivities == null)
        {
            return;
        }
        List<ActiveItemConf> itemList = Singleton<ActivityManager>.GetInstance().GetActivityListByType(m_CurTabType);
        if (itemList == null)
        {
            return;
        }
        if (m_NoActListGo != null)
        {
            m_NoActListGo.SetActive(itemList.Count == 0 ? true : false);
        }
        // The list view is kept at exactly one row per item. With 5 rows and 8 items, 3 rows are
        // added; with 5 rows and 3 items, it is cleared and 3 rows are added. ChangeAllItem then
        // redraws every row.
        int dataDistance = itemList.Count - mListViewActivities.dataCount;
        if (dataDistance > 0)
        {
            mListViewActivities.AddItem<LivenessItem>(dataDistance);
        }
        else if (dataDistance < 0)
        {
            mListViewActivities.Clear();
            mListViewActivities.AddItem<LivenessItem>(itemList.Count);
        }
        mListViewActivities.ChangeAllItem();
        // With no starting item, the list is scrolled back to its start.
        if (m_InitItemIndex == -1)
        {
            mListViewActivities.SetSelectByIndex(m_InitItemIndex);
            mListViewActivities.MoveToStart(true);
            mListViewActivities.MoveTo(m_InitItemIndex, true);
        }
        else
        {
            mListViewActivities.MoveToStart(true);
            // Rows appear to be laid out two per line, so the target is moved to the odd index of
            // its pair: index 4 scrolls to 5, and index 3 stays at 3.
            int toItem = m_InitItemIndex + (1 - (m_InitItemIndex % 2));
            mListViewActivities.MoveTo(toItem, true);
        }
    }

    void OnShowLiveness()
    {
        if (mRewardItemList == null)
        {
            return;
        }
        // Each reward marker redraws its own state before the bar text and fill are updated.
        for (int ii = 0; ii < mRewardItemList.Length; ++ii)
        {
            if (mRewardItemList[ii] != null)
            {
                mRewardItemList[ii].Flush();
            }
        }
        int curLiveness = Singleton<ActivityManager>.GetInstance().CurAllLiveness;
        int maxLiveness = Singleton<ActivityManager>.GetInstance().MaxAllLiveness;
        if (m_CurActiveLabel != null && str != null)
        {
            str.Length = 0;
            str.AppendFormat("{0}/{1}", curLiveness, maxLiveness);
            m_CurActiveLabel.text = str.ToString();
        }
        // The fill is the fraction cur/max, for example 30 of 120 gives 0.25; with a max of 0 the
        // slider is left as it was.
        if (maxLiveness != 0 && m_ActiveSlider != null)
        {
            m_ActiveSlider.value = (float)curLiveness / (float)maxLiveness;
        }
    }

    void CreateLiveNessAward()
    {
        List<ActivitiesReward> rewardList = Singleton<ActivityManager>.GetInstance().m_ActivitiesRewardList;
        if (rewardList == null || m_LivenessRewardGo == null)
        {
            return;
        }

        if (mRewardItemList == null)
        {
            // The array is sized only on first use from the reward count at that time, so later
            // calls never grow it and skip entries beyond its length.
            mRewardItemList = new LivenessItemReward[rewardList.Count];
        }

        for (int ii = 0; ii < rewardList.Count; ++ii)
        {
            // Markers that already exist are skipped, so calling this on every OnShow creates each
            // marker only once.
            if (rewardList[ii] == null || ii >= mRewardItemList.Length || mRewardItemList[ii] != null)
            {
                continue;
            }
            //Create UI
            GameObject child = NGUITools.AddChild(m_LivenessRewardGo, m_LivenessRewardChildGo);
            if (child == null)
            {
                return;
            }
            // mLiveness is scaled by 0.01 here, and CacularLinePos scales the max the same way, so
            // the factors cancel.
            child.transform.localPosition = CacularLinePos(((float)rewardList[ii].mLiveness) * 0.01f);
            child.name = "award" + ii;
            mRewardItemList[ii] = new LivenessItemReward();
            mRewardItemList[ii].Init(child, ii, rewardList[ii]);
            child.SetActive(true);
        }
        OnShowLiveness();
    }

    Vector3 CacularLinePos(float line)
    {
        if (m_ActiveSlider == null || m_LivenessRewardChildGo == null)
        {
            return Vector3.zero;
        }

        // The offset along the bar is width × rewardLiveness ÷ maxLiveness. With a 400-wide bar, a
        // reward at 50 and a max of 100, that is 200, added to the slider's left x.
        float deltaX = m_LivenessBarForLength * line / (Singleton<ActivityManager>.GetInstance().MaxAllLiveness * 0.01f);

        // Markers keep the template's y and get z = 0 from the two-argument Vector3 constructor.
        Vector3 pos = new Vector3(deltaX + m_LivenessBarForLeft, m_LivenessRewardChildGo.transform.localPosition.y);
        return pos;
    }

    public GameObject GetActivityGoByActSheetName(string actSheetName, ref bool isSkip)
    {
        isSkip = false;
        if (string.IsNullOrEmpty(actSheetName))
        {
            return null;
        }
        int tabType = -1;
        int itemIndex = -1;
        // The manager resolves the sheet name to a tab type and an item index; either staying -1
        // means the activity is not listed.
        Singleton<ActivityManager>.GetInstance().GetActivityTabIndex(ref tabType, ref itemIndex, actSheetName);
       
        if (tabType == -1 || itemIndex == -1)
        {
            return null;
        }
        if (mListViewActivities == null || mListViewActivities.dataCount == 0)
        {
             DebugLog.Log("活动列表还未创建");
             return null;
        }
        // isSkip becomes true once the list exists and the item index is known, even if no row
        // instance is returned below.
        isSkip = true;
        // The row is scrolled into view before it is fetched, so its instance can be retrieved
        // with GetInstance.
        mListViewActivities.MoveTo(itemIndex, true);
        LivenessItem item = mListViewActivities.GetInstance<LivenessItem>(itemIndex);
        if (item == null)
        {
            return null;
        }
        return item.gameObject;
    }
}
