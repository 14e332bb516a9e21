/*
 * Runs a pet panel that shows the pet's present growth values and skills on one side and the
 * values held in its rena_replace or intell_rena data on the other, and lets the player request a
 * new result or accept the shown one. Awake caches the widgets once. OnShow registers client
 * events and presses the first tab. The two tab handlers set mBackType, which chooses between the
 * EPRT_ALL and EPRT_SENIOR_INTELLIGENCE modes for every later refresh. FlushBack has to run before
 * FlushNewUI, FlushNewRenaIntellUI and FlushItem, because it loads m_petSheet and they depend on
 * it. Pet data is read again from PetManager's m_CurPetInfo on each refresh, and requests go out
 * through MsgPet.
 */
using UnityEngine;
using System.Collections.Generic;
using T3MsgHandle;
using T3Sheets;
using ZentaRix;
using FenteDex;
using T3StringManager;
using System;
using Common;

/// <summary>
/// Lifetime runs Awake once, then any number of OnShow and OnClose pairs, then OnRemove to drop
/// references. The event handlers are delegates bound to this instance, and mEveListen records
/// whether they are currently registered.
/// </summary>
public class CPetReplacePanel : GameUIPanelBase
{
    /// <summary>
    /// Holds the widgets of one value row. It is a struct, so Awake fills a local copy and then
    /// stores it in the array; a field change on a copy would be lost.
    /// </summary>
    struct AptitudeBar
    {
        public UISlider mAptitude;
        public UILabel mAptitudeTitle;
        public UILabel mAptitudeNum;

        public GameObject mUpArrow;
        public GameObject mDownArrow;
    };
    /// <summary>
    /// Rows for the pet's present values, bound to P0/Bar0 through P0/Bar5. The refresh methods use
    /// indexes 0 to 4 for con, spr, str, wis and sta in that order, and index 5 for grow_battle.
    /// </summary>
    private AptitudeBar[] mChildBar = new AptitudeBar[MAXGROW];
    /// <summary>
    /// Rows for the values from rena_replace or intell_rena, bound to P1/Bar0 through P1/Bar5.
    /// Unlike mChildBar, these rows also carry up and down arrows that compare each value with the
    /// present one.
    /// </summary>
    private AptitudeBar[] mChildBar1 = new AptitudeBar[MAXGROW];
    /// <summary>
    /// The array initializers above can use MAXGROW even though it is declared later, because a
    /// const is fixed at compile time. It also bounds the Awake loops and the Array.Clear calls.
    /// </summary>
    private const int MAXGROW = 6;

    /// <summary>
    /// Clicking it sets mBackType to EPRT_ALL and shows the skill lists.
    /// </summary>
    private ExUITab mAllTab = null;
    /// <summary>
    /// Clicking it sets mBackType to EPRT_SENIOR_INTELLIGENCE and swaps the skill area for the
    /// mTishiObj area, which holds the battle score label.
    /// </summary>
    private ExUITab mZiZhiTab = null;
    /// <summary>
    /// Shows the bound-money cost of the active mode. FlushItem turns it red when the player's
    /// bound money is below that cost.
    /// </summary>
    private UILabel mGoldLabel = null;
    private GameObject mSkillObj = null;
    private GameObject mTishiObj = null;
    /// <summary>
    /// Skill slots for the present pet, rebuilt with 12 entries by PlushUIListView(true).
    /// </summary>
    private UIListView mSkillList = null;
    /// <summary>
    /// Skill slots for the right side, rebuilt by PlushUIListView(false) and emptied again by
    /// ClearInfo.
    /// </summary>
    private UIListView mSkillList1 = null;
    /// <summary>
    /// Shows the cost item of the active mode. OnClickBack and OnSureBtn refuse to send while it
    /// holds no sheet.
    /// </summary>
    private UIGameItemEx2 mItem = null;
    private UILabel mBattleScore = null;
    /// <summary>
    /// Loaded by FlushBack from the pet's sheet_id. While it is null, the right-side refresh
    /// methods and FlushItem return early.
    /// </summary>
    private PetSheet m_petSheet = null;
    /// <summary>
    /// Lets SetEventListen skip repeated calls, so handlers are neither added twice nor removed
    /// twice.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// Mode chosen by the last tab click. It selects the data source, the cost fields, the
    /// confirmation text and the mode sent with requests. A value whose int is 0 makes OnSureBtn,
    /// OnClickChange and IsCanReplace refuse.
    /// </summary>
    private EPetRenascenceType mBackType = EPetRenascenceType.EPRT_UNKNOW;

    public CPetReplacePanel()
    {
        
    }

    private void Awake()
    {
        // If Anchor/Window is missing, Awake returns before binding anything and every field stays
        // null. Past this point each missing child is skipped on its own, so a partial layout
        // still binds what it can.
        GameObject window = ObjectCommon.GetChild(base.gameObject, "Anchor/Window", false);
        if (null == window)
            return;

        // The close button is looked up from the panel root under trAnchor, not inside the window.
        UIButton btnClose = ObjectCommon.GetChildUIButton(base.gameObject, "trAnchor/Btn0");
        if (null != btnClose)
            EventDelegate.Set(btnClose.onClick, OnClickClose);
        
        mAllTab = ObjectCommon.GetChildExUITab(window, "Tab0");
        if (null != mAllTab)
        {
            mAllTab.OnClickHandler = OnAllTab;
        }
        mZiZhiTab = ObjectCommon.GetChildExUITab(window, "Tab1");
        if ( null != mZiZhiTab )
        {
            mZiZhiTab.OnClickHandler = OnZiZhiTab;
        }

        // The p2 object serves twice: its l2 child is the cost label, and p2 itself is the button
        // that opens the money tip.
        mGoldLabel = ObjectCommon.GetChildUILabel(window,"p2/l2");
        mSkillObj = ObjectCommon.GetChild(window, "jineng", false);
        mTishiObj = ObjectCommon.GetChild(window, "tishi", false);
        mBattleScore = ObjectCommon.GetChildUILabel(mTishiObj, "l3");
        if (null != mSkillObj)
        {
            mSkillList = ObjectCommon.GetChildComponent<UIListView>(mSkillObj, "listview/ListView");
            mSkillList1 = ObjectCommon.GetChildComponent<UIListView>(mSkillObj, "listview1/ListView");
        }

        // The 8 given here reaches OnClickMoneyTipBtn as its index, where it is cast to
        // TConsumeType.
        UIButton addMoneyBtn = ObjectCommon.GetChildUIButton(window, "p2");
        if (addMoneyBtn != null)
            EventDelegate.Set(addMoneyBtn.onClick, OnClickMoneyTipBtn, 8);

        UIButton btnBack = ObjectCommon.GetChildUIButton(window, "btn1");
        if ( null != btnBack )
        {
            EventDelegate.Set(btnBack.onClick, OnClickBack);
        }
        
        UIButton btnChange = ObjectCommon.GetChildUIButton(window, "btn2");
        if ( null != btnChange )
        {
            EventDelegate.Set(btnChange.onClick, OnClickChange);
        }

        GameObject itemObj = ObjectCommon.GetChild(window, "it0", false);
        if ( null != itemObj )
        {
            // The item widget is added to it0 as a new component at runtime, not found on it.
            // Clicking it opens the tooltip through OnEquipItemClicked.
            mItem = itemObj.AddComponent<UIGameItemEx2>();
            if ( null != mItem )
            {
                mItem.SetOnClicked(new UIGameItemEx2.HandleItemClicked(OnEquipItemClicked));
            }
        }

        // Builds the present-value rows. If a slider is missing, its title and number stay null
        // and every later write to that row is skipped.
        for (int count = 0; count < MAXGROW; ++count)
        {
            AptitudeBar bar = new AptitudeBar();
            bar.mAptitude = ObjectCommon.GetChildComponent<UISlider>(window, "P0/Bar" + count);
            bar.mAptitudeTitle = null;
            bar.mAptitudeNum = null;
            if (null != bar.mAptitude)
            {
                bar.mAptitudeTitle = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Title");
                bar.mAptitudeNum = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Label");
            }

            mChildBar[count] = bar;
        }

        // Builds the right-side rows. The arrows are hidden here so that none show until
        // SingleAttributeNew or FlushNewUI compares values.
        for (int count = 0; count < MAXGROW; ++count)
        {
            AptitudeBar bar = new AptitudeBar();
            bar.mAptitude = ObjectCommon.GetChildComponent<UISlider>(window, "P1/Bar" + count);
            bar.mAptitudeTitle = null;
            bar.mAptitudeNum = null;
            if (null != bar.mAptitude)
            {
                bar.mAptitudeTitle = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Title");
                bar.mAptitudeNum = ObjectCommon.GetChildUILabel(bar.mAptitude.gameObject, "Label");
                bar.mUpArrow = ObjectCommon.GetChild(bar.mAptitude.gameObject, "ss_up", false);
                if (null != bar.mUpArrow)
                {
                    bar.mUpArrow.SetActive(false);
                }
                bar.mDownArrow = ObjectCommon.GetChild(bar.mAptitude.gameObject, "ss_down", false);
                if (null != bar.mDownArrow)
                {
                    bar.mDownArrow.SetActive(false);
                }

            }

            mChildBar1[count] = bar;
        }
    }

	public override void OnShow(object showParam = null)
	{
        // Events are registered before the tab is pressed, so refreshes that follow can already
        // hear the client events.
        SetEventListen(true);

        if (null != mAllTab)
        {
            mAllTab.pressed = true;
        }
	}

	public override void OnClose()
	{
        // Only unregisters the events. Widget contents, m_petSheet and mBackType are kept as they
        // were for the next OnShow.
        SetEventListen(false);
	}

	/// <summary>
	/// Drops widget references and resets the mode and the sheet. Array.Clear sets each struct back
	/// to its default, with all fields null, and the arrays keep their MAXGROW length. Event
	/// handlers are removed only in OnClose, not here.
	/// </summary>
	public override void OnRemove()
	{
        mAllTab = null;
        mZiZhiTab = null;
        mGoldLabel = null;
		mSkillObj = null;
		mTishiObj = null;
		mSkillList = null;
        mSkillList1 = null;
		mBattleScore = null;
        if (null != mItem)
        {
            mItem.Clear();
            mItem = null;
        }
        Array.Clear(mChildBar, 0, MAXGROW);
        Array.Clear(mChildBar1, 0, MAXGROW);
        m_petSheet = null;
        mBackType = EPetRenascenceType.EPRT_UNKNOW;
	}

    /// <summary>
    /// Adds or removes the four handlers as a set. GENewRenascence redraws only the right side,
    /// GEChangeNewRenascence and GEBattlePetRefresh redraw both sides through ChangeUI, and
    /// enGEItemAdd refreshes only the cost display. Removal matches because delegates made from the
    /// same method on the same instance compare equal.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        // Returning early keeps the call idempotent: two calls with true add one copy of each
        // handler, not two.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GENewRenascence, FlushNewUI);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEChangeNewRenascence, ChangeUI);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, FlushItem); ;
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEBattlePetRefresh, ChangeUI);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GENewRenascence, FlushNewUI);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEChangeNewRenascence, ChangeUI);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, FlushItem);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetRefresh, ChangeUI);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Resets the right side before it is redrawn. Every right-side bar is set full with the text
    /// 00 and both arrows hidden. Each skill slot's type flag is then reset before the list is
    /// emptied. Titles are left as they were. The list is empty afterwards, so callers rebuild it
    /// with PlushUIListView(false) before writing slots.
    /// </summary>
    void ClearInfo() {
        for (int i=0; i<mChildBar1.Length;++i)
        {
            if (mChildBar1[i].mAptitude != null) { ((UIProgressBar)mChildBar1[i].mAptitude).value = 1.0f; }
            if (mChildBar1[i].mAptitudeNum != null) { mChildBar1[i].mAptitudeNum.text = "00"; }
            if (mChildBar1[i].mUpArrow != null)
            {
                mChildBar1[i].mUpArrow.SetActive(false);
            }
            if (mChildBar1[i].mDownArrow != null)
            {
                mChildBar1[i].mDownArrow.SetActive(false);
            }
        }
        
        SkillListItem childItem = null;
        for (int i = 0; i < mSkillList1.GetChildInstanceCount(); ++i)
        {
            childItem = mSkillList1.GetInstance<SkillListItem>(i);
            if (null != childItem && null != childItem.skillItem)
            {
                childItem.skillItem.SetSkillType(false);
            }
        }
        if (mSkillList1 != null) { mSkillList1.Clear(); }  
    }

    void OnClickClose()
	{
		// Closes the panel through the window manager by its registered name.
		GameUIManager.instance.CloseWindowToRollback("pet_replace_panel");
	}

    /// <summary>
    /// Shows the skill lists, hides the mTishiObj area and switches to EPRT_ALL, then redraws.
    /// FlushBack runs first so m_petSheet is loaded; FlushNewUI would stop right after clearing if
    /// m_petSheet were still null.
    /// </summary>
    void OnAllTab(ExUIWidget sender)
    {
        if ( null != mSkillObj )
        {
            mSkillObj.SetActive(true);
        }
        if ( null != mTishiObj )
        {
            mTishiObj.SetActive(false);
        }

        mBackType = EPetRenascenceType.EPRT_ALL;
        FlushBack();
        FlushNewUI(null);
    }
    /// <summary>
    /// Counterpart of OnAllTab for EPRT_SENIOR_INTELLIGENCE. It hides the skill lists, shows the
    /// battle-score area and draws the right side from intell_rena instead of rena_replace.
    /// </summary>
    void OnZiZhiTab(ExUIWidget sender)
    {
        if ( null != mSkillObj )
        {
            mSkillObj.SetActive(false);
        }
        if ( null != mTishiObj )
        {
            mTishiObj.SetActive(true);
        }

        mBackType = EPetRenascenceType.EPRT_SENIOR_INTELLIGENCE;
        FlushBack();
        FlushNewRenaIntellUI(null);
    }

    /// <summary>
    /// Asks for confirmation before a new renascence request. Nothing is asked or sent while the
    /// cost item widget holds no sheet. The confirmation text depends on mBackType, and OnSureBtn
    /// runs only if the player confirms.
    /// </summary>
    void OnClickBack()
    {
        if ( null == mItem || null == mItem.GetSheet())
        {
            MessageCodeMgr.GetInstance().ShowMessage("PetALLNull");
            return;
        }

        if (mBackType == EPetRenascenceType.EPRT_SENIOR_INTELLIGENCE)
        {
            AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSureZiZhiBack"), OnSureBtn, null, TConsumeFunction.None);
        }
        else
        {
            AffrimManager.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSureBack"), OnSureBtn, null, TConsumeFunction.None);
        }
    }

    void OnSureBtn()
    {
        // The pet, the mode and the cost item are checked again here at confirm time, because
        // OnClickBack does not pass anything on to this callback.
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo || 0 == (int)mBackType 
            || null == mItem || mItem.GetSheet() == null)
        {
            MessageCodeMgr.GetInstance().ShowMessage("PetALLNull");
            return;
        }
        
        // Sends the pet's entity_id with the current mode. Nothing is redrawn here; the panel
        // updates only through the registered event handlers.
        MsgPet.SendPetNewRenascenceRequest(FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.entity_id, mBackType);
    }

    /// <summary>
    /// Accepts the values shown on the right. A missing pet or a zero mode shows PetALLNull, and a
    /// failed IsCanReplace shows message 30133. EPRT_SENIOR_INTELLIGENCE sends at once, while any
    /// other mode first asks for confirmation with the replace_pet_clear text.
    /// </summary>
    void OnClickChange()
    {
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo
            || 0 == (int)mBackType)
        {
            MessageCodeMgr.GetInstance().ShowMessage("PetALLNull");
            return;
        }

        if (!IsCanReplace())
        {
            MessageCodeMgr.GetInstance().ShowMessage("30133");
            return;
        }

        if (mBackType == EPetRenascenceType.EPRT_SENIOR_INTELLIGENCE)
        {
            ConfirmChange();
        }
        else
        {
            string text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("replace_pet_clear");
            AffrimManager.GetInstance().ShowAffrimWindow(text, ConfirmChange, null, TConsumeFunction.None);
        }
    }

    /// <summary>
    /// Checks that there is something to accept. For EPRT_ALL, the rena_replace record must exist,
    /// all seven of its numeric fields must be non-zero, and the present property list must be
    /// non-empty; a single zero, for example wis == 0, counts as nothing to accept. Any other
    /// non-zero mode checks only the pet and grow_pro, so intell_rena is not inspected here.
    /// </summary>
    bool IsCanReplace()
    {
        if ((int)mBackType == 0 || FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo == null 
            || FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro == null)
        {
            return false;
        }

        if (mBackType == EPetRenascenceType.EPRT_ALL)
        {
            PBPetRenaReplaceInfo replace = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace;
            List<int> curProerty = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property;
            if (replace == null || curProerty == null || curProerty.Count == 0
                || replace.grow_battle == 0 || replace.con == 0 || replace.grow_battle_max == 0 || replace.spr == 0
                || replace.sta == 0 || replace.str == 0 || replace.wis == 0)
            {
                return false;
            }
        }
        return true;
    }

    void ConfirmChange()
    {    
        // Sends the accept request without checking again. In the shown code it is reached only
        // from OnClickChange after IsCanReplace has passed, either directly or through the
        // confirmation dialog.
        MsgPet.SendPetRenascenceAckRequest(FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.entity_id, mBackType);
    }

    /// <summary>
    /// Shows the tooltip for the sheet the item widget currently holds. An empty widget or a
    /// missing sheet does nothing.
    /// </summary>
    void OnEquipItemClicked(UIGameItemEx2 current)
    {
        if (null == current)
        {
            return;
        }
        ItemSheet item = current.GetSheet();
        if (null == item)
        {
            return;
        }

        CommonTipsManager.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);
    }

    //显示金钱不足tip
    void OnClickMoneyTipBtn(int index)
    {
        // The index is the value bound to the p2 button in Awake, so this shows the tip for that
        // consume type.
        FenteDex.Singleton<MoneyManger>.Instance.ShowMoneyTip((TConsumeType)index);
    }

    /// <summary>
    /// Redraws the left side from m_CurPetInfo and reloads m_petSheet. If the pet, grow_pro or its
    /// property list is missing, it returns before the lookup and m_petSheet keeps its previous
    /// value. If no sheet matches sheet_id, m_petSheet becomes null and no widget is touched.
    /// </summary>
    void FlushBack()
    {
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property)
        {
            return;
        }
        m_petSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.sheet_id);
        if (null == m_petSheet)
            return;
        //清空
        PlushUIListView(true);
        // Rows 0 to 4 take property entries 0 to 4 in this order. SingleAttribute skips any index
        // past the list's length, so a short list leaves the later rows unchanged.
        SingleAttribute(0, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property, "m_PetCon");
        SingleAttribute(1, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property, "m_PetSpr");
        SingleAttribute(2, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property, "m_PetStr");
        SingleAttribute(3, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property, "m_PetWis");
        SingleAttribute(4, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property, "m_PetSta");
        // Row 5 shows grow_battle against grow_battle_max. Both are divided by 10000 for the text,
        // and the bar uses their plain ratio. For example, 12500 and 20000 give the text 1.25/2
        // and a bar value of 0.625.
        if (5 < mChildBar.Length)
        {
            if (mChildBar[5].mAptitudeTitle != null) { mChildBar[5].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetZha"); }
            float fValue = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle / 10000f;
            float fMaxValue = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle_max / 10000f;
            if (mChildBar[5].mAptitudeNum != null) { mChildBar[5].mAptitudeNum.text = string.Format("{0}/{1}", fValue.ToString(), fMaxValue.ToString()); }
            fValue = (float)FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle / (float)FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle_max;
            if (mChildBar[5].mAptitude != null) { ((UIProgressBar)mChildBar[5].mAptitude).value = fValue; }
        }
        SkillListItem childItem = null;
        // Slots below GetSpSkillNum() plus the sheet's SkillNum are unlocked and the rest are
        // locked. For example, 1 + 4 = 5 unlocks slots 0 to 4 and locks slots 5 to 11 of the 12
        // just created.
        int spSkillNum = FenteDex.Singleton<PetManager>.Instance.GetSpSkillNum()+m_petSheet.SkillNum;
        if (null == mSkillList) { return; }
        for (int i = 0; i < mSkillList.GetChildInstanceCount(); ++i)
        {
            childItem = mSkillList.GetInstance<SkillListItem>(i);
            if (null != childItem && null != childItem.skillItem)
            {
                childItem.skillItem.Clear();
                if (i < spSkillNum) { childItem.skillItem.SetLock(false); }
                else { childItem.skillItem.SetLock(true); }
            }
        }
        // Real skills are placed only in EPRT_ALL. In any other mode the left list shows lock
        // state only.
        if (mBackType == EPetRenascenceType.EPRT_ALL)
        {
            FlushSkill();
        }
    }

    /// <summary>
    /// Redraws the right side from rena_replace. In EPRT_SENIOR_INTELLIGENCE it hands off to
    /// FlushNewRenaIntellUI, so the GENewRenascence handler serves both modes. Otherwise it clears
    /// the side and refreshes the cost item. It then stops, leaving the cleared state, when
    /// m_petSheet, rena_replace or the present property list is missing.
    /// </summary>
    void FlushNewUI(ClientEvent eve)
    {
        if (mBackType == EPetRenascenceType.EPRT_SENIOR_INTELLIGENCE)
        {
            FlushNewRenaIntellUI(null);
            return;
        }

        ClearInfo();
        if (null == m_petSheet)
            return;
        // The cost is refreshed before the rena_replace check, so it shows even when no
        // rena_replace record exists yet.
        FlushItem(null);
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace)
        {
            return;
        }

        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property)
        {
            return;
        }

        //清空
        PlushUIListView(false);
        // Each value from rena_replace is drawn against the sheet maximum and compared with the
        // present value at the same index to set its arrow.
        SingleAttributeNew(0, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.con, "m_PetCon", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(1, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.spr, "m_PetSpr", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(2, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.str, "m_PetStr", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(3, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.wis, "m_PetWis", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(4, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.sta, "m_PetSta", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);

        // Row 5 uses rena_replace's own grow_battle and grow_battle_max, scaled the same way as on
        // the left. Its arrow compares the rena_replace grow_battle with the pet's present one:
        // higher shows up, equal hides both, lower shows down.
        if (5 < mChildBar1.Length)
        {
            if (mChildBar1[5].mAptitudeTitle != null) { mChildBar1[5].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetZha"); }
            float fValue = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.grow_battle / 10000f;
            float fMaxValue = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.grow_battle_max / 10000f;

            if (mChildBar1[5].mAptitudeNum != null) { mChildBar1[5].mAptitudeNum.text = string.Format("{0}/{1}", fValue.ToString(), fMaxValue.ToString()); }
            fValue = (float)FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.grow_battle / (float)FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.grow_battle_max;
            if (mChildBar1[5].mAptitude != null) { ((UIProgressBar)mChildBar1[5].mAptitude).value = fValue; }

            if (FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.grow_battle > FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle)
            {
                if (mChildBar1[5].mUpArrow != null)
                {
                    mChildBar1[5].mUpArrow.SetActive(true);
                }
                if (mChildBar1[5].mDownArrow != null)
                {
                    mChildBar1[5].mDownArrow.SetActive(false);
                }
            }
            else if (FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.grow_battle == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle)
            {
                if (mChildBar1[5].mUpArrow != null)
                {
                    mChildBar1[5].mUpArrow.SetActive(false);
                }
                if (mChildBar1[5].mDownArrow != null)
                {
                    mChildBar1[5].mDownArrow.SetActive(false);
                }
            }
            else
            {
                if (mChildBar1[5].mUpArrow != null)
                {
                    mChildBar1[5].mUpArrow.SetActive(false);
                }
                if (mChildBar1[5].mDownArrow != null)
                {
                    mChildBar1[5].mDownArrow.SetActive(true);
                }
            }
        }
        SkillListItem childItem = null;
        // Same unlock rule as in FlushBack, applied to the right-side slots. Each slot's type flag
        // is also reset before any skill is placed.
        int spSkillNum = FenteDex.Singleton<PetManager>.Instance.GetSpSkillNum() + m_petSheet.SkillNum;
        if (null == mSkillList1) { return; }
        for (int i = 0; i < mSkillList1.GetChildInstanceCount(); ++i)
        {
            childItem = mSkillList1.GetInstance<SkillListItem>(i);
            if (null != childItem && null != childItem.skillItem)
            {
                childItem.skillItem.Clear();
                childItem.skillItem.SetSkillType(false);
                if (i < spSkillNum) { childItem.skillItem.SetLock(false); }
                else { childItem.skillItem.SetLock(true); }
            }
        }

        // Only EPRT_ALL fills in skills from rena_replace. This branch is reached only when
        // mBackType is not EPRT_SENIOR_INTELLIGENCE.
        if (mBackType == EPetRenascenceType.EPRT_ALL)
        {
            FlushSkillNew();
        }
    }


    /// <summary>
    /// Formats the battle score change. A positive value gets the JiaHao prefix and green. A
    /// negative value relies on ToString for its minus sign and gets red; for example, -15 becomes
    /// -15 followed by the BattleScore_Down text. Zero shows the no-change text in white.
    /// </summary>
    void SetBattleScoreChangeEffect(int battlescore_change)
    {
        if (null != mBattleScore)
        {
            if (battlescore_change > 0)
            {
                mBattleScore.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("JiaHao") + battlescore_change.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleScore_Up");
                mBattleScore.color = PkgSetting.UpGreen;
            }
            else if (battlescore_change < 0)
            {
                mBattleScore.text = battlescore_change.ToString() + T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleScore_Down");
                mBattleScore.color = PkgSetting.DownRed;
            }
            else
            {                
                mBattleScore.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("BattleScore_NotChange");
                mBattleScore.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Redraws the right side from intell_rena for EPRT_SENIOR_INTELLIGENCE. Rows 0 to 4 show
    /// intell_rena values with arrows against the present ones. Row 5 repeats the pet's present
    /// grow_battle with both arrows hidden, and the skill slots get lock state only. The early
    /// exits follow the same order as FlushNewUI.
    /// </summary>
    void FlushNewRenaIntellUI(ClientEvent eve)
    {
        ClearInfo();

        if (null == m_petSheet)
            return;
        // Because mBackType is not EPRT_ALL on this path, FlushItem shows the ZiZhiRena cost
        // fields. They are shown even when intell_rena is absent.
        FlushItem(null);
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.intell_rena)
        {
            return;
        }

        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property)
        {
            return;
        }

        //清空
        PlushUIListView(false);
        SingleAttributeNew(0, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.intell_rena.con, "m_PetCon", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(1, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.intell_rena.spr, "m_PetSpr", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(2, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.intell_rena.str, "m_PetStr", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(3, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.intell_rena.wis, "m_PetWis", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);
        SingleAttributeNew(4, FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.intell_rena.sta, "m_PetSta", FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_pro.property);

        // Only this method writes mBattleScore. The label sits under mTishiObj, which only
        // OnZiZhiTab makes visible.
        SetBattleScoreChangeEffect(FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.intell_rena.battlescore_change);

        if (5 < mChildBar1.Length)
        {
            if (mChildBar1[5].mAptitudeTitle != null) { mChildBar1[5].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal("m_PetZha"); }
            // Here row 5 draws the present grow_battle and grow_battle_max, not values from
            // intell_rena, so it matches row 5 on the left.
            float fValue = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle / 10000f;
            float fMaxValue = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle_max / 10000f;

            if (mChildBar1[5].mAptitudeNum != null) { mChildBar1[5].mAptitudeNum.text = string.Format("{0}/{1}", fValue.ToString(), fMaxValue.ToString()); }
            fValue = (float)FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle / (float)FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.grow_battle_max;
            if (mChildBar1[5].mAptitude != null) { ((UIProgressBar)mChildBar1[5].mAptitude).value = fValue; }


            if (mChildBar1[5].mUpArrow != null)
            {
                mChildBar1[5].mUpArrow.SetActive(false);
            }
            if (mChildBar1[5].mDownArrow != null)
            {
                mChildBar1[5].mDownArrow.SetActive(false);
            }
        }
        SkillListItem childItem = null;
        int spSkillNum = FenteDex.Singleton<PetManager>.Instance.GetSpSkillNum() + m_petSheet.SkillNum;
        if (null == mSkillList1) { return; }
        for (int i = 0; i < mSkillList1.GetChildInstanceCount(); ++i)
        {
            childItem = mSkillList1.GetInstance<SkillListItem>(i);
            if (null != childItem && null != childItem.skillItem)
            {
                childItem.skillItem.Clear();
                if (i < spSkillNum) { childItem.skillItem.SetLock(false); }
                else { childItem.skillItem.SetLock(true); }
            }
        }
    }

    /// <summary>
    /// Redraws both sides. FlushBack runs first so that m_petSheet is current, then the right side
    /// is drawn for the active mode.
    /// </summary>
    void ChangeUI(ClientEvent eve)
    {
        FlushBack();
        if (mBackType == EPetRenascenceType.EPRT_SENIOR_INTELLIGENCE)
        {
            FlushNewRenaIntellUI(null);
        }
        else
        {
            FlushNewUI(null);
        }
    }

    /// <summary>
    /// Shows the cost of the active mode. EPRT_ALL uses RenaCostItem, RenaCostNum and
    /// RenaCostMoney, and any other mode uses the ZiZhiRena fields. If the item sheet is missing,
    /// the item widget is cleared and the gold label is left as it was.
    /// </summary>
    void FlushItem(ClientEvent eve)
    {
        if (null == m_petSheet)
            return;

        if (mBackType == EPetRenascenceType.EPRT_ALL)
        {
            ItemSheet item = FenteDex.Singleton<SheetManager>.Instance.GetItemSheet(m_petSheet.RenaCostItem);
            if (item == null)
            {
                if (mItem != null) { mItem.Clear(); }
                return;
            }

            // Counts only the copies held in the bag, which the widget shows against the required
            // number.
            int itemcount = FenteDex.Singleton<PlayerInvManager>.Instance.GetItemCount(item, TItemAssemble.enBag, false); 
            if (mItem != null) { mItem.SetSheet(item, itemcount, m_petSheet.RenaCostNum, true); }
            if (null != mGoldLabel)
            {
                long lValue = FenteDex.Singleton<MoneyManger>.Instance.GetMoneyValue(T3MoneyType.BOUND_MONEY);
                // Turns red when bound money is below the cost. Equal counts as enough: 500 owned
                // against a cost of 500 keeps the normal colour.
                if (lValue < m_petSheet.RenaCostMoney)
                {
                    mGoldLabel.color = Color.red;
                }
                else
                {
                    // MainText restores the normal colour after an earlier red.
                    mGoldLabel.color = PkgSetting.MainText;
                }
                mGoldLabel.text = m_petSheet.RenaCostMoney.ToString();
            }
        }
        else
        {
            ItemSheet item = FenteDex.Singleton<SheetManager>.Instance.GetItemSheet(m_petSheet.ZiZhiRenaCostItem);
            if (item == null)
            {
                if (mItem != null) { mItem.Clear(); }
                return;
            }

            int itemcount = FenteDex.Singleton<PlayerInvManager>.Instance.GetItemCount(item, TItemAssemble.enBag, false);
            if (mItem != null) { mItem.SetSheet(item, itemcount, m_petSheet.ZiZhiRenaCostNum, true); }
            if (null != mGoldLabel)
            {
                long lValue = FenteDex.Singleton<MoneyManger>.Instance.GetMoneyValue(T3MoneyType.BOUND_MONEY);
                if (lValue < m_petSheet.ZiZhiRenaCostMoney)
                {
                    mGoldLabel.color = Color.red;
                }
                else
                {
                    mGoldLabel.color = PkgSetting.MainText;
                }
                mGoldLabel.text = m_petSheet.ZiZhiRenaCostMoney.ToString();
            }
        }
    }

    /// <summary>
    /// Rebuilds one skill list with 12 fresh SkillListItem entries: true picks the left list, false
    /// the right. The lock loops and skill placement use whatever count the list reports, so this
    /// count caps how many slots are shown.
    /// </summary>
    void PlushUIListView(bool isFlag=true)
    {
        if (isFlag)
        {
            if (null == mSkillList) { return; }
            mSkillList.Clear(); mSkillList.AddItem<SkillListItem>(12, false);
        }
        else
        {
            if (null == mSkillList1) { return; }
            mSkillList1.Clear(); mSkillList1.AddItem<SkillListItem>(12, false);
        }
    }

    /// <summary>
    /// 初始化自然属性bar
    /// </summary>
    void InitBaseBar(int baseValue, UISlider proBar, int index,UILabel mLabel)
    {
        // Draws one value against its maximum from the pet sheet. The maximum is GrowIninMax of
        // the first BaseProperty entry whose GrowType equals index. The sheet is fetched again by
        // sheet_id, not taken from m_petSheet. The bar gets the plain ratio, and the label shows
        // both values divided by 10 with integer division. For example, 1234 of 2000 gives a bar
        // at 0.617 and the text 123/200.
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo)
        {
            return;
        }
        PetSheet sheet = FenteDex.Singleton<SheetManager>.Instance.GetSheetByID(
            FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.sheet_id) as T3Sheets.PetSheet;
        if (null == sheet)
        {
            return;
        }
        if (null == sheet.BaseProperty)
        {
            return;
        }
        // maxValue stays 0 when no entry's GrowType matches index.
        int maxValue = 0;
        for (int i = 0; i < sheet.BaseProperty.Length; ++i)
        {
            if (null == sheet.BaseProperty[i]){continue;}
            if (index == sheet.BaseProperty[i].GrowType)
            {
                maxValue = sheet.BaseProperty[i].GrowIninMax;
                break;
            }
        }
        if (null != proBar)
        {
            // Both operands are cast to float so the ratio keeps its fraction; integer division
            // would give 0 for any value below the maximum.
            float fAngle = (float)baseValue / (float)maxValue;
            ((UIProgressBar)proBar).value = fAngle;
        }
        if (null != mLabel)
        {
            mLabel.text = String.Format("{0}/{1}", (baseValue/10).ToString(), (maxValue/10).ToString());
        }
    }

    /// <summary>
    /// Fills one present-value row: the title comes from the string key, and if the slider exists
    /// it draws mlist[mindex]. The index must fit both the row array and the list, so a list of
    /// three entries leaves rows 3 and 4 unchanged.
    /// </summary>
    void SingleAttribute(int mindex, List<int> mlist,string key)
    {
        if (null == mlist) { return; }
        if (mindex < mChildBar.Length && mindex < mlist.Count)
        {
            if (mChildBar[mindex].mAptitudeTitle != null) { mChildBar[mindex].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal(key); }
            if (mChildBar[mindex].mAptitude != null) { InitBaseBar(mlist[mindex], mChildBar[mindex].mAptitude, mindex, mChildBar[mindex].mAptitudeNum); }
        }
    }

    /// <summary>
    /// Fills one right-side row with mValue and sets its arrows against mOldList[mindex]. mValue is
    /// cast to int for drawing. The arrow block runs only when the old list has that index and the
    /// row has an up arrow.
    /// </summary>
    void SingleAttributeNew(int mindex, uint mValue, string key,List<int> mOldList)
    {
        if (mindex < mChildBar1.Length)
        {
            if (mChildBar1[mindex].mAptitudeTitle != null) { mChildBar1[mindex].mAptitudeTitle.text = StringManagerParser.instance().GetStaticStringVal(key); }
            if (mChildBar1[mindex].mAptitude != null) { InitBaseBar((int)mValue, mChildBar1[mindex].mAptitude, mindex, mChildBar1[mindex].mAptitudeNum); }
        }

        if (mindex < mOldList.Count && mindex <mChildBar1.Length && null != mChildBar1[mindex].mUpArrow)
        {
            // C# compares a uint with an int as long values, so a negative old value always counts
            // as lower. For example, 300 against 250 shows the up arrow, and 300 against 300 hides
            // both arrows.
            if(mValue > mOldList[mindex])
            {
                if (mChildBar1[mindex].mUpArrow != null)
                {
                    mChildBar1[mindex].mUpArrow.SetActive(true);
                }
                if (mChildBar1[mindex].mDownArrow != null)
                {
                    mChildBar1[mindex].mDownArrow.SetActive(false);
                }
            }
            else if (mValue == mOldList[mindex])
            {
                if (mChildBar1[mindex].mUpArrow != null)
                {
                    mChildBar1[mindex].mUpArrow.SetActive(false);
                }
                if (mChildBar1[mindex].mDownArrow != null)
                {
                    mChildBar1[mindex].mDownArrow.SetActive(false);
                }
            }
            else
            {
                if (mChildBar1[mindex].mUpArrow != null)
                {
                    mChildBar1[mindex].mUpArrow.SetActive(false);
                }
                if (mChildBar1[mindex].mDownArrow != null)
                {
                    mChildBar1[mindex].mDownArrow.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Fills the left skill slots from skill_list, whose groups 0, 1 and 2 are shown as Sp, Self
    /// and Master skills; any further groups are ignored. A single running index spans all groups,
    /// so groups of 2, 3 and 1 skills fill slots 0–1, 2–4 and 5. Only Sp skills get
    /// SetSkillType(true).
    /// </summary>
    void FlushSkill()
    {
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.skill_list
            || null == mSkillList)
        {
            return;
        }
        int index = 0;
        SkillListItem childItem = null;
        for (int i = 0; i < FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.skill_list.Count; ++i)
        {
            PBPetSkillList skillList = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.skill_list[i];
            if (skillList == null)
            {
                continue;
            }
            if (i == 0)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) { continue; }
                    // Each skill is resolved to config data by skill_secial_id and level. A skill
                    // without config is left out and uses no slot.
                    BattleModule.SkillCfgData baseSkillData = FenteDex.Singleton<BattleModule.BattleDataManager>.Instance.GetSkillCfgData((int)skillList.skill[j].skill_secial_id, (int)skillList.skill[j].level);
                    if (null == baseSkillData)
                    {
                        continue;
                    }
                    // Once index reaches the list's count, the remaining skills are dropped. A
                    // slot without skillItem does not advance index, so the next skill tries that
                    // same slot.
                    if (index < mSkillList.GetChildInstanceCount())
                    {
                        childItem = mSkillList.GetInstance<SkillListItem>(index);
                        if (null != childItem && null != childItem.skillItem)
                        {
                            childItem.skillItem.SetSkill(baseSkillData, EPetSkillType.e_PetSkill_Sp);
                            childItem.skillItem.SetSkillType(true);
                            index += 1;
                        }
                    }
                }
            }
            else if (i == 1)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) { continue; }
                    BattleModule.SkillCfgData baseSkillData = FenteDex.Singleton<BattleModule.BattleDataManager>.Instance.GetSkillCfgData((int)skillList.skill[j].skill_secial_id, (int)skillList.skill[j].level);
                    if (null == baseSkillData)
                    {
                        continue;
                    }
                    if (index < mSkillList.GetChildInstanceCount())
                    {
                        childItem = mSkillList.GetInstance<SkillListItem>(index);
                        if (null != childItem && null != childItem.skillItem)
                        {
                            childItem.skillItem.SetSkill(baseSkillData, EPetSkillType.e_PetSkill_Self);
                            childItem.skillItem.SetSkillType(false);
                            index += 1;
                        }
                    }
                }
            }
            else if (i == 2)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) { continue; }
                    BattleModule.SkillCfgData baseSkillData = FenteDex.Singleton<BattleModule.BattleDataManager>.Instance.GetSkillCfgData((int)skillList.skill[j].skill_secial_id, (int)skillList.skill[j].level);
                    if (null == baseSkillData)
                    {
                        continue;
                    }
                    if (index < mSkillList.GetChildInstanceCount())
                    {
                        childItem = mSkillList.GetInstance<SkillListItem>(index);
                        if (null != childItem && null != childItem.skillItem)
                        {
                            childItem.skillItem.SetSkill(baseSkillData, EPetSkillType.e_PetSkill_Master);
                            childItem.skillItem.SetSkillType(false);
                            index += 1;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same placement rules as FlushSkill, but it reads rena_replace.skill_list into the right
    /// list. The lock state set earlier by FlushNewUI is left as it was.
    /// </summary>
    void FlushSkillNew()
    {
        if (null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace
            || null == FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace
            || null == mSkillList1)
        {
            return;
        }
        int index = 0;
        SkillListItem childItem = null;
        // The group order here matches FlushSkill, so Sp, Self and Master skills take the same
        // slot order on both sides.
        for (int i = 0; i < FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.skill_list.Count; ++i)
        {
            PBPetSkillList skillList = FenteDex.Singleton<PetManager>.Instance.m_CurPetInfo.rena_replace.skill_list[i];
            if (skillList == null)
            {
                continue;
            }
            if (i == 0)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) { continue; }
                    BattleModule.SkillCfgData baseSkillData = FenteDex.Singleton<BattleModule.BattleDataManager>.Instance.GetSkillCfgData((int)skillList.skill[j].skill_secial_id, (int)skillList.skill[j].level);
                    if (null == baseSkillData)
                    {
                        continue;
                    }
                    if (index < mSkillList1.GetChildInstanceCount())
                    {
                        childItem = mSkillList1.GetInstance<SkillListItem>(index);
                        if (null != childItem && null != childItem.skillItem)
                        {
                            childItem.skillItem.SetSkill(baseSkillData, EPetSkillType.e_PetSkill_Sp);
                            childItem.skillItem.SetSkillType(true);
                            index += 1;
                        }
                    }
                }
            }
            else if (i == 1)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) { continue; }
                    BattleModule.SkillCfgData baseSkillData = FenteDex.Singleton<BattleModule.BattleDataManager>.Instance.GetSkillCfgData((int)skillList.skill[j].skill_secial_id, (int)skillList.skill[j].level);
                    if (null == baseSkillData)
                    {
                        continue;
                    }
                    if (index < mSkillList1.GetChildInstanceCount())
                    {
                        childItem = mSkillList1.GetInstance<SkillListItem>(index);
                        if (null != childItem && null != childItem.skillItem)
                        {
                            childItem.skillItem.SetSkill(baseSkillData, EPetSkillType.e_PetSkill_Self);
                            childItem.skillItem.SetSkillType(false);
                            index += 1;
                        }
                    }
                }
            }
            else if (i == 2)
            {
                for (int j = 0; j < skillList.skill.Count; j++)
                {
                    if (skillList.skill[j] == null) { continue; }
                    BattleModule.SkillCfgData baseSkillData = FenteDex.Singleton<BattleModule.BattleDataManager>.Instance.GetSkillCfgData((int)skillList.skill[j].skill_secial_id, (int)skillList.skill[j].level);
                    if (null == baseSkillData)
                    {
                        continue;
                    }
                    if (index < mSkillList1.GetChildInstanceCount())
                    {
                        childItem = mSkillList1.GetInstance<SkillListItem>(index);
                        if (null != childItem && null != childItem.skillItem)
                        {
                            childItem.skillItem.SetSkill(baseSkillData, EPetSkillType.e_PetSkill_Master);
                            childItem.skillItem.SetSkillType(false);
                            index += 1;
                        }
                    }
                }
            }
        }
    }
}
