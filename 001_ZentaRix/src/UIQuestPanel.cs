/*
 * Drives the quest window: a column of quest-type tabs, a list of the quests of the chosen type,
 * and a detail area with progress text, description, four reward slots and a track button. Awake
 * looks up the controls and registers SetQuest for GERefreshTaskUI, the event that fills the
 * detail area. OnShow picks a tab from the show parameters, saved recovery settings or the first
 * type with committable quests, then starts listening for quest events that refresh the tab cue
 * markers and rebuild the list. Each tab handler stores its tab and quest type and rebuilds the
 * list through PlushUIListView, which keeps the fetched list in QuestMgrEx.Singleton.mCurTabList.
 * The track button turns the shown quest into a tag string for ClientCommon.parseETag and then
 * closes the window.
 */
using UnityEngine;
using T3Sheets;
using FenteDex;
using System;
using Common;
using ZentaRix;
using System.Collections.Generic;

internal class UIQuestPanel : GameUIPanelBase
{
    ///////////////ui control begin/////////////
    const int mActiveTabCount = 6;
    UIButton mButtonTrack;
    UIButton mButtonGiveup;
    ExUITab mTabZhuxian;
    ExUITab mTabDaily;
    ExUITab mTabZhixian;
    ExUITab mTabXianmeng;
    ExUITab mTabShiMen;
    ExUITab mTabBianjing;
    ExUITab mTabActive;
    UIListView mListview;

    GameObject mTaskInfoObj;
    /// <summary>
    /// Number of reward slots; Awake creates children named it0 to it3 under the reward node and
    /// SetQuest fills them.
    /// </summary>
    const int mItemGridCount = 4;
    GameObject objReward;
    UIGameItemEx2[] mItemGrids = new UIGameItemEx2[mItemGridCount];

    UILabel mButtonTrackLbl;
    ExUIRichLabel mRLabelDesc;
    ExUIRichLabel mLabelProcess;
    /// <summary>
    /// Quest shown in the detail area; set by SetQuest, cleared by ClearQuest, and read by the
    /// track and give-up buttons, which do nothing while it is null.
    /// </summary>
    PBQuest mQuest;
    /// <summary>
    /// Scratch builder reused for child names in Awake and for tag strings in OnBtnTrackClicked;
    /// its Length is reset to 0 before each use.
    /// </summary>
    StringBuilderEx mStrBuilder = new StringBuilderEx();

    GameObject mNull;
    GameObject mZhuxianRed;
    GameObject mDailyRed;
    GameObject mZhixianRed;
    GameObject mXianmengRed;
    GameObject mShiMenRed;
    GameObject mBianjingRed;
    GameObject mActiveRed;
    ///////////////ui control end/////////////////

    private bool mEveListen = false;
    /// <summary>
    /// Quest type of the selected tab, used by PlushUIListView and OnDailyRemove to fetch the list;
    /// it stays unknown until a tab handler sets it.
    /// </summary>
    private enQuestType mListType = enQuestType.MISSION_TYPE_UNKNOWN;
    /// <summary>
    /// Event type to preselect on the Bianjing tab, taken from the second show parameter;
    /// EEventTypeCount means none and is restored by OnClose.
    /// </summary>
    private EQuestEventType mTrackQuestEvent = EQuestEventType.EEventTypeCount;
    /// <summary>
    /// Sub event taken from the third show parameter; enLove on the Zhixian tab makes
    /// PlushUIListView select a quest listed in the tracked-quest setting.
    /// </summary>
    private EQuestSubEventType mLoveQuestEvent;
    /// <summary>
    /// Static, so the last selected tab outlives this panel instance and OnShow can reopen on it;
    /// OnRemove resets it to enDaily.
    /// </summary>
    private static TTabMission mLastTab = TTabMission.enDaily;

    /// <summary>
    /// Local positions of the six movable tabs as laid out in the prefab, indexed in the order
    /// UpdateTabPos packs them: Daily 0, Zhixian 1, ShiMen 2, Xianmeng 3, Active 4, Bianjing 5.
    /// </summary>
    Vector3[] mDefaultPos = new Vector3[mActiveTabCount];

    #region UI事件
    /// <summary>
    /// Resolves every control by child path once; a missing child leaves its field null, and every
    /// later use checks for that.
    /// </summary>
    private void Awake()
    {
        // The close button at trAnchor/Btn0 is only wired here and never kept in a field.
        UIButton btn = ObjectCommon.GetChildUIButton(this.gameObject, "trAnchor/Btn0");
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnButtonCloseClicked));
        }

        mTabZhuxian = ObjectCommon.GetChildExUITab(this.gameObject, "rAnchor/Tab0");
        if (mTabZhuxian != null)
        {
            mTabZhuxian.OnClickHandler = new ExUITab.VoidDelegate(OnTabZhuxianClicked);
            // Each tab's "cue" child is its marker for committable quests; it starts hidden and
            // FlushQuestState shows it.
            mZhuxianRed = ObjectCommon.GetChild(mTabZhuxian.gameObject, "cue");
            if (null != mZhuxianRed)
            {
                mZhuxianRed.SetActive(false);
            }
        }

        mTabDaily = ObjectCommon.GetChildExUITab(this.gameObject, "rAnchor/Tab1");
        if (mTabDaily != null)
        {
            mTabDaily.OnClickHandler = new ExUITab.VoidDelegate(OnTabDailyClicked);
            mDailyRed = ObjectCommon.GetChild(mTabDaily.gameObject, "cue");
            if (null != mDailyRed)
            {
                mDailyRed.SetActive(false);
            }
            // Slot 0 follows the packing order in UpdateTabPos, not the tab's child name; the
            // other tabs below store into slots 1 to 5 the same way.
            mDefaultPos[0] = mTabDaily.gameObject.transform.localPosition;
        }

        mTabZhixian = ObjectCommon.GetChildExUITab(this.gameObject, "rAnchor/Tab2");
        if (mTabZhixian != null)
        {
            mTabZhixian.OnClickHandler = new ExUITab.VoidDelegate(OnTabZhixianClicked);
            mZhixianRed = ObjectCommon.GetChild(mTabZhixian.gameObject, "cue");
            if (null != mZhixianRed)
            {
                mZhixianRed.SetActive(false);
            }
            mDefaultPos[1] = mTabZhixian.gameObject.transform.localPosition;
        }

        mTabXianmeng = ObjectCommon.GetChildExUITab(this.gameObject, "rAnchor/Tab3");
        if (mTabXianmeng != null)
        {
            mTabXianmeng.OnClickHandler = new ExUITab.VoidDelegate(OnTabXianmengClicked);
            mXianmengRed = ObjectCommon.GetChild(mTabXianmeng.gameObject, "cue");
            if (null != mXianmengRed)
            {
                mXianmengRed.SetActive(false);
            }
            mDefaultPos[3] = mTabXianmeng.gameObject.transform.localPosition;
        }

        mTabShiMen = ObjectCommon.GetChildExUITab(this.gameObject, "rAnchor/Tab4");
        if (mTabShiMen != null)
        {
            mTabShiMen.OnClickHandler = new ExUITab.VoidDelegate(OnTabShiMenClicked);
            mShiMenRed = ObjectCommon.GetChild(mTabShiMen.gameObject, "cue");
            if (null != mShiMenRed)
            {
                mShiMenRed.SetActive(false);
            }
            mDefaultPos[2] = mTabShiMen.gameObject.transform.localPosition;
        }

        mTabBianjing = ObjectCommon.GetChildExUITab(this.gameObject, "rAnchor/Tab5");
        if (mTabBianjing != null)
        {
            mTabBianjing.OnClickHandler = new ExUITab.VoidDelegate(OnTabBianjingClicked);
            mBianjingRed = ObjectCommon.GetChild(mTabBianjing.gameObject, "cue");
            if (null != mBianjingRed)
            {
                mBianjingRed.SetActive(false);
            }
            mDefaultPos[5] = mTabBianjing.gameObject.transform.localPosition;
        }

        mTabActive = ObjectCommon.GetChildExUITab(this.gameObject, "rAnchor/Tab6");
        if (mTabActive != null)
        {
            mTabActive.OnClickHandler = new ExUITab.VoidDelegate(OnTabActiveClicked);
            mActiveRed = ObjectCommon.GetChild(mTabActive.gameObject, "cue");
            if (null != mActiveRed)
            {
                mActiveRed.SetActive(false);
            }
            mDefaultPos[4] = mTabActive.gameObject.transform.localPosition;
        }

        GameObject cAnchor = ObjectCommon.GetChild(this.gameObject, "cAnchor");
        // Without cAnchor the list, detail area and empty marker stay null, and returning here
        // also skips registering SetQuest for GERefreshTaskUI.
        if (cAnchor == null)
            return;

        mListview = ObjectCommon.GetChildComponent<UIListView>(cAnchor, "List/sv/ListView");
        mTaskInfoObj = ObjectCommon.GetChild(cAnchor, "P0");
        if (mTaskInfoObj != null)
        {
            objReward = ObjectCommon.GetChild(mTaskInfoObj, "reward");
            if (objReward != null)
            {
                for (int i = 0; i < mItemGridCount; i++)
                {
                    // Builds the names it0, it1, it2, it3 in turn, one reward slot for each index
                    // below mItemGridCount.
                    mStrBuilder.Length = 0;
                    mStrBuilder.AppendFormat("it{0}", i.ToString());
                    mItemGrids[i] = ObjectCommon.AddChildComponent<UIGameItemEx2>(objReward, mStrBuilder.ToString());
                    if(mItemGrids[i] != null)
                    {
                        // Clicking a reward slot opens the item tooltip through OnItemClick.
                        mItemGrids[i].SetOnClicked(OnItemClick);
                    }
                }
            }

            mButtonTrack = ObjectCommon.GetChildUIButton(mTaskInfoObj, "Btn0");
            if (null != mButtonTrack)
            {
                EventDelegate.Set(mButtonTrack.onClick, new EventDelegate.Callback(OnBtnTrackClicked));
                mButtonTrackLbl = ObjectCommon.GetChildComponent<UILabel>(mButtonTrack.gameObject, "Label");
            }
            mButtonGiveup = ObjectCommon.GetChildUIButton(mTaskInfoObj, "Btn1");
            if (null != mButtonGiveup)
            {
                EventDelegate.Set(mButtonGiveup.onClick, new EventDelegate.Callback(OnBtnGiveupClicked));
            }

            mLabelProcess = ObjectCommon.GetChildRichLabel(mTaskInfoObj, "rl0");

            //事件监听
            if (mLabelProcess != null)
            {
                GameObject flagObj = ObjectCommon.GetChild(mLabelProcess.gameObject, "Nodes");
                if (null != flagObj)
                {
                    // Clicking the Nodes child of the progress label re-parses that label's text
                    // as a tag, the same way the track button hands strings to parseETag.
                    UIEventListener.Get(flagObj).onClick = OnClickTag;
                }
            }

            mRLabelDesc = ObjectCommon.GetChildRichLabel(mTaskInfoObj, "rl1");
        }

        mNull = ObjectCommon.GetChild(cAnchor, "none");
        if (null != mNull)
        {
            // The "none" marker is shown only when the selected tab has no quests.
            mNull.SetActive(false);
        }

        //service event
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GERefreshTaskUI, SetQuest);
    }
    /// <summary>
    /// Tears the panel down: drops control references, clears each reward slot, resets the static
    /// last tab and unregisters all handlers; the panel must not be used afterwards.
    /// </summary>
    public override void OnRemove()
    {
        mTabActive = null;
        mActiveRed = null;
        mBianjingRed = null;
        mTabBianjing = null;

        mButtonTrack = null;
        mButtonGiveup = null;
        mTabZhuxian = null;
        mTabDaily = null;
        mTabZhixian = null;
        mTabXianmeng = null;
        mListview = null;
        mRLabelDesc = null;

        mStrBuilder = null;
        mLabelProcess = null;
        mQuest = null;
        mButtonTrackLbl = null;

        mNull = null;

        mZhuxianRed = null;
        mDailyRed = null;
        mZhixianRed = null;
        mXianmengRed = null;
        mShiMenRed = null;

        if (mItemGrids != null)
        {
            for (int i = 0; i < mItemGridCount; i++)
            {
                if (mItemGrids[i] == null)
                    continue;
                mItemGrids[i].Clear();
            }
            // Clear each slot's contents first, then empty the array so no slot object is
            // referenced after removal.
            Array.Clear(mItemGrids, 0, mItemGridCount);
        }

        mLastTab = TTabMission.enDaily;

        // Removes the five quest-event handlers only if OnShow registered them, as SetEventListen
        // compares against mEveListen.
        SetEventListen(false);
        //service event
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GERefreshTaskUI, SetQuest);
    }
    /// <summary>
    /// Cue markers and tab positions are refreshed before a tab is chosen, and event listening
    /// starts last.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        FlushQuestState();
        UpdateTabPos();
        // 解析传入参数
        List<string> list = showParam as List<string>;
        if (list == null || list.Count <= 0)
        {
            // With no parameters, the first quest type with committable quests becomes the tab; if
            // none has any, the stored mLastTab stays.
            GetQuestTabState(ref mLastTab);
            if (QuestMgrEx.Singleton.mIsRecovery && xyjClient.Setting != null)
            {
                // A pending recovery overrides that choice with the tab saved in settings.
                mLastTab = (TTabMission)xyjClient.Setting.QuestRecoveryType;
            }

        }
        else
        {
            try
            {
                // A first parameter that is not a number throws here and falls back to the same
                // committable-quest choice as the no-parameter case.
                mLastTab = (TTabMission)Convert.ToInt32(list[0]);
            }
            catch (Exception e)
            {
                GetQuestTabState(ref mLastTab);
                DebugLog.LogException(e.Message);
            }
            if (list.Count >= 2)
            {
                mTrackQuestEvent = (EQuestEventType)Convert.ToInt32(list[1]);
            }
            if (list.Count >= 3)
            {
                mLoveQuestEvent = (EQuestSubEventType)Convert.ToInt32(list[2]);
            }
            list = null;
        }

        // 显示指定页面
        switch (mLastTab)
        {
            case TTabMission.enZhuxian:
                if (mTabZhuxian != null)
                {
                    mTabZhuxian.pressed = true;
                }
                break;
            case TTabMission.enZhixian:
                if (mTabZhixian != null)
                {
                    mTabZhixian.pressed = true;
                }
                break;
            // The daily tab is only shown when the daily window is opened (see UpdateTabPos), so
            // otherwise the Zhuxian tab is used, which UpdateTabPos never hides.
            case TTabMission.enDaily:
                if (UIController.GetInstance().IsWindowOpened(Common.Window.QuestDaily))
                {
                    if (mTabDaily != null)
                    {
                        mTabDaily.pressed = true;
                    }
                }
                else
                {
                    if (mTabZhuxian != null)
                    {
                        mTabZhuxian.pressed = true;
                    }
                }
                break;
            case TTabMission.enXianmeng:
                if (mTabXianmeng != null)
                {
                    mTabXianmeng.pressed = true;
                }
                break;
            case TTabMission.enShiMen:
                if (mTabShiMen != null)
                {
                    mTabShiMen.pressed = true;
                }
                break;
            case TTabMission.enBianjing:
                if (mTabBianjing != null)
                {
                    mTabBianjing.pressed = true;
                }
                break;
            case TTabMission.enActive:
                if (mTabActive != null)
                {
                    mTabActive.pressed = true;
                }
                break;
            // Any unlisted tab value takes the same daily-or-Zhuxian choice as enDaily.
            default:
                if (UIController.GetInstance().IsWindowOpened(Common.Window.QuestDaily))
                {
                    if (mTabDaily != null)
                    {
                        mTabDaily.pressed = true;
                    }
                }
                else
                {
                    if (mTabZhuxian != null)
                    {
                        mTabZhuxian.pressed = true;
                    }
                }
                break;
        }
        //是否侦听
        SetEventListen(true);
    }
    /// <summary>
    /// Ends any pending recovery and drops the preselection events, so a later open without
    /// parameters does not reuse them; event handlers stay registered until OnRemove.
    /// </summary>
    public override void OnClose()
    {
        QuestMgrEx.Singleton.mIsRecovery = false;
        QuestMgrEx.Singleton.mRecoveryQuestId = 0;
        mTrackQuestEvent = EQuestEventType.EEventTypeCount;
        mLoveQuestEvent = EQuestSubEventType.UnKonw;
    }

    /// <summary>
    /// Adds or removes all five quest-event handlers together; returns at once when the requested
    /// state is already current, so adds and removes stay paired.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEDailyChanged, OnQuestDailyChanged);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFlushQuestState, OnQuestChanged);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWindowStateChange, OnTabStateChanged);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GERefreshDailyProcess, OnDailyChanged);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEDailyRemoeveOne, OnDailyRemove);
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFlushQuestState, OnQuestChanged);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEDailyChanged, OnQuestDailyChanged);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEWindowStateChange, OnTabStateChanged);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GERefreshDailyProcess, OnDailyChanged);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEDailyRemoeveOne, OnDailyRemove);
        }
        mEveListen = bListen;

    }

    /// <summary>
    /// Hands the progress label's current text to parseETag; an empty label does nothing.
    /// </summary>
    void OnClickTag(GameObject go)
    {
        if (mLabelProcess != null && !string.IsNullOrEmpty(mLabelProcess.text))
        {
            ClientCommon.parseETag(mLabelProcess.text);
        }
    }

    /// <summary>
    /// Shows the item tooltip for the slot's sheet; a slot with no sheet does nothing.
    /// </summary>
    private void OnItemClick(UIGameItemEx2 obj)
    {
        if (obj == null) return;
        ItemSheet item = obj.GetSheet();
        if (null != item)
        {
            CommonTipsManager.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);
        }
    }

    /// <summary>
    /// Daily changes only affect the daily, active and Bianjing tabs, so other tabs keep their list
    /// untouched.
    /// </summary>
    void OnQuestDailyChanged(ClientEvent eve)
    {
        // Red markers and list are refreshed only when one of those tabs is selected.
        if (mLastTab == TTabMission.enDaily || mLastTab == TTabMission.enActive || mLastTab == TTabMission.enBianjing)
        {
            FlushQuestState();
            PlushUIListView();
        }
    }

    /// <summary>
    /// Any quest state change refreshes all cue markers and rebuilds the current tab's list, which
    /// also resets its selection.
    /// </summary>
    void OnQuestChanged(ClientEvent eve)
    {
        FlushQuestState();
        PlushUIListView();
    }

    /// <summary>
    /// Redraws the existing list items without rebuilding, so the selection is kept.
    /// </summary>
    void OnDailyChanged(ClientEvent eve)
    {
        if(mListview == null)
        {
            return;
        }
        mListview.ChangeAllItem();
    }
    /// <summary>
    /// Removes one finished quest from the current list without a full rebuild. Parameter 0 carries
    /// the quest id as UInt32; a missing parameter or id 0 does nothing, though the cue markers are
    /// refreshed first in every case.
    /// </summary>
    void OnDailyRemove(ClientEvent eve)
    {
        FlushQuestState();
        if (null == eve || eve.GetParametersCout() < 1)
        {
            return;
        }
        if(mListview == null)
        {
            return;
        }

        UInt32 removeId = 0;
        eve.GetParameterUInt32(ref removeId, 0);
        if(removeId==0)
        {
            return;
        }
        // Refetch the list for the current tab so the list view and
        // QuestMgrEx.Singleton.mCurTabList agree after the removal.
        QuestMgrEx.Singleton.mCurTabList = QuestMgrEx.Singleton.GetQuestListByType(mListType);
        if (QuestMgrEx.Singleton.mCurTabList == null || QuestMgrEx.Singleton.mCurTabList.Count == 0)
        {
            if (null != mNull)
            {
                mNull.SetActive(true);
            }
            if (mTaskInfoObj != null)
            {
                mTaskInfoObj.SetActive(false);
            }
            mListview.Clear();
            return;
        }
        // When the list view holds no more instances than quests left, the last instance is
        // dropped and the rest redrawn; for example 4 instances and 4 quests take this branch, 5
        // instances and 4 quests take the search below.
        if(mListview.GetChildInstanceCount()<= QuestMgrEx.Singleton.mCurTabList.Count)
        {
            mListview.SetSelectByIndex(mListview.GetMinInstanceIndex());
            mListview.ChangeAllItem();
            mListview.RemoveItem(mListview.GetChildInstanceCount() - 1);
        }
        else
        {
            UIShortQuest item = null;
            // Finds the instance showing the removed quest, removes it, selects index i again and
            // redraws; if no instance matches, the list is left as it was.
            for (int i = 0; i < mListview.GetChildInstanceCount(); i++)
            {
                item = mListview.GetInstance<UIShortQuest>(i);
                if (null == item)
                {
                    continue;
                }
                if(item.questid == removeId)
                {
                    mListview.RemoveItem(i);
                    mListview.SetSelectByIndex(i);
                    mListview.ChangeAllItem();
                    return;
                }

            }
        }
    }
    /// <summary>
    /// Window open states changed, so the set of visible tabs may have changed.
    /// </summary>
    void OnTabStateChanged(ClientEvent eve)
    {
        UpdateTabPos();
    }

    /// <summary>
    /// Shows each movable tab only while its window is opened and packs the visible ones into the
    /// recorded slots in a fixed order. For example, with the daily and ShiMen windows closed,
    /// Zhixian moves to slot 0, Xianmeng to slot 1, Active to slot 2 and Bianjing to slot 3. The
    /// Zhuxian tab is never moved or hidden.
    /// </summary>
    private void UpdateTabPos()
    {
        if (mDefaultPos == null)
        {
            return;
        }
        int tabIndex = 0;
        if (mTabDaily != null)
        {
            bool bOpen = UIController.GetInstance().IsWindowOpened(Common.Window.QuestDaily);
            mTabDaily.gameObject.SetActive(bOpen);
            if (bOpen)
            {
                mTabDaily.gameObject.transform.localPosition = mDefaultPos[tabIndex];
                tabIndex++;
            }
        }

        if (mTabZhixian != null)
        {
            bool bOpen = UIController.GetInstance().IsWindowOpened(Common.Window.QuestZhixian);
            mTabZhixian.gameObject.SetActive(bOpen);
            if (bOpen)
            {
                mTabZhixian.gameObject.transform.localPosition = mDefaultPos[tabIndex];
                tabIndex++;
            }
        }

        if (mTabShiMen != null)
        {
            bool bOpen = UIController.GetInstance().IsWindowOpened(Common.Window.QuestShiMen);
            mTabShiMen.gameObject.SetActive(bOpen);
            if (bOpen)
            {
                mTabShiMen.gameObject.transform.localPosition = mDefaultPos[tabIndex];
                tabIndex++;
            }
        }

        if (mTabXianmeng != null)
        {
            // The Xianmeng tab follows the QuestActivity window, the Active tab QuestFestival and
            // the Bianjing tab QuestBianDaily.
            bool bOpen = UIController.GetInstance().IsWindowOpened(Common.Window.QuestActivity);
            mTabXianmeng.gameObject.SetActive(bOpen);
            if (bOpen)
            {
                mTabXianmeng.gameObject.transform.localPosition = mDefaultPos[tabIndex];
                tabIndex++;
            }
        }

        if (mTabActive != null)
        {
            bool bOpen = UIController.GetInstance().IsWindowOpened(Common.Window.QuestFestival);
            mTabActive.gameObject.SetActive(bOpen);
            if (bOpen)
            {
                mTabActive.gameObject.transform.localPosition = mDefaultPos[tabIndex];
                tabIndex++;
            }
        }

        if (mTabBianjing != null)
        {
            bool bOpen = UIController.GetInstance().IsWindowOpened(Common.Window.QuestBianDaily);
            mTabBianjing.gameObject.SetActive(bOpen);
            if (bOpen)
            {
                mTabBianjing.gameObject.transform.localPosition = mDefaultPos[tabIndex];
                tabIndex++;
            }
        }
    }

    // ui event
    void OnButtonCloseClicked()
    {
        GameUIManager.instance.CloseWindowToRollback("task_panel");
    }
    void OnButtonHelpClicked(GameObject button)
    {
    }

    /// <summary>
    /// Turns the shown quest into a tag string for ClientCommon.parseETag and closes the panel; the
    /// branch depends on the quest state, then on its event type. Daily and HUODONG quests ready to
    /// commit are committed directly and the panel stays open.
    /// </summary>
    void OnBtnTrackClicked()
    {
        if (mQuest == null)
        {
            return;
        }

        // Not yet accepted: build a tag pointing at the accept NPC's map and position, with the
        // accept prompt as its text.
        if (mQuest.quest_state == (int)PBQuestState.eQuestState_acceptable)
        {
            mStrBuilder.Length = 0;
            PBNPCInfo npcInfo = NPCManager.GetInstance().GetNPCInfoByAlias(mQuest.npc_accept);
            if (npcInfo != null)
            {
                // Tag fields in order: map id, x, y, quest id, target kind, NPC alias; the text
                // after the bracket is the shown string.
                mStrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6}]{7}[/E]", "useless", npcInfo.map_id, npcInfo.pos_x,
                
                    npcInfo.pos_y, mQuest.quest_id, (int)(ETagType.ETagType_Npc), mQuest.npc_accept, T3StringManager.StringManagerParser.instance().GetStaticStringVal("quest_goto_accept")); ///开始该任务，请先到{npc_name}处开始
            }
            else
            {
                // Without NPC data, only the prompt text is passed on, with no tag.
                mStrBuilder.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("quest_goto_accept"));
            }
        }
        else if (mQuest.quest_state == (int)PBQuestState.eQuestState_comitting)
        {
            if (mQuest.quest_type == (int)enQuestType.MISSION_TYPE_DAILY ||
                mQuest.quest_type == (int)enQuestType.MISSION_TYPE_HUODONG)
            {
                QuestMgrEx.Singleton.CommitDaily(mQuest.quest_id);
                return;
            }

            mStrBuilder.Length = 0;
            PBNPCInfo npcInfo = NPCManager.GetInstance().GetNPCInfoByAlias(mQuest.npc_commit);
            if (npcInfo != null)
            {
                // This form adds three fields after the alias, {8} the NPC name key, {9} the quest
                // camp and {10} the commit NPC camp, while {7}, the localized NPC name, is the
                // shown text.
                mStrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6},{8},{9},{10}]{7}[/E]", "useless", npcInfo.map_id, npcInfo.pos_x,
                    npcInfo.pos_y, mQuest.quest_id, (int)(ETagType.ETagType_Npc), mQuest.npc_commit, StrMgrEx.Singleton.GetStr(npcInfo.npc_name), npcInfo.npc_name, mQuest.camp.ToString(), mQuest.npc_commit_camp.ToString()); ///回到{npc_name}处完成任务
            }
            else
            {
                mStrBuilder.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("quest_goto_commit"));
            }
        }
        else
        {
            // When the manager handles the quest by entering a dungeon, the panel just closes.
            if (QuestMgrEx.Singleton.TrackNpcEnterDungeon(mQuest))
            {
                GameUIManager.instance.CloseWindowToRollback("task_panel");
                return;
            }
            if (mQuest.event_type == (int)EQuestEventType.EEventType_QuestionPhoto)
            {
                // Photo questions open the photograph panel and commit at once; this panel is not
                // closed here.
                GameUIManager.instance.ShowWindow("photograph_panel", true);
                QuestMgrEx.Singleton.CommitQuestion(mQuest.quest_id);
                return;
            }
            else if (mQuest.event_type == (int)EQuestEventType.EEventType_Tanbao)
            {
                if (mQuest == null)
                {
                    return;
                }
                // Treasure quests only record the current quest id and then continue to the common
                // path below.
                QuestMgrEx.Singleton.SetCurQuestID(mQuest.quest_id);
            }
            else if (mQuest.event_type == (int)EQuestEventType.EEventType_FuCao)
            {
                if (mQuest == null || mQuest.goal == null || mQuest.goal.dyn_str == null || mQuest.goal.dyn_str.str_params == null)
                {
                    return;
                }
                mStrBuilder.Length = 0;
                // Builds an entity tag from the goal parameters: [0], [1], [2] and [4] fill the
                // first four fields, [3] is turned into the entity key by GetNPCEntityStr and its
                // localized text is the shown text.
                mStrBuilder.AppendFormat("\n[E=28,{0},{1},{2},{3},{4},{5},{6}]{7}[/E]",
                     mQuest.goal.dyn_str.str_params[0].param_str, mQuest.goal.dyn_str.str_params[1].param_str,
                     mQuest.goal.dyn_str.str_params[2].param_str, mQuest.goal.dyn_str.str_params[4].param_str,
                     (int)(ETagType.ETagType_Entity), mQuest.npc_commit, GetNPCEntityStr(mQuest.goal.dyn_str.str_params[3].param_str), StrMgrEx.Singleton.GetStr(mQuest.goal.dyn_str.str_params[3].param_str));
                ClientCommon.parseETag(mStrBuilder.ToString());
                QuestMgrEx.Singleton.SetCurQuestID(mQuest.quest_id);
                GameUIManager.instance.CloseWindowToRollback("task_panel");
                return;
            }

            // Daily and HUODONG quests are tracked without raising GEChangeTrack.
            if (mQuest.quest_type != (int)enQuestType.MISSION_TYPE_DAILY && mQuest.quest_type != (int)enQuestType.MISSION_TYPE_HUODONG)
            {
                ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeTrack);
            }

            // If the localized quest description is itself a tag that parseETag acts on, that is
            // enough and the panel closes.
            if (ClientCommon.parseETag(StrMgrEx.Singleton.GetStr(mQuest.quest_desc)))
            {
                GameUIManager.instance.CloseWindowToRollback("task_panel");
                return;
            }
            // Escort quests route to the commit NPC in the same form as the accept branch, with
            // the NPC's localized name as text.
            if (mQuest.event_type == (int)EQuestEventType.EEventType_Escort) //押镖任务
            {
                mStrBuilder.Length = 0;
                PBNPCInfo npcInfo = NPCManager.GetInstance().GetNPCInfoByAlias(mQuest.npc_commit);
                if (npcInfo != null)
                {
                    mStrBuilder.AppendFormat("{0}\n[E=28,{1},{2},{3},{4},{5},{6}]{7}[/E]", "useless", npcInfo.map_id, npcInfo.pos_x,
                        npcInfo.pos_y, mQuest.quest_id, (int)(ETagType.ETagType_Npc), mQuest.npc_commit, StrMgrEx.Singleton.GetStr(npcInfo.npc_name)); ///回到{npc_name}处完成任务
                }
                else
                {
                    mStrBuilder.AppendFormat(T3StringManager.StringManagerParser.instance().GetStaticStringVal("quest_goto_commit"));
                }
            }
            else
            {
                mStrBuilder.Length = 0;
                // Other quests pass their localized goal text on as the tag source.
                mStrBuilder.Append(StrMgrEx.Singleton.GetStr(mQuest.goal.dyn_str));
            }
        }
        // Every branch that reaches here hands the built string to parseETag and closes the panel
        // to the previous window.
        ClientCommon.parseETag(mStrBuilder.ToString());
        GameUIManager.instance.CloseWindowToRollback("task_panel");
    }
    /// <summary>
    /// Abandons the shown quest only when one is set, it has been accepted (not merely acceptable)
    /// and its may_giveup flag is set.
    /// </summary>
    void OnBtnGiveupClicked()
    {
        if (mQuest == null)
        {
            return;
        }
        if (mQuest.quest_state == (int)PBQuestState.eQuestState_acceptable)
        {
            return;
        }

        if (!mQuest.may_giveup)
        {
            return;
        }

        QuestMgrEx.Singleton.AbandonQuest(mQuest.quest_id);
    }
    /// <summary>
    /// Each tab handler clears the detail area, records its tab (kept across opens through the
    /// static field), sets the quest type to list and rebuilds: Active lists HUODONG quests.
    /// </summary>
    void OnTabActiveClicked(ExUIWidget sender)
    {
        ClearQuest();
        mLastTab = TTabMission.enActive;
        mListType = enQuestType.MISSION_TYPE_HUODONG;
        PlushUIListView();
    }

    /// <summary>
    /// Bianjing lists BIANJING quests; a pending track event preselects inside PlushUIListView only
    /// on this tab.
    /// </summary>
    void OnTabBianjingClicked(ExUIWidget sender)
    {
        ClearQuest();
        mLastTab = TTabMission.enBianjing;
        mListType = enQuestType.MISSION_TYPE_BIANJING;
        PlushUIListView();
    }

    void OnTabShiMenClicked(ExUIWidget sender)
    {
        ClearQuest();
        mLastTab = TTabMission.enShiMen;
        mListType = enQuestType.MISSION_TYPE_SHIMEN;
        PlushUIListView();
    }

    /// <summary>
    /// Zhuxian lists ZHENGZHUAN quests.
    /// </summary>
    void OnTabZhuxianClicked(ExUIWidget sender)
    {
        ClearQuest();
        mLastTab = TTabMission.enZhuxian;
        mListType = enQuestType.MISSION_TYPE_ZHENGZHUAN;
        PlushUIListView();
    }
    /// <summary>
    /// Zhixian lists ZHIXIAN quests; the love sub event preselects inside PlushUIListView only on
    /// this tab.
    /// </summary>
    void OnTabZhixianClicked(ExUIWidget sender)
    {
        ClearQuest();
        mLastTab = TTabMission.enZhixian;
        mListType = enQuestType.MISSION_TYPE_ZHIXIAN;
        PlushUIListView();
    }
    /// <summary>
    /// Xianmeng lists JUNTUAN quests.
    /// </summary>
    void OnTabXianmengClicked(ExUIWidget sender)
    {
        ClearQuest();
        mLastTab = TTabMission.enXianmeng;
        mListType = enQuestType.MISSION_TYPE_JUNTUAN;
        PlushUIListView();
    }
    /// <summary>
    /// Daily lists DAILY quests.
    /// </summary>
    void OnTabDailyClicked(ExUIWidget sender)
    {
        ClearQuest();
        mLastTab = TTabMission.enDaily;
        mListType = enQuestType.MISSION_TYPE_DAILY;
        PlushUIListView();
    }

    #endregion
    /// <summary>
    /// Rebuilds the list for mListType and chooses the selected row. The fetched list is stored in
    /// QuestMgrEx.Singleton.mCurTabList; an empty or missing list shows the "none" marker and hides
    /// the detail area.
    /// </summary>
    void PlushUIListView()
    {
        if(mListview == null)
        {
            return;
        }
        mListview.Clear();

        QuestMgrEx.Singleton.mCurTabList = QuestMgrEx.Singleton.GetQuestListByType(mListType);
        if (QuestMgrEx.Singleton.mCurTabList == null || QuestMgrEx.Singleton.mCurTabList.Count == 0)
        {
            if (null != mNull)
            {
                mNull.SetActive(true);
            }
            if (mTaskInfoObj != null)
            {
                mTaskInfoObj.SetActive(false);
            }
            mListview.Clear();
            return;
        }

        if (null != mNull)
        {
            mNull.SetActive(false);
        }

        if (mTaskInfoObj != null)
        {
            mTaskInfoObj.SetActive(true);
        }

        // Creates one item per quest in the current list.
        mListview.AddItem<UIShortQuest>(QuestMgrEx.Singleton.mCurTabList.Count,false);

        //if current tab is last select tab, then select recovery quest
        if(QuestMgrEx.Singleton.mIsRecovery)
        {
            // set flag to false
            QuestMgrEx.Singleton.mIsRecovery = false;

            int index = GetCurIndex(QuestMgrEx.Singleton.mCurTabList);
            mListview.SetSelectByIndex(index);
        }
        else
        {
            mListview.SetSelectByIndex(0);
        }
        
        // A Bianjing track event overrides the earlier selection: the first quest whose event_type
        // matches is selected, otherwise row 0.
        if (mTrackQuestEvent != EQuestEventType.EEventTypeCount && mLastTab == TTabMission.enBianjing)
        {
            for (int index = 0; index < QuestMgrEx.Singleton.mCurTabList.Count; ++index)
            {
                PBQuest pbQuest = QuestMgrEx.Singleton.mCurTabList[index];
                if (pbQuest == null)
                {
                    continue;
                }
                if (pbQuest.event_type == (int)mTrackQuestEvent)
                {
                    mListview.SetSelectByIndex(index);
                    return;
                }
            }
            mListview.SetSelectByIndex(0);
        }
        else if (xyjClient.Setting != null && mLoveQuestEvent == EQuestSubEventType.enLove && mLastTab == TTabMission.enZhixian)
        {
            List<string> list = xyjClient.Setting.TrackQuest;
            if (list == null)
            {
                mListview.SetSelectByIndex(0);
                return;
            }

            int index = QuestMgrEx.Singleton.mCurTabList.Count;
            for (int i = 0; i < index; ++i)
            {
                PBQuest pbQuest = QuestMgrEx.Singleton.mCurTabList[i];
                if (pbQuest == null)
                {
                    continue;
                }
                if (list.Contains(pbQuest.quest_id.ToString()))
                {
                    mListview.MoveTo(i, true);
                    mListview.SetSelectByIndex(i);
                    return;
                }
            }
            mListview.SetSelectByIndex(0);
        }
    }

    #region set controls info

    /// <summary>
    /// Returns the index of the quest whose id equals the recovery quest id; a null list, null
    /// entries or no match give 0, so selection falls back to the first row.
    /// </summary>
    int GetCurIndex(List<PBQuest> mlist)
    {
        if (mlist == null)
        {
            return 0;
        }

        for (int i = 0; i < mlist.Count; ++i )
        {
            if(mlist[i] == null)
            {
                continue;
            }
            if(mlist[i].quest_id == QuestMgrEx.Singleton.mRecoveryQuestId )
            {
                return i;
            }
        }
        return 0;
    }
    /// <summary>
    /// Handler for GERefreshTaskUI: parameter 0 should be the PBQuest to show. A read failure is
    /// logged and treated like a null quest, which empties the detail area through ClearQuest.
    /// </summary>
    void SetQuest(ClientEvent eve)
    {
        //获取参数
        PBQuest quest = null;
        try
        {
            eve.GetParameter<PBQuest>(ref quest, 0);
        }
        catch (Exception e)
        {
            DebugLog.LogException(e.Message);
        }

        //没有任务需显示
        if (null == quest)
        {
            ClearQuest();
        }
        else
        {
            //设置Quest
            mQuest = quest;

            //参数解析
            if (mLabelProcess != null)
            {
                // For FuCao quests the progress text drops every "$" and every occurrence of the
                // QuestDelDes static string before display.
                if (mQuest.event_type == (int)EQuestEventType.EEventType_FuCao)
                {
                    string processStr = StrMgrEx.Singleton.GetStr(mQuest.goal.dyn_str);
                    if (processStr.Contains("$"))
                    {
                        processStr = processStr.Replace("$", string.Empty);
                    }
                    if (processStr.Contains(T3StringManager.StringManagerParser.instance().GetStaticStringVal("QuestDelDes")))
                    {
                        processStr = processStr.Replace(T3StringManager.StringManagerParser.instance().GetStaticStringVal("QuestDelDes"), string.Empty);
                    }
                    mLabelProcess.text = processStr;

                }
                else
                {
                    mLabelProcess.text = StrMgrEx.Singleton.GetStr(mQuest.goal.dyn_str);
                }
            }


            //设置描述
            if (null != mRLabelDesc)
            {
                // Description markers for monsters or NPCs are replaced with localized names by
                // GetDescStr.
                mRLabelDesc.text = GetDescStr(StrMgrEx.Singleton.GetStr(mQuest.quest_desc));
            }

            //设置奖励
            int realCount = 0;
            // realCount counts rewards whose ItemSheet was found, and each pass writes the slot at
            // realCount, so found rewards fill slots from the front and a reward whose sheet is
            // missing takes no slot. With two found rewards, slots 0 and 1 get them, slot 2 is
            // given a null sheet for passes 2 and 3, and the loop below hides slots 2 and 3.
            for (int i = 0; i < mItemGrids.Length; ++i)
            {
                UIGameItemEx2 uiItem = mItemGrids[realCount];
                if (null == uiItem)
                    continue;
                //服务器传来的数据的个数少于界面可以放的item个数，则把多余的item置空
                if(mQuest.rewards == null || i >= mQuest.rewards.Count)
                {
                    uiItem.SetSheet(null);
                    continue;
                }
                    
                ItemSheet sheet = SheetManager.GetInstance().GetSheetByID(mQuest.rewards[i].sheet_id) as ItemSheet;
                if (sheet == null)
                    continue;

                uiItem.SetSheet(sheet, mQuest.rewards[i].quantity);
                realCount++;
            }
            //然后置空界面中多余的item,从上一次服务器下发的item的个数下一个开始置空
            for (int i = realCount; i < mItemGrids.Length; ++i)
            {
                if (mItemGrids[i] == null)
                    continue;
                mItemGrids[i].gameObject.SetActive(false);
            }

            //显示放弃按钮
            if (null != mButtonGiveup)
            {
                // The second call sets the final state, so the give-up button ends hidden whatever
                // the quest state.
                mButtonGiveup.gameObject.SetActive(mQuest.quest_state != (int)PBQuestState.eQuestState_acceptable);
                mButtonGiveup.gameObject.SetActive(false);
            }

            //是可接，已完成，未完成字符串
            if (null != mButtonTrackLbl)
            {
                // Track button text follows the quest state; states not listed keep the previous
                // text.
                switch (mQuest.quest_state)
                {
                    case (int)PBQuestState.eQuestState_acceptable:
                        mButtonTrackLbl.text = StrMgrEx.Singleton.GetStr("mis_accept");
                        break;
                    case (int)PBQuestState.eQuestState_comitting:
                        mButtonTrackLbl.text = StrMgrEx.Singleton.GetStr("mis_commit");
                        break;
                    case (int)PBQuestState.eQuestState_accepted:
                        mButtonTrackLbl.text = StrMgrEx.Singleton.GetStr("mis_track");
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Empties the detail area and forgets the quest, so track and give-up do nothing until
    /// SetQuest runs again; the track button text is left as it was.
    /// </summary>
    void ClearQuest()
    {
        mQuest = null;
        if (null != mRLabelDesc)
        {
            mRLabelDesc.text = string.Empty;
        }

        if (mLabelProcess != null)
        {
            mLabelProcess.text = string.Empty;
        }
        for (int i = 0; i < mItemGrids.Length; ++i)
        {
            UIGameItemEx2 uiItem = mItemGrids[i];
            if (null == uiItem)
                continue;
            uiItem.Clear();
        }
    }
    #endregion
    #region help funcs
    /// <summary>
    /// Replaces the first %path_2_monster marker with the localized creature name. The key starts
    /// 16 characters after the marker, one past its 15 characters, and ends at the next single
    /// quote; the text up to the next "}" is dropped. With the marker at index 2 and the quote at
    /// 21, the key is Substring(18, 3) and is looked up with ".creature_name" added. Without this
    /// marker the NPC form is tried instead.
    /// </summary>
    private string GetDescStr(string orginalStr)
    {
        if (orginalStr == null)
        {
            return null;
        }
        int pos = orginalStr.IndexOf("%path_2_monster");
        if (pos == -1)
        {
            return GetDescNpcStr(orginalStr);
        }
        try
        {
            //索引起点
            //0123456789012345678

            int posEnd = orginalStr.IndexOf("'", pos);
            string start = orginalStr.Substring(0, pos);
            string s = orginalStr.Substring(pos + 16, posEnd - pos - 16);
            int posEnd2 = orginalStr.IndexOf("}", posEnd);
            string end = orginalStr.Substring(posEnd2 + 1, orginalStr.Length - posEnd2 - 1);
            string result = start + StrMgrEx.Singleton.GetStr(s + ".creature_name") + end;
            return result;
        }
        catch
        {

            return orginalStr;
        }
    }

    /// <summary>
    /// Same scheme as GetDescStr for the first %path_2_npc marker: the key starts 12 characters
    /// after the marker start, one past its 11 characters, ends at the next quote, and is looked up
    /// as is; a string without the marker is returned unchanged.
    /// </summary>
    private string GetDescNpcStr(string orginalStr)
    {
        if (orginalStr == null)
        {
            return null;
        }
        int pos = orginalStr.IndexOf("%path_2_npc");
        if (pos == -1)
        {
            return orginalStr;
        }
        try
        {
            //索引起点
            //0123456789012345678

            int posEnd = orginalStr.IndexOf("'", pos);
            string start = orginalStr.Substring(0, pos);
            string s = orginalStr.Substring(pos + 12, posEnd - pos - 12);
            int posEnd2 = orginalStr.IndexOf("}", posEnd);
            string end = orginalStr.Substring(posEnd2 + 1, orginalStr.Length - posEnd2 - 1);
            string result = start + StrMgrEx.Singleton.GetStr(s) + end;
            return result;
        }
        catch
        {
            return orginalStr;
        }
    }

    /// <summary>
    /// 返回NPC或者char的Entity
    /// </summary>
    private string GetNPCEntityStr(string orginalStr)
    {
        // Null or empty input gives an empty string rather than null.
        if (string.IsNullOrEmpty(orginalStr))
        {
            return string.Empty;
        }
        // Every occurrence is replaced, turning a name key into the entity key used in the FuCao
        // entity tag.
        orginalStr = orginalStr.Replace("creature_name", "creature");
        return orginalStr;
    }

    /// <summary>
    /// Shows each tab's cue marker when the count GetCanCommitNormalQuestListNB returns for that
    /// quest type's list is positive, and hides it otherwise; all seven types are checked on every
    /// call.
    /// </summary>
    private void FlushQuestState()
    {
        List<PBQuest> huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_ZHENGZHUAN);
        int count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (mZhuxianRed != null)
        {
            mZhuxianRed.SetActive(count > 0);
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_DAILY);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (mDailyRed != null)
        {
            mDailyRed.SetActive(count > 0);
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_ZHIXIAN);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (mZhixianRed != null)
        {
            mZhixianRed.SetActive(count > 0);
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_JUNTUAN);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (mXianmengRed != null)
        {
            mXianmengRed.SetActive(count > 0);
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_SHIMEN);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (mShiMenRed != null)
        {
            mShiMenRed.SetActive(count > 0);
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_BIANJING);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (mBianjingRed != null)
        {
            mBianjingRed.SetActive(count > 0);
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_HUODONG);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (mActiveRed != null)
        {
            mActiveRed.SetActive(count > 0);
        }
    }

    /// <summary>
    /// Sets tabType to the first quest type with a positive committable count, checked in the order
    /// Zhuxian, Daily, Zhixian, ShiMen, Xianmeng, Active, Bianjing; when none has any, tabType
    /// keeps its incoming value.
    /// </summary>
    private void GetQuestTabState(ref TTabMission tabType)
    {
        List<PBQuest> huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_ZHENGZHUAN);
        int count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (count > 0)
        {
            tabType = TTabMission.enZhuxian;
            return;
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_DAILY);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (count > 0)
        {
            tabType = TTabMission.enDaily;
            return;
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_ZHIXIAN);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (count > 0)
        {
            tabType = TTabMission.enZhixian;
            return;
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_SHIMEN);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (count > 0)
        {
            tabType = TTabMission.enShiMen;
            return;
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_JUNTUAN);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (count > 0)
        {
            tabType = TTabMission.enXianmeng;
            return;
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_HUODONG);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (count > 0)
        {
            tabType = TTabMission.enActive;
            return;
        }

        huodonglist = QuestMgrEx.Singleton.GetQuestListByType(enQuestType.MISSION_TYPE_BIANJING);
        count = QuestMgrEx.Singleton.GetCanCommitNormalQuestListNB(huodonglist);
        if (count > 0)
        {
            tabType = TTabMission.enBianjing;
            return;
        }
    }
    #endregion
}

/// <summary>
/// Kind of target an E=28 route tag built by the quest panel walks to (the tag's fifth field):
/// an NPC found by alias, or a scene entity named by the goal parameters. The numbers follow the
/// quest EventType kinds (creature 1, entity 2).
/// </summary>
internal enum ETagType
{
    ETagType_Npc = 1,
    /// <summary>
    /// Only the FuCao branch of OnBtnTrackClicked uses this kind; the tag then carries npc_commit
    /// and the entity key from GetNPCEntityStr after it.
    /// </summary>
    ETagType_Entity = 2,
}
