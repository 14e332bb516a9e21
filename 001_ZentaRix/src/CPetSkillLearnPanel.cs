/*
 * Lets the player teach the current pet a skill from a skill book. FlushUI clears the chosen book
 * and fills up to twelve slots with the pet's skills, group by group. Clicking the book slot opens
 * the item selector over PetManager's book list. GemInlay raises GEBattlePetSkillBook with the
 * chosen book's location, and FlushSkillItem shows that book, its skill name and its cost, and
 * keeps its sheet id in mCurBookId. The learn button sends the pet's entity id with that book id.
 * GEPetLearnSkillRefresh and GERefreshSkillBookLose both reset the whole panel through FlushUI.
 */
using UnityEngine;
using BattleModule;
using ZentaRix;
using FenteDex;
using Common;
//学习技能面板
public class CPetSkillLearnPanel : GameUIPanelBase
{
    /// <summary>
    /// The slot objects are named "it0" to "it11" under "Anchor/learn", so a pet's skills past the
    /// twelfth are not shown.
    /// </summary>
    const int MAXSKILL = 12;
    private UIGameItemEx2[] mLearnSkillItem = new UIGameItemEx2[MAXSKILL];
    private UIGameItemEx2 mCurSkillBookItem = null;//技能书
    private GameObject mBookTips = null;
    private UILabel mSkillName = null;
    private UILabel mSkillLearnLabel = null;//学习需要
    /// <summary>
    /// 0 means no book is chosen. FlushUI sets it back to 0, and OnClickLearnSure refuses to send
    /// while it is 0.
    /// </summary>
    private uint mCurBookId = 0;
    void Awake()
    {
        // If "Anchor/learn" is missing, every slot and label stays null and the null checks
        // elsewhere skip them.
        GameObject learn = ObjectCommon.GetChild(gameObject, "Anchor/learn");
        if (null == learn)
            return;
        for (int i = 0; i < MAXSKILL; i++)
        {
            GameObject itemObj = ObjectCommon.GetChild(learn, "it" + i);
            if (null != itemObj)
            {
                // The component is added to each slot object found, and its clicks go to
                // OnClickItemBtn.
                mLearnSkillItem[i] = itemObj.AddComponent<UIGameItemEx2>();
                mLearnSkillItem[i].SetOnClicked(OnClickItemBtn);
            }
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(learn, "btn0");
        if (null != closeBtn)
            EventDelegate.Set(closeBtn.onClick, OnClickClose);
        mSkillName = ObjectCommon.GetChildUILabel(learn, "skill/l0");
        UIButton sureBtn = ObjectCommon.GetChildUIButton(learn, "skill/Btn0");
        if (null != sureBtn)
            EventDelegate.Set(sureBtn.onClick, OnClickLearnSure);
        GameObject book = ObjectCommon.GetChild(learn, "skill/it1");
        if (null != book)
        {
            mCurSkillBookItem = book.AddComponent<UIGameItemEx2>();
            mCurSkillBookItem.SetOnClicked(OnButtonSkillClicked);
            mBookTips = ObjectCommon.GetChild(book, "l_tip");
        }
        mSkillLearnLabel = ObjectCommon.GetChildUILabel(learn, "skill/it1/l1");
    }

    public override void OnShow(object showParam = null)
    {
        // The panel is drawn before the three handlers are added.
        FlushUI(null);
        // These handlers have no listening flag, so adding and removing stay matched only while
        // each OnShow is followed by its OnClose.
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattlePetSkillBook, this.FlushSkillItem);//刷新所用书籍
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetLearnSkillRefresh, this.FlushUI);//刷新整个技能
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshSkillBookLose, this.FlushUI);
    }
    public override void OnClose()
    {
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattlePetSkillBook, this.FlushSkillItem);
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetLearnSkillRefresh, this.FlushUI);
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshSkillBookLose, this.FlushUI);
    }
    private void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback(PkgSetting.NameUIPetSkillLearnPanel);
    }

    /// <summary>
    /// The pet's skills in the slots (special, own, master in that order) and no book chosen.
    /// </summary>
    private void FlushUI(ClientEvent eve)
    {
        // Any earlier book choice is dropped, so the learn button asks for a book again.
        mCurBookId = 0;
        if (null != mCurSkillBookItem)
            mCurSkillBookItem.Clear();
        // The tip shows while the book slot is empty, and FlushSkillItem hides it again.
        if (null != mBookTips)
            mBookTips.SetActive(true);
        if (null != mSkillName)
            mSkillName.text = string.Empty;
        if (null != mSkillLearnLabel)
            mSkillLearnLabel.text = string.Empty;
        for (int i = 0; i < MAXSKILL; i++)
        {
            if (null != mLearnSkillItem[i])
                mLearnSkillItem[i].Clear();
        }
        PBPetInfo petinfo = FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo;
        if (petinfo == null || petinfo.skill_list == null)
            return;
        // count is the next free slot across all groups, and it never passes MAXSKILL.
        int count = 0;
        for (int i = 0; i < petinfo.skill_list.Count; i++)
        {
            if (petinfo.skill_list[i] == null)
                continue;
            // Once twelve slots are filled, the inner loop stops at once for every later group.
            for (int j = 0; j < petinfo.skill_list[i].skill.Count && count < MAXSKILL; j++)
            {
                if (petinfo.skill_list[i].skill[j] == null)
                    continue;
                SkillCfgData data = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(petinfo.skill_list[i].skill[j].skill_secial_id, petinfo.skill_list[i].skill[j].level);
                // A skill with no config, or whose slot object is missing, is skipped without
                // using up a slot.
                if (data == null || null == mLearnSkillItem[count])
                    continue;
                // Group 0 is special, group 1 is self, and every later group is master. For
                // example, groups holding 2, 1 and 3 skills fill slots 0–1 as special, slot 2 as
                // self and slots 3–5 as master.
                mLearnSkillItem[count].SetSkill(data, i == 0 ? EPetSkillType.e_PetSkill_Sp : (i == 1 ? EPetSkillType.e_PetSkill_Self : EPetSkillType.e_PetSkill_Master));
                count++;
            }
        }
    }

    private void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        // Empty slots, and skills without UI info, open no tooltip.
        if (currentSelect == null || currentSelect.GetSkillData() == null || currentSelect.GetSkillData().m_UIInfoData == null)
            return;
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(currentSelect.GetSkillData());
    }

    /// <summary>
    /// The skill books of the bag to choose from (empty books left out); the chosen one comes back
    /// through GEBattlePetSkillBook.
    /// </summary>
    private void OnButtonSkillClicked(UIGameItemEx2 current)
    {
        // When PetManager returns no book list, the selector opens with no list and no callback,
        // so no book can come back from it.
        if (FenteDex.Singleton<PetManager>.GetInstance().GetPetSkillBookListBg() == null)
            FenteDex.Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(ItemJewelSelectManager.TSelectUIType.enCommon, null, null, 1, true, T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSkillBook"), CommonSelectType.CST_PetSkillLearn);
        else
            FenteDex.Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(ItemJewelSelectManager.TSelectUIType.enCommon, FenteDex.Singleton<PetManager>.GetInstance().GetPetSkillBookListBg(), GemInlay, 1, true, T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSkillBook"), CommonSelectType.CST_PetSkillLearn);
    }
    private void GemInlay(INVENTORY.TInvLocation firstSelectd)
    {
        if (firstSelectd == null)
            return;
        // The book is not set here. The event carries the inventory type and slot in that order,
        // and FlushSkillItem reads them back as parameters 0 and 1.
        ClientEvent eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetSkillBook);
        if (eve != null)
        {
            eve.AddParameter(firstSelectd.InvType);
            eve.AddParameter(firstSelectd.Slot);
        }
    }

    /// <summary>
    /// The chosen book: its skill's name, the book and its cost (red when the bound money is less).
    /// </summary>
    private void FlushSkillItem(ClientEvent eve)
    {
        if (eve == null)
            return;
        int slot = 0;
        INVENTORY.TInventory location = INVENTORY.TInventory.enBag;
        // The parameters are read in the order GemInlay added them.
        eve.GetParameter<INVENTORY.TInventory>(ref location, 0);
        eve.GetParameterInt32(ref slot, 1);
        INVENTORY.TInvLocation invloction = new INVENTORY.TInvLocation();
        invloction.Slot = slot;
        invloction.InvType = location;
        GameItemSlot itemslot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(invloction);
        // If the item is gone, nothing changes and mCurBookId keeps its earlier value.
        if (itemslot == null || itemslot.GetSheet() == null)
            return;
        // The id is kept even when the skill config below is missing, so learning can still be
        // sent.
        mCurBookId = itemslot.GetSheet().sheetID.ID;
        SkillCfgData skillCfg = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(itemslot.GetSheet().PetSkillId, itemslot.GetSheet().PetSkillLevel);
        if (skillCfg != null && null != mSkillName)
            mSkillName.text = skillCfg.m_UIInfoData.m_sSkillName;
        if (null != mCurSkillBookItem)
        {
            // The slot shows the book with how many of it the bag holds.
            mCurSkillBookItem.SetInfo(invloction, FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemslot.GetSheet(), TItemAssemble.enBag), 1);
            if (null != mBookTips)
                mBookTips.SetActive(false);
        }
        if (null != mSkillLearnLabel)
        {
            mSkillLearnLabel.text = itemslot.GetSheet().PetSkillCost.ToString();
            // The cost turns red when bound money is short. For example, a cost of 500 against 300
            // bound money is red, and against 500 it is the normal text color.
            if (FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY) < itemslot.GetSheet().PetSkillCost)
                mSkillLearnLabel.color = Color.red;
            else
                mSkillLearnLabel.color = PkgSetting.MainText;
        }
    }

    private void OnClickLearnSure()//学习技能（发消息）
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        // With no book chosen, the player sees a message and no request is sent.
        if (mCurBookId == 0)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetSkillBookFull");
            return;
        }
        FenteDex.Singleton<PetManager>.GetInstance().SendLearnSkill(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, mCurBookId);
    }
}
