/*
 * Drives a two-level wild boss browser: a scene list built from ActivityManager's map list, a boss
 * list rebuilt for the chosen map, and a detail area for the chosen boss. Selection moves through
 * client events. A scene item click raises GEWildBossSceneItemClick, and the panel rebuilds the
 * boss list. A boss item click raises GEWildBossBossItemClick with its index, and the panel fills
 * the name, time, description and reward slots. The chosen map and boss indices, the current boss
 * and its sheet are kept on ActivityManager, so items and panel share that state. While the panel
 * is shown it requests fresh boss info every five seconds and redraws the boss rows reported as
 * changed.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3Sheets;
using T3StringManager;

public class CWildBossPanel:TempPanelBase
{
    /// <summary>
    /// Static, so it is shared by every panel instance; OnShow sets it and OnClose clears it, and
    /// Update polls only while it is true.
    /// </summary>
    public static bool m_NeedRequest = false;
    private UIListView m_SceneList;
    private UIListView m_BossList;
    /// <summary>
    /// Three award slots, found as children "it0" to "it2" under "p_reward" in Awake;
    /// m_AwardItemList holds the matching UIGameItemEx2 at the same index.
    /// </summary>
    private GameObject[] m_AwardObjectList = new GameObject[3];
    private UIGameItemEx2[] m_AwardItemList = new UIGameItemEx2[3];
    private UILabel m_Name;
    private UILabel m_Time;
    private ExUIRichLabel m_Description;
    private UIButton m_GoAheadBtn;
    /// <summary>
    /// Records whether the four handlers are registered, so SetEventListener never adds or removes
    /// them twice when OnShow or OnClose runs more than once.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// Time.time of the last info request; starting at 0 means the first request goes out once
    /// Time.time reaches 5 seconds, then every 5 seconds after that.
    /// </summary>
    private float m_LastTime = 0;

    private void SetEventListener(bool bListen)
    {
        // Nothing to do when the state already matches, which keeps each handler registered at
        // most once.
        if (bListen == mEveListen)
            return;
        if(bListen)
        {
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEWildBossBossItemClick, OnBossItemClick);
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEWildBossSceneItemClick, OnSceneItemClick);
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEWildBossAwardObtainWayClick, OnWildBossAwardObtainWayClick);
            ClientEventManager.Singleton.AddProcessFunction(GameEventID.GEWildBossFiveSecondFlush, OnWildBossFiveSecondFlush);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEWildBossBossItemClick, OnBossItemClick);
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEWildBossSceneItemClick, OnSceneItemClick);
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEWildBossAwardObtainWayClick, OnWildBossAwardObtainWayClick);
            ClientEventManager.Singleton.RemoveProcessFunction(GameEventID.GEWildBossFiveSecondFlush, OnWildBossFiveSecondFlush);
            mEveListen = false;
        }
    }
    private void Awake()
    {
        m_SceneList = ObjectCommon.GetChildUIListView(gameObject, "listview1/ListView");
        m_BossList = ObjectCommon.GetChildUIListView(gameObject, "listview2/ListView");
        GameObject awardRoot = ObjectCommon.GetChild(gameObject, "p_reward");
        if(awardRoot != null && m_AwardObjectList != null)
        {
            for(int i = 0; i < m_AwardObjectList.Length; ++i)
            {
                // Slot i is looked up as "it" + i; a missing child leaves its entry null, and it
                // is skipped here and in RefreshReWardItem.
                m_AwardObjectList[i] = ObjectCommon.GetChild(awardRoot, "it" + i);
                if(m_AwardObjectList[i] == null)
                    continue;
                UIGameItemEx2 item = m_AwardObjectList[i].GetComponent<UIGameItemEx2>();
                if(item == null)
                {
                    // The component is added when absent, so every slot object that was found has
                    // an item view to fill.
                    item = m_AwardObjectList[i].AddComponent<UIGameItemEx2>();
                }

                if (m_AwardItemList != null && i < m_AwardItemList.Length)
                {
                    m_AwardItemList[i] = item;
                }
            }
        }

        m_Name = ObjectCommon.GetChildUILabel(gameObject, "name");
        m_Time = ObjectCommon.GetChildUILabel(gameObject, "l_time");
        m_Description = ObjectCommon.GetChildExUIRichLabel(gameObject, "rl_desc");
        m_GoAheadBtn = ObjectCommon.GetChildUIButton(gameObject, "Button");

        if(m_GoAheadBtn != null)
        {
            // Set replaces any earlier onClick delegates, so the button calls only
            // OnGoAheadBtnClicked.
            EventDelegate.Set(m_GoAheadBtn.onClick, OnGoAheadBtnClicked);
        }
    }

    private void Update()
    {
        // For example, with m_LastTime at 12.0 the next request goes out on the first frame where
        // Time.time is at least 17.0.
        if (m_NeedRequest && Time.time - m_LastTime >= 5.0f)
        {
            ActivityManager.Singleton.RequstWildBossInfo();
            m_LastTime = Time.time;
        }
    }

    /// <summary>
    /// Jumps both lists to a boss named by an event: parameter 0 is the map id, 1 a keyword and the
    /// optional 2 a type. Type 1 means the keyword holds the boss index as text, so "3" selects row
    /// 3; any other or missing type looks the boss up by name through ActivityManager.
    /// </summary>
    void OnWildBossAwardObtainWayClick(ClientEvent eve)
    {
        // The tips panel is closed first so the lists being changed are not left covered by it.
        if(GameUIManager.instance.IsPanelVisible("tips_panel"))
        {
            GameUIManager.instance.CloseWindow("tips_panel");
        }

        if (eve == null)
            return;
        int count = eve.GetParametersCout();
        // The map id and the keyword are both required; with fewer parameters the lists are left
        // untouched.
        if (count < 2)
            return;

        int mapId = 0;//the map id that npc be positiod in
        string keyw = string.Empty;// keyowrd is require
        int mapIndex = 0;//the index of map that to be selected in the ui list
        int bossIndex = 0;//the index of boss that to be selected in the ui list
        eve.GetParameter(ref mapId, 0);
        eve.GetParameter(ref keyw, 1);

        int type = 0;
        if(count > 2)
        {
            eve.GetParameter(ref type, 2);
        }
        mapIndex = ActivityManager.Singleton.GetMapIndexByMapId(mapId);

        if(type == 1)
        {
            // A keyword that is not an integer leaves bossIndex at 0, which selects the first
            // boss.
            int.TryParse(keyw, out bossIndex);
        }
        else
        {
            bossIndex = ActivityManager.Singleton.GetBossIndexByName(keyw);
        }

        //mapID
        if (m_SceneList != null)
        {
            // The list is scrolled before the selection is made so that the chosen map row is in
            // view.
            m_SceneList.MoveTo(mapIndex);
            m_SceneList.SetSelectByIndex(mapIndex);
        }

        //name
        ClientEventManager.Singleton.AddEvent(GameEventID.GEWildBossSceneItemClick);
        if (m_BossList != null)
        {
            m_BossList.SetSelectByIndex(bossIndex);
        }
    }

    /// <summary>
    /// Runs on GEWildBossFiveSecondFlush; only the rows whose indices ActivityManager reports as
    /// changed are re-rendered, and the other rows and the selection stay as they are.
    /// </summary>
    void OnWildBossFiveSecondFlush(ClientEvent eve)
    {
        if (m_BossList == null || eve == null)
            return;
        List<int> changeList = ActivityManager.Singleton.GetChangeBossIndexList();
        if (changeList == null)
            return;
        for(int i = 0; i < changeList.Count; ++i)
        {
            m_BossList.ChangeItem(changeList[i]);
        }
    }

    void OnBossItemClick(ClientEvent eve)
    {
        if (eve == null)
            return;
        int count = eve.GetParametersCout();
        // The clicked row index is parameter 0; an event without parameters is ignored.
        if (count <= 0)
            return;
        int index = 0;
        eve.GetParameter(ref index, 0);
        RefreshBossDescription(index);
    }

    void OnSceneItemClick(ClientEvent eve)
    {
        RefreshBossList();
    }

    /// <summary>
    /// Rebuilds every boss row for the map chosen in ActivityManager and reselects m_SelectedBoss;
    /// the selected row's OnInitItem then raises the boss click that fills the detail area.
    /// </summary>
    void RefreshBossList()
    {
        if (m_BossList == null)
            return;
        List<WildBossStatus> list = ActivityManager.Singleton.GetCurBossList();
        if (list == null)
            return;
        // Clearing before AddItem removes the rows left from the previously chosen map.
        m_BossList.Clear();
        m_BossList.AddItem<CBossListItem>(list.Count);
        m_BossList.SetSelectByIndex(ActivityManager.Singleton.m_SelectedBoss);
    }

    /// <summary>
    /// Fills the detail area for row index of the current boss list and records that boss, its
    /// sheet and its index on ActivityManager.
    /// </summary>
    void RefreshBossDescription(int index)
    {
        List<WildBossStatus> list = ActivityManager.Singleton.GetCurBossList();
        if (list == null)
            return;
        // An index past the end, such as 5 on a list of 5, is ignored and the previous details
        // stay shown.
        if (index >= list.Count)
            return;

        if (list[index] == null)
            return;
        ActivityEntrySheet sheet = SheetManager.Singleton.GetSheetByID((uint)list[index].m_SheetID) as ActivityEntrySheet;

        // Stored before the sheet null check, so the selection is recorded even when the sheet is
        // missing and the labels keep their old text.
        ActivityManager.Singleton.m_CurBoss = list[index];
        ActivityManager.Singleton.m_CurBossActSheet = sheet;

        ActivityManager.Singleton.m_SelectedBoss = index;

        if (sheet == null)
            return;

        if (m_Name != null)
        {
            m_Name.text = sheet.GetName();
        }

        if (m_Time != null)
        {
            m_Time.text = sheet.GetOpenTimeShow();
        }

        if(m_Description != null)
        {
            m_Description.text = sheet.GetDescription();
        }

        RefreshReWardItem(m_AwardObjectList, m_AwardItemList, sheet.GetAwardSheetNames());
    }

    /// <summary>
    /// Shows one reward per slot in order. All slots are hidden first, then slot i is shown only if
    /// reward name i is non-empty and resolves to an ItemSheet. Example with rewards {"", "B"}:
    /// slot 0 stays hidden, slot 1 shows B and slot 2 stays hidden; names past the third are
    /// ignored.
    /// </summary>
    private void RefreshReWardItem(GameObject[] itemobjects,UIGameItemEx2[] items, string[] rewards)
    {
        if (itemobjects == null || items == null || rewards == null)
            return;

        for(int i = 0; i < itemobjects.Length; ++i)
        {
            // A null slot object ends the method here, before any slot is shown.
            if (itemobjects[i] == null)
                return;
            itemobjects[i].SetActive(false);
        }
        for(int i = 0; i < rewards.Length; ++i)
        {
            if (i >= items.Length || i >= itemobjects.Length)
                break;

            if(string.IsNullOrEmpty(rewards[i]) || items[i] == null || itemobjects[i] == null)
            {
                continue;
            }

            ItemSheet itemSheet = SheetManager.Singleton.GetSheetByName(rewards[i]) as ItemSheet;
            if (itemSheet == null)
                continue;
            items[i].SetSheet(itemSheet);

            itemobjects[i].SetActive(true);
        }
    }

    void OnGoAheadBtnClicked()
    {
        ActivityManager.Singleton.MoveToBoss();
        return;
    }

    public override void OnShow(object showParam = null)
    {
        // The flag starts Update polling; listeners are registered before the scene list is built,
        // so the click events raised by the selected item's init are handled.
        m_NeedRequest = true;
        SetEventListener(true);
        ActivityManager.Singleton.SetMapListOrder();
        int count = ActivityManager.Singleton.GetMapCount();
        if(m_SceneList != null)
        {
            m_SceneList.Clear();
            m_SceneList.AddItem<CSceneListItem>(count);
            // Restores the map chosen last; OnClose resets it to 0, so a reopened panel starts on
            // the first map.
            m_SceneList.SetSelectByIndex(ActivityManager.Singleton.m_SelectedMap);
        }
    }

    public override void OnClose()
    {
        // Stops polling and drops the listeners; the saved map and boss choices go back to the
        // first entries.
        m_NeedRequest = false;
        SetEventListener(false);
        ActivityManager.Singleton.m_SelectedMap = 0;
        ActivityManager.Singleton.m_SelectedBoss = 0;
    }

    public override void OnRemove()
    {
        m_SceneList = null;
        m_BossList = null;
        m_AwardObjectList = null;
        m_Name = null;
        m_Time = null;
        m_Description = null;
        m_GoAheadBtn = null;

        if (m_AwardItemList != null)
        {
            for(int i = 0; i < m_AwardItemList.Length; ++i)
            {
                if (m_AwardItemList[i] == null)
                    continue;
                // Each item view is cleared before the array is dropped.
                m_AwardItemList[i].Clear();
            }

            m_AwardItemList = null;
        }
    }
}


/// <summary>
/// One row of the scene list, bound to the map info at mIndex; choosing it records the map on
/// ActivityManager, resets the boss choice and asks the panel to rebuild the boss list.
/// </summary>
public class CSceneListItem : UIListItem
{
    private readonly string XuanZhong = "di3";//选中时是这张图
    private readonly string WeiXuan = "di47";//未选时是这张图
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private UISprite m_BkgPic;
    private UISprite m_RedPoint;
    /// <summary>
    /// False only while OnInitItem selects this row by itself, so that automatic click keeps the
    /// map's red point; OnClickItem sets it back to true, so a later user click clears it.
    /// </summary>
    private bool m_needSetRedPoint = true;

    private void Awake()
    {
        m_NameLabel = ObjectCommon.GetChildUILabel(this.gameObject, "name");
        m_LevelLabel = ObjectCommon.GetChildUILabel(this.gameObject, "l3");
        m_BkgPic = ObjectCommon.GetChildUISprite(this.gameObject, "bg");
        m_RedPoint = ObjectCommon.GetChildUISprite(this.gameObject, "dot");

        UIButton btn = this.gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickItem);
        }
    }

    public override void OnInitItem()
    {
        m_needSetRedPoint = true;
        WildBossMapInfo info = ActivityManager.Singleton.GetBossMapInfo(mIndex);
        if(info == null)
        {
            return;
        }

        if (m_NameLabel != null)
        {
            m_NameLabel.text = info.m_MapName;
        }
        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = info.m_MapLevel.ToString();
        }

        // The row that matches the list's selected index acts as if clicked, which resets the boss
        // choice to 0 and triggers the boss list rebuild for this map.
        if (mIndex == mSelectIndex)
        {
            m_needSetRedPoint = false;
            OnClickItem();
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }

        if (m_RedPoint == null)
            return;
        if (m_RedPoint.gameObject == null)
            return;
        // The red point follows the stored map info, so an automatic selection leaves it as
        // stored.
        m_RedPoint.gameObject.SetActive(info.m_MapRedPoint);
    }

    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
        if(m_BkgPic != null)
        {
            m_BkgPic.spriteName = state ? XuanZhong : WeiXuan;
        }

        if (state)
        {
            // Only selecting writes the index; deselecting leaves ActivityManager's map choice to
            // the row that is selected.
            ActivityManager.Singleton.m_SelectedMap = mIndex;
        }
    }

    void OnClickItem()
    {
        if (listView == null)
            return;
        listView.SetSelectByIndex(mIndex);
        // A newly chosen map starts at its first boss.
        ActivityManager.Singleton.m_SelectedBoss = 0;
        ClientEventManager.Singleton.AddEvent(GameEventID.GEWildBossSceneItemClick);

        if (m_RedPoint == null)
            return;
        if (m_RedPoint.gameObject == null)
            return;
        if(m_needSetRedPoint)
        {
            m_RedPoint.gameObject.SetActive(false);
            // The state is cleared on ActivityManager too, so the red point stays off when the
            // rows are rebuilt.
            ActivityManager.Singleton.ChangeRedPointState(mIndex, false);
        }
        m_needSetRedPoint = true;
    }

    private void OnDestroy()
    {
        Clear();
        m_NameLabel = null;
        m_LevelLabel = null;
        m_BkgPic = null;
        m_RedPoint = null;
    }
}

/// <summary>
/// One boss row bound to the current boss list at mIndex: it shows name and open level, remaining
/// HP or relive time, map line, recommendation stars and an icon, and a click raises
/// GEWildBossBossItemClick with mIndex.
/// </summary>
public class CBossListItem : UIListItem
{
    private UILabel m_NameLabel;
    private UILabel m_StateLabel;
    private UILabel m_ValueLabel;
    private UILabel m_Line;
    private UISprite[] m_RecommendStars;
    private UIIconBaseEx m_AvatarIcon;
    private UISprite m_SelectPic;
    /// <summary>
    /// Divisor that turns m_LeftHP into the shown percent value, so 4550 shows as 45.5.
    /// </summary>
    private readonly float m_PersentRate = 100.0f;
    /// <summary>
    /// Percent value below which the HP text is drawn red.
    /// </summary>
    private readonly int m_HpBoundary = 10;
    private void Awake()
    {
        m_NameLabel = ObjectCommon.GetChildUILabel(this.gameObject, "name");
        m_StateLabel = ObjectCommon.GetChildUILabel(this.gameObject, "l1");
        m_ValueLabel = ObjectCommon.GetChildUILabel(this.gameObject, "l2");
        m_Line = ObjectCommon.GetChildUILabel(this.gameObject, "l3");
        m_SelectPic = ObjectCommon.GetChildUISprite(this.gameObject, "select");

        GameObject starsObject = ObjectCommon.GetChild(this.gameObject, "star");
        // Three stars, found as "star_00" to "star_02" under "star".
        m_RecommendStars = new UISprite[3];
        for(int i = 0; i < m_RecommendStars.Length; ++i)
        {
            m_RecommendStars[i] = ObjectCommon.GetChildUISprite(starsObject,"star_0"+i);
        }
        UISprite sprite = ObjectCommon.GetChildUISprite(this.gameObject, "icon");
        m_AvatarIcon = new UIIconBaseEx();
        m_AvatarIcon.SetSprite(sprite);

        UIButton btn = this.gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickItem);
        }
    }

    public override void OnInitItem()
    {
        List<WildBossStatus> list = ActivityManager.Singleton.GetCurBossList();
        if (list == null)
            return;
        if (list.Count <= mIndex)
            return;

        WildBossStatus status = list[mIndex];
        if(status == null)
        {
            return;
        }

        ActivityEntrySheet actSheet = SheetManager.Singleton.GetSheetByID((uint)status.m_SheetID) as ActivityEntrySheet;
        if (actSheet == null)
            return;

        DfnActivityEntry actDfn = actSheet.GetActivityDfn() as DfnActivityEntry;
        if (actDfn == null)
            return;

        if (m_NameLabel != null)
        {
            string format = StringManagerParser.instance().GetStaticStringVal("ActivityName");
            string str = string.Format(format, actDfn.Name, actDfn.OpenLevel);
            m_NameLabel.text = str;
        }

        // A boss with remaining HP above 0 counts as alive; otherwise its relive time is shown
        // instead of HP.
        bool alive = (status.m_LeftHP > 0);

        if (m_StateLabel != null)
        {
            string reliveTime = StringManagerParser.instance().GetStaticStringVal("ReliveTime");
            string currentHp = StringManagerParser.instance().GetStaticStringVal("CurrentHp");
            m_StateLabel.text = alive ? currentHp : reliveTime;
        }

        if (m_ValueLabel != null)
        {

            m_ValueLabel.text = alive ? GetLeftHPString(status.m_LeftHP) : GetTimeString(status.m_Relivetime);
            SetColor(m_ValueLabel, alive, status.m_LeftHP);
        }

        if (m_Line != null && m_Line.gameObject != null)
        {
            // A line number of -1 hides the line label; the text is still formatted.
            bool state = status.m_LineNumber != -1;
            m_Line.gameObject.SetActive(state);
            m_Line.text = string.Format(StringManagerParser.instance().GetStaticStringVal("MapLine"), status.m_LineNumber);
        }

        ShowRecommendStar(actSheet);
        SetActivityIcon(m_AvatarIcon, actSheet);

        // The selected row clicks itself, so after a rebuild the panel fills the detail area for
        // it.
        if (mIndex == mSelectIndex)
        {
            OnClickItem();
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    void SetColor(UILabel lable, bool isHp, long hp)
    {
        if (lable == null)
            return;
        // Example: hp 950 gives 9.5, below 10, so red; hp 1000 gives exactly 10 and shows green.
        // Relive times are always green because isHp is false.
        float value = hp / m_PersentRate;
        if(isHp && value < m_HpBoundary)
        {
            lable.color = Color.red;
        }
        else
        {
            lable.color = PkgSetting.HpTextGreen;
        }
    }

    public string GetTimeString(uint leftTime)
    {
        // The value is converted through ClientTime and shown as the hours, minutes and seconds of
        // the resulting DateTime.
        return ClientTime.GetDataTime(leftTime).ToString("HH:mm:ss");
    }

    private string GetLeftHPString(long hp)
    {
        float value = hp / m_PersentRate;

        string percent = StringManagerParser.instance().GetStaticStringVal("BaiFenHao");
        // The float is printed as is, so 950 gives "9.5" followed by the localized percent string.
        return value + percent;
    }

    void SetActivityIcon(UIIconBaseEx icon, ActivityEntrySheet entrySheet)
    {
        if (icon == null || entrySheet == null)
            return;
        string atlas = string.Empty;
        string iconId = string.Empty;
        entrySheet.GetTipIcon(ref atlas, ref iconId);
        icon.SetIcon(atlas, iconId, DefaultIconType.DIT_Item);
    }

    void ShowRecommendStar(ActivityEntrySheet sheet)
    {
        if (m_RecommendStars == null || sheet == null)
            return;
        // Example with count 2: stars 0 and 1 get "xing1" and star 2 gets "xing0"; any count of 3
        // or more lights all three.
        uint count = sheet.GetRecommendStar();
        for(int i = 0; i < m_RecommendStars.Length; ++i)
        {
            if (m_RecommendStars[i] == null)
                continue;
            if (i < count)
            {
                m_RecommendStars[i].spriteName = "xing1";
            }
            else
            {
                m_RecommendStars[i].spriteName = "xing0";
            }
        }
    }

    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
        if (m_SelectPic == null)
            return;
        if (m_SelectPic.gameObject == null)
            return;
        m_SelectPic.gameObject.SetActive(state);
        if(state)
        {
            // Writes the selection back to ActivityManager, which RefreshBossList reads to
            // reselect after a rebuild.
            ActivityManager.Singleton.m_SelectedBoss = mIndex;
        }
    }

    void OnClickItem()
    {
        if (listView == null)
            return;
        listView.SetSelectByIndex(mIndex);
        // The row index is added as parameter 0, which OnBossItemClick reads.
        ClientEvent eve = ClientEventManager.Singleton.AddEvent(GameEventID.GEWildBossBossItemClick);
        if(eve != null)
        {
            eve.AddParameter(mIndex);
        }
    }

    private void OnDestroy()
    {
        Clear();
        m_NameLabel = null;
        m_StateLabel = null;
        m_ValueLabel = null;
        m_Line = null;
        m_RecommendStars = null;
        if(m_AvatarIcon != null)
        {
            m_AvatarIcon.Clear();
            m_AvatarIcon = null;
        }
    }
}
