/*
 * Drives the title panel, where four category tabs pick a title type, a list view shows that
 * type's titles with owned ones first, and a detail area shows the selected title's name,
 * description, effect, time limit and use buttons. Shared state lives in the PropertyTitleManager
 * singleton. The tab handlers set its type and CurIndex, PlushItems rebuilds CurrentSheet, and
 * each list item reads its own entry by index. The item at CurIndex raises
 * GEPropertyTitleItemChanged when it is initialised, and OnPropertyTitleItemChanged then fills the
 * detail area. GETitleStateChange refreshes the buttons and items after a title is switched on or
 * off.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FenteDex;

class CPropertyTitlePanel : GameUIPanelBase
{
    /// <summary>
    /// Seconds in a day (86400) and in an hour (3600). They turn a duration title's TitleTime into
    /// whole days or hours.
    /// </summary>
    const int ONE_DAY_SECOND_TIME = 24 * 60 * 60;
    const int ONE_HOUR_SECOND_TIME = 60 * 60;

    public UISprite m_UseAppearIcon;
    public UISprite m_UseBufIcon;
    public UIButton m_UseAppearBtn;
    public UIButton m_UseBufBtn;
    public UIButton m_InvalidBtn;
    public UIButton m_CloseBtn;
    public ExUITab[] m_UITabs;

    public UIListView m_InfoListView;
    public UILabel m_TitleLabel;
    public ExUIRichLabel m_TJLabel;
    public ExUIRichLabel m_TimeLabel;
    public ExUIRichLabel m_XGLabel;

    /// <summary>
    /// Title shown in the detail area. It is set from list-item events and read by the use and
    /// invalid buttons and by OnStateChange.
    /// </summary>
    T3Sheets.TitleSheet m_SelectedSheet;
    /// <summary>
    /// Remaining time last fetched from TitleManager for an owned timed title.
    /// SetTitleRemainingTime writes it.
    /// </summary>
    float remainTime;

    /// <summary>
    /// Whether the two event handlers are registered right now, so they are added once per show and
    /// removed once per close.
    /// </summary>
    bool mEveListen = false;

    /// <summary>
    /// Loads title data and hands its per-type lists to PropertyTitleManager, before
    /// OnReflectionInit sorts them.
    /// </summary>
    void Awake()
    {
        TitleManager.GetInstance().InitTitleManager();
        PropertyTitleManager.GetInstance().TypeSheetsMap = TitleManager.GetInstance().GetTypeSheetsMap();
    }

    /// <summary>
    /// Wires each tab to one title type: index 0 to GrowUp, 1 to Achievement, 2 to Honour and 3 to
    /// Others; any further tabs get no handler. It then wires the buttons to their actions, sorts
    /// the per-type lists, and builds CurrentSheet for the current type.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (m_UITabs != null)
        {
            ExUITab itab = null;
            for (int i = 0, icnt = m_UITabs.Length; i < icnt; i++)
            {
                itab = m_UITabs[i];
                if (itab != null)
                {
                    if (i == 0)
                    {
                        itab.OnClickHandler = OnCZTabClicked;
                    }
                    else if (i == 1)
                    {
                        itab.OnClickHandler = OnCJTabClicked;
                    }
                    else if (i == 2)
                    {
                        itab.OnClickHandler = OnRYTabClicked;
                    }
                    else if (i == 3)
                    {
                        itab.OnClickHandler = OnOTHERTabClicked;
                    }
                }
            }
        }

        if (m_CloseBtn != null)
        {
            EventDelegate.Set(m_CloseBtn.onClick, OnClickCloseBtn);
        }

        if (m_UseAppearBtn != null)
        {
            EventDelegate.Set(m_UseAppearBtn.onClick, OnActiveTitleAppearance);
        }

        if (m_UseBufBtn != null)
        {
            EventDelegate.Set(m_UseBufBtn.onClick, OnActiveTitleProperty);
        }

        if (m_InvalidBtn != null)
        {
            EventDelegate.Set(m_InvalidBtn.onClick, OnInvalidBtnClicked);
        }

        PropertyTitleManager.GetInstance().TypeSheetsMap = PropertyOperateManager.GetInstance().GetSortedSheetList(PropertyTitleManager.GetInstance().TypeSheetsMap);
        PropertyTitleManager.GetInstance().SetSheetList();
    }

    /// <summary>
    /// Runs the first-show branch only while nothing is selected yet. It switches to Achievement
    /// and presses the tab whose index equals that enum value; the range check skips index 0 and
    /// any index past the tab array. Later shows keep the type and CurIndex left by earlier use,
    /// and PlushItems then rebuilds the list, which reselects the item at CurIndex.
    /// </summary>
    public override void OnShow(System.Object showParam = null)
    {
        if (m_SelectedSheet == null)
        {
            PropertyTitleManager.GetInstance().EPropertyTitleType = Common.ETitleType.Achievement;
            int propertyTitleType = (int)PropertyTitleManager.GetInstance().EPropertyTitleType;
            if (propertyTitleType > 0 && propertyTitleType < m_UITabs.Length)
            {
                if (m_UITabs[propertyTitleType] != null)
                {
                    m_UITabs[propertyTitleType].pressed = true;
                    PropertyTitleManager.GetInstance().CurIndex = 0;
                }
            }
        }
        PlushItems();

        SetEventListen(true);
    }

    /// <summary>
    /// Unregisters the event handlers so a closed panel no longer reacts to title changes.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
    }

    /// <summary>
    /// Drops references to scene widgets and to the selected sheet. The tab array is emptied before
    /// it is released.
    /// </summary>
    public override void OnRemove()
    {
        m_UseAppearBtn = null;
        m_UseBufBtn = null;
        m_InvalidBtn = null;
        m_UseAppearIcon = null;
        m_UseBufIcon = null;
        m_CloseBtn = null;

        if (m_UITabs != null)
        {
            System.Array.Clear(m_UITabs, 0, m_UITabs.Length);
        }
        m_UITabs = null;
        m_InfoListView = null;
        m_TitleLabel = null;
        m_TJLabel = null;
        m_TimeLabel = null;
        m_XGLabel = null;
        m_SelectedSheet = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    /// <summary>
    /// Adds or removes both handlers together. The early return on an unchanged flag stops a second
    /// registration when OnShow runs twice without a close.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GETitleStateChange, OnStateChange);

            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEPropertyTitleItemChanged, OnPropertyTitleItemChanged);

            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GETitleStateChange, OnStateChange);

            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEPropertyTitleItemChanged, OnPropertyTitleItemChanged);

            mEveListen = false;
        }
    }

    /// <summary>
    /// Fills the detail labels for a sheet. When the sheet has no ID or no title info it returns
    /// without touching anything, including m_SelectedSheet. An empty effect text shows the
    /// NoProperty string instead.
    /// </summary>
    void PlushSheetInfo(T3Sheets.TitleSheet sheet)
    {
        if (sheet.sheetID == null)
        {
            return;
        }
        T3Sheets.DfnTitle curInfo = sheet.GetTitleInfo();
        if (curInfo == null)
        {
            return;
        }

        m_SelectedSheet = sheet;
        if (m_TitleLabel != null)
        {
            m_TitleLabel.text = sheet.GetTitleInfo().TitleName;
        }
        if (m_TJLabel != null)
        {
            m_TJLabel.text = curInfo.TitleDes;
        }

        if (m_XGLabel != null)
        {
            if (string.IsNullOrEmpty(curInfo.TitlePropertyDes))
            {
                m_XGLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoProperty");
            }
            else
            {
                m_XGLabel.text = curInfo.TitlePropertyDes;
            }

        }

        SetTitleRemainingTime(sheet);
    }

    /// <summary>
    /// Recomputes CurrentSheet for the current type and recreates one list item per entry. Each new
    /// item's OnInitItem reads its sheet by index, and the item at CurIndex reselects itself, which
    /// refills the detail area. A null list returns before the clear, so the old items stay.
    /// </summary>
    void PlushItems()
    {
        if (m_InfoListView != null)
        {
            PropertyTitleManager.GetInstance().SetSheetList();
            List<T3Sheets.TitleSheet> tTitleSheet = PropertyTitleManager.GetInstance().CurrentSheet;
            if (tTitleSheet == null)
            {
                return;
            }
            int nMaxNum = tTitleSheet.Count;
            m_InfoListView.Clear();
            m_InfoListView.AddItem<UIPropertyTitleItem>(nMaxNum, false);
        }
    }

    /// <summary>
    /// Calls ChangeAllItem on the existing list view rather than clearing and re-adding items as
    /// PlushItems does.
    /// </summary>
    void PlushItemsData()
    {
        if (m_InfoListView != null)
        {
            m_InfoListView.ChangeAllItem();
        }
    }

    /// <summary>
    /// Picks the time text in this order. TimeType 0 shows the forever string. For an owned title,
    /// TimePoint or TimeDuration shows the remaining time from TitleManager inside a green style
    /// tag. For an unowned title, TimePoint shows a fixed string and TimeDuration shows the
    /// configured length. Any other type, a missing sheet or missing title info leaves the label
    /// empty.
    /// </summary>
    void SetTitleRemainingTime(T3Sheets.TitleSheet sheet)
    {
        if (m_TimeLabel == null)
        {
            return;
        }
        if (sheet == null || sheet.sheetID == null)
        {
            m_TimeLabel.text = string.Empty;
            return;
        }

        T3Sheets.DfnTitle curSheetLog = sheet.GetTitleInfo();

        if (curSheetLog == null)
        {
            m_TimeLabel.text = string.Empty;
            return;
        }

        if (curSheetLog.TimeType == 0)
        {
            m_TimeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("forever");
        }
        else
        {
            bool bGetTitle = false;
            TitleStateInfo tTitleState = TitleManager.GetInstance().GetTitleStateInfoBySheetId(sheet.sheetID.ID);
            if (tTitleState != null)
            {
                bGetTitle = true;
            }
            if (bGetTitle)
            {
                remainTime = TitleManager.GetInstance().GetRemainTime(sheet.sheetID.ID);
                if (curSheetLog.TimeType == (int)Common.ETitleTimeType.TimePoint || curSheetLog.TimeType == (int)Common.ETitleTimeType.TimeDuration)
                {
                    m_TimeLabel.text = string.Format("[S=TextGreen]{0}[/S]", CountDownManager.GetInstance().GetSecondMinuteHourStr(remainTime));
                }
                else
                {
                    m_TimeLabel.text = string.Empty;
                }
            }
            else
            {
                if (curSheetLog.TimeType == (int)Common.ETitleTimeType.TimePoint)
                {
                    m_TimeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("DayTime23");
                }
                else if (curSheetLog.TimeType == (int)Common.ETitleTimeType.TimeDuration)
                {
                    // Durations of a day or more show whole days and shorter ones show hours. For
                    // example, TitleTime 172800 gives 2 followed by the day string, and 7200 gives
                    // 2 followed by the hour string.
                    if (curSheetLog.TitleTime >= ONE_DAY_SECOND_TIME)
                    {
                        m_TimeLabel.text = (curSheetLog.TitleTime / ONE_DAY_SECOND_TIME).ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("day");
                    }
                    else
                    {
                        m_TimeLabel.text = (curSheetLog.TitleTime / ONE_HOUR_SECOND_TIME).ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("hour");
                    }
                }
                else
                {
                    m_TimeLabel.text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// An owned title (one with a state record) shows both use buttons, with labels and in-use
    /// icons matching the record, and hides the invalid button. An unowned title hides the use
    /// buttons and icons and shows only the invalid button.
    /// </summary>
    void SetButtonState(uint sheetId, bool isMsg)
    {
        TitleStateInfo stateInfo = TitleManager.GetInstance().GetTitleStateInfoBySheetId(sheetId);
        if (stateInfo != null)
        {
            SetAppearnceButton(stateInfo);
            SetBufButton(stateInfo);
            if (m_UseAppearIcon != null)
            {
                m_UseAppearIcon.gameObject.SetActive(stateInfo.mIsUseAppearance);
            }
            if (m_UseBufIcon != null)
            {
                m_UseBufIcon.gameObject.SetActive(stateInfo.mIsUseBuf);
            }
            if (m_InvalidBtn != null)
            {
                m_InvalidBtn.gameObject.SetActive(false);
            }
            if (m_UseAppearBtn != null)
            {
                m_UseAppearBtn.gameObject.SetActive(true);
            }
            if (m_UseBufBtn != null)
            {

                m_UseBufBtn.gameObject.SetActive(true);
            }


        }
        else
        {
            if (m_UseAppearBtn != null)
            {
                m_UseAppearBtn.gameObject.SetActive(false);
            }
            if (m_UseBufBtn != null)
            {
                m_UseBufBtn.gameObject.SetActive(false);
            }
            if (m_UseAppearIcon != null)
            {
                m_UseAppearIcon.gameObject.SetActive(false);
            }
            if (m_UseBufIcon != null)
            {
                m_UseBufIcon.gameObject.SetActive(false);
            }
            if (m_InvalidBtn != null)
            {
                m_InvalidBtn.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Sets the text of the appearance button's child Label to the cancel string while the
    /// appearance is in use, and to the use string otherwise. It returns quietly if the button or
    /// the label is absent.
    /// </summary>
    void SetAppearnceButton(TitleStateInfo stateInfo)
    {
        UILabel appearLabel = null;

        if (stateInfo == null)
        {
            return;
        }

        if (m_UseAppearBtn == null)
        {
            return;
        }
        appearLabel = ObjectCommon.GetChildUILabel(m_UseAppearBtn.gameObject, "Label");
        if (appearLabel == null)
        {
            return;
        }
        if (stateInfo.mIsUseAppearance)
        {
            appearLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("title_button_cancel_appear");
        }
        else
        {
            appearLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("title_button_use_appear");
        }
    }
    /// <summary>
    /// Does for the effect button what SetAppearnceButton does for the appearance button, keyed on
    /// mIsUseBuf.
    /// </summary>
    void SetBufButton(TitleStateInfo stateInfo)
    {
        UILabel bufLabel = null;
        if (stateInfo == null)
        {
            return;
        }

        if (m_UseBufBtn == null)
        {
            return;
        }
        bufLabel = ObjectCommon.GetChildUILabel(m_UseBufBtn.gameObject, "Label");
        if (bufLabel == null)
        {
            return;
        }
        if (stateInfo.mIsUseBuf)
        {
            bufLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("title_button_cancel_buf");
        }
        else
        {
            bufLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("title_button_use_buf");
        }
    }

    /// <summary>
    /// Each tab handler sets the type, resets CurIndex to 0 and rebuilds the list. Because of the
    /// sort, index 0 is an owned title whenever the type has one.
    /// </summary>
    void OnCZTabClicked(ExUIWidget sender)
    {
        PropertyTitleManager.GetInstance().EPropertyTitleType = Common.ETitleType.GrowUp;
        PropertyTitleManager.GetInstance().CurIndex = 0;
        PlushItems();
    }

    void OnCJTabClicked(ExUIWidget sender)
    {
        PropertyTitleManager.GetInstance().EPropertyTitleType = Common.ETitleType.Achievement;
        PropertyTitleManager.GetInstance().CurIndex = 0;
        PlushItems();
    }
    void OnRYTabClicked(ExUIWidget sender)
    {
        PropertyTitleManager.GetInstance().EPropertyTitleType = Common.ETitleType.Honour;
        PropertyTitleManager.GetInstance().CurIndex = 0;
        PlushItems();
    }
    void OnOTHERTabClicked(ExUIWidget sender)
    {
        PropertyTitleManager.GetInstance().EPropertyTitleType = Common.ETitleType.Others;
        PropertyTitleManager.GetInstance().CurIndex = 0;
        PlushItems();
    }
    /// <summary>
    /// Closes the panel by its window name through GameUIManager's rollback close.
    /// </summary>
    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("property_title_panel");
    }

    /// <summary>
    /// Turning the appearance on sends the request at once, while turning it off first asks for
    /// confirmation. In SendMsg, a true second argument marks appearance and the third argument is
    /// the new on/off state. Nothing happens for a title with no state record. The confirm callback
    /// reads m_SelectedSheet when it runs, not when the button was clicked.
    /// </summary>
    void OnActiveTitleAppearance()
    {
        if (m_SelectedSheet != null)
        {
            if (m_SelectedSheet.sheetID != null)
            {
                TitleStateInfo stateInfo = TitleManager.GetInstance().GetTitleStateInfoBySheetId(m_SelectedSheet.sheetID.ID);
                if (stateInfo == null)
                {
                    return;
                }
                if (!stateInfo.mIsUseAppearance)
                {
                    TitleManager.GetInstance().SendMsg(m_SelectedSheet.sheetID.ID, true, true);
                }
                else
                {
                    // Affrim
                    AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("title_cancel_appearance"), delegate()
                    {
                        TitleManager.GetInstance().SendMsg(m_SelectedSheet.sheetID.ID, true, false);
                    }, null, Common.TConsumeFunction.None);
                }
            }
        }
    }

    /// <summary>
    /// Works like OnActiveTitleAppearance but for the property effect. The second SendMsg argument
    /// is false, the third is the new on/off state, and confirmation is asked only when turning the
    /// effect off.
    /// </summary>
    void OnActiveTitleProperty()
    {
        if (m_SelectedSheet != null)
        {
            if (m_SelectedSheet.sheetID != null)
            {
                TitleStateInfo stateInfo = TitleManager.GetInstance().GetTitleStateInfoBySheetId(m_SelectedSheet.sheetID.ID);
                if (stateInfo == null)
                {
                    return;
                }
                if (!stateInfo.mIsUseBuf)
                {
                    TitleManager.GetInstance().SendMsg(m_SelectedSheet.sheetID.ID, false, true);
                }
                else
                {
                    // Affrim
                    AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("title_cancel_property"), delegate()
                    {
                        TitleManager.GetInstance().SendMsg(m_SelectedSheet.sheetID.ID, false, false);
                    }, null, Common.TConsumeFunction.None);
                }
            }
        }
    }


    /// <summary>
    /// Visible only for unowned titles. It displays a message and sends no request.
    /// </summary>
    void OnInvalidBtnClicked()
    {
        if (m_SelectedSheet != null)
        {
            if (m_SelectedSheet.sheetID != null)
            {
                Common.MessageCodeMgr.GetInstance().ShowMsgText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("title_not_get"));
            }
        }
    }

    /// <summary>
    /// A state change can alter the sort order, so CurrentSheet is rebuilt and CurIndex moves to
    /// the selected sheet's new position. IndexOf returns -1 when the sheet is not in the list. The
    /// event's first uint parameter is the changed sheet's ID, and only a change to the selected
    /// title refreshes the buttons and items.
    /// </summary>
    void OnStateChange(ClientEvent eve)
    {
        PropertyTitleManager.GetInstance().SetSheetList();
        List<T3Sheets.TitleSheet> tTitleSheet = PropertyTitleManager.GetInstance().CurrentSheet;
        if (tTitleSheet != null)
        {
            PropertyTitleManager.GetInstance().CurIndex = tTitleSheet.IndexOf(m_SelectedSheet);
        }

        if (eve == null)
        {
            return;
        }
        uint sheetId = 0;
        eve.GetParameterUInt32(ref sheetId, 0);
        if (m_SelectedSheet != null && m_SelectedSheet.sheetID != null)
        {
            if (m_SelectedSheet.sheetID.ID == sheetId)
            {
                SetButtonState(sheetId, true);
                PlushItemsData();
            }
        }
    }

    /// <summary>
    /// Handles the event raised by list items and needs exactly one parameter, the clicked sheet.
    /// That sheet becomes the selection even if CurrentSheet is null. Otherwise CurIndex follows
    /// its position and the detail area and buttons are refilled.
    /// </summary>
    void OnPropertyTitleItemChanged(ClientEvent eve)
    {
        if (eve.GetParametersCout() != 1)
        {
            return;
        }
        T3Sheets.TitleSheet sheet = null;
        eve.GetParameter(ref sheet, 0);
        if (sheet != null)
        {
            m_SelectedSheet = sheet;

            List<T3Sheets.TitleSheet> curList = PropertyTitleManager.GetInstance().CurrentSheet;
            if (curList == null)
            {
                return;
            }
            PropertyTitleManager.GetInstance().CurIndex = curList.IndexOf(m_SelectedSheet);


            PlushSheetInfo(sheet);

            SetButtonState(sheet.sheetID.ID, true);
        }
    }

    /// <summary>
    /// List entry for one title. It reads its sheet from CurrentSheet by mIndex, shows the name and
    /// in-use icons, and raises GEPropertyTitleItemChanged when clicked or when initialised at
    /// CurIndex.
    /// </summary>
    public class UIPropertyTitleItem : UIListItem
    {
        /// <summary>
        /// Names longer than four characters are cut to four and followed by this suffix.
        /// </summary>
        private const int MAX_NAME_LENGTH = 4;
        private const string NAME_SUFFIX = "...";
        /// <summary>
        /// Background sprite names: WEIXUAN is used for unselected items and XUAN for selected
        /// ones.
        /// </summary>
        private const string WEIXUAN = "di47";
        private const string XUAN = "di3";

        private T3Sheets.TitleSheet mTitleSheet;

        private UIButton m_Btn;
        private ExUIRichLabel mNameLabel;
        private UISprite m_appearIcon;
        private UISprite m_bufIcon;
        private UISprite m_SelectBg;

        /// <summary>
        /// Finds its child widgets by the names name, s1, s2 and bg1, and routes the item's own
        /// button click to OnBtnClicked.
        /// </summary>
        void Awake()
        {
            if (gameObject == null)
            {
                return;
            }

            m_Btn = this.gameObject.GetComponent<UIButton>();
            if (m_Btn != null)
            {
                EventDelegate.Set(m_Btn.onClick, OnBtnClicked);
            }
            mNameLabel = ObjectCommon.GetChildRichLabel(this.gameObject, "name");
            if (mNameLabel != null)
            {
                mNameLabel.text = string.Empty;
            }
            m_appearIcon = ObjectCommon.GetChildUISprite(this.gameObject, "s1");
            m_bufIcon = ObjectCommon.GetChildUISprite(this.gameObject, "s2");
            m_SelectBg = ObjectCommon.GetChildUISprite(this.gameObject, "bg1");
        }

        void OnDestroy()
        {
            m_Btn = null;
            mNameLabel = null;
            m_appearIcon = null;
            m_bufIcon = null;
            m_SelectBg = null;
        }

        /// <summary>
        /// Marks this index as selected in the list view. It then adds a GEPropertyTitleItemChanged
        /// event through ClientEventManager carrying this item's sheet, which the panel's handler
        /// receives.
        /// </summary>
        void OnBtnClicked()
        {
            if (this.listView != null)
            {
                this.listView.SetSelectByIndex(mIndex);
            }
            ClientEvent e = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEPropertyTitleItemChanged);
            if (e != null)
            {
                e.SetID(Common.GameEventID.GEPropertyTitleItemChanged);
                e.AddParameter(mTitleSheet);
            }
        }

        /// <summary>
        /// Assumes mIndex lies within CurrentSheet, which holds when items are created from its
        /// Count in PlushItems. The item matching CurIndex also acts as if clicked, so rebuilding
        /// the list re-raises the selection event and refreshes the panel's details.
        /// </summary>
        public override void OnInitItem()
        {
            List<T3Sheets.TitleSheet> tTitleSheet = PropertyTitleManager.GetInstance().CurrentSheet;
            if (tTitleSheet == null)
            {
                return;
            }
            InitTitleInfo(tTitleSheet[mIndex], mIndex);
            int curIndex = PropertyTitleManager.GetInstance().CurIndex;
            if (mIndex == curIndex)
            {
                SetSelect(true);
                OnBtnClicked();
            }
            else
            {
                SetSelect(false);
            }
        }

        void InitTitleInfo(T3Sheets.TitleSheet sheet, int sheetIndex)
        {
            mTitleSheet = sheet;

            SetItemState();
        }

        /// <summary>
        /// An owned title gets a white name wrapped in a TipNameLv style tag one above TitleClass
        /// (class 0 gives TipNameLv1), plus in-use icons from its state record. An unowned title
        /// gets a grey untagged name and no icons. For example, a six-character name becomes its
        /// first four characters plus the suffix.
        /// </summary>
        void SetItemState()
        {
            if (mTitleSheet == null || mTitleSheet.sheetID == null)
            {
                return;
            }

            TitleStateInfo stateInfo = TitleManager.GetInstance().GetTitleStateInfoBySheetId(mTitleSheet.sheetID.ID);

            string titleName = mTitleSheet.GetTitleInfo().TitleName;
            if (titleName.Length > MAX_NAME_LENGTH)
            {
                titleName = titleName.Substring(0, MAX_NAME_LENGTH) + NAME_SUFFIX;
            }
            if (stateInfo != null)
            {
                if (mNameLabel != null)
                {
                    mNameLabel.color = Color.white;
                }
                string curName = string.Format("[S=TipNameLv{0}]{1}[/S]", (mTitleSheet.GetTitleInfo().TitleClass + 1), titleName);
                if (mNameLabel != null)
                {
                    mNameLabel.text = curName;
                }
                if (m_appearIcon != null)
                {
                    m_appearIcon.gameObject.SetActive(stateInfo.mIsUseAppearance);
                }
                if (m_bufIcon != null)
                {
                    m_bufIcon.gameObject.SetActive(stateInfo.mIsUseBuf);
                }
            }
            else
            {
                if (mNameLabel != null)
                {
                    mNameLabel.color = Color.grey;
                    mNameLabel.text = titleName;
                }


                if (m_appearIcon != null)
                {
                    m_appearIcon.gameObject.SetActive(false);
                }

                if (m_bufIcon != null)
                {
                    m_bufIcon.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Only swaps the background sprite. The selection itself is kept by the list view and by
        /// CurIndex.
        /// </summary>
        public override void SetSelect(bool state)
        {
            if (m_SelectBg != null)
            {
                if (state)
                {
                    m_SelectBg.spriteName = XUAN;
                }
                else
                {
                    m_SelectBg.spriteName = WEIXUAN;
                }
            }
        }
    }
}
