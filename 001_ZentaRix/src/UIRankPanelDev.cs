/*
 * Drives a ranking window. Awake finds widgets by fixed child paths and builds one left tab per
 * category from the first entry of RankNewManager.RankSetting.RankItemList. OnShow turns optional
 * string parameters into a selected category, board and inner tab, presses the matching tab,
 * clears red dots and requests span rank data. Selection state lives on the RankNewManager
 * singleton (mTabSelectIndex, mSelectIndex, mRankScopeType, mRankRankType), so tab clicks, event
 * handlers and GetRollbackdata all share those fields. Category clicks rebuild the board list.
 * World or camp clicks, and GEFlushPlayerInfo events for the current scope and type, redraw the
 * right side through PlushRightList. Handlers are added in OnShow and removed in OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using FenteDex;
using static FenteDex.RankClassify;
using T3StringManager;
using T3Sheets;

class UIRankPanelDev : GameUIPanelBase
{
    /// <summary>
    /// Hidden template for the left category tabs. UpdateTitleList clones it once per category and
    /// parents each clone under the template's own parent.
    /// </summary>
    private GameObject mTitleTemp = null;    
    /// <summary>
    /// Second-level list of boards for the selected category. PlushTitleChildList fills it with one
    /// TitleChildListViewItem per board.
    /// </summary>
    private UIListView mTitleChildListView = null;    
    /// <summary>
    /// Right-hand list of rank rows. DataCountChange resizes it to match the count of character or
    /// guild nodes.
    /// </summary>
    private UIListView mRightListView = null;
    /// <summary>
    /// True while the three client event handlers are registered. SetEventListen compares against
    /// it so that each add and each remove happens once per state change.
    /// </summary>
    private bool mEveListen = false;

    private UIButton mRewardBtn = null;
    private GameObject m_RewardBtnRedObj = null;  // 奖励按钮红点
    private UIButton mCloseBtn = null;
    /// <summary>
    /// Reassigned for each tab clone in UpdateTitleList, so after that loop it holds the label of
    /// the last category tab built.
    /// </summary>
    private UILabel m_TitleName = null;    
    private GameObject m_RankNumObj = null;
    private GameObject m_AwadeObj = null;
    private UILabel m_RankName = null;
    private UILabel m_TopLabelOne = null;
    private UILabel m_TopLabelTwo = null;
    private UILabel m_TopLabelThree = null;
    /// <summary>
    /// Empty-list hint. Awake hides it, PlushRightList shows it before the row count is known, and
    /// hides it again once rows exist.
    /// </summary>
    private GameObject m_NoneRankInfoObj = null;

    private ExUITab m_CampTab = null;
    private ExUITab m_WorldTab = null;
    private UILabel m_CampLabel = null;
    private UILabel m_WorldLabel = null;
    private GameObject m_CampTabRedObj = null;
    private GameObject m_WorldTabRedObj = null;

    private UILabel mMyRankingLabel = null;
    private UILabel mMyRankingTipsLabel = null;

    /// <summary>
    /// One tab per category, indexed the same way as RankClassifyList, so mTabSelectIndex can index
    /// it directly.
    /// </summary>
    private ExUITab[] m_LeftTabs = null;

    private GameObject m_RightListObj = null;
    private GameObject m_RightObj = null;
    /// <summary>
    /// Span rank container. OnSelectSpanRank shows it in place of the right panel and list; the
    /// rank refresh and board select handlers reverse that.
    /// </summary>
    private GameObject m_SpanRankObj = null;
    // Use this for initialization
    void Awake()
    {
        // Every lookup is a fixed path relative to this panel. Most results are null-checked, so a
        // missing child leaves its field null rather than stopping the rest of setup.
        GameObject tmpobj = ObjectCommon.GetChild(gameObject, "rAnchor/list", false);

        if (tmpobj != null)
        {
            // Tab0 is only a template for UpdateTitleList, so it is hidden here and only its
            // clones are shown.
            this.mTitleTemp = ObjectCommon.GetChild(tmpobj, "Tab0", false);

            this.mTitleTemp.SetActive(false);
        }
        tmpobj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);

        if (tmpobj != null)
        {
            GameObject childTitlelist = ObjectCommon.GetChild(tmpobj, "listview1/ListView", false);
            if (childTitlelist != null)
            {
                this.mTitleChildListView = childTitlelist.GetComponent<UIListView>();
            }
            GameObject rtlist = ObjectCommon.GetChild(tmpobj, "listview2/ListView", false);
            if (rtlist != null)
            {
                this.mRightListView = rtlist.GetComponent<UIListView>();
            }
            //选择排行榜类型一级菜单文字
            GameObject tmp = ObjectCommon.GetChild(tmpobj, "right/l1", false);           
            if (tmp != null)
            {
                m_TopLabelOne = tmp.GetComponent<UILabel>();
            }

            tmp = ObjectCommon.GetChild(tmpobj, "right/l2", false);
            if (tmp != null)
            {
                m_TopLabelTwo = tmp.GetComponent<UILabel>();
            }

            tmp = ObjectCommon.GetChild(tmpobj, "right/l3", false);
            if (tmp != null)
            {
                m_TopLabelThree = tmp.GetComponent<UILabel>();
            }

            // 无排行数据暂时隐藏提示
            m_NoneRankInfoObj = ObjectCommon.GetChild(tmpobj, "right/none", false);
            if (m_NoneRankInfoObj != null)
            {
                m_NoneRankInfoObj.SetActive(false);
            }

            // golbal camp tabs
            m_CampTab = ObjectCommon.GetChildExUITab(tmpobj, "right/Tab1");
            if (m_CampTab != null)
            {
                // Tab1 switches to the player's camp scope and Tab0 (below) to the global scope.
                // Both handlers request and redraw the current board.
                m_CampTab.OnClickHandler = OnCampTabClick;
                m_CampLabel = ObjectCommon.GetChildUILabel(m_CampTab.gameObject, "Label");
            }

            m_WorldTab = ObjectCommon.GetChildExUITab(tmpobj, "right/Tab0");
            if (m_WorldTab != null)
            {
                m_WorldTab.OnClickHandler = OnWorldTabClick;
                m_WorldLabel = ObjectCommon.GetChildUILabel(m_WorldTab.gameObject, "Label");
            }

            // Dot children of the two scope tabs. PlushRightInfoRedDot lights them and
            // ResetAllRedDot hides them.
            m_CampTabRedObj = ObjectCommon.GetChild(tmpobj, "right/Tab1/dot", false);
            m_WorldTabRedObj = ObjectCommon.GetChild(tmpobj, "right/Tab0/dot", false);

            //奖励
            mRewardBtn = ObjectCommon.GetChildUIButton(tmpobj, "right/Awade/btn");
            if (mRewardBtn != null)
            {
                // NGUI's EventDelegate.Set replaces the onClick list rather than appending, so the
                // button carries only this handler.
                EventDelegate.Set(mRewardBtn.onClick, OnRewardBtn);
            }
            m_RewardBtnRedObj = ObjectCommon.GetChild(tmpobj, "right/Awade/btn/dot", false);

            //自己的排行           
            m_RankNumObj = ObjectCommon.GetChild(tmpobj, "right/RankNum", false);
            if (m_RankNumObj != null)
            {
                mMyRankingLabel = ObjectCommon.GetChildUILabel(m_RankNumObj, "l5");
                m_RankName = ObjectCommon.GetChildUILabel(m_RankNumObj, "l4");
            }

            m_AwadeObj = ObjectCommon.GetChild(tmpobj, "right/Awade", false);

            // The tip label sits under the Awade node, so hiding m_AwadeObj in PlushRightList also
            // hides the tip.
            mMyRankingTipsLabel = ObjectCommon.GetChildUILabel(m_AwadeObj, "l6");

        }       
        //关闭
        this.mCloseBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");

        if (this.mCloseBtn != null)
        {
            EventDelegate.Set(mCloseBtn.onClick, OnCilckCloseBtn);
        }
            
        // right and listview2 make up the normal board view, and the third node makes up the span
        // view. The handlers below toggle these three as a set.
        m_RightObj = ObjectCommon.GetChild(tmpobj, "right", false);
        m_RightListObj = ObjectCommon.GetChild(tmpobj, "listview2", false);
        m_SpanRankObj = ObjectCommon.GetChild(tmpobj, "juezhanshushan", false);
        // The span node gets a CSpanBattleRankPanel if it lacks one, and starts inactive until a
        // GEShowSpanRank event arrives.
        ObjectCommon.GetComponentAddIfNotExist<CSpanBattleRankPanel>(m_SpanRankObj);
        NGUITools.SetActiveSelf(m_SpanRankObj,false);
        // Category tabs are built once, here. A RankSetting that changes after Awake adds no tabs
        // until UpdateTitleList is called again.
        UpdateTitleList();
    }

    /// <summary>
    /// 更新标题页
    /// </summary>
    public void UpdateTitleList()
    {
        // Without the template there is nothing to clone. The checks below also return early when
        // the category data is missing, which leaves m_LeftTabs null; later code tests for that.
        if (mTitleTemp == null)
        {
            return;
        }

        if (RankNewManager.RankSetting.RankItemList == null || RankNewManager.RankSetting.RankItemList.Count <= 0)
        {
            return;
        }
        if (RankNewManager.RankSetting.RankItemList[0] == null || RankNewManager.RankSetting.RankItemList[0].RankClassifyList == null)
        {
            return;
        }


        RankClassify.RankType rankType;
        // Only RankItemList[0] is read; its RankClassifyList gives one tab per category.
        int rankListCount = RankNewManager.RankSetting.RankItemList[0].RankClassifyList.Count;
        if (rankListCount == 0)
        {
            return;
        }
        // A new array replaces m_LeftTabs. Its index equals the category index, which is also
        // stored in each tab's data.
        m_LeftTabs = new ExUITab[rankListCount];
        for (int i = 0; i < rankListCount; ++i)
        {
            GameObject buttonObj = MonoBehaviour.Instantiate(mTitleTemp) as GameObject;
            ExUITab buttonTab = buttonObj.GetComponent<ExUITab>();
            if (buttonTab == null)
            {
                continue;
            }
            // data carries the category index back to OnTitleBtnClick, which compares it with
            // mTabSelectIndex to decide whether to reset the board.
            buttonTab.data = i;
            buttonTab.OnClickHandler = OnTitleBtnClick;
            // Lets the tab ask OnTitleFuncOpenHandler whether rank settings exist; that handler
            // shows SERVICE_NOT_OPEN and reports false when they do not.
            buttonTab.OnGetFuncOpenHandler = OnTitleFuncOpenHandler;
            buttonTab.pressed = false;
            buttonObj.SetActive(true);
            buttonObj.transform.parent = mTitleTemp.transform.parent;
            buttonObj.transform.localScale = Vector3.one;
            // Tabs stack downward 84 units apart starting at y = 246: index 0 sits at 246, index 1
            // at 162 and index 2 at 78, each at z = -1.
            buttonObj.transform.localPosition = new Vector3(0, 246 + i * -84, -1f);

            rankType = RankNewManager.RankSetting.RankItemList[0].RankClassifyList[i];
            m_TitleName = ObjectCommon.GetChildUILabel(buttonObj, "Label");
            // Name is a string key resolved through StringManagerParser, not display text.
            m_TitleName.text = StringManagerParser.instance().GetStaticStringVal(rankType.Name);

            m_LeftTabs[i] = buttonTab;
        }       
    }

    /// <summary>
    /// Finds the board config for a rank type and returns its TopLabelTitle key, or an empty string
    /// when there is no config. Callers pass the result through GetStaticStringVal.
    /// </summary>
    private string GetTopLabelText(ZentaRix.ERankType rankType)
    {
        RankClassify.RankItemInfo rankInfo;
        rankInfo = Singleton<RankNewManager>.GetInstance().GetRankItemInfoByERankType(rankType);
        if (rankInfo == null)
        {
            return string.Empty;
        }
        return rankInfo.TopLabelTitle;
    }

    /// <summary>
    /// Maps enums to the indices the panel uses. The category enum's int value is used directly as
    /// the index into RankClassifyList, and the board index is found by matching RankItemInfo.Id
    /// within that category. Results go to the manager singleton.
    /// </summary>
    public void InitRankTabTypeAndERankType(TRankTabType tabType, ZentaRix.ERankType eRankType, EInnerTabType innerTabType)
    {
        if (RankNewManager.RankSetting.RankItemList != null  && RankNewManager.RankSetting.RankItemList.Count > 0 && RankNewManager.RankSetting.RankItemList[0] != null && RankNewManager.RankSetting.RankItemList[0].RankClassifyList != null && RankNewManager.RankSetting.RankItemList[0].RankClassifyList.Count > 0)
        {
                        
            int tmpTabType = (int)tabType;
            // Stays 0 when no board Id matches or the category index is past the list. Example:
            // tabType 1, category 1 has Ids [5, 7, 9], eRankType 7 gives tmpTypeId 1.
            int tmpTypeId = 0;

            List<RankClassify.RankType> tmpRankTypeList = null;
            tmpRankTypeList = RankNewManager.RankSetting.RankItemList[0].RankClassifyList;
            if (tmpRankTypeList == null) { return; }

            RankClassify.RankType tmoRankType = null;
            for (int i = 0,imax = tmpRankTypeList.Count; i < imax; i++)
            {
                tmoRankType = tmpRankTypeList[i];
                if (tmoRankType == null) { continue; }

                if (tmpTabType == i)
                {
                    List<RankItemInfo> tmptypeInfo = null;
                    tmptypeInfo = tmoRankType.RankTypeList;
                    // A matched category without a board list returns before any index is written,
                    // so the previous selection stays on the manager.
                    if (tmptypeInfo == null) { return; }

                    RankItemInfo tmpRankItemInfo = null;
                    for (int j = 0, jMax = tmptypeInfo.Count; j < jMax; j++)
                    {
                        tmpRankItemInfo = tmptypeInfo[j];
                        if (tmpRankItemInfo == null) { continue; }

                        if (tmpRankItemInfo.Id == (int)eRankType)
                        {
                            tmpTypeId = j;                            
                            break;
                        }
                    }
                    break;
                }
            }

            // The raw category value is stored even when no category matched. OnShow and
            // PlushTitleChildList both bounds-check it before use.
            Singleton<RankNewManager>.GetInstance().mTabSelectIndex = tmpTabType;

            Singleton<RankNewManager>.GetInstance().mSelectIndex = tmpTypeId;

            // The inner tab enum is kept as its int value.
            Singleton<RankNewManager>.GetInstance().mInnerTabIndex = (int)innerTabType;
        }
    }
    public override void OnShow(System.Object showParam = null)
    {
        // The parameter is expected as a List<string> of up to three entries: category, rank type
        // and inner tab. Each entry is parsed on its own, so a bad entry keeps its default and the
        // others still apply.
        List<string> createParam = showParam as List<string>;
        if (createParam != null)
        {
            // Defaults used for entries that are absent, empty or unparsable.
            TRankTabType tabType = TRankTabType.RankTabType_Personal;
            ZentaRix.ERankType erankType = ZentaRix.ERankType.ERank_PlayerBegin;
            EInnerTabType innerTabType = EInnerTabType.EWorldTab;
            if (createParam.Count >= 1)
            {
                if (!String.IsNullOrEmpty(createParam[0]))
                {
                    try
                    {
                        // Enum.Parse accepts a member name or a numeric string, so the index text
                        // written by GetRollbackdata parses here. An unknown name throws and is
                        // logged below.
                        tabType = (TRankTabType)(int)Enum.Parse(typeof(TRankTabType), createParam[0]);
                    }
                    catch (Exception ex)
                    {
                        DebugLog.LogException(ex.Message.ToString());
                    }                                       
                }
            }

            if (createParam.Count >= 2)
            {
                if (!String.IsNullOrEmpty(createParam[1]))
                {
                    try
                    {
                        erankType = (ZentaRix.ERankType)(int)Enum.Parse(typeof(ZentaRix.ERankType), createParam[1]);
                    }
                    catch (Exception ex)
                    {
                        DebugLog.LogException(ex.Message.ToString());
                    }                                        
                }
            }

            if (createParam.Count >= 3)
            {
                if (!String.IsNullOrEmpty(createParam[2]))
                {
                    try
                    {
                        innerTabType = (EInnerTabType)(int)Enum.Parse(typeof(EInnerTabType), createParam[2]);
                    }
                    catch (Exception ex)
                    {
                        DebugLog.LogException(ex.Message.ToString());
                    }                                        
                }
            }

            InitRankTabTypeAndERankType(tabType,erankType,innerTabType);
        }
        else
        {
            // Without parameters the panel opens on the first category and board in global scope.
            // mRankRankType keeps its previous value.
            Singleton<RankNewManager>.GetInstance().mTabSelectIndex = 0;
            Singleton<RankNewManager>.GetInstance().mSelectIndex = 0;
            Singleton<RankNewManager>.GetInstance().mRankScopeType = ZentaRix.ERankScope.ERankScope_Global;
        }

        // Presses the tab for the selected category only when the index is inside m_LeftTabs, so
        // an out-of-range category from parameters presses no tab.
        if (m_LeftTabs != null && m_LeftTabs.Length > Singleton<RankNewManager>.GetInstance().mTabSelectIndex)
        {
            ExUITab plusTab = m_LeftTabs[Singleton<RankNewManager>.GetInstance().mTabSelectIndex];
            if (plusTab != null)
            {
                plusTab.pressed = true;
            }    

        }
            
        // ResetAllRedDot ends by rebuilding the board list for mTabSelectIndex, so it must run
        // after the selection above is set.
        ResetAllRedDot();

        // Handlers are attached before the span data request, so an event raised in response finds
        // them registered.
        SetEventListen( true);
        Singleton<RankNewManager>.GetInstance().RequestSpanRankData();
    }

    /// <summary>
    /// OnClose
    /// </summary>
    public override void OnClose()
    {
        // Only the event handlers are detached on close. Cached widgets and manager selection
        // state survive for the next OnShow.
        SetEventListen(false);
    }



    public override void OnRemove()
    {
        // Clears both list views and drops the cached widget references so the panel no longer
        // points at its scene objects after removal.
        this.mTitleTemp = null;

        if (mTitleChildListView != null)
        {
            this.mTitleChildListView.Clear();
        }
        this.mTitleChildListView = null;

        if (this.mRightListView != null)
        {
            this.mRightListView.Clear();
        }    
        this.mRightListView = null;

        m_RightListObj = null;
        m_RightObj = null;
        m_SpanRankObj = null;

        this.mRewardBtn = null;
        m_RewardBtnRedObj = null;
        this.mCloseBtn = null;
        this.m_TitleName = null;
        this.m_RankNumObj = null;
        this.m_AwadeObj = null;
        this.m_RankName = null;
        this.m_TopLabelOne = null;
        this.m_TopLabelTwo = null;
        this.m_TopLabelThree = null;
        
        this.m_CampTab = null;
        this.m_WorldTab = null;
        this.m_CampLabel = null;
        this.m_WorldLabel = null;
        this.m_CampTabRedObj = null;
        this.m_WorldTabRedObj = null;


        mMyRankingLabel = null;
        mMyRankingTipsLabel = null;

        m_LeftTabs = null;
    }

    public override void GetRollbackdata(ref System.Object data)
    {
        // Builds the same list shape that OnShow parses. Entry 0 is the category index as digits
        // and entry 1 is the rank type's enum text. With no third entry, a rollback reopens on
        // EWorldTab. Example: ["2", the current rank type's name].
        List<string> tmpList = new List<string>();

        tmpList.Add(Singleton<RankNewManager>.GetInstance().mTabSelectIndex.ToString());
        tmpList.Add(Singleton<RankNewManager>.GetInstance().mRankRankType.ToString());

        data = tmpList;
    }

    #region ------监听
    private void SetEventListen(bool bListen)
    {
        // Returning when the state already matches keeps adds and removes balanced across repeated
        // OnShow or OnClose calls.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            // Three subscriptions: rank data refresh, board selection change and span rank
            // display, each removed by its matching call below.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushPlayerInfo, OnReceiveRankChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETitleChildSelectChanged, OnTitleChildSelectChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShowSpanRank, OnSelectSpanRank);

            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushPlayerInfo, OnReceiveRankChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETitleChildSelectChanged, OnTitleChildSelectChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShowSpanRank, OnSelectSpanRank);
            mEveListen = false;
        }
    }
    #endregion

    #region ------罗列数据




    //二级列表
    private void PlushTitleChildList(int index)
    {
        // Needs the category data and the board list view. The manager's m_TitleChildList is
        // pointed at the chosen category's boards before items are added for them.
        if (RankNewManager.RankSetting.RankItemList != null && RankNewManager.RankSetting.RankItemList.Count > 0 && RankNewManager.RankSetting.RankItemList[0] != null && RankNewManager.RankSetting.RankItemList[0].RankClassifyList != null && mTitleChildListView != null)
        {

            // The list is cleared even when the index is out of range, which leaves it empty in
            // that case.
            mTitleChildListView.Clear();

            //1级标签当前第几个
            if (index >= 0 && index < RankNewManager.RankSetting.RankItemList[0].RankClassifyList.Count)
            {
                int childCount = RankNewManager.RankSetting.RankItemList[0].RankClassifyList[index].RankTypeList.Count;

                Singleton<RankNewManager>.GetInstance().m_TitleChildList = RankNewManager.RankSetting.RankItemList[0].RankClassifyList[index].RankTypeList;

                // A board index carried over from a larger category falls back to 0. Example:
                // mSelectIndex 4 in a three-board category selects board 0.
                if (Singleton<RankNewManager>.GetInstance().mSelectIndex >= childCount)
                {
                    Singleton<RankNewManager>.GetInstance().mSelectIndex = 0;
                }

                mTitleChildListView.AddItem<TitleChildListViewItem>(childCount, false);
                mTitleChildListView.SetSelectByIndex(Singleton<RankNewManager>.GetInstance().mSelectIndex);
            }
        }
    }




    private void ResetAllRedDot()
    {
        // Hides the dot child of each category tab, the reward and scope tab dots, and each board
        // item's dot, then rebuilds the board list for the current category.
        if (m_LeftTabs != null)
        {
            for (int i = 0; i < m_LeftTabs.Length; i++)
            {
                GameObject plusObj = ObjectCommon.GetChild(m_LeftTabs[i].gameObject, "dot", false);
                if (plusObj != null)
                {
                    plusObj.gameObject.SetActive (false);
                }
            }
        }

        if (m_RewardBtnRedObj != null)
        {
            m_RewardBtnRedObj.gameObject.SetActive (false);
        }

        if (m_CampTabRedObj != null)
        {
            m_CampTabRedObj.gameObject.SetActive (false);
        }

        if (m_WorldTabRedObj != null)
        {
            m_WorldTabRedObj.gameObject.SetActive (false);
        }

        if (mTitleChildListView != null)
        {
            // Walks instantiated items rather than data rows, since only instances own a dot to
            // reset.
            int endIdx = mTitleChildListView.GetChildInstanceCount();
            TitleChildListViewItem item = null;

            for (int i = 0; i < endIdx; ++i)
            {
                item = mTitleChildListView.GetInstance<TitleChildListViewItem>(i);

                if (item != null)
                {
                    item.ResetRedDot();
                }
            }
        }

        this.PlushTitleChildList(Singleton<RankNewManager>.GetInstance().mTabSelectIndex);
    }

    private void PlushTabsRedDot()
    {
        // Lights a category tab's dot when one of its boards maps to a present type found in the
        // active present list.
        List<PresentManager.SActivePresent> activePresentList = Singleton<PresentManager>.GetInstance().GetActivePresents(true);
        if (activePresentList != null && activePresentList.Count > 0)
        {           
            if (RankNewManager.RankSetting.RankItemList != null && RankNewManager.RankSetting.RankItemList.Count > 0 && RankNewManager.RankSetting.RankItemList[0] != null && RankNewManager.RankSetting.RankItemList[0].RankClassifyList != null && RankNewManager.RankSetting.RankItemList[0].RankClassifyList.Count > 0)
            {
                List<RankClassify.RankType> tmpRankTypeList = null;
                tmpRankTypeList = RankNewManager.RankSetting.RankItemList[0].RankClassifyList;
                if (tmpRankTypeList == null) { return; }

                RankClassify.RankType tmoRankType = null;
                for (int i = 0, imax = tmpRankTypeList.Count; i < imax; i++)
                {
                    tmoRankType = tmpRankTypeList[i];
                    if (tmoRankType == null) { continue; }

                    List<RankClassify.RankItemInfo> tmptypeInfo = null;
                    tmptypeInfo = tmoRankType.RankTypeList;
                    if (tmptypeInfo == null) { return; }

                    bool tmpDotB = false;//是否有红点
                    RankItemInfo tmpRankItemInfo = null;
                    for (int j = 0, jMax = tmptypeInfo.Count; j < jMax; j++)
                    {
                        tmpRankItemInfo = tmptypeInfo[j];

                        // The numeric Id is parsed back into an ERankType. PresentManager maps
                        // that type to a present type, and 0 means the board has no present and is
                        // skipped.
                        ZentaRix.ERankType tmpRankType = (ZentaRix.ERankType)(int)Enum.Parse(typeof(ZentaRix.ERankType), tmpRankItemInfo.Id + string.Empty);
                        int tmpPresentType = Singleton<PresentManager>.GetInstance().GetPresentTypeByERankType(tmpRankType);
                        if (tmpPresentType == 0)
                        {
                            continue;
                        }
                                                        
                        foreach (PresentManager.SActivePresent presentInfo in activePresentList)
                        {
                            UInt32 activePresetType = presentInfo.GetPresentType();
                            // Compared as long because the active type is UInt32 and the board's
                            // type is int. The dot goes on tab i, the category, not on board j.
                            if (tmpPresentType == (long)activePresetType)
                            {
                                int index = i;
                                if (m_LeftTabs != null && index < m_LeftTabs.Length)
                                {
                                    GameObject plusObj = ObjectCommon.GetChild(m_LeftTabs[index].gameObject, "dot", false);
                                    if (plusObj != null)
                                    {
                                        plusObj.gameObject.SetActive(true);
                                        tmpDotB = true;
                                    }
                                }                                
                            }
                        }

                        if (tmpDotB)
                        {
                            continue;
                        }
                    }
                }               
            }
        }
    }

    private void PlushRightInfoRedDot(ZentaRix.ERankScope rankScope, ZentaRix.ERankType rankType)
    {
        // All three dots are hidden first, then re-lit only from presents whose Status equals 1
        // for this rank type.
        if (m_RewardBtnRedObj != null)
        {
            m_RewardBtnRedObj.gameObject.SetActive (false);
        }

        if (m_CampTabRedObj != null)
        {
            m_CampTabRedObj.gameObject.SetActive (false);
        }

        if (m_WorldTabRedObj != null)
        {
            m_WorldTabRedObj.gameObject.SetActive (false);
        }

        List<PresentManager.SActivePresent> activePresentList = Singleton<PresentManager>.GetInstance().GetActivePresents(false);
        if (activePresentList != null && activePresentList.Count > 0)
        {
            int prType = Singleton<PresentManager>.GetInstance().GetPresentTypeByERankType(rankType);
            if (prType != 0)
            {
                // Camp scope comes from the user's mSSCampType. Without a user entity it stays
                // global, so both passes below check the same scope.
                ZentaRix.ERankScope userScope = ZentaRix.ERankScope.ERankScope_Global;
                UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
                if (userEntity != null)
                    userScope = (ZentaRix.ERankScope)userEntity.mSSCampType;

                // Pass i = 0 checks scope value 0, which drives the world tab dot; pass i = 1
                // checks the player's camp scope, which drives the camp tab dot.
                for (int i = 0; i < 2; ++i)
                {

                    ZentaRix.ERankScope scope = (ZentaRix.ERankScope)(i == 0 ? 0 : (int)userScope);
                    List<PresentManager.SActivePresent> plist = Singleton<PresentManager>.GetInstance().GetRankPresentsByType(prType, (int)scope);
                    // A list is skipped whole when its first present has no items or no item
                    // sheet, even if later entries have items.
                    bool pListEmpty = plist == null || plist.Count == 0 || plist[0].ActiveItems == null || plist[0].ActiveItems.Length == 0 || plist[0].ActiveItems[0].itemSheet == null;

                    if (pListEmpty == false)
                    {
                        for (int j = 0; j < plist.Count; ++j)
                        {
                            if (plist[j] == null || plist[j].ActiveItems == null || plist[j].ActiveItems.Length == 0)
                                continue;

                            if (plist[j].Status == 1)
                            {                                
                                // The reward dot lights only for the scope being shown. Example:
                                // showing scope 0 with a Status 1 present only in camp scope
                                // lights the camp tab dot but not the reward dot.
                                if (m_RewardBtnRedObj != null && rankScope == scope)
                                {
                                    m_RewardBtnRedObj.gameObject.SetActive (true);
                                }

                                if (m_WorldTabRedObj != null && (int)scope == 0)
                                {
                                    m_WorldTabRedObj.gameObject.SetActive (true);
                                }

                                if (m_CampTabRedObj != null && (int)scope != 0)
                                {
                                    m_CampTabRedObj.gameObject.SetActive (true);
                                }
                            }
                        }
                    }                    
                }
            }
        }
    }

    private int GetRewardNumber()
    {
        // Returns the reward row count for the current scope and type, which PlushRightList uses
        // as the rank cutoff. Falls back to 100 when the sheet or its list is missing.
        RankRewardSheet sheet = Singleton<RankNewManager>.GetInstance().GetNewRankRewardSheet(Singleton<RankNewManager>.GetInstance().mRankScopeType, Singleton<RankNewManager>.GetInstance().mRankRankType);
        if (sheet == null || sheet.mRankRewardList == null)
        {
            //没有奖励的默认列表数量
            return 100;
        }
        int rs = sheet.mRankRewardList.Length;
        return rs;
    }

    public void PlushRightList(ZentaRix.ERankScope rankScope, ZentaRix.ERankType rankType)
    {
        int count = 0;
        // Redraws only from data already cached in RankNewManager and sends no request. Types 0 to
        // 98 are player boards using mCharList, and 100 to 198 are guild boards using mGuildList.
        // Any other value just shows the empty hint.
        RankNewManager.RankInfo rankInfo = Singleton<RankNewManager>.GetInstance().getRankInfo(rankScope, rankType);
        RankNewManager.RankMineInfo tmpRankMine = Singleton<RankNewManager>.GetInstance().getRankMineInfo(rankScope, rankType);
        RankNewManager.GuildMineInfo tmpGuildRank = Singleton<RankNewManager>.GetInstance().getGuildMineInfo(rankScope, rankType);
        // Both nodes are required. Without them nothing is drawn, not even the empty hint.
        if (m_RankNumObj == null || m_AwadeObj == null)
        {
            return;
        }

        if (m_NoneRankInfoObj != null)
        {
            // Shown first and hidden only once a non-empty list is known, so every early return
            // below leaves the hint visible.
            m_NoneRankInfoObj.SetActive (true);
        }

        if ((int)rankType >= 0 && (int)rankType < 99)
        {
            if (m_TopLabelOne != null)
            {
                m_TopLabelOne.text = StringManagerParser.instance().GetStaticStringVal("Player");
            }

            // Column headers depend on the board: pet boards show Pet in the second column, span
            // wild boards show a server column third, and other player boards show Guild third.
            if (rankType == ZentaRix.ERankType.ERank_PlayerPetBattleScore)
            {
                if (m_TopLabelTwo != null)
                {
                    m_TopLabelTwo.text = StringManagerParser.instance().GetStaticStringVal("Pet");
                }
                if (m_TopLabelThree != null)
                {
                    m_TopLabelThree.text = StringManagerParser.instance().GetStaticStringVal(GetTopLabelText(rankType));
                }
            }
            else if (rankType == ZentaRix.ERankType.ERank_PlayerSpanWildScore)
            {
                if (m_TopLabelTwo != null)
                {
                    m_TopLabelTwo.text = StringManagerParser.instance().GetStaticStringVal(GetTopLabelText(rankType));
                }
                if (m_TopLabelThree != null)
                {
                    m_TopLabelThree.text = StringManagerParser.instance().GetStaticStringVal("spanwildserver");
                }
            }
            else
            {
                if (m_TopLabelTwo != null)
                {
                    m_TopLabelTwo.text = StringManagerParser.instance().GetStaticStringVal(GetTopLabelText(rankType));
                }
                if (m_TopLabelThree != null)
                {
                    m_TopLabelThree.text = StringManagerParser.instance().GetStaticStringVal("Guild");
                }
            }

            // With no cached data for this scope and type, the own-rank and reward nodes are
            // hidden and the rows emptied.
            if (rankInfo == null)
            {
                m_RankNumObj.SetActive(false);
                m_AwadeObj.SetActive(false);
                mRightListView.Clear();
                return;
            }

            // The row list is published to the manager before the rows are refreshed below.
            Singleton<RankNewManager>.GetInstance().mRankPlayerInfos = rankInfo.mCharList;

            m_RankNumObj.SetActive(true);
            m_AwadeObj.SetActive(true);

            if (mRightListView != null)
            {
                // Recording the type here makes the scope tab handlers and GetRollbackdata follow
                // the last board drawn.
                Singleton<RankNewManager>.GetInstance().mRankRankType = rankType;
                List<ZentaRix.PBMsgRankCharNode> rankInfoList = rankInfo.mCharList;
                if (rankInfoList == null)
                {
                    mRightListView.Clear();
                    return;
                }
                count = rankInfoList.Count;
                DataCountChange(count);

                if (m_NoneRankInfoObj != null)
                {
                    if (count == 0)
                    {
                        m_NoneRankInfoObj.SetActive(true);
                    }
                    else
                    {
                        m_NoneRankInfoObj.SetActive(false);
                    }
                }
            }

            // No personal rank entry hides the own-rank and reward nodes but keeps the rows
            // already drawn.
            if (tmpRankMine == null)
            {
                m_RankNumObj.SetActive(false);
                m_AwadeObj.SetActive(false);
                return;
            }

            int rankMine = tmpRankMine.rankMine;
            Singleton<RankNewManager>.GetInstance().mRankMine = rankMine;
        
            if (m_RankName != null)
            {
                m_RankName.text = StringManagerParser.instance().GetStaticStringVal("PersonalRank");
            }

            int tmpRewardName = GetRewardNumber();
            if (mMyRankingLabel != null)
            {
                // A rank past the reward cutoff, or -1, shows the not-achieved text with the
                // cutoff filled in. Example with cutoff 100: rank 37 shows 37, while rank 150 or
                // -1 shows the format string with 100.
                if (rankMine > tmpRewardName || rankMine == -1)
                {
                    mMyRankingLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("rank_not_achieve"), tmpRewardName);
                }
                else
                {
                    mMyRankingLabel.text = rankMine.ToString();
                }

            }

            if (mMyRankingTipsLabel != null)
            {
                mMyRankingTipsLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("rank_achieve_tips"), tmpRewardName);
            }

            // Span wild boards show the player's own rank but no reward area.
            if (rankType == ZentaRix.ERankType.ERank_PlayerSpanWildScore)
            {
                m_AwadeObj.SetActive(false);
            }
        }
        else if ((int)rankType >= 100 && (int)rankType < 199)
        {
            if (rankInfo == null)
            {
                m_RankNumObj.SetActive(false);
                m_AwadeObj.SetActive(false);
                mRightListView.Clear();
                return;
            }

            if (m_TopLabelOne != null)
            {
                m_TopLabelOne.text = StringManagerParser.instance().GetStaticStringVal("Guild");
            }
            if (m_TopLabelTwo != null)
            {
                m_TopLabelTwo.text = StringManagerParser.instance().GetStaticStringVal("Master");
            }
            if (m_TopLabelThree != null)
            {
                m_TopLabelThree.text = StringManagerParser.instance().GetStaticStringVal(GetTopLabelText(rankType));
            }


            Singleton<RankNewManager>.GetInstance().mRankGroupInfos = rankInfo.mGuildList;
            if (mRightListView != null)
            {
                Singleton<RankNewManager>.GetInstance().mRankRankType = rankType;
                List<ZentaRix.PBMsgRankGuildNode> rankInfoList = rankInfo.mGuildList;
                if (rankInfoList == null)
                {
                    mRightListView.Clear();
                    return;
                }
                count = rankInfoList.Count;
                DataCountChange(count);

                if (m_NoneRankInfoObj != null)
                {
                    if (count == 0)
                    {
                        m_NoneRankInfoObj.SetActive(true);
                    }
                    else
                    {
                        m_NoneRankInfoObj.SetActive(false);
                    }
                }

            }

            if (tmpGuildRank == null)
            {
                m_RankNumObj.SetActive(false);
                m_AwadeObj.SetActive(false);
                return;
            }

            int rankMine = tmpGuildRank.rankMine;

            // The own-rank node is shown only when the player's guild summary has a name. In that
            // case the reward node is hidden, so its tip label is hidden with it.
            if (Singleton<GuildManager>.GetInstance().m_MyGuildSummary.guild_name == string.Empty)
            {
                m_RankNumObj.SetActive(false);
            }
            else
            {
                m_RankNumObj.SetActive(true);
                m_AwadeObj.SetActive(false);

                int tmpRewardName = GetRewardNumber();
                if (mMyRankingLabel != null && m_RankName != null)
                {
                    m_RankName.text = StringManagerParser.instance().GetStaticStringVal("PersonalRank");

                    if (rankMine > tmpRewardName || rankMine == -1)
                    {
                        mMyRankingLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("rank_not_achieve"), tmpRewardName);
                    }
                    else
                    {
                        mMyRankingLabel.text = rankMine.ToString();
                    }
                }


                if (mMyRankingTipsLabel != null)
                {
                    mMyRankingTipsLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("rank_achieve_tips"), tmpRewardName);
                }
            }       

            // mGuildMine is stored whether or not the player has a guild.
            Singleton<RankNewManager>.GetInstance().mGuildMine = rankMine;
        }
        
    }

    private void DataCountChange(int changeCount)
    {
        if (mRightListView == null)
        {
            return;
        }
        // Shrinking clears and re-adds every row, growing refreshes the existing rows and appends
        // the difference, and an equal count refreshes in place. Example: 10 to 25 adds 15, and 25
        // to 10 rebuilds 10.
        int delta = changeCount - mRightListView.dataCount;
        if (delta < 0)
        {
            mRightListView.Clear();
            mRightListView.AddItem<ListViewRightItem>(changeCount, false);
        }
        else if (delta > 0)
        {
            mRightListView.ChangeAllItem();
            mRightListView.AddItem<ListViewRightItem>(delta, false);
        }
        else
        {
            mRightListView.ChangeAllItem();
        }
        // After a resize the first row is selected and the list is scrolled back to the start.
        mRightListView.SetSelectByIndex(0);
        mRightListView.MoveToStart(true);
    }
    #endregion

    #region ------按钮回掉

    private bool OnTitleFuncOpenHandler()
    {
        //二次检查
        if (RankNewManager.RankSetting.RankItemList != null
            && RankNewManager.RankSetting.RankItemList.Count > 0
            && RankNewManager.RankSetting.RankItemList[0] != null
            && RankNewManager.RankSetting.RankItemList[0].RankClassifyList != null
            && RankNewManager.RankSetting.RankItemList[0].RankClassifyList.Count > 0)
        {
            return true;
        }

        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
        return false;
    }

    void OnTitleBtnClick(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }

        // Another category starts at its first board; the same one (OnShow presses the opener's)
        // keeps its board.
        if (Singleton<RankNewManager>.GetInstance().mTabSelectIndex != sender.data)
        {
            Singleton<RankNewManager>.GetInstance().mSelectIndex = 0;
        }
        Singleton<RankNewManager>.GetInstance().mTabSelectIndex = sender.data;

        // The rebuilt board list selects mSelectIndex, which is 0 whenever the category changed.
        PlushTitleChildList(Singleton<RankNewManager>.GetInstance().mTabSelectIndex);
    }       

    void OnWorldTabClick(ExUIWidget sender)
    {
        // Sets global scope, requests that list, then redraws from whatever is cached.
        // OnReceiveRankChanged redraws again when a GEFlushPlayerInfo event for the same scope and
        // type arrives.
        Singleton<RankNewManager>.GetInstance().mRankScopeType = ZentaRix.ERankScope.ERankScope_Global;
        Singleton<RankNewManager>.GetInstance().RequireRankList(Singleton<RankNewManager>.GetInstance().mRankScopeType, Singleton<RankNewManager>.GetInstance().mRankRankType);
        PlushRightList(Singleton<RankNewManager>.GetInstance().mRankScopeType,Singleton<RankNewManager>.GetInstance().mRankRankType);
    }

    void OnCampTabClick(ExUIWidget sender)
    {
        // Camp scope is the user's mSSCampType cast to ERankScope. Without a user entity it falls
        // back to global, and this tab then acts like the world tab.
        ZentaRix.ERankScope userScope = ZentaRix.ERankScope.ERankScope_Global;
        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity != null)
            userScope = (ZentaRix.ERankScope)userEntity.mSSCampType;

        Singleton<RankNewManager>.GetInstance().mRankScopeType = userScope;
        Singleton<RankNewManager>.GetInstance().RequireRankList(Singleton<RankNewManager>.GetInstance().mRankScopeType, Singleton<RankNewManager>.GetInstance().mRankRankType);
        PlushRightList(Singleton<RankNewManager>.GetInstance().mRankScopeType, Singleton<RankNewManager>.GetInstance().mRankRankType);
    }

    void OnRewardBtn()
    {
        GameUIManager.instance.ShowWindow("rank_award_panel", true, null, null);
    }

    void OnCilckCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("rank_panel");
    }

    private void OnSelectSpanRank(ClientEvent eve)
    {
        // Any non-null event switches to the span view; its parameters are not read.
        if (eve == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(m_RightObj,false);
        NGUITools.SetActiveSelf(m_RightListObj,false);
        NGUITools.SetActiveSelf(m_SpanRankObj,true);
    }

    private void OnReceiveRankChanged(ClientEvent eve)
    {
        // Parameter 0 is read as the scope and parameter 1 as the rank type. Events for any other
        // scope or type are ignored, so data for a board no longer shown does not overwrite the
        // current one.
        if (eve == null || eve.GetParametersCout() < 2)
        {
            return;
        }

        ZentaRix.ERankType rankType = ZentaRix.ERankType.ERank_PlayerBegin;
        ZentaRix.ERankScope tmpScpe = ZentaRix.ERankScope.ERankScope_Count;
        eve.GetParameter<ZentaRix.ERankScope>(ref tmpScpe, 0);
        eve.GetParameter<ZentaRix.ERankType>(ref rankType, 1);

        if (tmpScpe != Singleton<RankNewManager>.GetInstance().mRankScopeType || rankType != Singleton<RankNewManager>.GetInstance().mRankRankType)
        {
            return;
        }
        // A matching refresh also leaves the span view and returns to the normal board view.
        NGUITools.SetActiveSelf(m_RightObj,true);
        NGUITools.SetActiveSelf(m_RightListObj,true);
        NGUITools.SetActiveSelf(m_SpanRankObj,false);

        PlushRightList(tmpScpe, rankType);
    }

    private void OnTitleChildSelectChanged(ClientEvent eve)
    {
        // Parameter 0 is read as the selected rank type. Both scope tabs and their labels must
        // exist, or nothing changes.
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        if (m_WorldTab == null || m_CampTab == null || m_WorldLabel == null || m_CampLabel == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(m_RightObj,true);
        NGUITools.SetActiveSelf(m_RightListObj,true);
        NGUITools.SetActiveSelf(m_SpanRankObj,false);

        ZentaRix.ERankType rankType = ZentaRix.ERankType.ERank_PlayerBegin;
        eve.GetParameter<ZentaRix.ERankType>(ref rankType, 0);
        // The guild match point board reuses the two scope tabs for current and last rankings.
        if (rankType == ZentaRix.ERankType.ERank_GuildMatchPoint)
        {
            m_WorldLabel.text = StringManagerParser.instance().GetStaticStringVal("CurrentRank");
            m_CampLabel.text = StringManagerParser.instance().GetStaticStringVal("LastRank");
        }
        else
        {
            m_WorldLabel.text = StringManagerParser.instance().GetStaticStringVal("WorldTab");
            m_CampLabel.text = StringManagerParser.instance().GetStaticStringVal("CampTab");
        }
        // Span wild boards hide the camp tab and press the world tab. Other boards press the tab
        // that matches mRankScopeType, and the scope itself is not changed here.
        if (rankType == ZentaRix.ERankType.ERank_PlayerSpanWildScore)
        {
            NGUITools.SetActiveSelf(m_CampTab.gameObject, false);
            m_WorldTab.pressed = true;
        }
        else
        {
            NGUITools.SetActiveSelf(m_CampTab.gameObject, true);
            if (Singleton<RankNewManager>.GetInstance().mRankScopeType == ZentaRix.ERankScope.ERankScope_Global)
            {
                m_WorldTab.pressed = true;
            }
            else
            {
                m_CampTab.pressed = true;
            }
        }        
    }    
    #endregion
}
