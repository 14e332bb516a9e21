/*
 * Shows the details of one activity entry, chosen by the sheet name passed to OnShow: title,
 * description, open time, difficulty buttons with required levels, reward icons, a cost item, and
 * either a single action button or a group of friend, fight and match buttons. Awake finds the
 * child widgets once and wires the click handlers. OnShow subscribes to the match-refresh event
 * and reloads the sheet, then FlushUI lays out the panel and calls OnDifficultyClick to pick a
 * starting difficulty. The current sheet, difficulty index, selected dungeon id and per-difficulty
 * open levels are fields shared by all these steps. OnClose unsubscribes, and OnRemove clears item
 * widgets and drops references.
 */
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Sheets;
using T3StringManager;
using UnityEngine;
using static xyjClient;

public class CActivityTipPanel : GameUIPanelBase
{
    private UILabel m_TitleLabel = null;
    /// <summary>
    /// These four lists are filled together in Awake, one entry per difficulty button found, so a
    /// position refers to the same button in each list; label and background entries may be null,
    /// and later loops check for that.
    /// </summary>
    private List<UIButton> m_DifficultiesBtns = new List<UIButton>();
    private List<UILabel> m_DifficultiesLabels = new List<UILabel>();
    private List<GameObject> m_DifficultiesBgNormals = new List<GameObject>();
    private List<GameObject> m_DifficultiesBgSelects = new List<GameObject>();
    private ExUIRichLabel m_DescLabel = null;
    private GameObject m_DescNodes = null;
    private UILabel m_OpenTimeLabel= null;
    /// <summary>
    /// Holds up to three reward slots, added only for child objects that exist under p_reward.
    /// </summary>
    private List<UIGameItemEx2> m_AwardItems = new List<UIGameItemEx2>();
    private UILabel m_CostItemNum = null;
    private UIButton m_OkBtn = null;

    private GameObject m_ThreeBtnGo = null;
    private UIButton mBtnFriend1 = null;
    private UIButton mBtnFight1 = null;
    private UIButton mBtnMatch1 = null;
    /// <summary>
    /// Text of the single action button; FlushMatchingBtn switches it between the cancel text and
    /// the join text.
    /// </summary>
    private UILabel m_OneBtnMatchingLabel = null;
    private UILabel m_TimeLabel = null;

    private UIGameItemEx2 m_ExpGameItem = null;
    private UILabel m_ExpLabel = null;

    /// <summary>
    /// Kept between shows: OnShow overwrites it only when a parameter is given, so reopening
    /// without one shows the previous activity again.
    /// </summary>
    private string m_SheetName;
    private ActivityEntrySheet m_CurrentActivitySheet = null;
    /// <summary>
    /// -1 means no difficulty is selected; OnDifficultyClick sets it only for an index inside the
    /// button list.
    /// </summary>
    private int m_DifficultyIndex = -1;
    /// <summary>
    /// Records whether FlushMatchingBtn is registered, so SetEventListen never adds or removes it
    /// twice.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// 0 means no dungeon is chosen, and FlushMatchingBtn does nothing in that case.
    /// </summary>
    private uint m_CurSelDungeonSheetID = 0u;
    
    private List<int> m_OpenLevelList = new List<int>(); //存储各个副本难度表中的开放等级
    /// <summary>
    /// Set only by ShowActCostInfo and read by BeginApplay; it keeps its last value when no cost
    /// item is found.
    /// </summary>
    private bool m_CostEnough = false;
    
    private UIGameItemEx2 m_CostItem = null;
    private GameObject m_CostItemGo = null;

    private GameObject m_ExpGo = null;
    /// <summary>
    /// Looks up every widget under Anchor/Window. If Window or lv1 is missing it returns early and
    /// leaves the remaining fields null, which later methods check before use.
    /// </summary>
    void Awake()
    {
        GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (window == null)
        {
            return;
        }

        UIButton btn = ObjectCommon.GetChildUIButton(window, "Btn0");
        if (btn != null)
            EventDelegate.Set(btn.onClick, OnClickCloseBtn);

        UIEventListener bgListener = ObjectCommon.GetChildComponent<UIEventListener>(window, "bg");
        if (bgListener != null)
            bgListener.onClick = OnClickBgBtn;

        GameObject lv1 = ObjectCommon.GetChild(window, "lv1", false);
        if (lv1 == null)
        {
            return;
        }
        GameObject pInfo = ObjectCommon.GetChild(lv1, "p_info", false);
        if (pInfo != null)
        {
            GameObject bLv = ObjectCommon.GetChild(pInfo, "b_lv", false);
            if (m_DifficultiesBtns != null)
            {
                // Up to four difficulty buttons named Btn0 to Btn3; any that are missing are
                // skipped.
                for (int i = 0; i < 4; ++i)
                {
                    // Copies the loop variable so each click closure captures its own value; a C#
                    // for-loop variable is shared, so capturing i directly would pass 4 from every
                    // button.
                    int index = i;
                    UIButton diBtn = ObjectCommon.GetChildUIButton(bLv, "Btn" + i);
                    if (diBtn == null)
                    {
                        continue;
                    }
                    m_DifficultiesBtns.Add(diBtn);
                    m_DifficultiesLabels.Add(ObjectCommon.GetChildUILabel(diBtn.gameObject, "lvlabel"));
                    m_DifficultiesBgNormals.Add(ObjectCommon.GetChild(diBtn.gameObject, "Background", false));
                    m_DifficultiesBgSelects.Add(ObjectCommon.GetChild(diBtn.gameObject, "Backgroundselect", false));
                    EventDelegate.Set(diBtn.onClick, () => { OnDifficultyClick(index); });
                }
            }

            m_OpenTimeLabel = ObjectCommon.GetChildUILabel(pInfo, "l_time");
            m_DescLabel = ObjectCommon.GetChildRichLabel(pInfo, "rl_desc");
            m_DescNodes = ObjectCommon.GetChild(pInfo, "rl_desc/Nodes", false);
            GameObject pExpInfo = ObjectCommon.GetChild(pInfo, "p_exp_info", false);
            m_ExpGo = pExpInfo;
            if (pExpInfo != null)
            {
                // The exp label is looked up under p_info, not under p_exp_info.
                m_ExpGameItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(pExpInfo, "it");
                m_ExpLabel = ObjectCommon.GetChildUILabel(pInfo, "l_exp_info");
            }
            m_TimeLabel = ObjectCommon.GetChildUILabel(pInfo, "l_cishu_1");
        }
        m_TitleLabel = ObjectCommon.GetChildUILabel(lv1, "title");

        GameObject pReward = ObjectCommon.GetChild(lv1, "p_reward", false);
        // Three reward slots, it0 to it2; each slot's ss_get marker is hidden, since this panel
        // only previews rewards.
        for (int i = 0; i < 3; i++)
        {
            GameObject oGameItem = ObjectCommon.GetChild(pReward, "it" + i, false);
            if (oGameItem == null)
            {
                continue;
            }
            m_AwardItems.Add(oGameItem.AddComponent<UIGameItemEx2>());
            GameObject ssGet = ObjectCommon.GetChild(oGameItem, "ss_get", false);
            if (ssGet != null)
            {
                ssGet.SetActive(false);
            }
        }
        m_CostItemGo = ObjectCommon.GetChild(lv1, "p_cost", false);
        if (m_CostItemGo != null)
        {
            // The cost widget is the it3 child of p_cost, and its l_num label shows the per-use
            // cost text.
            m_CostItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(m_CostItemGo, "it3");
            if (m_CostItem != null)
            {
                m_CostItemNum = ObjectCommon.GetChildUILabel(m_CostItem.gameObject, "l_num");
            }
        }

        m_ThreeBtnGo = ObjectCommon.GetChild(lv1, "ThreeBtn", false);
        if (m_ThreeBtnGo != null)
        {
            mBtnFriend1 = ObjectCommon.GetChildUIButton(m_ThreeBtnGo, "Btn0");
            mBtnFight1 = ObjectCommon.GetChildUIButton(m_ThreeBtnGo, "Btn1");
            mBtnMatch1 = ObjectCommon.GetChildUIButton(m_ThreeBtnGo, "Btn2");
            // The three team buttons start hidden; FlushUI shows them only when the sheet asks for
            // three buttons.
            if (mBtnFriend1 != null)
            {
                mBtnFriend1.gameObject.SetActive(false);
                EventDelegate.Set(mBtnFriend1.onClick, OnBtnFriend);
            }

            if (mBtnFight1 != null)
            {
                mBtnFight1.gameObject.SetActive(false);
                EventDelegate.Set(mBtnFight1.onClick, OnBtnFight);
            }

            if (mBtnMatch1 != null)
            {
                mBtnMatch1.gameObject.SetActive(false);
                EventDelegate.Set(mBtnMatch1.onClick, OnBtnMatch);
            }
        }
        // This Btn0 is looked up under lv1, so it is a different object from the close button Btn0
        // under Window and the Btn0 under ThreeBtn.
        m_OkBtn = ObjectCommon.GetChildUIButton(lv1, "Btn0");
        if (m_OkBtn != null)
        {
            m_OneBtnMatchingLabel = ObjectCommon.GetChildUILabel(m_OkBtn.gameObject, "$l1");
        }
        if (m_OkBtn != null)
        {
            EventDelegate.Set(m_OkBtn.onClick, OnBtnOK2);
        }
    }

    /// <summary>
    /// Subscribes first so a match refresh during setup is not missed. SendGuildBossStatue loads
    /// the sheet and sends a request only for guild boss entries, FlushUI then lays out the panel,
    /// and the last call sets the matching label from the current match state.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        if (showParam != null)
        {
            // A non-string parameter throws InvalidCastException here.
            m_SheetName = (string)showParam;
        }
        SendGuildBossStatue();
        FlushUI();
        FlushMatchingBtn(null);
    }

    /// <summary>
    /// Unsubscribes so a closed panel no longer rewrites its label on match refresh events.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
    }

    /// <summary>
    /// Clears each item widget before dropping it. After this, m_DifficultiesBtns and m_AwardItems
    /// are null, and the methods that use them return early.
    /// </summary>
    public override void OnRemove()
    {
        m_TitleLabel = null;
        m_DifficultiesBtns = null;
        
        m_DescLabel = null;
        m_DescNodes = null;
        m_OpenTimeLabel = null;

        m_CostItemNum = null;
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

    /// <summary>
    /// The guard makes repeated calls harmless: for example, two OnShow calls in a row register the
    /// handler only once.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshMacth, FlushMatchingBtn);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshMacth, FlushMatchingBtn);
        }
        mEveListen = bListen;
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("activity_tips_panel");
    }

    /// <summary>
    /// A click on the background closes the panel the same way as the close button.
    /// </summary>
    void OnClickBgBtn(GameObject obj)
    {
        OnClickCloseBtn();
    }

    /// <summary>
    /// Selects a difficulty: highlights its button, enables or disables the three team buttons by
    /// level, and recomputes the dungeon id from the sheet and index, which the matching label and
    /// reward list then use. Example: with open levels 30 and 50 and a user at level 40, index 0
    /// enables the buttons and index 1 disables them.
    /// </summary>
    void OnDifficultyClick(int index)
    {
        if (m_DifficultiesBtns == null || index < 0 || index >= m_DifficultiesBtns.Count)
        {
            return;
        }
        m_DifficultyIndex = index;
        // Passing the index highlights the chosen button and shows the normal background on the
        // others.
        SetDifficultyBtnBg(m_DifficultyIndex, true);

        //这里根据副本难度表中的开放等级决定是否置灰按钮
        if (m_OpenLevelList != null && index < m_OpenLevelList.Count && Singleton<EntityManager>.Instance.GetUserEntity() != null)
        {
            // The level check runs only when this index has a recorded open level and a user
            // entity exists; otherwise the buttons keep their current enabled state.
            bool isTrue = (Singleton<EntityManager>.Instance.GetUserEntity().GetLevelValue() >= m_OpenLevelList[index]) ? true : false;
            SetThreeBtnEnable(isTrue);
        }

        // Must follow the index assignment, because the dungeon id is looked up from
        // m_DifficultyIndex.
        m_CurSelDungeonSheetID = Singleton<ActivityManager>.GetInstance().GetDungeonSheetId(m_CurrentActivitySheet, m_DifficultyIndex);
        FlushMatchingBtn(null);
        FlushAward(m_CurrentActivitySheet, m_DifficultyIndex);
    }

    void OnBtnFriend()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }
        // Sends the invite with the selected dungeon id, the counter type cast to uint, and the
        // activity's display name.
        Singleton<TeamManager>.GetInstance().SendFriend(m_CurSelDungeonSheetID, (uint)m_CurrentActivitySheet.GetCounterType(), m_CurrentActivitySheet.GetName());
    }

    void OnBtnFight()
    {
        // Passes the sheet and the current difficulty index straight through; the manager decides
        // whether the battle can start.
        Singleton<ActivityManager>.GetInstance().TryBeginBattle(m_CurrentActivitySheet, m_DifficultyIndex);
    }

    /// <summary>
    /// For raids, stores the chosen dungeon under the activity's sheet name before matching;
    /// FlushUI later reads it back through GetRecordActive to restore the same difficulty on the
    /// next show.
    /// </summary>
    void OnBtnMatch()
    {
        if (m_CurrentActivitySheet != null && m_CurrentActivitySheet.sheetID != null && m_CurrentActivitySheet.GetCounterType() == (int)ECounterType.counter_raid)
        {
            Singleton<ActivityManager>.GetInstance().SetRecordActive(m_CurrentActivitySheet.sheetID.Name, m_CurSelDungeonSheetID);
        }
        Singleton<ActivityManager>.GetInstance().MatchTeam(m_CurrentActivitySheet, m_CurSelDungeonSheetID, m_CurrentActivitySheet.GetName(), m_DifficultyIndex, true);
    }

    /// <summary>
    /// Handles the single action button. The exp-stage counter type only shows a message. Every
    /// other type starts the activity, closes the panel, and then sets the manager flag.
    /// </summary>
    void OnBtnOK2()
    {
        if (m_CurrentActivitySheet == null)
        {
            return;
        }

        if (m_CurrentActivitySheet.GetCounterType() == (int)ECounterType.counter_bing_exp_stage)//临时加的，其实挺丑陋
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("MULEXP_ACTIVITY");
            return;
        }

        Singleton<ActivityManager>.GetInstance().BeginActivity(m_CurrentActivitySheet, m_CurSelDungeonSheetID, m_DifficultyIndex);
        OnClickCloseBtn();
        Singleton<ActivityManager>.GetInstance().m_OpenOtherUI = true;//过图结束后主动打开奖励信息框
    }

    /// <summary>
    /// Uses m_CostEnough from the last ShowActCostInfo: when it is false the mall panel opens with
    /// two string parameters, otherwise the application goes to the manager with the current sheet,
    /// dungeon id and difficulty.
    /// </summary>
    private void BeginApplay()
    {
        if (!m_CostEnough)
        {
            List<string> testlist = new List<string>();
            testlist.Add("1");//默认是元宝
            testlist.Add("0");
            GameUIManager.instance.ShowWindow("mall_panel", true, testlist, null);
        }
        else
        {
            Singleton<ActivityManager>.GetInstance().BeginApply(m_CurrentActivitySheet, m_CurSelDungeonSheetID, m_DifficultyIndex);
        }
    }

    /// <summary>
    /// Shows the selected background on the button at index and the normal background on every
    /// other button, so index -1 leaves all buttons normal. Example: index 2 with four buttons
    /// selects button 2 and shows buttons 0, 1 and 3 as normal.
    /// </summary>
    void SetDifficultyBtnBg(int index, bool lvOK)
    {
        if (m_DifficultiesBtns == null || m_DifficultiesBgSelects == null || m_DifficultiesBgNormals == null)
        {
            return;
        }
        for (int i = 0; i < m_DifficultiesBtns.Count; ++i)
        {
            if (m_DifficultiesBtns[i] == null || i >= m_DifficultiesBgSelects.Count || i >= m_DifficultiesBgNormals.Count
                || m_DifficultiesBgNormals[i] == null || m_DifficultiesBgSelects[i] == null)
            {
                continue;
            }
            m_DifficultiesBgSelects[i].gameObject.SetActive(i == index);
            m_DifficultiesBgNormals[i].gameObject.SetActive(i != index);
        }
    }

    /// <summary>
    /// Also sets m_CurrentActivitySheet from m_SheetName, and sends the guild boss status message
    /// only when the entry's counter type is guild boss invade.
    /// </summary>
    void SendGuildBossStatue()
    {
        m_CurrentActivitySheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(m_SheetName);
        if (m_CurrentActivitySheet == null || m_CurrentActivitySheet.GetCounterType() != (int)ECounterType.counter_guild_boss_invade)
        {
            return;
        }
        T3MsgHandle.MsgGuild.SendGuildBossStatusResponse();
    }

    /// <summary>
    /// Reloads the sheet and lays out the whole panel. Raids restore the recorded difficulty and
    /// build level labels from the dungeon list; other types show one level label and start at
    /// index 0. It then selects that difficulty, fills the exp, text and time widgets, and picks
    /// the one-button or three-button layout.
    /// </summary>
    void FlushUI()
    {
        m_CurrentActivitySheet = Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(m_SheetName);
        if (m_CurrentActivitySheet == null || m_CurrentActivitySheet.sheetID == null)
        {
            return;
        }
        int openLevel = Singleton<ActivityManager>.GetInstance().GetActiveOpenLevel(m_CurrentActivitySheet.sheetID.ID, string.Empty);
        int index = 0;
        // For raids the starting index comes from the dungeon recorded in OnBtnMatch, mapped back
        // to a difficulty position.
        if (m_CurrentActivitySheet.GetCounterType() == (int)ECounterType.counter_raid)
        {
            uint recordValue = Singleton<ActivityManager>.GetInstance().GetRecordActive(m_CurrentActivitySheet.sheetID.Name);
            index = Singleton<ActivityManager>.GetInstance().GetDifIndexByDungeonDif(m_CurrentActivitySheet.sheetID.Name, recordValue);
            ShowThreeBtnsUI();
        }
        else
        {
            // With a single level label, OnDifficultyClick(0) below sets the index to 0 whenever a
            // difficulty button exists. Example: an open level of 20 gives one label for level 20,
            // and the other buttons are hidden.
            m_DifficultyIndex = -1;
            List<int> levelValues = new List<int>();
            levelValues.Add(openLevel);
            SetDifBtnsLabelValue(levelValues);
        }
        OnDifficultyClick(index);
        // Hidden by default and shown only for the sheet whose name equals
        // Setting.ActivityShowExpSheetName.
        if (m_ExpGo != null)
            m_ExpGo.SetActive(false);
        if (m_CurrentActivitySheet.sheetID.Name == Setting.ActivityShowExpSheetName)
        {
            if (m_ExpGo != null)
                m_ExpGo.SetActive(true);
            if (m_ExpGameItem != null)
            { 
                ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(Setting.ActivityShowExpItemSheetName);
                int count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(Setting.ActivityShowExpItemSheetName, TItemAssemble.enBagEquip, false);
                m_ExpGameItem.SetSheet(sheet, count, 1, true);
            }

            if (m_ExpLabel != null)
            {
                // The exp text is the needed format string filled with the configured multiplier.
                m_ExpLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("ExpDouble"), Setting.ActivityShowExpDouble);
            }
        }
        if (m_TitleLabel != null)
            m_TitleLabel.text = string.Format("[b]{0}[/b]", m_CurrentActivitySheet.GetName());
        if (m_DescLabel != null)
            m_DescLabel.text = m_CurrentActivitySheet.GetDescription();
        if (m_DescNodes != null)
        {
            BoxCollider colliderCmp = m_DescNodes.GetComponent<BoxCollider>();
            if (colliderCmp != null)
            {
                // Turning off the collider on the description nodes stops them from receiving
                // touch input.
                colliderCmp.enabled = false;
            }
        }
        
        if (m_OpenTimeLabel != null)
            m_OpenTimeLabel.text = Singleton<ActivityManager>.GetInstance().GetActivityOpenTime(m_CurrentActivitySheet);

        // Recomputes the same id that OnDifficultyClick just set, from the current sheet and
        // index.
        m_CurSelDungeonSheetID = Singleton<ActivityManager>.GetInstance().GetDungeonSheetId(m_CurrentActivitySheet, m_DifficultyIndex);

        //匹配

        if (m_OkBtn == null || m_ThreeBtnGo == null)
        {
            return;
        }

        // Only button counts of 1 and 3 change the layout; any other value leaves the buttons as
        // they already were.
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

            // The single button is enabled when the user's level reaches the activity's open
            // level, for example level 25 against an open level of 20.
            bool isTrue = (Singleton<EntityManager>.Instance.GetUserEntity().GetLevelValue() >= openLevel) ? true : false;
            SetOneBtnEnable(isTrue);
            if (m_OneBtnMatchingLabel != null)
            {
                string oneBtnShow = m_CurrentActivitySheet.GetOneBtnShow();
                // "none" in the sheet means the default join text, the same rule FlushMatchingBtn
                // uses.
                if (oneBtnShow == "none")
                {
                    oneBtnShow = StringManagerParser.instance().GetStaticStringVal("pvp_join");
                }
                m_OneBtnMatchingLabel.text = oneBtnShow;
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
                if (mBtnFriend1 != null)
                    mBtnFriend1.gameObject.SetActive(true);
                if (mBtnFight1 != null)
                    mBtnFight1.gameObject.SetActive(true);
                if (mBtnMatch1 != null)
                    mBtnMatch1.gameObject.SetActive(true);
            }

            bool isTrue = (Singleton<EntityManager>.Instance.GetUserEntity().GetLevelValue() >= openLevel) ? true : false;
            SetThreeBtnEnable(isTrue);
            FlushMatchingBtn(null);
        }
        ShowActCostInfo();
        if (m_TimeLabel != null)
            m_TimeLabel.text = Singleton<ActivityManager>.GetInstance().GetActivityDoTimeStr(m_CurrentActivitySheet);
    }

    /// <summary>
    /// Asks the manager to fill the cost item, the required count and the amount owned. Bound
    /// yuanbao counts the wallet's money instead of the item count. Example: a cost of 10 with 8
    /// owned sets m_CostEnough to false. With no cost item the widget is hidden.
    /// </summary>
    private void ShowActCostInfo()
    {
        if (m_CurrentActivitySheet == null)
        {
            if (m_CostItemGo != null)
            {
                m_CostItemGo.SetActive(false);
            }
            return;
        }
        ItemSheet sheet = null;
        int iCostCount = 0;
        int has = 0;
        Singleton<ActivityManager>.GetInstance().GetActivityCostItem(m_CurrentActivitySheet, m_DifficultyIndex, ref sheet, ref iCostCount, ref has);
        if (m_CostItemGo != null)
        {
            if (sheet == null)
            {
                m_CostItemGo.SetActive(false);
            }
            else
            {
                if (sheet.m_ItemType == TItemType.BoundYuanbao)
                {
                    has = Singleton<MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.BoundYuanBao);
                }
                m_CostItemGo.SetActive(true);
                if (m_CostItemNum != null)
                {
                    m_CostItemNum.text = StringManagerParser.instance().GetStaticStringVal("EveryCost");
                }

                m_CostEnough = (has >= iCostCount) ? true : false;

                if (m_CostItem != null)
                {
                    m_CostItem.SetSheet(sheet, has, iCostCount, true);
                }
            }
        }
    }

    /// <summary>
    /// Changes the buttons only when all three exist; if any one is missing, none is changed.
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
    /// Builds m_OpenLevelList from the dungeon list of the share-time sheet named by the entry's
    /// counter parameter, taking each dungeon's LevelValue, then writes those levels onto the
    /// difficulty labels.
    /// </summary>
    void ShowThreeBtnsUI()
    {
        if (m_CurrentActivitySheet == null || m_DifficultiesBtns == null)
        {
            return;
        }

        string sharingCounterSheet = m_CurrentActivitySheet.GetCounterParam();
        DgShareTimeSheet shareTimeSheet = Singleton<SheetManager>.GetInstance().GetDgShareTimeSheet(sharingCounterSheet);
        if (shareTimeSheet == null)
        {
            return;
        }

        DfnDgWithDifficulty[] dungeonList = shareTimeSheet.DungeonList;
        if (dungeonList == null)
        {
            return;
        }

        // The list is limited to the number of buttons: five dungeons with four buttons read only
        // the first four.
        int length = Mathf.Min(dungeonList.Length, m_DifficultiesBtns.Count);

        m_OpenLevelList.Clear(); //开放等级
        for (int i = 0; i < length; i++)
        {
            // Null dungeon entries and missing dungeon sheets add no level, so the levels after
            // them move to earlier positions.
            if (dungeonList[i] == null)
            {
                continue;
            }
            DungeonSheet sheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(dungeonList[i].DungeonName);
            if (sheet == null)
            {
                continue;
            }
            int needLevel = sheet.LevelValue;
            m_OpenLevelList.Add(needLevel);
        }

        SetDifBtnsLabelValue(m_OpenLevelList);
    }

    /// <summary>
    /// Writes one "needLevel" label per level and shows that button, coloring the label red when
    /// the user's level is too low. Example: levels 10 and 60 for a user at level 45 with four
    /// buttons give a normal label, a red label, and two hidden buttons. With no user entity
    /// nothing changes.
    /// </summary>
    void SetDifBtnsLabelValue(List<int> levelValues)
    {
        if (m_DifficultiesBtns == null || m_DifficultiesLabels == null)
        {
            return;
        }

        UserEntity user = Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }
        int userLevelValue = user.GetLevelValue();
        bool isTrue = false;
        // The index is declared outside the loops so the second loop hides the buttons that start
        // where the first loop stopped.
        int i = 0; ;
        for (; i < levelValues.Count; ++i)
        {
            if (i >= m_DifficultiesBtns.Count || m_DifficultiesBtns[i] == null || i >= m_DifficultiesLabels.Count || m_DifficultiesLabels[i] == null)
            {
                continue;
            }
            isTrue = (userLevelValue >= levelValues[i]) ? true : false;
            m_DifficultiesLabels[i].color = isTrue ? PkgSetting.MainTitle : Color.red;
            m_DifficultiesLabels[i].text = string.Format(StringManagerParser.instance().GetStaticStringVal("needLevel"), levelValues[i]);
            m_DifficultiesBtns[i].gameObject.SetActive(true);
        }
        for (; i < m_DifficultiesBtns.Count; ++i)
        {
            if (m_DifficultiesBtns[i] == null)
            {
                continue;
            }
            m_DifficultiesBtns[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Picks reward names for the entry. A raid with a selected difficulty uses that difficulty's
    /// dungeon sheet; everything else, including a raid with index -1, uses the entry's award list.
    /// It then shows one slot per name and hides the rest.
    /// </summary>
    void FlushAward(ActivityEntrySheet entrySheet, int difIndex)
    {
        if (m_AwardItems == null || entrySheet == null)
        {
            return;
        }

        List<string> rewardShowItems = new List<string>();

        if (entrySheet.GetCounterType() == (int)ECounterType.counter_raid && difIndex != -1)
        {
            DgShareTimeSheet shareTimeSheet = Singleton<SheetManager>.GetInstance().GetDgShareTimeSheet(entrySheet.GetCounterParam());
            if (shareTimeSheet != null && shareTimeSheet.DungeonList != null && difIndex < shareTimeSheet.DungeonList.Length && shareTimeSheet.DungeonList[difIndex] != null)
            {
                DungeonSheet dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(shareTimeSheet.DungeonList[difIndex].DungeonName);
                if (dungeonSheet != null)
                {
                    // This list can be null if the dungeon sheet has none, which is why it is
                    // checked before use below.
                    rewardShowItems = dungeonSheet.mRewardShowItemsSheetName;
                }
            }
        }
        else
        {
            if (entrySheet.GetAwardSheetNames() != null)
            {
                for (int i = 0; i < entrySheet.GetAwardSheetNames().Length; i++)
                {
                    rewardShowItems.Add(entrySheet.GetAwardSheetNames()[i]);
                }
            }
        }
        
        int i1 = 0;
        if (rewardShowItems != null)
        {
            // Fills at most as many slots as exist: two names with three slots show slots 0 and 1,
            // and slot 2 is hidden by the next loop.
            for (int len = Mathf.Min(rewardShowItems.Count, m_AwardItems.Count); i1 < len; ++i1)
            {
                // Empty names are skipped.
                if (string.IsNullOrEmpty(rewardShowItems[i1]))
                {
                    continue;
                }
                ItemSheet itemRes = Singleton<SheetManager>.GetInstance().GetItemSheet(rewardShowItems[i1]);
                if (m_AwardItems[i1] != null)
                {
                    m_AwardItems[i1].gameObject.SetActive(true);
                    m_AwardItems[i1].SetSheet(itemRes, false);
                }

            }
        }
        for (; i1 < m_AwardItems.Count; ++i1)
        {
            if (m_AwardItems[i1] == null)
            {
                continue;
            }
            m_AwardItems[i1].gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Used both as the GERefreshMacth event handler and as a direct call with null; the event
    /// argument is not read. It returns early until a dungeon is chosen, a sheet is loaded and the
    /// single-button label exists.
    /// </summary>
    void FlushMatchingBtn(ClientEvent eve)
    {
        if (m_CurSelDungeonSheetID == 0 || m_CurrentActivitySheet == null || m_OneBtnMatchingLabel == null)
        {
            return;
        }
        // While matching the label shows "cancel"; otherwise it shows the join text.
        if (Singleton<TeamManager>.GetInstance().IsMatching(m_CurSelDungeonSheetID, (ECounterType)m_CurrentActivitySheet.GetCounterType()))
        {
            m_OneBtnMatchingLabel.text = StringManagerParser.instance().GetStaticStringVal("pvp_cancel");
        }
        else
        {
            string oneBtnShow = m_CurrentActivitySheet.GetOneBtnShow();
            if (oneBtnShow == "none")
            {
                oneBtnShow = StringManagerParser.instance().GetStaticStringVal("pvp_join");
            }
            m_OneBtnMatchingLabel.text = oneBtnShow;
        }
    }
}
