/*
 * Drives a three-page rune window: a catalogue of rune groups, inlaying runes into an equipment's
 * slots, and transferring one rune into another. Awake resolves widgets by child path and wires
 * click handlers. OnShow builds the category tabs, opens the page chosen by the show parameter and
 * registers server-response handlers; OnClose removes those handlers. Slot and picker clicks fill
 * m_CurrInvLoc, m_CurrRuneIndex, mMainInvLoc and mViceInvLoc, which are then sent through
 * T3MsgHandle.MsgItem as mount, open-slot or transfer requests. Response events redraw from
 * inventory state, and group lists on two pages reuse pooled rows grown from templates.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using ZentaRix;
using INVENTORY;
using Common;
using System;
using System.Text;
using T3Sheets;

internal class CEquipRunePanel : GameUIPanelBase
{
    /// <summary>
    /// Page tabs found as rAnchor/Tab0..Tab2 in Awake; each handler shows its own window (lv2, lv1
    /// or lv3) and hides the other two.
    /// </summary>
    ExUITab m_RuneTab;//符文列表
    ExUITab m_InlayTab;//符文镶嵌
    ExUITab m_ChangeTab;//符文转换

    #region 符文列表显示UI
    /// <summary>
    /// Catalogue page root (Anchor/lv2), shown by OnClickRuneTab and hidden by the inlay and
    /// transfer tab handlers.
    /// </summary>
    GameObject m_RuneGroupWindow;
    /// <summary>
    /// 点击符文页签时没有符文的显示
    /// </summary>
    GameObject m_GroupNone;
    /// <summary>
    /// 我的符文按钮
    /// </summary>
    ExUITab m_MyRuneGroupTab;
    /// <summary>
    /// 分类符文按钮列表
    /// </summary>
    List<ExUITab> m_RuneGroupTabs;
    /// <summary>
    /// 符文说明按钮
    /// </summary>
    UIButton m_RuneGroupHelpBtn;
    /// <summary>
    /// 符文列表滚动条
    /// </summary>
    UIScrollView m_RuneList;
    /// <summary>
    /// 符文按钮模板
    /// </summary>
    GameObject m_RuneTemplate;
    /// <summary>
    /// 分类符文按钮模板
    /// </summary>
    GameObject m_RuneGroupChildGo;
    /// <summary>
    /// Local position of the category tab template, captured in Awake; InitTabs places each spawned
    /// tab at this x plus 167 per index and at this y.
    /// </summary>
    Vector3 m_RuneGroupChildPos;
    #endregion

    #region 符文镶嵌显示UI

    /// <summary>
    /// Inlay page root (Anchor/lv1); its content is rebuilt from scratch by SetRuneInlay whenever
    /// the page opens, equipment is chosen or a rune response arrives.
    /// </summary>
    GameObject m_InlayWindow;

    /// <summary>
    /// 选择装备按钮
    /// </summary>
    GameObject m_EquipItem;
    /// <summary>
    /// Item view on it0 that shows the equipment at m_CurrInvLoc; clicking it opens the equipment
    /// picker.
    /// </summary>
    UIGameItemEx2 m_EquipUIItem;

    /// <summary>
    /// 符文按钮
    /// </summary>
    GameObject m_RuneItem0;
    /// <summary>
    /// 符文按钮
    /// </summary>
    GameObject m_RuneItem1;
    /// <summary>
    /// 符文按钮
    /// </summary>
    GameObject m_RuneItem2;
    /// <summary>
    /// 符文按钮
    /// </summary>
    GameObject m_RuneItem3;

    /// <summary>
    /// Effects under each rune slot's fuwen_effect child, left null when that child is absent;
    /// OnEquipRuneMountResponse plays the one matching m_CurrRuneIndex.
    /// </summary>
    UIDynamicEffect m_RuneItemEffect0;
    UIDynamicEffect m_RuneItemEffect1;
    UIDynamicEffect m_RuneItemEffect2;
    UIDynamicEffect m_RuneItemEffect3;

    /// <summary>
    /// Views for rune slots 0..3 (children it1..it4). SetRuneItem fills them by each mounted rune's
    /// slot_id, and the click wrappers pass the same index on to requests.
    /// </summary>
    UIGameItemEx2 m_RuneUIItem0;
    UIGameItemEx2 m_RuneUIItem1;
    UIGameItemEx2 m_RuneUIItem2;
    UIGameItemEx2 m_RuneUIItem3;

    /// <summary>
    /// 符文自身属性
    /// </summary>
    GameObject m_RunePropertyObj;
    /// <summary>
    /// 符文自身属性UI
    /// </summary>
    UILabel[] m_RuneProperty = new UILabel[4];

    /// <summary>
    /// 符文组属性
    /// </summary>
    GameObject m_RuneGroupObj;
    /// <summary>
    /// 符文组属性滚动条
    /// </summary>
    UIScrollView m_RuneGroupList;
    /// <summary>
    /// 符文组属性按钮模板
    /// </summary>
    GameObject m_RuneGroupTemplate;
    /// <summary>
    /// 没有镶嵌任何符文
    /// </summary>
    GameObject m_None;

    #endregion

    #region 符文转换显示UI
    /// <summary>
    /// Transfer page root (Anchor/lv3): it0 holds the main rune, it1 the vice rune and it2 the
    /// result of a transfer.
    /// </summary>
    GameObject m_ChangeWindow;

    GameObject m_ChangeItem0;
    GameObject m_ChangeItem1;
    GameObject m_ChangeItem2;
    /// <summary>
    /// Effect on the result slot, played only when a transfer response carries a result sheet that
    /// can be loaded.
    /// </summary>
    UIDynamicEffect m_ChangeEffect;
    UIGameItemEx2 m_ChangeUIItem0;
    UIGameItemEx2 m_ChangeUIItem1;
    UIGameItemEx2 m_ChangeUIItem2;

    /// <summary>
    /// 转换按钮
    /// </summary>
    UIButton m_ChangeBtn;
    /// <summary>
    /// Cost text for the selected main rune; set to 0 in Awake and by ClearPrice, and rebuilt by
    /// OnMainRuneSelectd.
    /// </summary>
    ExUIRichLabel m_ExpendValue;
    #endregion

    #region 数据
    /// <summary>
    /// 符文组属性列表
    /// </summary>
    List<EquipRuneGroupProperty> m_GroupPropertyList = new List<EquipRuneGroupProperty>();

    /// <summary>
    /// 符文列表
    /// </summary>
    List<EquipRuneGroupItem> m_EquipRuneGroupItemList = new List<EquipRuneGroupItem>();

    /// <summary>
    /// 符文手册
    /// </summary>
    T3Sheets.EquipRuneHandBook mRuneHandBook;
    /// <summary>
    /// Equipment shown on the inlay page. Only OnEquipItemSelectd sets it and it survives tab
    /// switches, so SetRuneInlay, the slot clicks and the mount and open-slot requests all act on
    /// it. While it is null the page stays cleared.
    /// </summary>
    INVENTORY.TInvLocation m_CurrInvLoc;
    /// <summary>
    /// 当前镶嵌符文所在插槽
    /// </summary>
    int m_CurrRuneIndex;

    /// <summary>
    /// Main and vice inputs of the transfer page; null means the slot is empty. OnClickChangeBtn
    /// needs both, and each picker filters by the other input's item class and stack size.
    /// </summary>
    INVENTORY.TInvLocation mMainInvLoc;
    INVENTORY.TInvLocation mViceInvLoc;

    /// <summary>
    /// Set by OnClickRuneItem to the open-slot cost entry for the clicked index, before
    /// CheckLevelEnough reads its level and the prompt reads its material and count.
    /// </summary>
    DfnGemExcavate mDfnGemExcavate;//当前开启插槽需要的材料
    bool mLevelEnough;//是否满足开孔等级要求
    bool mVipLevelEnough;//是否满足开孔VIP等级要求
    int mOpenLevel;//开孔需要的等级
    int mOpenVipLevel;//开孔需要的VIP等级

    #endregion

    public object m_ShowParam;

    /// <summary>
    /// Whether the four response handlers are registered; SetEventListen compares the request
    /// against it, so repeated OnShow or OnClose calls add or remove the handlers only once.
    /// </summary>
    bool mEveListen;

    #region 操作类型
    /// <summary>
    /// 符文界面状态
    /// </summary>
    EquipRuneType m_OperateType;
    #endregion

    #region 生命周期

    /// <summary>
    /// Resolves every widget once by child path. Slot views get a UIGameItemEx2 added when the
    /// prefab lacks one, so later code can rely on a view wherever its GameObject was found.
    /// Templates and empty markers are hidden here so only spawned copies appear.
    /// </summary>
    void Awake()
    {
        GameObject child = null;
        UIButton btn = null;

        // Page tabs; their handlers receive the tab as sender but do not use it.
        GameObject rAnchorObj = ObjectCommon.GetChild(gameObject, "rAnchor");
        if (rAnchorObj != null)
        {
            m_RuneTab = ObjectCommon.GetChildExUITab(rAnchorObj, "Tab0");
            if (m_RuneTab != null)
            {
                m_RuneTab.OnClickHandler = OnClickRuneTab;
            }
            m_InlayTab = ObjectCommon.GetChildExUITab(rAnchorObj, "Tab1");
            if (m_InlayTab != null)
            {
                m_InlayTab.OnClickHandler = OnClickInlayTab;
            }
            m_ChangeTab = ObjectCommon.GetChildExUITab(rAnchorObj, "Tab2");
            if (m_ChangeTab != null)
            {
                m_ChangeTab.OnClickHandler = OnClickChangeTab;
            }
        }
        GameObject trAnchorObj = ObjectCommon.GetChild(gameObject, "trAnchor");
        if (trAnchorObj != null)
        {
            // Makes sure the balance widget exists on trAnchor; the panel keeps no reference to it
            // afterwards.
            CUserBalancePanel w = trAnchorObj.GetComponent<CUserBalancePanel>();
            if (w == null)
            {
                w = trAnchorObj.AddComponent<CUserBalancePanel>();
            }
        }
        btn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickCloseBtn);
        }

        m_RuneGroupWindow = ObjectCommon.GetChild(gameObject, "Anchor/lv2");
        if (m_RuneGroupWindow != null)
        {
            m_GroupNone = ObjectCommon.GetChild(m_RuneGroupWindow, "none");
            if (m_GroupNone != null)
            {
                m_GroupNone.SetActive(false);
            }
            // The My-runes tab lists the groups the player owns through CEquipRuneManager, while
            // the category tabs made in InitTabs each list one handbook class.
            m_MyRuneGroupTab = ObjectCommon.GetChildExUITab(m_RuneGroupWindow, "MyTab");
            if (m_MyRuneGroupTab != null)
            {
                m_MyRuneGroupTab.OnClickHandler = OnClickMyRuneGroupTab;
            }
            // This Tab0 under lv2 is the hidden template for category tabs cloned in InitTabs,
            // separate from the page tab rAnchor/Tab0 above.
            m_RuneGroupChildGo = ObjectCommon.GetChild(m_RuneGroupWindow, "Tab0");
            NGUITools.SetActiveSelf(m_RuneGroupChildGo, false);
            if (m_RuneGroupChildGo != null)
            {
                m_RuneGroupChildPos = m_RuneGroupChildGo.transform.localPosition;
            }
            m_RuneGroupHelpBtn = ObjectCommon.GetChildUIButton(m_RuneGroupWindow, "Btn1");
            if (m_RuneGroupHelpBtn != null)
            {
                EventDelegate.Set(m_RuneGroupHelpBtn.onClick, OnClickRuneGroupHelpBtn);
            }
            m_RuneList = ObjectCommon.GetChildUIScrollView(m_RuneGroupWindow, "List/ListView");
            // Row template for the catalogue list; SetRuneGroupList keeps it inactive and clones
            // it under the scroll view.
            m_RuneTemplate = ObjectCommon.GetChild(m_RuneGroupWindow, "List/ListView/template");
        }

        m_InlayWindow = ObjectCommon.GetChild(gameObject, "Anchor/lv1");
        if (m_InlayWindow != null)
        {
            // it0 is the equipment slot, and it1..it4 below are rune slots 0..3, so a rune slot's
            // index is its child number minus one.
            m_EquipItem = ObjectCommon.GetChild(m_InlayWindow, "it0");
            if (m_EquipItem != null)
            {
                m_EquipUIItem = m_EquipItem.GetComponent<UIGameItemEx2>();
                if (m_EquipUIItem == null)
                {
                    m_EquipUIItem = m_EquipItem.AddComponent<UIGameItemEx2>();
                }
                m_EquipUIItem.SetOnClicked(OnClickEquipItem);
            }

            m_RuneItem0 = ObjectCommon.GetChild(m_InlayWindow, "it1");
            if (m_RuneItem0 != null)
            {
                child = ObjectCommon.GetChild(m_RuneItem0, "fuwen_effect");
                if (child != null)
                {
                    m_RuneItemEffect0 = child.GetComponent<UIDynamicEffect>();
                }
                m_RuneUIItem0 = m_RuneItem0.GetComponent<UIGameItemEx2>();
                if (m_RuneUIItem0 == null)
                {
                    m_RuneUIItem0 = m_RuneItem0.AddComponent<UIGameItemEx2>();
                }
                m_RuneUIItem0.SetOnClicked(OnClickRuneItem0);
            }

            m_RuneItem1 = ObjectCommon.GetChild(m_InlayWindow, "it2");
            if (m_RuneItem1 != null)
            {
                child = ObjectCommon.GetChild(m_RuneItem1, "fuwen_effect");
                if (child != null)
                {
                    m_RuneItemEffect1 = child.GetComponent<UIDynamicEffect>();
                }
                m_RuneUIItem1 = m_RuneItem1.GetComponent<UIGameItemEx2>();
                if (m_RuneUIItem1 == null)
                {
                    m_RuneUIItem1 = m_RuneItem1.AddComponent<UIGameItemEx2>();
                }
                m_RuneUIItem1.SetOnClicked(OnClickRuneItem1);
            }

            m_RuneItem2 = ObjectCommon.GetChild(m_InlayWindow, "it3");
            if (m_RuneItem2 != null)
            {
                child = ObjectCommon.GetChild(m_RuneItem2, "fuwen_effect");
                if (child != null)
                {
                    m_RuneItemEffect2 = child.GetComponent<UIDynamicEffect>();
                }
                m_RuneUIItem2 = m_RuneItem2.GetComponent<UIGameItemEx2>();
                if (m_RuneUIItem2 == null)
                {
                    m_RuneUIItem2 = m_RuneItem2.AddComponent<UIGameItemEx2>();
                }
                m_RuneUIItem2.SetOnClicked(OnClickRuneItem2);
            }

            m_RuneItem3 = ObjectCommon.GetChild(m_InlayWindow, "it4");
            if (m_RuneItem3 != null)
            {
                child = ObjectCommon.GetChild(m_RuneItem3, "fuwen_effect");
                if (child != null)
                {
                    m_RuneItemEffect3 = child.GetComponent<UIDynamicEffect>();
                }
                m_RuneUIItem3 = m_RuneItem3.GetComponent<UIGameItemEx2>();
                if (m_RuneUIItem3 == null)
                {
                    m_RuneUIItem3 = m_RuneItem3.AddComponent<UIGameItemEx2>();
                }
                m_RuneUIItem3.SetOnClicked(OnClickRuneItem3);
            }

            m_RunePropertyObj = ObjectCommon.GetChild(m_InlayWindow, "rune_property");

            // Four property labels l8..l11, one per mounted rune in list order; for i = 0 the path
            // is rune_property/l8. They start blank so no prefab text shows before the first draw.
            for (int i = 0; i < 4; i++)
            {
                m_RuneProperty[i] = ObjectCommon.GetChildUILabel(m_InlayWindow, "rune_property/l" + (i + 8));
                if (m_RuneProperty[i] != null)
                {
                    m_RuneProperty[i].text = string.Empty;
                }
            }

            m_RuneGroupObj = ObjectCommon.GetChild(m_InlayWindow, "group_property_list");
            // The group_property_list child serves both as the container that ClearData hides and
            // as the scroll view; its group_property child is the row template.
            m_RuneGroupList = ObjectCommon.GetChildUIScrollView(m_InlayWindow, "group_property_list");
            m_RuneGroupTemplate = ObjectCommon.GetChild(m_InlayWindow, "group_property_list/group_property");
            if (m_RuneGroupTemplate != null)
            {
                m_RuneGroupTemplate.SetActive(false);
            }

            // l4 is the no-rune marker: ClearData shows it, and SetRuneProperty hides it once the
            // equipment's rune list has been read.
            m_None = ObjectCommon.GetChild(m_InlayWindow, "l4");
            if (m_None != null)
            {
                m_None.SetActive(false);
            }

            btn = ObjectCommon.GetChildUIButton(m_InlayWindow, "Btn1");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickRuneInHelpBtn);
            }
        }

        m_ChangeWindow = ObjectCommon.GetChild(gameObject, "Anchor/lv3");
        if (m_ChangeWindow != null)
        {
            // it0 and it1 take the main and vice runes; it2 holds the transfer result and on click
            // only opens a tooltip.
            m_ChangeItem0 = ObjectCommon.GetChild(m_ChangeWindow, "it0");
            if (m_ChangeItem0 != null)
            {
                m_ChangeUIItem0 = m_ChangeItem0.GetComponent<UIGameItemEx2>();
                if (m_ChangeUIItem0 == null)
                {
                    m_ChangeUIItem0 = m_ChangeItem0.AddComponent<UIGameItemEx2>();
                }
                m_ChangeUIItem0.SetOnClicked(OnClickChangeItem0);
            }

            m_ChangeItem1 = ObjectCommon.GetChild(m_ChangeWindow, "it1");
            if (m_ChangeItem1 != null)
            {
                m_ChangeUIItem1 = m_ChangeItem1.GetComponent<UIGameItemEx2>();
                if (m_ChangeUIItem1 == null)
                {
                    m_ChangeUIItem1 = m_ChangeItem1.AddComponent<UIGameItemEx2>();
                }
                m_ChangeUIItem1.SetOnClicked(OnClickChangeItem1);
            }

            m_ChangeItem2 = ObjectCommon.GetChild(m_ChangeWindow, "it2");
            if (m_ChangeItem2 != null)
            {
                child = ObjectCommon.GetChild(m_ChangeItem2, "fuwen_effect");
                if (child != null)
                {
                    m_ChangeEffect = child.GetComponent<UIDynamicEffect>();
                }
                m_ChangeUIItem2 = m_ChangeItem2.GetComponent<UIGameItemEx2>();
                if (m_ChangeUIItem2 == null)
                {
                    m_ChangeUIItem2 = m_ChangeItem2.AddComponent<UIGameItemEx2>();
                }
                m_ChangeUIItem2.SetOnClicked(OnClickChangeItem2);
            }

            // btn1 sends the transfer, while Btn1 further down is this page's help button, looked
            // up by a differently cased name.
            m_ChangeBtn = ObjectCommon.GetChildUIButton(m_ChangeWindow, "btn1");
            if (m_ChangeBtn != null)
            {
                EventDelegate.Set(m_ChangeBtn.onClick, OnClickChangeBtn);
            }
            m_ExpendValue = ObjectCommon.GetChildRichLabel(m_ChangeWindow, "money");
            if (m_ExpendValue != null)
            {
                m_ExpendValue.text = "0";
            }

            btn = ObjectCommon.GetChildUIButton(m_ChangeWindow, "Btn1");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickRuneChangeHelpBtn);
            }
        }

        // Rune handbook read by InitTabs and ClickRuneGroupTab; both treat a null sheet as having
        // no categories.
        mRuneHandBook = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(xyjClient.Setting.RuneHandBook) as T3Sheets.EquipRuneHandBook;
    }

    /// <summary>
    /// Expects a List&lt;string&gt; whose first element is an EquipRuneType number as text, for
    /// example 1 selects the member with value 1. Other parameter types, an empty list or text that
    /// does not parse keep the previous m_OperateType. Tabs are built first, then the starting page
    /// is opened, then the response handlers are added.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        List<string> param = showParam as List<string>;
        if (param != null && param.Count > 0)
        {
            int tmp = 0;
            bool ret = int.TryParse(param[0], out tmp);
            if (ret)
            {
                m_OperateType = (EquipRuneType)tmp;
            }
        }
        InitTabs();
        InitPress();
        SetEventListen(true);
    }

    /// <summary>
    /// Removes the response handlers so events arriving while the window is closed do not redraw
    /// it.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
    }

    /// <summary>
    /// Drops widget references, clearing slot views and pooled group rows before letting go of
    /// them.
    /// </summary>
    public override void OnRemove()
    {
        m_ChangeTab = null;
        m_InlayTab = null;

        m_RuneGroupWindow = null;
        m_GroupNone = null;
        m_MyRuneGroupTab = null;
        if (m_RuneGroupTabs != null)
        {
            m_RuneGroupTabs.Clear();
        }
        m_RuneGroupTabs = null;
        m_RuneGroupChildGo = null;
        m_RuneGroupHelpBtn = null;
        m_RuneList = null;
        m_RuneTemplate = null;

        m_InlayWindow = null;

        m_EquipItem = null;
        m_EquipUIItem = null;
        m_RuneItem0 = null;
        m_RuneItem1 = null;
        m_RuneItem2 = null;
        m_RuneItem3 = null;
        m_RuneItemEffect0 = null;
        m_RuneItemEffect1 = null;
        m_RuneItemEffect2 = null;
        m_RuneItemEffect3 = null;
        if (m_RuneUIItem0 != null)
        {
            m_RuneUIItem0.Clear();
            m_RuneUIItem0 = null;
        }
        if (m_RuneUIItem1 != null)
        {
            m_RuneUIItem1.Clear();
            m_RuneUIItem1 = null;
        }
        if (m_RuneUIItem2 != null)
        {
            m_RuneUIItem2.Clear();
            m_RuneUIItem2 = null;
        }
        if (m_RuneUIItem3 != null)
        {
            m_RuneUIItem3.Clear();
            m_RuneUIItem3 = null;
        }
        m_RunePropertyObj = null;
        if (m_RuneProperty != null)
        {
            Array.Clear(m_RuneProperty, 0, m_RuneProperty.Length);
        }
        m_RuneGroupObj = null;
        m_RuneGroupList = null;
        m_RuneGroupTemplate = null;
        m_None = null;

        m_ChangeWindow = null;

        m_ChangeItem0 = null;
        m_ChangeItem1 = null;
        m_ChangeItem2 = null;
        m_ChangeEffect = null;
        if (m_ChangeUIItem0 != null)
        {
            m_ChangeUIItem0.Clear();
            m_ChangeUIItem0 = null;
        }
        if (m_ChangeUIItem1 != null)
        {
            m_ChangeUIItem1.Clear();
            m_ChangeUIItem1 = null;
        }
        if (m_ChangeUIItem2 != null)
        {
            m_ChangeUIItem2.Clear();
            m_ChangeUIItem2 = null;
        }
        m_ChangeBtn = null;
        m_ExpendValue = null;

        // Pooled rows are cleared, but both lists keep their entries.
        if (m_GroupPropertyList != null)
        {
            for (int i = 0; i < m_GroupPropertyList.Count; i++)
            {
                if (m_GroupPropertyList[i] == null)
                {
                    continue;
                }
                m_GroupPropertyList[i].Clear();
            }
        }
        if (m_EquipRuneGroupItemList != null)
        {
            for (int i = 0; i < m_EquipRuneGroupItemList.Count; i++)
            {
                if (m_EquipRuneGroupItemList[i] == null)
                {
                    continue;
                }
                m_EquipRuneGroupItemList[i].Clear();
            }
        }
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    /// <summary>
    /// Adds or removes the mount, unmount, transfer and open-slot response handlers on
    /// ClientEventManager. Asking for the state already held returns at once, so a handler is never
    /// added twice.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipRuneMountResponse, OnEquipRuneMountResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipRuneUnmountResponse, OnEquipRuneUnmountResponse);

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipRuneTransferResponse, OnEquipRuneTransferResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipRuneOpenSlotResponse, OnEquipRuneOpenSlotResponse);

            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipRuneMountResponse, OnEquipRuneMountResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipRuneUnmountResponse, OnEquipRuneUnmountResponse);

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipRuneTransferResponse, OnEquipRuneTransferResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipRuneOpenSlotResponse, OnEquipRuneOpenSlotResponse);

            mEveListen = false;
        }
    }

    #endregion

    #region 显示

    /// <summary>
    /// 初始化标签
    /// </summary>
    void InitTabs()
    {
        // Builds one category tab per handbook entry, reusing tabs made by earlier OnShow calls
        // because m_RuneGroupTabs persists. Each tab's data holds the entry's HandBookClass, which
        // OnClickClassRuneTab later casts to TItemClass. Without a handbook or a template the tabs
        // are left untouched.
        if (mRuneHandBook == null || m_RuneGroupChildGo == null)
        {
            return;
        }
        DfnRunHandBookItem[] handBookItems = mRuneHandBook.GetHandBookItemList();
        if (handBookItems == null)
        {
            return;
        }
        if (m_RuneGroupTabs == null)
        {
            m_RuneGroupTabs = new List<ExUITab>();
        }
        // loop is declared outside the for so that the following loop continues from the first
        // index past the handbook entries.
        int loop = 0;
        for (; loop < handBookItems.Length; loop++)
        {
            if (handBookItems[loop] == null)
            {
                continue;
            }
            // A skipped entry before this one leaves an empty place in the pool, so tab i stays
            // entry i's.
            while (m_RuneGroupTabs.Count < loop)
            {
                m_RuneGroupTabs.Add(null);
            }
            if (loop >= m_RuneGroupTabs.Count)
            {
                // New tabs are cloned under the catalogue window at x = template x + 167 * index;
                // with a template x of 100, the third entry (index 2) sits at 434.
                GameObject go = NGUITools.AddChild(m_RuneGroupWindow, m_RuneGroupChildGo);
                if (go == null)
                {
                    continue;
                }
                go.name = "Tab" + loop.ToString();
                go.transform.localPosition = new Vector3(m_RuneGroupChildPos.x + loop * 167f, m_RuneGroupChildPos.y);
                ExUITab tab = go.GetComponent<ExUITab>();
                if (tab == null)
                {
                    tab = go.AddComponent<ExUITab>();
                }
                m_RuneGroupTabs.Add(tab);
            }

            // A tab whose creation failed is null here, and one without a label gets no handler or
            // text.
            ExUITab exTab = m_RuneGroupTabs[loop];
            if (exTab == null || exTab.label == null)
            {
                continue;
            }
            exTab.OnClickHandler = OnClickClassRuneTab;
            exTab.data = handBookItems[loop].HandBookClass;

            NGUITools.SetActiveSelf(exTab.gameObject, true);
            exTab.label.text = handBookItems[loop].HandBookName;
        }
        for (; loop < m_RuneGroupTabs.Count; loop++)
        {
            if (m_RuneGroupTabs[loop] == null)
            {
                continue;
            }
            NGUITools.SetActiveSelf(m_RuneGroupTabs[loop].gameObject, true);
        }
    }

    /// <summary>
    /// Opens the page named by m_OperateType, with the catalogue page as default. When the target
    /// tab is already pressed its handler is called directly; otherwise only the pressed flag is
    /// set, leaving click handling to ExUITab.
    /// </summary>
    void InitPress()
    {
        switch (m_OperateType)
        {
            case EquipRuneType.RUNE_My:
                {
                    if (m_RuneTab != null)
                    {
                        if (m_RuneTab.pressed)
                        {
                            OnClickRuneTab(m_RuneTab);
                        }
                        else
                        {
                            m_RuneTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipRuneType.RUNE_Inlay:
                {
                    if (m_InlayTab != null)
                    {
                        if (m_InlayTab.pressed)
                        {
                            OnClickInlayTab(m_InlayTab);
                        }
                        else
                        {
                            m_InlayTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipRuneType.RUNE_Change:
                {
                    if (m_ChangeTab != null)
                    {
                        if (m_ChangeTab.pressed)
                        {
                            OnClickChangeTab(m_ChangeTab);
                        }
                        else
                        {
                            m_ChangeTab.pressed = true;
                        }
                    }
                }
                break;
            default:
                {
                    if (m_RuneTab != null)
                    {
                        if (m_RuneTab.pressed)
                        {
                            OnClickRuneTab(m_RuneTab);
                        }
                        else
                        {
                            m_RuneTab.pressed = true;
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 设置符文列表
    /// </summary>
    /// <param name="dataList"></param>
    void SetRuneGroupList(List<EquipRuneGroupData> dataList)
    {
        // Shows dataList as rows in the catalogue scroll view through the pool
        // m_EquipRuneGroupItemList: rows up to the pool size are reused, missing ones are cloned
        // from m_RuneTemplate, and extra ones are hidden. Null or empty data, or a missing scroll
        // view or template, shows the none marker and hides every row.
        if (m_RuneTemplate != null)
        {
            m_RuneTemplate.SetActive(false);
        }
        if (dataList == null || dataList.Count <= 0)
        {
            if (m_GroupNone != null)
            {
                m_GroupNone.SetActive(true);
            }
            ClearRuneGroupItemList();
            return;
        }
        if (m_RuneList == null ||
            m_RuneTemplate == null)
        {
            if (m_GroupNone != null)
            {
                m_GroupNone.SetActive(true);
            }
            ClearRuneGroupItemList();
            return;
        }

        if (m_GroupNone != null)
        {
            m_GroupNone.SetActive(false);
        }

        // Scrolls the list back to its start before rows are laid out again.
        m_RuneList.ResetPosition();
        m_RuneTemplate.SetActive(false);
        // Layout counters: loop counts rows placed and propertyLoop the property lines of those
        // rows, giving row y = 162 - 56 * loop - 34 * propertyLoop. The first row sits at 162; if
        // it has 3 properties, the second sits at 162 - 56 - 102 = 4.
        int loop = 0;
        int propertyLoop = 0;
        EquipRuneGroupTable runeGroupTable = null;
        DfnRuneGroup[] runeGroupList = null;
        // Data longer than the pool: every pooled row is refreshed, then rows are cloned for the
        // remaining entries.
        if (dataList.Count > m_EquipRuneGroupItemList.Count)
        {
            for (int i = 0; i < m_EquipRuneGroupItemList.Count; i++)
            {
                if (m_EquipRuneGroupItemList[i] != null &&
                    dataList[i] != null)
                {
                    if (m_EquipRuneGroupItemList[i].m_Obj != null)
                    {
                        m_EquipRuneGroupItemList[i].m_Obj.SetActive(true);
                        m_EquipRuneGroupItemList[i].m_Obj.transform.localPosition = new Vector3(0, 162 + loop * -56 + propertyLoop * -34);
                        // A row moves the counters only when its group sheet loads and has a
                        // property list; otherwise the next row is placed at the same y.
                        runeGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dataList[i].m_GroupSheet) as EquipRuneGroupTable;
                        if (runeGroupTable == null)
                        {
                            continue;
                        }
                        runeGroupList = runeGroupTable.GetPropertyList();
                        if (runeGroupList == null)
                        {
                            continue;
                        }
                        propertyLoop += runeGroupList.Length;
                        loop++;
                    }
                    m_EquipRuneGroupItemList[i].SetInfo(dataList[i]);
                }
            }

            for (int i = m_EquipRuneGroupItemList.Count; i < dataList.Count; i++)
            {
                if (dataList[i] == null)
                {
                    continue;
                }
                // Clones are parented to the scroll view with unit scale and named group{i}, then
                // added to the pool so later calls reuse them.
                GameObject go = UnityEngine.Object.Instantiate(m_RuneTemplate) as GameObject;
                go.SetActive(true);
                go.name = string.Format("group{0}", i);
                go.transform.parent = m_RuneList.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = new Vector3(0, 162 + loop * -56 + propertyLoop * -34, 0);
                EquipRuneGroupItem runeGroupItem = new EquipRuneGroupItem();
                runeGroupItem.Init(go);
                runeGroupItem.SetInfo(dataList[i]);
                m_EquipRuneGroupItemList.Add(runeGroupItem);

                runeGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dataList[i].m_GroupSheet) as EquipRuneGroupTable;
                if (runeGroupTable == null)
                {
                    continue;
                }
                runeGroupList = runeGroupTable.GetPropertyList();
                if (runeGroupList == null)
                {
                    continue;
                }
                propertyLoop += runeGroupList.Length;
                loop++;
            }
        }
        else
        {
            // Pool at least as large as the data: the first dataList.Count rows are refreshed and
            // the rest hidden below.
            for (int i = 0; i < dataList.Count; i++)
            {
                if (m_EquipRuneGroupItemList[i] != null &&
                    dataList[i] != null)
                {
                    if (m_EquipRuneGroupItemList[i].m_Obj != null)
                    {
                        m_EquipRuneGroupItemList[i].m_Obj.SetActive(true);
                        m_EquipRuneGroupItemList[i].m_Obj.transform.localPosition = new Vector3(0, 162 + loop * -56 + propertyLoop * -34);
                        runeGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dataList[i].m_GroupSheet) as EquipRuneGroupTable;
                        if (runeGroupTable == null)
                        {
                            continue;
                        }
                        runeGroupList = runeGroupTable.GetPropertyList();
                        if (runeGroupList == null)
                        {
                            continue;
                        }
                        propertyLoop += runeGroupList.Length;
                        loop++;
                    }
                    m_EquipRuneGroupItemList[i].SetInfo(dataList[i]);
                }
            }

            for (int i = dataList.Count; i < m_EquipRuneGroupItemList.Count; i++)
            {
                if (m_EquipRuneGroupItemList[i] != null && m_EquipRuneGroupItemList[i].m_Obj != null)
                {
                    m_EquipRuneGroupItemList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Hides every pooled catalogue row without destroying it, keeping the pool for the next list.
    /// </summary>
    void ClearRuneGroupItemList()
    {
        for (int i = 0; i < m_EquipRuneGroupItemList.Count; i++)
        {
            if (m_EquipRuneGroupItemList[i] != null && m_EquipRuneGroupItemList[i].m_Obj != null)
            {
                m_EquipRuneGroupItemList[i].m_Obj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置符文镶嵌
    /// </summary>
    void SetRuneInlay()
    {
        // ClearData runs first, so with no equipment chosen the page stays empty with the no-rune
        // marker shown. Otherwise the equipment view, slot views, per-rune labels and group rows
        // are drawn, each step reading the slot again from PlayerInvManager.
        ClearData();
        if (m_CurrInvLoc == null)
        {
            return;
        }
        if (m_EquipUIItem != null)
        {
            m_EquipUIItem.SetInfo(m_CurrInvLoc, ERole.NB_ROLES, ESex.NoSex);
        }
        SetRuneItem();
        SetRuneProperty();
        SetRuneGroupProperty();
    }

    /// <summary>
    /// Clears all four slot views, then shows num of them on y = 125 centered on x = 160: two at 40
    /// and 280, three at -20, 160 and 340, four at -20, 100, 220 and 340. A num of 0, 1 or above 4
    /// shows only slot 0 at 160.
    /// </summary>
    void SetRnuePositionAndActive(int num)
    {
        if (m_RuneUIItem0 != null)
        {
            m_RuneUIItem0.Clear();
        }
        if (m_RuneUIItem1 != null)
        {
            m_RuneUIItem1.Clear();
        }
        if (m_RuneUIItem2 != null)
        {
            m_RuneUIItem2.Clear();
        }
        if (m_RuneUIItem3 != null)
        {
            m_RuneUIItem3.Clear();
        }
        switch (num)
        {
            case 0:
                if (m_RuneItem0 != null)
                {
                    m_RuneItem0.SetActive(true);
                    m_RuneItem0.transform.localPosition = new Vector3(160f, 125f, 0);
                }
                if (m_RuneItem1 != null)
                {
                    m_RuneItem1.SetActive(false);
                }
                if (m_RuneItem2 != null)
                {
                    m_RuneItem2.SetActive(false);
                }
                if (m_RuneItem3 != null)
                {
                    m_RuneItem3.SetActive(false);
                }
                break;
            case 1:
                if (m_RuneItem0 != null)
                {
                    m_RuneItem0.SetActive(true);
                    m_RuneItem0.transform.localPosition = new Vector3(160f, 125f, 0);
                }
                if (m_RuneItem1 != null)
                {
                    m_RuneItem1.SetActive(false);
                }
                if (m_RuneItem2 != null)
                {
                    m_RuneItem2.SetActive(false);
                }
                if (m_RuneItem3 != null)
                {
                    m_RuneItem3.SetActive(false);
                }
                break;
            case 2:
                if (m_RuneItem0 != null)
                {
                    m_RuneItem0.SetActive(true);
                    m_RuneItem0.transform.localPosition = new Vector3(40f, 125f, 0);
                }
                if (m_RuneItem1 != null)
                {
                    m_RuneItem1.SetActive(true);
                    m_RuneItem1.transform.localPosition = new Vector3(280f, 125f, 0);
                }
                if (m_RuneItem2 != null)
                {
                    m_RuneItem2.SetActive(false);
                }
                if (m_RuneItem3 != null)
                {
                    m_RuneItem3.SetActive(false);
                }
                break;
            case 3:
                if (m_RuneItem0 != null)
                {
                    m_RuneItem0.SetActive(true);
                    m_RuneItem0.transform.localPosition = new Vector3(-20f, 125f, 0);
                }
                if (m_RuneItem1 != null)
                {
                    m_RuneItem1.SetActive(true);
                    m_RuneItem1.transform.localPosition = new Vector3(160f, 125f, 0);
                }
                if (m_RuneItem2 != null)
                {
                    m_RuneItem2.SetActive(true);
                    m_RuneItem2.transform.localPosition = new Vector3(340f, 125f, 0);
                }
                if (m_RuneItem3 != null)
                {
                    m_RuneItem3.SetActive(false);
                }
                break;
            case 4:
                if (m_RuneItem0 != null)
                {
                    m_RuneItem0.SetActive(true);
                    m_RuneItem0.transform.localPosition = new Vector3(-20f, 125f, 0);
                }
                if (m_RuneItem1 != null)
                {
                    m_RuneItem1.SetActive(true);
                    m_RuneItem1.transform.localPosition = new Vector3(100f, 125f, 0);
                }
                if (m_RuneItem2 != null)
                {
                    m_RuneItem2.SetActive(true);
                    m_RuneItem2.transform.localPosition = new Vector3(220f, 125f, 0);
                }
                if (m_RuneItem3 != null)
                {
                    m_RuneItem3.SetActive(true);
                    m_RuneItem3.transform.localPosition = new Vector3(340f, 125f, 0);
                }
                break;
            default:
                if (m_RuneItem0 != null)
                {
                    m_RuneItem0.SetActive(true);
                    m_RuneItem0.transform.localPosition = new Vector3(160f, 125f, 0);
                }
                if (m_RuneItem1 != null)
                {
                    m_RuneItem1.SetActive(false);
                }
                if (m_RuneItem2 != null)
                {
                    m_RuneItem2.SetActive(false);
                }
                if (m_RuneItem3 != null)
                {
                    m_RuneItem3.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Unlocks the first openCount slot views and locks the rest, calling FlushLabTips(true) on
    /// unlocked views and FlushLabTips(false) on locked ones; openCount 2 unlocks slots 0 and 1.
    /// Values outside 0..4 lock all four.
    /// </summary>
    void SetRnueOpenState(int openCount)
    {
        switch (openCount)
        {
            case 0:
                if (m_RuneUIItem0 != null)
                {
                    m_RuneUIItem0.SetLock(true);
                    m_RuneUIItem0.FlushLabTips(false);
                }
                if (m_RuneUIItem1 != null)
                {
                    m_RuneUIItem1.SetLock(true);
                    m_RuneUIItem1.FlushLabTips(false);
                }
                if (m_RuneUIItem2 != null)
                {
                    m_RuneUIItem2.SetLock(true);
                    m_RuneUIItem2.FlushLabTips(false);
                }
                if (m_RuneUIItem3 != null)
                {
                    m_RuneUIItem3.SetLock(true);
                    m_RuneUIItem3.FlushLabTips(false);
                }
                break;
            case 1:
                if (m_RuneUIItem0 != null)
                {
                    m_RuneUIItem0.SetLock(false);
                    m_RuneUIItem0.FlushLabTips(true);
                }
                if (m_RuneUIItem1 != null)
                {
                    m_RuneUIItem1.SetLock(true);
                    m_RuneUIItem1.FlushLabTips(false);
                }
                if (m_RuneUIItem2 != null)
                {
                    m_RuneUIItem2.SetLock(true);
                    m_RuneUIItem2.FlushLabTips(false);
                }
                if (m_RuneUIItem3 != null)
                {
                    m_RuneUIItem3.SetLock(true);
                    m_RuneUIItem3.FlushLabTips(false);
                }
                break;
            case 2:
                if (m_RuneUIItem0 != null)
                {
                    m_RuneUIItem0.SetLock(false);
                    m_RuneUIItem0.FlushLabTips(true);
                }
                if (m_RuneUIItem1 != null)
                {
                    m_RuneUIItem1.SetLock(false);
                    m_RuneUIItem1.FlushLabTips(true);
                }
                if (m_RuneUIItem2 != null)
                {
                    m_RuneUIItem2.SetLock(true);
                    m_RuneUIItem2.FlushLabTips(false);
                }
                if (m_RuneUIItem3 != null)
                {
                    m_RuneUIItem3.SetLock(true);
                    m_RuneUIItem3.FlushLabTips(false);
                }
                break;
            case 3:
                if (m_RuneUIItem0 != null)
                {
                    m_RuneUIItem0.SetLock(false);
                    m_RuneUIItem0.FlushLabTips(true);
                }
                if (m_RuneUIItem1 != null)
                {
                    m_RuneUIItem1.SetLock(false);
                    m_RuneUIItem1.FlushLabTips(true);
                }
                if (m_RuneUIItem2 != null)
                {
                    m_RuneUIItem2.SetLock(false);
                    m_RuneUIItem2.FlushLabTips(true);
                }
                if (m_RuneUIItem3 != null)
                {
                    m_RuneUIItem3.SetLock(true);
                    m_RuneUIItem3.FlushLabTips(false);
                }
                break;
            case 4:
                if (m_RuneUIItem0 != null)
                {
                    m_RuneUIItem0.SetLock(false);
                    m_RuneUIItem0.FlushLabTips(true);
                }
                if (m_RuneUIItem1 != null)
                {
                    m_RuneUIItem1.SetLock(false);
                    m_RuneUIItem1.FlushLabTips(true);
                }
                if (m_RuneUIItem2 != null)
                {
                    m_RuneUIItem2.SetLock(false);
                    m_RuneUIItem2.FlushLabTips(true);
                }
                if (m_RuneUIItem3 != null)
                {
                    m_RuneUIItem3.SetLock(false);
                    m_RuneUIItem3.FlushLabTips(true);
                }
                break;
            default:
                if (m_RuneUIItem0 != null)
                {
                    m_RuneUIItem0.SetLock(true);
                    m_RuneUIItem0.FlushLabTips(false);
                }
                if (m_RuneUIItem1 != null)
                {
                    m_RuneUIItem1.SetLock(true);
                    m_RuneUIItem1.FlushLabTips(false);
                }
                if (m_RuneUIItem2 != null)
                {
                    m_RuneUIItem2.SetLock(true);
                    m_RuneUIItem2.FlushLabTips(false);
                }
                if (m_RuneUIItem3 != null)
                {
                    m_RuneUIItem3.SetLock(true);
                    m_RuneUIItem3.FlushLabTips(false);
                }
                break;
        }
    }

    void SetRuneItem()
    {
        // Order matters: layout comes first because it clears all four views, then lock state,
        // then mounted runes, whose SetRuneItem call overrides the tip state set by the lock step.
        if (m_CurrInvLoc == null)
        {
            return;
        }
        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_CurrInvLoc);
        if (slot == null)
        {
            return;
        }
        ItemSheet itemSheet = slot.GetSheet();
        if (itemSheet == null)
        {
            return;
        }
        int openCount = slot.GetEquipRuneOpenCount();
        // The count of open-slot cost entries on the equipment sheet is its rune slot count; a
        // sheet without entries is laid out as count 0, which still shows slot 0.
        DfnGemExcavate[] gemArray = itemSheet.GetOpenRuneSlotCost();
        if (gemArray == null)
        {
            SetRnuePositionAndActive(0);
        }
        else
        {
            SetRnuePositionAndActive(gemArray.Length);
        }
        SetRnueOpenState(openCount);

        List<PBEquipRune> runeList = slot.GetEquipRuneList();
        if (runeList == null || runeList.Count < 0)
        {
            return;
        }
        for (int i = 0; i < runeList.Count; i++)
        {
            if (runeList[i] == null)
            {
                continue;
            }
            // Each rune goes to the view matching its slot_id; ids outside 0..3 are not drawn.
            switch (runeList[i].slot_id)
            {
                case 0:
                    {
                        SetRuneItem(m_RuneUIItem0, (uint)runeList[i].rune_sheet);
                    }
                    break;
                case 1:
                    {
                        SetRuneItem(m_RuneUIItem1, (uint)runeList[i].rune_sheet);
                    }
                    break;
                case 2:
                    {
                        SetRuneItem(m_RuneUIItem2, (uint)runeList[i].rune_sheet);
                    }
                    break;
                case 3:
                    {
                        SetRuneItem(m_RuneUIItem3, (uint)runeList[i].rune_sheet);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Fills one slot view from a rune sheet id. An unknown id leaves the view's sheet as it was
    /// and turns tips on; a found sheet is shown and tips are turned off.
    /// </summary>
    void SetRuneItem(UIGameItemEx2 uiItem, uint sheet_id)
    {
        if (uiItem == null)
        {
            return;
        }
        ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(sheet_id);
        if (sheet == null)
        {
            uiItem.FlushLabTips(true);
            return;
        }
        uiItem.SetSheet(sheet, false);
        uiItem.FlushLabTips(false);
    }

    /// <summary>
    /// 更新符文属性
    /// </summary>
    void SetRuneProperty()
    {
        // Writes one label per mounted rune. Labels follow list position, not slot_id, so a rune
        // in slot 3 that is listed first uses label 0. A rune whose sheet, rune data or property
        // list is missing leaves its label blank, and runes past the fourth are ignored.
        if (m_CurrInvLoc == null)
        {
            return;
        }
        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_CurrInvLoc);
        if (slot == null)
        {
            return;
        }
        List<PBEquipRune> runeList = slot.GetEquipRuneList();
        if (runeList == null || runeList.Count < 0)
        {
            return;
        }
        // Once the rune list is read, the property block replaces the no-rune marker that
        // ClearData showed.
        if (m_RunePropertyObj != null)
        {
            m_RunePropertyObj.SetActive(true);
        }
        if (m_None != null)
        {
            m_None.SetActive(false);
        }

        ItemSheet itemSheet = null;
        DfnEquipRune equipRune = null;
        DfnProperty[] propertys = null;

        for (int i = 0; i < runeList.Count; i++)
        {
            if (runeList[i] == null)
            {
                continue;
            }
            itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)runeList[i].rune_sheet);
            if (itemSheet == null)
            {
                continue;
            }
            equipRune = itemSheet.GetEquipRune();
            if (equipRune == null)
            {
                continue;
            }
            propertys = equipRune.RuneProperty;
            if (propertys == null)
            {
                continue;
            }
            if (i < m_RuneProperty.Length)
            {
                SetRuneProperty(m_RuneProperty[i], equipRune.ShowName, propertys, itemSheet.ItemClass);
            }
        }
    }

    /// <summary>
    /// Text is the zhen_yan_name format filled with the rune name, then for each property with
    /// positive type and value: its name, " +", the value and two spaces. ProFuc 1 or 2 use
    /// PropertyManager's value formatting; 3 or 4 divide by 100 and add %, so 250 prints 2.5%;
    /// other ProFuc values print no value.
    /// </summary>
    void SetRuneProperty(UILabel label, string name, DfnProperty[] property, TItemClass tItemClass)
    {
        if (label == null || property == null)
        {
            return;
        }
        StringBuilder builder = new StringBuilder();
        builder.Append(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("zhen_yan_name"), name));
        for (int i = 0; i < property.Length; i++)
        {
            if (property[i] == null)
            {
                continue;
            }
            if (property[i].Value <= 0 || property[i].PropertyType <= 0)
            {
                continue;
            }
            builder.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)property[i].PropertyType, 0));
            builder.Append(" +");
            if (property[i].ProFuc == 1 || property[i].ProFuc == 2)
            {
                builder.Append(FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)property[i].PropertyType, property[i].Value));
            }
            else if (property[i].ProFuc == 3 || property[i].ProFuc == 4)
            {
                builder.Append(property[i].Value / 100f);
                builder.Append("%");
            }
            builder.Append("  ");
        }

        label.text = builder.ToString();
        SetLabelColor(label, tItemClass);
    }

    /// <summary>
    /// Colors the label by item class through ClientCommon.GetFontColor; class values of 6 and
    /// above keep the label's current color.
    /// </summary>
    void SetLabelColor(UILabel label, TItemClass tItemClass)
    {
        if (label == null)
        {
            return;
        }
        if ((int)tItemClass >= 6)
        {
            return;
        }
        label.color = ClientCommon.GetFontColor(tItemClass);
    }

    /// <summary>
    /// 更新符文组属性
    /// </summary>
    void SetRuneGroupProperty()
    {
        // Gathers the equipment's runes into one entry per group sheet, then shows them as pooled
        // rows cloned from m_RuneGroupTemplate, in the same way SetRuneGroupList fills the
        // catalogue. Items in the equipment inventory take each rune's group data from
        // CEquipRuneManager; items elsewhere get a fresh entry built from the rune sheet's
        // GroupSheet and the rune's own sheet id.
        if (m_CurrInvLoc == null)
        {
            return;
        }
        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_CurrInvLoc);
        if (slot == null)
        {
            return;
        }
        List<PBEquipRune> runeList = slot.GetEquipRuneList();
        if (runeList == null || runeList.Count < 0)
        {
            return;
        }

        if (m_RuneGroupObj != null)
        {
            m_RuneGroupObj.SetActive(true);
        }

        List<EquipRuneGroupData> dataList = new List<EquipRuneGroupData>();
        EquipRuneGroupData data = null;
        for (int i = 0; i < runeList.Count; i++)
        {
            if (runeList[i] == null)
            {
                continue;
            }
            if (m_CurrInvLoc.InvType == INVENTORY.TInventory.enEquipment)
            {
                data = FenteDex.Singleton<CEquipRuneManager>.GetInstance().GetEquipRuneGroupData(runeList[i].rune_sheet);
                if (dataList == null)
                {
                    continue;
                }
            }
            else
            {
                // One-rune entry: IsCantions merges it into an existing entry with the same group
                // sheet, or it is appended as a new entry.
                data = new EquipRuneGroupData();
                ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)runeList[i].rune_sheet);
                if (itemSheet == null)
                {
                    continue;
                }
                DfnEquipRune equipRune = itemSheet.GetEquipRune();
                if (equipRune == null)
                {
                    continue;
                }
                data.m_GroupSheet = equipRune.GroupSheet;
                if (data.m_RuneSheet == null)
                {
                    data.m_RuneSheet = new List<int>();
                }
                data.m_RuneSheet.Add(runeList[i].rune_sheet);
            }
            bool ret = IsCantions(dataList, data);
            if (!ret)
            {
                dataList.Add(data);
            }
        }
        if (m_RuneGroupList == null || m_RuneGroupTemplate == null)
        {
            return;
        }
        m_RuneGroupList.ResetPosition();
        m_RuneGroupTemplate.SetActive(false);
        // Row y = -42 * (loop + propertyLoop): the first row sits at 0, and a row with 2 property
        // lines pushes the next one to -42 * (1 + 2) = -126.
        int loop = 0;
        int propertyLoop = 0;
        EquipRuneGroupTable runeGroupTable = null;
        DfnRuneGroup[] runeGroupList = null;
        if (dataList.Count > m_GroupPropertyList.Count)
        {
            for (int i = 0; i < m_GroupPropertyList.Count; i++)
            {
                if (m_GroupPropertyList[i] != null &&
                    dataList[i] != null)
                {
                    if (m_GroupPropertyList[i].m_Obj != null)
                    {
                        m_GroupPropertyList[i].m_Obj.SetActive(true);
                        m_GroupPropertyList[i].m_Obj.transform.localPosition = new Vector3(0, loop * -42 + propertyLoop * -42);
                        runeGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dataList[i].m_GroupSheet) as EquipRuneGroupTable;
                        if (runeGroupTable == null)
                        {
                            continue;
                        }
                        runeGroupList = runeGroupTable.GetPropertyList();
                        if (runeGroupList == null)
                        {
                            continue;
                        }
                        propertyLoop += runeGroupList.Length;
                        loop++;
                    }
                    m_GroupPropertyList[i].SetInfo(dataList[i]);
                }
            }

            for (int i = m_GroupPropertyList.Count; i < dataList.Count; i++)
            {
                if (dataList[i] == null)
                {
                    continue;
                }
                GameObject go = UnityEngine.Object.Instantiate(m_RuneGroupTemplate) as GameObject;
                go.SetActive(true);
                go.name = string.Format("group{0}", i);
                go.transform.parent = m_RuneGroupList.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = new Vector3(0, loop * -42 + propertyLoop * -42, 0);
                EquipRuneGroupProperty runeGroupProperty = new EquipRuneGroupProperty();
                runeGroupProperty.Init(go);
                runeGroupProperty.SetInfo(dataList[i]);
                m_GroupPropertyList.Add(runeGroupProperty);

                runeGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dataList[i].m_GroupSheet) as EquipRuneGroupTable;
                if (runeGroupTable == null)
                {
                    continue;
                }
                runeGroupList = runeGroupTable.GetPropertyList();
                if (runeGroupList == null)
                {
                    continue;
                }
                propertyLoop += runeGroupList.Length;
                loop++;
            }
        }
        else
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                if (m_GroupPropertyList[i] != null &&
                    dataList[i] != null)
                {
                    if (m_GroupPropertyList[i].m_Obj != null)
                    {
                        m_GroupPropertyList[i].m_Obj.SetActive(true);
                        m_GroupPropertyList[i].m_Obj.transform.localPosition = new Vector3(0, loop * -42 + propertyLoop * -42);
                        runeGroupTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(dataList[i].m_GroupSheet) as EquipRuneGroupTable;
                        if (runeGroupTable == null)
                        {
                            continue;
                        }
                        runeGroupList = runeGroupTable.GetPropertyList();
                        if (runeGroupList == null)
                        {
                            continue;
                        }
                        propertyLoop += runeGroupList.Length;
                        loop++;
                    }
                    m_GroupPropertyList[i].SetInfo(dataList[i]);
                }
            }

            for (int i = dataList.Count; i < m_GroupPropertyList.Count; i++)
            {
                if (m_GroupPropertyList[i] != null && m_GroupPropertyList[i].m_Obj != null)
                {
                    m_GroupPropertyList[i].m_Obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Returns true when dataList already has an entry with the same m_GroupSheet, after copying
    /// into that entry each rune sheet id of data it lacks, provided both rune lists exist;
    /// existing [5] and incoming [5, 7] leave [5, 7]. Returns false when nothing matches or either
    /// argument is null, and the caller then appends data.
    /// </summary>
    bool IsCantions(List<EquipRuneGroupData> dataList, EquipRuneGroupData data)
    {
        if (dataList == null || data == null)
        {
            return false;
        }
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i] == null)
            {
                continue;
            }
            if (dataList[i].m_GroupSheet == data.m_GroupSheet)
            {
                //添加符文
                if (dataList[i].m_RuneSheet != null && data.m_RuneSheet != null)
                {
                    for (int j = 0; j < data.m_RuneSheet.Count; j++)
                    {
                        if (dataList[i].m_RuneSheet.Contains(data.m_RuneSheet[j]))
                        {
                            continue;
                        }
                        dataList[i].m_RuneSheet.Add(data.m_RuneSheet[j]);
                    }
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Resets the inlay page to its empty look: equipment view cleared, slot views cleared with
    /// only slot 0 shown, group rows hidden, property labels blanked and the no-rune marker shown.
    /// </summary>
    void ClearData()
    {
        if (m_EquipUIItem != null)
        {
            m_EquipUIItem.Clear();
        }
        SetRnuePositionAndActive(0);

        if (m_RuneGroupObj != null)
        {
            m_RuneGroupObj.SetActive(false);
        }
        if (m_GroupPropertyList != null)
        {
            for (int i = 0; i < m_GroupPropertyList.Count; i++)
            {
                if (m_GroupPropertyList[i] != null && m_GroupPropertyList[i].m_Obj != null)
                {
                    m_GroupPropertyList[i].m_Obj.SetActive(false);
                }
            }
        }

        if (m_RunePropertyObj != null)
        {
            m_RunePropertyObj.SetActive(false);
        }
        if (m_RuneProperty != null)
        {
            for (int i = 0; i < m_RuneProperty.Length; i++)
            {
                if (m_RuneProperty[i] == null)
                {
                    continue;
                }
                m_RuneProperty[i].text = string.Empty;
            }
        }
        if (m_None != null)
        {
            m_None.SetActive(true);
        }
    }

    /// <summary>
    /// 设置符文转换
    /// </summary>
    void SetRuneChange()
    {
        // Resets the transfer page: both input views cleared with tips on, both stored locations
        // forgotten and the result view cleared.
        if (m_ChangeUIItem0 != null)
        {
            m_ChangeUIItem0.Clear();
            m_ChangeUIItem0.FlushLabTips(true);
        }
        mMainInvLoc = null;
        mViceInvLoc = null;
        if (m_ChangeUIItem1 != null)
        {
            m_ChangeUIItem1.Clear();
            m_ChangeUIItem1.FlushLabTips(true);
        }
        if (m_ChangeUIItem2 != null)
        {
            m_ChangeUIItem2.Clear();
        }
    }

    #endregion

    #region 交互

    /// <summary>
    /// Catalogue page opens on the My-runes list, calling its handler directly when that tab is
    /// already pressed.
    /// </summary>
    void OnClickRuneTab(ExUIWidget sender)
    {
        m_OperateType = EquipRuneType.RUNE_My;
        if (m_RuneGroupWindow != null)
        {
            m_RuneGroupWindow.SetActive(true);
        }
        if (m_InlayWindow != null)
        {
            m_InlayWindow.SetActive(false);
        }
        if (m_ChangeWindow != null)
        {
            m_ChangeWindow.SetActive(false);
        }
        if (m_MyRuneGroupTab != null)
        {
            if (m_MyRuneGroupTab.pressed)
            {
                OnClickMyRuneGroupTab(m_MyRuneGroupTab);
            }
            else
            {
                m_MyRuneGroupTab.pressed = true;
            }
        }
    }

    /// <summary>
    /// Inlay page redraws for the equipment kept in m_CurrInvLoc, so returning to it shows the last
    /// chosen item.
    /// </summary>
    void OnClickInlayTab(ExUIWidget sender)
    {
        m_OperateType = EquipRuneType.RUNE_Inlay;
        if (m_RuneGroupWindow != null)
        {
            m_RuneGroupWindow.SetActive(false);
        }
        if (m_InlayWindow != null)
        {
            m_InlayWindow.SetActive(true);
        }
        if (m_ChangeWindow != null)
        {
            m_ChangeWindow.SetActive(false);
        }
        SetRuneInlay();
    }

    /// <summary>
    /// Each visit to the transfer page starts with empty inputs.
    /// </summary>
    void OnClickChangeTab(ExUIWidget sender)
    {
        m_OperateType = EquipRuneType.RUNE_Change;
        if (m_RuneGroupWindow != null)
        {
            m_RuneGroupWindow.SetActive(false);
        }
        if (m_InlayWindow != null)
        {
            m_InlayWindow.SetActive(false);
        }
        if (m_ChangeWindow != null)
        {
            m_ChangeWindow.SetActive(true);
        }
        SetRuneChange();
    }

    /// <summary>
    /// Closes through the window manager's rollback path under the panel name fuwen_change_panel,
    /// the same name the help buttons pass.
    /// </summary>
    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("fuwen_change_panel");
    }

    /// <summary>
    /// 点击我的符文页签
    /// </summary>
    /// <param name="sender"></param>
    void OnClickMyRuneGroupTab(ExUIWidget sender)
    {
        // Sorted owned groups from CEquipRuneManager; a null or empty result shows the none
        // marker.
        List<EquipRuneGroupData> dataList = FenteDex.Singleton<CEquipRuneManager>.GetInstance().GetSortEquipRuneGroupDataList();
        SetRuneGroupList(dataList);
    }

    /// <summary>
    /// sender.data was set by InitTabs to the handbook class, and the cast to TItemClass relies on
    /// that.
    /// </summary>
    void OnClickClassRuneTab(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }
        ClickRuneGroupTab((TItemClass)sender.data);
    }

    /// <summary>
    /// Lists every group of one handbook class. Owned groups come first, each inserted at index 0
    /// so later owned ones lead; unowned ones follow in handbook order with an empty rune list. For
    /// entries [A, B, C] with A and C owned the result is [C, A, B]. Missing handbook data shows
    /// the none marker.
    /// </summary>
    void ClickRuneGroupTab(TItemClass itemClass)
    {
        if (mRuneHandBook == null)
        {
            SetRuneGroupList(null);
            return;
        }
        DfnRunHandBookItem handBookItem = mRuneHandBook.GetHandBookItem(itemClass);
        if (handBookItem == null)
        {
            SetRuneGroupList(null);
            return;
        }
        string[] handBookItemArray = handBookItem.HandBookItem;
        if (handBookItemArray == null)
        {
            SetRuneGroupList(null);
            return;
        }
        List<EquipRuneGroupData> dataList = new List<EquipRuneGroupData>();
        for (int i = 0; i < handBookItemArray.Length; i++)
        {
            EquipRuneGroupData data = FenteDex.Singleton<CEquipRuneManager>.GetInstance().GetEquipRuneGroupData(handBookItemArray[i]);
            if (data == null)
            {
                //本身没有
                data = new EquipRuneGroupData();
                data.m_GroupSheet = handBookItemArray[i];
                data.m_RuneSheet = new List<int>();
                dataList.Add(data);
            }
            else
            {
                //本身有
                dataList.Insert(0, data);
            }
        }
        SetRuneGroupList(dataList);
    }

    /// <summary>
    /// Help pages 0, 1 and 2 belong to the catalogue, inlay and transfer pages.
    /// </summary>
    void OnClickRuneGroupHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("fuwen_change_panel", 0);
    }

    void OnClickRuneInHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("fuwen_change_panel", 1);
    }

    void OnClickRuneChangeHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("fuwen_change_panel", 2);
    }

    #region 符文镶嵌
    /// <summary>
    /// Offers equipment from bag and equipped slots, keeping only items whose sheet lists at least
    /// one rune-slot opening cost; the choice returns through OnEquipItemSelectd.
    /// </summary>
    void OnClickEquipItem(UIGameItemEx2 currentSelect)
    {
        PlayerInvManager.CItemFilterParam filterParam = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.Equip);
        List<TInvLocation> srcList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(filterParam, TItemAssemble.enBagEquip, null);
        List<TInvLocation> dstList = new List<TInvLocation>();
        if (srcList != null)
        {
            GameItemSlot slot = null;
            ItemSheet sheet = null;
            DfnGemExcavate[] gemArray = null;
            for (int i = 0; i < srcList.Count; i++)
            {
                if (srcList[i] == null)
                {
                    continue;
                }
                slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(srcList[i]);
                if (slot == null)
                {
                    continue;
                }
                sheet = slot.GetSheet();
                if (sheet == null)
                {
                    continue;
                }
                gemArray = sheet.GetOpenRuneSlotCost();
                if (gemArray == null || gemArray.Length <= 0)
                {
                    continue;
                }
                dstList.Add(srcList[i]);
            }
        }
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation,
        OnEquipItemSelectd, dstList, string.Empty);
    }

    /// <summary>
    /// 当选中装备后
    /// </summary>
    void OnEquipItemSelectd(object param)
    {
        // A result that is not an inventory location is ignored and the previous equipment stays
        // selected.
        TInvLocation invLoc = param as TInvLocation;
        if (invLoc == null)
        {
            return;
        }
        m_CurrInvLoc = invLoc;
        SetRuneInlay();
    }

    /// <summary>
    /// These wrappers bind each slot view to its slot index 0..3.
    /// </summary>
    void OnClickRuneItem0(UIGameItemEx2 currentSelect)
    {
        OnClickRuneItem(currentSelect, 0);
    }

    void OnClickRuneItem1(UIGameItemEx2 currentSelect)
    {
        OnClickRuneItem(currentSelect, 1);
    }

    void OnClickRuneItem2(UIGameItemEx2 currentSelect)
    {
        OnClickRuneItem(currentSelect, 2);
    }

    void OnClickRuneItem3(UIGameItemEx2 currentSelect)
    {
        OnClickRuneItem(currentSelect, 3);
    }

    /// <summary>
    /// Stores index as m_CurrRuneIndex, which the later mount, open-slot and effect code reads. A
    /// slot at or beyond the open count starts slot opening; an open empty slot opens the rune
    /// picker; an open filled slot shows the rune's tooltip.
    /// </summary>
    void OnClickRuneItem(UIGameItemEx2 currentSelect, int index)
    {
        if (currentSelect == null)
        {
            return;
        }
        if (currentSelect == null || m_CurrInvLoc == null)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("ENCHANT_NO_ITEM");
            return;
        }
        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_CurrInvLoc);
        if (slot == null)
        {
            return;
        }
        m_CurrRuneIndex = index;
        int openCount = slot.GetEquipRuneOpenCount();
        // With openCount 2, slots 0 and 1 are open and clicking slot 2 tries to open it using cost
        // entry 2.
        if (index >= openCount)
        {
            //开孔
            ItemSheet equipSheet = slot.GetSheet();
            if (equipSheet == null)
            {
                return;
            }
            DfnGemExcavate[] gemArray = equipSheet.GetOpenRuneSlotCost();
            if (gemArray == null)
            {
                return;
            }
            if (index >= gemArray.Length)
            {
                return;
            }

            mDfnGemExcavate = gemArray[index];

            if (mDfnGemExcavate == null)
            {
                return;
            }

            // The level check comes before any cost prompt; failing it shows the level tip and
            // sends nothing.
            if (!CheckLevelEnough())
            {
                ShowNotEnoughTip();
                return;
            }

            // When the material sheet cannot be loaded the request is sent at once, with no
            // confirmation prompt.
            ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mDfnGemExcavate.strMaterial);
            if (sheet == null)
            {
                OnCutSlot();
                return;
            }

            // Prompt text is GemExcavate_ClueOn filled with the required count and the colored
            // material name; OnCutSlot runs if the player confirms in affirm_panel.
            FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemExcavate_ClueOn"),
                mDfnGemExcavate.count, sheet.GetNameWithColor());

            FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = OnCutSlot;

            GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);

            return;
        }

        if (currentSelect.GetSheet() == null)
        {
            //符文选择
            SelectRnueItem();
        }
        else
        {
            //符文提示
            ShowRuneItemTips(currentSelect, index);
        }
    }

    /// <summary>
    /// 开孔请求(收费功能)
    /// </summary>
    void OnCutSlot()
    {
        // Clears the confirmation text and callback so a later prompt starts clean, then asks to
        // open slot m_CurrRuneIndex on the current equipment, passing inventory type before slot.
        if (m_CurrInvLoc == null)
        {
            return;
        }
        FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = string.Empty;
        FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = null;
        T3MsgHandle.MsgItem.SendEquipRuneOpenSlotRequest((int)m_CurrInvLoc.InvType, m_CurrInvLoc.Slot, m_CurrRuneIndex);
    }

    /// <summary>
    /// 显示条件不足提示
    /// </summary>
    void ShowNotEnoughTip()
    {
        // Only the level case has a tip, built from GEMOPENLEVEL with the required level.
        if (!mLevelEnough)
        {
            string[] args = { mOpenLevel.ToString() };
            string tips = FenteDex.Singleton<StrMgrEx>.GetInstance().GetStr("GEMOPENLEVEL", args);
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(tips, string.Empty);
        }
    }

    /// <summary>
    /// 等级是否达到镶嵌符石孔要求 
    /// </summary>
    /// <returns></returns>
    bool CheckLevelEnough()
    {
        // mDfnGemExcavate must be set first, since the required level comes from it (0 when it is
        // null). Stores the required level and the result for ShowNotEnoughTip; required 40 with a
        // player at 38 gives false.
        mOpenLevel = GetOpenLevel();
        UserEntity selfEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (selfEntity == null)
        {
            return false;
        }
        mLevelEnough = mOpenLevel <= selfEntity.GetLevelValue();
        return mLevelEnough;
    }

    /// <summary>
    /// 获取开孔限制等级
    /// </summary>
    /// <returns></returns>
    int GetOpenLevel()
    {
        if (mDfnGemExcavate == null)
        {
            return 0;
        }
        return mDfnGemExcavate.level;
    }
    #endregion

    #region 符文选择
    /// <summary>
    /// 显示符文提示
    /// </summary>
    /// <param name="currentSelect"></param>
    /// <param name="index"></param>
    void ShowRuneItemTips(UIGameItemEx2 currentSelect, int index)
    {
        // Records the equipment and slot on CEquipRuneManager, then shows the rune's tooltip with
        // a button set built from the single condition RemoveRune. Unmount responses redraw the
        // page through OnEquipRuneUnmountResponse.
        if (currentSelect == null)
        {
            return;
        }
        ItemSheet sheet = currentSelect.GetSheet();
        if (sheet == null)
        {
            return;
        }

        FenteDex.Singleton<CEquipRuneManager>.GetInstance().SetCurRuneInfo(m_CurrInvLoc, index);

        string[] conditions = new string[1] { "RemoveRune" };
        UIToolTipManagerEx.CTipBtnCSS cTipBtnCSS = FenteDex.Singleton<UIToolTipManagerEx>.GetInstance().GetConsumeBtnCSS(conditions);

        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTipByEquipRune(sheet, cTipBtnCSS);
    }

    /// <summary>
    /// 选择镶嵌符文(在背包中)
    /// </summary>
    void SelectRnueItem()
    {
        // Rune candidates come from the bag only; InitSelectInfo sets the picker's rune mode and
        // title key before ShowItemSelect opens it with OnRuneItemSelectd as callback.
        PlayerInvManager.CItemFilterParam filterParam = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.EquipRune);
        List<TInvLocation> dstList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(filterParam, TItemAssemble.enBag, null);
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_EquipRune, null, "cst_default_title", true);
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation,
        OnRuneItemSelectd, dstList, string.Empty);
    }

    /// <summary>
    /// Sends the mount request as equipment slot, inventory type, target slot index and the chosen
    /// rune's bag slot, unlike the open-slot request, which puts inventory type first.
    /// </summary>
    void OnRuneItemSelectd(object param)
    {
        if (m_CurrInvLoc == null)
        {
            return;
        }
        TInvLocation invLoc = param as TInvLocation;
        if (invLoc == null)
        {
            return;
        }
        T3MsgHandle.MsgItem.SendEquipRuneMountRequest(m_CurrInvLoc.Slot, (int)m_CurrInvLoc.InvType, m_CurrRuneIndex, invLoc.Slot);
    }
    #endregion

    #region 符文转换
    /// <summary>
    /// An empty main input opens a picker; a filled one is emptied through clearFashionItem
    /// instead.
    /// </summary>
    void OnClickChangeItem0(UIGameItemEx2 currentSelect)
    {
        if (mMainInvLoc == null)
        {
            // A vice stack of one is excluded so the same single item cannot fill both inputs; a
            // larger stack stays selectable.
            List<INVENTORY.TInvLocation> exceptlist = new List<INVENTORY.TInvLocation>();
            mMainInvLoc = null;
            if (mViceInvLoc != null)
            {
                GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mViceInvLoc);
                if (slot != null)
                {
                    if (slot.GetQuantity() <= 1)
                    {
                        exceptlist.Add(mViceInvLoc);
                    }
                }
            }

            PlayerInvManager.CItemFilterParam filterParam = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.EquipRune);
            List<TInvLocation> sortList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(filterParam, TItemAssemble.enBagEquip, exceptlist);

            // With a vice rune set, only runes of its item class stay in the list; Orange is used
            // if the vice sheet cannot be read.
            if (mViceInvLoc != null)
            {
                //从下位符文中得到品级
                TItemClass tClass = TItemClass.Orange;
                GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mViceInvLoc);
                if (slot != null)
                {
                    ItemSheet sheet = slot.GetSheet();
                    if (sheet != null)
                    {
                        tClass = sheet.ItemClass;
                    }
                }
                GameItemSlot itemslot = null;
                ItemSheet itemsheet = null;
                // Walking backward lets RemoveAt drop entries without shifting those still to
                // visit; entries whose slot or sheet cannot be read are kept.
                if (sortList != null && sortList.Count > 0)
                {
                    //降序
                    for (int i = sortList.Count - 1; i >= 0; i--)
                    {
                        if (sortList[i] == null)
                        {
                            continue;
                        }
                        itemslot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(sortList[i]);
                        if (itemslot == null)
                        {
                            continue;
                        }
                        itemsheet = itemslot.GetSheet();
                        if (itemsheet == null)
                        {
                            continue;
                        }
                        if (itemsheet.ItemClass != tClass)
                        {
                            sortList.RemoveAt(i);
                        }
                    }
                }
            }

            FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_EquipRune, null, "cst_default_title", true);
            FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation,
            OnMainRuneSelectd, sortList, string.Empty);
        }
        else
        {
            clearFashionItem(RuneSelectType.MainRune);
        }
    }

    /// <summary>
    /// Shows the chosen main rune with its stack size, clears any earlier result and fills the cost
    /// text from the rune's TransferCost.
    /// </summary>
    public void OnMainRuneSelectd(object param)
    {
        TInvLocation invLoc = param as TInvLocation;
        if (invLoc == null)
        {
            return;
        }
        mMainInvLoc = invLoc;
        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mMainInvLoc);
        if (slot == null)
        {
            return;
        }

        if (m_ChangeUIItem0 != null)
        {
            m_ChangeUIItem0.SetInfo(invLoc, slot.GetQuantity(), 1);
            m_ChangeUIItem0.FlushLabTips(false);
        }
        if (m_ChangeUIItem2 != null)
        {
            m_ChangeUIItem2.Clear();
        }
        DfnEquipRune equipRune = null;
        ItemSheet sheet = slot.GetSheet();
        if (sheet != null)
        {
            equipRune = sheet.GetEquipRune();
        }
        if (equipRune == null)
        {
            return;
        }
        DfnCost[] costArray = equipRune.TransferCost;
        if (costArray == null)
        {
            return;
        }
        StringBuilder showString = new StringBuilder();
        string icon = null;
        int own = 0;
        // Each cost line is the currency icon then the amount; an amount the player cannot cover
        // is wrapped in [S=SLackRed]...[/S], so a cost of 500 with 300 owned shows in that style.
        // Each line ends with a newline.
        for (int i = 0; i < costArray.Length; i++)
        {
            if (costArray[i] == null)
            {
                continue;
            }
            icon = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyIconBySheet(costArray[i].Item);
            own = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyNumBySheet(costArray[i].Item);
            if (own >= costArray[i].Count)
            {
                showString.Append(icon);
                showString.Append(costArray[i].Count.ToString());
                showString.Append("\n");
            }
            else
            {
                showString.Append(icon);
                showString.Append("[S=SLackRed]" + costArray[i].Count.ToString() + "[/S]");
                showString.Append("\n");
            }
        }
        if (m_ExpendValue != null)
        {
            m_ExpendValue.text = showString.ToString();
        }
    }

    /// <summary>
    /// Mirror of OnClickChangeItem0 for the vice input: a main stack of one is excluded and only
    /// runes of the main rune's class stay, using White if that sheet cannot be read.
    /// </summary>
    void OnClickChangeItem1(UIGameItemEx2 currentSelect)
    {
        if (mViceInvLoc == null)
        {
            List<INVENTORY.TInvLocation> exceptlist = new List<INVENTORY.TInvLocation>();
            mViceInvLoc = null;
            if (mMainInvLoc != null)
            {
                GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mMainInvLoc);
                if (slot != null)
                {
                    if (slot.GetQuantity() <= 1)
                    {
                        exceptlist.Add(mMainInvLoc);
                    }
                }
            }

            PlayerInvManager.CItemFilterParam filterParam = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.EquipRune);
            List<TInvLocation> sortList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(filterParam, TItemAssemble.enBagEquip, exceptlist);

            if (mMainInvLoc != null)
            {
                //从上位符文中得到品级
                TItemClass tClass = TItemClass.White;
                GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mMainInvLoc);
                if (slot != null)
                {
                    ItemSheet sheet = slot.GetSheet();
                    if (sheet != null)
                    {
                        tClass = sheet.ItemClass;
                    }
                }
                GameItemSlot itemslot = null;
                ItemSheet itemsheet = null;
                if (sortList != null && sortList.Count > 0)
                {
                    //降序
                    for (int i = sortList.Count - 1; i >= 0; i--)
                    {
                        if (sortList[i] == null)
                        {
                            continue;
                        }
                        itemslot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(sortList[i]);
                        if (itemslot == null)
                        {
                            continue;
                        }
                        itemsheet = itemslot.GetSheet();
                        if (itemsheet == null)
                        {
                            continue;
                        }
                        if (itemsheet.ItemClass != tClass)
                        {
                            sortList.RemoveAt(i);
                        }
                    }
                }
            }

            FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_EquipRune, null, "cst_default_title", true);
            FenteDex.Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_InvLocation,
            OnViceRuneSelectd, sortList, string.Empty);
        }
        else
        {
            clearFashionItem(RuneSelectType.ViceRune);
        }
    }

    /// <summary>
    /// Shows the chosen vice rune and clears any earlier result; the cost text depends only on the
    /// main rune, so it is left alone.
    /// </summary>
    public void OnViceRuneSelectd(object param)
    {
        TInvLocation invLoc = param as TInvLocation;
        if (invLoc == null)
        {
            return;
        }
        mViceInvLoc = invLoc;
        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mViceInvLoc);
        if (slot == null)
        {
            return;
        }
        if (m_ChangeUIItem1 != null)
        {
            m_ChangeUIItem1.SetInfo(invLoc, slot.GetQuantity(), 1);
            m_ChangeUIItem1.FlushLabTips(false);
        }
        if (m_ChangeUIItem2 != null)
        {
            m_ChangeUIItem2.Clear();
        }
    }

    /// <summary>
    /// The result slot only shows a tooltip for the rune it holds.
    /// </summary>
    void OnClickChangeItem2(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        ItemSheet sheet = currentSelect.GetSheet();
        if (sheet == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
    }

    /// <summary>
    /// Empties one transfer input: MainRune clears the main location, its view and the cost text;
    /// any other mode clears the vice side. Both modes clear the result view.
    /// </summary>
    void clearFashionItem(RuneSelectType mode)
    {
        if (mode == RuneSelectType.MainRune)
        {
            if (mMainInvLoc != null)
            {
                mMainInvLoc = null;
            }

            if (m_ChangeUIItem0 != null)
            {
                m_ChangeUIItem0.Clear();
                m_ChangeUIItem0.FlushLabTips(true);
            }
            ClearPrice();
        }
        else
        {
            if (mViceInvLoc != null)
            {
                mViceInvLoc = null;
            }
            if (m_ChangeUIItem1 != null)
            {
                m_ChangeUIItem1.Clear();
                m_ChangeUIItem1.FlushLabTips(true);
            }
        }
        if (m_ChangeUIItem2 != null)
        {
            m_ChangeUIItem2.Clear();
        }
    }

    void ClearPrice()
    {
        if (m_ExpendValue != null)
        {
            m_ExpendValue.text = "0";
        }
    }

    /// <summary>
    /// Both inputs must be set; only their slots are sent, not their inventory types.
    /// </summary>
    void OnClickChangeBtn()
    {
        if (mMainInvLoc == null)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PUT_MAINRUNE_FIRST");
            return;
        }
        if (mViceInvLoc == null)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RUNE_TRANS_EMPTY");
            return;
        }
        T3MsgHandle.MsgItem.SendEquipRuneTransferRequest(mMainInvLoc.Slot, mViceInvLoc.Slot);
    }

    #endregion
    #endregion

    #region 消息处理

    /// <summary>
    /// Redraws the inlay page, then plays the effect on the slot stored in m_CurrRuneIndex when the
    /// request was made; other index values play nothing.
    /// </summary>
    void OnEquipRuneMountResponse(ClientEvent eve)
    {
        SetRuneInlay();
        switch (m_CurrRuneIndex)
        {
            case 0:
                if (m_RuneItemEffect0 != null)
                {
                    m_RuneItemEffect0.OnPlay(-1);
                }
                break;
            case 1:
                if (m_RuneItemEffect1 != null)
                {
                    m_RuneItemEffect1.OnPlay(-1);
                }
                break;
            case 2:
                if (m_RuneItemEffect2 != null)
                {
                    m_RuneItemEffect2.OnPlay(-1);
                }
                break;
            case 3:
                if (m_RuneItemEffect3 != null)
                {
                    m_RuneItemEffect3.OnPlay(-1);
                }
                break;
        }
    }

    /// <summary>
    /// Unmount and open-slot responses only redraw the inlay page from current inventory.
    /// </summary>
    void OnEquipRuneUnmountResponse(ClientEvent eve)
    {
        SetRuneInlay();
    }

    void OnEquipRuneOpenSlotResponse(ClientEvent eve)
    {
        SetRuneInlay();
    }

    /// <summary>
    /// Parameter 0 is read as the result's item sheet id; a non-positive id or an unknown sheet
    /// leaves the page untouched. Inputs are cleared before the result is shown because
    /// clearFashionItem also clears the result view.
    /// </summary>
    void OnEquipRuneTransferResponse(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        int idAvatr = 0;
        eve.GetParameterInt32(ref idAvatr, 0);
        if (idAvatr <= 0)
        {
            return;
        }
        ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet((uint)idAvatr);
        if (sheet == null)
        {
            return;
        }
        clearFashionItem(RuneSelectType.MainRune);
        clearFashionItem(RuneSelectType.ViceRune);
        if (m_ChangeUIItem2 != null)
        {
            m_ChangeUIItem2.SetSheet(sheet, false);
        }
        if (m_ChangeEffect != null)
        {
            m_ChangeEffect.OnPlay(-1);
        }
    }
    #endregion
}
