/*
 * Drives an equipment repair panel. It lists the player's equipment, filtered by a quality picked
 * in a popup, and sends the server one endurance-cost request covering the listed slots. It then
 * shows the selected item's endurance and cost on one of three right-hand tabs: PuTong repair,
 * XianFu repair or endurance recover. The active tab is stored in
 * CEquipFixManager.m_EquipFixTabType, which most methods read: tab clicks write it, PlushInfo
 * toggles the matching content object, and PlushCurEquip refills the labels from per-slot cost
 * data held by that manager. The selection arrives through the GEEquipFixItemChanged event, which
 * OnShow subscribes and OnClose drops. Repairs go through an AffrimManager confirmation before the
 * server request is sent.
 */
using UnityEngine;
using System.Collections.Generic;
using GameClientProto;
using Common;
using System;
using FenteDex;


///////////////////////////////////////////////
// 装备修理界面
///////////////////////////////////////////////
class CEquipFixPanel : GameUIPanelBase
{
    /// <summary>
    /// Mirrors whether the three client-event handlers are registered, so SetEventListen adds or
    /// removes them once per state change and the subscriptions stay balanced across repeated show
    /// and close calls.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// Locations currently shown in the equipment list, replaced wholesale by PlushEquipListByType
    /// and possibly null when the manager returns nothing. Being static, it is shared by every
    /// instance of the panel and outlives any one of them; OnRemove empties it.
    /// </summary>
    public static List<INVENTORY.TInvLocation> m_EquipInvList = new List<INVENTORY.TInvLocation>();

    /// <summary>
    /// Side shown when there is no equipment to list; PlushCostInfo shows exactly one of this
    /// object and m_rightObj1.
    /// </summary>
    private GameObject m_rightObj0 = null;
    /// <summary>
    /// Side that holds the tabs, the three content objects, both repair buttons and the
    /// selected-item preview.
    /// </summary>
    private GameObject m_rightObj1 = null;

    // 右侧GameObject
    // 右侧修理标签
    private ExUITab m_PuTongFixTab = null;
    private ExUITab m_XianFuFixTab = null;
    private ExUITab m_RecoverTab = null;

    // 右侧相关内容对象 
    private GameObject m_FixPuTongObj = null;
    private GameObject m_FixXianFuObj = null;
    private GameObject m_RecoverObj = null;

    // 普通修理面板控件
    private ExUIRichLabel m_FixPuTongNeedMoney = null;
    private UILabel m_FixPuTongDurableOld = null;
    private UILabel m_FixPuTongDurableNew = null;

    // 仙府修理面板控件
    private ExUIRichLabel m_FixXianFuNeedMoney = null;
    private UILabel m_FixXianFuDurableOld = null;
    private UILabel m_FixXianFuDurableNew = null;

    // 修装备内容层
    private UILabel m_FixItemScore = null;
    private UILabel m_FixItemPart = null;
    private UILabel m_FixItemDurable = null;
    private GameObject m_FixItemIcon = null;

    // 耐久恢复板控件
    private GameObject m_RecoverPropIconLeftImg = null;
    private GameObject m_RecoverPropIconRightImg = null;
    private UILabel m_RecoverPropIconLeftTips = null;
    private UILabel m_RecoverPropIconRightTips = null;
    private UIGameItemEx2 m_RecoverIconLeft = null;
    private UIGameItemEx2 m_RecoverIconRight = null;

    // 装备列表
    private UIListView m_EquipList = null;

    // 装备类型选择
    private UIPopupList m_EquipPopupList = null;
    /// <summary>
    /// Maps the localized text of each popup entry to its quality. OnChangeEquipType looks the
    /// popup's current value up here, so the popup items must be exactly these keys, which
    /// InitPopupListData ensures by copying them in.
    /// </summary>
    private Dictionary<string, TItemClass> mEquipPopupDataList = new Dictionary<string, TItemClass>();
    /// <summary>
    /// Quality filter last applied to the list; UnKnown is the entry added under the AllEquip key,
    /// and OnShow resets to it.
    /// </summary>
    private TItemClass m_PopListSelect = TItemClass.UnKnown;

    // 当前选中的装备,在该界面打开时不为null
    private INVENTORY.TInvLocation mCurSelectedEquip = null;

    /// <summary>
    /// Caches every widget under Anchor/Window once; if that object is missing, all fields stay
    /// null and the null checks elsewhere turn the panel's methods into no-ops. Both sides start
    /// active, all tabs unpressed and all content objects hidden, so what is visible is decided
    /// later by PlushCostInfo and PlushInfo.
    /// </summary>
    void Awake()
    {
        UIButton btn = null;

        GameObject mainWindow = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (mainWindow != null)
        {
            m_EquipList = ObjectCommon.GetChildUIListView(mainWindow, "ListView");
            m_rightObj0 = ObjectCommon.GetChild(mainWindow, "right0", false);
            if (m_rightObj0 != null)
            {
                m_rightObj0.SetActive(true);
            }
            m_rightObj1 = ObjectCommon.GetChild(mainWindow, "right1", false);
            if (m_rightObj1 != null)
            {
                m_rightObj1.SetActive(true);
            }

            // 右侧Toggle 标签
            m_PuTongFixTab = ObjectCommon.GetChildExUITab(m_rightObj1, "t0");
            if (m_PuTongFixTab != null)
            {
                m_PuTongFixTab.pressed = false;
                m_PuTongFixTab.OnClickHandler = OnClickPuTongFixTab;
            }
            m_XianFuFixTab = ObjectCommon.GetChildExUITab(m_rightObj1, "t1");
            if (m_XianFuFixTab != null)
            {
                m_XianFuFixTab.pressed = false;
                m_XianFuFixTab.OnClickHandler = OnClickXianFuFixTab;
            }
            m_RecoverTab = ObjectCommon.GetChildExUITab(m_rightObj1, "t2");
            if (m_RecoverTab != null)
            {
                m_RecoverTab.pressed = false;
                m_RecoverTab.OnClickHandler = OnClickRecoverTab;
            }

            // 右侧三个修理的内容对象
            m_FixPuTongObj = ObjectCommon.GetChild(m_rightObj1, "repair0", false);
            if (m_FixPuTongObj != null)
            {
                m_FixPuTongObj.SetActive(false);
            }
            m_FixXianFuObj = ObjectCommon.GetChild(m_rightObj1, "repair1", false);
            if (m_FixXianFuObj != null)
            {
                m_FixXianFuObj.SetActive(false);
            }
            m_RecoverObj = ObjectCommon.GetChild(m_rightObj1, "repair2", false);
            if (m_RecoverObj != null)
            {
                m_RecoverObj.SetActive(false);
            }

            // 右侧实现修理逻辑的按钮
            btn = ObjectCommon.GetChildUIButton(m_rightObj1, "Btn1");
            if (btn != null)
            {
                EventDelegate.Set(btn.onClick, OnClickFixItemBtn);
            }
            UIButton btnOneKey = ObjectCommon.GetChildUIButton(m_rightObj1, "Btn2");
            if (btnOneKey != null)
            {
                EventDelegate.Set(btnOneKey.onClick, OnClickOneKeyFixItemBtn);
            }
            
            // 实现一键修理内容对属性耐久控件
            m_FixPuTongNeedMoney = ObjectCommon.GetChildExUIRichLabel(m_rightObj1, "repair0/rl1");
            m_FixPuTongDurableOld = ObjectCommon.GetChildUILabel(m_rightObj1, "repair0/l3");
            m_FixPuTongDurableNew = ObjectCommon.GetChildUILabel(m_rightObj1, "repair0/l4");
            m_FixXianFuNeedMoney = ObjectCommon.GetChildExUIRichLabel(m_rightObj1, "repair1/rl1");
            m_FixXianFuDurableOld = ObjectCommon.GetChildUILabel(m_rightObj1, "repair1/l3");
            m_FixXianFuDurableNew = ObjectCommon.GetChildUILabel(m_rightObj1, "repair1/l4");
            m_FixItemScore = ObjectCommon.GetChildUILabel(m_rightObj1, "item/l1");
            m_FixItemPart = ObjectCommon.GetChildUILabel(m_rightObj1, "item/l2");
            m_FixItemDurable = ObjectCommon.GetChildUILabel(m_rightObj1, "item/l3");
            m_FixItemIcon = ObjectCommon.GetChild(m_rightObj1, "item/it", false);

            // 耐久恢复界面内容序列对象获取
            m_RecoverPropIconLeftImg = ObjectCommon.GetChild(m_RecoverObj, "Img3", false);
            m_RecoverPropIconRightImg = ObjectCommon.GetChild(m_RecoverObj, "Img4", false);
            GameObject recoverItem = ObjectCommon.GetChild(m_RecoverObj, "it1", false);
            // The component is reused if present and added otherwise, so the click handler is
            // attached either way. Both icons share OnEnduranceRecoverItemClicked, which tells
            // them apart by the item's sheet name.
            if (recoverItem != null)
            {
                m_RecoverIconLeft = recoverItem.GetComponent<UIGameItemEx2>();
                if (m_RecoverIconLeft == null)
                {
                    m_RecoverIconLeft = recoverItem.AddComponent<UIGameItemEx2>();
                }
                if (m_RecoverIconLeft != null)
                {
                    m_RecoverIconLeft.SetOnClicked(OnEnduranceRecoverItemClicked);
                }
            }
            recoverItem = ObjectCommon.GetChild(m_RecoverObj, "it2", false);
            if (recoverItem != null)
            {
                m_RecoverIconRight = recoverItem.GetComponent<UIGameItemEx2>();
                if (m_RecoverIconRight == null)
                {
                    m_RecoverIconRight = recoverItem.AddComponent<UIGameItemEx2>();
                }
                if (m_RecoverIconRight != null)
                {
                    m_RecoverIconRight.SetOnClicked(OnEnduranceRecoverItemClicked);
                }
            }
            m_RecoverPropIconLeftTips = ObjectCommon.GetChildUILabel(m_RecoverObj, "l1");
            m_RecoverPropIconRightTips = ObjectCommon.GetChildUILabel(m_RecoverObj, "l2");


            // 装备类型列表
            mEquipPopupDataList.Clear();
            mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllEquip"), TItemClass.UnKnown);
            mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GreenEquip"), TItemClass.Green);
            mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BlueEquip"), TItemClass.Blue);
            mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PurpleEquip"), TItemClass.Purple);
            mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("OrangeEquip"), TItemClass.Orange);
            mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedEquip"), TItemClass.Red);
            m_EquipPopupList = ObjectCommon.GetChildUIPopupList(mainWindow, "Popup List/Popup List");
            if (m_EquipPopupList != null)
            {
                InitPopupListData(m_EquipPopupList, mEquipPopupDataList);
                // A popup change re-filters the list through OnChangeEquipType.
                EventDelegate.Add(m_EquipPopupList.onChange, OnChangeEquipType);
            }
        }
    }

    // 初始化下拉列表显示
    private void InitPopupListData(UIPopupList popList, Dictionary<string, TItemClass> dict)
    {
        // Returns without touching the popup when any input is missing. Otherwise the popup's
        // items are replaced by the dictionary's keys, so any value the popup reports can be used
        // to index dict.
        if (popList == null || popList.items == null || dict == null || dict.Keys == null)
        {
            return;
        }
        popList.items.Clear();
        foreach (string key in dict.Keys)
        {
            popList.items.Add(key);
        }
    }

    // 装备类型列表发生变化
    void OnChangeEquipType()
    {
        // 所选的类型
        if (m_EquipPopupList == null)
        {
            return;
        }

        // Translates the popup text back to a quality. Reselecting the current quality returns
        // early, so the manager is not queried again and the list is not rebuilt.
        TItemClass select = mEquipPopupDataList[m_EquipPopupList.value];
        if (select == m_PopListSelect)
        {
            return;
        }
        m_PopListSelect = select;
        // Only the list is rebuilt here. Cost figures keep whatever CEquipFixManager already holds
        // for each slot, because PlushCostInfo is not called on this path.
        PlushEquipListByType(m_PopListSelect);
        PlushEquipList(m_EquipInvList);
    }

    // 根据质量获取对应的装备
    private void PlushEquipListByType(TItemClass type)
    {
        List<INVENTORY.TInvLocation> invList = null;
        PlayerInvManager.CItemFilterParam filter = null;
        // The manager fills invList through the ref parameter; the filter it returns is not used.
        // m_EquipInvList then takes the result as is, including null.
        CEquipOperateManager.GetInstance().PushEquipListByType(type, false, ref invList, ref filter);
        m_EquipInvList = invList;
    }

    // 选中耐久度最小的一个装备
    private void CheckAndSelectMinEnduranceEquip()
    {
        // otherwise PlusEquipList(m_EquipInvList);appear  argumentnullexception
        if (m_EquipInvList == null)
        {
            // Retries the query once with the current filter when no list has been built yet.
            PlushEquipListByType(m_PopListSelect);
        }

        // 没有装备
        if (m_EquipInvList == null)
        {
            return;
        }

        INVENTORY.TInvLocation loc = null;
        INVENTORY.TInvLocation locSel = null;
        // Starting at int.MaxValue lets the first damaged item become the candidate. For example,
        // with items at 80/100, 50/100 and 100/100 the loop settles on 50/100.
        int currentEnduranceMin = int.MaxValue;

        // 遍历back, front列表, 选出耐久最小的一个装备
        for (int i = 0, icount = m_EquipInvList.Count; i < icount; ++i)
        {
            loc = m_EquipInvList[i];
            if (loc == null)
            {
                continue;
            }
            GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(loc);
            if (gis == null)
            {
                continue;
            }
            int endurance = gis.GetItemEndurance();
            int maxEndurance = gis.GetItemEnduranceMax();
            // && binds tighter than ||. An item is picked when it is below its max and lower than
            // the best so far, or whenever its max is 0. Full items are skipped, and if all items
            // are full locSel stays null.
            if (maxEndurance != endurance && endurance < currentEnduranceMin || maxEndurance == 0)
            {
                currentEnduranceMin = endurance;
                locSel = loc;
            }
        }

        // With no damaged item, the row chosen by PlushEquipList stays selected.
        if (locSel == null || m_EquipList == null || m_EquipInvList == null)
        {
            return;
        }
        // Finds the candidate's row index by InvType and Slot, then scrolls the list to it and
        // selects it.
        for (int i = 0; i < m_EquipInvList.Count; i++)
        {
            if (m_EquipInvList[i] == null) 
            {
                continue;
            }
            if (m_EquipInvList[i].InvType == locSel.InvType && m_EquipInvList[i].Slot == locSel.Slot)
            {
                m_EquipList.MoveTo(i, true);
                m_EquipList.SetSelectByIndex(i);
                break;
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Resets the filter and the selection first, so PlushEquipList selects row 0. Costs are
        // then requested for every listed slot, handlers are subscribed, and finally the most worn
        // item is selected.
        this.m_PopListSelect = TItemClass.UnKnown;
        mCurSelectedEquip = null;
        PlushEquipListByType(m_PopListSelect);
        PlushEquipList(m_EquipInvList);
        PlushCostInfo();
        SetEventListen(true);
        CheckAndSelectMinEnduranceEquip();
    }

    public override void OnClose()
    {
        // Dropping the handlers stops event-driven refreshes while the panel is hidden; mEveListen
        // makes a second close harmless.
        SetEventListen(false);
    }

    /// <summary>
    /// Releases widget references and clears the two recovery icons. It also empties the popup
    /// dictionary, which Awake refills, and the static location list shared with every other holder
    /// of it. The stored tab is reset to PuTong, so a new panel starts on that tab.
    /// </summary>
    public override void OnRemove()
    {
        // 界面控件
        // 右侧内容
        m_rightObj0 = null;
        m_rightObj1 = null;
        // 右侧GameObject
        // 右侧修理标签
        m_PuTongFixTab = null;
        m_XianFuFixTab = null;
        m_RecoverTab = null;
        // 右侧相关内容对象 
        m_FixPuTongObj = null;
        m_FixPuTongObj = null;
        m_RecoverObj = null;
        // 普通修理面板控件
        m_FixPuTongNeedMoney = null;
        m_FixPuTongDurableOld = null;
        m_FixPuTongDurableNew = null;
        // 仙府修理面板控件
        m_FixXianFuNeedMoney = null;
        m_FixXianFuDurableOld = null;
        m_FixXianFuDurableNew = null;
        // 修装备内容层
        m_FixItemScore = null;
        m_FixItemPart = null;
        m_FixItemDurable = null;
        m_FixItemIcon = null;

        // 耐久恢复板控件
        m_RecoverPropIconLeftImg = null;
        m_RecoverPropIconRightImg = null;
        m_RecoverPropIconLeftTips = null;
        m_RecoverPropIconRightTips = null;
        // 清除
        if (m_RecoverIconLeft != null)
        {
            m_RecoverIconLeft.Clear();
            m_RecoverIconLeft = null;
        }
        if (m_RecoverIconRight != null)
        {
            m_RecoverIconRight.Clear();
            m_RecoverIconRight = null;
        }

        // 装备列表
        m_EquipList = null;

        // 装备类型选择
        m_EquipPopupList = null;
        if (mEquipPopupDataList != null)
        {
            mEquipPopupDataList.Clear();
        }

        // 列表
        if (m_EquipInvList != null)
        {
            m_EquipInvList.Clear();
        }

        mCurSelectedEquip = null;

        CEquipFixManager.GetInstance().m_EquipFixTabType = EquipFixTabType.EPuTongFixTab;


    }

    /// <summary>
    /// Leaves data untouched, so nothing is stored for a rollback to restore.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
    }

    // 设置监听事件
    private void SetEventListen(bool bListen)
    {
        // Returns when already in the requested state, which prevents double registration and
        // double removal.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            // 耐久度刷新
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEEnduranceRefresh, OnEnduranceRefresh);
            // 装备列表点击
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEEquipFixItemChanged, OnEquipItemClicked);
            // Item additions refresh the selected-item view, so the recovery item counts and their
            // grey state follow the bag.
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, UpdateEnduranceEnoughItem);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEEnduranceRefresh, OnEnduranceRefresh);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEEquipFixItemChanged, OnEquipItemClicked);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, UpdateEnduranceEnoughItem);
            mEveListen = false;
        }
    }

    // 装备列表
    public void PlushEquipList(List<INVENTORY.TInvLocation> list)
    {
        // Without a list view there is nothing to fill. The rows are created from the count alone,
        // and no locations are passed to them here.
        if (m_EquipList == null)
        {
            return;
        }
        m_EquipList.Clear();
        int count = list.Count;
        m_EquipList.AddItem<CEquipFixItem>(count);

        // 选中指定的装备
        if (mCurSelectedEquip == null)
        {
            // With no remembered selection, the first row is selected.
            m_EquipList.SetSelectByIndex(0);
        }
        else
        {
            // 旨在选中当前的装备
            bool bFind = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == null) 
                {
                    continue;
                }
                // Matches the remembered selection by InvType and Slot rather than by reference,
                // scrolls to that row and selects it.
                if (list[i].InvType == mCurSelectedEquip.InvType && list[i].Slot == mCurSelectedEquip.Slot)
                {
                    // 选中
                    bFind = true;
                    m_EquipList.MoveTo(i, true);
                    m_EquipList.SetSelectByIndex(i);
                    break;
                }
            }
            // If the remembered equipment is not in the new list, for example after a filter
            // change, the first row is selected instead.
            if (!bFind)
            {
                // 上次选中的装备存在也仅选择第一个
                m_EquipList.SetSelectByIndex(0);
            }
        }
    }

    // 耐久度花销
    public void PlushCostInfo()
    {
        // With equipment present, the repair side is shown and one cost entry is built per
        // non-null location, carrying its slot and inventory type as an int. For example, three
        // listed items send a request with three entries. With an empty or null list, only the
        // placeholder side is shown and no request is sent.
        if (m_EquipInvList != null && m_EquipInvList.Count > 0)
        {
            if (m_rightObj0 != null)
            {
                m_rightObj0.SetActive(false);
            }
            if (m_rightObj1 != null)
            {
                m_rightObj1.SetActive(true);
            }
            // 发送消息请求
            List<ZentaRix.PBMsgItemEnduranceCost> slotList = new List<ZentaRix.PBMsgItemEnduranceCost>();
            for (int i = 0, icount = m_EquipInvList.Count; i < icount; i++)
            {
                if (m_EquipInvList[i] != null) 
                {
                    ZentaRix.PBMsgItemEnduranceCost pbItemCost = new ZentaRix.PBMsgItemEnduranceCost();
                    pbItemCost.slot = m_EquipInvList[i].Slot;
                    pbItemCost.slot_type = (int)m_EquipInvList[i].InvType;
                    slotList.Add(pbItemCost);
                }
            }
            T3MsgHandle.MsgItem.SendItemEnduranceCostRequest(slotList);
        }
        else
        {
            if (m_rightObj0 != null)
            {
                m_rightObj0.SetActive(true);
            }
            if (m_rightObj1 != null)
            {
                m_rightObj1.SetActive(false);
            }
        }    
        
    }

    // 显示栏界面
    private void PlushInfo()
    {
        // Shows exactly one content object for each known tab type; an unknown value leaves
        // visibility as it was.
        switch (CEquipFixManager.GetInstance().m_EquipFixTabType)
        {
            case EquipFixTabType.EPuTongFixTab:
                NGUITools.SetActiveSelf(m_FixPuTongObj, true);
                NGUITools.SetActiveSelf(m_FixXianFuObj, false);
                NGUITools.SetActiveSelf(m_RecoverObj, false);
                break;
            case EquipFixTabType.EXianFuFixTab:
                NGUITools.SetActiveSelf(m_FixPuTongObj, false);
                NGUITools.SetActiveSelf(m_FixXianFuObj, true);
                NGUITools.SetActiveSelf(m_RecoverObj, false);
                break;
            case EquipFixTabType.ERecoverTab:
                NGUITools.SetActiveSelf(m_FixPuTongObj, false);
                NGUITools.SetActiveSelf(m_FixXianFuObj, false);
                NGUITools.SetActiveSelf(m_RecoverObj, true);
                break;
            default:
                break;
        }
    }

    // 显示当前装备
    void PlushCurEquip()
    {
        // With no selection, every label keeps its previous text.
        if (mCurSelectedEquip == null)
        {
            return;
        }

        // These defaults are what the labels show when the item or its cost data is missing: an
        // empty score and part, a cost of "0" and endurance 0/0.
        string scroe = string.Empty;
        string showpart = string.Empty;
        string costMoney = "0";
        int oldEndurance = 0;
        int maxEndurance = 0;
        int fixAfterEndurance = 0;

        GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(mCurSelectedEquip);
        if (gis != null)
        {
            T3Sheets.ItemSheet equipSheet = gis.GetSheet();
            scroe = gis.GetBattleScore() + string.Empty;
            if (equipSheet != null)
            {
                // The part label is the localized string keyed by the name of the sheet's
                // item-type enum value.
                showpart = T3StringManager.StringManagerParser.instance().GetStaticStringVal(equipSheet.m_ItemType.ToString());
                int slot = mCurSelectedEquip.Slot;
                // Cost data is looked up by slot only; the inventory type plays no part in the
                // lookup.
                ZentaRix.PBEnduranceCostInfo costInfo = CEquipFixManager.GetInstance().GetEnduranceCostInfoBySlot(slot);
                if (costInfo != null)
                {
                    oldEndurance = costInfo.cur_endurance;
                    maxEndurance = costInfo.max_endurance;
                    fixAfterEndurance = costInfo.after_endurance;

                    // On the PuTong tab, the after-repair value is the server's after_endurance,
                    // except for a full item with a nonzero max. For example, cur 100, max 100 and
                    // after 90 display 100/100.
                    if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab)
                    {
                        costMoney = costInfo.money + "";
                        fixAfterEndurance = costInfo.after_endurance;
                        if (oldEndurance == maxEndurance && maxEndurance != 0)
                        {
                            fixAfterEndurance = maxEndurance;
                        }
                        if (m_FixPuTongNeedMoney != null)
                        {
                            m_FixPuTongNeedMoney.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + costMoney;
                        }
                    }
                    else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EXianFuFixTab)
                    {
                        // On the XianFu tab, the cost reads xianfu over the player's guild
                        // contribution, with contribution 0 when no user entity exists. For
                        // example, 30 and 120 give "30/120", and the after-repair value is
                        // max_endurance.
                        string guildContribute = "0";
                        FenteDex.UserEntity userEntity = FenteDex.EntityManager.GetInstance().GetUserEntity();
                        if (userEntity != null)
                        {
                            guildContribute = userEntity.GetGuildContribution() + string.Empty;
                        }
                        costMoney = costInfo.xianfu + "/" + guildContribute;
                        fixAfterEndurance = costInfo.max_endurance;
                        if (m_FixXianFuNeedMoney != null)
                        {
                            m_FixXianFuNeedMoney.text = "[I=1,34,34]#ui_icon_1:banggong[/I]" + costMoney;
                        }
                    }
                }
            }
        }
        
        // The preview icon gets a click handler that does nothing, so tapping it does not start
        // any action.
        if (m_FixItemIcon != null)
        {
            UIGameItemEx2 iconItem = m_FixItemIcon.GetComponent<UIGameItemEx2>();
            if (iconItem == null)
            {
                iconItem = m_FixItemIcon.AddComponent<UIGameItemEx2>();
            }
            if (iconItem != null)
            {
                iconItem.SetOnClicked((UIGameItemEx2 currentSelect) =>
                {
                    // 忽略装备点击
                    return;
                });
                iconItem.SetInfo(mCurSelectedEquip);
            }
        }
        if (m_FixItemScore != null)
        {
            m_FixItemScore.text = scroe;
        }
        if (m_FixItemPart != null)
        {
            m_FixItemPart.text = showpart;
        }
        if (m_FixItemDurable != null)
        {
            m_FixItemDurable.text = string.Format("{0}/{1}", oldEndurance, maxEndurance);
        }

        switch (CEquipFixManager.GetInstance().m_EquipFixTabType)
        {
            case EquipFixTabType.EPuTongFixTab:
                if (m_FixPuTongDurableOld != null)
                {
                    m_FixPuTongDurableOld.text = string.Format("{0}/{1}", oldEndurance, maxEndurance);
                }
                if (m_FixPuTongDurableNew != null)
                {
                    // The New label repeats one value as both numbers; for example, an
                    // after-repair value of 90 shows "90/90".
                    m_FixPuTongDurableNew.text = string.Format("{0}/{1}", fixAfterEndurance, fixAfterEndurance);
                }
                break;
            case EquipFixTabType.EXianFuFixTab:
                if (m_FixXianFuNeedMoney != null)
                {
                    m_FixXianFuNeedMoney.text = "[I=1,34,34]#ui_icon_1:banggong[/I]" + costMoney;
                }
                if (m_FixXianFuDurableOld != null)
                {
                    m_FixXianFuDurableOld.text = string.Format("{0}/{1}", oldEndurance, maxEndurance);
                }
                if (m_FixXianFuDurableNew != null)
                {
                    m_FixXianFuDurableNew.text = string.Format("{0}/{1}", fixAfterEndurance, fixAfterEndurance);
                }
                break;
            case EquipFixTabType.ERecoverTab:
                {
                    // Counts each recovery item in the bag, greys its icon at zero and chooses a
                    // default item to use. The left item's ID is taken whenever its sheet exists;
                    // the right item's ID replaces it only when the bag has none of the left item
                    // and at least one of the right. For example, with left 0 and right 3 the
                    // right item is chosen; with both at 0 the left ID stays.
                    T3Sheets.ItemSheet liSheet = CEquipFixManager.GetInstance().SheetLeft;
                    T3Sheets.ItemSheet riSheet = CEquipFixManager.GetInstance().SheetRight;
                    bool bShowLeft = false;
                    bool bShowRight = false;
                    uint newSelectSheetID = (uint)0;
                    if (m_RecoverIconLeft != null && liSheet != null)
                    {
                        int num = PlayerInvManager.GetInstance().GetItemCount(liSheet, TItemAssemble.enBag);
                        m_RecoverIconLeft.SetSheet(liSheet, num, 1, true);
                        bShowLeft = num > 0;
                        // 置灰
                        m_RecoverIconLeft.SetGrey(!bShowLeft);
                        if (liSheet.sheetID != null)
                        {
                            newSelectSheetID = liSheet.sheetID.ID;
                        }
                    }
                    if (m_RecoverIconRight != null && riSheet != null)
                    {
                        int num = PlayerInvManager.GetInstance().GetItemCount(riSheet, TItemAssemble.enBag);
                        m_RecoverIconRight.SetSheet(riSheet, num, 1, true);
                        m_RecoverIconRight.SetGrey(num <= 0);
                        if (bShowLeft == false)
                        {
                            bShowRight = num > 0;
                            if (bShowRight && riSheet.sheetID != null)
                            {
                                newSelectSheetID = riSheet.sheetID.ID;
                            }
                        }
                    }
                    if (m_RecoverPropIconLeftTips != null && liSheet != null)
                    {
                        int enduranceAdd = liSheet.EnduranceRecover();
                        // Amounts below EnduranceRecoverMax are formatted into the first tip;
                        // amounts at or above it get the fixed second tip.
                        if (enduranceAdd < xyjClient.Setting.EnduranceRecoverMax)
                        {
                            m_RecoverPropIconLeftTips.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RecoverEnduranceTips1"), enduranceAdd);
                        }
                        else
                        {
                            m_RecoverPropIconLeftTips.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RecoverEnduranceTips2");
                        }
                    }
                    if (m_RecoverPropIconRightTips != null && riSheet != null)
                    {
                        int enduranceAdd = riSheet.EnduranceRecover();
                        if (enduranceAdd < xyjClient.Setting.EnduranceRecoverMax)
                        {
                            m_RecoverPropIconRightTips.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RecoverEnduranceTips1"), enduranceAdd);
                        }
                        else
                        {
                            m_RecoverPropIconRightTips.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("RecoverEnduranceTips2");
                        }
                    }
                    // When neither item is in the bag, the left marker is still shown, which
                    // matches the left ID kept above.
                    if (bShowLeft == false && bShowRight == false)
                    {
                        bShowLeft = true;
                    }
                    // Every refresh on this tab stores the computed choice, replacing any choice
                    // made earlier in OnEnduranceRecoverItemClicked; OnClickFixItemBtn reads it
                    // back.
                    CEquipFixManager.GetInstance().SetEnduranceRecoverItemSheetID(newSelectSheetID);
                    ChangeRecoverPropIconImgState(bShowLeft, bShowRight);
                }
                break;
            default:
                break;
        }
    }

    // 获取装备
    List<INVENTORY.TInvLocation> GetNeedFixItemList()
    {
        List<INVENTORY.TInvLocation> invList = null;
        PlayerInvManager.CItemFilterParam filter = null;
        // Queries the unfiltered list, whatever quality the popup shows, and keeps only entries in
        // the enEquipment inventory that need repair. Because IsCurSelectedEquipNeedFix returns
        // false while nothing is selected, the result is empty in that case.
        CEquipOperateManager.GetInstance().PushEquipListByType(TItemClass.UnKnown, false, ref invList, ref filter);
        if (invList == null)
        {
            return null;
        }

        List<INVENTORY.TInvLocation> needList = new List<INVENTORY.TInvLocation>();
        for (int i = 0; i < invList.Count; i++)
        {
            if (invList[i] == null || invList[i].InvType != INVENTORY.TInventory.enEquipment)
            {
                continue;
            }
            bool bNeed = IsCurSelectedEquipNeedFix(invList[i].Slot);
            if (bNeed)
            {
                needList.Add(invList[i]);
            }
        }
        return needList;
    }

    // 关闭
    void OnClickCloseBtn()
    {
        // Closes the panel by its window name with rollback.
        GameUIManager.instance.CloseWindowToRollback("equip_repair_panel");
    }

    // 当前选中装备是否需要修理
    bool IsCurSelectedEquipNeedFix(int slot)
    {
        // A selection is required even though the slot under test comes from the argument.
        if (mCurSelectedEquip == null)
        {
            return false;
        }

        // Decides by the cached server data for the slot. No data means false, a max of 0 means
        // true, and current equal to max means false. Anything else, such as 60/100, is
        // repairable.
        ZentaRix.PBEnduranceCostInfo costInfo = CEquipFixManager.GetInstance().GetEnduranceCostInfoBySlot(slot);
        if (costInfo == null)
        {
            return false;
        }
        // 耐久为0，能修理,一般不存在
        if (costInfo.max_endurance == 0)
        {
            return true;
        }
        // 当前耐久等于最大耐久不能修理
        if (costInfo.cur_endurance == costInfo.max_endurance)
        {
            return false;
        }
        return true;
    }

    // 判断当前装备遇见恢复
    bool IsCurSelectedEquipNeedRecover()
    {
        // Recovery is needed when the server's max endurance differs from the sheet's base
        // endurance. The base falls back to 100 when the item or sheet is missing; for example, a
        // sheet base of 100 with a server max of 80 returns true.
        if (mCurSelectedEquip != null)
        {
            // 基础最大耐久100
            int nMaxSheetEnduranceBase = 100;
            GameItemSlot gis = PlayerInvManager.GetInstance().GetItem(mCurSelectedEquip);
            if (gis != null)
            {
                T3Sheets.ItemSheet equipSheet = gis.GetSheet();
                if (equipSheet != null)
                {
                    nMaxSheetEnduranceBase = equipSheet.Endurance();
                }
            }

            int slot = mCurSelectedEquip.Slot;
            ZentaRix.PBEnduranceCostInfo costInfo = CEquipFixManager.GetInstance().GetEnduranceCostInfoBySlot(slot);
            if (costInfo != null)
            {
                return nMaxSheetEnduranceBase != costInfo.max_endurance;
            }
        }
        return false;
    }
    // 一键修理
    void OnClickOneKeyFixItemBtn()
    {
        // GetCostMoney shows its own message and returns an empty string on the recover tab or
        // when nothing needs repair, which stops the flow here.
        string money = GetCostMoney();
        if (String.IsNullOrEmpty(money))
        {
            return;
        }

        if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab)
        {
            // Both repair tabs format the same confirmation text with the total; confirming calls
            // AffirmOneKeyFix.
            string strTips = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("one_key_repaire_normal"), money);
            AffrimManager.GetInstance().ShowAffrimWindow(strTips,
                AffirmOneKeyFix,
                null, TConsumeFunction.None);
        }
        else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EXianFuFixTab)
        {
            string strTips = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("one_key_repaire_normal"), money);
            AffrimManager.GetInstance().ShowAffrimWindow(strTips,
                AffirmOneKeyFix,
                null, TConsumeFunction.None);
        }
    }

    // 修改一键修理
    void AffirmOneKeyFix()
    {
        // Reads the tab again at confirmation time and sends the all-item request for that tab; on
        // any other tab nothing is sent.
        if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab)
        {
            T3MsgHandle.MsgItem.SendAllItemEnduranceNormalRequest();
        }
        else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EXianFuFixTab)
        {
            T3MsgHandle.MsgItem.SendAllItemEnduranceXianfuRequest();
        }
    }

    // 获取一键修理金额
    string GetCostMoney()
    {
        // 一键修理耐久恢复没有
        if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.ERecoverTab)
        {
            // Repairing all items is not offered on the recover tab.
            MessageCodeMgr.GetInstance().ShowMessage("ENDURANCE_NOT_ONEKYE");
            return string.Empty;
        }

        List<INVENTORY.TInvLocation> itemList = GetNeedFixItemList();
        // 物品装备为空
        if (itemList == null || itemList.Count == 0)
        {
            MessageCodeMgr.GetInstance().ShowMessage("Equip_Not_Need_Fix");
            return string.Empty;
        }
        // Sums the per-item cost for the current tab: xianfu on XianFu and money on PuTong. Items
        // without cost data add nothing. For example, money costs of 40 and 25 give 65.
        int total = 0;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i] == null) 
            {
                continue;
            }
            ZentaRix.PBEnduranceCostInfo costInfo = CEquipFixManager.GetInstance().GetEnduranceCostInfoBySlot(itemList[i].Slot);
            if (costInfo == null)
            {
                continue;
            }
            if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EXianFuFixTab)
            {
                total += costInfo.xianfu;
            }
            else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab)
            {
                total += costInfo.money;
            }
        }

        string head = string.Empty;
        if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EXianFuFixTab)
        {
            head = "[I=1,34,34]#ui_icon_1:banggong[/I]";
        }
        else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab)
        {
            head = "[I=1,34,34]#ui_icon_1:tongqian[/I]";
        }
        // The result is the tab's icon prefix followed by the total, and it is never empty on this
        // path, so callers use emptiness as the stop signal.
        return head + total;
    }


    // 修理装备执行
    void OnClickFixItemBtn()
    {
        // On the recover tab, the selected item is checked for need and then a reset request is
        // sent with the slot, the slot type, the chosen recovery item's sheet ID and a count of 1.
        // A stored ID of 0 means no recovery item has been chosen, so a message is shown instead.
        if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.ERecoverTab)
        {
            if (IsCurSelectedEquipNeedRecover() == false)
            {
                MessageCodeMgr.GetInstance().ShowMessage("Equip_Not_Need_Recover");
                return;
            }
            // 发送恢复耐久请求
            if (mCurSelectedEquip != null)
            {
                int slot = mCurSelectedEquip.Slot;
                int slotType = (int)mCurSelectedEquip.InvType;
                int sheetID = (int)CEquipFixManager.GetInstance().GetEnduranceRecoverItemSheetID();
                if (sheetID != 0)
                {
                    T3MsgHandle.MsgItem.SendItemEnduranceResetRequest(slot, slotType, sheetID, 1);
                }
                else
                {
                    // 没有可用的恢复道具
                    MessageCodeMgr.GetInstance().ShowMessage("Equip_Recover_Item_Not_Have");
                }
            }
        }
        else
        {
            // On the repair tabs, a confirmation shows the after-repair endurance as value/value:
            // after_endurance on PuTong, max_endurance on XianFu. No dialog opens when the slot
            // has no cost data.
            if (mCurSelectedEquip != null)
            {
                if (IsCurSelectedEquipNeedFix(mCurSelectedEquip.Slot) == false)
                {
                    MessageCodeMgr.GetInstance().ShowMessage("Equip_Not_Need_Fix");
                    return;
                }
                ZentaRix.PBEnduranceCostInfo costInfo = CEquipFixManager.GetInstance().GetEnduranceCostInfoBySlot(mCurSelectedEquip.Slot);
                if (costInfo != null)
                {
                    int repairAfter = CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab ? costInfo.after_endurance : costInfo.max_endurance;
                    string tips = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixAffrimInfo"),
                        repairAfter + "/" + repairAfter);
                    AffrimManager.GetInstance().ShowAffrimWindow(tips,
                        OnFixItemAffrimed,
                        null, TConsumeFunction.None);
                }
            }
        }
    }

    // 物品修理确认之后
    void OnFixItemAffrimed()
    {
        // Checks the selection and the tab again when the dialog is confirmed, then sends the
        // single-item request for the current repair tab.
        if (mCurSelectedEquip == null)
        {
            return;
        }
        int slot = mCurSelectedEquip.Slot;
        int slotType = (int)mCurSelectedEquip.InvType;

        if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab)
        {
            T3MsgHandle.MsgItem.SendItemEnduranceNormalRequest(slot, slotType);
        }
        else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EXianFuFixTab)
        {
            T3MsgHandle.MsgItem.SendItemEnduranceXianfuRequest(slot, slotType);
        }
    }

    // 点击普通修理
    void OnClickPuTongFixTab(ExUIWidget sender)
    {
        // The tab type must be stored before the refreshes, because PlushInfo and PlushCurEquip
        // both read it to choose what to show.
        CEquipFixManager.GetInstance().m_EquipFixTabType = EquipFixTabType.EPuTongFixTab;
        PlushInfo();
        PlushCurEquip();
    }
    // 点击仙府修理
    void OnClickXianFuFixTab(ExUIWidget sender)
    {
        CEquipFixManager.GetInstance().m_EquipFixTabType = EquipFixTabType.EXianFuFixTab;
        PlushInfo();
        PlushCurEquip();
    }
    // 点击耐久恢复
    void OnClickRecoverTab(ExUIWidget sender)
    {
        CEquipFixManager.GetInstance().m_EquipFixTabType = EquipFixTabType.ERecoverTab;
        PlushInfo();
        PlushCurEquip();
    }

    // 改变恢复道具显示 
    void ChangeRecoverPropIconImgState(bool left, bool right)
    {
        // Shows or hides each marker independently; passing true for both would show both.
        if (m_RecoverPropIconLeftImg != null)
        {
            m_RecoverPropIconLeftImg.SetActive(left);
        }
        if (m_RecoverPropIconRightImg != null)
        {
            m_RecoverPropIconRightImg.SetActive(right);
        }
    }

    // 恢复道具点击
    void OnEnduranceRecoverItemClicked(UIGameItemEx2 currentSelect)
    {
        // Shows the item tooltip for any sheet. Only sheets whose name equals one of the two
        // configured recovery item names change the choice: the first name marks the left icon and
        // the second the right, and the manager stores the new ID.
        if (currentSelect == null)
        {
            return;
        }
        T3Sheets.ItemSheet sheet = currentSelect.GetSheet();
        if (sheet != null && sheet.sheetID != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
            uint newID = sheet.sheetID.ID;
            string itemName = sheet.sheetID.Name;
            bool newisFirst = (itemName == xyjClient.Setting.EquipFixItemName);
            bool newisSecond = (itemName == xyjClient.Setting.EquipFixBigItemName);
            if (newisFirst || newisSecond)
            {
                ChangeRecoverPropIconImgState(newisFirst, newisSecond);
                CEquipFixManager.GetInstance().SetEnduranceRecoverItemSheetID(newID);
            }
        }
    }

    /// <summary>
    /// Only sets the pressed flag; the tab type in CEquipFixManager is not changed here.
    /// </summary>
    void ChangeTabClick(ExUITab tab)
    {
        if (tab != null)
        {
            tab.pressed = true;
        }
    }

    // 耐久刷新
    void OnEnduranceRefresh(ClientEvent eve)
    {
        // Presses again the tab that matches the stored type, then refreshes the tip label of the
        // rows whose m_Loc is the same object as mCurSelectedEquip.
        if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EPuTongFixTab)
        {
            ChangeTabClick(m_PuTongFixTab);
        }
        else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.EXianFuFixTab)
        {
            ChangeTabClick(m_XianFuFixTab);
        }
        else if (CEquipFixManager.GetInstance().m_EquipFixTabType == EquipFixTabType.ERecoverTab)
        {
            ChangeTabClick(m_RecoverTab);
        }

        if (m_EquipList == null)
        {
            return;
        }
        CEquipFixItem item = null;
        // Walks every row index known to the list view and skips rows that have no instance.
        for (int i = 0; i < m_EquipList.dataCount; ++i)
        {
            item = m_EquipList.GetInstance<CEquipFixItem>(i);
            if (item == null)
            {
                continue;
            }
            if (item.m_Loc == mCurSelectedEquip)
            {
                item.RefreshTipLabelStatus();
            }
        }
    }

    // 装备栏点击
    void OnEquipItemClicked(ClientEvent eve)
    {
        // The event must carry at least one parameter, the first being the clicked location;
        // otherwise the selection stays as it was.
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        INVENTORY.TInvLocation loc = null;
        eve.GetParameter<INVENTORY.TInvLocation>(ref loc, 0);
        if (loc == null)
        {
            return;
        }
        mCurSelectedEquip = loc;
        // 当不是恢复窗体的时候，装备耐久数值小于指定的数字，直接跳转到恢复窗体
        if (CEquipFixManager.GetInstance().m_EquipFixTabType != EquipFixTabType.ERecoverTab)
        {
            // Outside the recover tab, an item whose max endurance is at or below
            // EquipFixRecoverEndurance presses the recover tab and returns without refreshing.
            // Missing cost data counts as 0, so for example a setting of 50 redirects items with
            // max 40 and items without data alike.
            int maxEndurance = 0;
            ZentaRix.PBEnduranceCostInfo costInfo = CEquipFixManager.GetInstance().GetEnduranceCostInfoBySlot(mCurSelectedEquip.Slot);
            if (costInfo != null)
            {
                maxEndurance = costInfo.max_endurance;
            }
            if (maxEndurance <= xyjClient.Setting.EquipFixRecoverEndurance)
            {
                ChangeTabClick(m_RecoverTab);
                return;
            }
        }
        // Refreshes the preview, the labels and the recovery choice for the new selection.
        PlushCurEquip();
    }

    // 耐久度足够的道具发生变化
    void UpdateEnduranceEnoughItem(ClientEvent eve)
    {
        // The event's contents are ignored; any item addition triggers a full refresh of the
        // selected-item view.
        PlushCurEquip();
    }
}
