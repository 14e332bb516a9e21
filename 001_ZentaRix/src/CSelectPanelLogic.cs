using System;
using System.Collections.Generic;
using UnityEngine;

using T3;
using T3.UI;
using Common;
using T3Sheets;
using BattleModule;
using FenteDex;
using ZentaRix;
using T3MsgHandle;
using T3StringManager;

//control the select item that Jewel ,Skill , etc..
class CSelectItemParent : UIListItem
{
     /// <summary>
     /// Widget references resolved by child name in Awake; any of them can stay null when the
     /// prefab lacks that child, which is why uses below test them first.
     /// </summary>
     protected UIButton m_Button = null;
     protected UISprite m_Select = null;
     protected UILabel m_ItemName = null;
     protected UILabel m_Level = null;
     protected UILabel m_StateLabel = null;
     protected ExUIRichLabel m_Cost = null; 
     protected GameObject m_Item = null;
     protected UIGameItemEx2 m_UIItem = null;
     protected ExUICheckbox m_CheckBox = null;
     /// <summary>
     /// Mirrors the last SetSelect call; IsSelected exposes it so the medicine and pet savvy rows
     /// act only when the row is marked selected.
     /// </summary>
     protected bool mIsSelect = false;


     /// <summary>
     /// Looks up each child widget by its name ("ss1", "l_name", "l_lv", "cost", "l_state", "it",
     /// "ch_select") and blanks every label, so a row shows no text until a subclass OnInitItem
     /// fills it.
     /// </summary>
     void Awake()
    {
        //select
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "ss1");


        //select button
        m_Button = gameObject.GetComponent<UIButton> ();
        if (m_Button != null)
        {
            // EventDelegate.Set replaces whatever handlers were already on onClick, so clicking
            // the row calls only the virtual OnClickSelectItem that subclasses override.
            EventDelegate.Set (m_Button.onClick, OnClickSelectItem);
        }


        //item name
        m_ItemName = ObjectCommon.GetChildUILabel(gameObject, "l_name");
        if (m_ItemName != null)
            m_ItemName.text = string.Empty;

        //level
        m_Level = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
        if (m_Level != null)
            m_Level.text = string.Empty;

        //cost
        m_Cost = ObjectCommon.GetChildRichLabel(gameObject, "cost");
        if (m_Cost != null)
            m_Cost.text = string.Empty;


        //state label
        m_StateLabel = ObjectCommon.GetChildUILabel(gameObject, "l_state");
        if (m_StateLabel != null)
            m_StateLabel.text = string.Empty;


        m_Item = ObjectCommon.GetChild(gameObject, "it",false);
        if (m_Item != null)
        {
            m_UIItem = m_Item.GetComponent<UIGameItemEx2>();
            // The icon click handler is wired only when UIGameItemEx2 is added here; a prefab that
            // already carries the component keeps whatever handler it had.
            if (m_UIItem == null)
            {
                m_UIItem = m_Item.AddComponent<UIGameItemEx2>();
                m_UIItem.SetOnClicked(OnClickGameItemEx2);
            }
        } 

        m_CheckBox = ObjectCommon.GetChildCheckBox(gameObject, "ch_select");
        if(m_CheckBox != null)
        { 
            m_CheckBox.isChecked = false;
            // The checkbox starts unchecked and hidden; its click goes to OnCheckBoxClicked, which
            // none of the row types here override.
            m_CheckBox.onClickEvent = OnCheckBoxClicked;
            m_CheckBox.gameObject.SetActive(false);
        }
    }


    void OnDestroy()
    {
        m_Button = null;
        m_Select = null;
        m_ItemName = null;
        m_Level = null;
        m_Cost = null;
        m_Item = null;

        // Lets the icon component release its content before the reference is dropped.
        if (m_UIItem != null)
            m_UIItem.Clear();
        
        m_UIItem = null;
        m_CheckBox = null;
    }

    /// <summary>
    /// Base version only logs; every subclass replaces it with the code that fills the row from its
    /// own data source.
    /// </summary>
    public override void OnInitItem()
    {
        DebugLog.Log("OnInitItem");
    }

    /// <summary>
    /// Empty hooks; subclasses override the ones their row needs, and unclicked kinds simply do
    /// nothing.
    /// </summary>
    public virtual void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {

    }

    public virtual void OnClickSelectItem()
    {
    }

    public virtual void OnCheckBoxClicked()
    {

    }

    /// <summary>
    /// Shows or hides the "ss1" highlight sprite and records the state in mIsSelect even when the
    /// sprite is missing, so IsSelected stays accurate.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (m_Select != null)
        {
            m_Select.gameObject.SetActive(state);
        }
        mIsSelect = state;
    }

    public bool IsSelected()
    {
        return mIsSelect;
    }
}



/// <summary>
/// Row in the skill list; choosing it sends a request to equip the skill into the slot held in
/// CSkillSelectPanel.m_SkillEquip.
/// </summary>
class CSkillSelectItem : CSelectItemParent


{
     private PBSkillInfo m_SkillInfo = null;
    public override void OnInitItem()
    {
        // The skill list is a static field on CSkillSelectPanel, so it must be set before the list
        // view creates rows.
        List<PBSkillInfo> plist = CSkillSelectPanel.m_SkillList;
        if (plist == null)
            return;

        // An out-of-range index skips the assignment, and the row then fills from whatever
        // m_SkillInfo already holds.
        if (mIndex > -1 && mIndex < plist.Count)
        {
            m_SkillInfo = plist[mIndex];
        }

        if (m_SkillInfo == null)
            return;

        // Display data is looked up by skill id and level; without a config or its UI info the row
        // keeps the empty labels set in Awake.
        SkillCfgData cfgData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_SkillInfo.skill_secial_id, m_SkillInfo.level);

        if (cfgData == null || cfgData.m_UIInfoData == null)
            return;

        if (m_UIItem != null)
        {
            m_UIItem.SetSkillUIInfo(cfgData.m_UIInfoData, false);
        }

        if (m_ItemName != null)
            m_ItemName.text = cfgData.m_UIInfoData.m_sSkillName;

        if (m_Level != null)
            m_Level.text = string.Format("{0}{1}", m_SkillInfo.level.ToString(), StringManagerParser.instance().GetStaticStringVal("Lvl"));
        // The row whose index equals the list's mSelectIndex is drawn highlighted and every other
        // row is cleared.
        if (mSelectIndex == mIndex)
        {
            SetSelect(true); 
        }
        else
        {
            SetSelect(false);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {        
        // An icon click first moves the list selection to this row, then opens the skill tooltip.
        if (listView != null)
            listView.SetSelectByIndex(mIndex);
        if (m_SkillInfo == null)
            return;

        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(m_SkillInfo);
    }

    public override void OnClickSelectItem()
    {
        HandleSelectItemEvent();
    }

    //select A Item , then set it into the equip bar
    public void HandleSelectItemEvent()
    {
        if (m_SkillInfo == null)
            return;

        // With no equip context there is no slot to target, so nothing is sent and the window
        // stays open.
        PBSkillEquip skillEquip = CSkillSelectPanel.m_SkillEquip;

        if (skillEquip == null)
        {
            return;
        }

        // The request carries the skill id and the slot index from m_SkillEquip, and the window
        // closes right after without waiting for a reply.
        MsgSkill.SendSkillEquipRequest(m_SkillInfo.skill_secial_id, -1, skillEquip.slot_idx);

        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");

        
    }
}

/// <summary>
/// Attack mode row; it derives from UIListItem directly, so it has its own widget lookup and
/// highlight code and no stored selection flag.
/// </summary>
class CBattleModeItem : UIListItem
{
    private UISprite m_Select = null;
    private UILabel m_Name = null;
    private UILabel m_Level = null;
    private GameObject m_Item = null;
    private UISprite m_Icon = null;


    /// <summary>
    /// Created with the row and bound to the "ss_icon" sprite in Awake, so the SetIcon calls in
    /// OnInitItem draw into that sprite.
    /// </summary>
    private UIIconBaseEx m_IconBase = new UIIconBaseEx();
    private TAttactMode m_AttactMode;


    /// <summary>
    /// Both the row button and the "b1" button inside "it" are routed to OnClickSelect.
    /// </summary>
    void Awake()
    {
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "ss1");
        UIButton button = gameObject.GetComponent<UIButton>();
        if (button != null)
        {
            EventDelegate.Set(button.onClick, OnClickSelect);
        }
        m_Name = ObjectCommon.GetChildUILabel(gameObject, "l_name");
        m_Level = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
        m_Item = ObjectCommon.GetChild(gameObject, "it",false);
        if (m_Item != null)
        {
            Transform trans = m_Item.transform;
            if (trans == null)
                return;
            //hide all
            for (int i = 0; i < trans.childCount; i++)
			{
                GameObject go = trans.GetChild(i).gameObject;
                if (go == null)
                        continue;
                    go.gameObject.SetActive(false);
            }

            button = ObjectCommon.GetChildUIButton(m_Item, "b1");
            if (button != null)
            {
                button.gameObject.SetActive(true);
                EventDelegate.Set(button.onClick, OnClickSelect);
            }
            m_Icon = ObjectCommon.GetChildUISprite(m_Item, "ss_icon");
            if (m_Icon != null && m_IconBase != null)
            {
                m_Icon.gameObject.SetActive(true);
                m_IconBase.SetSprite(m_Icon);
            }
            // "ss_bkg" and "ss_class" are searched under the whole row, not under "it", and are
            // switched on.
            GameObject obj = ObjectCommon.GetChild(gameObject, "ss_bkg",false);
            if (obj != null)
                obj.gameObject.SetActive(true);
            obj = ObjectCommon.GetChild(gameObject, "ss_class",false);
            if (obj != null)
                obj.gameObject.SetActive(true);

            ExUICheckbox box = ObjectCommon.GetChildCheckBox(gameObject, "ch_select");
            if (box != null)
            {
                box.gameObject.SetActive(false);
            }
        }
    }

    void OnDestroy()
    {
        m_Select = null;
        m_Name = null;
        m_Level = null;
        m_Item = null;
        if (m_IconBase != null)
            m_IconBase.Clear();
        m_IconBase = null;
        m_Icon = null;
    }

    public override void OnInitItem()
    {
        PBEScenePlayType spt = Singleton<CMapManager>.GetInstance().CurScenePlayType;
        // In a span-wild scene the row's mode comes from the span-wild mode list; in any other
        // scene it comes from the custom mode list.
        bool isSpanWilds = spt == PBEScenePlayType.eSPT_SpanWild;

        m_AttactMode = isSpanWilds ? Singleton<AttackModeManager>.GetInstance().GetCurSpanWildAttackModeByIndex(index) : Singleton<AttackModeManager>.GetInstance().GetCustomAttackModeByIndex(mIndex);
        // Each mode sets a name string, an icon "PK1" to "PK5" in atlas "item_03", and a
        // description shown in the level label; any unlisted value falls back to the Peace
        // presentation.
        switch (m_AttactMode)
        {
            case TAttactMode.Peace:
                if (m_Name != null)
                    m_Name.text = StringManagerParser.instance().GetStaticStringVal("PeaceModeName");
                if (m_IconBase != null)
                    m_IconBase.SetIcon("item_03", "PK3", DefaultIconType.DIT_Item);
                if (m_Level != null)
                    m_Level.text = StringManagerParser.instance().GetStaticStringVal("PeaceModeDesc");
                break;
            case TAttactMode.AllKill:
                if (m_Name != null)
                    m_Name.text = StringManagerParser.instance().GetStaticStringVal("KillModeName");
                if (m_IconBase != null)
                    m_IconBase.SetIcon("item_03", "PK1", DefaultIconType.DIT_Item);
                if (m_Level != null)
                    m_Level.text = StringManagerParser.instance().GetStaticStringVal("KillModeDesc");
                break;
            case TAttactMode.Guide:
                if (m_Name != null)
                    m_Name.text = StringManagerParser.instance().GetStaticStringVal("GuildModeName");
                if (m_IconBase != null)
                    m_IconBase.SetIcon("item_03", "PK2", DefaultIconType.DIT_Item);
                if (m_Level != null)
                    m_Level.text = StringManagerParser.instance().GetStaticStringVal("GuildModeDesc");
                break;
            case TAttactMode.Camp:
                if (m_Name != null)
                    m_Name.text = StringManagerParser.instance().GetStaticStringVal("CampModeName");
                if (m_IconBase != null)
                    m_IconBase.SetIcon("item_03", "PK4", DefaultIconType.DIT_Item);
                if (m_Level != null)
                    m_Level.text = StringManagerParser.instance().GetStaticStringVal("CampModeDesc");
                break;
            case TAttactMode.Union:
                if (m_Name != null)
                    m_Name.text = StringManagerParser.instance().GetStaticStringVal("UnionModeName");
                if (m_IconBase != null)
                    m_IconBase.SetIcon("item_03", "PK5", DefaultIconType.DIT_Item);
                if (m_Level != null)
                    m_Level.text = StringManagerParser.instance().GetStaticStringVal("UnionModeDesc");
                break;
            default:
                if (m_Name != null)
                    m_Name.text = StringManagerParser.instance().GetStaticStringVal("PeaceModeName");
                if (m_IconBase != null)
                    m_IconBase.SetIcon("item_03", "PK3", DefaultIconType.DIT_Item);
                if (m_Level != null)
                    m_Level.text = StringManagerParser.instance().GetStaticStringVal("PeaceModeDesc");
                break;
        }
        if (mSelectIndex == mIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    /// <summary>
    /// Only toggles the highlight sprite; unlike CSelectItemParent nothing records the state.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (m_Select != null)
        {
            m_Select.gameObject.SetActive(state);
        }
    }

    /// <summary>
    /// Applies the row's mode to the local user entity and closes the window; with no user entity
    /// it just closes.
    /// </summary>
    private void OnClickSelect()
    {
        UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null == entity)
        {
            GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
            return;
        }
        // The enum value is stored both as the default mode and applied as the current mode, in
        // that order.
        int mode = (int)m_AttactMode;
        entity.DefaultAttackMode = mode;
        entity.SetAttackMode(mode);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }

}
 
 /// <summary>
 /// Row in the pet skill atlas; both the icon and the row open a skill tooltip, and choosing it
 /// never closes the window.
 /// </summary>
 class CPetSkillAtlasItem:CSelectItemParent
{
     private SkillUIInfoDataForTips mCurrData = null;
    
    public override void OnInitItem()
    {
        // Entries come from the atlas manager by index; a null entry leaves the row as Awake left
        // it.
        mCurrData = Singleton<PetSkillAltasManager>.GetInstance().GetSkillUIInfoDataByIndex(mIndex);
        if (mCurrData == null)
            return;

        if (m_UIItem != null)
        {
            bool isReplace = false;
            if (CSkillSelectPanel.m_PetSkillAtlasList != null)
            {
                // The replace flag passed to SetSkillUIInfo is true only when this entry's UI info
                // appears in the static m_PetSkillAtlasList; with no list it stays false.
                isReplace = CSkillSelectPanel.m_PetSkillAtlasList.Contains(mCurrData.m_UiInfo);
            }

            m_UIItem.SetSkillUIInfo(mCurrData.m_UiInfo,isReplace);
        }

        if (m_ItemName != null)
            m_ItemName.text = mCurrData.m_UiInfo.m_sSkillName;

        if (m_Level != null)
            m_Level.text = string.Format("{0}{1}", mCurrData.m_Level, StringManagerParser.instance().GetStaticStringVal("Lvl"));

        if (mSelectIndex == mIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        } 
    }

    /// <summary>
    /// An icon click behaves exactly like a row click: select this index, then show the tooltip.
    /// </summary>
    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    { 
        OnClickSelectItem();
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
            listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
    }

    //select A Item , then show its tooltip
    public void HandleSelectItemEvent()
    {
        // Needs both loaded data and the icon component; otherwise the click only moves the list
        // selection.
        if (mCurrData == null||m_UIItem == null)
            return;

        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip2(mCurrData);
    }
}

/// <summary>
/// Row in the state tip list; the manager decides what choosing a tip does.
/// </summary>
class CStateTipItem:CSelectItemParent
{
    /// <summary>
    /// 当前数据
    /// </summary>
    private StateTipManager.StateElement mCurrData = null;

    public override void OnInitItem()
    {
        List<StateTipManager.StateElement> plist = Singleton<StateTipManager>.GetInstance().GetStateTipList();
        if (plist == null || plist.Count <= 0)
            return;

        // Both the index range and a non-empty list are checked before reading, so a stale index
        // leaves the row unfilled.
        if (mIndex < 0 || mIndex >= plist.Count)
            return;

        mCurrData = plist[mIndex];
        if (mCurrData == null)
            return;

        if (m_UIItem != null)
        {
            m_UIItem.SetStateTip(mCurrData);
        }

        if (m_ItemName != null)
            m_ItemName.text = mCurrData.mDescription;

        // State tips have no level, so the level label is blanked explicitly.
        if (m_Level != null)
            m_Level.text = string.Empty;

        if (mSelectIndex == mIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        OnClickSelectItem();
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
            listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
    }

    public void HandleSelectItemEvent()
    {
        if (mCurrData == null || m_UIItem == null)
            return;

        // The window closes only when the manager reports the tip event as handled; on false it
        // stays open.
        bool ret = Singleton<StateTipManager>.GetInstance().HandleStateTipEvent(mCurrData);
        if (ret)
        {
            GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
        }
    }
}

/// <summary>
/// Row in the auto-battle medicine list; the highlight follows the medicine currently in use.
/// </summary>
class CAutoBattleMedicineItem:CSelectItemParent
{
     /// <summary>
    /// 当前数据
    /// </summary>
    private SelectUnit mCurrData = null;

    public override void OnInitItem()
    {
        List<SelectUnit> plist = Singleton<AutoBattleManager>.GetInstance().GetInitSelectList();
        if (plist == null || mIndex >= plist.Count)
            return;

        mCurrData = plist[mIndex];
        if (mCurrData == null)
            return;

        // The sheet id is resolved and cast with as, so a sheet that is not an ItemSheet yields
        // null and the row stays unfilled.
        ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByID(mCurrData.mSheetID) as ItemSheet;
        if (itemsheet == null)
            return;
         
        if (m_UIItem != null)
        {
            m_UIItem.SetSheetNum(itemsheet, true);
        }

        if (m_ItemName != null)
            m_ItemName.text = itemsheet.m_Name;

        if (mSelectIndex == mIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }

        // This check runs after the mSelectIndex check and overrides it, so whenever medicine
        // logic exists the highlighted row is the one whose sheet matches the medicine in use.
        MedicineLogic logic = Singleton<AutoBattleManager>.GetInstance().GetMedicineLogic();
        if (logic == null)
            return;
        if (logic.GetItemSheet() == itemsheet)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }

    }

    /// <summary>
    /// Icon click only shows the item tooltip for this row's sheet and does not change the
    /// selection.
    /// </summary>
    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (mCurrData == null || m_UIItem == null)
            return;
        ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByID(mCurrData.mSheetID) as ItemSheet;
        if (itemsheet == null)
            return;
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemsheet, ShowTipsType.STT_ItemSheet);
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
            listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
    }

    public void HandleSelectItemEvent()
    {
        List<SelectUnit> plist = Singleton<AutoBattleManager>.GetInstance().GetInitSelectList();
        // The medicine is chosen only when this row is flagged selected and the list still has a
        // non-null entry at its index; GEMedicineSelectChanged then tells listeners, and the
        // window closes either way.
        if (IsSelected() && plist != null && mIndex < plist.Count && plist[mIndex] != null)
        { 
           Singleton<AutoBattleManager>.GetInstance().SelectMedicine(plist[mIndex]);
           Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMedicineSelectChanged);
        } 
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}

/// <summary>
/// Row in the mount training prop list; entries are sheet names rather than ids.
/// </summary>
class CMountTrainItem:CSelectItemParent
{
    /// <summary>
    /// 当前数据
    /// </summary>
    private string m_PropSheetName = string.Empty;

    public override void OnInitItem()
    {
        List<string> plist = Singleton<CMountTrainManager>.GetInstance().PropList;
        if (plist == null || mIndex >= plist.Count || mIndex < 0)
            return;

        m_PropSheetName = plist[mIndex];

        // The name is resolved through SheetManager by name; a missing or non-item sheet leaves
        // the row unfilled.
        ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByName(m_PropSheetName) as ItemSheet;
        if (itemsheet == null)
            return;
        if (m_UIItem != null)
        {
            m_UIItem.SetSheetNum(itemsheet, true);
        }

        if (m_ItemName != null)
            m_ItemName.text = itemsheet.m_Name;
        // Highlight comes from the manager's selectPropName, not from mSelectIndex, so the prop
        // already chosen stays marked when the window reopens.
        string selectName = Singleton<CMountTrainManager>.GetInstance().selectPropName;

        if (!string.IsNullOrEmpty(m_PropSheetName) && m_PropSheetName.Equals(selectName))
        {
            SetSelect(true);

            
        }
        else
        {
            SetSelect(false);
        }

    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {

        ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByName(m_PropSheetName) as ItemSheet;
        if (itemsheet == null)
            return;
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemsheet, ShowTipsType.STT_ItemSheet);
    }

    public override void OnClickSelectItem()
    {
        listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
    }

    public void HandleSelectItemEvent()
    {
        // Stores the choice on the manager, then raises GEMountTrainPropSelectChange so listeners
        // read the new name, then closes.
        Singleton<CMountTrainManager>.GetInstance().selectPropName = m_PropSheetName;

        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMountTrainPropSelectChange);
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }

}

/// <summary>
/// Row in the jewel selection list; choosing it hands the item's inventory location to a callback
/// supplied through the manager's show parameters.
/// </summary>
class CJewelSelectItem : CSelectItemParent
{
    GameItemSlot mCurrData = null;

    public override void OnInitItem()
    {
        // The show parameters carry both the list of inventory locations and the selection
        // callback used in HandleSelectItemEvent.
        ItemJewelSelectManager.SelectUIShowParam showParam = Singleton<ItemJewelSelectManager>.GetInstance().FetchShowParam();
        if (showParam == null)
            return;
        List<INVENTORY.TInvLocation> plist = showParam.mItemList;
        if (plist == null || mIndex >= plist.Count || plist[mIndex] == null)
            return;

        // The location is resolved to the live inventory slot, and the sheet is read from that
        // slot.
        mCurrData = Singleton<PlayerInvManager>.GetInstance().GetItem(plist[mIndex]);
        if (mCurrData == null)
            return;

        ItemSheet itemsheet = mCurrData.GetSheet();
        if (itemsheet == null)
            return;

        if (m_UIItem != null)
        {
            m_UIItem.SetInfo(plist[mIndex], ERole.NB_ROLES, ESex.NoSex);
        }

        if (m_ItemName != null)
        {
            m_ItemName.text = itemsheet.m_Name;
            m_ItemName.fontSize = 24;
        }

        if (m_Cost != null)
        {
            string moneyCost = string.Empty;

            // Cost text appears only for gems: the gem rule for the sheet's gemLevel supplies
            // money type and cost, formatted with the colored item name; other items, or a missing
            // rule, leave the cost label empty.
            if (itemsheet.m_ItemType == TItemType.Gem)
            {
                GemRuleSheet rule = Singleton<SheetManager>.GetInstance().GetGemRuleSheet();
                DfnGemEnchase gem = rule != null ? rule.GetDfnGemEnchase(itemsheet.gemLevel) : null;
                if (gem != null)
                    moneyCost = string.Format(StringManagerParser.instance().GetStaticStringVal("GemExcavate_ClueOnInfo"), Singleton<GemSlotManager>.Instance.GetMoneyImage(gem.moneyType), gem.cost, itemsheet.GetNameWithColor());
            }
            
            m_Cost.text = moneyCost;
        }
       

        if (mSelectIndex == mIndex)
        {
            SetSelect(true);
            // The highlighted row also registers its icon component as the manager's current
            // selection, so that selection exists even before any click.
            Singleton<ItemJewelSelectManager>.GetInstance().m_CurrentSelectItem = m_UIItem;
        }
        else
        {
            SetSelect(false);
        }
    }

    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (mCurrData == null||mCurrData.GetSheet() == null || m_UIItem == null)
            return;

        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(mCurrData.GetSheet(), ShowTipsType.STT_ItemSheet);

    }

    public override void OnClickSelectItem()
    {
        if(listView != null)
            listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
    }

    //select A Item , then hand it to the selection handler
    public void HandleSelectItemEvent()
    {
        // The icon component is stored first because the location sent to the callback is read
        // back from it, not from the list.
        Singleton<ItemJewelSelectManager>.GetInstance().m_CurrentSelectItem = m_UIItem;

        // The window is closed before the callback runs; the show parameters are fetched only
        // after the close call.
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
        ItemJewelSelectManager.SelectUIShowParam showParam = Singleton<ItemJewelSelectManager>.GetInstance().FetchShowParam();

        if (showParam == null || Singleton<ItemJewelSelectManager>.GetInstance().m_CurrentSelectItem == null)
            return;
        INVENTORY.TInvLocation local = Singleton<ItemJewelSelectManager>.GetInstance().m_CurrentSelectItem.GetInfo();
        // With no callback registered the choice is only recorded in m_CurrentSelectItem.
        if (showParam.mHandleItemOneSelected != null)
        {
            showParam.mHandleItemOneSelected(local);
        }
    }
}

//pet savvay
class CPetSavvyItem : CSelectItemParent
{
    SelectUnit mCurrData = null;

    public override void OnInitItem()
    {
        // Entries come from PetManager and are resolved to item sheets by id, like the medicine
        // rows.
        List<SelectUnit> plist = Singleton<PetManager>.GetInstance().GetPetSavvay();
        if (plist == null || mIndex >= plist.Count)
            return;

        mCurrData = plist[mIndex];
        if (mCurrData == null)
            return;

        ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByID(mCurrData.mSheetID) as ItemSheet;
        if (itemsheet == null)
            return;

        if (m_UIItem != null)
        {
            m_UIItem.SetSheetNum(itemsheet, true);
        }

        if (m_ItemName != null)
            m_ItemName.text = itemsheet.m_Name;


        if (mSelectIndex == mIndex)
        {
            SetSelect(true);
             
        }
        else
        {
            SetSelect(false);
        }
         
    }

    /// <summary>
    /// Icon click only shows the item tooltip and leaves the selection unchanged.
    /// </summary>
    public override void OnClickGameItemEx2(UIGameItemEx2 currentSelect)
    {
        if (mCurrData == null)
            return;
        ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByID(mCurrData.mSheetID) as ItemSheet;
        if (itemsheet != null)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemsheet, ShowTipsType.STT_ItemSheet);

        } 
    }

  
    public  override void OnClickSelectItem()
    {
        if (listView != null)
            listView.SetSelectByIndex(mIndex);
        HandleSelectItemEvent();
    }

    public void HandleSelectItemEvent()
    {
        List<SelectUnit> plist = Singleton<PetManager>.GetInstance().GetPetSavvay();
        // The event fires only when this row is flagged selected and its entry is non-null; the
        // window closes in every case.
        if (IsSelected() && plist != null && mIndex < plist.Count && plist[mIndex] != null)
        {
            
            // The chosen unit is attached as the event's parameter only when AddEvent returns an
            // event object.
            ClientEvent ev = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshPetSavvy);
            if (ev != null)
            {
                ev.AddParameter(plist[mIndex]);
            }
        }

        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }
}
