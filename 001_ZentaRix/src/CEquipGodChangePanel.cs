/*
 * Runs a panel where the player picks an equipment item, sees the resulting item and its costs,
 * and confirms the change. Awake finds the widgets and wires the buttons. OnShow subscribes two
 * handlers, and OnClose removes the same two. Choosing an item stores its location in mOldInvLoc,
 * sends a cost request and records its enchant level. FlushMoney then fills the result slot and
 * cost labels from CJobManager, and the confirm path sends the request. The success event resets
 * the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using ZentaRix;
using Common;
using GamesirSDK;
using FenteDex;

public class CEquipGodChangePanel : GameUIPanelBase
{
    private UIGameItemEx2 mOldEquip;
    private UIGameItemEx2 mNewEquip;
    /// <summary>
    /// Location of the chosen item, and null while nothing is chosen. OnSure and SendMsg send
    /// nothing while it is null, and OnSelectEquipClick uses it to choose between opening the list
    /// and resetting the panel.
    /// </summary>
    private INVENTORY.TInvLocation mOldInvLoc;
    private GameObject mLabelObj;
    private UILabel mQianBi;
    private UILabel mYuanBao;
    private UILabel mBYuanBao;
    private GameObject mQianBiObj;
    private GameObject mYuanBaoObj;
    private GameObject mBYuanBaoObj;
    private ExUICheckbox mProChkBox;
    private UIDynamicEffect mEffect;
    private GameObject mTargetObj; 

    // 灵石
    private uint mUnUYunBao = 0;
    
    /// <summary>
    /// Result item sheet set in FlushMoney. OnClickChangeBtn puts its name into the confirmation
    /// text, and while it is null the EquipTransNull text is used instead.
    /// </summary>
    private T3Sheets.ItemSheet sheetItem = null;

    //保持装备强化等级 在替换装备后 类型不会改变
    private int mEnchantlv = 0;
    
    /// <summary>
    /// Each lookup is null-checked, so a missing child leaves only that feature unwired. If
    /// Anchor/Window is missing, every field stays null, which is why later methods guard their
    /// fields.
    /// </summary>
    private void Awake()
    {
        GameObject windowContainer = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == windowContainer)
        {
            return;
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(windowContainer, "lv0/bquit");
        if (null != closeBtn)
        { 
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }
        UIButton infoBtn = ObjectCommon.GetChildUIButton(windowContainer, "lv0/Button");

        if (null != infoBtn)
        {
            EventDelegate.Set(infoBtn.onClick, OnClickHelpBtn);
        }
        UIButton changeBtn = ObjectCommon.GetChildUIButton(windowContainer, "b_ok");

        if (null != changeBtn)
        {
            EventDelegate.Set(changeBtn.onClick, OnClickChangeBtn);
        }
            
        GameObject equip = null;
        equip = ObjectCommon.GetChild(windowContainer, "zb/it0", false);
        if (null != equip)
        {
            // The item components are added at runtime, and OnRemove clears them.
            mOldEquip = equip.AddComponent<UIGameItemEx2>();
            if (null != mOldEquip)
            {
                mOldEquip.SetOnClicked( OnSelectEquipClick );
            }
        }
        equip = ObjectCommon.GetChild(windowContainer, "zb/it3", false);
        if (null != equip)
        {
            mNewEquip = equip.AddComponent<UIGameItemEx2>();
            if (null != mNewEquip)
            {
                mNewEquip.SetOnClicked( OnSelectEquipNewClick);
            }
        }
        mLabelObj = ObjectCommon.GetChild(windowContainer, "zb/l_tips0", false);
        mQianBi = ObjectCommon.GetChildUILabel(windowContainer, "p1/Label1");
        if (null != mQianBi)
        {
            mQianBi.text = string.Empty;
        }
        mYuanBao = ObjectCommon.GetChildUILabel(windowContainer, "p2/Label1");
        if (null != mYuanBao)
        {
            mYuanBao.text = string.Empty;
        }
        mBYuanBao = ObjectCommon.GetChildUILabel(windowContainer, "p3/Label1");
        if (null != mBYuanBao)
        {
            mBYuanBao.text = string.Empty;
        }
        
        mTargetObj = ObjectCommon.GetChild(windowContainer, "l2", false);
        mQianBiObj = ObjectCommon.GetChild(windowContainer, "p1", false);
        mYuanBaoObj = ObjectCommon.GetChild(windowContainer, "p2", false);
        mBYuanBaoObj = ObjectCommon.GetChild(windowContainer, "p3", false);
        // The checkbox starts unchecked. Its click handler refreshes the costs and the effect.
        mProChkBox = ObjectCommon.GetChildCheckBox(windowContainer, "cb");
        if (mProChkBox != null)
        {
            mProChkBox.isChecked = false;
            mProChkBox.onClickEvent = OnClickFashionProChkBox;
        }
        // The effect is looked up under the panel root, not the window container.
        mEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "cb/effect");
    }

    public override void OnShow( object showParam=null)
    {
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGodEquipChangeMoney, FlushMoney);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGodEquipChangeSuccess, ChangeSuccess);
       
        // Each show starts with no item chosen. Because the reset unchecks the box,
        // ChangeEffectStatus then closes the effect.
        ClearTipsLabel();
        ChangeEffectStatus();
    }
    /// <summary>
    /// Drops the widget references. Event handlers are removed in OnClose, not here.
    /// </summary>
    public override void OnRemove()
    {
        if (null != mOldEquip)
        {
            mOldEquip.Clear();
        }
        mOldEquip = null;
        if (null != mNewEquip)
        {
            mNewEquip.Clear();
        }
        mNewEquip = null;

        mLabelObj = null;
        mQianBi = null;
        mYuanBao = null;
        mQianBiObj = null;
        mYuanBaoObj = null;
        mProChkBox = null;
        mEffect = null;
        mBYuanBao = null;
        mBYuanBaoObj = null;
        mTargetObj = null;
    }
    public override void OnClose()
    {
        if (mOldInvLoc != null)
        {
            mOldInvLoc = null;
        }
        mUnUYunBao = 0;
        sheetItem = null;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGodEquipChangeMoney, FlushMoney);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGodEquipChangeSuccess, ChangeSuccess);
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("godequipchange_panel");
    }
    void OnClickHelpBtn()
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("godequipchange_panel", 0);
    }
    /// <summary>
    /// With a result sheet, the text is one of two format strings filled with the result name,
    /// picked by the checkbox. Without one, a fixed text is used. OnSure runs when the player
    /// confirms.
    /// </summary>
    void OnClickChangeBtn()
    {
        string content = string.Empty;
        if (sheetItem != null)
        {
            if (mProChkBox != null && mProChkBox.isChecked)
            {
                content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipTransChecked"), sheetItem.m_Name);
            }
            else
            {
                content = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipTrans"), sheetItem.m_Name);
            }
        }
        else
        {
            content = T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipTransNull");
        }
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(content, OnSure, null, TConsumeFunction.None);
    }
    
    void OnSure()
    {
        if (mOldInvLoc == null || null == mProChkBox)
        {
            return;
        }
        // The checked path sends right away, with no consume prompt.
        if (mProChkBox.isChecked)
        {
            SendMsg();
        }
        else
        {
            // The unchecked path writes the current no-notice state back under its key, adding the
            // key the first time. If no-notice is set it sends directly; otherwise WantConsume
            // asks for mUnUYunBao and calls SendMsg.
            bool noNotice = Singleton<AffrimManager>.GetInstance().GetNoNoticeState(TConsumeFunction.enEquipTransUnlegacy);
            bool haskey = Singleton<AffrimManager>.GetInstance().IsHaveNoNoticeKey(TConsumeFunction.enEquipTransUnlegacy);
            if (!haskey)
            {
                Singleton<AffrimManager>.GetInstance().AddNoticeKey(TConsumeFunction.enEquipTransUnlegacy, noNotice);
            }
            else
            {
                Singleton<AffrimManager>.GetInstance().ChangeNoNotice(TConsumeFunction.enEquipTransUnlegacy, noNotice);
            }
            if (noNotice)
            {
                SendMsg();
            }
            else
            {
                Singleton<VItemManager>.GetInstance().WantConsume(TConsumeFunction.enEquipTransUnlegacy, (int)mUnUYunBao, SendMsg, null, null, false);
            }
        }
    }

    
    void SendMsg()
    {
        if (mOldInvLoc == null || null == mProChkBox)
        {
            return;
        }
        // The checkbox state is read when the request is sent, not when the player confirmed.
        T3MsgHandle.MsgChangeJob.SendEquipTransRequest(new PBMsgSlot() { inv_type = (System.Int32)mOldInvLoc.InvType, slot = mOldInvLoc.Slot }, mProChkBox.isChecked);
    }
    void OnSelectEquipClick(UIGameItemEx2 currentSelect)
    {
        // The first click opens the list filtered by Setting.ChangeEquipClass, and nothing happens
        // if Setting is null. A click while an item is chosen resets the panel instead.
        if (mOldInvLoc == null)
        {
            if (xyjClient.Setting != null)
            {
                List<INVENTORY.TInvLocation> listItem = Singleton<PlayerInvManager>.GetInstance().GetEquipShenList(xyjClient.Setting.ChangeEquipClass);
                Singleton<CommonSelectManager>.GetInstance().ShowItemSelect(CommonSelectType.CST_EquipGoldChange, OnEquipSelectd, listItem);
            }
        }
        else
        {
            ClearTipsLabel();
        }
    }

    public void OnEquipSelectd(object param)
    {
        // Any parameter that is not a TInvLocation is ignored.
        INVENTORY.TInvLocation select = param as INVENTORY.TInvLocation;
        if (select == null)
        {
            return;
        }
        mOldInvLoc = select;
        if (null != mLabelObj)
        {
            mLabelObj.SetActive(false);
        }
        if (mOldEquip != null)
        {
            mOldEquip.SetInfo(select, ERole.NB_ROLES, ESex.NoSex);
        }
        // The cost labels stay hidden until the GEGodEquipChangeMoney event runs FlushMoney.
        T3MsgHandle.MsgChangeJob.SendEquipTransCostRequest(new PBMsgSlot() { inv_type = (System.Int32)select.InvType,slot = select.Slot });

        // FlushMoney applies this level to the result slot.
        KeepEnchantLv(select);
    }

    void OnSelectEquipNewClick( UIGameItemEx2 currentSelect)
    {
        // An empty result slot shows no tooltip.
        if (null == currentSelect)
        {
            return;
        }
        if (currentSelect.GetSheet() == null)
        {
            return;
        }
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSelect.GetSheet(), ShowTipsType.STT_ItemSheet);
    }
    /// <summary>
    /// 清除文字提示
    /// </summary>
    private void ClearTipsLabel()
    {
        // Returns the panel to its no-item state: the hint label shows, the location is dropped,
        // both slots clear, the cost groups and target hide, and the box is unchecked. Both
        // deselecting and a successful change use it.
        if (null != mLabelObj)
        {
            mLabelObj.SetActive(true);
        }
        if (null != mQianBi)
        {
            mQianBi.text = string.Empty;
        }
        if (null != mYuanBao)
        {
            mYuanBao.text = string.Empty;
        }
        if (null != mYuanBao)
        {
            mYuanBao.text = string.Empty;
        }
        if (mOldInvLoc != null)
        {
            mOldInvLoc = null;
        }
        if (mOldEquip != null)
        {
            mOldEquip.Clear();
        }
        if (mNewEquip != null)
        {
            mNewEquip.Clear();
        }
        if (null != mQianBiObj)
        {
            mQianBiObj.SetActive(false);
        }
        if (null != mYuanBaoObj)
        {
            mYuanBaoObj.SetActive(false);
        }
        if (null != mBYuanBaoObj)
        {
            mBYuanBaoObj.SetActive(false);
        }
        if (null != mTargetObj)
        {
            mTargetObj.SetActive(false);
        }
        if (mProChkBox != null)
        {
            mProChkBox.isChecked = false;
        }

    }

    void OnClickFashionProChkBox()
    {
        // Costs are refreshed only while an item is chosen. Toggling switches between
        // CJobManager's checked and default cost lists.
        if (mOldInvLoc != null)
        {
            FlushMoney(null);
        }
        ChangeEffectStatus();
    }

    /// <summary>
    /// The effect plays while the box is checked and closes otherwise.
    /// </summary>
    private void ChangeEffectStatus()
    {
        if (mEffect == null || mProChkBox == null)
        {
            return;
        }
        if (mProChkBox.isChecked)
        {
            mEffect.OnPlay();
        }
        else
        {
            mEffect.OnClose();
        }
    }


    /// <summary>
    /// 刷新银子和仙玉
    /// </summary>
    private void FlushMoney(ClientEvent eve)
    {
        // The result slot is filled only while it is empty, so later refreshes such as checkbox
        // toggles keep it. If the sheet is unknown, the slot is cleared but the target object
        // still shows. The event argument is unused, and the checkbox handler passes null.
        if (null != mNewEquip && mNewEquip.GetSheet() == null)
        {
            sheetItem = Singleton<SheetManager>.GetInstance().GetItemSheet(Singleton<CJobManager>.GetInstance().mReslutSheet);
            if (sheetItem != null)
            {
                mNewEquip.SetSheet(sheetItem,false);
                mNewEquip.FlushPolishLv(mEnchantlv);
            }
            else
            {
                mNewEquip.Clear();
            }
            if (null != mTargetObj)
            {
                mTargetObj.SetActive(true);  
            }
        }
        bool IsCheck = false;
        if (mProChkBox != null && mProChkBox.isChecked)
        {
            IsCheck = true;
        }
        if (IsCheck)
        {
            InitMoney(Singleton<CJobManager>.GetInstance().mChecekMoney, IsCheck);
        }
        else
        {
            InitMoney(Singleton<CJobManager>.GetInstance().mDefaultMoney, IsCheck);
        }
        
    }
    private void InitMoney(List<PBCostMoney> mlist, bool IsCheck)
    {
        // All three cost groups are hidden first, so only the types present in the list show. A
        // null list leaves all three hidden.
        if (null != mQianBiObj)
        {
            mQianBiObj.SetActive(false);
        }
        if (null != mYuanBao)
        {
            mYuanBaoObj.SetActive(false);
        }
        if (null != mBYuanBao)
        {
            mBYuanBaoObj.SetActive(false);
        }
        if (mlist == null)
        {
            return;
        }
        // Each matching entry overwrites its label, so with two type 8 or 14 entries the later
        // number shows.
        for (int i = 0; i < mlist.Count; i++)
        {
            if (mlist[i] == null)
            {
                continue;
            }
            if (mlist[i].type == 8 || mlist[i].type == 14)//银子、圣石
            {
                if (null != mQianBi)
                {
                    mQianBi.text = mlist[i].num.ToString();
                }
                if (null != mQianBiObj)
                {
                    mQianBiObj.SetActive(true);
                }
            }
            else if (mlist[i].type == 5)//元宝
            {
                if (null != mYuanBao)
                {
                    mYuanBao.text = mlist[i].num.ToString();
                }
                if (null != mYuanBao)
                {
                    mYuanBaoObj.SetActive(true);
                }
            }
            else if (mlist[i].type == 6)//帮贡
            {
                if (null != mBYuanBao)
                {
                    mBYuanBao.text = mlist[i].num.ToString();
                }
                if (null != mBYuanBao)
                {
                    mBYuanBaoObj.SetActive(true);
                }
                // Checked refreshes leave this amount alone. For example, a default type 6 entry
                // of 200 sets it to 200, and a later checked list with 500 keeps it at 200.
                if (!IsCheck)
                {
                    mUnUYunBao = mlist[i].num;
                }
            }
        }
    }

    private void ChangeSuccess(ClientEvent eve)
    {
        // Clearing the result slot lets the next FlushMoney fill it again.
        ClearTipsLabel();
    }

    //如果改装成功 需保证强化等级不发生变化
    private void KeepEnchantLv(INVENTORY.TInvLocation invLocation)
    {
        // A null location or empty slot keeps the previous mEnchantlv value.
        if (invLocation == null)
        {
            return;
        }
        GameItemSlot mSlot = Singleton<PlayerInvManager>.GetInstance().GetItem(invLocation);
        if (mSlot==null)
        {
            return;
        }

        mEnchantlv = mSlot.GetEnchantLv();
    }
}
