/*
 * Drives the equipment upgrade tips panel: it shows one item's vita balls, their current and
 * next-tier bonuses, the item's properties and score, and the gold and lingqi cost of upgrading
 * the selected ball. OnShow takes the vita snapshot cached on CEquipOperateManager, fills the item
 * view and ball list through PushEquipInfo, and registers three client event handlers. Those
 * handlers replace the snapshot with server data, pick a default ball and redraw the panel. The
 * selected ball lives in two fields, selectdBall and mCurSelectedBallIndex, which are set
 * together. The upgrade button reads them, runs the per-ball confirmation flow and sends the
 * vitalize request with the ball's slot.
 */
using System;
using System.Collections.Generic;
using ASpeedGame.Data.GameMobaSkillShop;
// using GameClient;  (GameClient is the class FenteDex.GameClient, not a namespace)
using Games.GlobeDefine;
using Games.LogicObj;
// using GameClient;  (GameClient is the class FenteDex.GameClient, not a namespace)
using UnityEngine;
using Games.ItemShop;
using ASpeedGame.Data.GameMobaSkillShop;
using Common;
using Games.Item;
using ProtoTable;
using DalrotecAudio;
using Games.RDOperationsActive;
using Games.WelfareCenter;
using UserRecordDataManager;
using UserRecordDataManager.RecordRuleModel;
using ServerReward;


/// <summary>
/// 装备升级界面
/// </summary>
internal class CEquipUpgradeTipsPanel : GameUIPanelBase
{
    /// <summary>
    /// List of CItemSoulBall entries. It is rebuilt with one entry per enchant level on first show,
    /// and PlayBallEffect looks entries up by the same index as the snapshot's ball_info.
    /// </summary>
    public UIListView m_EquipList;
    public GameObject m_CurrEquipObj;
    public UIGameItemEx2 m_CurrUIItem;

    public ExUIRichLabel m_MoneyValue;//金币
    public ExUIRichLabel m_LingQiValue;

    public UILabel m_EquipScore;
    public UILabel m_PlusValue;//总加成
    public UILabel m_ScuessValue;//成功概率
    // 两属性
    public ExUIRichLabel[] m_EquipProValue;
    //当前等级
    public UILabel m_CurLevel;
    //下一等级
    public UILabel m_Nextlevel;
    //当前属性值
    public UILabel m_CurProValue;
    //下一等级属性值
    public UILabel m_NextProValue;
    //成功率
    public UILabel m_CurlvValue;

    /// <summary>
    /// Records whether the three event handlers are registered, so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen;
    /// <summary>
    /// Vita snapshot for the shown item. It is read from the manager on show, replaced on info
    /// updates and on successful vitalize responses, and used by every selection and refresh step.
    /// </summary>
    private ZentaRix.PBMsgVitaInfo mPBVitaInfo;

    /// <summary>
    /// Index of the selected ball in ball_info, or -1 after SelectDefaultBall finds nothing. It
    /// also builds the per-ball confirmation key 100 + index.
    /// </summary>
    private int mCurSelectedBallIndex;

    private INVENTORY.TInvLocation m_CurrInvLocation;

    /// <summary>
    /// Selected ball record, set together with mCurSelectedBallIndex. OnClickEquipUpBtn and
    /// SendVitalize stop while it is null.
    /// </summary>
    private ZentaRix.PBMsgVitBall selectdBall;

    /// <summary>
    /// Makes sure the current-item object carries a UIGameItemEx2 and caches it, adding the
    /// component first if it is missing.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();
        if (m_CurrEquipObj != null)
        {
            if (m_CurrEquipObj.GetComponent<UIGameItemEx2>() == null)
            {
                m_CurrEquipObj.AddComponent<UIGameItemEx2>();
            }
            m_CurrUIItem = m_CurrEquipObj.GetComponent<UIGameItemEx2>();
        }
    }

    /// <summary>
    /// A null parameter returns before anything else, so no handlers are registered and the
    /// previous contents stay on screen.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (showParam == null)
        {
            return;
        }

        // Resets the level, value and cost labels so no values from an earlier item remain before
        // the new snapshot is drawn.
        ClearInfo();


        mPBVitaInfo = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo;
        // The "as" cast leaves the location null for any other parameter type. PushEquipInfo
        // builds its own location from the snapshot's item_slot.
        m_CurrInvLocation = showParam as INVENTORY.TInvLocation;
        // Passing false makes PushEquipInfo rebuild the ball list instead of refreshing the
        // existing entries.
        PushEquipInfo(false);
        SetEventListen(true);
    }

    /// <summary>
    /// Drops the selection and unregisters the handlers, so events arriving while the panel is
    /// closed do not redraw it.
    /// </summary>
    public override void OnClose()
    {
        selectdBall = null;

        SetEventListen(false);
        // Resets the enchant level that PushEquipInfo stored on the shared manager.
        FenteDex.Singleton<CEquipOperateManager>.GetInstance().mBallLevel = 0;
    }



    /// <summary>
    /// Releases every widget reference. m_CurrUIItem is cleared before its reference is dropped,
    /// and the property label array is emptied before it is released.
    /// </summary>
    public override void OnRemove()
    {
        m_EquipList = null;

        m_CurrEquipObj = null;

        if (m_CurrUIItem != null)
        {
            m_CurrUIItem.Clear();
        }

        m_CurrUIItem = null;
        m_PlusValue = null;
        m_ScuessValue = null;
        m_EquipScore = null;

        if (m_EquipProValue != null)
        {
            System.Array.Clear(m_EquipProValue, 0, m_EquipProValue.Length);
            m_EquipProValue = null;
        }

        m_MoneyValue = null;

        m_LingQiValue = null;

        m_CurLevel = null;

        m_Nextlevel = null;

        m_CurProValue = null;

        m_NextProValue = null;
        m_CurlvValue = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }

    /// <summary>
    /// Adds or removes the handlers for vita info updates, vitalize results and hole refreshes as
    /// one group. Because of the guard, repeated calls with the same flag do nothing.
    /// </summary>
    void SetEventListen(bool bListen)
    {

        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEVitaInfoUpdate, OnUpdateEquipVitaInfo);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEEquipVitaResult, OnEquipVitaResult);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshHole, OnUpdateBallInfo);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEVitaInfoUpdate, OnUpdateEquipVitaInfo);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEEquipVitaResult, OnEquipVitaResult);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshHole, OnUpdateBallInfo);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Takes an inventory location from parameter 0, keeps it as the current location and asks the
    /// server for that item's vita info. The reply arrives through the vita info update event.
    /// </summary>
    private void OnEquipItemClicked(ClientEvent eve)
    {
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
        if (loc != null)
        {
            m_CurrInvLocation = loc;

            T3MsgHandle.MsgItem.SendVitaInfo(m_CurrInvLocation);
        }
    }

    /// <summary>
    /// Handles a hole refresh that carries a ball in parameter 0. The ball becomes the selection,
    /// its slot is stored as the index, and the level labels and cost labels are redrawn from it.
    /// </summary>
    private void OnUpdateBallInfo(ClientEvent eve)
    {
        if (eve == null)
            return;

        // Writes straight into selectdBall, so an event without a ball leaves the selection null
        // and the method returns.
        eve.GetParameter<ZentaRix.PBMsgVitBall>(ref selectdBall, 0);
        if (selectdBall == null)
        {
            return;
        }

        mCurSelectedBallIndex = selectdBall.slot;
        PlushVitaInfo(selectdBall);
        OnSelectedSoulChanged(selectdBall);
    }

    /// <summary>
    /// Empties the level and value labels and sets both cost labels to "0". Each widget is skipped
    /// when unassigned.
    /// </summary>
    private void ClearInfo()
    {
        if (m_CurLevel != null)
        {
            m_CurLevel.text = string.Empty;
        }

        if (m_Nextlevel != null)
        {
            m_Nextlevel.text = string.Empty;
        }

        if (m_CurProValue != null)
        {
            m_CurProValue.text = string.Empty;
        }

        if (m_NextProValue != null)
        {
            m_NextProValue.text = string.Empty;
        }

        if (m_MoneyValue != null)
        {
            m_MoneyValue.text = "0";
        }
        if (m_LingQiValue != null)
        {
            m_LingQiValue.text = "0";
        }

    }

    //刷新vita界面
    void PlushVitaInfo(ZentaRix.PBMsgVitBall soul)
    {
        // A null ball resets the labels through ClearInfo instead of drawing partial data.
        if (soul == null)
        {
            ClearInfo();
            return;
        }

        if (m_CurLevel != null)
        {
            m_CurLevel.text = FenteDex.Singleton<CEquipOperateManager>.GetInstance().GetBallColorWord(soul.quantity);
            m_CurLevel.color = FenteDex.Singleton<CEquipOperateManager>.GetInstance().GetBallColorbg(soul.quantity);
        }



        // Quality 4 is the cap. At 4 or above, the next-level label shows tier 4 again; below it,
        // quality + 1 is shown.
        if (soul.quantity >= 4)
        {
            if (m_Nextlevel != null)
            {
                m_Nextlevel.text = FenteDex.Singleton<CEquipOperateManager>.GetInstance().GetBallColorWord(4);
                m_Nextlevel.color = FenteDex.Singleton<CEquipOperateManager>.GetInstance().GetBallColorbg(4);
            }
        }
        else
        {
            if (m_Nextlevel != null)
            {
                m_Nextlevel.text = FenteDex.Singleton<CEquipOperateManager>.GetInstance().GetBallColorWord(soul.quantity + 1);
                m_Nextlevel.color = FenteDex.Singleton<CEquipOperateManager>.GetInstance().GetBallColorbg(soul.quantity + 1);
            }
        }

        //当前属性值
        if (m_CurProValue != null)
        {
            m_CurProValue.text = string.Format("+{0}%", soul.value);
        }

        //下一等级属性值
        if (m_NextProValue != null)
        {
            if (soul.quantity >= 4)
            {
                m_NextProValue.text = string.Format("+{0}%", soul.value);
            }
            else
            {
                // The next value is always the current value plus 2. Example: quality 2 with value
                // 6 shows "+6%" now and "+8%" next; at quality 4 both show the same value.
                m_NextProValue.text = string.Format("+{0}%", soul.value + 2);
            }

        }

    }

    //获取最大可升级数
    int GetMaxLevel()
    {
        // Counts the non-null balls in the snapshot whose state is neither 200 nor 103. A missing
        // snapshot or list counts as 0.
        int maxLevel = 0;
        if (mPBVitaInfo == null || mPBVitaInfo.ball_info == null)
        {
            return 0;
        }
        for (int i = 0; i < mPBVitaInfo.ball_info.Count; i++)
        {
            if (mPBVitaInfo.ball_info[i] == null)
            {
                continue;
            }
            if (mPBVitaInfo.ball_info[i].state == 200 || mPBVitaInfo.ball_info[i].state == 103)
            {
                continue;
            }

            maxLevel++;
        }
        return maxLevel;
    }


    /// <summary>
    /// Reads the manager's vita info, not the event parameters. When it is null, the panel keeps
    /// its old snapshot.
    /// </summary>
    private void OnUpdateEquipVitaInfo(ClientEvent eve)
    {

        ZentaRix.PBMsgVitaInfo info = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo;
        if (info == null)
        {
            return;
        }

        // Replaces the snapshot first, because the default ball choice and PushEquipInfo both read
        // mPBVitaInfo.
        mPBVitaInfo = info;
        FlushBalls();
        SelectDefaultBall();
        // The default argument true refreshes the existing list entries instead of rebuilding
        // them.
        PushEquipInfo();
    }

    /// <summary>
    /// Reads the manager's cached vitalize response. Feedback runs before the return-code check, so
    /// failures still show their message.
    /// </summary>
    private void OnEquipVitaResult(ClientEvent eve)
    {
        ZentaRix.PBMsgVitResponse info = FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitResponse;
        if (info == null)
        {
            return;
        }

        VitalEffect(info);
        // The snapshot is replaced only when ret_code is 1. Other codes keep the panel as it was.
        if (info.ret_code != 1)
        {
            return;
        }
        mPBVitaInfo = info.vita_info;
        FlushBalls();
        SelectDefaultBall();
        PushEquipInfo(true);

    }

    /// <summary>
    /// Shows feedback for a vitalize response. A non-success code shows the message keyed by that
    /// code's number. A miss (ration_hit not 1) plays the failure effect. A hit shows the full or
    /// success message, then plays the success effect.
    /// </summary>
    private void VitalEffect(ZentaRix.PBMsgVitResponse pbResponse)
    {
        if (pbResponse == null)
        {
            return;
        }

        int slot = pbResponse.vit_slot;

        if (pbResponse.ret_code != (int)ZentaRix.PBErrorCode.ERR_SUCCESS)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage(pbResponse.ret_code.ToString());
            return;
        }

        // ration_hit equal to 1 counts as a hit; any other value is treated as a miss.
        if (pbResponse.ration_hit != 1)
        {
            PlayBallEffect(slot, false);
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("VITALIZE_FAILED");
        }
        else
        {
            if (IsPerfectBall(pbResponse))
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("VITALIZE_SOUL_FULL");
            }
            else
            {
                FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("VITALIZE_SUCCESS");
            }

            PlayBallEffect(slot, true);
        }
    }

    /// <summary>
    /// Finds balls in the manager's cached vita info whose slot field equals the given slot. For
    /// each match it plays the effect on the list entry at the same index.
    /// </summary>
    void PlayBallEffect(int slot, bool IsSuccess)
    {
        if (FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo == null
            || FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo.ball_info == null)
        {
            return;
        }

        for (int i = 0; i < FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo.ball_info.Count; i++)
        {
            if (FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo.ball_info[i] == null)
            {
                continue;
            }
            if (FenteDex.Singleton<CEquipOperateManager>.GetInstance().m_PBMsgVitaInfo.ball_info[i].slot == slot)
            {
                // This relies on the list entries being in the same order as ball_info, so index i
                // addresses the same ball in both.
                CItemSoulBall ball = m_EquipList.GetInstance<CItemSoulBall>(i);
                if (ball != null)
                {
                    if (IsSuccess)
                        ball.PlayEffectCg();
                    else
                        ball.PlayEffectSb();
                }
            }
        }
    }
    /// <summary>
    /// Reports whether the vitalized ball is now full. It uses vit_slot as an index into the
    /// response's own ball list and checks that ball for state 104.
    /// </summary>
    bool IsPerfectBall(ZentaRix.PBMsgVitResponse pbResponse)
    {
        if (pbResponse == null)
        {
            return false;
        }

        int slot = pbResponse.vit_slot;

        ZentaRix.PBMsgVitaInfo info = pbResponse.vita_info;
        if (info == null)
        {
            return false;
        }

        List<ZentaRix.PBMsgVitBall> ballList = info.ball_info;
        if (ballList == null)
        {
            return false;
        }

        // An out-of-range slot returns false instead of throwing on the list index.
        if (slot < 0 || slot >= ballList.Count)
        {
            return false;
        }

        ZentaRix.PBMsgVitBall tempBall = ballList[slot];
        if (tempBall == null)
        {
            return false;
        }

        if (tempBall.state == 104)
        {
            return true;
        }

        return false;
    }


    void PlayBallEffect(int slot)
    {
    }

    void PlayBallLoseEffect(int slot)
    {
    }

    /// <summary>
    /// Draws the item from the snapshot: the item icon, the enchant level stored on the manager,
    /// the property labels, the total bonus and the score. It then rebuilds the ball list
    /// (isRefresh false) or refreshes its entries.
    /// </summary>
    private void PushEquipInfo(bool isRefresh = true)
    {
        if (mPBVitaInfo == null || mPBVitaInfo.static_prop == null)
        {
            return;
        }

        if (m_CurrEquipObj == null)
        {
            return;
        }

        // The location comes from the snapshot's item_slot, so the view follows the server data,
        // not the show parameter.
        INVENTORY.TInvLocation propWeapon = new INVENTORY.TInvLocation(mPBVitaInfo.item_slot);

        if (m_CurrUIItem != null)
        {
            m_CurrUIItem.SetMask(false);
            m_CurrUIItem.SetLock(false);
            m_CurrUIItem.SetInfo(propWeapon, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }

        GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(propWeapon);

        if (slot == null)
        {
            return;
        }
        // Stored on the shared manager and set back to 0 in OnClose.
        FenteDex.Singleton<CEquipOperateManager>.GetInstance().mBallLevel = slot.GetEnchantLv();
        T3Sheets.ItemSheet sheet = slot.GetSheet();
        if (sheet == null)
        {
            return;
        }
        // The property labels are colored by the item sheet's class, so a missing sheet stops
        // everything after this point as well.
        SetProList(m_EquipProValue, mPBVitaInfo.static_prop.properties, sheet.ItemClass);

        FlushIncSum(mPBVitaInfo.ball_info);
        FlushBattleScore(mPBVitaInfo.score);

        // The early returns above leave the list untouched when the item or its sheet cannot be
        // found.
        if (!isRefresh)
        {
            if (m_EquipList == null)
            {
                return;
            }
            m_EquipList.Clear();
            // One ball entry is added per enchant level, and the first entry is selected.
            m_EquipList.AddItem<CItemSoulBall>(slot.GetEnchantLv(), false);
            m_EquipList.SetSelectByIndex(0);
        }
        else
        {
            if (m_EquipList == null)
            {
                return;
            }

            m_EquipList.ChangeAllItem();
        }
    }

    /// <summary>
    /// Fills the labels from the property list. A maximum/minimum physical attack pair and a
    /// maximum/minimum magic attack pair each merge into one "min - max" label, and the remaining
    /// properties follow in order. Example: five properties, including both physical attack bounds,
    /// and two labels: label 0 shows the physical range, label 1 shows the first remaining
    /// property, and the loop then stops at the label limit.
    /// </summary>
    void SetProList(ExUIRichLabel[] label, List<ZentaRix.PBProperty> curProList, Common.TItemClass mclass)
    {
        if (label == null || curProList == null)
        {
            return;
        }
        // Works on a copy without null entries, so the caller's list is never changed by the
        // removals below.
        List<ZentaRix.PBProperty> list = new List<ZentaRix.PBProperty>();

        for (int i = 0; i < curProList.Count; i++)
        {
            if (curProList[i] == null)
            {
                continue;
            }
            list.Add(curProList[i]);
        }
        ZentaRix.PBProperty weaponLv = null, weaponRank = null, soldierlv = null, soldierRank = null;

        // Walks backwards so that RemoveAt does not shift the entries still to be visited.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i] == null)
            {
                continue;
            }
            if (list[i].funcType == (int)AttributeFuncType.ATTRIBUTE_FUNC_TYPE_MAXPHYATK)
            {
                weaponLv = list[i];
                list.RemoveAt(i);
            }
            else if (list[i].funcType == (int)AttributeFuncType.ATTRIBUTE_FUNC_TYPE_MINPHYATK)
            {
                weaponRank = list[i];
                list.RemoveAt(i);
            }
            else if (list[i].funcType == (int)AttributeFuncType.ATTRIBUTE_FUNC_TYPE_MAXMATK)
            {
                soldierlv = list[i];
                list.RemoveAt(i);
            }
            else if (list[i].funcType == (int)AttributeFuncType.ATTRIBUTE_FUNC_TYPE_MINMATK)
            {
                soldierRank = list[i];
                list.RemoveAt(i);
            }
            else
            {
            }
        }
        // Counts only complete pairs. A lone maximum or minimum is removed from the list but gets
        // no label.
        int unionCount = 0;
        if (weaponLv != null && weaponRank != null)
        {
            unionCount++;
        }

        if (soldierlv != null && soldierRank != null)
        {
            unionCount++;
        }

        // protoCount is the number of labels that could be used: one per complete pair plus one
        // per remaining property.
        int labelCount = label.Length;
        int protoCount = list.Count + unionCount;

        // Every label is cleared and recolored first, so labels beyond the property count end up
        // empty.
        for (int i = 0; i < labelCount; i++)
        {
            if (label[i] != null)
            {
                label[i].text = string.Empty;
                label[i].color = ClientCommon.GetFontColor(mclass);
            }
        }

        // With one pair it always goes to label 0. With both pairs, physical goes to label 0 and
        // magic to label 1. Fixed modes print plain values; percent modes add "%".
        if (unionCount == 1)
        {
            if (weaponLv != null && weaponRank != null)
            {
                if (weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED || weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED_SYNCHRONOUS)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), weaponRank.value, weaponLv.value);
                }
                else if (weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_PLYR_BASE || weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_RULE_BASE)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), weaponRank.value, weaponLv.value);
                }
            }
            else if (soldierlv != null && soldierRank != null)
            {
                if (soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED || soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED_SYNCHRONOUS)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), soldierRank.value, soldierlv.value);
                }
                else if (soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_PLYR_BASE || soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_RULE_BASE)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), soldierRank.value, soldierlv.value);
                }
            }
        }
        else if (unionCount == 2)
        {
            if (weaponLv != null && weaponRank != null)
            {
                if (weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED || weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED_SYNCHRONOUS)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), weaponRank.value, weaponLv.value);
                }
                else if (weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_PLYR_BASE || weaponLv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_RULE_BASE)
                {
                    label[0].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0), weaponRank.value, weaponLv.value);
                }
            }

            if (soldierlv != null && soldierRank != null)
            {
                if (soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED || soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED_SYNCHRONOUS)
                {
                    label[1].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1} - {2}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), soldierRank.value, soldierlv.value);
                }
                else if (soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_PLYR_BASE || soldierlv.funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_RULE_BASE)
                {
                    label[1].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}% - {2}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0), soldierRank.value, soldierlv.value);
                }
            }
        }

        // Remaining properties start after the pair labels, at label unionCount + i. Each gets its
        // name and value text from PropertyManager, with "%" added for percent modes.
        CharPropertyType outType;
        int nValue = 0;
        for (int i = 0; i < labelCount; ++i)
        {
            if (i >= protoCount)
            {
                break;
            }

            if (i >= list.Count)
            {
                continue;
            }

            // Stops once the next label index would pass the end of the label array.
            if (unionCount + i >= labelCount)
            {
                break;
            }

            if (list[i] == null)
            {
                continue;
            }

            outType = (CharPropertyType)list[i].funcType;

            nValue = list[i].value;

            if (list[i].funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED || list[i].funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_FIXED_SYNCHRONOUS)
            {
                label[unionCount + i].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(outType, nValue), FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(outType, nValue));
            }
            else if (list[i].funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_PLYR_BASE || list[i].funcMode == (int)AttributeFuncMode.ATTRIBUTE_FUNC_MODE_PERCENT_RULE_BASE)
            {
                label[unionCount + i].text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + string.Format("{0} {1}%", FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(outType, nValue), FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(outType, nValue));
            }

        }
    }

    /// <summary>
    /// Sums the value of every non-null ball in state 0 or 104 into the total-bonus label. Example:
    /// values 5 (state 0), 3 (state 101) and 4 (state 104) show "+9%". A null list shows "+0%".
    /// </summary>
    void FlushIncSum(List<ZentaRix.PBMsgVitBall> pbBallList)
    {
        if (m_PlusValue == null)
        {
            return;
        }

        if (pbBallList == null)
        {
            m_PlusValue.text = "+0%";
            return;
        }

        int nTotal = 0;
        for (int index = 0; index < pbBallList.Count; index++)
        {
            ZentaRix.PBMsgVitBall ball = pbBallList[index];
            if (ball == null)
            {
                continue;
            }

            if (ball.state != 0 && ball.state != 104)
            { continue; }

            nTotal += ball.value;
        }
        m_PlusValue.text = string.Format("+{0}%", nTotal);
    }

    /// <summary>
    /// A score of zero or below shows "0" without a sign. Positive scores show a leading plus.
    /// </summary>
    void FlushBattleScore(int batScore)
    {
        if (m_EquipScore == null)
        {
            return;
        }
        if (batScore <= 0)
        {
            m_EquipScore.text = "0";
            return;
        }
        m_EquipScore.text = string.Format("+{0}", batScore);
    }
    /// <summary>
    /// A ratio of zero or below shows "0%". Otherwise the ratio is shown as a percent.
    /// </summary>
    void FlushLabSuccessRatio(int ratio)
    {
        if (m_CurlvValue == null)
        {
            return;
        }

        if (ratio <= 0)
        {
            m_CurlvValue.text = "0%";
            return;
        }
        m_CurlvValue.text = string.Format("{0}%", ratio);
    }

    /// <summary>
    /// Draws the selected ball's success ratio and its gold and lingqi costs. A null ball shows
    /// zeros, which is how SelectDefaultBall clears the costs when nothing can be selected.
    /// </summary>
    public void OnSelectedSoulChanged(ZentaRix.PBMsgVitBall pbBall)
    {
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
    /// Shows the gold cost next to the coin icon and wraps the price in the red style tag when the
    /// player's bound money is below it. Example: 80 held against a price of 100 shows red.
    /// </summary>
    void FlushMoney(int price)
    {
        if (m_MoneyValue == null)
        {
            return;
        }
        long nHadValue = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.BOUND_MONEY);

        // A negative balance is not treated as short, so it shows the normal style.
        if (nHadValue >= 0 && nHadValue < price)
        {
            m_MoneyValue.text = string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:tongqian[/I]", price);
        }
        else
        {
            m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + price;
        }
    }

    /// <summary>
    /// Same as FlushMoney, but compares against the user entity's lingqi. It counts as 0 when there
    /// is no user entity.
    /// </summary>
    void FlushLingqi(int price)
    {
        if (m_LingQiValue == null)
        {
            return;
        }
        int value = 0;

        // The lingqi value is cast to int before it is compared with the price.
        FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (user != null)
        {
            value = (int)user.GetLingQiValue();
        }

        if (value >= 0 && value < price)
        {
            m_LingQiValue.text = string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", price);
        }
        else
        {
            m_LingQiValue.text = "[I=1,34,34]#ui_icon_1:lingqi[/I]" + price;
        }
    }

    /// <summary>
    /// Sets every star to the "xing2" sprite, then the first value stars to "xing1". Example: five
    /// stars and value 3 gives three "xing1" and two "xing2". Values above the star count light all
    /// stars; a negative value changes nothing.
    /// </summary>
    void SetEquipStar(UISprite[] stars, int value)
    {
        if (stars == null || value < 0)
        {
            return;
        }

        for (int i = 0; i < stars.Length; i++)
        {
            if (stars[i] == null)
            {
                continue;
            }
            stars[i].spriteName = "xing2";
        }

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

    /// <summary>
    /// Closes this panel by its window name, using the manager's rollback close.
    /// </summary>
    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("equip_upgrade_tip_panel");
    }

    /// <summary>
    /// Upgrade button handler. It reads the shared "do not remind" state for vitalize and copies it
    /// into this ball's key, 100 + index (index 2 uses key 102), creating the key if needed. When
    /// the state is set, the request goes out at once. Otherwise the consume confirmation runs with
    /// the ball's lingqi cost, and SendVitalize is its callback.
    /// </summary>
    void OnClickEquipUpBtn()
    {
        if (selectdBall == null)
        {
            return;
        }
        //操作确认
        //保存用户勾选
        bool bCheckedNo = FenteDex.Singleton<AffrimManager>.GetInstance().GetNoNoticeState(Common.TConsumeFunction.enVitalizeEx1);
        // Each ball index has its own confirmation key, so the choice is tracked per ball as well
        // as in the shared entry.
        bool bHaveKey = FenteDex.Singleton<AffrimManager>.GetInstance().IsHaveNoNoticeKey((Common.TConsumeFunction)(100 + mCurSelectedBallIndex));

        if (!bHaveKey)
        {
            FenteDex.Singleton<AffrimManager>.GetInstance().AddNoticeKey((Common.TConsumeFunction)(100 + mCurSelectedBallIndex), bCheckedNo);
        }
        else
        {
            FenteDex.Singleton<AffrimManager>.GetInstance().ChangeNoNotice((Common.TConsumeFunction)(100 + mCurSelectedBallIndex), bCheckedNo);
        }

        if (bCheckedNo)
        {
            SendVitalize();
        }
        else
        {
            // Only the lingqi cost is passed to the confirmation. The gold cost is not part of
            // this call.
            int vatualCost = selectdBall.cost_lq;
            Common.TConsumeFunction func = (Common.TConsumeFunction)(100 + mCurSelectedBallIndex);

            FenteDex.Singleton<VItemManager>.GetInstance().WantConsume(func, vatualCost, SendVitalize, null, null, false, null);
        }
    }

    /// <summary>
    /// Copies the per-ball "do not remind" state back into the shared vitalize entry, so a box
    /// ticked in the dialog applies to later clicks. It then sends the request for the snapshot's
    /// item.
    /// </summary>
    void SendVitalize()
    {
        // 权限弹窗勾选不提示多次弹窗问题
        if (FenteDex.Singleton<AffrimManager>.GetInstance().IsHaveNoNoticeKey((Common.TConsumeFunction)(100 + mCurSelectedBallIndex)))
        {
            bool bCheckedNo = FenteDex.Singleton<AffrimManager>.GetInstance().GetNoNoticeState((Common.TConsumeFunction)(100 + mCurSelectedBallIndex));
            FenteDex.Singleton<AffrimManager>.GetInstance().ChangeNoNotice(Common.TConsumeFunction.enVitalizeEx1, bCheckedNo);
        }

        // Stops when there is no snapshot or item slot, since the request location is built from
        // item_slot.
        if (mPBVitaInfo == null || mPBVitaInfo.item_slot == null)
        {
            return;
        }
        // The location is built from the inventory type and slot in the snapshot, not from
        // m_CurrInvLocation.
        INVENTORY.TInvLocation loc = new INVENTORY.TInvLocation((INVENTORY.TInventory)mPBVitaInfo.item_slot.inv_type, mPBVitaInfo.item_slot.slot);
        if (selectdBall == null)
        {
            return;
        }
        // This sends selectdBall.slot. selectdBall is set in OnUpdateBallInfo and in SelectBall,
        // together with mCurSelectedBallIndex.
        T3MsgHandle.MsgItem.SendVitalize(loc, selectdBall.slot);
    }

    /// <summary>
    /// List click callback. Selection rules are applied in SelectBall.
    /// </summary>
    void OnBallClicked(int index)
    {
        SelectBall(index);
    }

    void FlushBalls()
    {
    }

    /// <summary>
    /// Only states 101 and 0 can be selected. Null and every other state are rejected.
    /// </summary>
    bool IsBallSelectable(ZentaRix.PBMsgVitBall ball)
    {
        if (ball == null)
        {
            return false;
        }

        if (ball.state == 101 || ball.state == 0)
        {
            return true;
        }

        return false;
    }



    /// <summary>
    /// Chooses the ball to select after a refresh, trying in this order: the ball after the current
    /// one if its state is 101; the current ball if it is selectable; if the current ball is in
    /// state 104, the first selectable ball from the current index onward; otherwise a scan of the
    /// whole list. Example: current index 1 with states [0,104,101] returns index 2.
    /// </summary>
    bool GetDefaultBall(ref int index, ref ZentaRix.PBMsgVitBall pbBall)
    {
        index = -1;
        pbBall = null;
        if (mPBVitaInfo == null)
        {
            return false;
        }

        List<ZentaRix.PBMsgVitBall> ballList = mPBVitaInfo.ball_info;
        if (ballList == null)
        {
            return false;
        }

        // -1 means nothing was selected before, so only the full scan below runs.
        if (mCurSelectedBallIndex != -1)
        {
            int nextBall = mCurSelectedBallIndex + 1;
            if (nextBall < ballList.Count)
            {
                ZentaRix.PBMsgVitBall iBall = ballList[nextBall];

                if (iBall != null && iBall.state == 101)
                {
                    pbBall = iBall;
                    index = nextBall;
                    return true;
                }
            }

            if (mCurSelectedBallIndex < ballList.Count)
            {
                ZentaRix.PBMsgVitBall oBall = ballList[mCurSelectedBallIndex];
                if (IsBallSelectable((oBall)))
                {
                    pbBall = oBall;
                    index = mCurSelectedBallIndex;
                    return true;
                }

                // The forward scan starts at the current index itself, whose state 104 is not
                // selectable, so in effect it finds the next selectable ball.
                if (oBall != null && oBall.state == 104)
                {
                    for (int i = mCurSelectedBallIndex; i < ballList.Count; i++)
                    {
                        ZentaRix.PBMsgVitBall jball = ballList[i];
                        if (jball == null)
                        {
                            continue;
                        }

                        if (IsBallSelectable(jball))
                        {
                            pbBall = jball;
                            index = i;
                            return true;
                        }
                    }
                }
            }
        }

        // This loop has no break, so when several balls are selectable the last one in the list is
        // returned. It returns true only if one was found.
        bool haveNoSelectable = false;

        for (int i = 0; i < ballList.Count; i++)
        {
            ZentaRix.PBMsgVitBall ball = ballList[i];
            if (ball == null)
            {
                continue;
            }
            if (!IsBallSelectable(ball))
            {
                continue;
            }
            pbBall = ball;
            index = i;

            haveNoSelectable = true;
        }
        return haveNoSelectable;
    }

    /// <summary>
    /// Applies the ball chosen by GetDefaultBall. When none is found, the selection is cleared and
    /// the costs are drawn as zero.
    /// </summary>
    void SelectDefaultBall()
    {
        int index = -1;
        ZentaRix.PBMsgVitBall pbBall = null;

        if (!GetDefaultBall(ref index, ref pbBall))
        {
            mCurSelectedBallIndex = -1;
            selectdBall = null;
            OnSelectedSoulChanged(null);
            return;
        }
        SelectBall(index);
    }

    /// <summary>
    /// Selects the ball at an index only when the index is in range, the ball is not null and it is
    /// selectable. Any other input leaves the selection unchanged.
    /// </summary>
    void SelectBall(int index)
    {
        if (index < 0)
        {
            return;
        }

        if (mPBVitaInfo == null)
        {
            return;
        }

        List<ZentaRix.PBMsgVitBall> ballList = mPBVitaInfo.ball_info;
        if (ballList == null)
        {
            return;
        }

        if (index >= ballList.Count)
        {
            return;
        }

        ZentaRix.PBMsgVitBall ball = ballList[index];
        if (ball == null)
        {
            return;
        }

        if (!IsBallSelectable(ball))
        {
            return;
        }

        // Index, ball and cost labels are updated together, so the upgrade button always acts on
        // the ball whose cost is shown.
        mCurSelectedBallIndex = index;
        selectdBall = ball;
        OnSelectedSoulChanged(ball);
    }

    /// <summary>
    /// Looks the ball up again by the stored index in the current snapshot. It returns null when
    /// there is no selection or the index is out of range.
    /// </summary>
    ZentaRix.PBMsgVitBall GetSelectedBall()
    {
        if (mPBVitaInfo == null || mPBVitaInfo.ball_info == null)
        {
            return null;
        }
        if (mCurSelectedBallIndex < 0 || mCurSelectedBallIndex >= mPBVitaInfo.ball_info.Count)
        {
            return null;
        }

        ZentaRix.PBMsgVitBall ball = mPBVitaInfo.ball_info[mCurSelectedBallIndex];

        return ball;
    }
}
