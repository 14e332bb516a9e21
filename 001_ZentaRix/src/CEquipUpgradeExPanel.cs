/*
 * Shows a list of the player's equipment, filtered by item class, and the enchant ("vita" ball)
 * state of the selected item, and sends the requests that upgrade it. OnReflectionInit fills the
 * class popup, whose onChange handler asks CEquipOperateManager for matching inventory locations
 * and loads them into the list view. OnShow restores the selected location and filter, then
 * registers four client events. Clicking a list item requests vita info for that item. The vita
 * events copy the server's PBMsgVitaInfo into mPBVitaInfo and redraw the properties, level, bonus
 * and costs. The upgrade button confirms the cost and sends a vitalize for the ball whose index
 * equals the item's enchant level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备强化面板
/// </summary>
class CEquipUpgradeExPanel :  GameUIPanelBase
{
    #region Member Field
    //当前选中装备列表类型
    private Common.TItemClass m_PopListSelect = Common.TItemClass.UnKnown;

    //装备类型列表
    private Dictionary<string, Common.TItemClass> mEquipPopupDataList = new Dictionary<string, Common.TItemClass>();

    /// <summary>
    /// True while the four client event handlers are registered; SetEventListen compares against it
    /// so repeated show or close calls neither double-register nor remove twice.
    /// </summary>
    private bool mEveListen;

    /// <summary>
    /// Latest vita snapshot for the shown item, taken from the manager on an info update or from a
    /// successful result; every detail, level and cost refresh reads from it.
    /// </summary>
    private ZentaRix.PBMsgVitaInfo mPBVitaInfo;

    /// <summary>
    /// Index into mPBVitaInfo.ball_info of the ball the next upgrade targets; PlushVitaInfo sets it
    /// to the item's current enchant level, so level 3 targets ball_info[3].
    /// </summary>
    private int mCurSelectedBallIndex;

    /// <summary>
    /// Inventory location of the item being upgraded; matched against list rows by InvType and
    /// Slot, not by reference.
    /// </summary>
    private INVENTORY.TInvLocation m_CurrInvLocation;

    /// <summary>
    /// Snapshot handed back through GetRollbackdata and received again as OnShow's parameter,
    /// carrying the location and filter across a close and reopen.
    /// </summary>
    private EquipUpgradeData m_EquipUpgradeData;

    #endregion

    #region UI Widget
    //装备类型chooseOne
    public UIPopupList m_EquipPopupList;

    //装备列表
    public UIListView m_EquipList;

    //装备
    public GameObject m_CurrEquipObj;
    /// <summary>
    /// Overwritten in OnReflectionInit with the UIGameItemEx2 on m_CurrEquipObj, which is added if
    /// it is missing.
    /// </summary>
    public UIGameItemEx2 m_CurrUIItem;


    //装备强化百分比
    public UILabel m_PlusValue;

    //装备强化成功率
    public UILabel m_ScuessValue;

    //装备战斗力
    public UILabel m_EquipScore;

    //装备星级
    public UISprite[] m_CurrStars;

    //当前等级
    public UILabel m_CurLevel;

    //下一等级
    public UILabel m_Nextlevel;

    //当前等级属性
    public UILabel m_CurProValue;

    //下一等级属性
    public UILabel m_NextProValue;

    /// <summary>
    /// Child effect named "playEffect" under the equipment object; played only on a successful
    /// vitalize that did not reach the full-props state.
    /// </summary>
    private UIDynamicEffect m_CurItemEffect;

    //装备属性
    public ExUIRichLabel[] m_EquipProValue;
    


    //铜钱消费
    public ExUIRichLabel m_MoneyValue;

    //灵气消费
    public ExUIRichLabel m_LingQiValue;

    #endregion

    //静态变量
    public static List<INVENTORY.TInvLocation> mCurrentInvList = new List<INVENTORY.TInvLocation>();

    /// <summary>
    /// Runs base OnStart, binds the item widget and effect, then builds the class filter whose
    /// display strings are the popup items and the dictionary keys.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();
        //创建属性
        if (m_CurrEquipObj != null)
        {
            // Adds the component only when absent so a second init does not stack a duplicate,
            // then reads back whichever instance is present.
            if (m_CurrEquipObj.GetComponent<UIGameItemEx2>() == null) m_CurrEquipObj.AddComponent<UIGameItemEx2>();
            m_CurrUIItem = m_CurrEquipObj.GetComponent<UIGameItemEx2>();

            m_CurItemEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(m_CurrEquipObj, "playEffect");
        }

        // Cleared first because Dictionary.Add throws on a key that is already present, which
        // would happen on a second init; two localized strings that are equal would throw the same
        // way.
        mEquipPopupDataList.Clear();
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllEquip"), Common.TItemClass.UnKnown);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GreenEquip"), Common.TItemClass.Green);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BlueEquip"), Common.TItemClass.Blue);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PurpleEquip"), Common.TItemClass.Purple);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("OrangeEquip"), Common.TItemClass.Orange);
        mEquipPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("RedEquip"), Common.TItemClass.Red);

        if (m_EquipPopupList != null)
        {
            InitPopupListData(m_EquipPopupList, mEquipPopupDataList);
            // OnChangeEquipType is the only shown path that loads the equipment list from a filter
            // choice.
            EventDelegate.Add(m_EquipPopupList.onChange, OnChangeEquipType);
        }
    }

    /// <summary>
    /// Replaces the popup's items with the dictionary's keys, so each item text can be looked up
    /// again in OnChangeEquipType.
    /// </summary>
    private void InitPopupListData(UIPopupList popList, Dictionary<string, Common.TItemClass> dict)
    {
        popList.items.Clear();

        foreach (var key in dict.Keys)
        {
            popList.items.Add(key);
        }
    }



    /// <summary>
    /// Chooses the location and filter, sets the popup's displayed value from them, then starts
    /// listening for events.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        // Default location is the manager's current one; rollback data below overrides it.
        m_CurrInvLocation = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_CurrLoc;
 
        // The "as" cast yields null for any parameter that is not EquipUpgradeData, which leaves
        // the manager's location in place.
        if (showParam != null)
            m_EquipUpgradeData = showParam as EquipUpgradeData;
        else
            m_EquipUpgradeData = null;
        if (m_EquipUpgradeData != null)
        {
            m_CurrInvLocation = m_EquipUpgradeData.m_CurrLoc;
            m_PopListSelect = m_EquipUpgradeData.m_PopListSelect;
        }

        // With no location, or with the "all" filter saved, the popup shows all equipment;
        // otherwise it shows the class of the item at the location rather than the saved filter
        // value.
        if (m_CurrInvLocation == null)
        {
            m_EquipPopupList.value = T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllEquip");
        }
        else if (m_PopListSelect == Common.TItemClass.UnKnown)
        {
            m_EquipPopupList.value = T3StringManager.StringManagerParser.instance().GetStaticStringVal("AllEquip");
        }
        else
        {
            T3Sheets.ItemSheet itemSheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(m_CurrInvLocation);
            // If no sheet is found for the location, the popup keeps whatever value it already
            // had.
            if (itemSheet != null)
            {
                m_EquipPopupList.value = ClientCommon.GetPopupListValue(itemSheet.ItemClass);
            }
        }


        // Registered last so no handler fires before the location is settled.
        SetEventListen(true);
    }


    /// <summary>
    /// Unregisters so a hidden panel stops reacting to vita and item events.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);

    }

    /// <summary>
    /// Drops widget references; the item widget is cleared before its reference is released, and
    /// Array.Clear nulls every slot of the star and property arrays.
    /// </summary>
    public override void OnRemove()
    {
        m_CurItemEffect = null;

        this.m_EquipPopupList = null;
        this.m_EquipList = null;

        m_CurrEquipObj = null;
        if (m_CurrUIItem != null) m_CurrUIItem.Clear();
        m_CurrUIItem = null;

        m_PlusValue = null;
        m_ScuessValue = null;
        m_EquipScore = null;

        if (m_CurrStars != null)
        {
            Array.Clear(m_CurrStars, 0, m_CurrStars.Length);
            m_CurrStars = null;
        }
        if (m_EquipProValue != null)
        {
            Array.Clear(m_EquipProValue, 0, m_EquipProValue.Length);
            m_EquipProValue = null;
        }

        m_MoneyValue = null;
        m_LingQiValue = null;
    }

    /// <summary>
    /// Reuses the existing snapshot object when there is one and overwrites its location and filter
    /// with the current ones.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
        if (m_EquipUpgradeData == null)
            m_EquipUpgradeData = new EquipUpgradeData();

        m_EquipUpgradeData.m_CurrLoc = m_CurrInvLocation;
        m_EquipUpgradeData.m_PopListSelect = m_PopListSelect;
        data = m_EquipUpgradeData;
    }

    #region  Flush Data

    /// <summary>
    /// Adds or removes all four handlers as one set, guarded by mEveListen so the calls stay
    /// paired.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                            Common.GameEventID.enGEVitaInfoUpdate,
                            OnUpdateEquipVitaInfo);

          //监听属性刷新
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                            Common.GameEventID.enGEEquipVitaResult,
                            OnEquipVitaResult);

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                            Common.GameEventID.GEPropertyTitleItemChanged,
                            OnEquipItemClicked);

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(
                Common.GameEventID.enGEItemLegacyRet,
                ChangeEquipList);

            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                            Common.GameEventID.enGEVitaInfoUpdate,
                            OnUpdateEquipVitaInfo);

            //监听属性刷新
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                            Common.GameEventID.enGEEquipVitaResult,
                            OnEquipVitaResult);

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                            Common.GameEventID.GEPropertyTitleItemChanged,
                            OnEquipItemClicked);

            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(
                Common.GameEventID.enGEItemLegacyRet,
                ChangeEquipList);

            mEveListen = false;
        }
    }

    /// <summary>
    /// Reloads the list for the current filter without changing the selection state.
    /// </summary>
    private void UpdateEquipList(ClientEvent eve)
    {
        PushEquipListByType(m_PopListSelect);
    }

    /// <summary>
    /// Asks the list view to refresh all of its rows in place, without reloading the locations.
    /// </summary>
    private void ChangeEquipList(ClientEvent eve)
    {
        if (m_EquipList != null)
        {
            m_EquipList.ChangeAllItem();
        }  
    }


    /// <summary>
    /// Handles a list row selection: parameter 0 must be a TInvLocation.
    /// </summary>
    private void OnEquipItemClicked(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
            return;

        INVENTORY.TInvLocation itemLoc = null;
        eve.GetParameter<INVENTORY.TInvLocation>(ref itemLoc, 0);
        if (itemLoc == null)
            return;

        if (itemLoc != null)
        {
            // Stored both here and in the manager, so the next OnShow without rollback data starts
            // from this item.
            m_CurrInvLocation = itemLoc;
            FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_CurrLoc = itemLoc;
            // Only sends the info request; the detail view is redrawn later by the vita event
            // handlers, not here.
            T3MsgHandle.MsgItem.SendVitaInfo(itemLoc);
        }

    }

    //附魂信息变化
    private void OnUpdateEquipVitaInfo(ClientEvent eve)
    {
        // Reads the manager's stored info; if it is null, the previous snapshot and display are
        // kept.
        ZentaRix.PBMsgVitaInfo pbVitaInfo = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo;
        if (pbVitaInfo == null)
            return;

        mPBVitaInfo = pbVitaInfo;

        // Details first, then level, bonus and cost, both drawn from the new snapshot.
        PushEquipInfo();
        PlushVitaInfo();
    }

    //附魂结果
    private void OnEquipVitaResult(ClientEvent eve)
    {
        // The result carries a return code, the hit outcome and the refreshed vita info.
        ZentaRix.PBMsgVitResponse pbVitaInfo = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitResponse;
        if (pbVitaInfo == null)
            return;

        // Runs before the return-code check so that failure messages are shown too.
        VitalEffect(pbVitaInfo);

        if (pbVitaInfo.ret_code != (int)ZentaRix.RetCode.ItemVitaCodeRetOk)
        {
            return;
        }

        // The snapshot is replaced only on an OK code, so a failed request leaves the previous
        // display untouched.
        mPBVitaInfo = pbVitaInfo.vita_info;
        PushEquipInfo();
        // Redraws the row for the upgraded item so the list reflects its new state.
        UpdateOperateItem();
        PlushVitaInfo();
    }

    //播放isFull信息
    private void VitalEffect(ZentaRix.PBMsgVitResponse pbResponse)
    {
        if (pbResponse == null)
            return;

       // vit_slot is used both as the effect slot and, in IsPerfectBall, as an index into
       // ball_info.
       int slot = pbResponse.vit_slot;

        if (pbResponse.ret_code != (int)ZentaRix.RetCode.ItemVitaCodeRetOk)
        {
            // The message key is the numeric return code written as a string.
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(
                pbResponse.ret_code.ToString());
            return;
        }

        // A request can succeed yet miss; that case shows the failure message and plays no item
        // effect.
        if (pbResponse.ration_hit != (int)ZentaRix.ItemVitaRationHit.ItemVitaRationHitSuccess)
        {
            //未命中
            PlayBallLoseEffect(slot);

            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("VITALIZE_FAILED");

            return;
        }

        // A hit that leaves the ball in the full-props state shows its own message; only a
        // non-full hit plays the item effect.
        if (IsPerfectBall(pbResponse))
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("VITALIZE_SOUL_FULL");
        else
        {
            if (m_CurItemEffect != null)
            {
                m_CurItemEffect.OnPlay();
            }
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("VITALIZE_SUCCESS");
        }

        PlayBallEffect(slot);
    }

    

    //是否是完美球
    private bool IsPerfectBall(ZentaRix.PBMsgVitResponse pbResponse)
    {
        // True only when the ball at index vit_slot in the returned info exists and is in the
        // full-props state; any null or out-of-range step yields false.
        if (pbResponse == null)
            return false;

        int slot = pbResponse.vit_slot;

        ZentaRix.PBMsgVitaInfo pbInfo = pbResponse.vita_info;
        if (pbInfo == null)
            return false;

        List<ZentaRix.PBMsgVitBall> pbBallList = pbInfo.ball_info;
        if (pbBallList == null)
            return false;

        if (slot < 0 || slot >= pbBallList.Count)
            return false;
        ZentaRix.PBMsgVitBall pbBall = pbBallList[slot];
        if (pbBall == null)
            return false;

        if (pbBall.state == (int)ZentaRix.VitBallState.VitBallStateFullProps)
            return true;

        return false;
    }

    private void PlayBallEffect(int slot)
    {
    }

    private void PlayBallLoseEffect(int slot)
    {
    }

    /// <summary>
    /// Redraws the level labels, the current and next property bonus, and the costs of the ball
    /// that will be upgraded next.
    /// </summary>
    private void PlushVitaInfo()
    {
        if (mPBVitaInfo == null ||
            mPBVitaInfo.ball_info == null)
            return;

        if (m_CurrInvLocation == null)
            return;

        //刷新选中的球
        GameItemSlot itemSlot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_CurrInvLocation);
        if (itemSlot == null)
            return;

        // The enchant level becomes the target ball index; balls below it count as already
        // upgraded.
        mCurSelectedBallIndex = itemSlot.GetEnchantLv();


        // Example: lv 2 with five countable balls shows "2/5" now and "3/5" next; at lv 5 both
        // labels show "5/5".
        int maxLevel = GetMaxLevel();
        if (m_CurLevel != null)
        {

            m_CurLevel.text = string.Format("{0}/{1}", itemSlot.GetEnchantLv(), maxLevel);
        }

        if (m_Nextlevel != null)
        {
            if (itemSlot.GetEnchantLv() >= maxLevel)
            {
                m_Nextlevel.text = string.Format("{0}/{1}", itemSlot.GetEnchantLv(), maxLevel);
            }
            else
            {
                m_Nextlevel.text = string.Format("{0}/{1}", itemSlot.GetEnchantLv() + 1, maxLevel);
            }
            
        }



        //同步球的状态
        int allProVal = 0;
        // First value of the last ball in the list that is in the VitPw state; a later match
        // overwrites an earlier one.
        int nextVal = 0;
        for (int i = 0; i < mPBVitaInfo.ball_info.Count; ++i)
        {
            ZentaRix.PBMsgVitBall pbBall = mPBVitaInfo.ball_info[i];
            if (pbBall == null)
                continue;

            // This check runs before the state filter below, so a VitPw ball adds to nextVal
            // without adding to the current sum.
            if (pbBall.state == (int)ZentaRix.VitBallState.VitBallStateVitPw)
                nextVal = pbBall.first_value;
            if (pbBall.state != (int)ZentaRix.VitBallState.VitBallStateVitOk
                && pbBall.state != (int)ZentaRix.VitBallState.VitBallStateFullProps)
                continue;

            // Only VitOk and FullProps balls count; for example values 10 and 15 with a VitPw
            // first_value of 8 show "+25%" now and "+33%" next.
            allProVal += pbBall.value;
        }

        if (m_CurProValue != null)
        {
            m_CurProValue.text = string.Format("+{0}%", allProVal);
        }

        if (m_NextProValue != null)
        {
            // At or above the maximum level the next bonus is shown equal to the current one.
            if (itemSlot.GetEnchantLv() >= maxLevel)
            {
                m_NextProValue.text = string.Format("+{0}%", allProVal);
            }
            else
            {
                m_NextProValue.text = string.Format("+{0}%", allProVal + nextVal);
            }
        }

        //当前选中状态
        ZentaRix.PBMsgVitBall highPbBall = null;
        // A level equal to or past the ball count has no next ball, so the cost labels are hidden
        // and the ratio is not updated.
        if (mCurSelectedBallIndex >= mPBVitaInfo.ball_info.Count)
        {
            SetCostVisiable(false);
            return;
        }
        highPbBall = mPBVitaInfo.ball_info[mCurSelectedBallIndex];
        // A null ball returns without touching the cost labels, leaving their previous values
        // shown.
        if (highPbBall == null)
            return;

        OnSelectedSoulChanged(highPbBall);
    }

    //强化光球数量
    private int GetMaxLevel()
    {
        // Counts non-null balls that are neither Unvit nor Break; this count is the maximum
        // enchant level, and null info gives 0.
        int ret = 0;
        if (mPBVitaInfo == null || mPBVitaInfo.ball_info == null)
            return 0;
        for (int i = 0; i < mPBVitaInfo.ball_info.Count; ++i)
        {
            if (mPBVitaInfo.ball_info[i] == null)
                continue;
            if (mPBVitaInfo.ball_info[i].state == (int)ZentaRix.VitBallState.VitBallStateUnvit
                || mPBVitaInfo.ball_info[i].state == (int)ZentaRix.VitBallState.ItemVitaStateBreak)
                continue;
            ++ret;
        }

        return ret;
    }


    /// <summary>
    /// The popup's current text must be one of the dictionary keys; an absent key makes the indexer
    /// throw KeyNotFoundException.
    /// </summary>
    private void OnChangeEquipType()
    {
        Common.TItemClass popListSelect = mEquipPopupDataList[m_EquipPopupList.value];
        m_PopListSelect = popListSelect;
        PushEquipListByType(m_PopListSelect);
    }

    /// <summary>
    /// The manager fills the location list through the ref parameter; the filter parameter it also
    /// returns is not used here.
    /// </summary>
    private void PushEquipListByType(Common.TItemClass type)
    {
        List<INVENTORY.TInvLocation> invs = null;
        PlayerInvManager.CItemFilterParam param = null;
        FenteDex.Singleton<CEquipOperateManager>.GetInstance().PushEquipListByType(type, true, ref invs, ref param);

        // Kept in the public static field so other classes can reach it by type name;
        // UpdateOperateItem maps row indexes through it.
        mCurrentInvList = invs;
        PushEquipList(invs);
    }

    //装备列表
    public void PushEquipList(List<INVENTORY.TInvLocation> list)
    {
        // Rebuilds every row, then selects the row for the current location or falls back to row
        // 0.
        if (m_EquipList == null)
            return;
        m_EquipList.Clear();
        int leftCount = list.Count;

        // One CEquipUpListItem row is added per location, including null entries, so row i stays
        // aligned with list[i].
        m_EquipList.AddItem<CEquipUpListItem>(leftCount, false);

        if (m_CurrInvLocation == null)
        {
            m_EquipList.SetSelectByIndex(0);
        }
        else
        {
            bool bFind = false;
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i] == null)
                    continue;
                // Locations are matched by InvType and Slot, so an equal location held in a
                // different object still matches.
                if (list[i].InvType == m_CurrInvLocation.InvType
                    && list[i].Slot == m_CurrInvLocation.Slot)
                {
                    bFind = true;
                    // Scrolls the view to the found row before selecting it.
                    m_EquipList.MoveTo(i, true);
                    m_EquipList.SetSelectByIndex(i);
                    break;
                }
            }

            if (!bFind)
                m_EquipList.SetSelectByIndex(0);
        }
    }

    //刷新强化后的装备
    private void UpdateOperateItem()
    {
        if (m_CurrInvLocation == null)
            return;
        for (int i = 0; i < mCurrentInvList.Count; ++i)
        {
            if (mCurrentInvList[i] == null)
                continue;
            if (m_CurrInvLocation.InvType == mCurrentInvList[i].InvType
                && m_CurrInvLocation.Slot == mCurrentInvList[i].Slot)
            {
                m_EquipList.ChangeItem(i);
                break;
            }
        }
    }


    #endregion

    #region UILogic
    
    //装备详情
    private void PushEquipInfo()
    {
        // Without static properties nothing is drawn at all, including the item icon and the
        // stars.
        if (mPBVitaInfo == null || mPBVitaInfo.static_prop == null)
        {
            return;
        }
            

        if (m_CurrEquipObj == null)
            return;

        
        // The location comes from the snapshot's item_slot, not from m_CurrInvLocation.
        INVENTORY.TInvLocation invLoc = new INVENTORY.TInvLocation(mPBVitaInfo.item_slot);

        if (m_CurrUIItem != null)
        {
            // The mask and lock are cleared before the item is set.
            m_CurrUIItem.SetMask(false);
            m_CurrUIItem.SetLock(false);
            m_CurrUIItem.SetInfo(invLoc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }

        // A missing inventory item or sheet stops the refresh after the icon, leaving the
        // properties, stars, bonus and score from before.
        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        if (item == null)
            return;
        T3Sheets.ItemSheet itemSheet = item.GetSheet();
        if (itemSheet == null)
            return;
        SetProList(m_EquipProValue, mPBVitaInfo.static_prop.properties, itemSheet.ItemClass);

        SetEquipStar(m_CurrStars, item.GetProStar());

        FlushIncSum(mPBVitaInfo.ball_info);
        FlushBattleScore(mPBVitaInfo.score);
    }



    /// <summary>
    /// 设置道具属性列表文本
    /// </summary>
    /// <param name="label">属性显示label列表</param>
    /// <param name="curProList">属性值列表</param>
    private void SetProList(ExUIRichLabel[] label, List<ZentaRix.PBProperty> curProList, Common.TItemClass mclass)
    {
        //cur
        if (label == null)
            return;
        if (curProList == null)
            return;


        // Nulls are dropped here, so the later index arithmetic counts only real entries.
        List<ZentaRix.PBProperty> tempList = new List<ZentaRix.PBProperty>();
        for(int i = 0; i < curProList.Count; ++i)
        {
            if (curProList[i] == null)
                continue;

            tempList.Add(curProList[i]);
        }

        ZentaRix.PBProperty curAttack = null;
        ZentaRix.PBProperty minAttack = null;
        ZentaRix.PBProperty curMagAttack = null;
        ZentaRix.PBProperty minMagAttack = null;


        //保证  物攻 
        for (int i = tempList.Count - 1; i >= 0; --i)
        {
            if (tempList[i] == null)
                continue;

            if (tempList[i].funcType == (int)CharPropertyType.CPT_PAttackMax)
            {
                curAttack = tempList[i];
                tempList.RemoveAt(i);
            }
            else if (tempList[i].funcType == (int)CharPropertyType.CPT_PAPhyAttack)
            {
                minAttack = tempList[i];
                tempList.RemoveAt(i);
            }
            else if (tempList[i].funcType == (int)CharPropertyType.CPT_MAttackMax)
            {
                curMagAttack = tempList[i];
                tempList.RemoveAt(i);
            }
            else if (tempList[i].funcType == (int)CharPropertyType.CPT_PAMagAttack)
            {
                minMagAttack = tempList[i];
                tempList.RemoveAt(i);
            }
        }


        // Number of complete min/max pairs, 0 to 2; a lone bound with no partner is dropped from
        // the display entirely.
        int showHead = 0;
        if (curAttack != null && minAttack != null)
            ++showHead;
        if (curMagAttack != null && minMagAttack != null)
            ++showHead;

        // proListCount is the total number of labels this call would use: the leftover properties
        // plus the head labels.
        int labCount = label.Length;
        int proListCount = tempList.Count + showHead;
        for (int i = 0; i < labCount; ++i)
        {
            // Every label is blanked and given the item-class color first, so labels beyond the
            // data end up empty.
            if (label[i] != null)
            {
                label[i].text = string.Empty;
                label[i].color = ClientCommon.GetFontColor(mclass);
            }
        }

        //物攻
        if (showHead == 1)
        {
            if (curAttack != null && minAttack != null)
            {
                // InValue and InterValue show plain numbers; Per and PerInterval add a percent
                // sign; any other mode leaves label[0] empty.
                if (curAttack.funcMode == (int)ZentaRix.EFuncModeType.InValue
                    || curAttack.funcMode == (int)ZentaRix.EFuncModeType.InterValue)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign")
                        + String.Format("{0} {1} - {2}",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAPhyAttack, 0),
                        minAttack.value,
                        curAttack.value);
                }
                else if (curAttack.funcMode == (int)ZentaRix.EFuncModeType.Per
                    || curAttack.funcMode == (int)ZentaRix.EFuncModeType.PerInterval)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign")
                        + String.Format("{0} {1}% - {2}%",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAPhyAttack, 0),
                        minAttack.value,
                        curAttack.value);
                }
            }
            else if (curMagAttack != null && minMagAttack != null)
            {
                if (curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.InValue
                    || curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.InterValue)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign")
                        + String.Format("{0} {1} - {2}",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAMagAttack, 0),
                        minMagAttack.value,
                        curMagAttack.value);
                }
                else if (curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.Per
                   || curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.PerInterval)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign")
                        + String.Format("{0} {1}% - {2}%",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAMagAttack, 0),
                        minMagAttack.value,
                        curMagAttack.value);
                }
            }
        }
        else if(showHead == 2)
        {
            // With both pairs present, physical goes in label[0] and magic in label[1], so the
            // array needs at least two labels.
            if (curAttack != null && minAttack != null)
            {
                if (curAttack.funcMode == (int)ZentaRix.EFuncModeType.InValue
                    || curAttack.funcMode == (int)ZentaRix.EFuncModeType.InterValue)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + String.Format("{0} {1} - {2}",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAPhyAttack, 0),
                        minAttack.value,
                        curAttack.value);
                }
                else if (curAttack.funcMode == (int)ZentaRix.EFuncModeType.Per
                    || curAttack.funcMode == (int)ZentaRix.EFuncModeType.PerInterval)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + String.Format("{0} {1}% - {2}%",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAPhyAttack, 0),
                        minAttack.value,
                        curAttack.value);
                }
            }
            //魔攻
            if (curMagAttack != null && minMagAttack != null)
            {
                if (curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.InValue
                    || curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.InterValue)
                {
                    label[1].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + String.Format("{0} {1} - {2}",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAMagAttack, 0),
                        minMagAttack.value,
                        curMagAttack.value);
                }
                else if (curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.Per
                   || curMagAttack.funcMode == (int)ZentaRix.EFuncModeType.PerInterval)
                {
                    label[1].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + String.Format("{0} {1}% - {2}%",
                        FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)CharPropertyType.CPT_PAMagAttack, 0),
                        minMagAttack.value,
                        curMagAttack.value);
                }
            }
        }

        CharPropertyType type;
        int proValue = 0;
        for (int i = 0; i < labCount; ++i)
        {
            // Leftover properties are shifted past the head labels; for example five labels, two
            // heads and four leftovers fill labels 2 to 4 and drop the fourth leftover.
            if (i >= proListCount || i >= tempList.Count || showHead + i >= labCount)
                continue;

            if (tempList[i] == null)
                continue;


            type = (CharPropertyType)tempList[i].funcType;
            proValue = tempList[i].value;


            if (tempList[i].funcMode == (int)ZentaRix.EFuncModeType.InValue
                || tempList[i].funcMode == (int)ZentaRix.EFuncModeType.InterValue)
            {
                // The name and value text both come from PropertyManager for this type and raw
                // value; a mode outside the four handled ones leaves the label blank.
                label[showHead + i].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + String.Format("{0} {1}",
                    FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(type, proValue), 
                    FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type, proValue));
            }
            else if (tempList[i].funcMode == (int)ZentaRix.EFuncModeType.Per
                || tempList[i].funcMode == (int)ZentaRix.EFuncModeType.PerInterval)
            {
                label[showHead + i].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + String.Format("{0} {1}%",
                    FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(type, proValue),
                    FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type, proValue));
            }
        }

    }


    /// <summary>
    /// 刷新总增加
    /// </summary>
    /// <param name="pbBallList">光球列表</param>
    private void FlushIncSum(List<ZentaRix.PBMsgVitBall> pbBallList)
    {
        if (m_PlusValue == null)
            return;
        if (pbBallList == null)
        {
            m_PlusValue.text = "+0%";
            return;
        }

        int sum = 0;

        for (int i = 0; i < pbBallList.Count; ++i)
        {
            ZentaRix.PBMsgVitBall pbBall = pbBallList[i];
            if (pbBall == null)
                continue;

            if (pbBall.state != (int)ZentaRix.VitBallState.VitBallStateVitOk
                && pbBall.state != (int)ZentaRix.VitBallState.VitBallStateFullProps)
                continue;

            sum += pbBall.value;
        }

        m_PlusValue.text = string.Format("+{0}%", sum);
    }

    /// <summary>
    /// 刷新战斗力
    /// </summary>
    /// <param name="batScore">战斗力</param>
    private void FlushBattleScore(int batScore)
    {
        if (m_EquipScore == null)
            return;

        if (batScore <= 0)
        {
            m_EquipScore.text = "0";
            return;
        }

        m_EquipScore.text = string.Format("+{0}", batScore);
    }

    /// <summary>
    /// 刷新成功率
    /// </summary>
    /// <param name="ratio">精魂成功几率</param>
    private void FlushLabSuccessRatio(int ratio)
    {
        if (m_ScuessValue == null)
            return;

        if (ratio <= 0)
        {
            m_ScuessValue.text = "0%";
            return;
        }

        m_ScuessValue.text = string.Format("{0}%", ratio);
    }

    /// <summary>
    /// 选中精魂发生改变
    /// </summary>
    /// <param name="pbBall">光球</param>
    public void OnSelectedSoulChanged(ZentaRix.PBMsgVitBall pbBall)
    {
        SetCostVisiable(true);

        if (pbBall == null)
        {
            FlushLabSuccessRatio(0);
            FlushMoney(0);
            FlushLingqi(0);
            return;
        }

        FlushLabSuccessRatio(pbBall.sus_ration);
        FlushMoney(pbBall.cost_my);
        FlushLingqi(pbBall.cost_lq);
    }

    /// <summary>
    /// Shows the bound-money cost after an icon tag, and wraps the price in the TextRed style tag
    /// when the current amount is below it.
    /// </summary>
    private void FlushMoney(int price)
    {
        if (m_MoneyValue == null)
            return;

        //检测当前铜钱是否够用
        long curMoney = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(
            FenteDex.T3MoneyType.BOUND_MONEY);
        // Example: 500 held and a price of 800 shows the price in the TextRed style; a negative
        // balance fails the first test and is shown as plain text.
        if (curMoney >= 0 && curMoney < price)
        {
            m_MoneyValue.text =
                string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:tongqian[/I]",  price);
        }
        else
        {
            m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + price;
        }

    }

    /// <summary>
    /// Same display rule as FlushMoney, applied to the user entity's lingqi value.
    /// </summary>
    private void FlushLingqi(int price)
    {
        if (m_LingQiValue == null)
            return;

        //检测当前灵气是否够用
        int curLingqi = 0;
        FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        // Without a user entity the amount stays 0, so any positive price is shown in the TextRed
        // style.
        if (user != null)
        {
            curLingqi = (int)user.GetLingQiValue();
        }

        if (curLingqi >= 0 && curLingqi < price)
        {
            m_LingQiValue.text = 
                String.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", price);
        }
        else
        {
            m_LingQiValue.text = "[I=1,34,34]#ui_icon_1:lingqi[/I]" + price;
        }
    }
    /// <summary>
    /// Toggles the active flag of both cost label objects together; a null label is skipped.
    /// </summary>
    private void SetCostVisiable(bool active)
    {
        if (m_LingQiValue != null)
            NGUITools.SetActiveSelf(m_LingQiValue.gameObject, active);
        if (m_MoneyValue != null)
            NGUITools.SetActiveSelf(m_MoneyValue.gameObject, active);
    }

    //装备星级
    private void SetEquipStar(UISprite[] stars, int value)
    {
        if (stars == null || value < 0)
            return;
        for (int i = 0; i < stars.Length; ++i)
        {
            if (stars[i] == null)
                continue;
            stars[i].spriteName = "xing2";
        }
        for (int i = 0; i < value; ++i)
        {
            if (i >= stars.Length)
                continue;

            if (stars[i] == null)
                continue;

            stars[i].spriteName = "xing1";
        }
    }
  

    //强化
    private void OnClickEquipUpBtn()
    {
            if (mPBVitaInfo == null || mPBVitaInfo.ball_info == null)
                return;

            if (m_CurrInvLocation == null)
                return;
        
            //强化光球数量
            int maxLevel = GetMaxLevel();

            // Example: five countable balls and enchant lv 5 leave no ball to upgrade, so only the
            // max-level message is shown.
            if (mCurSelectedBallIndex >= maxLevel)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("VITALIZE_MAX_LEVEL");
                return;
            }

            ZentaRix.PBMsgVitBall pbBall = null;
            if (mCurSelectedBallIndex >= mPBVitaInfo.ball_info.Count)
                return;
            pbBall = mPBVitaInfo.ball_info[mCurSelectedBallIndex];

            if (pbBall == null)
                return;


            // The no-notice state is read from the base key enVitalizeEx1.
            bool bNoNotice = FenteDex.Singleton<AffrimManager>.GetInstance().GetNoNoticeState(
                Common.TConsumeFunction.enVitalizeEx1);

            // Each ball has its own consume key, offset from enVitalizeEx1 by the ball index; the
            // base key's state is copied into it, either by adding it or by changing it.
            bool bHaveIndex = FenteDex.Singleton<AffrimManager>.GetInstance().IsHaveNoNoticeKey( 
                (Common.TConsumeFunction)(Common.TConsumeFunction.enVitalizeEx1 + mCurSelectedBallIndex));

            if (!bHaveIndex)
            {
                FenteDex.Singleton<AffrimManager>.GetInstance().AddNoticeKey(
                    (Common.TConsumeFunction)(Common.TConsumeFunction.enVitalizeEx1 + mCurSelectedBallIndex), bNoNotice);
            }
            else
            {
                FenteDex.Singleton<AffrimManager>.GetInstance().ChangeNoNotice(
                    (Common.TConsumeFunction)(Common.TConsumeFunction.enVitalizeEx1 + mCurSelectedBallIndex), bNoNotice);
            }


            // With the no-notice state set, the request goes out at once; otherwise WantConsume is
            // given the lingqi cost and SendVitalize as its callback.
            if (bNoNotice)
            {
                SendVitalize();
            }
            else
            {
                int cost = pbBall.cost_lq;
                Common.TConsumeFunction consumeType = 
                    (Common.TConsumeFunction)(Common.TConsumeFunction.enVitalizeEx1 + mCurSelectedBallIndex);
                //单笔确认
                FenteDex.Singleton<VItemManager>.GetInstance().WantConsume(consumeType, cost, SendVitalize, null,null,false,null,0);
            }
    }

    /// <summary>
    /// Final step of an upgrade, called directly or as the confirm callback; it reads
    /// mCurSelectedBallIndex again at that moment.
    /// </summary>
    private void SendVitalize()
    {
             // Copies the per-ball key's state back into the base key, so whatever that key holds
             // after the confirmation becomes the state the next click starts from.
             if (FenteDex.Singleton<AffrimManager>.GetInstance().IsHaveNoNoticeKey(
                            (Common.TConsumeFunction)(Common.TConsumeFunction.enVitalizeEx1 + mCurSelectedBallIndex)))
             {
                 bool bNoNotice =
                            FenteDex.Singleton<AffrimManager>.GetInstance().GetNoNoticeState(
                            (Common.TConsumeFunction)(Common.TConsumeFunction.enVitalizeEx1 + mCurSelectedBallIndex));

                 FenteDex.Singleton<AffrimManager>.GetInstance().ChangeNoNotice(Common.TConsumeFunction.enVitalizeEx1, bNoNotice);
             }

            if (mPBVitaInfo == null || mPBVitaInfo.item_slot == null)
                return;
            // The location is rebuilt from the snapshot's inv_type and slot fields.
            INVENTORY.TInvLocation vitaItn = new INVENTORY.TInvLocation((INVENTORY.TInventory)mPBVitaInfo.item_slot.inv_type, mPBVitaInfo.item_slot.slot);

            ZentaRix.PBMsgVitBall pbBall = null;
            if (mCurSelectedBallIndex >= mPBVitaInfo.ball_info.Count)
                return;
            pbBall = mPBVitaInfo.ball_info[mCurSelectedBallIndex];

            if (pbBall == null)
                return;

            // Sends the ball's own slot field, not its list index.
            T3MsgHandle.MsgItem.SendVitalize(vitaItn, pbBall.slot);
    }


    
    private void OnBallClicked(int index)
    {
    }
    

    #endregion


    #region  装备高级附魂
    
    //高级附魂
    private void OnClickEquipHighUpBtn()
    {
        {
            if (mPBVitaInfo == null)
                return;

            // The level check uses the snapshot's item_slot, while the window below receives
            // m_CurrInvLocation.
            INVENTORY.TInvLocation invLoc = new INVENTORY.TInvLocation(mPBVitaInfo.item_slot);

            GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
            if (item == null)
                return;

            int lv =  item.GetEnchantLv();
            if (lv <= 0)
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("UPEQUIP_HIGH_TIP");
                return;
            }
            GameUIManager.instance.ShowWindow("equip_upgrade_tip_panel", true, m_CurrInvLocation);
        }
    }

    //继承
    private void OnClickInheritBtn()
    {
        // When the window check returns false, a message keyed by the window id is shown and the
        // inherit panel is not opened.
        bool bReady = FenteDex.Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.JiCheng);
        if (!bReady)
        {
            FenteDex.Singleton<UIController>.GetInstance().ShowMesage(
                (int)Common.Window.JiCheng);
            return;
        }

        GameUIManager.instance.ShowWindow("equip_inherit_panel", true, null);
    }

    #endregion
}
