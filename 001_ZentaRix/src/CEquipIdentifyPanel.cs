/*
 * Runs the equipment evaluation panel. It lists bag equipment filtered by a quality popup, shows
 * the selected item's current evaluated properties beside the pending rolled ones, and sends
 * evaluate or save requests to the server. OnReflectionInit wires the widgets, popup entries and
 * money tip button. OnShow picks the item location and filter, and SetEventListen then subscribes
 * six client events until OnClose removes them. Picking an item leads to an info request; the
 * reply, an evaluation result or a property update replaces m_PBEvaluateInfo and calls
 * PushCurrEquipInfo, which redraws everything from that one object.
 */
using UnityEngine;
using System.Collections.Generic;
using INVENTORY;
using FenteDex;
using ZentaRix;
using Common;
using T3Sheets;
using T3MsgHandle;

/// <summary>
/// 装备鉴定面板类
/// </summary>
class CEquipIdentifyPanel : GameUIPanelBase
{
    #region 组件
    /// <summary>
    /// Each entry's text is a localized label that maps back to a quality through
    /// mEquipPopupDataList, so the popup's current value doubles as the lookup key in
    /// OnChangeEquipType.
    /// </summary>
    public UIPopupList m_EquipPopupList = null;//品质选择弹出列表
    public UIListView m_EquipList = null;
    public GameObject m_TipWindow = null;
    public GameObject m_Window = null;

    //当前物品信息
    public GameObject m_CurrItem = null;
    /// <summary>
    /// Taken in OnReflectionInit from the UIGameItemEx2 on m_CurrItem. That component is added
    /// first when missing, so this is set whenever m_CurrItem is assigned.
    /// </summary>
    UIGameItemEx2 m_CurrUIItem = null;
    /// <summary>
    /// Lives on the child named playEffect under m_CurrItem. It plays after a successful evaluation
    /// and again when the replace tween finishes.
    /// </summary>
    UIDynamicEffect m_ItemIdentifyEffect = null;
    public UILabel m_CurrItemScore = null;
    public UILabel m_CurrItemEffectTitle = null;
    public ExUIRichLabel m_CurrItemEffect = null;

    //当前属性
    public GameObject m_P1 = null;
    public UILabel m_CurScore = null;
    public ExUIRichLabel[] m_CurPropertys = null;
    public UISprite[] m_CurrStars = null;

    //预计属性
    public GameObject m_P2 = null;
    public UILabel m_NextScore = null;
    public ExUIRichLabel[] m_NextPropertys = null;
    public UISprite[] m_NextStars = null;
    public GameObject m_IdentifyReplaceEffectGo = null;
    /// <summary>
    /// Both this and the tween below come from m_IdentifyReplaceEffectGo. OnEquipProUpdateEvent
    /// plays them, and the tween's finish hands over to the item effect.
    /// </summary>
    UIDynamicEffect m_IdentifyReplaceEffect = null;
    TweenPosition m_IdentifyReplaceEffTweenPos = null;

    //消耗物品
    public GameObject m_ExpendItem = null;
    UIGameItemEx2 m_ExpendUIItem = null;
    /// <summary>
    /// True when the bag holds at least as many cost items as one evaluation needs.
    /// OnClickAppraisalBtn refuses to send a request while it is false.
    /// </summary>
    bool m_ExpendItemIsFull = false;
    public UILabel m_ExpendItemValue = null;

    //鉴定费
    public UILabel m_MoneyValue = null;
    public UIButton m_MoneyTipBtn = null;
    //最佳属性按钮
    public UIButton m_BestBtn = null;
    #endregion

    //选中的弹出列表项
    private TItemClass m_PopListSelect = TItemClass.UnKnown;
    //弹出列表数据列表
    private Dictionary<string, TItemClass> mEquipPopupDataList = new Dictionary<string, TItemClass>();

    /// <summary>
    /// Latest evaluation info from the server and the single source for score, price, cost item,
    /// stars and property lines. It is replaced by an info reply, a successful evaluation reply or
    /// a property update event.
    /// </summary>
    private PBMsgEvaInfo m_PBEvaluateInfo = null;

    //打开背包时选中的物品
    INVENTORY.TInvLocation m_CurrLoc = null;
    //鉴定界面保存的数据
    private EquipIdentifyData m_EquipIdentifyData;

    /// <summary>
    /// Static, so it is shared by every panel instance. PushEquipListByType overwrites it with the
    /// filtered locations each time the quality filter changes.
    /// </summary>
    public static List<TInvLocation> mCurrentInvList = new List<TInvLocation>();

    #region IUIBase
    /// <summary>
    /// 反射加载执行的方法
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (m_CurrItem != null)
        {
            // Adds the item component when the prefab lacks it, so the GetComponent call below
            // never returns null here.
            if (m_CurrItem.GetComponent<UIGameItemEx2>() == null)
            {
                m_CurrItem.AddComponent<UIGameItemEx2>();
            }
            m_CurrUIItem = m_CurrItem.GetComponent<UIGameItemEx2>();
            m_ItemIdentifyEffect = ObjectCommon.AddChildComponent<UIDynamicEffect>(m_CurrItem, "playEffect");
        }

        //消耗物品
        if (m_ExpendItem != null)
        {
            if (m_ExpendItem.GetComponent<UIGameItemEx2>() == null)
            {
                m_ExpendItem.AddComponent<UIGameItemEx2>();
            }
            // Filled the same way as the current item widget; FlushExpendItem skips all drawing
            // while this stays null.
            m_ExpendUIItem = m_ExpendItem.GetComponent<UIGameItemEx2>();
        }

        //替换动效
        if (m_IdentifyReplaceEffectGo != null)
        {
            // Either lookup can return null. Every later use of the effect or tween checks for
            // null before touching it.
            m_IdentifyReplaceEffect = m_IdentifyReplaceEffectGo.GetComponent<UIDynamicEffect>();
            m_IdentifyReplaceEffTweenPos = m_IdentifyReplaceEffectGo.GetComponent<TweenPosition>();
        }

        //装备品质弹出列表初始化
        mEquipPopupDataList.Clear();
        // Dictionary.Add throws on a duplicate key, so the six localized labels must all differ or
        // initialisation stops here.
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllEquip"), TItemClass.UnKnown);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GreenEquip"), TItemClass.Green);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BlueEquip"), TItemClass.Blue);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PurpleEquip"), TItemClass.Purple);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("OrangeEquip"), TItemClass.Orange);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedEquip"), TItemClass.Red);

        if (m_EquipPopupList != null)
        {
            InitPopupListData(m_EquipPopupList, mEquipPopupDataList);
            // In this class the equipment list is rebuilt only through this handler, so anything
            // that changes the popup value also refreshes the list.
            EventDelegate.Add(m_EquipPopupList.onChange, OnChangeEquipType);
        }

        if (m_MoneyTipBtn != null)
        {
            EventDelegate.Set(m_MoneyTipBtn.onClick, OnClickMoneyTipBtn, 8);
        }
    }

    /// <summary>
    /// Replaces the popup's entries with the dictionary's keys. The quality values stay in the
    /// dictionary for OnChangeEquipType to look up.
    /// </summary>
    private void InitPopupListData(UIPopupList popList, Dictionary<string, TItemClass> dict)
    {
        popList.items.Clear();
        foreach (string key in dict.Keys)
        {
            popList.items.Add(key);
        }
    }

    /// <summary>
    /// 显示时执行的方法
    /// </summary>
    /// <param name="showParam">关闭面板时保存的数据</param>
    public override void OnShow(object showParam = null)
    {
        // Starts from the location held by the shared CEquipOperateManager. Saved rollback data,
        // when present, then overrides both the location and the filter.
        m_CurrLoc = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_CurrLoc;

        if (showParam != null)
        {
            // The as cast gives null for any other object type, which then behaves the same as
            // passing nothing.
            m_EquipIdentifyData = showParam as EquipIdentifyData;
        }
        else
        {
            m_EquipIdentifyData = null;
        }
        if (m_EquipIdentifyData != null)
        {
            m_CurrLoc = m_EquipIdentifyData.m_CurrLoc;
            m_PopListSelect = m_EquipIdentifyData.m_PopListSelect;
        }

        // With no item, or with the all-quality filter remembered, the popup shows all equipment.
        // Otherwise it shows the item's own quality, not the stored filter. If that item's sheet
        // is missing, the popup keeps its previous value.
        if (m_CurrLoc == null)
        {
            m_EquipPopupList.value = T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllEquip");
        }
        else if (m_PopListSelect == TItemClass.UnKnown)
        {
            m_EquipPopupList.value = T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllEquip");
        }
        else
        {
            ItemSheet tmpRecord = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(m_CurrLoc);
            if (tmpRecord != null)
            {
                // The returned text must equal one of the mEquipPopupDataList keys, because
                // OnChangeEquipType looks it up with the indexer, which throws on an unknown key.
                m_EquipPopupList.value = ClientCommon.GetPopupListValue(tmpRecord.ItemClass);
            }
        }

        // Subscribing comes after the location and filter are set, so event handlers fired from
        // here on see the chosen item.
        SetEventListen(true);
    }
    


    /// <summary>
    /// 关闭面板时执行的方法
    /// </summary>
    public override void OnClose()
    {
        // Events are removed on close, so replies arriving while the panel is hidden do not redraw
        // it.
        SetEventListen(false);
    }

    /// <summary>
    /// Drops every widget reference. The two item widgets are cleared first, and each array is
    /// emptied before its field is released.
    /// </summary>
    public override void OnRemove()
    {
        m_IdentifyReplaceEffectGo = null;
        m_IdentifyReplaceEffect = null;
        m_ItemIdentifyEffect = null;
        m_EquipPopupList = null;
        m_EquipList = null;
        m_TipWindow = null;
        m_Window = null;

        m_CurrItem = null;
        if (m_CurrUIItem != null)
        {
            m_CurrUIItem.Clear();
        }
        m_CurrUIItem = null;
        m_CurrItemScore = null;
        m_CurrItemEffectTitle = null;
        m_CurrItemEffect = null;

        m_P1 = null;
        if (m_CurPropertys != null)
        {
            System.Array.Clear(m_CurPropertys, 0, m_CurPropertys.Length);
            m_CurPropertys = null;
        }
        if (m_CurrStars != null)
        {
            System.Array.Clear(m_CurrStars, 0, m_CurrStars.Length);
            m_CurrStars = null;
        }
        m_CurScore = null;

        m_P2 = null;
        if (m_NextPropertys != null)
        {
            System.Array.Clear(m_NextPropertys, 0, m_NextPropertys.Length);
            m_NextPropertys = null;
        }
        if (m_NextStars != null)
        {
            System.Array.Clear(m_NextStars, 0, m_NextStars.Length);
            m_NextStars = null;
        }
        m_NextScore = null;

        m_ExpendItem = null;
        if (m_ExpendUIItem != null)
        {
            m_ExpendUIItem.Clear();
        }
        m_ExpendUIItem = null;
        m_ExpendItemValue = null;
        m_MoneyValue = null;
        m_MoneyTipBtn = null;
        m_BestBtn = null;

        m_IdentifyReplaceEffTweenPos = null;
    }

    /// <summary>
    /// 获取关闭面板时保存的数据
    /// </summary>
    /// <param name="data"></param>
    public override void GetRollbackdata(ref object data)
    {
        // The same data object is reused and overwritten, so a later OnShow given it back reads
        // whatever values were saved last.
        if (m_EquipIdentifyData == null)
        {
            m_EquipIdentifyData = new EquipIdentifyData();
        }
        // OnShow uses the saved filter only to choose between the all-equipment entry and the
        // item's own quality.
        m_EquipIdentifyData.m_CurrLoc = m_CurrLoc;
        m_EquipIdentifyData.m_PopListSelect = m_PopListSelect;
        data = m_EquipIdentifyData;
    }
    #endregion

    #region 私有方法
    /// <summary>
    /// Tracks whether the six handlers are currently registered, so SetEventListen can be called
    /// repeatedly.
    /// </summary>
    bool mEveListen = false;
    private void SetEventListen(bool bListen)
    {
        // A repeated call with the same state returns at once. A second OnShow therefore cannot
        // register the handlers twice, and a close without a show cannot remove handlers that were
        // never added.
        if (bListen == mEveListen) 
        {
            return;
        }

        if (bListen)
        {
            // Item add and remove events both go to UpdateEquipList, which only recounts the cost
            // item.
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd,
                UpdateEquipList);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove,
                UpdateEquipList);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enEvent_EquipPropertyUpdate,
                OnEquipProUpdateEvent);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipEvaResult,
                OnEvaResponse);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipEvaInfo,
                OnEvaInfoResponse);
            // The item-changed event raised when a list row is picked is what starts the info
            // request in OnItemClick.
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipIdentifyItemChanged,
                OnItemClick);

            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd,
                UpdateEquipList);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemRemove,
                UpdateEquipList);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enEvent_EquipPropertyUpdate,
                OnEquipProUpdateEvent);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipEvaResult,
                OnEvaResponse);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipEvaInfo,
                OnEvaInfoResponse);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipIdentifyItemChanged,
                OnItemClick);
            mEveListen = false;
        }
    }
    #endregion

    #region 界面刷新
    /// <summary>
    /// Gets the locations of the chosen quality from CEquipOperateManager and ignores the filter it
    /// also returns. It stores them in mCurrentInvList before the list view is filled, then
    /// rebuilds the view.
    /// </summary>
    private void PushEquipListByType(TItemClass type)
    {
        List<TInvLocation> list = null;
        PlayerInvManager.CItemFilterParam filter = null;
        FenteDex.Singleton<CEquipOperateManager>.GetInstance().PushEquipListByType(type, true, ref list, ref filter);
        mCurrentInvList = list;
        PushEquipList(list);
    }

    /// <summary>
    /// 刷装备列表
    /// </summary>
    /// <param name="list"></param>
    private void PushEquipList(List<TInvLocation> list)
    {
        if (m_EquipList == null)
        {
            return;
        }
        // The view is emptied first, so an empty result leaves no stale rows behind the tip
        // window.
        m_EquipList.Clear();
        // With nothing to show, the tip window replaces the main window, and nothing is selected,
        // so no info request follows.
        if (list == null ||  list.Count <= 0)
        {
            if (m_TipWindow != null)
            {
                m_TipWindow.SetActive(true);
            }
            if (m_Window != null)
            {
                m_Window.SetActive(false);
            }
            return;
        }
        if (m_TipWindow != null)
        {
            m_TipWindow.SetActive(false);
        }
        if (m_Window != null)
        {
            m_Window.SetActive(true);
        }

        int count = list.Count;
        // One row is created per location, including any null entries in the list.
        m_EquipList.AddItem<CEquipIdentifyItem>(count, false);
        if (m_CurrLoc == null)
        {
            m_EquipList.SetSelectByIndex(0);
        }
        else
        {
            bool isSelect = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == null)
                {
                    continue;
                }
                // Compares InvType and Slot rather than references, so a location restored from
                // rollback data still matches an equal entry in a freshly built list.
                if (list[i].InvType == m_CurrLoc.InvType
                  && list[i].Slot == m_CurrLoc.Slot)
                {
                    isSelect = true;
                    // The view scrolls to the match before selecting it, so the chosen row is
                    // visible.
                    m_EquipList.MoveTo(i, true);
                    m_EquipList.SetSelectByIndex(i);
                    break;
                }
               
            }
            // When the remembered item is not under the current filter, the first row is selected
            // instead.
            if (!isSelect)
            {
                m_EquipList.SetSelectByIndex(0);
            }
        }
    }

    /// <summary>
    /// 刷当前装备信息
    /// </summary>
    private void PushCurrEquipInfo(TInvLocation tInv)
    {
        // Draws nothing until evaluation info has arrived, or when the location no longer holds an
        // item or the item has no sheet.
        if (m_PBEvaluateInfo == null)
        {
            return;
        }

        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tInv);
        if (slot == null)
        {
            return;
        }

        ItemSheet sheet = slot.GetSheet();
        if (sheet == null)
        {
            return;
        }

        //装备图标和底板
        FlushItem(tInv);
        FlushScore(tInv);
        FlushPrice(m_PBEvaluateInfo.cost_my);
        FlushExpendItem(m_PBEvaluateInfo.item_sheet, m_PBEvaluateInfo.item_count);

        PlushCurrPro(m_PBEvaluateInfo, sheet.ItemClass);

        // No pending properties means there is nothing to compare. The change title, the change
        // label and the pending block are hidden, and the label is reset to a white +0 for the
        // next time it is shown.
        if (m_PBEvaluateInfo.sta_pro_ech == null || m_PBEvaluateInfo.sta_pro_ech.properties == null || m_PBEvaluateInfo.sta_pro_ech.properties.Count <= 0)
        {
            if (m_CurrItemEffectTitle != null)
            {
                m_CurrItemEffectTitle.gameObject.SetActive(false);
            }

            if (m_CurrItemEffect != null)
            {
                m_CurrItemEffect.gameObject.SetActive(false);
            }

            if (m_P2 != null)
            {
                m_P2.SetActive(false);
            }
            if (m_CurrItemEffect != null)
            {
                m_CurrItemEffect.text = string.Format("+{0}", 0);
                m_CurrItemEffect.color = Color.white;
            }
        }
        else
        {

            //评分变化
            if (m_CurrItemEffectTitle != null)
            {
                m_CurrItemEffectTitle.gameObject.SetActive(true);
            }
            if (m_CurrItemEffect != null)
            {
                m_CurrItemEffect.gameObject.SetActive(true);
                // The change shown is pending minus current score. For example, current 120 and
                // pending 150 give a green "+30↑"; current 150 and pending 120 give a red "-30↓";
                // equal scores give a white "+0".
                if (m_PBEvaluateInfo.score_ech > m_PBEvaluateInfo.score_cur)
                {
                    m_CurrItemEffect.text = string.Format("+{0}↑", m_PBEvaluateInfo.score_ech - m_PBEvaluateInfo.score_cur);
                    m_CurrItemEffect.color = PkgSetting.UpGreen;
                }
                else if (m_PBEvaluateInfo.score_ech == m_PBEvaluateInfo.score_cur)
                {
                    m_CurrItemEffect.text = string.Format("+{0}", 0);
                    m_CurrItemEffect.color = Color.white;
                }
                else
                {
                    m_CurrItemEffect.text = string.Format("-{0}↓", m_PBEvaluateInfo.score_cur - m_PBEvaluateInfo.score_ech);
                    m_CurrItemEffect.color = PkgSetting.DownRed;
                }
            }
            if (m_P2 != null)
            {
                m_P2.SetActive(true);
            }

            PlushNextPro(m_PBEvaluateInfo, sheet.ItemClass);
        }
      
    }

    /// <summary>
    /// 刷装备
    /// </summary>
    /// <param name="tInv"></param>
    private void FlushItem(TInvLocation tInv)
    {
        // The mask and lock are cleared before SetInfo, so the widget never keeps a state left
        // over from another item.
        if (tInv == null || null == m_CurrUIItem)
        {
            return;
        }
        m_CurrUIItem.SetMask(false);
        m_CurrUIItem.SetLock(false);
        m_CurrUIItem.SetInfo(tInv, ERole.NB_ROLES, ESex.NoSex);
    }

    /// <summary>
    /// 刷装备评分
    /// </summary>
    /// <param name="tInv"></param>
    private void FlushScore(TInvLocation tInv)
    {
        if (m_CurrItemScore == null || tInv == null)
        {
            return;
        }
        // Reads the score from the live inventory slot, not from the evaluation info.
        GameItemSlot items = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tInv.InvType, tInv.Slot);
        if (items == null)
        {
            return;
        }
        m_CurrItemScore.text = items.GetBattleScore().ToString();
    }

    /// <summary>
    /// 刷价格
    /// </summary>
    /// <param name="price"></param>
    private void FlushPrice(int price)
    {
        if (m_MoneyValue == null)
        {
            return;
        }

        // Only the bound money balance is compared with the cost.
        long has = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY);
        m_MoneyValue.text = price.ToString();
        // The price turns red only for a balance of zero or more that is below the cost. With 50
        // held and a cost of 80 it is red. A negative balance keeps the normal colour.
        if (has >= 0 && has < price)
        {
            m_MoneyValue.color = PkgSetting.LackRed;
        }
        else
        {
            m_MoneyValue.color = PkgSetting.MainText;
        }
    }

    /// <summary>
    /// 刷消耗品
    /// </summary>
    /// <param name="sheetNmae"></param>
    /// <param name="count"></param>
    private void FlushExpendItem(string sheetNmae, int count)
    {
        // On each early return below, m_ExpendItemIsFull keeps whatever value it had before this
        // call.
        if (string.IsNullOrEmpty(sheetNmae))
        {
            return;
        }

        ItemSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(sheetNmae) as ItemSheet;
        if (sheet == null)
        {
            return;
        }

        if (m_ExpendUIItem == null)
        {
            return;
        }

        // Counts the named item across the bag set given by TItemAssemble.enBagEquip. The widget
        // then shows the held count against the needed count.
        int invCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(sheetNmae, TItemAssemble.enBagEquip, false);
        m_ExpendUIItem.SetSheet(sheet, invCount, count, true);
        // Holding 3 with 2 needed sets the flag true; holding 1 with 2 needed sets it false.
        if (invCount >= count)
        {
            m_ExpendItemIsFull = true;
        }
        else
        {
            m_ExpendItemIsFull = false;
        }
    }

    /// <summary>
    /// 刷当前属性
    /// </summary>
    /// <param name="m_PBEvaluateInfo"></param>
    /// <param name="mclass"></param>
    private void PlushCurrPro(PBMsgEvaInfo m_PBEvaluateInfo, TItemClass mclass)
    {
        //刷数值
        if (m_CurScore != null)
        {
            // The parameter has the same name as the field and hides it, so this draws whatever
            // info object is passed in: current score, pro_cur_star stars and sta_pro_cur
            // properties.
            m_CurScore.text = m_PBEvaluateInfo.score_cur.ToString();
        }
        //刷星级
        SetEquipStar(m_CurrStars, (int)m_PBEvaluateInfo.pro_cur_star);
        //刷属性
        SetProList(m_CurPropertys, m_PBEvaluateInfo.sta_pro_cur.properties, mclass);
    }

    /// <summary>
    /// 刷预计属性
    /// </summary>
    /// <param name="m_PBEvaluateInfo"></param>
    /// <param name="mclass"></param>
    private void PlushNextPro(PBMsgEvaInfo m_PBEvaluateInfo, TItemClass mclass)
    {
        //刷数值
        if (m_NextScore != null)
        {
            // Same layout as the current block, using score_ech, pro_ech_star and the sta_pro_ech
            // properties.
            m_NextScore.text = m_PBEvaluateInfo.score_ech.ToString();
        }
        //刷星级
        SetEquipStar(m_NextStars, (int)m_PBEvaluateInfo.pro_ech_star);
        //刷属性
        SetProList(m_NextPropertys, m_PBEvaluateInfo.sta_pro_ech.properties, mclass);
    }

    /// <summary>
    /// 刷属性列表(装备属性)
    /// </summary>
    private void SetProList(ExUIRichLabel[] label, List<PBProperty> curProList, TItemClass mclass)
    {
        //转换属性
        if (label == null || curProList == null)
        {
            return;
        }

        // Works on a copy without null entries, so the removals below never change the server's
        // list.
        List<PBProperty> tmpCurProList = new List<PBProperty>();
        for (int i = 0; i < curProList.Count; i++)
        {
            if (curProList[i] == null)
            {
                continue;
            }
            tmpCurProList.Add(curProList[i]);
        }

        PBProperty maxAttackProMax = null;
        PBProperty minAttackProMin = null;
        PBProperty maxMagicAttackProMax = null;
        PBProperty minMagicAttackProMin = null;

        //从列表中移除
        //最大物理攻击
        for (int i = tmpCurProList.Count - 1; i >= 0; i--)
        {
            if (tmpCurProList[i] == null)
            {
                continue;
            }
            // Scanning backwards lets RemoveAt run without skipping entries. It pulls out
            // funcTypes 14 and 13, and 16 and 15, as two min/max pairs. With duplicates, the entry
            // kept is the one earliest in the list. A lone half of a pair is still removed and so
            // is not shown.
            if (tmpCurProList[i].funcType == 14)
            {
                maxAttackProMax = tmpCurProList[i];
                tmpCurProList.RemoveAt(i);
            }
            else if (tmpCurProList[i].funcType == 13)
            {
                minAttackProMin = tmpCurProList[i];
                tmpCurProList.RemoveAt(i);
            }
            else if (tmpCurProList[i].funcType == 16)
            {
                maxMagicAttackProMax = tmpCurProList[i];
                tmpCurProList.RemoveAt(i);
            }
            else if (tmpCurProList[i].funcType == 15)
            {
                minMagicAttackProMin = tmpCurProList[i];
                tmpCurProList.RemoveAt(i);
            }
        }

        int index = 0;

        // index counts complete pairs, at most 2. Each pair takes one label at the top, and the
        // remaining properties are shifted down by this count.
        if (maxAttackProMax != null && minAttackProMin != null)
        {
            index++;
        }
        if (maxMagicAttackProMax != null && minMagicAttackProMin != null)
        {
            index++;
        }

        // All labels are blanked and tinted with the quality colour first, so labels beyond this
        // item's property count show nothing.
        int stringLengthMax = label.Length;
        //属性个数
        int statLength = tmpCurProList.Count + index;
        //初始化相应数量的属性
        for (int i = 0; i < stringLengthMax; i++)
        {
            if (label[i] != null)
            {
                label[i].text = string.Empty;
                label[i].color = ClientCommon.GetFontColor(mclass);
            }
        }

        //显示内容
        if (index == 1)
        {
            // With one pair, it goes in label 0 whichever kind it is. funcMode 1 or 2 prints plain
            // numbers, and 3 or 4 adds percent signs to both ends of the range.
            if (maxAttackProMax != null && minAttackProMin != null)
            {
                //如果属性是数值
                if (maxAttackProMax.funcMode == 1 || maxAttackProMax.funcMode == 2)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), minAttackProMin.value, maxAttackProMax.value);
                }
                //如果属性是百分比
                else if (maxAttackProMax.funcMode == 3 || maxAttackProMax.funcMode == 4)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), minAttackProMin.value, maxAttackProMax.value);
                }
            }
            else if (maxMagicAttackProMax != null && minMagicAttackProMin != null)
            {
                //如果属性是数值
                if (maxMagicAttackProMax.funcMode == 1 || maxMagicAttackProMax.funcMode == 2)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), minMagicAttackProMin.value, maxMagicAttackProMax.value);
                }
                //如果属性是百分比
                else if (maxMagicAttackProMax.funcMode == 3 || maxMagicAttackProMax.funcMode == 4)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), minMagicAttackProMin.value, maxMagicAttackProMax.value);
                }
            }
        }
        else if (index == 2)
        {
            // With both pairs, the physical range uses label 0 and the magic range uses label 1.
            if (maxAttackProMax != null && minAttackProMin != null)
            {
                //如果属性是数值
                if (maxAttackProMax.funcMode == 1 || maxAttackProMax.funcMode == 2)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), minAttackProMin.value, maxAttackProMax.value);
                }
                //如果属性是百分比
                else if (maxAttackProMax.funcMode == 3 || maxAttackProMax.funcMode == 4)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), minAttackProMin.value, maxAttackProMax.value);
                }
            }
            if (maxMagicAttackProMax != null && minMagicAttackProMin != null)
            {
                //如果属性是数值
                if (maxMagicAttackProMax.funcMode == 1 || maxMagicAttackProMax.funcMode == 2)
                {
                    label[1].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), minMagicAttackProMin.value, maxMagicAttackProMax.value);
                }
                //如果属性是百分比
                else if (maxMagicAttackProMax.funcMode == 3 || maxMagicAttackProMax.funcMode == 4)
                {
                    label[1].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), minMagicAttackProMin.value, maxMagicAttackProMax.value);
                }
            }
        }

        //属性
        CharPropertyType tmpFuc;
        int tmpValue = 0;
        // Property i goes to label index + i. For example, six labels, one pair and four other
        // properties fill labels 0 to 4 and leave label 5 blank. A mode outside 1 to 4 leaves its
        // label blank.
        for (int i = 0; i < stringLengthMax; i++)
        {
            // These bounds stop at the last real property and at the last label, whichever comes
            // first. Properties that do not fit are dropped.
            if (i >= statLength || i >= tmpCurProList.Count || index + i >= stringLengthMax || tmpCurProList[i] == null)
            {
                continue;
            }
            tmpFuc = (CharPropertyType)tmpCurProList[i].funcType;
            tmpValue = tmpCurProList[i].value;
            //如果属性是数值
            if (tmpCurProList[i].funcMode == 1 || tmpCurProList[i].funcMode == 2)
            {
                label[index + i].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(tmpFuc, tmpValue), FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(tmpFuc, tmpValue));
            }
            //如果属性是百分比
            else if (tmpCurProList[i].funcMode == 3 || tmpCurProList[i].funcMode == 4)
            {
                label[index + i].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(tmpFuc, tmpValue), FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(tmpFuc, tmpValue));
            }
        }
    }

    /// <summary>
    /// A negative value leaves the sprites as they were. Otherwise every sprite is reset before the
    /// first value ones are lit.
    /// </summary>
    private void SetEquipStar(UISprite[] stars, int value)
    {
        if (stars == null)
        {
            return;
        }

        if (value < 0)
        {
            return;
        }
        for (int i = 0; i < stars.Length; i++)
        {
            if (stars[i] == null)
            {
                continue;
            }
            // This resets every star to the unlit sprite, so a lower count than last time leaves
            // no lit stars behind.
            stars[i].spriteName = "xing2";
        }
        // For example, value 3 with five sprites lights the first three. A value above the array
        // length lights them all, and the extra loop steps are skipped.
        for (int i = 0; i < value; i++)
        {
            if (i >= stars.Length)
            {
                continue;
            }
            if (stars[i] == null)
            {
                continue;
            }
            stars[i].spriteName = "xing1";
        }
    }
    #endregion

    #region 按钮响应
    private void OnChangeEquipType()
    {
        // The popup text is the key. A value that is not one of the six labels makes the indexer
        // throw before the filter changes.
        TItemClass type = mEquipPopupDataList[m_EquipPopupList.value];
        m_PopListSelect = type;
        PushEquipListByType(m_PopListSelect);
    }

    private void OnClickBestProBtn()
    {
        if (null == m_BestBtn)
        {
            return;
        }

        // Uses the panel's current location and the sheet's best possible properties, not the
        // server's evaluation info.
        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_CurrLoc);
        if (slot == null)
        {
            return;
        }

        ItemSheet sheet = slot.GetSheet();
        if (sheet == null)
        {
            return;
        }

        string strInfo = string.Empty;
        // The text is built first and then shown as an adaptive tip anchored to the button.
        SetEquipBasePro(sheet.GetBestPropertys(), sheet.ItemClass, ref strInfo);

        PropertyTipsManager.AdaptiveTipEvent(m_BestBtn.gameObject, strInfo);
    }

    /// <summary>
    /// Uses the same pair extraction as SetProList, but on sheet properties. Instead of filling
    /// labels, it builds ProData entries and joins them into one multi-line string passed back
    /// through strNum. With a null list, strNum is left unchanged.
    /// </summary>
    private void SetEquipBasePro(DfnProperty[] list, TItemClass mClass, ref string strNum)
    {
        if (null == list)
        {
            return;
        }

        List<DfnProperty> tmpProList = new List<DfnProperty>();
        for (int i = 0; i < list.Length; i++)
        {
            if (list[i] == null)
            {
                continue;
            }
            tmpProList.Add(list[i]);
        }

        DfnProperty maxAttackProMax = null;
        DfnProperty minAttackProMin = null;
        DfnProperty maxMagicAttackProMax = null;
        DfnProperty minMagicAttackProMin = null;

        //从列表中移除
        //最大物理攻击
        for (int i = tmpProList.Count - 1; i >= 0; i--)
        {
            if (tmpProList[i] == null)
            {
                continue;
            }
            // Same backward scan as in SetProList, this time keyed on PropertyType. Duplicates
            // again resolve to the earliest entry.
            if (tmpProList[i].PropertyType == 14)
            {
                maxAttackProMax = tmpProList[i];
                tmpProList.RemoveAt(i);
            }
            else if (tmpProList[i].PropertyType == 13)
            {
                minAttackProMin = tmpProList[i];
                tmpProList.RemoveAt(i);
            }
            else if (tmpProList[i].PropertyType == 16)
            {
                maxMagicAttackProMax = tmpProList[i];
                tmpProList.RemoveAt(i);
            }
            else if (tmpProList[i].PropertyType == 15)
            {
                minMagicAttackProMin = tmpProList[i];
                tmpProList.RemoveAt(i);
            }
        }

        int index = 0;

        if (maxAttackProMax != null && minAttackProMin != null)
        {
            index++;
        }
        if (maxMagicAttackProMax != null && minMagicAttackProMin != null)
        {
            index++;
        }

        List<ProData> tmpDataList = new List<ProData>();
        ProData tmpPro = null;
        //显示内容
        if (index == 1)
        {
            if (maxAttackProMax != null && minAttackProMin != null)
            {
                tmpPro = new ProData();
                // Each merged range is stored under one property id, 9 here and 10 for the magic
                // pair. The join loop then names it like any other entry.
                tmpPro.m_ProFuc = 9;
                tmpPro.m_Quality = 0;
                //如果属性是数值
                if (maxAttackProMax.ProFuc == 1 || maxAttackProMax.ProFuc == 2)
                {
                    tmpPro.m_Value = string.Format("{0} - {1}", minAttackProMin.Value, maxAttackProMax.Value);
                }
                //如果属性是百分比
                else if (maxAttackProMax.ProFuc == 3 || maxAttackProMax.ProFuc == 4)
                {
                    // Percent values are divided by 100. For example, a stored 1250 shows as
                    // 12.5%.
                    tmpPro.m_Value = string.Format("{0}% - {1}%", minAttackProMin.Value/100f, maxAttackProMax.Value/100f);
                }
            }
            else if (maxMagicAttackProMax != null && minMagicAttackProMin != null)
            {
                tmpPro = new ProData();
                tmpPro.m_ProFuc = 10;
                tmpPro.m_Quality = 0;
                //如果属性是数值
                if (maxMagicAttackProMax.ProFuc == 1 || maxMagicAttackProMax.ProFuc == 2)
                {
                    tmpPro.m_Value = string.Format("{0} - {1}", minMagicAttackProMin.Value, maxMagicAttackProMax.Value);
                }
                //如果属性是百分比
                else if (maxMagicAttackProMax.ProFuc == 3 || maxMagicAttackProMax.ProFuc == 4)
                {
                    tmpPro.m_Value = string.Format("{0}% - {1}%", minMagicAttackProMin.Value/100f, maxMagicAttackProMax.Value/100f);
                }
            }
            // Added unconditionally: index 1 guarantees one of the two branches above created
            // tmpPro.
            tmpDataList.Add(tmpPro);
        }
        else if (index == 2)
        {
            if (maxAttackProMax != null && minAttackProMin != null)
            {
                tmpPro = new ProData();
                tmpPro.m_ProFuc = 9;
                tmpPro.m_Quality = 0;
                //如果属性是数值
                if (maxAttackProMax.ProFuc == 1 || maxAttackProMax.ProFuc == 2)
                {
                    tmpPro.m_Value = string.Format("{0} - {1}", minAttackProMin.Value, maxAttackProMax.Value);
                }
                //如果属性是百分比
                else if (maxAttackProMax.ProFuc == 3 || maxAttackProMax.ProFuc == 4)
                {
                    tmpPro.m_Value = string.Format("{0}% - {1}%",minAttackProMin.Value/100f, maxAttackProMax.Value/100f);
                }
                tmpDataList.Add(tmpPro);
            }
            if (maxMagicAttackProMax != null && minMagicAttackProMin != null)
            {
                tmpPro = new ProData();
                tmpPro.m_ProFuc = 10;
                tmpPro.m_Quality = 0;
                //如果属性是数值
                if (maxMagicAttackProMax.ProFuc == 1 || maxMagicAttackProMax.ProFuc == 2)
                {
                    tmpPro.m_Value = string.Format("{0} - {1}", minMagicAttackProMin.Value, maxMagicAttackProMax.Value);
                }
                //如果属性是百分比
                else if (maxMagicAttackProMax.ProFuc == 3 || maxMagicAttackProMax.ProFuc == 4)
                {
                    tmpPro.m_Value = string.Format("{0}% - {1}%", minMagicAttackProMin.Value/100f, maxMagicAttackProMax.Value/100f);
                }
                tmpDataList.Add(tmpPro);
            }
        }

        //属性
        for (int i = 0; i < tmpProList.Count; i++)
        {
            if (tmpProList[i] == null)
            {
                continue;
            }
            tmpPro = new ProData();
            // Remaining entries keep their own PropertyType as the id and follow any range
            // entries, in their original list order.
            tmpPro.m_ProFuc = (int)tmpProList[i].PropertyType;
            tmpPro.m_Quality = 0;
            //如果属性是数值
            if (tmpProList[i].ProFuc == 1 || tmpProList[i].ProFuc == 2)
            {
                // Plain values are formatted by PropertyManager, while percent values below are
                // divided by 100 and formatted here.
                tmpPro.m_Value = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)(int)tmpProList[i].PropertyType, tmpProList[i].Value);
            }
            //如果属性是百分比
            else if (tmpProList[i].ProFuc == 3 || tmpProList[i].ProFuc == 4)
            {
                tmpPro.m_Value = string.Format("{0}%", tmpProList[i].Value/100f);
            }
            tmpDataList.Add(tmpPro);
        }

        string tempStr = string.Empty;
        for (int i = 0; i < tmpDataList.Count; i++)
        {
            if (tmpDataList[i] == null)
            {
                continue;
            }

            // Lines are joined with newlines and the last one gets none. If the final entry is
            // null, the text ends with the previous line's newline.
            if (i == tmpDataList.Count - 1)
            {
                tempStr += FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)tmpDataList[i].m_ProFuc, tmpDataList[i].m_Value) + "  " + FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)tmpDataList[i].m_ProFuc,
                    tmpDataList[i].m_Value);
            }
            else
            {
                tempStr += FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)tmpDataList[i].m_ProFuc, tmpDataList[i].m_Value) + "  " + FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)tmpDataList[i].m_ProFuc,
                    tmpDataList[i].m_Value) + "\n";
            }
        }
        strNum = tempStr;
    }

    /// <summary>
    /// 点击鉴定按钮
    /// </summary>
    private void OnClickAppraisalBtn()
    {
        // Without enough cost items, a message shows and no request is sent.
        if (!m_ExpendItemIsFull)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("21115");
            return;
        }
        // Recording the command as Appraisal re-enables the save button, which ignores clicks only
        // while the last command was Save.
        m_operator = EBtnOperator.Operator_Appraisal;

        // The request targets the slot named in the evaluation info, not m_CurrLoc.
        TInvLocation loc = new TInvLocation(m_PBEvaluateInfo.item_slot);
        T3MsgHandle.MsgItem.SendEvaluateRequest(loc, (int)m_operator);
    }

    /// <summary>
    /// 点击货币tip按钮
    /// </summary>
    private void OnClickMoneyTipBtn(int index)
    {
        // The int index is cast to TConsumeType to pick which money tip appears.
        FenteDex.Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }

    /// <summary>
    /// Numeric values of this enum are sent as the operation code in SendEvaluateRequest, so
    /// reordering members changes what the server receives.
    /// </summary>
    enum EBtnOperator
    {
        Operator_UnKown,
        Operator_Appraisal,//执行鉴定命令
        Operator_Save,//  执行保存命令
    }

    /// <summary>
    /// The last command sent. OnEvaInfoResponse resets it to UnKown, and OnClickSaveBtn uses it to
    /// ignore a second save.
    /// </summary>
    EBtnOperator m_operator = EBtnOperator.Operator_UnKown;

    private void SendEvaluate()
    {
        // Sends whichever command m_operator currently holds for the evaluated slot.
        TInvLocation loc = new TInvLocation(m_PBEvaluateInfo.item_slot);
        T3MsgHandle.MsgItem.SendEvaluateRequest(loc, (int)m_operator);
    }

    /// <summary>
    /// 点击鉴定替换按钮
    /// </summary>
    private void OnClickSaveBtn()
    {
        //如果上次操作是保存命令，点击保存按钮不执行命令
        if (m_operator == EBtnOperator.Operator_Save)
        {
            return;
        }

        // The command is recorded before the check below. A save click with no pending properties
        // therefore still blocks further save clicks until new evaluation info resets it.
        m_operator = EBtnOperator.Operator_Save;

        // Saving only makes sense when there are pending properties to keep.
        if (m_PBEvaluateInfo == null || m_PBEvaluateInfo.sta_pro_ech == null || m_PBEvaluateInfo.sta_pro_ech.properties == null || m_PBEvaluateInfo.sta_pro_ech.properties.Count == 0)
        {
            return;
        }
        TInvLocation loc = new TInvLocation(m_PBEvaluateInfo.item_slot);
        T3MsgHandle.MsgItem.SendEvaluateRequest(loc, (int)m_operator);
    }
    #endregion

   
    /// <summary>
    /// 选取其它鉴定物品
    /// </summary>
    /// <param name="eve"></param>
    private void OnItemClick(ClientEvent eve)
    {
        // The event must carry at least one parameter, and the first is read as the picked
        // location.
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        TInvLocation tmpLoc = null;
        eve.GetParameter<TInvLocation>(ref tmpLoc, 0);
        if (tmpLoc == null)
        {
            return;
        }

        if (tmpLoc != null)
        {
            m_CurrLoc = tmpLoc;
            // The shared manager's location is updated too, so a later OnShow without rollback
            // data reopens on this item.
            FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_CurrLoc = m_CurrLoc;
            // The reply arrives as a GEEquipEvaInfo event and is drawn by OnEvaInfoResponse.
            MsgItem.SendEvaInfoRequest(m_CurrLoc);
        }
    }

    /// <summary>
    /// 更新装备队列
    /// </summary>
    /// <param name="eve"></param>
    private void UpdateEquipList(ClientEvent eve)
    {
        // Despite its name, this only recounts the cost item when bag contents change, keeping
        // m_ExpendItemIsFull current. It waits until evaluation info exists.
        if (m_PBEvaluateInfo == null)
        {
            return;
        }
        FlushExpendItem(m_PBEvaluateInfo.item_sheet, m_PBEvaluateInfo.item_count);
    }

    public void OnEquipProUpdateEvent(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        // The first parameter is written straight into the field through ref, so the redraw below
        // reads the updated properties.
        eve.GetParameter<PBMsgEvaInfo>(ref m_PBEvaluateInfo, 0);

        PushCurrEquipInfo(m_CurrLoc);

        //播放替换动效
        if (m_IdentifyReplaceEffect != null)
        {
            // The replace effect starts with the tween restarted from its beginning. The item
            // effect follows in OnEffectFinish.
            m_IdentifyReplaceEffect.OnPlay(-1);
        }
        if (m_IdentifyReplaceEffTweenPos != null)
        {
            m_IdentifyReplaceEffTweenPos.ResetToBeginning();
            m_IdentifyReplaceEffTweenPos.PlayForward();
            // EventDelegate.Set replaces earlier callbacks, so repeated updates leave only one
            // OnEffectFinish attached.
            EventDelegate.Set(m_IdentifyReplaceEffTweenPos.onFinished, OnEffectFinish);
        }
    }

    /// <summary>
    /// Runs when the replace tween ends. It closes the replace effect and plays the effect on the
    /// item icon.
    /// </summary>
    private void OnEffectFinish()
    {
        if (m_IdentifyReplaceEffect != null)
        {
            m_IdentifyReplaceEffect.OnClose();
        }
        if (m_ItemIdentifyEffect != null)
        {
            m_ItemIdentifyEffect.OnPlay(-1);
        }
    }

    public void OnEvaResponse(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        PBMsgEvaResponse PBResponse = null;
        eve.GetParameter<PBMsgEvaResponse>(ref PBResponse, 0);
        if (PBResponse == null || PBResponse.eva_info == null)
        {
            return;
        }
        // Only return code 1 counts as success: it plays the item effect, stores the new info,
        // shows the success message and redraws. Any other code leaves the panel unchanged.
        if (PBResponse.ret_code == 1)
        {
            if (m_ItemIdentifyEffect != null)
            {
                m_ItemIdentifyEffect.OnPlay(-1);
            }
            m_PBEvaluateInfo = PBResponse.eva_info;
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Eva_SUCCESS");
            PushCurrEquipInfo(m_CurrLoc);
        }
    }

    public void OnEvaInfoResponse(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        ZentaRix.PBMsgEvaInfoResponse PBResponse = null;
        eve.GetParameter<ZentaRix.PBMsgEvaInfoResponse>(ref PBResponse, 0);
        if (PBResponse == null || PBResponse.eva_info == null)
        {
            return;
        }

        // Stores the info and redraws. Price and cost item are then drawn again from the same
        // reply values.
        m_PBEvaluateInfo = PBResponse.eva_info;
        PushCurrEquipInfo(m_CurrLoc);
        FlushPrice(PBResponse.eva_info.cost_my);
        FlushExpendItem(PBResponse.eva_info.item_sheet, PBResponse.eva_info.item_count);

        // Clearing the last command here lets the save button send again after fresh info arrives.
        m_operator = EBtnOperator.Operator_UnKown;
    }
}
