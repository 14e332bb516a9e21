/*
 * A row in the daily activity list that shows one activity entry, chosen by its list index from
 * ActivityManager's list for the current tab. Awake looks up the row's child widgets and hooks the
 * press, click and apply-button handlers. OnInitItem fills the name, done/total count, liveness
 * reward and icon, works out the finish state, and calls ShowLimitCondition to set the open-time
 * label and apply button for the tab type. It also marks rows found in
 * CDailyActivityPanel.m_MatchingDungeonList, which hides their recommendation stars, and can
 * restore the highlight of the row remembered in ActivityManager. Clicking the row opens a tip or
 * multi-player panel; the apply button checks the player's level, then starts or opens the
 * activity.
 */
using System;
using System.Collections.Generic;
using Com.Proto;
using Common;
using FenteDex;
using T3Sheets;
using T3StringManager;
using UnityEngine;

class LivenessItem : UIListItem
{
    private UIEventListener m_UiListener;                   // 监听器
    private UILabel mActivityNameLabel;
    private UILabel mActivityTimeLabel;                     // 活动开启时间标签
    private UILabel mActivityCountLabel;
    private UILabel mLivenessNumLabel;
    private UIButton mApplyButton;
    /// <summary>
    /// Bound to the "icon" sprite in Awake and filled from the entry sheet's tip icon; cleared and
    /// dropped in OnDestroy.
    /// </summary>
    private UIIconBaseEx mAwardIcon = new UIIconBaseEx();
    private GameObject mFinishGo;                           // 完成标记
    private ActivityEntrySheet mActivityEntrySheet;
    /// <summary>
    /// Reused buffer for the low-level message in OnApplyButtonClicked; its length is reset before
    /// each use.
    /// </summary>
    private System.Text.StringBuilderEx str = new System.Text.StringBuilderEx(32);

    private GameObject m_SelectGo;
    private GameObject m_OpenTimeGo;
    private GameObject m_MatchingGo;
    private UISprite m_BgSp;
    /// <summary>
    /// Three slots, filled in Awake from "star_00", "star_01" and "star_02" under the "star" child;
    /// ShowRecommendStar lights the first N of them.
    /// </summary>
    private UISprite[] m_RecommendStars = new UISprite[3];
    private GameObject m_StarGo;
    private UIDynamicEffect m_DynamicEffect;
    /// <summary>
    /// Set in OnInitItem before ShowLimitCondition runs, which reads it to hide the apply button or
    /// open-time label of a finished activity.
    /// </summary>
    private bool m_IsFinish = false;

    /// <summary>
    /// Dungeon sheet id passed to BeginActivity and to the multi-player panel; OnInitItem takes it
    /// from the entry sheet and replaces it with the matching list's value when this row is
    /// matching.
    /// </summary>
    private uint m_MatchingDungeon = 0;

    /// <summary>
    /// The finish mark, select frame, star effect and matching marker all start hidden; OnInitItem
    /// and SetInitSelectItem turn them on.
    /// </summary>
    void Awake()
    {
        mActivityNameLabel = ObjectCommon.GetChildUILabel(gameObject, "name");
        m_OpenTimeGo = ObjectCommon.GetChild(gameObject, "opentime", false);
        mActivityTimeLabel = ObjectCommon.GetChildUILabel(gameObject, "opentime/opentime");
        mActivityCountLabel = ObjectCommon.GetChildUILabel(gameObject, "time");
        mLivenessNumLabel = ObjectCommon.GetChildUILabel(gameObject, "number");
        mFinishGo = ObjectCommon.GetChild(gameObject, "finish", false);
        if (mFinishGo != null)
        {
            mFinishGo.SetActive(false);
        }
        mApplyButton = ObjectCommon.GetChildUIButton(gameObject, "btn");
        if (mApplyButton != null)
        {
            EventDelegate.Set(mApplyButton.onClick, OnApplyButtonClicked);
        }

        UISprite iconSprie = ObjectCommon.GetChildUISprite(gameObject, "icon");
        mAwardIcon.SetSprite(iconSprie);

        // 选择框
        m_SelectGo = ObjectCommon.GetChild(gameObject, "select", false);
        if (m_SelectGo != null)
        {
            m_SelectGo.gameObject.SetActive(false);
        }

        //背景
        m_BgSp = ObjectCommon.GetChildUISprite(gameObject, "bg");

        // UI监听器的处理
        if (gameObject != null)
        {
            // Press and click on the row itself come through a UIEventListener already on the
            // object; Awake adds none, so without one the row does not react to press or click.
            m_UiListener = gameObject.GetComponent<UIEventListener>();
            if (m_UiListener != null)
            {
                m_UiListener.onPress = PressActivityItem;
                m_UiListener.onClick = OnSelectItem;
            }
        }

        // 星星效果
        m_DynamicEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "u_zhiyin_star");
        if (m_DynamicEffect != null)
        {
            m_DynamicEffect.gameObject.SetActive(false);
        }


        //我的活动匹配中
        m_MatchingGo = ObjectCommon.GetChild(gameObject, "matching", false);
        if (m_MatchingGo != null)
        {
            m_MatchingGo.SetActive(false);
        }

        //推荐星
        m_StarGo = ObjectCommon.GetChild(gameObject, "star", false);
        for (int i = 0; i < m_RecommendStars.Length; i++)
        {
            m_RecommendStars[i] = ObjectCommon.GetChildUISprite(m_StarGo, "star_0" + i.ToString());
        }
        
    }

    void OnDestroy()
    {
        m_UiListener = null;
        if (mAwardIcon != null)
        {
            mAwardIcon.Clear();
            mAwardIcon = null;
        }
        mActivityNameLabel = null;
        mActivityTimeLabel = null;
        mActivityCountLabel = null;
        mLivenessNumLabel = null;
        mApplyButton = null;
        str.Remove(0, str.Length);
        mActivityEntrySheet = null;
        m_SelectGo = null;
        m_BgSp = null;
        m_MatchingGo = null;
        m_StarGo = null;
    }

    /// <summary>
    /// Reads the entry at mIndex from the current tab's list; a null list, an index past its end, a
    /// null entry, an unknown sheet name, or a missing name, count or liveness label makes it
    /// return before anything is drawn.
    /// </summary>
    public override void OnInitItem()
    {
        List<ActiveItemConf> activityIDList = Singleton<ActivityManager>.GetInstance().GetActivityListByType(Singleton<ActivityManager>.GetInstance().m_CurActivityTabType);
        if ((activityIDList == null) || (mIndex >= activityIDList.Count) || (activityIDList[mIndex] == null))
        {
            return;
        }

        ActiveItemConf itemConf = activityIDList[mIndex];
        ActivityEntrySheet entrySheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(itemConf.m_AcItem.m_ActSheetName);
        if (entrySheet == null)
        {
            return;
        }

        mActivityEntrySheet = entrySheet;
        if ((mActivityNameLabel == null) || (mActivityCountLabel == null) || (mLivenessNumLabel == null))
        {
            return;
        }

        if (mActivityEntrySheet != null)
        {
            // The localized "ActivityName" pattern takes the sheet's name as its first argument
            // and its open level as its second.
            mActivityNameLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("ActivityName"),
                                                    mActivityEntrySheet.GetName(),
                                                    Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(mActivityEntrySheet.sheetID.ID, string.Empty));
        }

        // The done and total counts are both looked up by this dungeon sheet id and the entry's
        // counter type.
        uint sheetID = Singleton<ActivityManager>.GetInstance().GetDungeonSheetId(entrySheet, -1);
        int curNum = Singleton<TimeManager>.GetInstance().GetDoneTime(sheetID, entrySheet.GetCounterType()); ;
        //如果次数存在限制
        int totalTimes = Singleton<TimeManager>.GetInstance().GetTotalTime(sheetID, entrySheet.GetCounterType());
        // A total of zero or less means no limit: the count label shows the "UnTimesLimit" string
        // instead of text such as "3/5".
        if (totalTimes <= 0)
        {
            mActivityCountLabel.text = StringManagerParser.instance().GetStaticStringVal("UnTimesLimit");
        }
        else
        {
            mActivityCountLabel.text = string.Format("{0}/{1}", curNum, totalTimes);
        }

        // With 5 done out of 5 the row is finished; with a total of 0 the comparison holds for any
        // non-negative count, so the next check forces unlimited entries to unfinished.
        m_IsFinish = (curNum >= totalTimes);
        if (totalTimes <= 0)
        {
            m_IsFinish = false;
        }

        if (mFinishGo != null)
        {
            // Entries with the counter_fwz_activity counter never show the finish mark.
            if (mActivityEntrySheet.GetCounterType() == (uint)ECounterType.counter_fwz_activity)
            {
                mFinishGo.gameObject.SetActive(false);
            }
            else
            {
                mFinishGo.gameObject.SetActive(m_IsFinish);
            }
        }

        // Must run after m_IsFinish is set, since it reads it.
        ShowLimitCondition(itemConf);

        string msgstr = string.Empty;
        // A maximum liveness of 0 shows the "noneLiveness" string; otherwise a value such as 20
        // shows as "+20".
        uint dwActivity = Singleton<ActivityManager>.GetInstance().GetMaxLiveness(entrySheet);
        if (dwActivity == 0)
        {
            msgstr = StringManagerParser.instance().GetStaticStringVal("noneLiveness");
        }
        else
        {
            msgstr = string.Format("+{0}", dwActivity);
        }
        mLivenessNumLabel.text = msgstr;
        SetActivityIcon(mAwardIcon, entrySheet);
        
        // The remembered row is scrolled into view and highlighted only while ActivityManager's
        // m_IsActivityPanelShow flag is set; OnShowActivityTip clears that flag and records the
        // clicked row's index.
        if (mIndex == Singleton<ActivityManager>.GetInstance().m_InitActivityItemIndex)
        {
            if (Singleton<ActivityManager>.GetInstance().m_IsActivityPanelShow)
            {
                listView.MoveTo(mIndex, true);
                SetInitSelectItem(true);
            }
        }
        // The matching marker is reset first because ShowRecommendStar reads its active state, so
        // the first call draws the stars as for a row that is not matching.
        if (m_MatchingGo != null)
        {
            m_MatchingGo.SetActive(false);
        }

        //推荐星
        ShowRecommendStar();

        //我的活动
        if (CDailyActivityPanel.m_MatchingDungeonList == null)
        {
            return;
        }

        // Without a matching list the method has already returned, so m_MatchingDungeon keeps its
        // previous value and neither the select frame nor the selection background is set below.
        m_MatchingDungeon = Singleton<ActivityManager>.GetInstance().GetDungeonSheetId(entrySheet, -1);
        // The matching list is keyed by row index, and its value replaces the dungeon id taken
        // from the sheet.
        bool isMatching = CDailyActivityPanel.m_MatchingDungeonList.ContainsKey(mIndex);
        if (isMatching)
        {
            if (m_MatchingGo != null)
            {
                m_MatchingGo.SetActive(true);
            }
            m_MatchingDungeon = CDailyActivityPanel.m_MatchingDungeonList[mIndex];
        }

        // Called again now that the matching marker may be on, so a matching row hides its stars.
        ShowRecommendStar();
        // This overrides the highlight set above for the remembered row: the select frame and star
        // effect end up on only when the row is matching.
        SetInitSelectItem(isMatching);
        // The background shows the selected sprite only for the list's current selection index.
        SetSelect(mIndex == this.mSelectIndex ? true : false);

    }

    /// <summary>
    /// Sets the open-time container, its label and the apply button by the current tab type; the
    /// entry sheet is looked up again by name from the given config.
    /// </summary>
    private void ShowLimitCondition(ActiveItemConf itemConf)
    {
        if ((mActivityTimeLabel == null) || (mApplyButton == null) || (itemConf == null))
        {
            return;
        }


        ActivityEntrySheet entrySheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(itemConf.m_AcItem.m_ActSheetName);

        switch (Singleton<ActivityManager>.GetInstance().m_CurActivityTabType)
        {
            //周活动显示时间
            case (int)ActivityType.WEEK:
                string desc = StringManagerParser.instance().GetStaticStringVal("activity_time_nolimit");
                // GetActivityOpenTime may replace the "activity_time_nolimit" text through the ref
                // argument; that text is written to the label whatever the status.
                EActivityTimeStatus status = Singleton<ActivityManager>.GetInstance().GetActivityOpenTime(itemConf, ref desc);

                bool isActiveOpenTime = false;
                // The open-time container shows only for an unfinished activity whose status is
                // not e_Arrive, and the apply button only for an unfinished one that is e_Arrive;
                // a finished activity shows neither.
                if (!m_IsFinish)
                {
                    isActiveOpenTime = (status == EActivityTimeStatus.e_Arrive ? false : true);
                }
                
                m_OpenTimeGo.SetActive(isActiveOpenTime);

                mApplyButton.gameObject.SetActive((status == EActivityTimeStatus.e_Arrive ? true : false) && !m_IsFinish);
                mActivityTimeLabel.text = desc;
                break;

            //精英活动需要等级
            case (int)ActivityType.ELITE:

                UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
                if (user == null)
                {
                    // Without a user entity only the open-time container is hidden; the apply
                    // button keeps its earlier state.
                    m_OpenTimeGo.SetActive(false);
                    return;
                }

                int openLevel = Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(entrySheet.sheetID.ID, string.Empty);
                // The level note shows only while the user is below the open level: with an open
                // level of 30, a level-25 user sees it and a level-30 user does not. Elite rows
                // never show the apply button.
                m_OpenTimeGo.SetActive((user.GetLevelValue() >= openLevel ? false : true));
                
                mApplyButton.gameObject.SetActive(false);

                mActivityTimeLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("needLevel"),
                                                        Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(entrySheet.sheetID.ID, string.Empty));
                break;

            case (int)ActivityType.MY_ACTIVITY:

                // My-activity rows always show the apply button and hide the finish mark,
                // overriding what OnInitItem set from m_IsFinish.
                if (mApplyButton != null)
                {
                    mApplyButton.gameObject.SetActive(true);
                }
                if (mFinishGo != null)
                {
                    mFinishGo.gameObject.SetActive(false);
                }

                if (m_OpenTimeGo != null)
                {
                    m_OpenTimeGo.SetActive(false);
                }
                
                break;
            default:
                // Other tabs hide the open-time container and show the apply button only for
                // unfinished activities.
                m_OpenTimeGo.SetActive(false);
                mApplyButton.gameObject.SetActive(!m_IsFinish);
                break;

        }
    }

    /// <summary>
    /// Gets the icon name and atlas from the sheet's tip icon through ref arguments and shows them
    /// with the item default icon type; a null icon or sheet is ignored.
    /// </summary>
    private void SetActivityIcon(UIIconBaseEx icon, ActivityEntrySheet entrySheet)
    {
        if ((icon == null) || entrySheet == null)
        {
            return;
        }

        string activityIconName = string.Empty;
        string activityIconAtlas = string.Empty;
        entrySheet.GetTipIcon(ref activityIconName, ref activityIconAtlas);

        icon.SetIcon(activityIconName, activityIconAtlas, DefaultIconType.DIT_Item);
    }

    /// <summary>
    /// Swaps the background sprite while the row is pressed; on release it sets the unselected
    /// sprite whatever SetSelect last set.
    /// </summary>
    private void PressActivityItem(GameObject go, bool state)
    {
        if (m_BgSp != null)
        {
            m_BgSp.spriteName = state ? "xuanzhong" : "weixuanzhong";
        }
    }

    /// <summary>
    /// 显示推荐星
    /// </summary>
    private void ShowRecommendStar()
    {
        // The sheet's recommendation count N lights the first N stars and dims the rest: with N =
        // 2, star_00 and star_01 get "xing1" and star_02 gets "xing0", and any count above 3
        // lights all three. A count of 0 hides the whole star group.
        if (m_RecommendStars == null || mActivityEntrySheet == null)
        {
            return;
        }

        //推荐星
        uint num = mActivityEntrySheet.GetRecommendStar();
        bool isShow = num == 0? false : true;

        //当为我的活动正在匹配时，不显示推荐
        if (num > 0 && m_MatchingGo != null && m_MatchingGo.activeSelf)
        {
            isShow = false;
        }

        for (int i =0; i < m_RecommendStars.Length; i++)
        {
            if (m_RecommendStars[i] == null)
            {
                continue;
            }

            if (i < num)
            {
                m_RecommendStars[i].spriteName = "xing1";
            }
            else
            {
                m_RecommendStars[i].spriteName = "xing0";
            }
        }

        if (m_StarGo != null)
        {
            m_StarGo.SetActive(isShow);
        }
    }

    /// <summary>
    /// The sheet's button count picks the panel: exactly 1 opens the tip panel with the sheet name;
    /// otherwise the multi-team-battle counter opens its own panel with the name, and any other
    /// counter opens the multi-player panel with the name and a dungeon id.
    /// </summary>
    private void OnShowActivityTip()
    {
        if (mActivityEntrySheet != null && mActivityEntrySheet.sheetID != null)
        {
            if (mActivityEntrySheet.GetBtnNum() == (uint)1)
            {
                GameUIManager.instance.ShowWindow("activity_tips_panel", true, mActivityEntrySheet.sheetID.Name, null);
            }
            else
            {
                //先弹出多人助战选择，匹配后自动弹出开始页面
                if (mActivityEntrySheet.GetCounterType() == (uint)ECounterType.counter_teambattle_multi)
                {
                    List<string> parameter = new List<string>();
                    parameter.Add(mActivityEntrySheet.sheetID.Name);
                    GameUIManager.instance.ShowWindow("activity_teambattlemultips_panel", true, parameter, null);
                }
                else
                {
                    List<string> parameter = new List<string>();
                    parameter.Add(mActivityEntrySheet.sheetID.Name);
                    // ActivityManager.m_OpenDungeonSheetId is used when nonzero; only when it is 0
                    // does this row's m_MatchingDungeon go to the panel.
                    uint openDungeon = ActivityManager.m_OpenDungeonSheetId == 0 ? m_MatchingDungeon : ActivityManager.m_OpenDungeonSheetId;
                    parameter.Add(openDungeon.ToString());
                    GameUIManager.instance.ShowWindow("activity_multips_panel", true, parameter, null);
                }

            }

            // Clearing the show flag and recording this index makes OnInitItem skip the scroll and
            // highlight while the flag stays cleared.
            Singleton<ActivityManager>.GetInstance().m_IsActivityPanelShow = false;
            Singleton<ActivityManager>.GetInstance().m_InitActivityItemIndex = mIndex;
        }
    }
    /// <summary>
    /// A missing sheet, sheet id or user entity makes the click do nothing. Below the open level
    /// only a message is shown, with the open level as the argument of the "LOW_LEVEL" pattern.
    /// </summary>
    private void OnApplyButtonClicked()
    {
        if ((mActivityEntrySheet == null) || (mActivityEntrySheet.sheetID == null))
        {
            return;
        }

        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }

        int openLevel = Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(mActivityEntrySheet.sheetID.ID, string.Empty);
        if (user.GetLevelValue() < openLevel)
        {
            if (str == null)
            {
                return;
            }
            str.Length = 0;
            str.AppendFormat(StringManagerParser.instance().GetStaticStringVal("LOW_LEVEL"), openLevel);
            Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(str.ToString(), string.Empty);
        }
        else
        {
            // More than one button sends the click to the tip flow; a count of 0 or 1 starts the
            // activity straight from the row.
            if (mActivityEntrySheet.GetBtnNum() > (uint)1)
            {
                OnShowActivityTip();
            }
            else
            {
                if (mActivityEntrySheet.GetCounterType() == (uint)ECounterType.counter_bing_exp_stage)
                {
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MULEXP_ACTIVITY");
                    // counter_bing_exp_stage returns before the tip panels close and before the remembered row is
                    // reset.
                    return;
                }
                else if (xyjClient.Setting != null 
                    && xyjClient.Setting.IsDirectGotoArena
                    && mActivityEntrySheet.GetCounterType() == (uint)ECounterType.counter_arena)
                {
                    // Arena entries go straight to the activity only when the client setting
                    // allows it; otherwise they start like any other entry, with this row's
                    // dungeon id.
                    Singleton<ActivityManager>.GetInstance().ActivityGoTo(mActivityEntrySheet);
                }
                else
                {
                    Singleton<ActivityManager>.GetInstance().BeginActivity(mActivityEntrySheet, m_MatchingDungeon, -1);
                }

                // After starting, the remembered row index is cleared and all three tip panels are
                // closed by name.
                Singleton<ActivityManager>.GetInstance().m_InitActivityItemIndex = -1;
                GameUIManager.instance.CloseWindowToRollback("activity_tips_panel");
                GameUIManager.instance.CloseWindowToRollback("activity_multips_panel");
                GameUIManager.instance.CloseWindowToRollback("activity_teambattlemultips_panel");

                Singleton<ActivityManager>.GetInstance().m_OpenOtherUI = true;
            }
        }
    }

    /// <summary>
    /// Selects this row in the list, then opens its tip, so one click both moves the selection and
    /// records the row index through OnShowActivityTip.
    /// </summary>
    private void OnSelectItem(GameObject gameObj)
    {
        if (listView == null)
        {
            return;
        }

        listView.SetSelectByIndex(mIndex);
        OnShowActivityTip();
    }

    /// <summary>
    /// Shows or hides the select frame and the star effect together; the effect is restarted with
    /// OnPlay(-1) only when turning on.
    /// </summary>
    private void SetInitSelectItem(bool active)
    {
        if (m_SelectGo != null)
        {
            m_SelectGo.SetActive(active);
        }

        if (m_DynamicEffect != null)
        {
            if (active == true)
            {
                m_DynamicEffect.OnPlay(-1);
            }
            m_DynamicEffect.gameObject.SetActive(active);
        }
    }

    public override void SetSelect(bool state)
    {
        if (m_BgSp != null)
        {
            m_BgSp.spriteName = state ? "xuanzhong" : "weixuanzhong";
        }
    }

    /// <summary>
    /// Turns off the select frame and star effect before the base class clears the row.
    /// </summary>
    public override void Clear()
    {
        SetInitSelectItem(false);
        base.Clear();
    }
}
