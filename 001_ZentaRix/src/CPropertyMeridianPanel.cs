/*
 * Runs a Unity UI panel that shows the left or right meridian tree one page at a time, lets the
 * player pick a node, shows its current and next attributes and experience, and sends upgrade
 * requests. On show it subscribes to two client events, builds one node per slot of the current
 * page with no progress data, then asks the MeridianManager for data. OnRefreshPanel handles the
 * answering GEMeridianRefresh event and fills the nodes through RefreshPanel, which tab clicks and
 * page buttons also use. The current tab, page and slot in m_TabType, m_CurPageIndex and
 * m_CurSlotIndex go into every manager query, so they must be set before details and cost refresh.
 */
using System;
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;
using T3Sheets;
using UnityEngine;

public class CPropertyMeridianPanel : GameUIPanelBase
{
    //Tab
    public ExUITab m_LeftTab;
    public ExUITab m_RightTab;

    /// <summary>
    /// Tracks whether the two event handlers are registered, so SetEventListener never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen = false;
    public UILabel m_BattleScore;
    public UILabel m_Level;
    public UILabel m_ActiveProperty;

    //item
    public GameObject m_ItemObj;
    public GameObject m_ItemParent;

    public UILabel m_CurAttr;
    public UILabel m_NxtAttr;
    public GameObject m_CostItemObj;
    public UIGameItemEx2 m_CostItem;
    public UIButton m_TrainBtn;
    public UIButton m_HelpBtn;
    public UIButton m_AttrBtn;
    public UISlider m_Slider;
    public UILabel m_SliderLab;
    public UIButton m_LastPage;
    public UIButton m_NxtPage;
    public GameObject m_LineGo;
    public UILabel m_CurClass;
    public UILabel m_NxtClass;
    public UILabel m_CostMoney;
    public GameObject m_EffectObj1;
    public GameObject m_EffectObj2;
    public GameObject m_EffectObj3;
    public GameObject m_EffectObj4;
    public GameObject m_EffectObj5;
    public GameObject m_MulEffectObj;

    /// <summary>
    /// Played by OnRefreshPanel when a refresh reports more than one level gained; m_Effect1 to
    /// m_Effect5 each belong to one node class and are toggled by ShowEffectByClass.
    /// </summary>
    private UIDynamicEffect m_MulEffect;
    private UIDynamicEffect m_Effect1;
    private UIDynamicEffect m_Effect2;
    private UIDynamicEffect m_Effect3;
    private UIDynamicEffect m_Effect4;
    private UIDynamicEffect m_Effect5;
    /// <summary>
    /// Page index shown now; written only near the end of a RefreshPanel call that gets past its
    /// checks, and read by paging, training, cost and detail queries.
    /// </summary>
    private UInt32 m_CurPageIndex = 0;
    /// <summary>
    /// Selected slot within the page; set by OnClickItem and not reset when the page or tab
    /// changes.
    /// </summary>
    private UInt32 m_CurSlotIndex = 0;
    /// <summary>
    /// Starts on the left tab, so the first OnShow builds nodes for the left tree's page 0.
    /// </summary>
    private MeridianType m_TabType = MeridianType.Left;
    /// <summary>
    /// Node components in slot order, where entry i matches pagedfn.MeridianItems[i]; entries past
    /// the current page's slot count are cleared but kept for reuse.
    /// </summary>
    private List<MeridianItem> m_MeridianList;
    /// <summary>
    /// Line objects keyed "line0", "line1" and so on; "line" + i joins node i to node i + 1, and
    /// the entries survive OnClose so later pages reuse them.
    /// </summary>
    private Dictionary<string, GameObject> m_LineDic;

    private void SetEventListener(bool bListen)
    {
        // Returns early when the requested state already holds, so two calls with true do not
        // register the handlers twice.
        if (bListen == mEveListen )
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMeridianRefresh, OnRefreshPanel);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, OnItemAdd);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMeridianRefresh, OnRefreshPanel);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, OnItemAdd);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Wires tab and button callbacks and fetches or adds the effect components; any null tab or
    /// button is left unwired.
    /// </summary>
    public override void OnReflectionInit()
    {
        if(m_LeftTab != null)
        {
            m_LeftTab.OnClickHandler += OnClickLeftTab;
        }

        if(m_RightTab != null)
        {
            m_RightTab.OnClickHandler += OnClickRightTab;
            m_RightTab.OnGetFuncOpenHandler += OnRightTabOpen;
        }

        m_CostItem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(m_CostItemObj);

        if (m_TrainBtn != null)
        {
            EventDelegate.Set(m_TrainBtn.onClick, OnClickTrainBtn);
        }

        if (m_HelpBtn != null)
        {
            EventDelegate.Set(m_HelpBtn.onClick, OnClickHelpBtn);
        }

        if (m_AttrBtn != null)
        {
            EventDelegate.Set(m_AttrBtn.onClick, OnClickAttrBtn);
        }

        if(m_LastPage != null)
        {
            EventDelegate.Set(m_LastPage.onClick, OnClickLastBtn);
        }

        if(m_NxtPage != null)
        {
            EventDelegate.Set(m_NxtPage.onClick, OnClickNxtBtn);
        }

        m_Effect1 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_EffectObj1);
        m_Effect2 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_EffectObj2);
        m_Effect3 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_EffectObj3);
        m_Effect4 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_EffectObj4);
        m_Effect5 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_EffectObj5);
        m_MulEffect = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_MulEffectObj);
    }

    public override void OnShow(object showParam = null)
    {
        // Listening starts before the request is sent, so the refresh event that answers
        // RequestMeridianInfo is not missed.
        SetEventListener(true);
        // Nodes are built here without progress data; RefreshPanel fills them later, and it
        // returns early if this left m_MeridianList null.
        InitMeridianNode();
        Singleton<MeridianManager>.GetInstance().RequestMeridianInfo();
    }

    public override void OnClose()
    {
        SetEventListener(false);
        // Clears each node and empties the list, so the next InitMeridianNode starts from an empty
        // list and adds new node objects; m_LineDic is kept, so its lines are reused by name.
        if (m_MeridianList != null)
        {
            for (int i = 0; i < m_MeridianList.Count; i++)
            {
                MeridianItem item = m_MeridianList[i];
                if(item == null)
                {
                    continue;
                }

                item.Clear();
            }

            m_MeridianList.Clear();
        }
    }

    /// <summary>
    /// Drops the references to serialized widgets, cached effect components, the node list and the
    /// line map.
    /// </summary>
    public override void OnRemove()
    {
        m_LeftTab = null;
        m_RightTab = null;
        m_BattleScore = null;
        m_Level = null;
        m_ActiveProperty = null;

        m_ItemObj = null;
        m_ItemParent = null;

        m_CurAttr = null;
        m_NxtAttr = null;
        m_CostItemObj = null;
        m_CostItem = null;
        m_TrainBtn = null;

        m_Slider = null;
        m_SliderLab = null;

        m_CurClass = null;
        m_NxtClass = null;
        m_CostMoney = null;

        m_EffectObj1 = null;
        m_EffectObj2 = null;
        m_EffectObj3 = null;
        m_EffectObj4 = null;
        m_EffectObj5 = null;
        m_MulEffectObj = null;

        m_MulEffect = null;
        m_Effect1 = null;
        m_Effect2 = null;
        m_Effect3 = null;
        m_Effect4 = null;
        m_Effect5 = null;

        m_MeridianList = null;
        m_LineDic = null;
    }

    private void OnClickLeftTab(ExUIWidget sender)
    {
        // The page starts at 0 and is overwritten through ref by GetCurPageItems, so the tab opens
        // on the page the manager reports as current, not the page last viewed.
        UInt32 page = 0u;
        UInt32 type = (uint)MeridianType.Left;
        // Both tab handlers write the tab type into the manager, which the nodes' clicks read.
        Singleton<MeridianManager>.GetInstance().m_TabType = type;
        m_TabType = MeridianType.Left;
        List<PBxueItem> plist = Singleton<MeridianManager>.GetInstance().GetCurPageItems(type, ref page);
        MeridianPageDfn pageDfn = Singleton<MeridianManager>.GetInstance().GetMeridianPageDfn(type, page);
        // The page passed on is the page filled in by GetCurPageItems, matching the definition
        // and items.
        RefreshPanel(type, page, plist, pageDfn);
    }

    private void OnClickRightTab(ExUIWidget sender)
    {
        UInt32 page = 0u;
        UInt32 type = (uint)MeridianType.Right;
        // m_TabType is updated here, so later refreshes, paging and training use this tab type.
        Singleton<MeridianManager>.GetInstance().m_TabType = type;
        m_TabType = MeridianType.Right;
        List<PBxueItem> plist = Singleton<MeridianManager>.GetInstance().GetCurPageItems(type, ref page);
        MeridianPageDfn pageDfn = Singleton<MeridianManager>.GetInstance().GetMeridianPageDfn(type, page);
        // No binit is passed, so no auto-selection runs and m_CurSlotIndex keeps its old value on
        // the new tab.
        RefreshPanel(type, page, plist, pageDfn);
    }

    private bool OnRightTabOpen()
    {
        // Returns false and shows "RightNotOpen" when the manager has no page definition for the
        // right tree's current page; true lets the tab open.
        UInt32 page = 0u;
        UInt32 type = (uint)MeridianType.Right;
        List<PBxueItem> plist = Singleton<MeridianManager>.GetInstance().GetCurPageItems(type, ref page);
        MeridianPageDfn pageDfn = Singleton<MeridianManager>.GetInstance().GetMeridianPageDfn(type, page);
        if(pageDfn == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RightNotOpen");
            return false;
        }

        return true;
    }

    //点击上一页
    private void OnClickLastBtn()
    {
        // m_CurPageIndex is unsigned, so this check means "== 0" and keeps the decrement below
        // from wrapping to UInt32.MaxValue.
        if(m_CurPageIndex <= 0)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AlreadyLeftmost");
            return;
        }

        UInt32 index = m_CurPageIndex - 1;
        List<PBxueItem> list = Singleton<MeridianManager>.GetInstance().GetPageAllItem((uint)m_TabType, index);
        MeridianPageDfn pagedfn = Singleton<MeridianManager>.GetInstance().GetMeridianPageDfn((uint)m_TabType, index);
        // Passing true for binit makes RefreshPanel auto-select a node on the new page.
        RefreshPanel((uint)m_TabType, index, list, pagedfn, true);
    }

    //点击下一页
    private void OnClickNxtBtn()
    {
        // Moving right needs two checks: the next page must exist in the tree's definition and
        // must also be within the page list the manager returns for this tab.
        SingleMeridianDfn dfn = Singleton<MeridianManager>.GetInstance().GetMeridianDfnByType((uint)m_TabType);
        if (dfn == null)
        {
            return;
        }

        MeridianPageDfn[] pagedfns = dfn.Pages;
        if(pagedfns == null || pagedfns.Length <= 0)
        {
            return;
        }

        // Example: with 3 defined pages the last index is 2, and 2 >= 3 - 1 shows
        // "AlreadyRightmost".
        if(m_CurPageIndex >= pagedfns.Length - 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AlreadyRightmost");
            return;
        }

        //是否开启了下一页
        List<PBXiuzhenchongItem> list = Singleton<MeridianManager>.GetInstance().GetAllPages((uint)m_TabType);
        if (list == null)
        {
            return;
        }

        // Example: if the manager lists 2 pages and the current index is 1, then 1 >= 2 - 1 blocks
        // the move; an empty list gives Count - 1 = -1, which also blocks it, since uint and int
        // are compared as long.
        if(m_CurPageIndex >= list.Count - 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("AllPurpelToOpenNextPage");
            return;
        }

        UInt32 index = m_CurPageIndex + 1;
        List<PBxueItem> plist = Singleton<MeridianManager>.GetInstance().GetPageAllItem((uint)m_TabType, index);
        MeridianPageDfn pagedfn = Singleton<MeridianManager>.GetInstance().GetMeridianPageDfn((uint)m_TabType, index);
        RefreshPanel((uint)m_TabType, index, plist, pagedfn, true);
    }

    //点击修炼按钮
    private void OnClickTrainBtn()
    {
        // Checks locally that the bag holds enough of the cost item before sending the request;
        // nothing on the panel changes here, as the display is updated by OnRefreshPanel.
        SingleMeridianDfn dfn = Singleton<MeridianManager>.GetInstance().GetMeridianDfnByType((uint)m_TabType);
        if(dfn == null)
        {
            return;
        }

        int costitemCount = Singleton<PlayerInvManager>.GetInstance().GetItemCount(dfn.CostItem, TItemAssemble.enBagEquip, false);
        int costnum = (int)Singleton<MeridianManager>.GetInstance().GetCostCount((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex);

        // When the owned count is short, the message is looked up by the cost item value itself
        // and no request is sent.
        if (costitemCount < costnum)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage(dfn.CostItem);
            return;
        }

        Singleton<MeridianManager>.GetInstance().RequestUpgradeMeridian((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex);
    }

    //点击帮助按钮
    private void OnClickHelpBtn()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("property_jingmai_panel", 0);
    }

    private void OnClickAttrBtn()
    {
        // The help panel gets a two-element list: the help item built here and the flag true.
        HelpContentInfo.HelpItemInfo helpItem = new HelpContentInfo.HelpItemInfo();
        helpItem.Title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Meridian_Title");
        helpItem.Content = Singleton<MeridianManager>.GetInstance().GetALLMeridianProperties();

        List<object> showvalue = new List<object>();
        showvalue.Add(helpItem);
        showvalue.Add(true);
        GameUIManager.instance.ShowWindow("help_panel", true, showvalue);
    }

    private void OnRefreshPanel(ClientEvent eve)
    {
        if(eve == null)
        {
            return;
        }

        // Parameter 0 is a bool saying whether this refresh is an initial load; with no parameters
        // it stays false.
        bool binit = false;
        int paramCount = eve.GetParametersCout();
        if(paramCount > 0)
        {
            eve.GetParameterBool(ref binit, 0);
        }

        List<PBxueItem> plist = null;
        UInt32 pageIndex = 0u;
        // An initial load jumps to the page the manager reports as current and later auto-selects
        // a node; other refreshes stay on m_CurPageIndex.
        if (binit)
        {
            plist = Singleton<MeridianManager>.GetInstance().GetCurPageItems((uint)m_TabType, ref pageIndex);
        }
        else
        {
            plist = Singleton<MeridianManager>.GetInstance().GetPageAllItem((uint)m_TabType, m_CurPageIndex);
            pageIndex = m_CurPageIndex;
            if (paramCount > 1)
            {
                //广播升级
                UInt32 uplevelCount = 0;
                // Parameter 1 carries the number of levels gained; only values above 1 play the
                // multi-level effect, so 3 plays it and 1 does not.
                eve.GetParameterUInt32(ref uplevelCount, 1);
                if(uplevelCount > 1)
                {
                    ShowEffect(m_MulEffect, true);
                }
            }
        }

        MeridianPageDfn pageDfn = Singleton<MeridianManager>.GetInstance().GetMeridianPageDfn((uint)m_TabType, pageIndex);
        RefreshPanel((uint)m_TabType, pageIndex, plist, pageDfn, binit);
    }

    private void OnItemAdd(ClientEvent eve)
    {
        // A new item may change how many of the cost item the player owns, so only the cost
        // display is refreshed.
        SetCostItem();
    }

    private void OnClickItem(uint index)
    {
        // Stores the clicked slot, then redraws highlights, attributes, experience and cost for
        // it.
        m_CurSlotIndex = index;
        RefreshMeridianItemDetailInfo();
    }

    public delegate void OnClickHandler(uint index);

    /// <summary>
    /// Does nothing if the page definition or item list is null; the labels are set before the node
    /// checks, so a null MeridianItems array still updates them but leaves nodes, lines and the
    /// page index unchanged.
    /// </summary>
    private void RefreshPanel(UInt32 tabtype, UInt32 pageindex, List<PBxueItem> itemlist, MeridianPageDfn pagedfn, bool binit = false)
    {
        if (pagedfn == null || itemlist == null)
        {
            return;
        }

        SingleMeridianDfn dfn = Singleton<MeridianManager>.GetInstance().GetMeridianDfnByType((uint)m_TabType);
        if (dfn != null && m_CostMoney != null)
        {
            m_CostMoney.text = dfn.CostMoney.ToString();
        }

        if (m_Level != null)
        {
            m_Level.text = pagedfn.Name;

        }

        if (m_ActiveProperty != null)
        {
            string activeProStr = Singleton<MeridianManager>.GetInstance().GetActiveProperties(tabtype, pageindex);
            // Falls back to the static string "MeridianActiveProperty" when the manager returns no
            // active properties.
            if(string.IsNullOrEmpty(activeProStr))
            {
                activeProStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("MeridianActiveProperty");
            }

            m_ActiveProperty.text = activeProStr;
        }

        if (pagedfn.MeridianItems == null)
        {
            return;
        }

        if (m_MeridianList == null)
        {
            return;
        }

        // The three loops share i: the first reuses existing nodes, the second creates nodes for
        // extra slots and the third clears surplus nodes. Example: 5 nodes and a 7-slot page
        // update nodes 0-4 and create 5 and 6; 5 nodes and a 3-slot page update 0-2 and clear 3
        // and 4.
        int i = 0;
        for (; i < m_MeridianList.Count && i < pagedfn.MeridianItems.Length; i++)
        {
            MeridianItemDfn itemSheet = pagedfn.MeridianItems[i];
            MeridianItem item = m_MeridianList[i];
            // A skipped slot keeps whatever it showed before.
            if(item == null || itemSheet == null)
            {
                continue;
            }

            item.SetItem(itemSheet, itemlist, i, OnClickItem);
        }

        for (; i < pagedfn.MeridianItems.Length; i++)
        {
            MeridianItemDfn itemSheet = pagedfn.MeridianItems[i];
            if (itemSheet == null)
            {
                continue;
            }

            // Builds extra nodes the same way InitMeridianNode does, naming each by its slot
            // index.
            GameObject go = NGUITools.AddChild(m_ItemParent, m_ItemObj);
            if (go != null)
            {
                go.SetActive(true);
                go.name = "item" + i.ToString();
            }

            MeridianItem item = ObjectCommon.GetComponentAddIfNotExist<MeridianItem>(go);
            item.SetItem(itemSheet, itemlist, i, OnClickItem);
            m_MeridianList.Add(item);
        }

        for (; i < m_MeridianList.Count; i++)
        {
            MeridianItem item = m_MeridianList[i];
            if (item == null)
            {
                continue;
            }

            item.Clear();
        }

        // DrawLines walks the whole node list, cleared entries included.
        DrawLines();

        // The page index is stored after the nodes are set and before
        // RefreshMeridianItemDetailInfo, which reads it to query the selected slot.
        m_CurPageIndex = pageindex;
        Singleton<MeridianManager>.GetInstance().m_PageIndex = pageindex;
        RefreshMeridianItemDetailInfo();
        // Only initial loads and paging auto-select a node.
        if (binit)
        {
            AutoSelectItem(itemlist);
        }
    }

    private void InitMeridianNode()
    {
        // Uses m_TabType and m_CurPageIndex as they stand; neither is reset on close, so a
        // reopened panel builds nodes for the last tab and page shown.
        MeridianPageDfn pagedfn = Singleton<MeridianManager>.GetInstance().GetMeridianPageDfn((uint)m_TabType, m_CurPageIndex);
        if (pagedfn == null)
        {
            return;
        }

        if (pagedfn.MeridianItems == null)
        {
            return;
        }

        if (m_MeridianList == null)
        {
            m_MeridianList = new List<MeridianItem>();
        }

        for (int i = 0; i < pagedfn.MeridianItems.Length; i++)
        {
            MeridianItemDfn itemSheet = pagedfn.MeridianItems[i];
            if (itemSheet == null)
            {
                continue;
            }

            GameObject go = NGUITools.AddChild(m_ItemParent, m_ItemObj);
            if (go != null)
            {
                go.SetActive(true);
                go.name = "item" + i.ToString();
            }

            MeridianItem item = ObjectCommon.GetComponentAddIfNotExist<MeridianItem>(go);
            // The null item list means the node starts with no progress data until RefreshPanel
            // supplies it.
            item.SetItem(itemSheet, null, i, OnClickItem);
            m_MeridianList.Add(item);
        }

        DrawLines();
    }

    private void RefreshMeridianItemDetailInfo()
    {
        if (m_MeridianList == null)
        {
            return;
        }

        // Highlights the node whose m_Index equals m_CurSlotIndex and unhighlights every other
        // one.
        for (int i = 0; i < m_MeridianList.Count; i++)
        {
            MeridianItem item = m_MeridianList[i];
            if(item == null)
            {
                continue;
            }

            if(item.m_Index == m_CurSlotIndex)
            {
                item.SetClick(true);
            }
            else
            {
                item.SetClick(false);
            }
        }

        MeridianClass curclass = Singleton<MeridianManager>.GetInstance().GeMeridianClass((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex);
        ShowEffectByClass(curclass);
        if (m_CurAttr != null)
        {
            m_CurAttr.text = Singleton<MeridianManager>.GetInstance().GetItemProperties((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex, curclass);
        }

        if (m_NxtAttr != null)
        {
            // The next-class attributes come from curclass + 1, the enum value one above the
            // current one.
            m_NxtAttr.text = Singleton<MeridianManager>.GetInstance().GetItemProperties((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex, curclass+1);
        }

        if(m_CurClass != null)
        {
            m_CurClass.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(curclass.ToString());
        }

        // The class counts as maxed when its numeric value plus 2 reaches 8: value 6 gives 8 and
        // is maxed, value 5 gives 7 and is not. Maxed shows "MeridianClassMax", fills the slider
        // and hides the exp label.
        bool bEnough = (int)curclass + 2 >= 8;
        if(m_NxtClass != null)
        {
            string nxtClass = bEnough ? "MeridianClassMax" : (curclass + 1).ToString();
            m_NxtClass.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(nxtClass);
        }

        uint maxexp = Singleton<MeridianManager>.GetInstance().GetItemMaxExp((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex, curclass);
        uint curexp = Singleton<MeridianManager>.GetInstance().GetItemExp((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex);
        if(m_Slider != null)
        {
            // Guards against dividing by zero; 30 of 120 exp gives 0.25, and a max of 0 gives 0.
            float sliderValue = maxexp == 0 ? 0f : (float)curexp / maxexp;
            m_Slider.value = bEnough ? 1f : sliderValue;
        }

        if (m_SliderLab != null)
        {
            NGUITools.SetActiveSelf(m_SliderLab.gameObject, !bEnough);
            m_SliderLab.text = string.Format("{0}/{1}", curexp, maxexp);
        }

        SetCostItem();
    }

    private void ShowEffectByClass(MeridianClass itemclass)
    {
        // Hides all five class effects first, so at most one plays; a class with no case below
        // shows none.
        HideEffect();
        switch(itemclass)
        {
            case MeridianClass.MeridianWhite:
                {
                    ShowEffect(m_Effect1, true);
                }
                break;
            case MeridianClass.MeridianGreen:
                {
                    ShowEffect(m_Effect2, true);
                }
                break;
            case MeridianClass.MeridianBlue:
                {
                    ShowEffect(m_Effect3, true);
                }
                break;
            case MeridianClass.MeridianPurple:
                {
                    ShowEffect(m_Effect4, true);
                }
                break;
            case MeridianClass.MeridianOrange:
                {
                    ShowEffect(m_Effect5, true);
                }
                break;
            default:
                break;
        }
    }

    private void HideEffect()
    {
        ShowEffect(m_Effect1, false);
        ShowEffect(m_Effect2, false);
        ShowEffect(m_Effect3, false);
        ShowEffect(m_Effect4, false);
        ShowEffect(m_Effect5, false);
    }

    private void ShowEffect(UIDynamicEffect effect, bool bshow)
    {
        if(effect == null || effect.gameObject == null)
        {
            return;
        }

        // Every call closes the effect first, even when showing it; showing then activates the
        // object and calls OnPlay(-1).
        effect.OnClose();
        NGUITools.SetActiveSelf(effect.gameObject, bshow);
        if (bshow)
        {
            effect.OnPlay(-1);
        }
    }

    private void AutoSelectItem(List<PBxueItem> itemlist)
    {
        if(m_MeridianList == null || itemlist == null)
        {
            return;
        }

        // Selects node itemlist.Count - 1 when that entry's cur_pin is 1 and the node exists,
        // otherwise node 0. Example: 4 entries whose last has cur_pin 1 and 6 nodes click node 3;
        // if that cur_pin is not 1, node 0 is clicked.
        if(itemlist.Count > 0 &&
            itemlist.Count <= m_MeridianList.Count &&
            m_MeridianList[itemlist.Count - 1] != null &&
            itemlist[itemlist.Count - 1] != null && 
            itemlist[itemlist.Count - 1].cur_pin == 1)
        {
            m_MeridianList[itemlist.Count - 1].OnClick();
        }
        else if(m_MeridianList.Count > 0 && 
            m_MeridianList[0] != null)
        {
            m_MeridianList[0].OnClick();
        }
    }

    private void SetCostItem()
    {
        SingleMeridianDfn dfn = Singleton<MeridianManager>.GetInstance().GetMeridianDfnByType((uint)m_TabType);
        if (dfn == null)
        {
            return;
        }

        // Shows the owned count of the cost item against the count the selected slot needs.
        if (m_CostItem != null)
        {
            int costitemCount = Singleton<PlayerInvManager>.GetInstance().GetItemCount(dfn.CostItem, TItemAssemble.enBagEquip, false);
            int costnum = (int)Singleton<MeridianManager>.GetInstance().GetCostCount((uint)m_TabType, m_CurPageIndex, m_CurSlotIndex);
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(dfn.CostItem);
            m_CostItem.SetSheet(sheet, costitemCount, costnum);
        }
    }

    #region 节点连线
    private void DrawLines()
    {
        if(m_MeridianList == null)
        {
            return;
        }

        if(m_LineDic == null)
        {
            m_LineDic = new Dictionary<string, GameObject>();
        }

        int i = 0;
        // Example: 7 nodes need line0 to line5; names already in m_LineDic are repositioned and
        // missing ones are created by DrawLine.
        for (; i < m_MeridianList.Count - 1; i++)
        {
            string name = "line" + i.ToString();
            if (m_LineDic.ContainsKey(name))
            {
                GameObject line = m_LineDic[name];
                RefreshLine(m_MeridianList[i], m_MeridianList[i + 1], line);
            }
            else
            {
                DrawLine(m_MeridianList[i], m_MeridianList[i + 1], i);
            }
        }

        // Continues from the first unused index up to m_LineDic.Count, hiding lines left from a
        // longer page; with 6 lines stored and 4 nodes, line3 to line5 are hidden.
        for(; i < m_LineDic.Count; i++)
        {
            string name = "line" + i.ToString();
            if (!m_LineDic.ContainsKey(name))
            {
                continue;
            }

            GameObject line = m_LineDic[name];
            if (line == null)
            {
                continue;
            }

            NGUITools.SetActiveSelf(line, false);

        }
    }

    /// <summary>
    /// 两点连线
    /// </summary>
    private void DrawLine(MeridianItem first, MeridianItem second, int index)
    {
        // Creates the line under the first node's parent so it shares the nodes' local space, then
        // puts it at the midpoint, turns it along the segment and sets the sprite height to the
        // segment length.
        if(first == null || second == null || m_LineGo == null)
        {
            return;
        }

        if(m_LineDic == null)
        {
            m_LineDic = new Dictionary<string, GameObject>();
        }
        
        GameObject firstobj = first.gameObject;
        GameObject secondobj = second.gameObject;
        if(firstobj == null || first.transform == null || first.transform.parent == null ||
            secondobj == null || secondobj.transform == null)
        {
            return;
        }

        GameObject line = NGUITools.AddChild(first.transform.parent.gameObject, m_LineGo);
        if(line == null || line.transform == null)
        {
            return;
        }

        line.SetActive(true);
        line.name = "line" + index.ToString();
        line.transform.parent = first.transform.parent;
        line.transform.localPosition = GetCenterPos(firstobj.transform.localPosition, secondobj.transform.localPosition);
        line.transform.localEulerAngles = GetLocalRotation(firstobj.transform.localPosition, secondobj.transform.localPosition);
        // DrawLines calls this only for names not yet in m_LineDic, so Add does not meet a
        // duplicate key.
        m_LineDic.Add(line.name, line);

        UISprite sprite = line.GetComponent<UISprite>();
        if (sprite != null)
        {
            // MakePixelPerfect resets the sprite size, then the height is overwritten with the
            // distance, so only the width keeps the pixel-perfect value.
            sprite.MakePixelPerfect();
            sprite.height = (int)GetLineLength(firstobj.transform.localPosition, secondobj.transform.localPosition);
        }
    }

    private void RefreshLine(MeridianItem first, MeridianItem second, GameObject line)
    {
        // Places an existing line the same way DrawLine places a new one, and reactivates it if
        // DrawLines hid it earlier.
        if (first == null || second == null || line == null || line.transform == null)
        {
            return;
        }

        GameObject firstobj = first.gameObject;
        GameObject secondobj = second.gameObject;
        if (firstobj == null || first.transform == null ||
            secondobj == null || secondobj.transform == null)
        {
            return;
        }

        line.SetActive(true);
        line.transform.localPosition = GetCenterPos(firstobj.transform.localPosition, secondobj.transform.localPosition);
        line.transform.localEulerAngles = GetLocalRotation(firstobj.transform.localPosition, secondobj.transform.localPosition);

        UISprite sprite = line.GetComponent<UISprite>();
        if(sprite != null)
        {
            sprite.MakePixelPerfect();
            sprite.height = (int)GetLineLength(firstobj.transform.localPosition, secondobj.transform.localPosition);
        }
    }

    /// <summary>
    /// 计算两点连线的本地旋转角
    /// </summary>
    private Vector3 GetLocalRotation(Vector3 pos1, Vector3 pos2)
    {
        // The line runs along the sprite's height, so 90 is added to the segment angle to get the
        // Z rotation. Example: (0,0) to (100,100) gives atan(1) = 45 degrees and Z = 135; with dx
        // = 0 the quotient is infinite, atan gives ±90 and Z is 180 or 0. Atan stays within
        // -90..90, so swapping the two points gives the same angle.
        float abs_y = pos2.y - pos1.y;
        float abs_x = pos2.x - pos1.x;
        float rotation = (Mathf.Atan(abs_y / abs_x) * 180 / Mathf.PI);
        return new Vector3(0, 0, rotation + 90);
    }

    // <summary>
    /// 计算两点距离
    /// </summary>
    private float GetLineLength(Vector3 pos1, Vector3 pos2)
    {
        // Example: (0,0) and (30,40) give sqrt(900 + 1600) = 50; z is ignored.
        float abs_y = pos2.y - pos1.y;
        float abs_x = pos2.x - pos1.x;
        float length = Mathf.Sqrt(Mathf.Pow(abs_y, 2) + Mathf.Pow(abs_x, 2));
        return length;
    }

    /// <summary>
    /// 计算两点中心位置
    /// </summary>
    private Vector3 GetCenterPos(Vector3 pos1, Vector3 pos2)
    {
        // Example: (0,0,0) and (100,50,0) give (50,25,0); unlike the length, z is averaged too.
        float posx = (pos1.x + pos2.x) / 2;
        float posy = (pos1.y + pos2.y) / 2;
        float poxz = (pos1.z + pos2.z) / 2;
        Vector3 ceterpos = new Vector3(posx, posy, poxz);
        return ceterpos;
    }
    #endregion
}
