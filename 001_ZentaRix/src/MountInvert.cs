using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// List row for one rune inventory entry. OnInitItem binds the row to
/// CMountRunesUpgradePanel.mRunesInvList[mIndex]. Whether the row is checked is not kept on the
/// row: it is read from and written to the panel's static mRunesSelectedList, keyed by inventory
/// slot. Because of that, a recycled row shows the selection belonging to the entry it is bound to,
/// not the one it showed before.
/// </summary>
class CRuneItem : UIListItem
{
    protected UIGameItemEx2 m_UIItem;
    /// <summary>
    /// Stays null until OnInitItem binds a valid index. While it is null, SetSelect and IsSelected
    /// never touch the shared selection dictionary.
    /// </summary>
    private INVENTORY.TInvLocation m_CurInvLocation;
    ExUICheckbox m_CheckBox;
    UIButton     m_Button;
    /// <summary>
    /// Wires the visual item, the click button and the checkbox. A button click and a checkbox
    /// click both end in the same toggle, OnClickGameItemEx2.
    /// </summary>
    void Awake()
    {
        // The item component is looked up on the child named "it" first. The fallback below puts
        // it on the row itself, so later null checks on m_UIItem normally pass.
        m_UIItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(gameObject, "it");
        if (m_UIItem == null)
        {
            m_UIItem = this.gameObject.AddComponent<UIGameItemEx2>();
        }
        m_Button = this.gameObject.GetComponent<UIButton>();
        if (m_Button != null)
        {
            // NGUI's EventDelegate.Set replaces any handlers already on onClick, so calling Awake
            // again cannot stack duplicate toggles.
            EventDelegate.Set(m_Button.onClick, new EventDelegate.Callback(OnClickGameItemEx2));
        }
        m_CheckBox = ObjectCommon.GetChildCheckBox(this.gameObject, "ch_select");
        if (m_CheckBox != null)
        {
            // The checkbox starts cleared. The real state is applied later, when OnInitItem calls
            // SetSelect with the stored value.
            m_CheckBox.isChecked = false;
            m_CheckBox.onClickEvent = new ExUICheckbox.VoidFun(OnCheckBoxClicked);
        }
        return;
    }
    void OnDestroy()
    {
        if (m_UIItem != null)
        {
            // Releases the displayed item before the reference is dropped.
            m_UIItem.Clear();
        }
        m_UIItem = null;
    }
    /// <summary>
    /// Called when the list binds this row to position mIndex. If the list is missing or the index
    /// is past its end, the method returns early and m_CurInvLocation keeps whatever it held
    /// before.
    /// </summary>
    public override void OnInitItem()
    {
        var list = CMountRunesUpgradePanel.mRunesInvList;
        if (list == null || mIndex >=list.Count)
        {
            return;
        }

        m_CurInvLocation = list[mIndex];
        if (m_UIItem == null)
        {
            return;
        }
        // NB_ROLES and NoSex are passed instead of a specific role and sex.
        m_UIItem.SetInfo (m_CurInvLocation, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        // Reapplies the stored selection to the checkbox. SetSelect also writes the value back, so
        // an unseen slot gets an explicit false entry. For example, if slot 7 is absent,
        // IsSelected returns false, and SetSelect(false) adds the pair 7:false to the dictionary.
        bool bSelect = IsSelected();
        SetSelect(bSelect);
        return;
    }

    public void OnCheckBoxClicked()
    {
        // Routes checkbox clicks through the button path so both inputs toggle the same way and
        // raise the same event.
        OnClickGameItemEx2();
        return;
    }
    /// <summary>
    /// Flips the stored selection, then raises GEMountRuneChecked so listeners can recompute. The
    /// event is raised even when SetSelect returned early without storing anything.
    /// </summary>
    public void OnClickGameItemEx2()
    {
        bool bSelect = IsSelected();
        SetSelect(!bSelect);
        FenteDex.Singleton<FenteDex.ClientEventManager>.Instance.AddEvent(Common.GameEventID.GEMountRuneChecked);
        return;
    }
    /// <summary>
    /// The checkbox is updated before the location and dictionary checks. The visible tick can
    /// therefore change even when no state is stored.
    /// </summary>
    public override void SetSelect (bool state)
    {
        if (m_UIItem == null)
        {
            return;
        }
        if (m_CheckBox != null)
        {
            m_CheckBox.isChecked = state;
        }
        if (m_CurInvLocation == null)
        {
            return;
        }
        if (CMountRunesUpgradePanel.mRunesSelectedList == null)
        {
            return;
        }
        // Upsert by slot: an existing slot is overwritten, and a new slot is added. Each slot
        // holds at most one entry.
        if (CMountRunesUpgradePanel.mRunesSelectedList.ContainsKey(m_CurInvLocation.Slot))
        {
            CMountRunesUpgradePanel.mRunesSelectedList[m_CurInvLocation.Slot] = state;
        }
        else
        {
            CMountRunesUpgradePanel.mRunesSelectedList.Add(m_CurInvLocation.Slot, state);
        }
        return;
    }
    /// <summary>
    /// Returns false when there is no item, no bound location, no dictionary, or no entry for the
    /// slot. Otherwise it returns the stored flag.
    /// </summary>
    public bool IsSelected ()
    {
        if (m_UIItem == null)
        {
            return false;
        }
        if (m_CurInvLocation == null)
        {
            return false;
        }
        if (CMountRunesUpgradePanel.mRunesSelectedList == null)
        {
            return false;
        }
        if (CMountRunesUpgradePanel.mRunesSelectedList.ContainsKey(m_CurInvLocation.Slot))
        {
            return CMountRunesUpgradePanel.mRunesSelectedList[m_CurInvLocation.Slot];
        }
        return false;
    }
}

/// <summary>
/// Panel that converts soul star chips of one kind (Cur) into another kind (Nxt). The amount typed
/// in m_Input is multiplied by m_TransRate to get the number of source chips sent to
/// MountManager.ExchangeSoulStarClip. While the panel is shown, it listens for
/// GERefreshSoulStarChips so the owned counts stay current.
/// </summary>
public class CMountSoulStarExchangePanel : GameUIPanelBase
{
    public UILabel m_CurName;
    public UISprite m_CurIcon;
    public UILabel m_CurCount;
    public UILabel m_CurLevel;
    public UIButton m_CurExchange;

    public UILabel m_NxtName;
    public UISprite m_NxtIcon;
    public UILabel m_NxtCount;
    public UILabel m_NxtLevel;
    public UIButton m_NxtExchange;

    public UILabel m_TransNum;
    public UIInput m_Input;
    public UIButton m_AddBtn;
    public UIButton m_ReduceBtn;
    public UIButton m_ExchangeBtn;
    public UIButton m_ExitBtn;

    /// <summary>
    /// These hold the source and target chip sheets. OnShow sets them only after both sheets and
    /// both soul definitions are found. The picker callbacks replace each one on its own.
    /// </summary>
    private T3Sheets.ItemSheet m_CurSheet = null;
    private T3Sheets.ItemSheet m_NxtSheet = null;
    private UIIconBaseEx m_CurIconBase = null;
    private UIIconBaseEx m_NxtIconBase = null;
    /// <summary>
    /// Integer copy of the sheet's m_TransNum. It stays 0 until OnShow gets past the SoulStarSheet
    /// lookup. While it is 0, the exchange amount and the pending deduction are both 0.
    /// </summary>
    private int m_TransRate;
    #region EventListener
    /// <summary>
    /// Tracks whether the refresh handler is currently registered.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// Acts only when the requested state differs from the current one. Repeated OnShow calls
    /// therefore do not register the handler twice, and repeated OnClose calls do not remove it
    /// twice.
    /// </summary>
    private void SetEventListener(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshSoulStarChips, new FenteDex.ClientEventManager.VoidDelegate(OnRefreshSoulStarChips));

            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshSoulStarChips, new FenteDex.ClientEventManager.VoidDelegate(OnRefreshSoulStarChips));

            mEveListen = false;
        }
    }
    #endregion

    #region Reflection

    /// <summary>
    /// Wraps both sprites in icon helpers and binds every button and the input. Any widget left
    /// unassigned is skipped.
    /// </summary>
    public override void OnReflectionInit()
    {
        m_CurIconBase = new UIIconBaseEx();
        m_CurIconBase.SetSprite(m_CurIcon);

        m_NxtIconBase = new UIIconBaseEx();
        m_NxtIconBase.SetSprite(m_NxtIcon);

        if (m_CurExchange != null)
        {
            EventDelegate.Set(m_CurExchange.onClick, new EventDelegate.Callback(OnClickCurExchangeBtn));
        }
        if (m_NxtExchange != null)
        {
            EventDelegate.Set(m_NxtExchange.onClick, new EventDelegate.Callback(OnClickNxtExchangeBtn));
        }
        if (m_AddBtn != null)
        {
            EventDelegate.Set(m_AddBtn.onClick, new EventDelegate.Callback(OnClickAddBtn));
        }
        if (m_ReduceBtn != null)
        {
            EventDelegate.Set(m_ReduceBtn.onClick, new EventDelegate.Callback(OnClickReduceBtn));
        }
        if (m_ExchangeBtn != null)
        {
            EventDelegate.Set(m_ExchangeBtn.onClick, new EventDelegate.Callback(OnClickExchangeBtn));
        }
        if (m_ExitBtn != null)
        {
            EventDelegate.Set(m_ExitBtn.onClick, new EventDelegate.Callback(OnClickExitBtn));
        }
        if (m_Input != null)
        {
            // Every edit of the amount re-renders both count labels, so the pending deduction and
            // gain follow the typed value.
            EventDelegate.Set(m_Input.onChange, new EventDelegate.Callback(OnChangeInput));
        }
    }

    #endregion

    #region Fun

    /// <summary>
    /// The listener is registered first, so it is active even if a lookup below fails. Each early
    /// return leaves labels and sheets from the previous showing in place.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListener(true);

        // InitSoulStarExchangeClip runs before m_ClipFrom and m_ClipTo are read for the default
        // pair.
        FenteDex.Singleton<FenteDex.MountManager>.GetInstance().InitSoulStarExchangeClip();
        T3Sheets.ItemSheet curSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(FenteDex.Singleton<FenteDex.MountManager>.GetInstance().m_ClipFrom);
        T3Sheets.ItemSheet nxtSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(FenteDex.Singleton<FenteDex.MountManager>.GetInstance().m_ClipTo);
        if (curSheet == null || nxtSheet == null)
        {
            return;
        }
        T3Sheets.ItemSoulStarDfn curDfn = curSheet.GetSoulDfn();
        T3Sheets.ItemSoulStarDfn nxtDfn = nxtSheet.GetSoulDfn();
        if (curDfn == null || nxtDfn == null)
        {
            return;
        }
        m_CurSheet = curSheet;
        m_NxtSheet = nxtSheet;

        T3Sheets.SoulStarSheet sss = FenteDex.Singleton<SheetManager>.GetInstance().GetSoulStarSheet(xyjClient.Setting.SoulStarSheetName);
        if (sss == null) return;
        // The label below formats the raw sheet value. The arithmetic elsewhere uses this int
        // copy.
        m_TransRate = (int)sss.m_TransNum;

        if (m_TransNum != null )
        {
            string transRateStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("TransRate");
            m_TransNum.text = string.Format(transRateStr, sss.m_TransNum);
        }

        #region CurIcon
        if (m_CurLevel != null)
        {
            m_CurLevel.text = curDfn.Level.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        if (m_CurName != null)
        {
            m_CurName.text = curSheet.m_Name;
        }
        if (m_CurIconBase != null)
        {
            m_CurIconBase.SetIcon(curSheet.m_Atlas, curSheet.m_Icon, DefaultIconType.DIT_Item);
        }
        if (m_CurCount != null)
        {
            // Shows the plain owned count here rather than GetCurCountStr. The amount is reset to
            // "0" below anyway, so no deduction would show.
            m_CurCount.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("OwnCount") +
                              FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetClipCount(FenteDex.Singleton<FenteDex.MountManager>.GetInstance().m_ClipFrom).ToString();
        }
        #endregion

        #region NxtIcon
        if (m_NxtName != null)
        {
            m_NxtName.text = nxtSheet.m_Name;
        }
        if (m_NxtLevel != null)
        {
            m_NxtLevel.text = nxtDfn.Level.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        if (m_NxtIconBase != null)
        {
            m_NxtIconBase.SetIcon(nxtSheet.m_Atlas, nxtSheet.m_Icon, DefaultIconType.DIT_Item);
        }
        if (m_NxtCount != null)
        {
            m_NxtCount.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("OwnCount") +
                              FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetClipCount(FenteDex.Singleton<FenteDex.MountManager>.GetInstance().m_ClipTo).ToString();
        }

        if (m_Input != null)
        {
            // Each opening starts with an amount of zero.
            m_Input.value = "0";
        }
        #endregion

        return;
    }

    public override void OnClose()
    {
        // Unregisters the handler so chip refreshes stop reaching a closed panel.
        SetEventListener(false);

        return;
    }

    /// <summary>
    /// Drops the widget references. The sheets, rate and icon helpers are kept.
    /// </summary>
    public override void OnRemove()
    {
        m_CurName = null;
        m_CurIcon = null;
        m_CurCount = null;
        m_CurLevel = null;
        m_CurExchange = null;
        m_NxtName = null;
        m_NxtIcon = null;
        m_NxtCount = null;
        m_NxtLevel = null;
        m_NxtExchange = null;
        m_TransNum = null;
        m_Input = null;
        m_AddBtn = null;
        m_ReduceBtn = null;
        m_ExchangeBtn = null;
        m_ExitBtn = null;

        return;
    }

    #endregion

    #region Button

    private void OnClickCurExchangeBtn()
    {
        // Opens the shared chip picker. The chosen sheet comes back through OnSelectCurSoulClip.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_SoulStarClipSelect, OnSelectCurSoulClip, null);

        return;
    }

    private void OnSelectCurSoulClip(object param)
    {
        // The picker passes an untyped object. Anything that is not an ItemSheet with a sheetID
        // and a soul definition is ignored, and the previous source selection is kept.
        T3Sheets.ItemSheet sheet = param as T3Sheets.ItemSheet;
        if(sheet == null || sheet.sheetID == null)
        {
            return;
        }
        T3Sheets.ItemSoulStarDfn dfn = sheet.GetSoulDfn();
        if (dfn == null)
        {
            return;
        }

        m_CurSheet = sheet;

        #region Refresh
        if (m_CurLevel != null)
        {
            m_CurLevel.text = dfn.Level.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        if (m_CurName != null)
        {
            m_CurName.text = sheet.m_Name;
        }
        if (m_CurIconBase != null)
        {
            m_CurIconBase.SetIcon(sheet.m_Atlas, sheet.m_Icon, DefaultIconType.DIT_Item);
        }
        if (m_CurCount != null)
        {
            // Uses the helper so that any amount already typed shows as a pending deduction for
            // the new source.
            m_CurCount.text = GetCurCountStr();
        }
        #endregion

        return;
    }

    private void OnClickNxtExchangeBtn()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_SoulStarClipSelect, OnSelectNxtSoulClip, null);
        return;
    }

    private void OnSelectNxtSoulClip(object param)
    {
        // Same validation as the source picker. A rejected choice keeps the previous target.
        T3Sheets.ItemSheet sheet = param as T3Sheets.ItemSheet;
        if (sheet == null || sheet.sheetID == null)
        {
            return;
        }
        T3Sheets.ItemSoulStarDfn dfn = sheet.GetSoulDfn();
        if (dfn == null)
        {
            return;
        }

        m_NxtSheet = sheet;

        #region Refresh
        if (m_NxtName != null)
        {
            m_NxtName.text = sheet.m_Name;
        }
        if (m_NxtLevel != null)
        {
            m_NxtLevel.text = dfn.Level.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        if (m_NxtIconBase != null)
        {
            m_NxtIconBase.SetIcon(sheet.m_Atlas, sheet.m_Icon, DefaultIconType.DIT_Item);
        }
        if (m_NxtCount != null)
        {
            // Shows the owned count plus the pending gain for the new target.
            m_NxtCount.text = GetNxtCountStr();
        }
        #endregion
        return;
    }
    /// <summary>
    /// Text that does not parse is treated as 0, so it becomes "1". This button sets no upper
    /// limit.
    /// </summary>
    private void OnClickAddBtn()
    {
        if (m_Input == null)
        {
            return;
        }

        int value = 0;
        bool res = int.TryParse(m_Input.value, out value); //if convert failed, value will be set to 0
        value++;

        m_Input.value = value.ToString();

        return;
    }
    /// <summary>
    /// Clamps at zero. For example, empty text parses to 0, the decrement gives -1, and the clamp
    /// stores "0".
    /// </summary>
    private void OnClickReduceBtn()
    {
        if (m_Input == null)
        {
            return;
        }

        int value = 0;
        bool res = int.TryParse(m_Input.value, out value); //if convert failed, value will be set to 0
        value--;
        if (value < 0)
        {
            value = 0;
        }

        m_Input.value = value.ToString();

        return;
    }
    /// <summary>
    /// Rejects text that does not parse, and any value of 0 or less, with message code -23700.
    /// Otherwise it sends the chip count. For example, an input of 3 with a rate of 10 requests 30
    /// source chips.
    /// </summary>
    private void OnClickExchangeBtn()
    {
        if (m_Input == null)
        {
            return;
        }

        int value = 0;
        bool res = int.TryParse(m_Input.value, out value); //if convert failed, value will be set to 0
        if (res == false || value <= 0)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage( (-23700).ToString() );
            return;
        }

        FenteDex.Singleton<FenteDex.MountManager>.GetInstance().ExchangeSoulStarClip(m_CurSheet, m_NxtSheet, value*m_TransRate);

        return;
    }
    private void OnClickExitBtn()
    {
        // The panel closes itself through the window manager by its registered window name.
        GameUIManager.instance.CloseWindowToRollback("xinghun_zhuanhuan_panel");
        return;
    }

    /// <summary>
    /// Refreshes both count labels. Each helper re-reads the input on its own.
    /// </summary>
    private void OnChangeInput()
    {
        if (m_Input == null)
        {
            return;
        }

        int value = 0;
        int.TryParse(m_Input.value, out value); //if convert failed, value will be set to 0

        if (m_CurCount != null)
        {
            m_CurCount.text = GetCurCountStr();
        }
        if (m_NxtCount != null)
        {
            m_NxtCount.text = GetNxtCountStr();
        }

        return;
    }
    #endregion

    #region EventNotify

    /// <summary>
    /// Fired after chip totals change, such as after an exchange. Both owned counts are redrawn
    /// with the current input applied.
    /// </summary>
    private void OnRefreshSoulStarChips(ClientEvent eve)
    {
        if (m_CurCount != null)
        {
            m_CurCount.text = GetCurCountStr();
        }
        if (m_NxtCount != null)
        {
            m_NxtCount.text = GetNxtCountStr();
        }
        return;
    }
    #endregion

    #region Private

    /// <summary>
    /// Returns empty text when no source sheet is set. Otherwise the input times the rate is the
    /// deduction. If that is 0 or less, the label shows only the owned count. Otherwise the
    /// ReduceOwnCount format gets the owned count as {0} and the deduction as {1}. For example,
    /// owning 50 with an input of 3 and a rate of 10 gives Format(…, 50, 30).
    /// </summary>
    private string GetCurCountStr()
    {
        if (m_CurSheet == null || m_CurSheet.sheetID == null)
        {
            return string.Empty;
        }
        int value = 0;
        if (m_Input != null)
        {
            int.TryParse(m_Input.value, out value); //if convert failed, value will be set to 0
        }
        value = value * m_TransRate;
        int countValue = FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetClipCount(m_CurSheet.sheetID.Name);
        if (value <= 0)
        {
            return T3StringManager.StringManagerParser.instance().GetStaticStringVal("OwnCount") + countValue;
        }
        return (string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ReduceOwnCount"), countValue, value));
    }

    /// <summary>
    /// Mirrors GetCurCountStr, but the input is used without the rate, as the target gain. For
    /// example, an input of 3 gives Format(AddOwnCount, owned, 3), while the source side shows 30
    /// at a rate of 10.
    /// </summary>
    private string GetNxtCountStr()
    {
        if (m_NxtSheet == null || m_NxtSheet.sheetID == null)
        {
            return string.Empty;
        }
        int value = 0;
        if (m_Input != null)
        {
            int.TryParse(m_Input.value, out value); //if convert failed, value will be set to 0
        }
        int countValue = FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetClipCount(m_NxtSheet.sheetID.Name);
        if (value <= 0)
        {
            return T3StringManager.StringManagerParser.instance().GetStaticStringVal("OwnCount") + countValue;
        }
        return (string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AddOwnCount"), countValue, value));
    }

    #endregion
}

/// <summary>
/// Upgrade panel for one equipped or bagged soul star. RefreshPanel resolves a chain of lookups:
/// item sheet, soul definition, level-up table by name, chip sheet, and the level-up entry for the
/// current level. From these it fills the level, the owned and needed chips, the money cost, and
/// the current and next attributes. Upgrade requests go to MountManager, and the
/// GERefreshSoulUpGradeLevel event brings back the new sheet to redraw.
/// </summary>
public class CMountSoulStarUpgradePanel : GameUIPanelBase
{
    public UISprite m_XingChen;
    public UISprite m_XingHun;
    public UILabel m_Own;
    public UILabel m_Need;
    public ExUIRichLabel m_NeedMoney;
    public UILabel m_SoulStarName;
    public UILabel m_Level;
    public UILabel m_SoulClipName;

    /// <summary>
    /// Attribute row objects assigned in the editor. OnReflectionInit turns them into
    /// m_CurAttriList and m_NxtAttriList, matched by index to a definition's Properties.
    /// </summary>
    public GameObject[] m_CurAttrGo = null;
    public GameObject[] m_NxtAttrGo = null;
    private List<SoulStarAttributeItem> m_CurAttriList = new List<SoulStarAttributeItem>();
    private List<SoulStarAttributeItem> m_NxtAttriList = new List<SoulStarAttributeItem>();
    public UIButton m_UnEquipBtn;
    public UIButton m_UpgradeBtn;
    public UIButton m_ExitBtn;
    public UILabel m_Tips;

    public GameObject m_ExtraAttrObj = null;
    private SoulStarAttributeItem m_ExtraAttr = null;

    private UIIconBaseEx m_XCIcon;
    private UIIconBaseEx m_XHIcon;

    /// <summary>
    /// Bag type, page and index come from the show parameters and are passed back unchanged to the
    /// unequip and upgrade calls.
    /// </summary>
    private int m_BagType;
    private int m_Page;
    private int m_Index;
    /// <summary>
    /// Current level, stored by RefreshPanel. The upgrade requests this value plus one.
    /// </summary>
    private int m_LevelValue;
    private bool m_ShowUnEquipBtn = false;

    #region EventListener
    private bool mEveListen = false;
    /// <summary>
    /// Guards against registering the level refresh handler twice, or removing it twice, across
    /// show and close cycles.
    /// </summary>
    private void SetEventListener(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshSoulUpGradeLevel, new FenteDex.ClientEventManager.VoidDelegate(OnRefreshSoulUpGradeLevel));

            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshSoulUpGradeLevel, new FenteDex.ClientEventManager.VoidDelegate(OnRefreshSoulUpGradeLevel));

            mEveListen = false;
        }
    }
    #endregion

    #region Reflection

    /// <summary>
    /// Binds the buttons and builds the attribute row lists. A null component is skipped, so a list
    /// can be shorter than its object array. For example, four objects with one failure give three
    /// rows, and the rows after the gap move up one index.
    /// </summary>
    public override void OnReflectionInit()
    {
        m_XCIcon = new UIIconBaseEx();
        m_XCIcon.SetSprite(m_XingChen);

        m_XHIcon = new UIIconBaseEx();
        m_XHIcon.SetSprite(m_XingHun);

        if (m_UnEquipBtn != null)
        {
            EventDelegate.Set(m_UnEquipBtn.onClick, new EventDelegate.Callback(OnClickUnequipBtn));
        }
        if (m_UpgradeBtn != null)
        {
            EventDelegate.Set(m_UpgradeBtn.onClick, new EventDelegate.Callback(OnClickUpgradeBtn));
        }
        if (m_ExitBtn != null)
        {
            EventDelegate.Set(m_ExitBtn.onClick, new EventDelegate.Callback(OnClickExitBtn));
        }

        if (m_CurAttrGo != null)
        {
            for (int i = 0; i < m_CurAttrGo.Length; ++i)
            {
                GameObject go = m_CurAttrGo[i];
                SoulStarAttributeItem attr = ObjectCommon.GetComponentAddIfNotExist<SoulStarAttributeItem>(go);
                if (attr == null)
                {
                    continue;
                }
                attr.InitAttribute();
                m_CurAttriList.Add(attr);
            }
        }
        if (m_NxtAttrGo != null)
        {
            for (int i = 0; i < m_NxtAttrGo.Length; ++i)
            {
                GameObject go = m_NxtAttrGo[i];
                SoulStarAttributeItem attr = ObjectCommon.GetComponentAddIfNotExist<SoulStarAttributeItem>(go);
                if (attr == null)
                {
                    continue;
                }
                attr.InitAttribute();
                m_NxtAttriList.Add(attr);
            }
        }

        if (m_ExtraAttrObj != null)
        {
            m_ExtraAttr = ObjectCommon.GetComponentAddIfNotExist<SoulStarAttributeItem>(m_ExtraAttrObj);
        }
    }

    #endregion

    #region Fun

    /// <summary>
    /// Expects a List&lt;int&gt; of at least five entries: [0] item sheet id, [1] bag type, [2]
    /// page, [3] index, [4] 1 to show the unequip button. Anything else returns after the listener
    /// is registered, keeping the previous state.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListener(true);

        List<int> param = showParam as List<int>;
        if (param == null || param.Count < 5)
        {
            return;
        }

        uint sheetID = (uint)param[0];
        m_BagType = param[1];
        m_Page = param[2];
        m_Index = param[3];
        // Any value other than 1 hides the unequip button.
        m_ShowUnEquipBtn = (param[4] == 1) ? true : false;

        if (m_UnEquipBtn != null)
        {
            NGUITools.SetActiveSelf(m_UnEquipBtn.gameObject, m_ShowUnEquipBtn);
        }
        T3Sheets.ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(sheetID);
        RefreshPanel(sheet);

        return;
    }

    public override void OnClose()
    {
        SetEventListener(false);
        return;
    }

    /// <summary>
    /// Clears every attribute row and then nulls both lists. SetAttibute and ShowMaxLevel check for
    /// null lists, so a late refresh does nothing to them.
    /// </summary>
    public override void OnRemove()
    {
        m_XingChen = null;
        m_XingHun = null;
        m_Own = null;
        m_Need = null;
        m_NeedMoney = null;
        m_SoulStarName = null;
        m_Level = null;
        m_SoulClipName = null;

        m_CurAttrGo = null;
        m_NxtAttrGo = null;

        m_UnEquipBtn = null;
        m_UpgradeBtn = null;
        m_Tips = null;
        m_ExtraAttrObj = null;

        if (m_ExtraAttr != null)
        {
            m_ExtraAttr.Clear();
        }
        if (m_CurAttriList != null)
        {
            for (int i = 0; i < m_CurAttriList.Count; ++i)
            {
                SoulStarAttributeItem item = m_CurAttriList[i];
                if (item == null)
                {
                    continue;
                }
                item.Clear();
            }
        }
        m_CurAttriList = null;
        if (m_NxtAttriList != null)
        {
            for (int i = 0; i < m_NxtAttriList.Count; ++i)
            {
                SoulStarAttributeItem item = m_NxtAttriList[i];
                if (item == null)
                {
                    continue;
                }
                item.Clear();
            }
        }
        m_NxtAttriList = null;
        return;
    }

    #endregion

    #region Button

    private void OnClickUnequipBtn()
    {
        // Sends the unequip request and then closes the panel straight away.
        FenteDex.Singleton<FenteDex.MountManager>.GetInstance().UnEquipSoulStar(m_Page, m_Index);

        GameUIManager.instance.CloseWindowToRollback("xinghun_shengji_panel");
    }

    private void OnClickUpgradeBtn()
    {
        // Asks for the level after the last one displayed. For example, a star shown at level 4
        // requests 5. If RefreshPanel returned before storing a level, the older value is used.
        FenteDex.Singleton<FenteDex.MountManager>.GetInstance().UpgradeSoulStar(m_BagType, m_Page, m_Index, m_LevelValue + 1);
        return;
    }

    private void OnClickExitBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("xinghun_shengji_panel");
        return;
    }
    #endregion

    #region EventNotify

    /// <summary>
    /// The new sheet is expected as parameter 0. With no parameters, the sheet stays null and
    /// RefreshPanel changes nothing.
    /// </summary>
    private void OnRefreshSoulUpGradeLevel(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }

        int value = eve.GetParametersCout();

        T3Sheets.ItemSheet sheet = null;
        if (value > 0)
        {
            eve.GetParameter<T3Sheets.ItemSheet>(ref sheet, 0);
        }

        RefreshPanel(sheet);

        return;
    }

    #endregion

    #region Private

    /// <summary>
    /// Each lookup in the chain returns early when it fails. Widgets set before that point show the
    /// new values, and widgets after it keep the old ones.
    /// </summary>
    private void RefreshPanel(T3Sheets.ItemSheet sheet)
    {
        if (sheet == null)
        {
            return;
        }
        #region Core
        if (m_SoulStarName != null)
        {
            m_SoulStarName.text = sheet.m_Name;
        }

        T3Sheets.ItemSoulStarDfn cur = sheet.GetSoulDfn();
        if (cur == null)
        {
            return;
        }
        if (m_Level != null)
        {
            m_Level.text = cur.Level.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }
        m_LevelValue = (int)cur.Level;

        string tableName = cur.LevelUpTable;

        // The level-up table is found by the name stored on the soul definition, then cast. A
        // table of another type yields null and stops here.
        T3Sheets.SoulStarLevelUpSheet ss = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(tableName) as T3Sheets.SoulStarLevelUpSheet;

        if (ss == null)
        {
            return;
        }

        uint moneycoe = ss.CostCoe;
        T3Sheets.ItemSheet chipSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(ss.ChipSheet);
        if (chipSheet == null || chipSheet.sheetID == null )
        {
            return;
        }
        // The owned count is looked up by the chip sheet's name, not by its numeric id.
        int ownNum = FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetClipCount(chipSheet.sheetID.Name);
        if (m_Own != null)
        {
            m_Own.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("OwnCount") + ownNum.ToString();
        }

        T3Sheets.SoulStarLevelUpItemDfn levelupdfn = FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetLevelUpItem(ss.LevelUpList, cur.Level);
        if (levelupdfn == null)
        {
            return;
        }

        uint needChipNum = levelupdfn.NeedNum;
        if (m_Need != null)
        {
            m_Need.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NeedCount") + needChipNum.ToString();
            // The label turns red when the star cannot be upgraded for lack of chips. For example,
            // needing 12 while owning 8 shows red, and needing 8 while owning 8 stays brown.
            if (needChipNum > ownNum)
            {
                m_Need.color = Color.red;
            }
            else
            {
                m_Need.color = PkgSetting.UITextBrown;
            }
        }

        if (m_NeedMoney != null)
        {
            // The money cost is the table's coefficient times the chips needed. For example, 100 ×
            // 12 = 1200, which is compared against bound money only.
            uint needmoneycoe = moneycoe * needChipNum;

            m_NeedMoney.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NeedMoney") + needmoneycoe.ToString();

            if (needmoneycoe > FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.BOUND_MONEY))
            {
                m_NeedMoney.color = Color.red;
            }
            else
            {
                m_NeedMoney.color = PkgSetting.UITextBrown;
            }
        }

        if (m_SoulClipName != null)
        {
            m_SoulClipName.text = chipSheet.m_Name;
        }

        if (m_XCIcon != null)
        {
            m_XCIcon.SetIcon(chipSheet.m_Atlas, chipSheet.m_Icon, DefaultIconType.DIT_Item);
        }

        if (m_XHIcon != null)
        {
            m_XHIcon.SetIcon(sheet.m_Atlas, sheet.m_Icon, DefaultIconType.DIT_Item);
        }

        SetAttribute(cur.Properties, levelupdfn);

        if (m_Tips != null)
        {
            // The tip is shown only while the level is below OpenAttrLevel - 1. For example, with
            // OpenAttrLevel 10, levels up to 8 show the tip and levels 9 and above hide it.
            bool active = (m_LevelValue >= (xyjClient.Setting.OpenAttrLevel - 1)) ? false : true;
            NGUITools.SetActiveSelf(m_Tips.gameObject, active);
        }

        if (m_ExtraAttr != null)
        {
            // Uses the same threshold as the tip. The extra attribute preview is filled only while
            // it is shown.
            bool active = (m_LevelValue >= (xyjClient.Setting.OpenAttrLevel - 1)) ? false : true;
            m_ExtraAttr.ShowAttribute(active);

            if (active)
            {
                // The preview property is taken from the level-up list at OpenAttrLevel - 1.
                T3Sheets.DfnProperty pro = FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetLastProperty(ss.LevelUpList, xyjClient.Setting.OpenAttrLevel - 1);
                m_ExtraAttr.SetAttibute(pro);
            }
        }
        #endregion
    }

    /// <summary>
    /// The current properties always go to the current rows. The next rows come from the sheet
    /// named by the level-up entry. If that sheet is missing, the rows are marked as max level. If
    /// its soul definition is missing, the next rows keep their old content.
    /// </summary>
    private void SetAttribute(T3Sheets.DfnProperty[] properties, T3Sheets.SoulStarLevelUpItemDfn levelupdfn)
    {
        SetAttibute(m_CurAttriList, properties);

        if (levelupdfn == null)
        {
            return;
        }
        T3Sheets.ItemSheet nxtSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(levelupdfn.NxtSoulSheet);
        if (nxtSheet == null)
        {
            ShowMaxLevel();
            return;
        }
        T3Sheets.ItemSoulStarDfn nxtDfn = nxtSheet.GetSoulDfn();
        if(nxtDfn == null)
        {
            return;
        }

        SetAttibute(m_NxtAttriList, nxtDfn.Properties);
        return;
    }
    /// <summary>
    /// Pairs properties with rows up to the shorter of the two lengths. A null property or null row
    /// in a pair leaves that row's old content. Rows beyond the property count are hidden. For
    /// example, three properties and five rows set rows 0 to 2 and hide rows 3 and 4.
    /// </summary>
    private void SetAttibute(List<SoulStarAttributeItem> attrList, T3Sheets.DfnProperty[] properties)
    {
        if(attrList == null || properties == null)
        {
            return;
        }
        int i = 0;
        for (; i < properties.Length && i < attrList.Count; ++i)
        {
            T3Sheets.DfnProperty pro = properties[i];
            SoulStarAttributeItem attr = attrList[i];

            if (pro == null || attr == null)
            {

            }
            else
            {
                attr.SetAttibute(pro);
            }
        }
        for(; i < attrList.Count; ++i)
        {
            SoulStarAttributeItem item = attrList[i];
            if(item == null)
            {
                continue;
            }
            item.ShowAttribute(false);
        }
        return;
    }
    /// <summary>
    /// Switches every next-level row into its max-level display, which is used when no next sheet
    /// exists.
    /// </summary>
    private void ShowMaxLevel()
    {
        if(m_NxtAttriList == null)
        {
            return;
        }
        for(int i = 0; i < m_NxtAttriList.Count; ++i)
        {
            SoulStarAttributeItem item = m_NxtAttriList[i];
            if(item == null)
            {
                continue;
            }
            item.ShowMax();
        }
        return;
    }
    #endregion
}
