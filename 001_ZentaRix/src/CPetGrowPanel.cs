/*
 * Drives a pet training window where the player picks an item that raises the current pet's savvy
 * level and compares growth rate and five attributes before and after. FlushFoster is the central
 * refresh: it finds the savvy-table row matching PetManager.m_CurPetInfo.savvy (ttNode), drops the
 * chosen item if that row lists no cost for it, looks up the row for the level the item leads to
 * (ttNextNode), and fills the cost, chance, rate and attribute labels from both rows. A chosen
 * item arrives through the GERefreshPetSavvy event in RefreshSavvy, which stores it in Selectnode
 * and points m_CurGame at mTrainItem. OnShow registers the event handlers and OnClose removes
 * them, with mEveListen preventing double registration. The train button sends SendGrow with the
 * item's ID and the count its cost entry demands.
 */
using System;
using UnityEngine;

public class CPetGrowPanel : GameUIPanelBase
{
    /// <summary>
    /// Holds the name, current-value and new-value labels of one row a0 to a5; row 0 shows the
    /// growth rate and rows 1 to 5 the attributes written by SetGrowData.
    /// </summary>
    struct GrowAptitude
    {
        public UILabel mName;
        public UILabel mCurLabel;
        public UILabel mNewLabel;
    };
    //------------------------------------------------------------
    void Awake()
    {
        // All widgets live under "Anchor/train"; if it is missing Awake returns and every widget
        // field, including the mGrowInfo labels, stays null, which the later null checks allow.
        mTrainObj = ObjectCommon.GetChild(gameObject, "Anchor/train", false);
        if (null == mTrainObj)
        { return; }

        mTrainBtn = ObjectCommon.GetChildUIButton(mTrainObj, "btn1");
        if (null != mTrainBtn)
            EventDelegate.Set(mTrainBtn.onClick, OnClickTrian);

        UIButton helpBtn = ObjectCommon.GetChildUIButton(mTrainObj, "b_t");
        // The help button passes index 0 to OnHelpBtnClick, which hands it with this panel's game
        // object name to HelpPanelManager.
        if (null != helpBtn)
            EventDelegate.Set(helpBtn.onClick, OnHelpBtnClick, 0);

        GameObject trainItemObj = ObjectCommon.GetChild(mTrainObj, "it0", false);
        if (null != trainItemObj)
        {
            // The training slot gets its UIGameItemEx2 at runtime; clicking it opens the selection
            // panel rather than a tooltip.
            mTrainItem = trainItemObj.AddComponent<UIGameItemEx2>();
            if (null != mTrainItem)
            {
                mTrainItem.SetOnClicked(new UIGameItemEx2.HandleItemClicked(OnClickItemBtn));
            }

            // The l_tip hint sits under the slot; RefreshSavvy and RefreshGameItemEx show it while
            // nothing is selected and hide it once an item is.
            mTipsObj = ObjectCommon.GetChild(trainItemObj, "l_tip", false);
        }


        string curLble = string.Empty;
        // Builds one GrowAptitude per row from children a{i}/l0, l1 and l2; since GrowAptitude is
        // a struct, it is filled first and then stored, so the array holds the copy with all three
        // labels. With MAXGROW 6 this reads a0 to a5.
        for (int i = 0; i < mGrowInfo.Length; ++i)
        {
            GrowAptitude grow = new GrowAptitude();
            curLble = string.Format("a{0}/l0", i);
            grow.mName = ObjectCommon.GetChildUILabel(mTrainObj, curLble);
            curLble = string.Format("a{0}/l1", i);
            grow.mCurLabel = ObjectCommon.GetChildUILabel(mTrainObj, curLble);
            curLble = string.Format("a{0}/l2", i);
            grow.mNewLabel = ObjectCommon.GetChildUILabel(mTrainObj, curLble);
            mGrowInfo[i] = grow;
        }

        mNewUnder = ObjectCommon.GetChildUILabel(mTrainObj, "l3");
        mCurUnder = ObjectCommon.GetChildUILabel(mTrainObj, "l2");
        mTrainLbl = ObjectCommon.GetChildUILabel(mTrainObj, "p1/l1");
        // The chance label is cleared here and written only by FlushFoster while an item is
        // selected, so it keeps its last text after a selection is dropped.
        mSuccesslv = ObjectCommon.GetChildUILabel(mTrainObj, "l5");
        if (mSuccesslv != null)
        {
            mSuccesslv.text = string.Empty;
        }

        mSuccessNum = ObjectCommon.GetChildRichLabel(mTrainObj, "l6");
        //钱钮
        UIButton mMoneyBtn = ObjectCommon.GetChildUIButton(mTrainObj, "p1");
        if (null != mMoneyBtn)
            EventDelegate.Set(mMoneyBtn.onClick, OnClickMoneyTipBtn, (int)Common.TConsumeType.BoundMoney);

    }
    //------------------------------------------------------------
    //打开后触发
    public override void OnShow(object showParam = null)
    {
        // Handlers are registered before the first refresh so updates while the panel is shown
        // reach FlushUI and RefreshSavvy; FlushUI ignores its event argument, so passing null is
        // fine.
        SetEventListen(true);
        FlushUI(null);
    }
    //------------------------------------------------------------
    //关闭后触发
    public override void OnClose()
    {
        SetEventListen(false);
    }
    //------------------------------------------------------------
    //删除时触发
    public override void OnRemove()
    {

        mTipsObj = null;
        mTrainObj = null;
        mTrainBtn = null;
        mSuccesslv = null;
        ttNode = null;
        if (m_CurGame != null)
        {
            m_CurGame.Clear();
        }
        m_CurGame = null;
        ttNextNode = null;
        mTrainLbl = null;
        mNewUnder = null;
        mCurUnder = null;
        if (mTrainItem != null)
        {
            mTrainItem.Clear();
            mTrainItem = null;
        }
        Selectnode = null;
        mSuccessNum = null;
        // Array.Clear resets all MAXGROW structs to default, which nulls every label reference
        // they hold while the array stays allocated.
        Array.Clear(mGrowInfo, 0, MAXGROW);
    }
    //------------------------------------------------------------
    private void FlushUI(ClientEvent eve)
    {
        FlushFoster();
    }
    //------------------------------------------------------------
    void OnHelpBtnClick(int index)
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(gameObject.name, index);
    }
    //------------------------------------------------------------
    private void SetEventListen(bool bListen)
    {
        // A call that asks for the state already in effect does nothing, so repeated OnShow or
        // OnClose calls never add or remove a handler twice.
        if (bListen == mEveListen)
        { return; }
        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GERefreshPetSavvy, this.RefreshSavvy);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEBattlePetRefresh, this.FlushUI);
            // Item additions also trigger a refresh, so the bag count on the training slot and the
            // cost check follow the inventory.
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, this.FlushUI);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GERefreshPetSavvy, this.RefreshSavvy);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEBattlePetRefresh, this.FlushUI);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, this.FlushUI);
            mEveListen = false;
        }
    }
    void OnClickTrian()
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetALLNull");
            return;
        }

        // A train request needs a selected item with a sheet ID; m_CurGame is null whenever
        // FlushFoster dropped the selection.
        if (null == m_CurGame || m_CurGame.GetSheet() == null || m_CurGame.GetSheet().sheetID == null)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetUnderStandull");
            return;
        }
        // The amount sent is CostItem from the current savvy row's entry for this item name, or 0
        // if the row has no such entry.
        FenteDex.Singleton<PetManager>.GetInstance().SendGrow(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, m_CurGame.GetSheet().sheetID.ID, (uint)this.GetUnderNum(m_CurGame.GetSheet().sheetID.Name));

    }

    void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        //这个界面弹到顶层
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetSavvyItem, null, "cst_default_title", true);
        GameUIManager.instance.ShowWindow("skill_select_panel", true);
    }
    void OnClickItemExBtn(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }

        T3Sheets.ItemSheet sheet = currentSelect.GetSheet();
        if (null == sheet)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
    }
    void FlushFoster()
    {
        // Without pet grow data or a savvy table the panel keeps showing its previous values.
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null || FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro == null || FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property == null)
        {
            return;
        }
        if (FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable == null || FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table == null)
        {
            return;
        }
        // ttNode becomes the first non-null row whose SavvyLevel equals the pet's savvy; if no row
        // matches, ttNode keeps the row from an earlier refresh, or stays null.
        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table.Length; i++)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i] == null)
            {
                continue;
            }
            if (FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i].SavvyLevel == FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.savvy)
            {
                ttNode = FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i];
                break;
            }
        }
        long money = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.BOUND_MONEY);
        int maxLv = 0;


        bool isSheetName = false;
        // The selection is kept only if ttNode lists a cost entry with the same item name; after
        // the pet's savvy changes, an item the new row does not list is dropped and the slot
        // cleared.
        if (null != m_CurGame && m_CurGame.GetSheet() != null && m_CurGame.GetSheet().sheetID != null && ttNode != null && ttNode.PetSavvyCost != null)
        {
            for (int i = 0; i < ttNode.PetSavvyCost.Length; i++)
            {
                if (ttNode.PetSavvyCost[i] == null)
                {
                    continue;
                }
                if (ttNode.PetSavvyCost[i].ItemName.Equals(m_CurGame.GetSheet().sheetID.Name))
                {
                    isSheetName = true;
                    break;
                }
            }
        }
        if (isSheetName == false)
        {
            m_CurGame = null;
            if (null != mTrainItem)
            { mTrainItem.Clear(); }
        }
        // Runs after that check so a dropped selection brings back the hint; with a valid
        // selection it re-reads the bag count.
        this.RefreshGameItemEx();
        if (null != m_CurGame && m_CurGame.GetSheet() != null && m_CurGame.GetSheet().sheetID != null)
        {
            // maxLv is the UpLevel the selected item leads to; it stays 0 when nothing is selected
            // or no entry matches.
            maxLv = this.GetNewUnderLevel(m_CurGame.GetSheet().sheetID.Name);
            //开始以及结束最大属性 等级
            if (null != mTrainLbl)
            {
                // The label reads cost/owned against bound money and turns red when CostMoney
                // exceeds what is owned: cost 5000 with 3000 owned shows 5000/3000 in red.
                if (GetUnderMoney(m_CurGame.GetSheet().sheetID.Name) <= money)
                {
					mTrainLbl.color = PkgSetting.MainText;
                }
                else
                {
                    mTrainLbl.color = Color.red;
                }
                mTrainLbl.text = string.Format("{0}/{1}", GetUnderMoney(m_CurGame.GetSheet().sheetID.Name), money.ToString());

            }
            if (mSuccesslv != null)
            {
                // UpProp is divided by 100 before formatting, so 2500 is shown as 25 through the
                // PetChengZhang string.
                float lv = GetUnderLv(m_CurGame.GetSheet().sheetID.Name) / 100.0f;
                mSuccesslv.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetChengZhang"), lv.ToString());
            }
        }
        else
        {
            if (null != mTrainLbl)
            {
                mTrainLbl.text = "0";
				mTrainLbl.color = PkgSetting.MainText;
            }
        }
        // ttNextNode becomes the first row whose SavvyLevel equals maxLv; with no selection maxLv
        // is 0, so a level-0 row is used if the table has one.
        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table.Length; i++)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i].SavvyLevel == maxLv)
            {
                ttNextNode = FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i];
                break;
            }
        }
        // Savvy levels are shown divided by 10000: a SavvyLevel of 15000 appears as 1.5 in
        // PetSavvyMaxLevel, and the pet's own savvy is scaled the same way for PetSavvyLevel.
        float tmpF = ttNextNode.SavvyLevel / 10000.0f;
        if (null != mNewUnder)
        { mNewUnder.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSavvyMaxLevel"), tmpF); }
        tmpF = FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.savvy / 10000.0f;
        if (null != mCurUnder)
        { mCurUnder.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSavvyLevel"), tmpF); }
        float add;

        if (0 < mGrowInfo.Length)
        {
            if (null != mGrowInfo[0].mCurLabel)
            {
                // Row 0 compares growth rates, ttNode.Grow against ttNextNode.Grow, each divided
                // by 100, so 1250 shows as 12.5.
                add = ttNode.Grow / 100.0f;
                mGrowInfo[0].mCurLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetChengZhang"), add.ToString());
            }
            if (ttNextNode != null)
            {
                if (null != mGrowInfo[0].mNewLabel)
                {
                    add = ttNextNode.Grow / 100.0f;
                    mGrowInfo[0].mNewLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetChengZhang"), add.ToString());
                }
            }
            else if (null != mGrowInfo[0].mNewLabel)
            {
                mGrowInfo[0].mNewLabel.text = string.Empty;
            }
        }

        // Attribute indices 0 to 4 fill label rows 1 to 5; the strings are lookup keys for the
        // attribute names.
        SetGrowData(0, FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetCon");
        SetGrowData(1, FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetSpr");
        SetGrowData(2, FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetStr");
        SetGrowData(3, FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetWis");
        SetGrowData(4, FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property, "m_PetSta");

        // The success count shows only when an item is selected, IsUnderStand accepts its name and
        // grow_success_times_show is 1; a count of exactly 1 uses PetGrowSuccessDes, any other
        // count is inserted into PetGrowDes. Every other case hides the label.
        if (null != m_CurGame && m_CurGame.GetSheet() != null && m_CurGame.GetSheet().sheetID != null)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().IsUnderStand(m_CurGame.GetSheet().sheetID.Name) == true)
            {
                if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_success_times_show == 1)
                {
                    if (null != mSuccessNum)
                    {
                        mSuccessNum.gameObject.SetActive(true);
                        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_success_times == 1)
                        { mSuccessNum.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetGrowSuccessDes"); }
                        else
                        { mSuccessNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetGrowDes"), FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_success_times.ToString()); }
                    }
                }
                else
                {
                    if (null != mSuccessNum)
                    {
                        mSuccessNum.gameObject.SetActive(false);
                    }
                }
            } else {
                if (null != mSuccessNum)
                {
                    mSuccessNum.gameObject.SetActive(false);
                }
            }
        } else {
            if (null != mSuccessNum)
            {
                mSuccessNum.gameObject.SetActive(false);
            }
        }
    }

    private void RefreshSavvy(ClientEvent eve)
    {
        if (null == eve)
        {
            return;
        }
        // Parameter 0 of the event is copied into Selectnode, replacing the previous selection
        // even when it is null.
        eve.GetParameter<FenteDex.SelectUnit>(ref Selectnode, 0);
        // A null selection shows the hint and returns without refreshing, so m_CurGame and the
        // slot keep their previous item.
        if (Selectnode == null)
        {
            if (mTipsObj != null)
            {
                mTipsObj.SetActive(true);
            }
            return;
        }
        else
        {
            if (mTipsObj != null)
            {
                mTipsObj.SetActive(false);
            }
        }
        T3Sheets.ItemSheet sheetitem = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(Selectnode.mSheetID);
        if (null != mTrainItem && sheetitem != null)
        {
            // The slot gets the selection's mNum and mSkillCost, and m_CurGame is pointed at the
            // same object as mTrainItem only when the item sheet exists.
            mTrainItem.SetSheet(sheetitem, Selectnode.mNum, Selectnode.mSkillCost, true);
            m_CurGame = mTrainItem;
        }

        // The full refresh updates the cost, chance and preview labels for the new item, and drops
        // it again if ttNode has no entry for it.
        this.FlushFoster();

    }

    /// <summary>
    /// 刷新当前选中的道具
    /// </summary>
    private void RefreshGameItemEx()
    {
        // Both the slot and the stored selection are needed, because the slot is refilled below
        // with Selectnode.mSkillCost.
        if (m_CurGame == null || Selectnode == null)
        {
            if (mTipsObj != null)
            {
                mTipsObj.SetActive(true);
            }
            return;
        }
        else
        {
            if (mTipsObj != null)
            {
                mTipsObj.SetActive(false);
            }
        }
        // Recounts the selected item in the bag, so the slot shows the owned quantity in place of
        // the mNum that RefreshSavvy set.
        int num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(m_CurGame.GetSheet(), TItemAssemble.enBag, false);

        if (null != mTrainItem)
        {
            mTrainItem.SetSheet(m_CurGame.GetSheet(), num, Selectnode.mSkillCost, true);
        }
    }

    /// <summary>
    /// This and the three lookups after GetUnderItem share one search, the first non-null entry of
    /// ttNode.PetSavvyCost whose ItemName equals sheetName, returning its UpLevel, CostItem,
    /// CostMoney or UpProp; 0 means no row or no matching entry.
    /// </summary>
    private int GetNewUnderLevel(string sheetName)
    {
        if (ttNode == null || ttNode.PetSavvyCost == null)
        {
            return 0;
        }
        for (int i = 0; i < ttNode.PetSavvyCost.Length; i++)
        {
            if (ttNode.PetSavvyCost[i] == null)
            {
                continue;
            }
            if (ttNode.PetSavvyCost[i].ItemName.Equals(sheetName))
            {
                return ttNode.PetSavvyCost[i].UpLevel;
            }

        }
        return 0;
    }

    /// <summary>
    /// Returns the Grow of the table row for the level the named item leads to, used by SetGrowData
    /// for the preview; if no cost entry matches, newLv stays 0 and the Grow of a level-0 row is
    /// returned if one exists, else 0.
    /// </summary>
    private int GetUnderItem(string sheetName)
    {
        if (ttNode == null || ttNode.PetSavvyCost == null || FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable == null || FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table==null)
        {
            return 0;
        }
        int newLv = 0;
        for (int i = 0; i < ttNode.PetSavvyCost.Length; i++)
        {
            if (ttNode.PetSavvyCost[i] == null)
            {
                continue;
            }
            if (ttNode.PetSavvyCost[i].ItemName.Equals(sheetName))
            {
                newLv = ttNode.PetSavvyCost[i].UpLevel;
                break;
            }
        }
        //找到更高资质的属性值
        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table.Length; i++)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i] == null)
            {
                continue;
            }
            if (FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i].SavvyLevel == newLv)
            {
                return FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i].Grow;
            }
        }

        return 0;
    }

    private int GetUnderNum(string sheetName)
    {
        if (ttNode == null || ttNode.PetSavvyCost == null)
        {
            return 0;
        }
        for (int i = 0; i < ttNode.PetSavvyCost.Length; i++)
        {
            if (ttNode.PetSavvyCost[i] == null)
            {
                continue;
            }
            if (ttNode.PetSavvyCost[i].ItemName.Equals(sheetName))
            {
                return ttNode.PetSavvyCost[i].CostItem;
            }
        }
        return 0;
    }
    private int GetUnderMoney(string sheetName)
    {
        if (ttNode == null || ttNode.PetSavvyCost == null)
        {
            return 0;
        }
        for (int i = 0; i < ttNode.PetSavvyCost.Length; i++)
        {
            if (ttNode.PetSavvyCost[i] == null)
            {
                continue;
            }
            if (ttNode.PetSavvyCost[i].ItemName.Equals(sheetName))
            {
                return ttNode.PetSavvyCost[i].CostMoney;
            }

        }
        return 0;
    }

    private int GetUnderLv(string sheetName)
    {
        if (ttNode == null || ttNode.PetSavvyCost == null)
        {
            return 0;
        }
        for (int i = 0; i < ttNode.PetSavvyCost.Length; i++)
        {
            if (ttNode.PetSavvyCost[i] == null)
            {
                continue;
            }
            if (ttNode.PetSavvyCost[i].ItemName.Equals(sheetName))
            {
                return ttNode.PetSavvyCost[i].UpProp;
            }
        }
        return 0;
    }

    /// <summary>
    /// Writes the current and preview values of attribute index into row index + 1; mlist is only
    /// null-checked, and the values are read from the current pet's grow_pro.property.
    /// </summary>
    private void SetGrowData(int index, System.Collections.Generic.List<int> mlist, string attStr)
    {
        if (mlist == null || ttNode == null || string.IsNullOrEmpty(attStr))
        {
            return;
        }
        float newAttr = 0;
        // Writes only when row index + 1 exists, index 0 to 4 for MAXGROW 6, and the pet has a
        // property at index.
        if (index + 1 < mGrowInfo.Length && index < FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property.Count)
        {
            if (null != mGrowInfo[index + 1].mName)
            {
                mGrowInfo[index + 1].mName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(attStr);
            }
            if (null != mGrowInfo[index + 1].mCurLabel)
            {
                // The property is scaled by 1 + Grow/10000, truncated to int and then divided by
                // 10 with integer division: Grow 2000 and property 500 give 1.2 × 500 = 600, shown
                // as 60.
                newAttr = (1.0f + ttNode.Grow / 10000.0f) * FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property[index];
                mGrowInfo[index + 1].mCurLabel.text = ((int)newAttr / 10).ToString();
            }


            if (null != m_CurGame && m_CurGame.GetSheet() != null && m_CurGame.GetSheet().sheetID != null)
            {
                if (null != mGrowInfo[index + 1].mNewLabel)
                {
                    // The preview uses the Grow of the row the selected item leads to, from
                    // GetUnderItem, in the same formula.
                    newAttr = (1.0f + GetUnderItem(m_CurGame.GetSheet().sheetID.Name) / 10000.0f) * FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.grow_pro.property[index];
                    mGrowInfo[index + 1].mNewLabel.text = ((int)newAttr / 10).ToString();
                }
            }
            else if (null != mGrowInfo[index + 1].mNewLabel)
            {
                mGrowInfo[index + 1].mNewLabel.text = string.Empty;
            }
        }
    }
    private void OnClickMoneyTipBtn(int index)
    {
        FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
    }
    //-----------------------------------------------------------------
    private const int MAXGROW = 6;

    private GameObject mTrainObj;

    private UIButton mTrainBtn;
    //培养物品
    private UIGameItemEx2 mTrainItem;
    //达成几率
    private UILabel mSuccesslv;
    /// <summary>
    /// Savvy-table row matching the pet's current savvy, set by FlushFoster and read by every cost
    /// lookup.
    /// </summary>
    private T3Sheets.DfnPetSavvyItem ttNode;
    /// <summary>
    /// Row for the level the selected item leads to, or for level 0 when nothing is selected.
    /// </summary>
    private T3Sheets.DfnPetSavvyItem ttNextNode;
    /// <summary>
    /// Either null or the same object as mTrainItem; non-null means a selection that ttNode
    /// accepts.
    /// </summary>
    private UIGameItemEx2 m_CurGame;
    /// <summary>
    /// Shows the selected item's money cost against owned bound money.
    /// </summary>
    private UILabel mTrainLbl;
    //优化后label
    private UILabel mNewUnder;
    private UILabel mCurUnder;
    /// <summary>
    /// Last selection received by RefreshSavvy; its mSkillCost is passed to the slot on each
    /// refill.
    /// </summary>
    private FenteDex.SelectUnit Selectnode;

    private GameObject mTipsObj;

    /// <summary>
    /// True while the three event handlers are registered.
    /// </summary>
    private bool mEveListen;

    //检测
    ExUIRichLabel mSuccessNum;
    //属性
    private GrowAptitude[] mGrowInfo = new GrowAptitude[MAXGROW];
}
