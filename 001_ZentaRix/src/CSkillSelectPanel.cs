/*
 * Runs a general-purpose selection window whose contents depend on the select type held by the
 * CommonSelectManager singleton. OnShow reads that type and calls one fill method, which clears
 * the shared list view, sizes it from a collection held by a manager or by client settings with a
 * matching row class, and usually picks an initial row. OnClickOKBtn branches on the same type,
 * finds the chosen row through GetSelectItem or the manager's checkbox state, and hands off to the
 * row's HandleSelectItemEvent or to a manager, often closing the window by name afterwards. Two
 * button layouts exist: style1 with one confirm button, and style2 with a sell button plus
 * select-all and cancel-all buttons backed by per-index checkbox state stored in the manager.
 * Listeners for checkbox changes and gift-list refreshes are added at the end of OnShow and
 * removed in OnClose, which also clears the manager's data, so the manager must be set up again
 * before each show.
 */
using System.Collections.Generic;
using UnityEngine;

internal class CSkillSelectPanel : GameUIPanelBase
{
    /// <summary>
    /// The one list view reused by every select type; each fill method clears it and adds rows of
    /// its own item class, and its dataCount later decides the no-data overlay and bounds the
    /// selection scans.
    /// </summary>
    UIListView m_ListView = null;
    UILabel m_TitleLabel = null;

    GameObject m_Style1Obj = null;  //确认取消模式 （原始模式）
    GameObject m_Style2Obj = null;  //全选 or 取消全选模式 
    GameObject m_NoDataObj = null; //无数据显示模式。 由于当前窗体较复杂，将它添加进来。
    /// <summary>
    /// Confirm button of style1; its enabled state is copied from CommonSelectManager.BtnEnable on
    /// each show, and OnClose sets that flag back to true.
    /// </summary>
    UIButton m_OkBtn = null;
    UILabel m_OkBtnLbl = null;
    /// <summary>
    /// Probability note label; it is hidden in Awake and again at the start of each OnShow, and is
    /// turned on only for the two gift-show types whose gift sheet reports probability.
    /// </summary>
    UILabel m_Probability = null;

    /// <summary>
    /// Static, so the equipped skill passed in one show stays set when a later CST_Skill show
    /// receives no parameter.
    /// </summary>
    public static ZentaRix.PBSkillEquip m_SkillEquip = null;
    /// <summary>
    /// Static list rebuilt by PlushSkillList on each skill show; the list view's row count is taken
    /// from its Count after filtering.
    /// </summary>
    public static List<ZentaRix.PBSkillInfo> m_SkillList = null;

    /// <summary>
    /// Static, set from the show parameter for CST_PetSkillAtlas and kept across shows when that
    /// parameter is null.
    /// </summary>
    public static List<BattleModule.SkillUIInfoData> m_PetSkillAtlasList = null;

    /// <summary>
    /// Attack mode recorded while filling either battle-mode list; the battle-mode branch of
    /// OnClickOKBtn writes this value to the user entity.
    /// </summary>
    private Common.TAttactMode m_AttactMode;

    void Awake()
    {
        // All child lookups are relative to this node; if it is missing the method returns here,
        // every widget field stays null, and the null checks in later methods skip most of their
        // work.
        GameObject obj = ObjectCommon.GetChild(gameObject, "Anchor/window");
        if (obj == null)
            return;

        m_ListView = ObjectCommon.GetChildUIListView(obj, "listview/ListView");

        UIButton btn = ObjectCommon.GetChildUIButton(obj, "btn0");
        if(btn != null)
        {
            // EventDelegate.Set replaces the button's handler list rather than appending to it, so
            // each button ends up with exactly the one callback bound here.
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnClickCloseBtn));
        }

        m_Style1Obj = ObjectCommon.GetChild(obj, "style1");
        m_Style2Obj = ObjectCommon.GetChild(obj, "style2");

        m_OkBtn = ObjectCommon.GetChildUIButton(obj, "style1/Btn1");

        if(m_OkBtn != null)
        {
            // The style2 sell button below is bound to this same handler, so OnClickOKBtn is the
            // single place that branches on select type for both layouts.
            EventDelegate.Set(m_OkBtn.onClick, new EventDelegate.Callback(OnClickOKBtn));
        }
        m_OkBtnLbl = ObjectCommon.GetChildUILabel(obj,"style1/Btn1/Label");

        // Btn2 and Btn4 both call OnClickSelectAllBtn: the handler flips the stored all-selected
        // flag, and ChangeStyle2Mode shows only one of the two at a time, so they act as
        // select-all and cancel-all.
        btn = ObjectCommon.GetChildUIButton(obj, "style2/Btn2");  
        if(btn != null)
        {
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnClickSelectAllBtn));
        }

        btn = ObjectCommon.GetChildUIButton(obj, "style2/Btn4");  
        if(btn != null)
        {
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnClickSelectAllBtn));
        }

        btn = ObjectCommon.GetChildUIButton(obj, "style2/Btn3");  //出售
        if(btn != null)
        {
            EventDelegate.Set(btn.onClick, new EventDelegate.Callback(OnClickOKBtn));
        }

        m_TitleLabel = ObjectCommon.GetChildUILabel(obj, "Label");

        // The no-data overlay starts hidden; OnShow turns it on after filling when the list view
        // ends up with zero rows.
        m_NoDataObj = ObjectCommon.GetChild(obj, "none");
        if(m_NoDataObj != null)
        {
            m_NoDataObj.gameObject.SetActive(false);
        }

        m_Probability = ObjectCommon.GetChildUILabel(obj, "l1");
        if (m_Probability != null)
        {
            m_Probability.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows exactly one of the two style2 toggle buttons: Btn2 when isShowCancel is false and Btn4
    /// when it is true. Callers pass the current all-selected flag, so once every row is checked
    /// the visible button becomes cancel-all.
    /// </summary>
    void ChangeStyle2Mode(bool isShowCancel)
    {
        if(m_Style2Obj != null)
        {
            GameObject selectAll = ObjectCommon.GetChild(m_Style2Obj, "Btn2");

            if(selectAll != null)
            {
                selectAll.gameObject.SetActive(!isShowCancel);
            }

            GameObject cancelAll = ObjectCommon.GetChild(m_Style2Obj, "Btn4");

            if(cancelAll != null)
            {
                cancelAll.gameObject.SetActive(isShowCancel);
            }
        }
    }

    /// <summary>
    /// Activates style2 and hides style1 when isShowStyle2 is true, and the reverse when false; a
    /// missing node is simply left alone.
    /// </summary>
    void ChangeShowStyle(bool isShowStyle2)
    {
        if (m_Style1Obj != null)
        {
            m_Style1Obj.gameObject.SetActive(!isShowStyle2);
        }

        if (m_Style2Obj != null)
        {
            m_Style2Obj.gameObject.SetActive(isShowStyle2);
        }
    }

    /// <summary>
    /// Toggles the overlay and, only when showing it, fills its tip text for the current select
    /// type.
    /// </summary>
    void ChangeNoDataStatus(bool status)
    {
        if (m_NoDataObj != null)
        {
            m_NoDataObj.gameObject.SetActive(status);

            if(status)
            {
                 ExUIRichLabel label = ObjectCommon.GetChildRichLabel(m_NoDataObj.gameObject,"LabelTip");

		        if(label != null)
                {
                    // The key is built from the select type's integer value, so a type whose value
                    // is N looks up cst_no_context_N.
                    string labelKey = string.Format("cst_no_context_{0}" , (int)FenteDex.Singleton<CommonSelectManager>.GetInstance().GetCommonSelectType());
                    // The result is compared with its own key below: when the lookup returns the
                    // key text unchanged, the entry is treated as absent and the cst_no_context_0
                    // text is used instead.
                    string labelValue = T3StringManager.StringManagerParser.instance().GetStaticStringVal(labelKey);

                    if(labelValue == labelKey)  //这种类型需要单独处理。 取默认值
                        labelValue = T3StringManager.StringManagerParser.instance().GetStaticStringVal("cst_no_context_0");

                    label.text = labelValue;
                }
            }
        }
    }

    /// <summary>
    /// Resets the shared widgets, fills the list for the current select type, then decides the
    /// no-data overlay from the final row count and starts listening for events. The overlay check
    /// must come after the fill, and listeners are added last, so a case that returns early never
    /// registers them.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (m_Probability != null)
        {
            m_Probability.gameObject.SetActive(false);
        }
        if (m_TitleLabel != null)
        {
            string titleKey = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetPanelTitle();
            // An empty title key from the manager falls back to cst_default_title before the
            // string lookup.
            titleKey = titleKey == string.Empty ? "cst_default_title" : titleKey;

            m_TitleLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(titleKey);
        }

        if(m_OkBtn != null)
        {
            // Because OnClose sets BtnEnable back to true, a disabled confirm button lasts only
            // for the show during which the manager had set it false.
            m_OkBtn.isEnabled = FenteDex.Singleton<CommonSelectManager>.GetInstance().BtnEnable;
        }
        
        // Every show starts in style1; only CST_PackageSell and CST_MountFood switch to style2
        // after their fill below.
        ChangeShowStyle(false);

        if (null != m_OkBtnLbl)
        {
            // The charge gift display labels the confirm button with the ChargeMoney string; every
            // other type uses Button_OK.
            if (FenteDex.Singleton<CommonSelectManager>.GetInstance().GetCommonSelectType() == CommonSelectType.CST_ChargeGiftShow)
            {
                m_OkBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("ChargeMoney");
            }
            else
            {
                m_OkBtnLbl.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Button_OK"); 
            }
        }

        switch (FenteDex.Singleton<CommonSelectManager>.GetInstance().GetCommonSelectType())
        {
            // With no select type there is nothing to show, so the window closes itself and
            // returns before the no-data check and before the listeners are registered.
            case CommonSelectType.None:
                GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                return;
            case CommonSelectType.CST_Skill:
                // A null parameter keeps the static equipped skill from an earlier show; a
                // parameter of another type becomes null through the as cast, and then no skill
                // list is filled.
                if (showParam != null)
                {
                    m_SkillEquip = showParam as ZentaRix.PBSkillEquip;
                }
                if (m_SkillEquip != null)
                {
                    PlushSkillList();
                }
                break;
            case CommonSelectType.CST_BattleMode:
                {
                    // The scene play type picks which attack-mode list is used: the span-wild list
                    // or the custom list, each with its own row count, index lookup and fallback
                    // row.
                    ZentaRix.PBEScenePlayType playType = FenteDex.Singleton<FenteDex.CMapManager>.GetInstance().CurScenePlayType;

                    if(playType == ZentaRix.PBEScenePlayType.eSPT_SpanWild)
                    {
                        PlushSpanWildBattleModeList();
                    }
                    else
                    {
                        PlushBattleModeList();
                    }
                }
                break;
            case CommonSelectType.CST_PetSkillAtlas:
                if (showParam != null)
                {
                    // As in the skill case, a null parameter leaves the atlas list from an earlier
                    // show in place.
                    m_PetSkillAtlasList = showParam as List<BattleModule.SkillUIInfoData>;
                }
                PlushPetSkillAtlasList();
                break;
            case CommonSelectType.CST_StateTip:
                PlushStateTipList();
                break;
            case CommonSelectType.CST_AutoBattleMedicine:
                PlushAutoBattleMedicineList();
                break;
            case CommonSelectType.CST_JewelSelect:
            case CommonSelectType.CST_PetSkillLearn:
            case CommonSelectType.CST_PetSkillPick:
            case CommonSelectType.CST_RuneSelect:
                PlushJewelSelectList();
                break;
            case CommonSelectType.CST_WareHouse:
                PushWareHouseList();
                break;
            case CommonSelectType.CST_PetSavvyItem:
                PlushPetSavvyList();
                break;
            case CommonSelectType.CST_PetLevelItem:
                PlushPetLevelList();
                break;
            case CommonSelectType.CST_ItemGiftUse:
                PlushItemGiftUse();
                break;
            case CommonSelectType.CST_GuildBattle:
                PlushGuildEnemy();
                break;
            case CommonSelectType.CST_FengMoEnemyList:
                PlushFengMoEnemy();
                break;
            case CommonSelectType.CST_PackageSell:
                PlushPackageSellInfos();
                // Style2 is switched on after the fill, so the toggle buttons show the state that
                // PlushPackageSellInfos has just reset.
                ChangeShowStyle(true);
                break;
            case CommonSelectType.CST_MountFood:
                PlushMountFoodInfos();
                ChangeShowStyle(true);
                break;
            case CommonSelectType.CST_ItemSheet:
                PlushItemSheetInfos();
                break;
            case CommonSelectType.CST_ChargeGiftShow:
                // The probability note follows the gift sheet: hidden when GetGiftIsProbability is
                // false, shown when true, and left hidden from the reset at the top of OnShow when
                // there is no sheet.
                if(FenteDex.Singleton<CommonSelectManager>.GetInstance().m_ShowGiftSheet != null)
                {
                    if(FenteDex.Singleton<CommonSelectManager>.GetInstance().m_ShowGiftSheet.GetGiftIsProbability() == false)
                    {
                        if (m_Probability != null)
                        {
                            m_Probability.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        if (m_Probability != null)
                        {
                            m_Probability.gameObject.SetActive(true);
                        }
                    }
                }
                PlushChargeInfos();
                break;
            case CommonSelectType.CST_ItemGiftShow:
                // Same probability handling as the charge gift case, but the rows are built as
                // plain item-sheet rows.
                if(FenteDex.Singleton<CommonSelectManager>.GetInstance().m_ShowGiftSheet != null)
                {
                    if(FenteDex.Singleton<CommonSelectManager>.GetInstance().m_ShowGiftSheet.GetGiftIsProbability() == false)
                    {
                        if (m_Probability != null)
                        {
                            m_Probability.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        if (m_Probability != null)
                        {
                            m_Probability.gameObject.SetActive(true);
                        }
                    }
                }
                PlushItemSheetInfos();
                break;
            case CommonSelectType.CST_LivenessGift:
                PlushItemSheetInfos();
                break;
            case CommonSelectType.CST_InvLocation:
            case CommonSelectType.CST_FashionColorItem:
            case CommonSelectType.CST_EquipGoldChange:
            case CommonSelectType.CST_Wardrobe:
                PlushInvLocationInfos();
                break;
            case CommonSelectType.CSTEnchantOneCostItem:
                PlushEnchantOneCostItemList();
                break;
            case CommonSelectType.CST_MarryItem:
                PlushMarryItemList();
                break;
            case CommonSelectType.CST_EquipSelect:
                PlushEquipList();
                break;
            case CommonSelectType.CST_MountTrainLuck:
            case CommonSelectType.CST_MountTrainCurse:
                FlushMountTrainLuckList();
                break;
            case CommonSelectType.CST_GuildStore:
                // This case returns instead of breaking, so after filling it skips the no-data
                // overlay check and does not register the event listeners.
                PlushInvLocationInfos();
                return;
            case CommonSelectType.CST_PetSelect:
                FlushPetList();
                break;
            case CommonSelectType.CST_PetInherit:
                FlushPetListEx();
                break;
            case CommonSelectType.CST_PetEquipSelect:
                FlushPetEquipList();
                break;
            case CommonSelectType.CST_PetChange:
                FlushPetSheetList();
                break;
            case CommonSelectType.CST_SpanBattle:
                PlushSpanBattleEnemy();
                break;
            case CommonSelectType.CST_SoulStar:
                PlushSoulStar();
                break;
            case CommonSelectType.CST_SoulStarClipSelect:
                PlushSoulStarClipSelect();
                break;
            case CommonSelectType.CST_EquipAttachSelect:
                PlushEquipAttachList();
                break;
            case CommonSelectType.CST_SoulStarMulDecopose:
                PlushSoulStarMulDecompose();
                break;
            case CommonSelectType.CST_MagicPetGiftLvUpItem:
                PlushMagicPetGiftLvUpItemSelect();
                break;
            default:
                break;
        }
        // Zero rows shows the no-data overlay with its per-type tip; any rows hide it.
        int dataCount = 0;

        if (m_ListView != null)
        {
            dataCount = m_ListView.dataCount;
        }
        ChangeNoDataStatus(dataCount == 0);

        SetEventListen(true);
    }

    /// <summary>
    /// Listeners are removed first, then the confirm-button flag is set back to true and all
    /// manager selection data is cleared, so the next show depends on the manager being configured
    /// again.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
        FenteDex.Singleton<CommonSelectManager>.GetInstance().BtnEnable = true;
        FenteDex.Singleton<CommonSelectManager>.GetInstance().ClearAllData();
    }


    /// <summary>
    /// Drops the cached widget references; from here on the null checks in the fill and click
    /// methods turn most of them into no-ops.
    /// </summary>
    public override void OnRemove()
    {
        m_ListView = null;
        m_TitleLabel = null;

        m_Style1Obj = null;
        m_Style2Obj = null;
		m_NoDataObj = null;
        m_OkBtn = null;
        m_Probability = null;
        m_OkBtnLbl = null;
    }

    public override void GetRollbackdata(ref object data)
    {
        
    }

    /// <summary>
    /// Records whether the two event handlers are currently registered, so SetEventListen never
    /// adds or removes them twice.
    /// </summary>
    bool mEveListen = false;

    /// <summary>
    /// Adds or removes the handlers for checkbox status changes and gift-use list refreshes; a call
    /// that asks for the current state returns at once. OnShow enables them and OnClose disables
    /// them.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if(bListen == mEveListen)
            return;

        if(bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GECommonSelectStatusChange, OnCommonSelectStatusChange);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEItemGiftUseRefreshList, OnItemGiftUseRefreshList);
            mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GECommonSelectStatusChange, OnCommonSelectStatusChange);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEItemGiftUseRefreshList, OnItemGiftUseRefreshList);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Builds m_SkillList from the skill manager's usable skills, then sizes the list view to it
    /// and selects the row of the currently equipped skill. Returns at once when there is no
    /// equipped-skill record or no usable-skill list.
    /// </summary>
    void PlushSkillList()
    {
        if(m_SkillEquip == null)
        {
            return;
        }

        List<ZentaRix.PBSkillInfo> canUseSkillList = FenteDex.Singleton<BattleModule.SkillManager>.GetInstance().m_CanUseSkillList;

        if (canUseSkillList == null)
        {
            return;
        }

        if (m_SkillList == null)
        {
            m_SkillList = new List<ZentaRix.PBSkillInfo>();
        }

        m_SkillList.Clear();

        int i;
        // Skills whose id matches the skill logic returned by GetSingleSkillLogic(5) are left out;
        // when that call returns null, this test excludes nothing.
        BattleModule.SingleSkillLogic skillLogic = FenteDex.Singleton<BattleModule.SkillManager>.GetInstance().GetSingleSkillLogic(5);
        // A skill is kept only if it is non-null and has a nonzero level. Example: usable skills
        // with levels 0, 2 and 1, none matching the excluded id, leave the second and third in
        // m_SkillList, giving two rows.
        for (i = 0; i < canUseSkillList.Count; i++)
        {
            if(canUseSkillList[i] == null)
                continue;
            if(canUseSkillList[i].level == 0)
                continue;
            if(skillLogic != null && skillLogic.GetSkillID() == canUseSkillList[i].skill_secial_id)
                continue;

            m_SkillList.Add(canUseSkillList[i]);
        }
        // With nothing left after filtering, the method returns before the list view is cleared or
        // filled.
        if (m_SkillList == null || m_SkillList.Count <= 0)
        {
            return;
        }

        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int cnt = m_SkillList.Count;

        m_ListView.AddItem<CSkillSelectItem>(cnt, false);

        // An equipped id of zero or less selects the first row; otherwise the matching row is
        // scrolled to and selected. Example: filtered ids 101, 205 and 330 with equipped id 205
        // give index 1, while an equipped id not in the list falls back to row 0.
        if(m_SkillEquip.skill_secial_id <= 0)
        {
            m_ListView.SetSelectByIndex(0);
        }
        else
        {
            bool found = false;
            for (i = 0; i < m_SkillList.Count; i++)
            {
                if(m_SkillList[i] == null)
                    continue;
                if(m_SkillList[i].skill_secial_id == m_SkillEquip.skill_secial_id)
                {
                    found = true;
                    m_ListView.MoveTo(i, true);
                    m_ListView.SetSelectByIndex(i);
                    break;
                }
            }
            if (!found)
            {
                m_ListView.SetSelectByIndex(0);
            }
        }
    }

    /// <summary>
    /// Fills the span-wild attack-mode list and records the user's current mode. When there is no
    /// user entity, or the current mode has no row (index -1), it selects row 2 and stores Guide as
    /// the fallback pair.
    /// </summary>
    void PlushSpanWildBattleModeList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int cnt = FenteDex.Singleton<AttackModeManager>.GetInstance().GetSpanWildAttackModeCnt();

        m_ListView.AddItem<CBattleModeItem>(cnt, false);

        //当前的模式
        FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();

        if(user == null)
        {
            m_ListView.SetSelectByIndex(2);
            m_AttactMode = Common.TAttactMode.Guide;
            return;
        }

        int curAttackType = user.GetAttackMode();

        int idx = FenteDex.Singleton<AttackModeManager>.GetInstance().GetIndexInSpanWildAttackMode(curAttackType);

        if(idx != -1)
        {
            m_ListView.SetSelectByIndex(idx);
            // The stored mode is the user's raw mode value cast to the enum, not a value derived
            // from the row index.
            m_AttactMode = (Common.TAttactMode)curAttackType;
        }
        else
        {
            m_ListView.SetSelectByIndex(2);
            m_AttactMode = Common.TAttactMode.Guide;
        }
    }


    /// <summary>
    /// Same steps as the span-wild list but against the custom attack-mode list, with row 0 and
    /// Peace as the fallback pair.
    /// </summary>
    void PlushBattleModeList()
    {
        if(m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int cnt = FenteDex.Singleton<AttackModeManager>.GetInstance().GetCustomAttackModeCnt();

        m_ListView.AddItem<CBattleModeItem>(cnt, false);

        //当前的模式
        FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();

        if(user == null)
        {
            m_ListView.SetSelectByIndex(0);
            m_AttactMode = Common.TAttactMode.Peace;
            return;
        }

        int curAttackType = user.GetAttackMode();

        int idx = FenteDex.Singleton<AttackModeManager>.GetInstance().GetIndexInCustomAttackMode(curAttackType);

        if(idx != -1)
        {
            m_ListView.SetSelectByIndex(idx);
            m_AttactMode = (Common.TAttactMode)curAttackType;
        }
        else
        {
            m_ListView.SetSelectByIndex(0);
            m_AttactMode = Common.TAttactMode.Peace;
        }
    }

    /// <summary>
    /// The row count comes from PetSkillAltasManager's count rather than from m_PetSkillAtlasList
    /// set in OnShow; row 0 is then requested as the selection.
    /// </summary>
    void PlushPetSkillAtlasList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int itemCount = FenteDex.Singleton<PetSkillAltasManager>.GetInstance().GetSkillUIInfoDataCount();

        m_ListView.AddItem<CPetSkillAtlasItem>(itemCount, false);
        
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Serves the jewel, pet skill learn, pet skill pick and rune types. It sizes the list from the
    /// show parameter's item list, selects row 0, then moves the selection to the first item whose
    /// gem type is not in GemSlotManager's inlay set.
    /// </summary>
    private void PlushJewelSelectList()
    {
        if(m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        ItemJewelSelectManager.SelectUIShowParam showParam = FenteDex.Singleton<ItemJewelSelectManager>.GetInstance().FetchShowParam();

        // Without a show parameter the list is left cleared with zero rows.
        if(showParam == null)
            return;

        List<INVENTORY.TInvLocation> itemList = showParam.mItemList;
        int cnt = itemList == null ? 0 : itemList.Count;

        m_ListView.AddItem<CJewelSelectItem>(cnt, false);

        m_ListView.SetSelectByIndex(0);

        // Example: if items 0 and 1 have gem types in the inlay set and item 2 does not, the list
        // scrolls to and selects index 2. Null entries and locations with no inventory slot are
        // skipped, and if no item qualifies, row 0 stays selected.
        for(int i = 0; i < cnt; i++)
        {
            if(itemList[i] == null)
                continue;

            GameItemSlot slot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(itemList[i]);
            if (slot == null)
                continue;
            if (!FenteDex.Singleton<FenteDex.GemSlotManager>.Instance.IsContainsInlayGemItemType(slot.GetSheet().gemType))
            {
                this.m_ListView.SetSelectByIndex(i);
                this.m_ListView.MoveTo(i, true);
                break;
            }
        }
    }

    /// <summary>
    /// Warehouse rows are added without a SetSelectByIndex call; when GetSelectItem finds no
    /// selected row, the confirm handler shows the NotSelectAnyRep message instead of acting.
    /// </summary>
    void PushWareHouseList()
    {
        if(m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        List<INVENTORY.TInvLocation> invLocationList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();

        if(invLocationList == null)
        {
            return;
        }

        m_ListView.AddItem<CWareHousePackItem>(invLocationList.Count, false);
    }


    void PlushPetSavvyList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // Rows mirror PetManager's savvy selection list; a null list leaves the view cleared and
        // empty.
        List<FenteDex.SelectUnit> savvyList = FenteDex.Singleton<PetManager>.GetInstance().GetPetSavvay();

        if (savvyList == null)
        {
            return;
        }

        int cnt = savvyList == null ? 0 : savvyList.Count;

        m_ListView.AddItem<CPetSavvyItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushPetLevelList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // Rows mirror PetManager's level selection list; a null list leaves the view cleared and
        // empty.
        List<FenteDex.SelectUnit> levelList = FenteDex.Singleton<PetManager>.GetInstance().GetPetLevel();

        if (levelList == null)
        {
            return;
        }

        int cnt = levelList == null ? 0 : levelList.Count;

        m_ListView.AddItem<CPetLevelItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushEquipAttachList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // The row count comes from the EquipAttach strings in client settings; a null setting
        // leaves the view empty.
        List<string> attackList = xyjClient.Setting.EquipAttach;

        if (attackList == null)
        {
            return;
        }

        int cnt = attackList == null ? 0 : attackList.Count;

        m_ListView.AddItem<CEquipAttachItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushItemGiftUse()
    {
        if(m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int cnt = 0;

        // A missing gift list gives zero rows rather than an early return, so SetSelectByIndex(0)
        // still runs on an empty view.
        List<INVENTORY.TInvLocation> itemList = FenteDex.Singleton <PlayerInvManager>.GetInstance().GetOpenGiftIvnLocationList();
        if(itemList != null)
        {
            cnt = itemList.Count;
        }
        
        m_ListView.AddItem<CItemGiftUseItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushGuildEnemy()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int cnt = 0;

        // Rows follow the latest enemy camp members; either a null camp or a null member list
        // yields zero rows.
        IMBattleCampMembers curMembers = FenteDex.Singleton<IMBattleManager>.GetInstance().GetLastestEnemyMembers();
        if (curMembers != null && curMembers.members != null)
        {
            cnt = curMembers.members.Count;
        }

        m_ListView.AddItem<CGuildEnemyItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushFengMoEnemy()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int cnt = 0;

        // The battlefield manager's enemy list sets the row count; a null list yields zero rows.
        List<ZentaRix.PBBattlefieldStatInfo> enemyInfo = FenteDex.Singleton<FenteDex.BattlefieldManager>.GetInstance().EnemyInfoList;

        if(enemyInfo != null)
        {
            cnt = enemyInfo.Count;
        }

        m_ListView.AddItem<CFengMoEnemyItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Resets select-all state before building rows: the all-selected flag goes false, every stored
    /// checkbox state is cleared, and Btn2 (select all) is shown. These resets run even when the
    /// list view or the locations are missing.
    /// </summary>
    void PlushPackageSellInfos()
    {
        FenteDex.Singleton<CommonSelectManager>.GetInstance().IsAllCheckBoxSelected = false;

        FenteDex.Singleton<CommonSelectManager>.GetInstance().ClearCheckBoxSelectDictStatus();

        ChangeStyle2Mode(FenteDex.Singleton<CommonSelectManager>.GetInstance().IsAllCheckBoxSelected);

        List<INVENTORY.TInvLocation> invLocationList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();

        if (m_ListView == null || invLocationList == null)
        {
            return;
        }

        m_ListView.Clear();
        m_ListView.AddItem<CPackageSellItem>(invLocationList.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushMountFoodInfos()
    {
        // Only the all-selected flag is reset here; the stored per-index checkbox states are left
        // as the manager holds them.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().IsAllCheckBoxSelected = false;

        List<INVENTORY.TInvLocation> invLocationList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();

        if (m_ListView == null || invLocationList == null)
        {
            return;
        }

        m_ListView.Clear();
        m_ListView.AddItem<CMountFoodItem>(invLocationList.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Shared by the item sheet, item gift show and liveness gift types, all of which build
    /// item-sheet rows from the manager's sheet list.
    /// </summary>
    void PlushItemSheetInfos()
    {
        List<T3Sheets.ItemSheet> itmShts = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheets();

        if(m_ListView == null || itmShts == null)
        {
            return;
        }

        m_ListView.Clear();
        m_ListView.AddItem<CItemSheetItem>(itmShts.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Reads the same sheet list as PlushItemSheetInfos but builds charge rows; CST_ChargeGiftShow
    /// is the only type that calls it.
    /// </summary>
    void PlushChargeInfos()
    {
        List<T3Sheets.ItemSheet> itmShts = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetItemSheets();

        if (m_ListView == null || itmShts == null)
        {
            return;
        }

        m_ListView.Clear();
        m_ListView.AddItem<CChargeItem>(itmShts.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

     /// <summary>
     /// Shared by the inventory-location, fashion color, gold change, wardrobe and guild store
     /// types, all building CInvLocationItem rows from the manager's locations.
     /// </summary>
     void PlushInvLocationInfos()
    {
        List<INVENTORY.TInvLocation> invLocList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();

        if (m_ListView == null || invLocList == null)
        {
            return;
        }

        m_ListView.Clear();
        m_ListView.AddItem<CInvLocationItem>(invLocList.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Reads PetManager's filtered pet list; CST_PetSelect uses this method and CST_PetInherit uses
    /// the Ex variant below, both building CPetSelectItem rows.
    /// </summary>
    void FlushPetList()
    {
        List<ZentaRix.PBPetInfo> petShowList = FenteDex.Singleton<PetManager>.GetInstance().GetFilteredPetList();

        if (petShowList == null)
        {
            return;
        }

        int nCount = petShowList.Count;

        m_ListView.Clear();

        m_ListView.AddItem<CPetSelectItem>(nCount, false);

        m_ListView.SetSelectByIndex(0);
    }

    void FlushPetListEx()
    {
        List<ZentaRix.PBPetInfo> petShowList = FenteDex.Singleton<PetManager>.GetInstance().GetFilteredPetListEx();

        if (petShowList == null)
        {
            return;
        }

        int nCount = petShowList.Count;

        m_ListView.Clear();

        m_ListView.AddItem<CPetSelectItem>(nCount, false);

        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Pet equip selection reuses CPetSelectItem rows but takes its pets from PetEquipManager.
    /// </summary>
    void FlushPetEquipList()
    {
        if (m_ListView == null)
        {
            return;
        }

        List<ZentaRix.PBPetInfo> petShowList = FenteDex.Singleton<PetEquipManager>.GetInstance().GetPetList();
        if (petShowList == null)
        {
            return;
        }

        int nCount = petShowList.Count;
        m_ListView.Clear();
        m_ListView.AddItem<CPetSelectItem>(nCount, false);
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Pet change rows come from PetManager's current change array of strings, one row per entry.
    /// </summary>
    void FlushPetSheetList()
    {
        List<string> strList = FenteDex.Singleton<PetManager>.GetInstance().mCurChangePetArray;
        if (strList == null)
        {
            return;
        }
        int nCount = strList.Count;
        m_ListView.Clear();
        m_ListView.AddItem<CPetChangeItem>(nCount, false);
        m_ListView.SetSelectByIndex(0);
    }


    /// <summary>
    /// Returns after clearing when the state tip list is null or empty, leaving zero rows and
    /// therefore the no-data overlay.
    /// </summary>
    void PlushStateTipList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        List<FenteDex.StateTipManager.StateElement> stateTipList = FenteDex.Singleton<FenteDex.StateTipManager>.GetInstance().GetStateTipList();

        if (stateTipList == null || stateTipList.Count <= 0)
        {
            return;
        }

        int cnt = stateTipList.Count;

        m_ListView.AddItem<CStateTipItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushAutoBattleMedicineList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // Medicine rows come from the auto-battle manager's initial selection list; null leaves
        // the view empty.
        List<FenteDex.SelectUnit> medicineList = FenteDex.Singleton<FenteDex.AutoBattleManager>.GetInstance().GetInitSelectList();

        if (medicineList == null)
        {
            return;
        }

        int cnt = medicineList.Count;

        m_ListView.AddItem<CAutoBattleMedicineItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    /// <summary>
    /// Shared by the luck and curse mount-train types; both read the same PropList from
    /// CMountTrainManager.
    /// </summary>
    void FlushMountTrainLuckList()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        List<string> showList = FenteDex.Singleton<CMountTrainManager>.GetInstance().PropList;

        if (showList == null)
        {
            return;
        }

        m_ListView.AddItem<CMountTrainItem>(showList.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    //随机功能道具选择
    void PlushEnchantOneCostItemList()
    {
        // Lists the enchant cost options and selects the one whose CostItem matches the manager's
        // current cost. Example: when the current CostItem equals that of entry 3, the list
        // scrolls to and selects index 3 and returns; with no current entry or no match, it
        // scrolls to and selects row 0.
        List<T3Sheets.DfnEnchantOneCost> showList = FenteDex.Singleton<CommonSelectManager>.GetInstance().mDfnEnchantOneCostList;
        if (m_ListView == null || showList == null)
        {
            return;
        }

        m_ListView.Clear();

        m_ListView.AddItem<CEnchantOneCostItem>(showList.Count, false);
        if (FenteDex.Singleton<CommonSelectManager>.GetInstance().mCurrDfnEnchantOneCost == null)
        {
            m_ListView.MoveTo(0, true);
            m_ListView.SetSelectByIndex(0);
        }
        else
        {
            for (int i = 0; i < showList.Count; i++)
            {
                if (showList[i] == null)
                {
                    continue;
                }
                if (showList[i].CostItem == FenteDex.Singleton<CommonSelectManager>.GetInstance().mCurrDfnEnchantOneCost.CostItem)
                {
                    m_ListView.MoveTo(i, true);
                    m_ListView.SetSelectByIndex(i);
                    return;
                }
            }
            m_ListView.MoveTo(0, true);
            m_ListView.SetSelectByIndex(0);
        }
    }

    void PlushMarryItemList()
    {
        return;
    }

    void PlushEquipList()
    {
        if (m_ListView == null)
        {
            return;
        }
        m_ListView.Clear();
        // Rows come from the inventory manager's temporary can-equip list.
        List<INVENTORY.TInvLocation> itemList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetCanEquipTempList();
        if (itemList == null)
        {
            return;
        }
        int cnt = itemList.Count;
        m_ListView.AddItem<CEquipSlotItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushSpanBattleEnemy()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        int cnt = 0;

        // Rows follow CrossGroupManager's enemy member list; a null list yields zero rows.
        List<ZentaRix.PBMemberSync> curMembers = FenteDex.Singleton<CrossGroupManager>.GetInstance().mEnemyMemberList;
        if (curMembers != null)
        {
            cnt = curMembers.Count;
        }

        m_ListView.AddItem<CSpanBattleEnemyItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushSoulStar()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // Single soul star selection builds one row per inventory location held by the manager.
        List<INVENTORY.TInvLocation> invLocationList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();
        if(invLocationList == null)
        {
            return;
        }

        m_ListView.AddItem<CSoulStarItem>(invLocationList.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushSoulStarMulDecompose()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // Uses the same locations as the single soul star list; the confirm handler for this type
        // reads checked indices through GetAllSelectLocations rather than one selected row.
        List<INVENTORY.TInvLocation> invLocationList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();
        if (invLocationList == null)
        {
            return;
        }

        m_ListView.AddItem<CSoulStarDeComposeItem>(invLocationList.Count, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushSoulStarClipSelect()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // Clip rows come from the SoulStarClips setting list; a null setting leaves the view
        // empty.
        List<string> clipList = xyjClient.Setting.SoulStarClips;

        if (clipList == null)
        {
            return;
        }

        int cnt = clipList == null ? 0 : clipList.Count;

        m_ListView.AddItem<CSoulStarClipItem>(cnt, false);
        m_ListView.SetSelectByIndex(0);
    }

    void PlushMagicPetGiftLvUpItemSelect()
    {
        if (m_ListView == null)
        {
            return;
        }

        m_ListView.Clear();

        // Rows come from the MagicPetGiftExpItem setting and no initial row is selected;
        // OnClickOKBtn has no case for this type, so its default branch does nothing.
        List<string> itemList = xyjClient.Setting.MagicPetGiftExpItem;
        if(itemList == null)
        {
            return;
        }

        m_ListView.AddItem<MagicPetLvUpItem>(itemList.Count, false);
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }

    /// <summary>
    /// Scans rows from index 0 and returns the first instance of T whose IsSelected is true, or
    /// null when the list view is missing or no row reports a selection. Rows whose instance is
    /// null are skipped; callers null-check the result.
    /// </summary>
    public T GetSelectItem<T>() where T : CSelectItemParent
    {
        if(m_ListView == null)
        {
            return null;
        }

        for(int i = 0; i < m_ListView.dataCount; i++)
        {
            T itemInstance = m_ListView.GetInstance<T>(i);

            if(itemInstance == null)
            {
                continue;
            }

            if(itemInstance.IsSelected())
            {
                return itemInstance;
            }
        }

        return null;
    }

    /// <summary>
    /// Confirm handler for both layouts, branching on the same select type OnShow used. Most cases
    /// pass the selected row to HandleSelectItemEvent; whether the window is closed here varies per
    /// case, and several cases do not close it.
    /// </summary>
    void OnClickOKBtn()
    {
        switch (FenteDex.Singleton<CommonSelectManager>.GetInstance().GetCommonSelectType())
        {
            case CommonSelectType.None:
                GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                break;
            case CommonSelectType.CST_Skill:
                {
                    // The skill row's own handler acts on the chosen skill; this case does not
                    // close the window.
                    CSkillSelectItem selectItem = GetSelectItem<CSkillSelectItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_BattleMode:
                {
                    FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();

                    if(user == null)
                    {
                        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                        return;
                    }

                    // Writes the mode recorded during the fill to both the default and the current
                    // attack mode, then closes.
                    int curMode = (int)m_AttactMode;
                    user.DefaultAttackMode = curMode;
                    user.SetAttackMode(curMode);
                    GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                }

                break;
            case CommonSelectType.CST_StateTip:
                {
                    CStateTipItem selectItem = GetSelectItem<CStateTipItem>();
                    
                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_AutoBattleMedicine:
                {
                    CAutoBattleMedicineItem selectItem = GetSelectItem<CAutoBattleMedicineItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_JewelSelect:
            case CommonSelectType.CST_PetSkillLearn:
            case CommonSelectType.CST_PetSkillPick:
            case CommonSelectType.CST_RuneSelect:
                {
                    CJewelSelectItem selectItem = GetSelectItem<CJewelSelectItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();

                    }

                    // These four types close the window whether or not a row was selected.
                    GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                }
                break;
            case CommonSelectType.CST_WareHouse:
                {
                    CWareHousePackItem selectItem = GetSelectItem<CWareHousePackItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                    else
                    {
                        // With no selection the window stays open and a message is shown.
                        FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("NotSelectAnyRep");
                    }
                }
                break;
            case CommonSelectType.CST_PetSavvyItem:
                {
                    CPetSavvyItem selectItem = GetSelectItem<CPetSavvyItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_PetLevelItem:
                {
                    CPetLevelItem selectItem = GetSelectItem<CPetLevelItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_GuildBattle:
                {
                    CGuildEnemyItem selectItem = GetSelectItem<CGuildEnemyItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_FengMoEnemyList:
                {
                    CFengMoEnemyItem selectItem = GetSelectItem<CFengMoEnemyItem>();
                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_PackageSell:
                {
                    // Selling goes through a confirmation: the callback is registered on
                    // AffrimManager before the affirm panel opens, and OnPackageSellConfirmed
                    // performs the sale.
                    FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = OnPackageSellConfirmed;
                    FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("warning_pet_sell");

                    GameUIManager.instance.ShowWindow("affirm_panel", true);
                }
                break;
            case CommonSelectType.CST_PetSkillAtlas:
            case CommonSelectType.CST_ItemGiftUse:
            case CommonSelectType.CST_ItemSheet:  
            case CommonSelectType.CST_ItemGiftShow:
                GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                break;
            case CommonSelectType.CST_ChargeGiftShow:
                // The charge gift display reads no row selection; it passes null to the manager's
                // OK handler and then closes.
                FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(null);
                GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                break;
            case CommonSelectType.CST_LivenessGift:
                // Same as the charge gift case: the manager's OK handler is called with null
                // before closing.
                FenteDex.Singleton<CommonSelectManager>.GetInstance().HandleOkBtnClicked(null);
                GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                break;
            case CommonSelectType.CST_InvLocation:
            case CommonSelectType.CST_FashionColorItem:
            case CommonSelectType.CST_EquipGoldChange:
            case CommonSelectType.CST_Wardrobe:
                {
                    CInvLocationItem selectItem = GetSelectItem<CInvLocationItem>();
                    if (selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                    else
                    {
                        // 有空的情况需要关闭界面
                        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                    }
                }
                break;
            case CommonSelectType.CSTEnchantOneCostItem:
                {
                    CEnchantOneCostItem selectItem = GetSelectItem<CEnchantOneCostItem>();
                    if (selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_MountFood:
                {
                    // The mount food selection is kept by the manager; an empty or missing
                    // selection just closes without touching MountManager.
                    List<FenteDex.SelectUnit> selUnitList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetSelectMountRuneList();
                    if (selUnitList == null || selUnitList.Count == 0)
                    {
                        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                        return;
                    }
                    // mSelSwallowList is created or cleared before copying, so it holds exactly
                    // this confirmation's choices; the event raised afterwards tells listeners
                    // that the food set changed.
                    if (FenteDex.Singleton<FenteDex.MountManager>.GetInstance().mSelSwallowList == null)
                    {
                        FenteDex.Singleton<FenteDex.MountManager>.GetInstance().mSelSwallowList = new List<FenteDex.SelectUnit>();
                    }
                    else
                    {
                        FenteDex.Singleton<FenteDex.MountManager>.GetInstance().mSelSwallowList.Clear();
                    }
                    FenteDex.Singleton<FenteDex.MountManager>.GetInstance().mSelSwallowList.AddRange(selUnitList);
                    FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEUIMountUpgradeFoodChanged);

                    GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                }
                break;
            case CommonSelectType.CST_EquipSelect:
                {
                    CEquipSlotItem selectItem = GetSelectItem<CEquipSlotItem>();
                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                } 
                break;
            case CommonSelectType.CST_MountTrainLuck:
            case CommonSelectType.CST_MountTrainCurse:
                {
                    CMountTrainItem selectItem = GetSelectItem<CMountTrainItem>();
                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_GuildStore:
                {
                    CInvLocationItem selectItem = GetSelectItem<CInvLocationItem>();

                    if(selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }

                    // Guild store closes after handling even when nothing was selected.
                    GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                }
                break;
            case CommonSelectType.CST_PetSelect:
            case CommonSelectType.CST_PetEquipSelect:
            case CommonSelectType.CST_PetInherit:
                {
                    CPetSelectItem PetItem = GetSelectItem<CPetSelectItem>();
                    if (PetItem != null)
                    {
                        PetItem.HandleSelectItemEvent();
                    }
                    // Visibility is checked before closing, so if the row's handler has already
                    // closed this panel, the close is not repeated.
                    if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
                    {
                        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                    }
                }
                break;
            case CommonSelectType.CST_PetChange:
                {
                    CPetChangeItem PetItem = GetSelectItem<CPetChangeItem>();
                    if (PetItem != null)
                    {
                        PetItem.HandleSelectItemEvent();
                    }
                    if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
                    {
                        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                    }
                }
                break;
            case CommonSelectType.CST_SpanBattle:
                {
                    CSpanBattleEnemyItem selectItem = GetSelectItem<CSpanBattleEnemyItem>();

                    if (selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }
                }
                break;
            case CommonSelectType.CST_SoulStar:
                {
                    CSoulStarItem selectItem = GetSelectItem<CSoulStarItem>();

                    if (selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }

                    if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
                    {
                        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                    }
                }
                break;
            case CommonSelectType.CST_SoulStarMulDecopose:
                {
                    // Multi-decompose acts on every checked location, not on one selected row;
                    // with nothing checked the click does nothing.
                    List<INVENTORY.TInvLocation> itemList = GetAllSelectLocations();
                    if(itemList != null && itemList.Count > 0)
                    {
                        string countStr = FenteDex.Singleton<FenteDex.MountManager>.GetInstance().GetMulDecomposeCountStr(itemList);

                        // The confirmation text formats SureToDecompose with a count string built
                        // from the chosen items. Only on confirm are those items decomposed, the
                        // checkbox state cleared and the window closed; the delegate works on the
                        // itemList captured at this click.
                        FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(
                        string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("SureToDecompose"), countStr),
                        delegate
                        {
                            FenteDex.Singleton<FenteDex.MountManager>.GetInstance().MulDecomposeSoulStar(itemList);

                            FenteDex.Singleton<CommonSelectManager>.GetInstance().ClearCheckBoxSelectDictStatus();

                            GameUIManager.instance.CloseWindowToRollback("skill_select_panel");

                        }, null);
                    }
                }
                break;
            case CommonSelectType.CST_SoulStarClipSelect:
                {
                    CSoulStarClipItem selectItem = GetSelectItem<CSoulStarClipItem>();

                    if (selectItem != null)
                    {
                        selectItem.HandleSelectItemEvent();
                    }

                    if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
                    {
                        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
                    }
                }
                break;
            case CommonSelectType.CST_EquipAttachSelect:
                {
                    CEquipAttachItem itmInstance = GetSelectItem<CEquipAttachItem>();

                    if (itmInstance != null)
                    {
                        itmInstance.HandleSelectItemEvent();
                    }
                }
                break;
            // Types without a case here, including the magic pet gift item type, take no action on
            // OK.
            default:
                break;
        }
    }

    /// <summary>
    /// Toggles select-all for package sell only; other types, including mount food, which also
    /// shows style2, return at once.
    /// </summary>
    void OnClickSelectAllBtn()
    {
        CommonSelectType selectType  = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetCommonSelectType();

        if(selectType != CommonSelectType.CST_PackageSell)
            return;


        if(m_ListView == null)
            return;

        // Example: with the flag false and 4 rows, the flag becomes true, indices 0 to 3 are
        // stored as checked and each row's checkbox is updated, then ChangeStyle2Mode shows Btn4;
        // a second click reverses all of it.
        bool isAllSelected = !FenteDex.Singleton<CommonSelectManager>.GetInstance().IsAllCheckBoxSelected;

        FenteDex.Singleton<CommonSelectManager>.GetInstance().IsAllCheckBoxSelected = isAllSelected;

        for (int i = 0; i < m_ListView.dataCount; i++)
        {
            // 修改数据中相关的信息
            FenteDex.Singleton<CommonSelectManager>.GetInstance().SetCheckBoxSelectDictStatus(i, isAllSelected);
            // The stored state is written before the row lookup, so an index whose row instance is
            // null is still marked.
            CPackageSellItem selectItem = m_ListView.GetInstance<CPackageSellItem>(i);

            if(selectItem == null)
            {
                continue;
            }

            selectItem.HandleCheckBoxSelected(isAllSelected);
        }

        // 修改按钮显示模式

        ChangeStyle2Mode(FenteDex.Singleton<CommonSelectManager>.GetInstance().IsAllCheckBoxSelected);
    }

    /// <summary>
    /// Pairs each location with the checkbox state at the same index, so index i in the manager's
    /// location list must match row i. Null locations are skipped but still use up their index:
    /// locations A, null and C with indices 0 and 2 checked give A and C. Returns null when the
    /// list view or the locations are missing, and an empty list when nothing is checked.
    /// </summary>
    List<INVENTORY.TInvLocation> GetAllSelectLocations()
    {
        if(m_ListView == null)
            return null;

        List<INVENTORY.TInvLocation> invLocList = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetInvLocations();

        if(invLocList == null)
        {
            return null;
        }

        List<INVENTORY.TInvLocation> retList = new List<INVENTORY.TInvLocation>();

        for(int i = 0; i < invLocList.Count; i++)
        {
            INVENTORY.TInvLocation loc = invLocList[i];

            if(loc == null)
                continue;

            if(FenteDex.Singleton<CommonSelectManager>.GetInstance().IsCheckBoxSelected(i))
            {
                retList.Add(loc);
            }
        }

        return retList;
        
    }

    /// <summary>
    /// Runs as the affirm panel's callback. It keeps only bag-inventory locations and sells them by
    /// slot number: checked bag slots 3 and 7 plus one location in another inventory send slots 3
    /// and 7. The sell request is sent even when the slot list is empty, and the window closes
    /// afterwards.
    /// </summary>
    void OnPackageSellConfirmed()
    {
        List<INVENTORY.TInvLocation> allSelectInvLocList = GetAllSelectLocations();

        if(allSelectInvLocList == null)
        {
            return;
        }

        List<int> slotList = new List<int>();

        for(int i = 0; i < allSelectInvLocList.Count; i++)
        {
            INVENTORY.TInvLocation invLoc = allSelectInvLocList[i];

            if(invLoc == null)
                continue;

            if(invLoc.InvType != INVENTORY.TInventory.enBag)
                continue;

            slotList.Add(invLoc.Slot);
        }

        //call sell
        FenteDex.Singleton<PlayerInvManager>.GetInstance().RequireSellItemList(slotList);

        //close self

        GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
    }

    /// <summary>
    /// Handles GECommonSelectStatusChange by recomputing the all-selected flag from the stored
    /// per-index states over the current row count, then updating the toggle button and the
    /// manager's flag. One unchecked index makes it false; with zero rows the loop never runs and
    /// the flag becomes true.
    /// </summary>
    void OnCommonSelectStatusChange(ClientEvent eve)
    {
        if(m_ListView == null)
            return;

        bool isAllSelected = true;

        for(int i = 0; i < m_ListView.dataCount; i++)
        {
            if(!FenteDex.Singleton<CommonSelectManager>.GetInstance().IsCheckBoxSelected(i))
            {
                isAllSelected = false;
                break;
            }
        }
        ChangeStyle2Mode(isAllSelected);
        FenteDex.Singleton<CommonSelectManager>.GetInstance().IsAllCheckBoxSelected = isAllSelected;
    }

    // 及时刷新礼包相关信息
    void OnItemGiftUseRefreshList(ClientEvent eve)
    {
        // Keeps the gift-use rows in step with the inventory's openable gift list. Example: 5 rows
        // and 7 gifts adds 2 rows; 5 rows and 3 gifts clears and adds 3; equal counts add nothing.
        // ChangeAllItem then refreshes every row, and row 0 is selected again.
        if(m_ListView == null)
            return;

        List<INVENTORY.TInvLocation> invLocList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetOpenGiftIvnLocationList();

        if(invLocList == null)
        {
            return;
        }

        int diffCnt = invLocList.Count - m_ListView.dataCount;

        if(diffCnt > 0)
        {
            m_ListView.AddItem<CItemGiftUseItem>(diffCnt, false);
        }
        else if(diffCnt < 0)
        {
            m_ListView.Clear();
            m_ListView.AddItem<CItemGiftUseItem>(invLocList.Count, false);
        }
        m_ListView.ChangeAllItem();
        m_ListView.SetSelectByIndex(0);
    }
}
