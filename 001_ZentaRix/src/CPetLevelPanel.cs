/*
 * Drives the pet experience panel: the player picks an experience item, chooses how many to use,
 * sees a preview of the resulting level and bar, and sends the use request. Awake finds the
 * widgets under "Anchor/levelup" and wires the buttons. OnShow subscribes to client events and
 * draws the pet's current experience, and OnClose unsubscribes. The chosen item arrives as a
 * SelectUnit parameter of the savvy-refresh event, which sets m_DrugSheet and m_Max from the bag
 * count. Every count change recomputes m_CurExp as count times the item's PetDrug and then calls
 * ExpPreview.
 */
using UnityEngine;
using Common;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3StringManager;

public class CPetLevelPanel : GameUIPanelBase
{
    #region

    /// <summary>
    /// Root for every widget lookup; when it is missing, Awake returns before any button is wired.
    /// </summary>
    private GameObject mLevelObj;

    private UISlider mExpLevelBar;

    private UIProgressBar mExpNewBar;

    private UILabel mExpLevelNum;

    private UILabel mExplevelLabel;

    private UIGameItemEx2 mItemAy;

    private UILabel mItemName;

    private UILabel mItemDes;

    private UIInput mInput;
    #endregion

    /// <summary>
    /// Buttons keep it between 0 and m_Max, and typed input keeps it between 0 and the bag count;
    /// RefreshItem resets it to 1 or 0.
    /// </summary>
    private long m_curNum;//计算出的经验书数量

    /// <summary>
    /// Set from the bag count of the selected item in RefreshSavvy and RefreshExpItemEx; it stays 0
    /// until an item is chosen.
    /// </summary>
    private int m_Max;//最大可用经验书数量

    /// <summary>
    /// Recomputed as m_curNum * PetDrug on each count change, so it is the experience about to be
    /// added; ExpPreview adds it to the pet's current exp.
    /// </summary>
    private long m_CurExp;//所有经验书升级后剩余的经验值

    /// <summary>
    /// Null until a selection arrives; the count handlers and RefreshItem return early while it is
    /// null.
    /// </summary>
    private ItemSheet m_DrugSheet;//经验书表格数据

    /// <summary>
    /// Shown when the savvy event carries no selection, and hidden once one is chosen.
    /// </summary>
    private GameObject m_Tips;
    /// <summary>
    /// Filled from parameter 0 of the savvy event; while it is null, RefreshExpItemEx does nothing,
    /// so item add and remove events have no effect before a selection.
    /// </summary>
    private SelectUnit Selectnode;

    //是否已监听事件
    private bool mEveListen;

    /// <summary>
    /// Looks up all widgets once; the "it0" slot gets a UIGameItemEx2 added at runtime, and
    /// clicking it opens the item selection window.
    /// </summary>
    private void Awake()
    {
        mLevelObj = ObjectCommon.GetChild(gameObject, "Anchor/levelup", false);
        if (null == mLevelObj)
            return;
        mExpLevelBar = ObjectCommon.GetChildComponent<UISlider>(mLevelObj, "Bar0");
        mExpLevelNum = ObjectCommon.GetChildUILabel(mLevelObj, "Bar0/Title");
        mExplevelLabel = ObjectCommon.GetChildUILabel(mLevelObj, "Bar0/Label");
        mExpNewBar = ObjectCommon.GetChildComponent<UIProgressBar>(mLevelObj, "Bar0/inner");

        GameObject itemobj = ObjectCommon.GetChild(mLevelObj, "it0", false);
        if (itemobj != null)
        {
            mItemAy = itemobj.AddComponent<UIGameItemEx2>();
            if (null != mItemAy)
            {
                mItemAy.SetOnClicked(OnButtonDrugClicked);
            }
            m_Tips = ObjectCommon.GetChild(itemobj, "l_tip", false);
        }
        mItemName = ObjectCommon.GetChildUILabel(mLevelObj, "l0");
        mItemDes = ObjectCommon.GetChildUILabel(mLevelObj, "l1");

        UIButton btn = ObjectCommon.GetChildUIButton(mLevelObj, "btn1");
        if (null != btn)
        {
            EventDelegate.Set(btn.onClick, OnClickUseBtn);
        }

        mInput = ObjectCommon.GetChildComponent<UIInput>(mLevelObj, "Input");
        if (mInput != null)
        {
            EventDelegate.Set(mInput.onChange, OnInputTextChange);
        }
        UIButton btnAdd = ObjectCommon.GetChildUIButton(mLevelObj, "btn+");
        if (null != btnAdd)
        {
            EventDelegate.Set(btnAdd.onClick, OnClickAddBtn);
        }
        UIButton btnDes = ObjectCommon.GetChildUIButton(mLevelObj, "btn-");
        if (null != btnDes)
        {
            EventDelegate.Set(btnDes.onClick, OnClickDesBtn);
        }
        UIButton btnMax = ObjectCommon.GetChildUIButton(mLevelObj, "btn2");
        if (null != btnMax)
        {
            EventDelegate.Set(btnMax.onClick, OnClickMaxBtn);
        }
        UIButton btnHelp = ObjectCommon.GetChildUIButton(mLevelObj, "b_t");
        if (null != btnHelp)
        {
            // The help button always passes index 0 to OnHelpBtnClick.
            EventDelegate.Set(btnHelp.onClick, OnHelpBtnClick, 0);
        }

        UIButton btnClose = ObjectCommon.GetChildUIButton(mLevelObj, "btn");
        if (null != btnClose)
        {
            EventDelegate.Set(btnClose.onClick, OnClickClose);
        }
    }

    /// <summary>
    /// FlushUI draws the pet's current exp; the item name, description and count are redrawn only
    /// if an item sheet was already selected.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        FlushUI(null);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    /// <summary>
    /// Zeroes the counts and drops the sheet, so a later show starts with no item selected until
    /// the savvy event arrives again.
    /// </summary>
    public override void OnRemove()
    {
        Selectnode = null;
        m_Tips = null;
        mLevelObj = null;
        mExpLevelBar = null;
        mExpLevelNum = null;
        mExplevelLabel = null;
        mExpNewBar = null;
        mItemName = null;
        mItemDes = null;
        mInput = null;
        m_DrugSheet = null;
        m_CurExp = 0;
        m_Max = 0;
        m_curNum = 0;
        if (mItemAy != null)
        {
            mItemAy.Clear();
            mItemAy = null;
        }
    }

    //设置事件监听
    private void SetEventListen(bool bListen)
    {
        // Calling it again with the same flag does nothing, so this method never registers the
        // handlers twice.
        if (bListen == mEveListen)
            return;
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetExpRefresh, FlushUI);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshPetSavvy, RefreshSavvy);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove, RefreshExpItem);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, RefreshExpItemAdd);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetExpRefresh, FlushUI);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshPetSavvy, RefreshSavvy);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemRemove, RefreshExpItem);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, RefreshExpItemAdd);
            mEveListen = false;
        }
    }
    //使用经验道具后的道具刷新
    private void RefreshExpItem(ClientEvent eve)
    {
        RefreshExpItemEx();
    }
    /// <summary>
    /// Besides recounting, it calls FlushLevel, which resets the count to 1 or 0 and redraws the
    /// bar; the remove handler only recounts.
    /// </summary>
    private void RefreshExpItemAdd(ClientEvent eve)
    {
        RefreshExpItemEx();
        FlushLevel();
    }
    private void FlushUI(ClientEvent eve)
    {
        FlushLevel();
    }
    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("pet_level_panel");
    }

    /// <summary>
    /// Ignores the clicked item and opens the same selection window each time, after setting the
    /// select type to pet level items.
    /// </summary>
    private void OnButtonDrugClicked(UIGameItemEx2 current)
    {
        Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetLevelItem);
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    /// <summary>
    /// With no current pet, a fixed message is shown. With a count of 0, a message keyed by the
    /// item sheet's name is shown instead of sending. Otherwise the pet entity id, item id and
    /// count go to PetManager.SendDrug.
    /// </summary>
    private void OnClickUseBtn()
    {
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PET_LEVEL_NULL");
            return;
        }
		if (m_curNum == 0)
		{
			if (null != m_DrugSheet && null != m_DrugSheet.sheetID)
			{
				Singleton<MessageCodeMgr>.GetInstance().ShowMessage(m_DrugSheet.sheetID.Name);
            }
			return;
        }
        Singleton<PetManager>.GetInstance().SendDrug(Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, (uint)m_DrugSheet.sheetID.ID, (uint)m_curNum);
    }

    #region 定义道具数量操作、按键的接口

    //手动输入经验书数量
    private void OnInputTextChange()
    {
        if (mInput == null || m_DrugSheet == null)
        {
            return;
        }
        int input;
        // If parsing fails, input stays 0, so non-numeric text means zero items. Example: bag
        // holds 5, typed 9 → input 5 and the box is rewritten to "5".
        int.TryParse(mInput.value, out input);
        int iteminBagTol = Singleton<PlayerInvManager>.GetInstance().GetItemCount(m_DrugSheet, TItemAssemble.enBag, false);
        if (input > iteminBagTol)
        {
            input = iteminBagTol;
            mInput.value = iteminBagTol.ToString();
        }
        if (input < 0)
        {
            input = 0;
            mInput.value = "0";
        }
        m_curNum = input;
        // Typed input is clamped between 0 and the bag count; the value is used as entered otherwise.
        m_CurExp = m_curNum * m_DrugSheet.PetDrug;
        ExpPreview();
    }
    private void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        ItemSheet itemsheet = currentSelect.GetSheet();
        if (itemsheet == null)
        {
            return;
        }
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemsheet, ShowTipsType.STT_ItemSheet);

    }
    private void OnClickAddBtn()
    {
        if (m_DrugSheet == null)
        {
            return;
        }
        // Pressing + at the cap keeps the count at m_Max and triggers QuickBuy with the sheet
        // name. Example: m_Max 3, count 3 → 4 → back to 3, isFull true.
        bool isFull = false;
        m_curNum++;
        if (m_curNum > m_Max)
        {
            m_curNum = m_Max;
            isFull = true;
        }
        m_CurExp = m_curNum * m_DrugSheet.PetDrug;
        ExpPreview();
        if (null != mInput)
        {
            mInput.value = m_curNum.ToString();
        }
        if (isFull && m_DrugSheet.sheetID != null)
        {
            Singleton<SuperTradeManager>.GetInstance().QuickBuy(m_DrugSheet.sheetID.Name);
        }
    }
    private void OnClickDesBtn()
    {
        if (m_DrugSheet == null)
        {
            return;
        }
        // From 0 this gives -1, which the clamp returns to 0.
        m_curNum--;
        if (m_curNum <= 0)
        {
            m_curNum = 0;
        }
        m_CurExp = m_curNum * m_DrugSheet.PetDrug;
        if (null != mInput)
        {
            mInput.value = m_curNum.ToString();
        }
        ExpPreview();
    }
    private void OnClickMaxBtn()
    {
        // Without the input box, this button does nothing.
        if (null != mInput && m_DrugSheet != null)
        {
            m_curNum = m_Max;
            m_CurExp = m_Max * m_DrugSheet.PetDrug;
            mInput.value = m_Max.ToString();
            ExpPreview();
        }
    }
    #endregion

    private void OnHelpBtnClick(int index)
    {
        // The help window is keyed by this panel's GameObject name plus the index.
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(gameObject.name, index);

    }

    //刷新界面数据
    private void RefreshSavvy(ClientEvent eve)
    {
        // A null event leaves the selection and counts unchanged.
        if (eve == null)
            return;
        eve.GetParameter<SelectUnit>(ref Selectnode, 0);

        // An empty selection shows the tip and returns, keeping the previous m_DrugSheet and
        // m_Max.
        if (Selectnode == null)
        {
            if (m_Tips != null)
            {
                m_Tips.SetActive(true);
            }
            return;
        }
        if (m_Tips != null)
        {
            m_Tips.SetActive(false);
        }
        // Count stays 0 if the sheet or the item slot is missing, so m_Max becomes 0 and
        // RefreshItem sets the count to 0.
        int count = 0;
        ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(Selectnode.mSheetID);
		if (null != mItemAy && item != null)
		{
			count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(item, TItemAssemble.enBag, false);
			mItemAy.SetSheet(item, count, false);
        }
        m_DrugSheet = item;
        m_Max = count;
        // FlushLevel then resets the count to 1 if the bag holds any of the item.
        FlushLevel();
    }



    //刷新使用经验后的经验值显示
    private void RefreshExpItemEx()
    {
        // Recounts the selected item like RefreshSavvy, but without redrawing; callers decide
        // whether to flush.
        if (Selectnode == null)
            return;
        int count = 0;
        ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(Selectnode.mSheetID);
        if (null != mItemAy && item != null)
        {
            count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(item, TItemAssemble.enBag, false);
            mItemAy.SetSheet(item, count, false);
        }
        m_DrugSheet = item;
        m_Max = count;
    }

    /// <summary>
    /// 刷新经验条显示，设置经验书道具数量：有经验书时为1，否则为0
    /// </summary>
    private void FlushLevel()
    {
        // Writes the current count first; RefreshItem at the end may overwrite it with 1 or 0.
        if (null != mInput)
        {
            mInput.value = m_curNum.ToString();
        }

        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            return;
        }
        if (null != mExpLevelBar)
        {
            // Example: exp 30 and a level max of 120 give a bar of 0.25 and a label of "30/120";
            // the ExpPreview call through RefreshItem then redraws these with the preview.
            float expPer = (float)Singleton<PetManager>.GetInstance().m_CurPetInfo.exp / (float)Singleton<PetManager>.GetInstance().GetCurMaxExp(Singleton<PetManager>.GetInstance().m_CurPetInfo.level);
            mExpLevelBar.value = expPer;
        }
        if (null != mExpNewBar)
        {
            mExpNewBar.value = 0;
        }
        if (null != mExplevelLabel)
        {
            mExplevelLabel.text = string.Format("{0}/{1}", Singleton<PetManager>.GetInstance().m_CurPetInfo.exp, Singleton<PetManager>.GetInstance().GetCurMaxExp(Singleton<PetManager>.GetInstance().m_CurPetInfo.level));
        }
        if (null != mExpLevelNum)
        {
            mExpLevelNum.text = "Lv." + Singleton<PetManager>.GetInstance().m_CurPetInfo.level.ToString();
        }
        RefreshItem();
    }

    /// <summary>
    /// 设置物品，name,Des,intp数量设为1
    /// </summary>
    private void RefreshItem(bool isFool = false)
    {
        // Callers here pass no argument, so ExpPreview always runs; with isFool true, only the
        // texts would be updated.
        if (m_DrugSheet == null)
            return;
        if (m_Max > 0)
        {
            m_curNum = 1;
        }
        else
        {
            m_curNum = 0;
        }
        m_CurExp = m_curNum * m_DrugSheet.PetDrug;
        if (!isFool)
        {
            ExpPreview();
        }
        if (null != mInput)
        {
            mInput.value = m_curNum.ToString();
        }
        if (null != mItemDes)
        {
            mItemDes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("PetEXP"), m_DrugSheet.PetDrug);
        }
        if (null != mItemName)
        {
            mItemName.text = m_DrugSheet.m_Name;
        }
    }

    /// <summary>
    /// 升级预览经验值显示，状态仅改变显示控件
    /// </summary>
    private void ExpPreview()
    {
        // Walks the xp table from the pet's level, adding each level's requirement until the
        // running total exceeds exp + m_CurExp. It shows that level, the remainder into it, and
        // its requirement. Example: level 2, exp 50, m_CurExp 100, Exp[2]=80, Exp[3]=200. At i=2,
        // 150<80 is false; at i=3, the total is 280, so it shows "Lv.3", "70/200" and a bar of
        // 0.35.
        if (Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        PetSheet p = Singleton<SheetManager>.GetInstance().GetSheetByID(Singleton<PetManager>.GetInstance().m_CurPetInfo.sheet_id) as PetSheet;
        if (p == null)
            return;
        XpTableSheet xpSheet = Singleton<SheetManager>.GetInstance().GetSheetByName("pet_levelup.xp_table") as XpTableSheet;
        if (xpSheet == null || xpSheet.Exp == null)
            return;

        long lvlvalue = 0;//对应等级经验累加值
        long curexpadd = m_CurExp + Singleton<PetManager>.GetInstance().m_CurPetInfo.exp;//当前精灵经验值+预期增加经验

        //保存有用数据
        long lcurExp = m_CurExp;
        long lcurNun = m_curNum;

        UserEntity cc = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (cc == null)
        {
            return;
        }
        int userlevel = cc.GetLevelValue();
        int i = (int)Singleton<PetManager>.GetInstance().m_CurPetInfo.level;
        for (; i < xpSheet.Exp.Length; i++)
        {
            lvlvalue += xpSheet.Exp[i];//加上对应经验值
            if (curexpadd < lvlvalue)
            {
                if (null != mExpLevelBar)
                {
                    // With no exp at all and nothing queued, the bar and label show 0 of that
                    // level's requirement.
                    if (curexpadd == 0)
                    {
                        mExpLevelBar.value = 0;
                    }
                    else
                    {
                        float expPer = (float)(curexpadd - (lvlvalue - xpSheet.Exp[i])) / (float)xpSheet.Exp[i];
                        mExpLevelBar.value = expPer;
                    }
                }
                if (null != mExplevelLabel)
                {
                    if (curexpadd == 0)
                    {
                        mExplevelLabel.text = string.Format("{0}/{1}", 0, xpSheet.Exp[i]);
                    }
                    else
                    {
                        mExplevelLabel.text = string.Format("{0}/{1}", curexpadd - (lvlvalue - xpSheet.Exp[i]), xpSheet.Exp[i]);
                    }
                }
                if (null != mExpLevelNum)
                {
                    mExpLevelNum.text = "Lv." + i;
                }
                int curLevelKuo = 0;
                // The cap is the player's level plus the setting mPetLevelUpperLimit, or 0 without
                // settings. Example: player level 40, limit 5, preview level 45 → 45 <= 45, so the
                // bar and label are zeroed.
                if (xyjClient.Setting != null)
                {
                    curLevelKuo = xyjClient.Setting.mPetLevelUpperLimit;
                }
                if (userlevel + curLevelKuo <= i)
                {
                    m_CurExp = lcurExp;//恢复记录值
                    m_curNum = lcurNun;
                   
                    if (null != mExpLevelBar)
                    {
                        mExpLevelBar.value = 0;
                    }
                    if (null != mExplevelLabel)
                    {
                        mExplevelLabel.text = string.Format("{0}/{1}", 0, xpSheet.Exp[i]);
                    }
                }
                return;
            }
        }

        // Reached when the total exp passes every remaining table entry, or when the pet's level
        // is already at or beyond the table length. It shows the table length as the level, "Max"
        // and a full bar.
        if (null != mExpLevelNum)
        {
            mExpLevelNum.text = "Lv." + i;
        }
        if (null != mExplevelLabel)
        {
            mExplevelLabel.text = "Max";
        }
        if (null != mExpLevelBar)
        {
            mExpLevelBar.value = 1;
        }

    }

}
