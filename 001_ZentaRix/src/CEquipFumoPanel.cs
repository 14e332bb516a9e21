/*
 * Drives the equipment attribute-attach screen, which shows a list of eligible equipment, the
 * chosen item, its current attributes, a newly rolled set and a cost item. OnShow subscribes to
 * two client events, seeds the cost slot from the first EquipAttach setting and rebuilds the list.
 * Selecting a row makes FumoItem raise GEEquipFumoItemChanged, which stores the location and sends
 * a Select attach request. A GEEquipFumoItemInfoChanged event carries PBEquipAttachInfo, which
 * fills both attribute columns, the battle-score change and the cost count. The buttons send
 * Attach, BetterAtt or Replace requests for the stored location, and OnClose unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using FenteDex;
using GameEventID=Common.GameEventID;
using ZentaRix;

public class CEquipFumoPanel : GameUIPanelBase
{
    #region varibles
    /// <summary>
    /// Labels for up to three current attributes, bound in Awake to P3/a0/level0-2 and
    /// levelvalue0-2; mNewFumo holds the matching P3/a1 labels for the rolled set.
    /// </summary>
    private PBProLabel[] mCurFumo = new PBProLabel[3];
    private PBProLabel[] mNewFumo = new PBProLabel[3];

    /// <summary>
    /// Number of attribute rows per column; every loop over mCurFumo and mNewFumo uses it, so
    /// server entries past index 2 are never shown.
    /// </summary>
    private const int MAXLABEL = 3;

    /// <summary>
    /// Pairs the class label, coloured by attribute class, with the label showing the attribute
    /// name and value.
    /// </summary>
    private class PBProLabel
    {
        public UILabel mFumoStatus;
        public UILabel mFumoNum;
    }

    /// <summary>
    /// Cost-item slot under "it"; OnShow and FlushCostItem fill it from m_CostSheetItem.
    /// </summary>
    private UIGameItemEx2 mFumoItem;
    private UIListView mlistview;

    private UILabel mIntensify;
    private UILabel mFumoLv;

    /// <summary>
    /// Shows the selected equipment; InitUIInfo and OnEquipItemInfo fill it from mCurrInvLocation.
    /// </summary>
    private UIGameItemEx2 mCurItem;
    /// <summary>
    /// Static so FumoItem.OnInitItem can read its row by index. PushEquipList must assign it before
    /// adding list items, and it outlives any panel instance.
    /// </summary>
    public static List<INVENTORY.TInvLocation> mCurrentInvList = new List<INVENTORY.TInvLocation>();
    /// <summary>
    /// Equipment currently being worked on. Every request button needs it, and PushEquipList uses
    /// it to keep the same row selected after a refresh; null means nothing is selected yet.
    /// </summary>
    private INVENTORY.TInvLocation mCurrInvLocation = null;

    /// <summary>
    /// Records whether the two event handlers are registered, so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen;

    private UIDynamicEffect mCurItemEffect;

    /// <summary>
    /// Attribute list behind the Best button: the rolled set when it has entries, otherwise the
    /// current set, or null when both are empty.
    /// </summary>
    private List<PBProperty> mCurFumoList = null;
    private UIButton mBestBtn;

    /// <summary>
    /// Cost item chosen for the next attach; its position in Setting.EquipAttach decides between
    /// Attach and BetterAtt in OnClickFumoBtn.
    /// </summary>
    private T3Sheets.ItemSheet m_CostSheetItem;

    /// <summary>
    /// Last attach info taken from the server event. FlushCostItem needs it for the required count,
    /// and OnClose drops it.
    /// </summary>
    private PBEquipAttachInfo m_Attchinfo;
    #endregion

    /// <summary>
    /// Binds every widget under Anchor/Window. If that root is missing nothing is bound, and each
    /// later null check skips its widget.
    /// </summary>
    private void Awake()
    {
        GameObject MainWindow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == MainWindow)
        {
            return;
        }

        
        UIButton tipBtn = ObjectCommon.GetChildUIButton(MainWindow, "Btn2");
        if (tipBtn != null)
        {
            EventDelegate.Set(tipBtn.onClick, OnClickHelpBtn);
        }

        UIButton fumoBtn = ObjectCommon.GetChildUIButton(MainWindow, "Btn0");
        if (fumoBtn != null)
        {
            EventDelegate.Set(fumoBtn.onClick, OnClickFumoBtn);
        }

        UIButton replaceBtn = ObjectCommon.GetChildUIButton(MainWindow, "Btn1");
        if (replaceBtn != null)
        {
            EventDelegate.Set(replaceBtn.onClick, OnClickReplaceBtn);
        }

        GameObject child = null;
        child = ObjectCommon.GetChild(MainWindow, "it", false);
        if (null != child)
        {
            mFumoItem = child.AddComponent<UIGameItemEx2>();
            if (null != mFumoItem)
            {
                // Both item slots share OnItemClicked, which tells them apart by whether the slot
                // reports an inventory location.
                mFumoItem.SetOnClicked(OnItemClicked);
            }

            mCurItemEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(child, "produce_effect");
        }

        mlistview = ObjectCommon.GetChildUIListView(MainWindow, "ListView");

        mIntensify = ObjectCommon.GetChildUILabel(MainWindow, "P0/l1");
        mFumoLv = ObjectCommon.GetChildUILabel(MainWindow, "P0/l2");
        if (null != mFumoLv)
        {
            mFumoLv.text = string.Empty;
        }
        

        child = ObjectCommon.GetChild(MainWindow, "P0/it", false);
        if (null != child)
        {
            mCurItem = child.AddComponent<UIGameItemEx2>();
            if (null != mCurItem)
            {
                mCurItem.SetOnClicked(OnItemClicked);
            }
        }

        // Row i of the current column binds level{i} and levelvalue{i}; for example, i = 2 gives
        // P3/a0/level2 and P3/a0/levelvalue2.
        for (int i = 0; i < MAXLABEL; i++)
        {
            PBProLabel _label = new PBProLabel();
            _label.mFumoStatus = ObjectCommon.GetChildUILabel(MainWindow, "P3/a0/level" + i);
            _label.mFumoNum = ObjectCommon.GetChildUILabel(MainWindow, "P3/a0/levelvalue" + i);
            mCurFumo[i] = _label;
        }

        for (int i = 0; i < MAXLABEL; i++)
        {
            PBProLabel _label = new PBProLabel();
            _label.mFumoStatus = ObjectCommon.GetChildUILabel(MainWindow, "P3/a1/level" + i);
            _label.mFumoNum = ObjectCommon.GetChildUILabel(MainWindow, "P3/a1/levelvalue" + i);
            mNewFumo[i] = _label;
        }

        mBestBtn = ObjectCommon.GetChildUIButton(MainWindow, "Btn3");
        if (mBestBtn != null)
        {
            EventDelegate.Set(mBestBtn.onClick, OnClickBestBtn);
        }
    }

    #region GameUIPanel

    /// <summary>
    /// Subscribing before PushEquipList lets an item-changed event raised by the rebuilt list reach
    /// OnEquipItemClicked. Both columns are reset before the list picks a selection.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);

        if (xyjClient.Setting != null && xyjClient.Setting.EquipAttach != null && xyjClient.Setting.EquipAttach.Count > 0)
        {
            T3Sheets.ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(xyjClient.Setting.EquipAttach[0]);
            if (sheet != null && null != mFumoItem)
            {
                // The slot is drawn without counts here; FlushCostItem redraws it with the bag and
                // required counts once attach info exists.
                mFumoItem.SetSheet(sheet, false);

                m_CostSheetItem = sheet;
            }
        }

        LockInfoCur();
        LockInfoPro();

        PushEquipList();
    }

    /// <summary>
    /// Drops widget references and empties both label arrays; ClearData and the Lock methods skip
    /// the resulting null rows.
    /// </summary>
    public override void OnRemove()
    {
        if (null != mFumoItem)
        {
            mFumoItem.Clear();
            mFumoItem = null;
        }
        mlistview = null;
        mIntensify = null;
        mFumoLv = null;
        if (null != mCurItem)
        {
            mCurItem.Clear();
            mCurItem = null;
        }
        System.Array.Clear(mCurFumo, 0, MAXLABEL);
        System.Array.Clear(mNewFumo, 0, MAXLABEL);
        mCurrInvLocation = null;

        mCurItemEffect = null;

        if (mCurFumoList != null)
        {
            mCurFumoList.Clear();
            mCurFumoList = null;
        }

        mBestBtn = null;
    }

    /// <summary>
    /// Forgetting the attach info makes FlushCostItem clear the cost slot until new info arrives;
    /// the handlers are then unsubscribed.
    /// </summary>
    public override void OnClose()
    {
        m_Attchinfo = null;

        SetEventListen(false);
    }
    #endregion

    #region 事件监听
    /// <summary>
    /// Calling with the current state returns at once, so repeated OnShow or OnClose calls never
    /// register duplicate handlers.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipFumoItemChanged, OnEquipItemClicked);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEquipFumoItemInfoChanged, OnEquipItemInfo);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipFumoItemChanged, OnEquipItemClicked);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEquipFumoItemInfoChanged, OnEquipItemInfo);
            mEveListen = false;
        }
    }

    #endregion

    #region func
    /// <summary>
    /// Sends a Replace request for the selected equipment; with no selection it shows No_Fumo
    /// instead.
    /// </summary>
    void OnClickReplaceBtn()
    {
        if (mCurrInvLocation == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("No_Fumo");
            return;
        }

        T3MsgHandle.MsgItem.SendEquipAttachRequest(new PBMsgSlot { inv_type = (int)mCurrInvLocation.InvType, slot = mCurrInvLocation.Slot }, PBAttachOperType.enAttachOper_Replace);
    }

    /// <summary>
    /// Empties every display and forgets the selection. It runs when there is no list view or no
    /// eligible equipment, and the null selection makes the next PushEquipList start at row 0.
    /// </summary>
    void ClearData()
    {
        if (null != mFumoItem)
        {
            mFumoItem.Clear();
        }

        m_CostSheetItem = null;

        if (null != mCurItem)
        {
            mCurItem.Clear();
        }
        if (null != mIntensify)
        {
            mIntensify.text = string.Empty;
        }
        if (null != mFumoLv)
        {
            mFumoLv.text = string.Empty;
        }

        if (mCurFumo != null)
        {
            for (int i = 0; i < MAXLABEL; i++)
            {
                if (mCurFumo[i] == null)
                {
                    continue;
                }

                if (null != mCurFumo[i].mFumoStatus)
                {
                    mCurFumo[i].mFumoStatus.text = string.Empty;
                }

                if (null != mCurFumo[i].mFumoNum)
                {
                    mCurFumo[i].mFumoNum.text = string.Empty;
                }
            }
        }

        if (mNewFumo != null)
        {
            for (int i = 0; i < MAXLABEL; i++)
            {
                if (mNewFumo[i] == null)
                {
                    continue;
                }

                if (null != mNewFumo[i].mFumoStatus)
                {
                    mNewFumo[i].mFumoStatus.text = string.Empty;
                }

                if (null != mNewFumo[i].mFumoNum)
                {
                    mNewFumo[i].mFumoNum.text = string.Empty;
                }
            }
        }

        mCurrInvLocation = null;
    }

    //刷新左侧装备列表
    void PushEquipList()
    {
        // Rebuilds the equipment list from PlayerInvManager. A missing list view or an empty
        // result clears the panel, and the empty case also shows No_Fumo_Equip.
        if (mlistview == null)
        {
            ClearData();
            return;
        }

        mlistview.Clear();
        
        mCurrentInvList = Singleton<PlayerInvManager>.GetInstance().GetCanFumoEquip();

        if (mCurrentInvList == null || mCurrentInvList.Count == 0)
        {
            ClearData();
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("No_Fumo_Equip");
            return;
        }

        int Count = mCurrentInvList.Count;
        // Creates one FumoItem per location; each row fills itself from mCurrentInvList by its
        // index.
        mlistview.AddItem<FumoItem>(Count);

        // With no earlier selection, row 0 is chosen. Otherwise the previous location is searched
        // by InvType and Slot: if it now sits at index 4, the list scrolls to 4 and selects it,
        // and if it has left the list, row 0 is selected.
        if (mCurrInvLocation == null)
        {
            mlistview.SetSelectByIndex(0);
            return;
        }
        else
        {
            bool _bTemp = false;
            for (int i = 0; i < mCurrentInvList.Count; i++)
            {
                if (mCurrentInvList[i] == null)
                {
                    continue;
                }

                if (mCurrentInvList[i].InvType == mCurrInvLocation.InvType
                    && mCurrentInvList[i].Slot == mCurrInvLocation.Slot)
                {
                    _bTemp = true;
                    mlistview.MoveTo(i);
                    mlistview.SetSelectByIndex(i);
                    break;
                }
            }

            if (!_bTemp)
            {
                mlistview.SetSelectByIndex(0);
            }
        }
    }

    /// <summary>
    /// Shows the item tooltip when the slot reports an inventory location. Otherwise it opens the
    /// cost-item selection window, whose choice returns through OnSelectCostItem.
    /// </summary>
    private void OnItemClicked(UIGameItemEx2 currentSelect)
    {
        if(currentSelect == null)
        {
            return;
        }
        INVENTORY.TInvLocation location = currentSelect.GetInfo();

        if(location != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(location, ShowTipsType.STT_TInvLocation);
            return;
        }

        Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_EquipAttachSelect,OnSelectCostItem,"cst_default_title",true);
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    /// <summary>
    /// A param that is not an ItemSheet yields null, and FlushCostItem then empties the cost slot.
    /// </summary>
    void OnSelectCostItem(object param = null)
    {
        m_CostSheetItem = param as T3Sheets.ItemSheet;
        FlushCostItem();
    }

    /// <summary>
    /// Redraws the cost slot with the bag count of the chosen item and the count that m_Attchinfo
    /// requires. Without a cost item, sheet ID or attach info, the slot is cleared instead.
    /// </summary>
    void FlushCostItem()
    {
        if(null == mFumoItem)
        {
            return;
        }
        if(null == m_CostSheetItem || null == m_CostSheetItem.sheetID || null == m_Attchinfo)
        {
            mFumoItem.Clear();
            return;
        }
        int iCount =Singleton<PlayerInvManager>.GetInstance().GetItemCountEx(m_CostSheetItem.sheetID.Name, TItemAssemble.enBag,false);
        mFumoItem.SetSheet(m_CostSheetItem, iCount, m_Attchinfo.item_count, true);
    }

    //右上洗炼按钮
    private void OnClickFumoBtn()
    {
        
        if(null == m_CostSheetItem || null == m_CostSheetItem.sheetID || null == xyjClient.Setting)
        {
            return;
        }

        List<string> listID = xyjClient.Setting.EquipAttach;
        if(null == listID)
        {
            return;
        }

        // Index 0 in EquipAttach selects the basic Attach. Any other index, including -1 when the
        // item is not listed, sends BetterAtt.
        int index = listID.IndexOf(m_CostSheetItem.sheetID.Name);
        PBAttachOperType optype = index == 0 ? PBAttachOperType.enAttachOper_Attach : PBAttachOperType.enAttachOper_BetterAtt;

        if (mCurrInvLocation == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("No_Fumo");
            return;
        }

        T3MsgHandle.MsgItem.SendEquipAttachRequest(new PBMsgSlot { inv_type = (int)mCurrInvLocation.InvType, slot = mCurrInvLocation.Slot }, optype);
    }

    /// <summary>
    /// Shows a tooltip on the Best button that lists each attribute of mCurFumoList as its name,
    /// two spaces and its min-max range, one per line; a min of 10 and a max of 50 gives "Name
    /// 10-50". With no list it shows No_Fumo.
    /// </summary>
    private void OnClickBestBtn()
    {
        if (mCurFumoList == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("No_Fumo");
            return;
        }

        string strTip = string.Empty;

        for (int i = 0; i < mCurFumoList.Count; i++)
        {
            if (mCurFumoList[i] == null)
            {
                continue;
            }

            // The entry at the last index gets no trailing newline.
            if (i == mCurFumoList.Count - 1)
            {
                strTip += Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mCurFumoList[i].funcType, mCurFumoList[i].value) + "  " + mCurFumoList[i].min_value + "-" + mCurFumoList[i].max_value;
            }
            else
            {
                strTip += Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mCurFumoList[i].funcType, mCurFumoList[i].value) + "  " + mCurFumoList[i].min_value + "-" + mCurFumoList[i].max_value + "\n";
            }
        }
        
        if (null != mBestBtn)
        {
            PropertyTipsManager.AdaptiveTipEvent(mBestBtn.gameObject, strTip);
        }
    }

    /// <summary>
    /// Opens the help window under this panel's key at page 0.
    /// </summary>
    private void OnClickHelpBtn()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("equip_fumo_panel", 0);
    }
    #endregion

    #region 事件回调
    /// <summary>
    /// Both columns are reset before the event is checked, so stale attributes vanish even when no
    /// location arrives. A valid location becomes the selection, and InitUIInfo requests its attach
    /// info.
    /// </summary>
    private void OnEquipItemClicked(ClientEvent eve)
    {
        LockInfoCur();
        LockInfoPro();

        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        
        INVENTORY.TInvLocation info = null;
        eve.GetParameter<INVENTORY.TInvLocation>(ref info, 0);
        if (info == null)
        {
            return;
        }

        if (info != null)
        {
            mCurrInvLocation = info;
            InitUIInfo();
        }
    }
    /// <summary>
    /// The attach info is stored before the null checks, so FlushCostItem and OnClose see it even
    /// when the display is not updated. Updating needs a selection and an item still present in the
    /// inventory.
    /// </summary>
    private void OnEquipItemInfo(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        PBEquipAttachInfo info = null;
        eve.GetParameter<PBEquipAttachInfo>(ref info, 0);
        m_Attchinfo = info;

        if(null == info || mCurrInvLocation == null)
        {
            return;
        }

        GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(mCurrInvLocation);
        if (item == null)
        {
            return;
        }

        if (null != mCurItem)
        {
            mCurItem.SetInfo(mCurrInvLocation);
        }

        if (null != mIntensify)
        {
            // The vita value is shown as a percentage; for example, 15 gives "+15%".
            mIntensify.text = string.Format("+{0}%", item.GetVitaValue());
        }

        // An empty current or rolled set resets its column. An empty rolled set also clears the
        // Best list, which the current set may refill below.
        if (info.pro_cur == null || info.pro_cur.properties == null || info.pro_cur.properties.Count == 0)
        {
            LockInfoCur();
        }

        if (info.pro_ech == null || info.pro_ech.properties == null || info.pro_ech.properties.Count == 0)
        {
            LockInfoPro();
            mCurFumoList = null;
        }

        if (null != mFumoLv)
        {
            // The power change is shown only when CEquipRuneManager records Attach or BetterAtt as
            // the current operation. A negative change uses AttachPowerDown with its absolute
            // value in red, so -120 shows 120; zero or a positive change uses AttachPowerUp in
            // green.
            if (Singleton<CEquipRuneManager>.GetInstance().mCurAttachType == PBAttachOperType.enAttachOper_Attach
                || Singleton<CEquipRuneManager>.GetInstance().mCurAttachType == PBAttachOperType.enAttachOper_BetterAtt)
            {
                if(info.change_battle_score < 0)
                {
                    mFumoLv.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AttachPowerDown"), Mathf.Abs(info.change_battle_score).ToString());
                    mFumoLv.color = PkgSetting.DownRed;
                }
                else
                {
                    mFumoLv.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AttachPowerUp"), info.change_battle_score.ToString());
                    mFumoLv.color = PkgSetting.UpGreen;
                }
                
            }
            else
            {
                mFumoLv.text = string.Empty;
            }
        }
        
        // The current set is applied first and the rolled set second, so when both have entries
        // mCurFumoList ends as the rolled set.
        if (info.pro_cur != null && info.pro_cur.properties != null)
        {
            List<PBProperty> fumolist = info.pro_cur.properties;
            SetCurAttach(fumolist);

            if (fumolist.Count > 0)
            {
                mCurFumoList = fumolist;
            }
        }

        if (info.pro_ech != null && info.pro_ech.properties != null)
        {
            List<PBProperty> fumolist = info.pro_ech.properties;
            SetProAttach(fumolist);

            if (fumolist.Count > 0)
            {
                mCurFumoList = fumolist;
            }
        }

        // Refreshes the cost count now that m_Attchinfo holds the required item count.
        FlushCostItem();
    }
    #endregion

    /// <summary>
    /// Shows the chosen equipment, blanks the vita text and sends a Select request for its
    /// location. The attribute columns are filled only later, by OnEquipItemInfo.
    /// </summary>
    private void InitUIInfo()
    {
        if (mCurrInvLocation == null)
        {
            return;
        }
        if (null != mCurItem)
        {
            mCurItem.SetInfo(mCurrInvLocation);
        }

        if (null != mIntensify)
        {
            mIntensify.text = string.Empty;
        }
        T3MsgHandle.MsgItem.SendEquipAttachRequest(new PBMsgSlot { inv_type = (int)mCurrInvLocation.InvType, slot = mCurrInvLocation.Slot }, PBAttachOperType.enAttachOper_Select);
    }

    /// <summary>
    /// Shows every current-attribute row as locked: no class text and the NoPropClass string, both
    /// in grey.
    /// </summary>
    private void LockInfoCur()
    {
        if (mCurFumo != null)
        {
            for (int i = 0; i < MAXLABEL; i++)
            {
                if (mCurFumo[i] == null)
                {
                    continue;
                }

                if (null != mCurFumo[i].mFumoStatus)
                {
                    mCurFumo[i].mFumoStatus.text = string.Empty;
                    mCurFumo[i].mFumoStatus.color = PkgSetting.ClassGrey;
                }

                if (null != mCurFumo[i].mFumoNum)
                {
                    mCurFumo[i].mFumoNum.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoPropClass");
                    mCurFumo[i].mFumoNum.color = PkgSetting.ClassGrey;
                }
            }
        }
    }

    /// <summary>
    /// Blanks every rolled-attribute row; unlike LockInfoCur, it keeps the colours and shows no
    /// placeholder.
    /// </summary>
    private void LockInfoPro()
    {
        if (mNewFumo != null)
        {
            for (int i = 0; i < MAXLABEL; i++)
            {
                if (mNewFumo[i] == null)
                {
                    continue;
                }

                if (null != mNewFumo[i].mFumoStatus)
                {
                    mNewFumo[i].mFumoStatus.text = string.Empty;
                }

                if (null != mNewFumo[i].mFumoNum)
                {
                    mNewFumo[i].mFumoNum.text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Resetting the column first keeps rows without a matching entry locked. Entry i fills row i
    /// only while i is below three, and a null entry leaves its row locked.
    /// </summary>
    private void SetCurAttach(List<PBProperty> mlist)
    {
        LockInfoCur();
        if (mlist == null)
        {
            return;
        }

        for (int i = 0; i < mlist.Count; i++)
        {
            if (mlist[i] == null)
            {
                continue;
            }

            if (i < mCurFumo.Length && mCurFumo[i] != null)
            {
                if (null != mCurFumo[i].mFumoStatus)
                {
                    // Class text and colour both come from the entry's prop_class.
                    mCurFumo[i].mFumoStatus.text = Singleton<CEquipRuneManager>.GetInstance().GetEquipAttachClass((PBAttachPropClass)mlist[i].prop_class);
                    mCurFumo[i].mFumoStatus.color = Singleton<CEquipRuneManager>.GetInstance().GetEquipAttachColor((PBAttachPropClass)mlist[i].prop_class);
                }
                if (null != mCurFumo[i].mFumoNum)
                {
                    // Modes 1 and 2 show a flat value formatted by PropertyManager. Modes 3 and 4
                    // store hundredths of a percent, so 1250 shows as +12.5%. Any other mode keeps
                    // the reset text but still changes colour.
                    if (mlist[i].funcMode == 1 || mlist[i].funcMode == 2)
                    {
                        mCurFumo[i].mFumoNum.text = string.Format("{0} +{1}({2}{3})",
                                                    Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mlist[i].funcType, mlist[i].value),
                                                    Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, mlist[i].value),
                                                    mlist[i].quality,
                                                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("Star"));
                    }
                    else if (mlist[i].funcMode == 3 || mlist[i].funcMode == 4)
                    {
                        mCurFumo[i].mFumoNum.text = string.Format("{0} +{1}%({2}{3})",
                                                    Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mlist[i].funcType, mlist[i].value),
                                                    mlist[i].value / 100.0f,
                                                    mlist[i].quality,
                                                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("Star"));
                    }

                    mCurFumo[i].mFumoNum.color = Singleton<CEquipRuneManager>.GetInstance().GetEquipAttachColor((PBAttachPropClass)mlist[i].prop_class);
                }
            }
        }
    }

    /// <summary>
    /// Fills the rolled column the same way SetCurAttach fills the current one. The produce effect
    /// plays whenever the list is non-null, even when it is empty.
    /// </summary>
    private void SetProAttach(List<PBProperty> mlist)
    {
        LockInfoPro();
        if (mlist == null)
        {
            return;
        }

        if (null != mCurItemEffect)
        {
            mCurItemEffect.OnPlay();
        }

        for (int i = 0; i < mlist.Count; i++)
        {
            if (mlist[i] == null)
            {
                continue;
            }

            if (i < mNewFumo.Length && mNewFumo[i] != null)
            {
                if (null != mNewFumo[i].mFumoStatus)
                {
                    mNewFumo[i].mFumoStatus.text = Singleton<CEquipRuneManager>.GetInstance().GetEquipAttachClass((PBAttachPropClass)mlist[i].prop_class);
                    mNewFumo[i].mFumoStatus.color = Singleton<CEquipRuneManager>.GetInstance().GetEquipAttachColor((PBAttachPropClass)mlist[i].prop_class);
                }
                if (null != mNewFumo[i].mFumoNum)
                {
                    if (mlist[i].funcMode == 1 || mlist[i].funcMode == 2)
                    {
                        mNewFumo[i].mFumoNum.text = string.Format("{0} +{1}({2}{3})",
                                                    Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mlist[i].funcType, mlist[i].value),
                                                    Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)mlist[i].funcType, mlist[i].value),
                                                    mlist[i].quality,
                                                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("Star"));
                    }
                    else if (mlist[i].funcMode == 3 || mlist[i].funcMode == 4)
                    {
                        mNewFumo[i].mFumoNum.text = string.Format("{0} +{1}%({2}{3})",
                                                    Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)mlist[i].funcType, mlist[i].value),
                                                    mlist[i].value / 100.0f,
                                                    mlist[i].quality,
                                                    T3StringManager.StringManagerParser.instance().GetStaticStringVal("Star"));
                    }

                    mNewFumo[i].mFumoNum.color = Singleton<CEquipRuneManager>.GetInstance().GetEquipAttachColor((PBAttachPropClass)mlist[i].prop_class);
                }
            }
        }
    }
}
