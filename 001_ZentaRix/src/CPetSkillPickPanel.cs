/*
 * Shows a pet's special and master skills next to a chosen skill book, and sends the request that
 * uses that book on the current pet. Clicking the book slot opens an item selector whose pick
 * comes back as a GEBattleNullSkillBook event; FlushNullSkillItem then places the book, prices it
 * against bound money, highlights skills of the book's level and shows the matching luck value.
 * FlushUI rebuilds the skill list from PetManager's current pet, recounts the book and runs the
 * same pricing through FlushSkillInfo. Handlers are added in OnShow and removed in OnClose, so
 * these refreshes reach the panel only while it is shown. SkillPickListItem is the list row: an
 * item icon that opens a skill tooltip and an effect toggled as a highlight.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BattleModule;
using ZentaRix;
using Clibs_Cs.SmartNet;
using FenteDex;
using Common;
//拾取技能书面板
public class CPetSkillPickPanel : GameUIPanelBase
{
    /// <summary>
    /// Row container refilled by FlushUI with a fixed set of SkillPickListItem instances.
    /// </summary>
    private UIListView mSkillList = null;
    /// <summary>
    /// The skill book slot; its sheet is the book sent by OnClickPickSkill and the key used to find
    /// its price and skill level.
    /// </summary>
    private UIGameItemEx2 mPickSkillBook = null;
    /// <summary>
    /// "Add" hint on the empty book slot, hidden once a book is placed.
    /// </summary>
    private GameObject mAddObj = null;
    private UILabel mPickGold = null;
    private UILabel mLucky = null;//拾取几率
    private GameObject mLuckyObj = null;
    /// <summary>
    /// Configs of the skills shown, kept in row order so that entry i always belongs to list
    /// instance i; SetObviousBySkillLevel depends on that pairing.
    /// </summary>
    private List<BattleModule.SkillCfgData> mSkillDataList = new List<SkillCfgData>();
    /// <summary>
    /// Looks up all widgets under "Anchor/learn"; if that node is missing every field stays null
    /// and the later null checks turn the handlers into no-ops.
    /// </summary>
    void Awake()
    {
        GameObject learn = ObjectCommon.GetChild(gameObject, "Anchor/learn");
        if (null == learn)
            return;
        mSkillList = ObjectCommon.GetChildComponent<UIListView>(learn, "skill/listview/ListView");
        UIButton okBtn = ObjectCommon.GetChildUIButton(learn, "skill/Btn0");
        if (null != okBtn)
            EventDelegate.Set(okBtn.onClick, OnClickPickSkill);
        GameObject mbook0 = ObjectCommon.GetChild(learn, "it0");//技能书所占UIGameItem
        if (null != mbook0)
        {
            mPickSkillBook = mbook0.AddComponent<UIGameItemEx2>();
            if (null != mPickSkillBook)
                mPickSkillBook.SetOnClicked(OnButtonPickClicked);
            mAddObj = ObjectCommon.GetChild(mbook0, "l_tip");
        }
        mPickGold = ObjectCommon.GetChildUILabel(learn, "skill/p1/l1");

        UIButton commbtn = ObjectCommon.GetChildUIButton(learn, "btn");
        if (null != commbtn)
            EventDelegate.Set(commbtn.onClick, OnCliclClose);
        mLucky = ObjectCommon.GetChildUILabel(learn, "l5");//拾取几率
        if (null != mLucky)
        {
            mLucky.text = string.Empty;
        }
        // Caption next to the luck value, shown and hidden together with it by SetSkillLucky.
        mLuckyObj = ObjectCommon.GetChild(learn, "l4");//幸运值文字，用于拥有幸运值隐藏

        //加游戏币提示 
        UIButton mbutton = ObjectCommon.GetChildUIButton(learn, "p1");
        if (mbutton != null)
        {
            // The tip button passes the currency the pick costs (bound money, as checked in
            // FlushUI), which OnClickMoneyTipBtn casts back to TConsumeType.
            EventDelegate.Set(mbutton.onClick, OnClickMoneyTipBtn, (int)TConsumeType.BoundMoney);
        }
    }

    /// <summary>
    /// Refreshes once before subscribing, so the list is filled even if no refresh event arrives.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        FlushUI(null);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattleNullSkillBook, this.FlushNullSkillItem);//刷新所用书籍
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetLearnSkillRefresh, this.FlushUI);//刷新整个技能
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshPetSkillNullLose, this.ClearPetSkillNull);
    }
    /// <summary>
    /// Unsubscribes the same three handlers OnShow added, then empties the row data and book slot
    /// so the next OnShow starts with no book chosen.
    /// </summary>
    public override void OnClose()
    {
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattleNullSkillBook, this.FlushNullSkillItem);//刷新所用书籍
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetLearnSkillRefresh, this.FlushUI);//刷新整个技能
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshPetSkillNullLose, this.ClearPetSkillNull);
        if (null != mSkillDataList)
            mSkillDataList.Clear();
        if (null != mPickSkillBook)
            mPickSkillBook.Clear();
        if (null != mLucky)
            mLucky.text = "0";
    }
    /// <summary>
    /// Drops widget references when the panel is removed; mPickSkillBook is cleared first so its
    /// icon state is released.
    /// </summary>
    public override void OnRemove()
    {
        mPickGold = null;
        mSkillList = null;
        mAddObj = null;
        if (null != mPickSkillBook)
        {
            mPickSkillBook.Clear();
            mPickSkillBook = null;
        }
        mLucky = null;
        mLuckyObj = null;
    }
    private void OnCliclClose()
    {
        GameUIManager.instance.CloseWindowToRollback("pet_pick_skill_panel");
    }

    /// <summary>
    /// Checks that a pet and a book are present, showing a message code for each missing one, then
    /// sends the pet's entity id and the book's sheet ID through SendForgetSkill.
    /// </summary>
    private void OnClickPickSkill()//拾取技能（发消息）
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetALLNull");
            return;
        }
        if (mPickSkillBook == null || mPickSkillBook.GetSheet() == null)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("PetSkillBookNull");
            return;
        }
        FenteDex.Singleton<PetManager>.GetInstance().SendForgetSkill(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, mPickSkillBook.GetSheet().sheetID.ID);
    }
    /// <summary>
    /// Same request as OnClickPickSkill but returns silently instead of showing a message when the
    /// pet or the book is missing.
    /// </summary>
    private void OnSureBtn()
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return;
        if (mPickSkillBook == null || mPickSkillBook.GetSheet() == null)
            return;
        FenteDex.Singleton<PetManager>.GetInstance().SendForgetSkill(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.entity_id, mPickSkillBook.GetSheet().sheetID.ID);
    }
    /// <summary>
    /// Opens a single-pick selector for skill books. When GetNullSkillBg returns null the selector
    /// gets no item set and no callback; otherwise the pick is handed to GemInlayT.
    /// </summary>
    private void OnButtonPickClicked(UIGameItemEx2 current)
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().GetNullSkillBg() == null)
            FenteDex.Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(ItemJewelSelectManager.TSelectUIType.enCommon,null,null, 1,true, T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSkillBook"), CommonSelectType.CST_PetSkillPick);
        else
            FenteDex.Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(ItemJewelSelectManager.TSelectUIType.enCommon, FenteDex.Singleton<PetManager>.GetInstance().GetNullSkillBg(), GemInlayT, 1, true, T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetSkillBook"), CommonSelectType.CST_PetSkillPick);
    }
    /// <summary>
    /// Turns the selector's choice into a GEBattleNullSkillBook event instead of updating the slot
    /// directly; the event carries the inventory type as parameter 0 and the slot as parameter 1,
    /// the order FlushNullSkillItem reads them in.
    /// </summary>
    private void GemInlayT(INVENTORY.TInvLocation firstSelectd)
    {
        if (firstSelectd == null)
            return;
        INVENTORY.TInventory invHoldType = firstSelectd.InvType;
        int slotTemp = (int)firstSelectd.Slot;
        ClientEvent eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleNullSkillBook);
        if (eve != null)
        {
            eve.AddParameter(invHoldType);
            eve.AddParameter(slotTemp);
        }
    }

    /// <summary>
    /// Re-syncs the book slot with the bag: an empty slot is cleared, a book still held gets its
    /// current bag count, and a book whose count has dropped to 0 is removed. Called with null from
    /// FlushUI and on GERefreshPetSkillNullLose.
    /// </summary>
    private void ClearPetSkillNull(ClientEvent eve)
    {
        if (mPickSkillBook == null)
            return;
        if (mPickSkillBook.GetSheet() == null)
        {
            if (mPickSkillBook != null)
            {
                mPickSkillBook.Clear();
            }
            return;
        }
        // Counts only the bag, so copies held in other inventories do not keep the book in the
        // slot.
        int tnum = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(mPickSkillBook.GetSheet(), TItemAssemble.enBag);
        if (tnum > 0)
        { 
            if (mPickSkillBook != null)
            {
                mPickSkillBook.SetSheet(mPickSkillBook.GetSheet(), tnum,1,true);
            }
        }
        else
        {
            if (mPickSkillBook != null)
            {
                mPickSkillBook.Clear();
            }
        }
    }

    /// <summary>
    /// Handles the book picked in the selector: loads it into the slot, then shows its price,
    /// highlight and luck value.
    /// </summary>
    private void FlushNullSkillItem(ClientEvent eve)
    {
        if (eve == null)
            return;
        int tslot = 0;
        INVENTORY.TInventory enInvType = INVENTORY.TInventory.enBag;
        // Defaults are enBag and slot 0, used if the event lacks a parameter.
        eve.GetParameter<INVENTORY.TInventory>(ref enInvType,0);//更改类型为
        eve.GetParameterInt32(ref tslot,1);
        INVENTORY.TInvLocation m_location = new INVENTORY.TInvLocation();
        m_location.Slot = tslot;
        m_location.InvType =enInvType;
        // Returns before touching the slot if the location holds no item or the item has no sheet
        // ID.
        GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(m_location);
        if (item == null || item.GetSheet() == null || item.GetSheet().sheetID == null)
            return;
        if (null != mPickSkillBook)
        {
            // The count is the total across the bag, not the stack at the picked slot.
            int tnum = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(item.GetSheet(), TItemAssemble.enBag);
            mPickSkillBook.SetSheet(item.GetSheet(), tnum, 1,true);//刷新当前点击的技能书，物品的数量以实际为主
            if (null != mAddObj)
            {
                mAddObj.SetActive(false);
            }
        }
        // Finds the price row whose skillitem equals the book's sheet name. With no match
        // costIndex stays 0, so the first row's price and level are used; for example a book
        // matching row 3 sets costIndex 3 and stops the search.
        int costIndex = 0;
        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList.Count; i++)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i] == null)
                continue;
            if (item.GetSheet().sheetID.Name.Equals(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i].skillitem))
            {
                costIndex = i;
                break;
            }
        }

        if (FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList != null)
        {
            if (costIndex < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList.Count && FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex] != null && null != mPickGold)
            {
                mPickGold.text = FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].costmoney.ToString();
                // The price is compared with bound money only; the label turns red when the player
                // holds less, e.g. 900 held against a cost of 1000.
                long ownMoney = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.BOUND_MONEY);
                if (ownMoney < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].costmoney)
                    mPickGold.color = Color.red;
                else
                    mPickGold.color = PkgSetting.MainText;
                // The row's skilllevel drives both the highlight of same-level skills and the luck
                // lookup.
                SetObviousBySkillLevel(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].skilllevel);
                SetSkillLucky(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].skilllevel);
            }
        }
    }

    /// <summary>
    /// Rebuilds the list: 12 fresh rows, the book recount, then one row per skill of the current
    /// pet, and finally the price and highlight for the book in the slot.
    /// </summary>
    private void FlushUI(ClientEvent eve)
    {
        if (null == mSkillList)
            return;
        mSkillList.Clear();
        // 12 rows is the cap; skills beyond the twelfth are not shown.
        mSkillList.AddItem<SkillPickListItem>((int)12);
        // Rows are created before this check, so with no pet or skill list the panel shows 12
        // empty rows.
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null || FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list == null || mSkillList == null)
            return;
        ClearPetSkillNull(null);
        SkillPickListItem item = null;
        // Clears every row first so leftovers from a previous pet do not stay visible.
        for (int i = 0; i < mSkillList.GetChildInstanceCount(); i++)
        {
            item = mSkillList.GetInstance<SkillPickListItem>(i);
            if (null != item && null != item.skillItem)
            {
                item.skillItem.Clear();
            }
        }
        int count = 0;
        if (null != mSkillDataList)
            mSkillDataList.Clear();
        // skill_list is indexed by group; only group 1 (special, shown as self skills) and group 2
        // (master) produce rows, and any other group is skipped.
        for (int j = 0; j < FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list.Count; j++)
        {
            PBPetSkillList list = FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.skill_list[j];
            if (list == null)
                continue;
            // Special skills fill rows first; e.g. three special and two master skills fill rows 0
            // to 2 and 3 to 4, and mSkillDataList holds the same five configs in that order.
            if (j == 1)//特殊技能
            {
                for (int k = 0; k < list.skill.Count; k++)
                {
                    if (list.skill[k] == null)
                        continue;
                    SkillCfgData data = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(list.skill[k].skill_secial_id, list.skill[k].level);
                    if (data == null)
                        continue;
                    // count is raised only when a row actually takes a skill, keeping
                    // mSkillDataList aligned with row indexes.
                    if (count < mSkillList.GetChildInstanceCount())
                    {
                        item = mSkillList.GetInstance<SkillPickListItem>(count);
                        if (null != item && null != item.skillItem)
                        {
                            item.skillItem.SetSkill(data, Common.EPetSkillType.e_PetSkill_Self);
                            item.skillItem.SetSkillType(false);
                            ++count;
                            mSkillDataList.Add(data);
                        }
                    }
                }
            }
            else if (j == 2)//主技能（星象）
            {
                for (int k = 0; k < list.skill.Count; k++)
                {
                    if (list.skill[k] == null)
                        continue;
                    // Skills whose id and level give no config are skipped and take no row.
                    SkillCfgData data = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(list.skill[k].skill_secial_id, list.skill[k].level);
                    if (data == null)
                        continue;
                    if (count < mSkillList.GetChildInstanceCount())
                    {
                        item = mSkillList.GetInstance<SkillPickListItem>(count);
                        if (null != item && null != item.skillItem)
                        {
                            item.skillItem.SetSkill(data, Common.EPetSkillType.e_PetSkill_Master);
                            item.skillItem.SetSkillType(false);
                            ++count;
                            mSkillDataList.Add(data);
                        }
                    }
                }
            }
        }
        // Runs after mSkillDataList is rebuilt so the highlight compares against the skills now
        // shown.
        FlushSkillInfo();//刷新所需游戏币和幸运值
    }



    /// <summary>
    /// Turns on the effect for each row whose skill level equals tlevel and off for the others. A
    /// tlevel of 0 returns without touching any row.
    /// </summary>
    private void SetObviousBySkillLevel(int tlevel)
    {
        if (tlevel == 0 || mSkillDataList == null || mSkillList == null)
            return;
        SkillPickListItem item = null;
        for (int i = 0; i < mSkillDataList.Count; i++)
        {
            if (mSkillDataList[i] == null)
                continue;
            // Entries with no matching row instance are ignored.
            if (i < mSkillList.GetChildInstanceCount())
           {
                item = mSkillList.GetInstance<SkillPickListItem>(i);
                if (mSkillDataList[i].m_nLevel == tlevel)
                {
                    if (null != item)
                    {
                        item.SetEffect(true);
                    }
                }
                else
                {
                    if (null != item)
                    {
                        item.SetEffect(false);
                    }
                }
            }
        }
        // With no skills listed, every row's effect is turned off.
        if (mSkillDataList.Count == 0)
        {
            for (int i = 0; i < mSkillList.GetChildInstanceCount(); i++)
            {
                item = mSkillList.GetInstance<SkillPickListItem>(i);
                if (null != item)
                {
                    item.SetEffect(false);
                }
            }
        }
    }

    /// <summary>
    /// Shows the pet's luck value for the given skill level from forget_item.
    /// </summary>
    private void SetSkillLucky(int tlevel)//设置技能幸运值
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null || FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.forget_item == null)
            return;
        // Level 1 hides both the value and its caption and returns.
        if (tlevel == 1)//等级为1则没有机会拾取该技能故不显示
        {
            if (null != mLucky)
            {
                mLucky.gameObject.SetActive(false);
            }
            if (null != mLuckyObj)
                mLuckyObj.SetActive(false);
            return;
        }

        // Every entry with the same skill_lv is applied in turn, so the last match wins; with no
        // match the label keeps its previous text and visibility.
        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.forget_item.Count; i++)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.forget_item[i] == null)
                continue;
            if ((long)FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.forget_item[i].skill_lv == tlevel)
            {
                if (null != mLucky)
                {
                    // The luck value is shown with two decimals, e.g. 12.5 becomes "12.50".
                    mLucky.text = Convert.ToDouble(FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.forget_item[i].forget_lucky).ToString("0.00");
                    mLucky.gameObject.SetActive(true);
                    if (null != mLuckyObj)
                        mLuckyObj.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Repeats the price, highlight and luck steps of FlushNullSkillItem for the book already in
    /// the slot; returns if there is no price table or no book.
    /// </summary>
    private void FlushSkillInfo()
    {
        if (FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList == null || null == mPickSkillBook || mPickSkillBook.GetSheet() == null || mPickSkillBook.GetSheet().sheetID == null)
            return;
        // Same name match as in FlushNullSkillItem, with the same fallback to row 0 when nothing
        // matches.
        int costIndex = 0;
        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList.Count; i++)
        {
            if (FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i] == null)
                continue;
            if (mPickSkillBook.GetSheet().sheetID.Name.Equals(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i].skillitem))
            {
                costIndex = i;
                break;
            }
        }

        if (FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList != null)
        {
            if (costIndex < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList.Count && FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex] != null && null != mPickGold)
            {
                mPickGold.text = FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].costmoney.ToString();
                long ownMoney = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyValue(FenteDex.T3MoneyType.BOUND_MONEY);
                if (ownMoney < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].costmoney)
                    mPickGold.color = Color.red;
                else
                    mPickGold.color = PkgSetting.MainText;
                SetObviousBySkillLevel(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].skilllevel);
                SetSkillLucky(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[costIndex].skilllevel);
            }
        }
    }

    /// <summary>
    /// index is the TConsumeType value bound to the tip button in Awake.
    /// </summary>
    private void OnClickMoneyTipBtn(int index)
    {
        FenteDex.Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }
}


/// <summary>
/// One skill row: an item icon bound to a skill config plus an effect used as the same-level
/// highlight.
/// </summary>
class SkillPickListItem : UIListItem
{
    public UIGameItemEx2 skillItem = null;
    private UIDynamicEffect meffect;
    /// <summary>
    /// Adds the icon component to "it0" at runtime and routes its click to the tooltip.
    /// </summary>
    void Awake()
    {
        GameObject skillItemObj = ObjectCommon.GetChild(gameObject, "it0");
        if (null != skillItemObj)
        {
            skillItem = skillItemObj.AddComponent<UIGameItemEx2>();
            if (null != skillItem)
                skillItem.SetOnClicked(OnClickItemBtn);
        }
        // Optional effect; SetEffect does nothing if it is missing.
        meffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "it0/effect");
    }

    /// <summary>
    /// Clears the icon and stops the effect before dropping the references.
    /// </summary>
    void OnDestroy()
    {
        if (skillItem != null)
        {
            skillItem.Clear();
            skillItem = null;
        }
        if (null != meffect)
            meffect.OnClose();
        meffect = null;
    }

    public override void OnInitItem()
    {
       
    }

    /// <summary>
    /// Shows a tooltip only for rows holding a skill that has UI info; empty rows do nothing.
    /// </summary>
    private void OnClickItemBtn(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
            return;
        SkillCfgData skillData = currentSelect.GetSkillData();
        if (skillData == null || skillData.m_UIInfoData == null)
            return;
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(skillData);
    }
    /// <summary>
    /// Shows and plays the effect when true, hides and closes it when false.
    /// </summary>
    public void SetEffect(bool state)
    {
        if (null != meffect)
        {
            meffect.gameObject.SetActive(state);
            if (state)
                meffect.OnPlay();
            else
                meffect.OnClose();
        }
    }

}
