/*
 * Drives a popup for one activity or dungeon entry, covering its difficulty choice, rewards, cost,
 * join or match buttons and a list of open teams. OnShow takes the activity sheet name from the
 * first show parameter and an optional preselected dungeon id from the second, then FlushUI fills
 * every widget and runs OnDifficultyClick once. Each difficulty choice maps the button index to a
 * dungeon index through ActivityManager, then recomputes the selected dungeon sheet id, rewards
 * and cost, and sends a team-list request. While shown, the panel handles client events for match
 * refresh, item gain, team-list change and list request, and Update re-requests the list every few
 * seconds. Server replies are read from TeamManager's cached team info, and OnActivityTeamResponse
 * resizes the list view to match it.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

/// <summary>
/// 活动/副本组队,匹配或计时
/// </summary>
public class CActivityMulTipPanel : GameUIPanelBase
{
    /// <summary>
    /// Static, so other code can read the activity on show; OnShow replaces it only when a sheet
    /// name is passed, and it stays set after the panel closes.
    /// </summary>
    public static T3Sheets.ActivityEntrySheet m_CurrentActivitySheet =null;

    //当前选中的是哪个活动
    private string m_SheetName;
    //标题，活动名称
    private UILabel m_TitleLabel;
    //难度选择的Button列表（普通，困难把，地狱）
    private List<UIButton> m_DifficultiesBtns = new List<UIButton>();
    /// <summary>
    /// These four lists are filled in step in Awake, one entry per difficulty button found, so
    /// index i in each refers to the same button; a missing label or background child still adds a
    /// null entry, which keeps the indices aligned.
    /// </summary>
    private List<UILabel> m_DifficultiesLabels = new List<UILabel>();
    private List<GameObject> m_DifficultiesBgNormals = new List<GameObject>();
    private List<GameObject> m_DifficultiesBgSelects = new List<GameObject>();
    /// <summary>
    /// -1 means no difficulty chosen. OnShow resets it, and FlushUI forces it back to -1 for
    /// activities that are not raids. It is always passed through ActivityManager.GetDugeonIndex
    /// before it is used to look up a sheet.
    /// </summary>
    private int m_DifficultyButtonIndex = -1;
    //计时显示时间（0/1）
    private UILabel m_TimeLabel;
    //活动详细描述，副本怪物详情(本服首通，通关几率，推荐等级)
    private ExUIRichLabel m_DescLabel;
    //如：每日20：00开放
    private UILabel m_OpenTimeLabel;
    //奖励物品显示
    private List<UIGameItemEx2> m_AwardItems = new List<UIGameItemEx2>();
    //需要扣除的道具的数量（3/10）
    private UILabel m_CostItemNum;
    //匹配或申请开始游戏的标签。没玩忌。匹配状态如：取消匹配
    private UILabel m_MatchingLabel;               
    /// <summary>
    /// Text of the single join button (m_OkBtn). FlushMatchingBtn switches it between cancel,
    /// dungeon-entry and apply strings.
    /// </summary>
    private UILabel m_OneBtnMatchingLabel;    
    //只有一个按钮使用的按钮
    private UIButton m_OkBtn;
    //只有一个按钮的时候，创建队伍，需要显示。显示当前活动匹配等级和人数
    private UIButton m_CreateTeamAcitveBtn;
    /// <summary>
    /// FlushMatchingBtn sets it to the join or cancel string, in step with the match label.
    /// </summary>
    private UILabel m_CreateTeamAcitveBtnLabel;
    //如果需要三个Btn
    private GameObject m_ThreeBtnGo;
    /// <summary>
    /// Btn0, Btn1 and Btn2 under ThreeBtn call friends, fight and match. SetThreeBtnEnable enables
    /// or disables all three together.
    /// </summary>
    private UIButton mBtnFriend1;
    private UIButton mBtnFight1;
    private UIButton mBtnMatch1;
    //需要扣除物品的显示
    private GameObject m_CostItemGo;
    /// <summary>
    /// Shows the owned count against the required count of the cost item for the current
    /// difficulty.
    /// </summary>
    private UIGameItemEx2 m_CostItem;
    //组队列表
    private GameObject m_TeamGo;
    /// <summary>
    /// Holds one MulTeamItem row per entry in TeamManager's activity team list.
    /// </summary>
    private UIListView m_TeamList;
    /// <summary>
    /// 经验双倍
    /// </summary>
    private GameObject m_ExpGo;
    /// <summary>
    /// Used only for the activity whose sheet name equals Setting.ActivityShowExpSheetName; FlushUI
    /// fills it with the configured item and its count in the player's bag.
    /// </summary>
    private UIGameItemEx2 m_ExpGameItem;
    private UILabel m_ExpLabel;
    /// <summary>
    /// Counter type and resolved sheet id of the last team-list request. OnActivityTeamResponse
    /// compares them with the reply's m_ActType and m_ActParam, so replies for another activity are
    /// dropped on the first fill.
    /// </summary>
    private uint m_CounterType;
    private uint m_CounterId;
    //上面是控件（UI相关）
    //下面是功能相关
    public static uint m_CurSelDungeonSheetID;
    /// <summary>
    /// Set by ShowActCostInfo when the owned amount covers the cost. BeginApplay reads it to choose
    /// between opening the mall and applying.
    /// </summary>
    private bool m_CostEnough = false;
    /// <summary>
    /// Update adds Time.deltaTime here. With m_FlushTime at 3, a request goes out on the first
    /// frame after more than 3 seconds have passed, and the timer then restarts from 0.
    /// </summary>
    private float m_CurFlushTime = 0;
    //每几秒从服务器刷新一次列表
    private float m_FlushTime = 3;
    /// <summary>
    /// Placeholder shown by SetNoneTeamGoView when the team list is empty, with the notice label
    /// beneath it.
    /// </summary>
    private GameObject m_NoneTeamGo;
    private UILabel m_TeamNoticeLabel;

    /// <summary>
    /// Static team entry matched by leader_full_id, so that a rebuilt list reselects the same team.
    /// </summary>
    public static ZentaRix.PBMsgTeamInfo m_CurItemInfo;
    /// <summary>
    /// 子组件注册用于系统消息响应的基础控件，当前活动生效代码
    /// </summary>
    #region base
    private bool mEveListen = false;

    /// <summary>
    /// Adds or removes every event handler as a group. mEveListen makes repeated calls with the
    /// same value do nothing, so a second OnShow does not register the handlers twice, and a close
    /// without a show removes nothing.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                Common.GameEventID.GERefreshMacth,FlushMatchingBtn);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                Common.GameEventID.enGEItemAdd, FlushCostUI);
            // The match-refresh event has two handlers. One redraws the button labels
            // (FlushMatchingBtn) and this one sends a new team-list request, so a change in match
            // state updates both the labels and the list.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                Common.GameEventID.GERefreshMacth,
                SendMathchingList
            );
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
   Common.GameEventID.GEActivityTeamChange, OnActivityTeamResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                     Common.GameEventID.GERequestActTeamList, OnRequestActTeamList);
        }
        else
        {
            // Removal mirrors registration handler by handler. Any handler added above has to be
            // removed here with the same event id and method, or it stays attached after the panel
            // closes.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
            Common.GameEventID.GERefreshMacth,FlushMatchingBtn);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                Common.GameEventID.enGEItemAdd, FlushCostUI);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
              Common.GameEventID.GERefreshMacth,
              SendMathchingList
          );
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
     Common.GameEventID.GEActivityTeamChange, OnActivityTeamResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
         Common.GameEventID.GERequestActTeamList, OnRequestActTeamList);
        }

        mEveListen = bListen;
    }

    /// <summary>
    /// Looks up every widget by child path under Anchor/Window, checking each lookup for null. A
    /// missing child leaves its field null, and later methods skip that widget. If the window root
    /// itself is missing, none of the fields are set.
    /// </summary>
    private void Awake()
    {
        GameObject windowGo = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (windowGo == null)
        {
            return;
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(windowGo, "Btn0");
        if (closeBtn != null)
        {
            // Btn0 of the window closes the panel, and so does a click on the background.
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }
        UIEventListener bg = ObjectCommon.GetChildComponent<UIEventListener>(windowGo, "bg");
        if (bg != null)
        {
            bg.onClick = OnClickBgBtn;
        }
        GameObject p_myplay = ObjectCommon.GetChild(windowGo, "lv1", false);
        if (p_myplay != null)
        {
            m_CreateTeamAcitveBtn = ObjectCommon.GetChildUIButton(p_myplay, "BtnCreateTeam");
            m_CreateTeamAcitveBtnLabel = ObjectCommon.GetChildUILabel(p_myplay, "BtnCreateTeam/$l1");
            if (m_CreateTeamAcitveBtnLabel != null)
            {
                m_CreateTeamAcitveBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TeamActive_L");
            }
            if (m_CreateTeamAcitveBtn != null)
            {
                // Starts hidden. Both layouts in ShowBtns keep it hidden too, so only its label is
                // updated later.
                m_CreateTeamAcitveBtn.gameObject.SetActive(false);
                EventDelegate.Set(m_CreateTeamAcitveBtn.onClick, OnCreateTeamAcitive);
            }
            GameObject p_info = ObjectCommon.GetChild(p_myplay, "p_info", false);
            if (p_info != null)
            {
                GameObject difGo = ObjectCommon.GetChild(p_info, "b_lv", false);
                // Looks for up to four difficulty buttons, Btn0 to Btn3, under p_info/b_lv.
                // Missing ones are skipped, so the lists can hold fewer than four entries, and a
                // list index then need not match the child name.
                int btnNum = 4;
                if (m_DifficultiesBtns != null)
                {
                    for (int i = 0; i < btnNum; i++)
                    {
                        // The loop variable is copied so that each click delegate captures its own
                        // index. A C# for loop shares one variable across iterations, so capturing
                        // i directly would make every button report 4.
                        int index = i;
                        UIButton difBtn = ObjectCommon.GetChildUIButton(difGo, "Btn" + i);
                        if (difBtn == null)
                        {
                            continue;
                        }
                        m_DifficultiesBtns.Add(difBtn);
                        m_DifficultiesLabels.Add(ObjectCommon.GetChildUILabel(difBtn.gameObject, "lvlabel"));
                        m_DifficultiesBgNormals.Add(ObjectCommon.GetChild(difBtn.gameObject, "Background", false));
                        m_DifficultiesBgSelects.Add(ObjectCommon.GetChild(difBtn.gameObject, "Backgroundselect", false));
                        EventDelegate.Set(
                         difBtn.onClick, delegate()
                         {
                             OnDifficultyClick(index);
                         }
                     );
                    }
                }
                m_OpenTimeLabel = ObjectCommon.GetChildUILabel(p_info, "l_time");
                m_DescLabel = ObjectCommon.GetChildRichLabel(p_info, "rl_desc");
                m_ExpGo = ObjectCommon.GetChild(p_info, "p_exp_info", false);
                if (m_ExpGo != null)
                {
                    // Adds a UIGameItemEx2 component to the child "it", which FlushUI fills with
                    // the configured item and its count.
                    m_ExpGameItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(m_ExpGo, "it");
                    m_ExpLabel = ObjectCommon.GetChildUILabel(p_info, "l_exp_info");
                }
                m_TimeLabel = ObjectCommon.GetChildUILabel(p_info, "l_cishu_1");
            }
            m_TitleLabel = ObjectCommon.GetChildUILabel(p_myplay, "title");
            GameObject awardGo = ObjectCommon.GetChild(p_myplay, "p_reward", false);
            // Finds up to three reward slots, it0 to it2, and gives each a new UIGameItemEx2. The
            // "ss_get" marker under each slot starts hidden.
            for (int i = 0; i < 3; i++)
            {
                GameObject staGo = ObjectCommon.GetChild(awardGo, "it" + i, false);
                if (staGo == null)
                {
                    continue;
                }
                m_AwardItems.Add(staGo.AddComponent<UIGameItemEx2>());
                GameObject successGo = ObjectCommon.GetChild(staGo, "ss_get", false);
                if (successGo != null)
                {
                    successGo.SetActive(false);
                }
            }
            m_CostItemGo = ObjectCommon.GetChild(p_myplay, "p_cost", false);
            if (m_CostItemGo != null)
            {
                // The cost item lives in slot it3 under p_cost; its l_num child is the label that
                // ShowActCostInfo fills.
                m_CostItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(m_CostItemGo, "it3");
                if (m_CostItem != null)
                {
                    m_CostItemNum = ObjectCommon.GetChildUILabel(m_CostItem.gameObject, "l_num");
                }
            }
            m_ThreeBtnGo = ObjectCommon.GetChild(p_myplay, "ThreeBtn", false);
            if (m_ThreeBtnGo != null)
            {
                mBtnFriend1 = ObjectCommon.GetChildUIButton(m_ThreeBtnGo, "Btn0");
                mBtnFight1 = ObjectCommon.GetChildUIButton(m_ThreeBtnGo, "Btn1");
                mBtnMatch1 = ObjectCommon.GetChildUIButton(m_ThreeBtnGo, "Btn2");
                if (mBtnFriend1 != null)
                {
                    // Configures the button's click interval from ActivityManager's call-friend
                    // interval, with the string key ACTIVITY_REQUIRE_TOO_FREQUENCLY, so repeated
                    // friend calls are spaced out.
                    mBtnFriend1.mEditorStartInterval = true;
                    mBtnFriend1.mClickIntervalTime = FenteDex.Singleton<ActivityManager>.GetInstance().m_CallFirendInterTime;
                    mBtnFriend1.mClickIntervalKey = "ACTIVITY_REQUIRE_TOO_FREQUENCLY";
                    EventDelegate.Set(mBtnFriend1.onClick, OnBtnFriend);
                }
                if (mBtnFight1 != null)
                {

                    EventDelegate.Set(mBtnFight1.onClick, OnBtnFight);
                }
                if (mBtnMatch1 != null)
                {
                    EventDelegate.Set(mBtnMatch1.onClick, OnBtnMatch);
                    // Label of the match button; FlushMatchingBtn swaps it between join, team and
                    // cancel strings.
                    m_MatchingLabel = ObjectCommon.GetChildUILabel(mBtnMatch1.gameObject, "$l1");
                }
            }
            // Btn0 directly under lv1 is the single join button of the one-button layout. Btn1
            // opens the friends panel.
            m_OkBtn = ObjectCommon.GetChildUIButton(p_myplay, "Btn0");
            if (m_OkBtn != null)
            {
                m_OneBtnMatchingLabel = ObjectCommon.GetChildUILabel(m_OkBtn.gameObject, "$l1");
                EventDelegate.Set(m_OkBtn.onClick, OnBtnOK2);
            }
            UIButton friendBtn = ObjectCommon.GetChildUIButton(p_myplay, "Btn1");
            if (friendBtn != null)
            {
                EventDelegate.Set(friendBtn.onClick, OnClickCallFriend);
            }
        }
        // Team list area with its empty placeholder ("none") and the ListView under list.
        m_TeamGo = ObjectCommon.GetChild(windowGo, "team", false);
        if (m_TeamGo != null)
        {
            m_NoneTeamGo = ObjectCommon.GetChild(m_TeamGo, "none", false);
            m_TeamNoticeLabel = ObjectCommon.GetChildUILabel(m_TeamGo, "none/Label");
            m_TeamList = ObjectCommon.GetChildComponent<UIListView>(m_TeamGo, "list/ListView");
        }
    }

    /// <summary>
    /// Expects showParam to be a List&lt;string&gt; holding the activity sheet name first and,
    /// optionally, a dungeon id as the second entry. With any other type, neither is read and the
    /// static sheet from an earlier show is used. Listening starts first so that events arriving
    /// during the refresh are handled.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        m_DifficultyButtonIndex = -1;
        List<string> showParams = showParam as List<string>;
        if (showParams != null)
        {
            if (showParams.Count > 0)
            {
                m_SheetName = showParams[0];
                m_CurrentActivitySheet = FenteDex.Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(m_SheetName);
                if (m_CurrentActivitySheet != null)
                {
                    string idParam = m_CurrentActivitySheet.GetCounterParam();
                    T3Sheets.DgShareTimeSheet shareTimeSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetDgShareTimeSheet(idParam);
                    if(shareTimeSheet != null && m_DifficultiesBtns != null)
                    {
                        T3Sheets.DfnDgWithDifficulty[] dungeons = shareTimeSheet.DungeonList;                       
                        // Hands ActivityManager the dungeon list of the shared-time sheet named by
                        // the counter param, capped by the number of difficulty buttons. Its
                        // m_OpenLevelList is read later by OnDifficultyClick and ShowThreeBtnsUI.
                        FenteDex.Singleton<ActivityManager>.GetInstance().SetLevelList(dungeons, m_DifficultiesBtns.Count);
                    }
                }
            }
            //组队界面  按钮事件做处理
            if (showParams.Count > 1)
            {
                uint id_diff = 0;
                // If parsing fails, id_diff stays 0.
                uint.TryParse(showParams[1], out id_diff);
                // Maps the dungeon id to a difficulty value, then the value to a button index.
                // FlushUI keeps this preselection for raids instead of picking the nearest
                // difficulty.
                int diffValue = FenteDex.Singleton<ActivityManager>.GetInstance().GetDiffValueContainDungeon(id_diff);
                m_DifficultyButtonIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDifficutyButtonIndex(diffValue);
            }
        }
        // FlushUI sets m_CurSelDungeonSheetID, which FlushMatchingBtn needs to report the right
        // matching state.
        FlushUI();
        FlushMatchingBtn(null);
    }

    public override void OnClose()
    {
        // Only stops listening. Widget references and the selected index are kept for the next
        // OnShow.
        SetEventListen(false);
    }

    /// <summary>
    /// Clears the item widgets so they release their contents, then drops the references. Methods
    /// that find a field null return early or skip that widget.
    /// </summary>
    public override void OnRemove()
    {
        m_TitleLabel = null;
        m_DifficultiesBtns = null;
        m_DescLabel = null;
        m_OpenTimeLabel = null;
        m_CostItemNum = null;
        m_MatchingLabel = null;
        m_OkBtn = null;
        m_ThreeBtnGo = null;
        mBtnFriend1 = null;
        mBtnFight1 = null;
        mBtnMatch1 = null;
        m_TimeLabel = null;
        if (m_ExpGameItem != null)
        {
            m_ExpGameItem.Clear();
            m_ExpGameItem = null;
        }
        if (m_AwardItems != null)
        {
            for (int i = 0; i < m_AwardItems.Count; i++)
            {
                if (m_AwardItems[i] == null)
                {
                    continue;
                }
                m_AwardItems[i].Clear();
                m_AwardItems[i] = null;
            }
        }
        m_AwardItems = null;
        if (m_CostItem != null)
        {
            m_CostItem.Clear();
            m_CostItem = null;
        }
    }
    #endregion

    /// <summary>
    /// 子组件注册用，定时去去服务器去一次活动组队列表的代码，如果列表一直处于一个打开的状态
    /// </summary>
    #region 定时刷新距队列表
    void Update()
    {
        // Runs each frame while the component is enabled, separately from the event registration,
        // and keeps re-requesting the list for the current difficulty.
        m_CurFlushTime += Time.deltaTime;
        if (m_CurFlushTime > m_FlushTime)
        {
            m_CurFlushTime = 0;
            int index = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
            SendActivityTeamList(index);
        }
    }
    #endregion

    //按钮响应事件
    private void OnClickCloseBtn()
    {
        // Closes by window name through the rollback path. The background click uses the same
        // call.
        GameUIManager.instance.CloseWindowToRollback("activity_multips_panel");
    }
    private void OnClickBgBtn(GameObject obj)
    {
        OnClickCloseBtn();
    }
    //点击地狱，困难..lv等标签

    private void OnDifficultyClick(int index)
    {
        // Main selection step, also called by FlushUI. It highlights the button, checks the
        // player's level for this difficulty, resolves the dungeon index and sheet id, then
        // refreshes labels, rewards, the team list request and the cost. The sheet id has to be
        // set before FlushMatchingBtn and the list request read it.
        m_DifficultyButtonIndex = index;
        SetDifficultyBtnBg(m_DifficultyButtonIndex, true);
        List<int> level_list = FenteDex.Singleton<ActivityManager>.GetInstance().m_OpenLevelList;
        // The level check runs only when the index is valid for m_OpenLevelList and a user entity
        // exists; otherwise m_LevelEnough and the button state keep their earlier values. Example:
        // level 45 with open levels [30, 50, 70] and index 1 gives 45 >= 50, false, so the three
        // buttons are disabled and team replies clear the list.
        if (index != -1 && level_list != null && index < level_list.Count
            && FenteDex.Singleton<FenteDex.EntityManager>.Instance.GetUserEntity() != null)
        {
            m_LevelEnough = (FenteDex.Singleton<FenteDex.EntityManager>.Instance.GetUserEntity().GetLevelValue() >= level_list[index]) ? true : false;
            SetThreeBtnEnable(m_LevelEnough);
        }
        int diffIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
        // Resolves the dungeon sheet id for the current activity at diffIndex; every later request
        // on this panel uses this value.
        m_CurSelDungeonSheetID = FenteDex.Singleton<ActivityManager>.GetInstance().GetDungeonSheetId(m_CurrentActivitySheet, diffIndex);
        FlushMatchingBtn(null);
        FlushAward(m_CurrentActivitySheet, diffIndex);

        SendActivityTeamList(diffIndex);
        //组队玩法打开时，会显示上一次（副本难度）选择的信息
        ShowActCostInfo();
    }
    //活动3个按钮的第一个，呼叫好友
    private void OnBtnFriend()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        // IsPVESpan chooses the channel. For the normal case, TeamManager.SendFriend is given the
        // dungeon id, counter type and activity name; for the span case, a PVE-match call-friend
        // request is sent with no arguments.
        if (!FenteDex.Singleton<ActivityManager>.GetInstance().IsPVESpan((uint)m_CurrentActivitySheet.GetCounterType(), m_CurSelDungeonSheetID))
        {
            FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().SendFriend(m_CurSelDungeonSheetID, (uint)(m_CurrentActivitySheet.GetCounterType()), m_CurrentActivitySheet.GetName());
        }
        else
        {
            T3MsgHandle.MsgTeam.SendPveMatchCallFriendRequest();
        }
    }
    //活动3个按钮的第二个，战斗按钮，直接武战盟那个用状态机做跳转
    private void OnBtnFight()
    {
        // For counter type 34, the fight button passes the join param to
        // UIAreaWorldMap.WhereGoStart and closes the panel instead of starting a battle.
        if(null != m_CurrentActivitySheet && 34 == m_CurrentActivitySheet.GetCounterType())
        {
            UIAreaWorldMap.WhereGoStart(m_CurrentActivitySheet.GetJoinParam());
            OnClickCloseBtn();
            return;
        }
        int diffIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
        // Every other activity starts a battle through ActivityManager with the sheet and the
        // dungeon index of the current difficulty.
        FenteDex.Singleton<ActivityManager>.GetInstance().TryBeginBattle(m_CurrentActivitySheet, diffIndex);
    }
    //活动3个按钮的第三个，匹配按钮
    //活动3个按钮的第一个，创建组队按钮
    private void OnCreateTeamAcitive()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        // For counter_second_hero_sengoku, the sheet name and selected dungeon are recorded with
        // ActivityManager before matching is toggled.
        if (m_CurrentActivitySheet.sheetID != null && m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_second_hero_sengoku)
        {
            FenteDex.Singleton<ActivityManager>.GetInstance().SetRecordActive(
                m_CurrentActivitySheet.sheetID.Name, m_CurSelDungeonSheetID
                );
        }
        CallFirend();
    }
    private void OnBtnMatch()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        //先判断是不是可以进入破阵副本,如果可以则打开副本列表界面选择副本进入
        if (m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_dgroulette && !FenteDex.Singleton<ActivityManager>.GetInstance().IsCanEntryBreakDungeon(m_CurrentActivitySheet.GetCounterParam()))
        {
            // A roulette activity that IsCanEntryBreakDungeon rejects stops here, with no record
            // and no request.
            return;
        }
        // Raids record the active sheet and dungeon, in the same way OnCreateTeamAcitive does for
        // its counter type.
        if (m_CurrentActivitySheet.sheetID != null && m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_raid)
        {
            FenteDex.Singleton<ActivityManager>.GetInstance().SetRecordActive(
                m_CurrentActivitySheet.sheetID.Name, m_CurSelDungeonSheetID
                );
        }
        CallFirend();
    }
    /// <summary>
    /// Toggles matching. When the player is not matching this dungeon and counter type, it sends
    /// the join request and stores the dungeon id in ActivityManager.m_OpenDungeonSheetId. When the
    /// player is matching, a leader cancels the booking, and a member either leaves the team or,
    /// for PVE span activities, cancels the PVE match. The stored id is then reset to 0.
    /// </summary>
    private void CallFirend()
    {
        if (m_CurrentActivitySheet == null || m_CurrentActivitySheet.sheetID == null)
        {
            return;
        }
        if (!FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().IsMatching(m_CurSelDungeonSheetID, (FenteDex.ECounterType)(m_CurrentActivitySheet.GetCounterType())))
        {
            FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().SendFriend(m_CurSelDungeonSheetID, (uint)(m_CurrentActivitySheet.GetCounterType()), m_CurrentActivitySheet.GetName());
            ActivityManager.m_OpenDungeonSheetId = m_CurSelDungeonSheetID;
        }
        else
        {
            if (FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().IsLeader())
            {
                FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().SendCancleBook(m_CurSelDungeonSheetID, (uint)(m_CurrentActivitySheet.GetCounterType()));
            }
            else
            {
                if (!FenteDex.Singleton<ActivityManager>.GetInstance().IsPVESpan((uint)m_CurrentActivitySheet.GetCounterType(), m_CurSelDungeonSheetID))
                {
                    FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().LeaveTeam();
                }
                else
                {
                    T3MsgHandle.MsgTeam.SendCancelPveMatchRequest(m_CurSelDungeonSheetID, (uint)(m_CurrentActivitySheet.GetCounterType()));
                }
            }
            // Reset after every cancel branch, so ActivityManager no longer holds a dungeon id for
            // this panel.
            ActivityManager.m_OpenDungeonSheetId = 0;
        }
    }
    private void OnClickCallFriend()
    {
        GameUIManager.instance.ShowWindow("friends_panel");
    }

    //只有一个立即参与的按钮
    private void OnBtnOK2()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        int diffIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
        // Single-button join: passes the sheet, selected dungeon id and dungeon index to
        // ActivityManager.BeginActivity.
        FenteDex.Singleton<ActivityManager>.GetInstance().BeginActivity(m_CurrentActivitySheet, m_CurSelDungeonSheetID, diffIndex);
    }

    /// <summary>
    /// 参加活动/副本按钮
    /// </summary>
    /// 
    //开始活动或报名
    private void BeginApplay()
    {
        // When the cost item is short, opens mall_panel with the parameters "1" and "0" instead of
        // applying.
        if (!m_CostEnough)
        {
            List<string> param = new List<string>(2);
            param.Add("1");
            param.Add("0");
            GameUIManager.instance.ShowWindow("mall_panel", true, param);
        }
        else
        {
            int diffIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
            FenteDex.Singleton<ActivityManager>.GetInstance().BeginApply(m_CurrentActivitySheet, m_CurSelDungeonSheetID, diffIndex);
        }
    }

    /// <summary>
    /// 难度等级按钮相关
    /// </summary>
    /// 
    //难度按钮的背景

    private void SetDifficultyBtnBg(int index, bool lvOK)
    {
        // Shows the selected background on the chosen button and the normal background on the
        // others. An index of -1 is treated as 0, so an activity with no difficulty choice still
        // highlights the first button.
        if (m_DifficultiesBtns == null || m_DifficultiesBgSelects == null || m_DifficultiesBgNormals == null)
        {
            return;
        }
        if (index == -1)
        {
            index = 0;
        }
        for (int i = 0; i < m_DifficultiesBtns.Count; i++)
        {
            // Skips any button whose own entry or background entries are null or missing, which
            // can happen when Awake found only part of a button's children.
            if (m_DifficultiesBtns[i] == null || i >= m_DifficultiesBgSelects.Count || i >= m_DifficultiesBgNormals.Count
                || m_DifficultiesBgNormals[i] == null || m_DifficultiesBgSelects[i] == null)
            {
                continue;
            }
            m_DifficultiesBgSelects[i].gameObject.SetActive(i == index ? true : false);
            m_DifficultiesBgNormals[i].gameObject.SetActive(i == index ? false : true);
        }
    }
    //发送组队列表刷新消息
    void SendActivityTeamList(int difIndex = -1)
    {
        // Resolves the sheet id to request by counter type. For sengoku it is the id of the sheet
        // named by the counter param; for raids it is the dungeon at difIndex in the shared-time
        // sheet; otherwise it is the counter param's id, but only if that names a dungeon sheet.
        // Any case that cannot resolve leaves the id at 0.
        if (m_CurrentActivitySheet == null || m_CurrentActivitySheet.sheetID == null)
        {
            return;
        }
        uint sheetId = 0;
        if (m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_second_hero_sengoku)
        {
            sheetId = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(m_CurrentActivitySheet.GetCounterParam());        }
        else if (m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_raid)
        {
            T3Sheets.DgShareTimeSheet shareTimeSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetDgShareTimeSheet(m_CurrentActivitySheet.GetCounterParam());
            // With difIndex of -1 or past the end of DungeonList, the raid id stays 0.
            if (shareTimeSheet != null && shareTimeSheet.DungeonList != null && difIndex != -1 && difIndex < shareTimeSheet.DungeonList.Length && shareTimeSheet.DungeonList[difIndex] != null)
            {
                sheetId = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(shareTimeSheet.DungeonList[difIndex].DungeonName);
            }
        }
        else
        {
            //匹配破阵
            T3Sheets.DungeonSheet dungeonSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetDungeonSheet(m_CurrentActivitySheet.GetCounterParam());
            if(dungeonSheet != null)
            {
                sheetId = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(m_CurrentActivitySheet.GetCounterParam());            }
        }
        // Stored before the roulette override below, so the reply filter in OnActivityTeamResponse
        // compares against the resolved id, not against 0.
        m_CounterType = (uint)m_CurrentActivitySheet.GetCounterType();
        m_CounterId = sheetId;
        // Roulette activities request their list with sheet id 0.
        if (m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_dgroulette)
        {
           sheetId = 0;
        }
        // Normal activities ask TeamManager for the activity team list with the type first. PVE
        // span activities send a match-list request instead, which takes the sheet id first and
        // the type second.
        if (!FenteDex.Singleton<ActivityManager>.GetInstance().IsPVESpan(m_CounterType, sheetId))
        {
            
            FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().SendActivityTeamListReq(m_CounterType, sheetId);
        }
        else
        {
            T3MsgHandle.MsgTeam.SendGetMatchListRequest(sheetId, m_CounterType);
        }
    }
    #region 刷新相关的集合
    //显示文本值等
    private void FlushUI()
    {
        // Needs a sheet with a sheetID; otherwise every widget keeps what it showed before.
        if (m_CurrentActivitySheet == null || m_CurrentActivitySheet.sheetID == null)
        {
            return;
        }

        // Open level for the whole activity, from ActivityManager by sheet id; ShowBtns also uses
        // it to enable the buttons.
        int openLv = FenteDex.Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(m_CurrentActivitySheet.sheetID.ID, System.String.Empty);

        // Raids use one difficulty button per open level, choosing the nearest difficulty when
        // none was preselected. Other activities show one level label and use -1.
        // OnDifficultyClick skips its level check for -1, so m_LevelEnough is set here for that
        // case.
        if (m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_raid)
        {
            if (m_DifficultyButtonIndex == -1)
            {
                int dif = FenteDex.Singleton<ActivityManager>.GetInstance().GetNearDif(m_CurrentActivitySheet);
                m_DifficultyButtonIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDifficutyButtonIndex(dif);
            }
            ShowThreeBtnsUI();
        }
        else //单次，就一个难度值
        {
            m_DifficultyButtonIndex = -1;
            List<int> openValues = new List<int>();
            openValues.Add(openLv);
            m_LevelEnough = (FenteDex.Singleton<FenteDex.EntityManager>.Instance.GetUserEntity().GetLevelValue() >= openLv) ? true : false;
            SetDifBtnsLabelValue(openValues);
        }
        // Runs the full selection flow: highlight, rewards, team list request and cost.
        OnDifficultyClick(m_DifficultyButtonIndex);
        // The exp panel is hidden first and shown again only for the configured activity, so it
        // does not stay visible when another activity is opened.
        if (m_ExpGo != null)
        {
            m_ExpGo.SetActive(false);
        }
        if (m_CurrentActivitySheet.sheetID.Name == xyjClient.Setting.ActivityShowExpSheetName)
        {
            if (m_ExpGo != null)
            {
                m_ExpGo.SetActive(true);
            }
            if (m_ExpGameItem != null)
            {
                T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(xyjClient.Setting.ActivityShowExpItemSheetName);
                int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(xyjClient.Setting.ActivityShowExpItemSheetName, TItemAssemble.enBagEquip, false);
                m_ExpGameItem.SetSheet(sheet, num, 1, true);
            }
            if (m_ExpLabel != null)
            {
                // Fills the ExpDouble format string with Setting.ActivityShowExpDouble.
                m_ExpLabel.text = System.String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ExpDouble"), xyjClient.Setting.ActivityShowExpDouble);
            }
        }
        if (m_TitleLabel != null)
        {
            // The [b] and [/b] tags are label markup that makes the title bold.
            m_TitleLabel.text = "[b]" + m_CurrentActivitySheet.GetName() + "[/b]";
        }
        if (m_DescLabel != null)
        {
            m_DescLabel.text = m_CurrentActivitySheet.GetDescription();
        }
        if (m_OpenTimeLabel != null)
        {
            m_OpenTimeLabel.text = FenteDex.Singleton<ActivityManager>.GetInstance().GetActivityOpenTime(m_CurrentActivitySheet);
        }
        int diffIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
        // Recomputes the same dungeon id as OnDifficultyClick, since the index has not changed.
        // ShowBtns reads it just below.
        m_CurSelDungeonSheetID = FenteDex.Singleton<ActivityManager>.GetInstance().GetDungeonSheetId(m_CurrentActivitySheet, diffIndex);
        ShowBtns(openLv);
        ShowActCostInfo();
        if (m_TimeLabel != null)
        {
            m_TimeLabel.text = FenteDex.Singleton<ActivityManager>.GetInstance().GetActivityDoTimeStr(m_CurrentActivitySheet);
        }
    }
    //显示按钮
    private void ShowBtns(int openLv)
    {
        // Chooses the layout by GetBtnNum. A value of 1 shows the single join button and 3 shows
        // the three-button row; any other value leaves visibility as it was. Both m_OkBtn and
        // m_ThreeBtnGo must have been found.
        if (m_OkBtn == null || m_ThreeBtnGo == null || m_CurrentActivitySheet == null)
        {
            return;
        }
        if (m_CurrentActivitySheet.GetBtnNum() == 1)
        {
            if (m_OkBtn != null)
            {
                m_OkBtn.gameObject.SetActive(true);
            }
            if (m_ThreeBtnGo != null)
            {
                m_ThreeBtnGo.SetActive(false);
            }
            if (m_CreateTeamAcitveBtn != null)
            {
                m_CreateTeamAcitveBtn.gameObject.SetActive(false);
            }
            SetOneBtnEnable(((FenteDex.Singleton<FenteDex.EntityManager>.Instance.GetUserEntity().GetLevelValue() >= openLv) ? true : false));
            // The apply text is set only when no dungeon id is selected. FlushMatchingBtn runs
            // right after and may replace it.
            if (m_OneBtnMatchingLabel != null && m_CurSelDungeonSheetID == 0)
            {
                m_OneBtnMatchingLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BeginApply");
            }
            FlushMatchingBtn(null);
        }
        else if (m_CurrentActivitySheet.GetBtnNum() == 3)
        {
            if (m_OkBtn != null)
            {
                m_OkBtn.gameObject.SetActive(false);
            }
            if (m_ThreeBtnGo != null)
            {
                m_ThreeBtnGo.SetActive(true);
            }
            // The fight button is hidden for counter_second_hero_sengoku and shown for every other
            // counter type.
            if (mBtnFight1 != null)
            {
                //putongfuben
                mBtnFight1.gameObject.SetActive(((uint)FenteDex.ECounterType.counter_second_hero_sengoku == m_CurrentActivitySheet.GetCounterType()) ? false : true);
            }
            if (m_CreateTeamAcitveBtn != null)
            {
                m_CreateTeamAcitveBtn.gameObject.SetActive(false);
            }
            // FlushUI calls this after OnDifficultyClick, so on show this check against the
            // activity's open level sets the final enabled state. Later clicks on a difficulty
            // apply that difficulty's own level instead.
            SetThreeBtnEnable(((FenteDex.Singleton<FenteDex.EntityManager>.Instance.GetUserEntity().GetLevelValue() >= openLv) ? true : false));
            FlushMatchingBtn(null);
        }
    }

    /// <summary>
    /// ActivityManager fills the cost item sheet, required count and owned count by ref for the
    /// current dungeon index. With no activity or no cost item, the cost panel is hidden and
    /// m_CostEnough keeps its previous value.
    /// </summary>
    private void ShowActCostInfo()
    {
        if (m_CurrentActivitySheet == null)
        {
            if (m_CostItemGo != null)
            {
                m_CostItemGo.SetActive(false);
            }
        }
        else
        {
            T3Sheets.ItemSheet itemSheet = null;
            int costNum = 0;
            int ownNum = 0;
            int _index = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
            FenteDex.Singleton<ActivityManager>.GetInstance().GetActivityCostItem(m_CurrentActivitySheet, _index, ref itemSheet, ref costNum, ref ownNum);
            if (m_CostItemGo == null)
                return;
            if (itemSheet == null)
            {
                 m_CostItemGo.SetActive(false);
            }
            else
            {
                //绑元数量要外加金钱
                if (itemSheet.m_ItemType == TItemType.BoundYuanbao)
                    ownNum = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.BoundYuanBao);
                m_CostItemGo.SetActive(true);
                if (m_CostItemNum != null)
                {
                    m_CostItemNum.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("EveryCost");
                }
                // Example: 3 owned against 10 required gives false, so BeginApplay would open the
                // mall.
                m_CostEnough = (ownNum >= costNum) ? true : false;
                if (m_CostItem != null)
                {
                    // The item widget is given the owned and required counts, which is how both
                    // appear on the slot.
                    m_CostItem.SetSheet(itemSheet, ownNum, costNum, true);
                }
            }
        }
    }
    
    /// <summary>
    /// Enables or disables all three buttons together. If any of them was not found, none is
    /// changed.
    /// </summary>
    private void SetThreeBtnEnable(bool enable)
    {
        if (mBtnFriend1 == null || mBtnFight1 == null || mBtnMatch1 == null)
        {
            return;
        }
        mBtnFriend1.isEnabled = enable;
        mBtnFight1.isEnabled = enable;
        mBtnMatch1.isEnabled = enable;
    }

    private void SetOneBtnEnable(bool enable)
    {
        if (m_OkBtn != null)
        {
            m_OkBtn.isEnabled = enable;
        }
    }
    /// <summary>
    /// 副本显示三个按钮的UI问题
    /// </summary>
    private void ShowThreeBtnsUI()
    {
        // Uses the open-level list that ActivityManager built in OnShow from the shared-time
        // sheet.
        SetDifBtnsLabelValue(FenteDex.Singleton<ActivityManager>.GetInstance().m_OpenLevelList);
    }

    /// <summary>
    /// 副本显示三个按钮难度值
    /// </summary>
    /// <param name="levelValues"></param>
    private void SetDifBtnsLabelValue(List<int> levelValues)
    {
        // Writes one "needLevel" label per open level, in the normal title colour when the
        // player's level is high enough and in red otherwise, and shows that button. Buttons past
        // the end of the list are hidden. Example: levels [30, 50] with four buttons shows buttons
        // 0 and 1 and hides 2 and 3; a list longer than the buttons skips its extra entries and
        // hides nothing.
        if (m_DifficultiesBtns == null || m_DifficultiesLabels == null || levelValues == null)
        {
            return;
        }
        FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }
        int userLevel = user.GetLevelValue();
        bool lvOK = false;        
        int i = 0;
        for (; i < levelValues.Count; i++)
        {
            if(i >= m_DifficultiesBtns.Count||m_DifficultiesBtns[i] == null||i >= m_DifficultiesLabels.Count||m_DifficultiesLabels[i] == null)
            {
                continue;
            }            
            // Example: a level-40 player against a required level of 50 gets false, so the label
            // turns red.
            lvOK = userLevel >= levelValues[i] ? true : false;
            m_DifficultiesLabels[i].color = lvOK ? PkgSetting.MainTitle : Color.red;
            m_DifficultiesLabels[i].text = System.String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("needLevel"), levelValues[i]);
            m_DifficultiesBtns[i].gameObject.SetActive(true);
        }
        //hide btn
        for(;i < m_DifficultiesBtns.Count;i++)
        {
            if(m_DifficultiesBtns[i] == null)
            {
                continue;
            }
            m_DifficultiesBtns[i].gameObject.SetActive(false);
        }
    }


    //填充本次副本的奖品列!

    private void FlushAward(T3Sheets.ActivityEntrySheet entrySheet, int difIndex)
    {
        // Raids with a chosen difficulty take the reward names from that dungeon's sheet.
        // Everything else, including a raid at -1, uses the entry sheet's award names. Slots up to
        // the smaller of names and slots are filled, and the remaining slots are hidden. Example:
        // 2 names and 3 slots fill slots 0 and 1 and hide slot 2.
        if (m_AwardItems == null || entrySheet == null)
        {
            return;
        }
        List<string> awardsheetname = new List<string>();
        if (entrySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_raid && difIndex != -1)//xiangxie副本的比较特别
        {
            T3Sheets.DgShareTimeSheet daSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetDgShareTimeSheet(entrySheet.GetCounterParam());
            if (daSheet != null && daSheet.DungeonList != null && difIndex < daSheet.DungeonList.Length && daSheet.DungeonList[difIndex] != null)
            {
                T3Sheets.DungeonSheet _dungeonSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetDungeonSheet(daSheet.DungeonList[difIndex].DungeonName);
                if (_dungeonSheet != null)
                {
                    // Uses the dungeon's own name list, which may be null; the null check below
                    // then skips filling, and every slot is hidden.
                    awardsheetname = _dungeonSheet.mRewardShowItemsSheetName;
                }
            }
        }
        else if(entrySheet.GetAwardSheetNames() != null)
        {
            for (int i = 0; i < entrySheet.GetAwardSheetNames().Length; i++)
            {
                awardsheetname.Add(entrySheet.GetAwardSheetNames()[i]);
            }
        }
        int index = 0;
        if(awardsheetname != null)
        {
            for (int awardCount = Mathf.Min(awardsheetname.Count, m_AwardItems.Count); index < awardCount; index++)
            {
                // An empty name leaves its slot as it was, neither filled nor hidden, because
                // index still advances past it.
                if (string.IsNullOrEmpty(awardsheetname[index]))
                {
                    continue;
                }
                T3Sheets.ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(awardsheetname[index]);
                if (m_AwardItems[index] != null)
                {
                    m_AwardItems[index].gameObject.SetActive(true);
                    m_AwardItems[index].SetSheet(itemSheet, false);
                }
            }
        }
        for(;index < m_AwardItems.Count;index++)
        {
            if(m_AwardItems[index] == null)
            {
                continue;
            }
            m_AwardItems[index].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 刷新匹配状态中的匹配相关按钮
    /// </summary>
    /// <param name="eve"></param>
    private void FlushMatchingBtn(ClientEvent eve)
    {
        // Needs the match label, the one-button label and a sheet. While matching, every label
        // shows cancel text and the call-friend button is shown. Otherwise multi-room activities
        // show the team string on the match button, other activities show join strings, and the
        // call-friend button is hidden.
        if (m_MatchingLabel == null || m_CurrentActivitySheet == null || m_OneBtnMatchingLabel == null)
        {
            return;
        }

        if (FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().IsMatching(m_CurSelDungeonSheetID, (FenteDex.ECounterType)(m_CurrentActivitySheet.GetCounterType()))
            || GetInMathcingTeam())
        {
            m_MatchingLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pve_cancle_join");
            m_OneBtnMatchingLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pvp_cancel");
            if (m_CreateTeamAcitveBtnLabel != null)
            {
                m_CreateTeamAcitveBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pve_cancle_join");
            }
            if (mBtnFriend1 != null)
            {
                mBtnFriend1.gameObject.SetActive(true);
            }
        }
        else
        {
            // Asks ActivityManager whether the counter type is a multi-room match activity,
            // passing 0 as the second argument. Only the match label changes on this branch.
            bool multi = FenteDex.Singleton<ActivityManager>.GetInstance().IsMultiMatchRoomAct((uint)m_CurrentActivitySheet.GetCounterType(), 0);
            if (multi)
            {
                m_MatchingLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("activity_Team");
            }           
            else
            {
                if (m_CreateTeamAcitveBtnLabel != null)
                {
                    m_CreateTeamAcitveBtnLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pve_join");
                }
                m_MatchingLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pve_join");
                string[] parm = m_CurrentActivitySheet.GetJoinParam().Split(':');
                // The one-button text becomes DungeonEntry when the join param, split on ':', has
                // at least three fields and its second field is the numeric value of
                // BT_DungeonPvP; otherwise it is BeginApply.
                if (parm != null && parm.Length > 2 && parm[1] == ((uint)BattleType.BT_DungeonPvP).ToString())
                {
                    m_OneBtnMatchingLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DungeonEntry");
                }
                else
                {
                    m_OneBtnMatchingLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BeginApply");
                }
            }
            if (mBtnFriend1 != null)
            {
                mBtnFriend1.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs when an item is added, so the cost counts and m_CostEnough follow the inventory.
    /// </summary>
    void FlushCostUI(ClientEvent eve)
    {
        ShowActCostInfo();
    }
    #endregion

    /// <summary>
    /// Runs on the match-refresh event and requests the team list for the current difficulty.
    /// </summary>
    private void SendMathchingList(ClientEvent eve)
    {
        int diffIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
        SendActivityTeamList(diffIndex);
    }
    /// <summary>
    /// 副本组队
    /// </summary>
    #region 副本组队
    private FenteDex.TeamManager.ActivityTeamInfo teamInfo;
    private bool m_InTeamList = false;

    /// <summary>
    /// Set by OnDifficultyClick or FlushUI. When false, team replies clear the list instead of
    /// showing it.
    /// </summary>
    private bool m_LevelEnough = false;
    /// <summary>
    /// On the first reply, or while the cached list is empty, the list view is rebuilt and a row is
    /// selected. Later replies only adjust the row count and redraw. Only the rebuild path checks
    /// the reply's type and param against the last request.
    /// </summary>
    private void OnActivityTeamResponse(ClientEvent eve)
    {
        if (m_TeamList == null)
        {
            return;
        }
        if (!m_LevelEnough && m_TeamList != null)
        {
            m_TeamList.Clear();
            return;
        }
        if (teamInfo == null || teamInfo.mActivityTeamInfoList == null || teamInfo.mActivityTeamInfoList.Count <= 0)
        {
            teamInfo = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo;
            // A reply for another counter type or id is ignored and leaves the list as it was.
            if (teamInfo.m_ActParam != m_CounterId || teamInfo.m_ActType != m_CounterType || teamInfo.mActivityTeamInfoList == null)
            {
                return;
            }
            m_TeamList.Clear();
            SetNoneTeamGoView(teamInfo.mActivityTeamInfoList.Count == 0 ? true : false);
            m_TeamList.AddItem<MulTeamItem>(teamInfo.mActivityTeamInfoList.Count);
            // With no team entry held, the first row is selected. Otherwise the row whose leader
            // matches m_CurItemInfo is selected, falling back to the first row when m_InTeamList
            // is still false.
            if (m_CurItemInfo == null)
            {
                m_TeamList.MoveTo(0, true);
                m_TeamList.SetSelectByIndex(0);
            }
            else
            {
                for (int i = 0; i < teamInfo.mActivityTeamInfoList.Count; i++)
                {
                    if (teamInfo.mActivityTeamInfoList[i] == null)
                    {
                        continue;
                    }
                    if (teamInfo.mActivityTeamInfoList[i].leader_full_id == m_CurItemInfo.leader_full_id)
                    {
                        m_TeamList.MoveTo(i, true);
                        m_TeamList.SetSelectByIndex(i);
                        m_InTeamList = true;
                        return;
                    }
                }
                if (!m_InTeamList)
                {
                    m_TeamList.MoveTo(0, true);
                    m_TeamList.SetSelectByIndex(0);
                }

            }

        }
        else
        {
            teamInfo = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo;
            SetNoneTeamGoView(((teamInfo == null || teamInfo.mActivityTeamInfoList == null || teamInfo.mActivityTeamInfoList.Count == 0) ? true : false));
            // Resizes the list view to the new count. Example: 3 rows and 5 teams adds 2 rows; 5
            // rows and 3 teams removes rows 4 and 3, counting down so the indices stay valid.
            // ChangeAllItem then redraws every row from the new data.
            if (FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo != null
                && FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo.mActivityTeamInfoList != null
                && FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo.mActivityTeamInfoList.Count > m_TeamList.GetChildInstanceCount())
            {
                int difCount = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo.mActivityTeamInfoList.Count - m_TeamList.GetChildInstanceCount();
                m_TeamList.AddItem<MulTeamItem>(difCount);
                m_TeamList.ChangeAllItem();
            }
            else if (FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo != null
                && FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo.mActivityTeamInfoList != null
                && FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo.mActivityTeamInfoList.Count < m_TeamList.GetChildInstanceCount())
            {
                int childCount = m_TeamList.GetChildInstanceCount();
                int requireCount = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo.mActivityTeamInfoList.Count;
                for (int i = childCount - 1; i >= requireCount; i--)
                {
                    m_TeamList.RemoveItem(i);
                }
                m_TeamList.ChangeAllItem();

            }
            else
            {
                m_TeamList.ChangeAllItem();
            }
        }
        // Refreshes the match labels after each handled reply.
        FlushMatchingBtn(null);
    }

    /// <summary>
    /// Scans TeamManager's activity team list for an entry whose leader_full_id equals
    /// TeamManager.getLeaderId, and sets m_InTeamList when one is found.
    /// </summary>
    private bool GetInMathcingTeam()
    {
        FenteDex.TeamManager.ActivityTeamInfo info = FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().mActivityTeamInfo;
        if (info == null || info.mActivityTeamInfoList == null || info.mActivityTeamInfoList.Count == 0)
        {
            return false;
        }
            for (int i = 0; i < info.mActivityTeamInfoList.Count; i++)
        {
            if (info.mActivityTeamInfoList[i] == null)
            {
                continue;
            }
            if (info.mActivityTeamInfoList[i].leader_full_id == FenteDex.Singleton<FenteDex.TeamManager>.GetInstance().getLeaderId())
            {
                m_InTeamList = true;
            }
        }
        return false;
    }

    /// <summary>
    /// Shows or hides the empty placeholder. When shown, the notice is CreateTeamNotice for
    /// counter_second_hero_sengoku and AutoMatch for every other activity.
    /// </summary>
    private void SetNoneTeamGoView(bool boo)
    {
        if (m_NoneTeamGo == null)
        {
            return;
        }
        m_NoneTeamGo.SetActive(boo);
        if (boo && m_TeamNoticeLabel != null)
        {
            if (m_CurrentActivitySheet != null && m_CurrentActivitySheet.GetCounterType() == (uint)FenteDex.ECounterType.counter_second_hero_sengoku)
            {
                m_TeamNoticeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("CreateTeamNotice");
            }
            else
            {
                m_TeamNoticeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("AutoMatch");
            }
        }
    }

    /// <summary>
    /// Runs when another part of the client raises GERequestActTeamList, and requests the team list
    /// for the current difficulty.
    /// </summary>
    void OnRequestActTeamList(ClientEvent eve)
    {
        int diffIndex = FenteDex.Singleton<ActivityManager>.GetInstance().GetDugeonIndex(m_DifficultyButtonIndex);
        SendActivityTeamList(diffIndex);
    }
    #endregion
}
