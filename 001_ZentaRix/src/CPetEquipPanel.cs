/*
 * Drives a two-sided pet equipment panel. The left side lists one pet's equipped items in fixed
 * slots. The right side shows the selected item's class, stars, attribute rows, material and money
 * cost, and the level-up and replace buttons. Awake caches the widgets once; OnShow registers
 * client events and picks which pet to show, and ChangePet then refreshes the pet info and slot
 * list. A slot selection arrives as an event that stores the item and runs FlushSingleEquipUI,
 * whose helpers share the enough-flags they compute in order. A level-up success sets m_IsLevelUp
 * so the next right-side refresh plays star effects and Update delays redrawing the stars.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;
using T3Sheets;
using ZentaRix;

/// <summary>
/// Lifecycle: Awake runs once, then OnShow and OnClose run each time the panel opens and closes,
/// and OnRemove runs at teardown. Update runs every frame but only acts while a star animation
/// timer is pending.
/// </summary>
public class CPetEquipPanel : GameUIPanelBase
{
    //avatar
    private UISlicedSprite m_AvatarSprite;

    //左侧及相关
    private PetEquipUIItem[] m_EquipItems;
    private UILabel m_EquipClassLabel;
    private PetEquipUIItem m_SingleEquipItem;
    private UISprite[] m_StarSprites;
    private UIDynamicEffect[] m_StarDynaEffects;
    private AttributeItem[] m_AttribuItems;
    private UIGameItemEx2 m_CostItem;
    private NewUIRichLabel m_CostMoneyLabel;
    private UIButton m_LevelUpBtn;
    private UIButton m_ChangeBtn;
    private UILabel m_LevelUpEnoughLabel;
    private UILabel m_NeedPetLevelLabel;

    //右侧及相关
    private UILabel m_PetAttTypeLabel;
    private UILabel m_PetNameLabel;
    private UILabel m_PetGrowLabel;
    private UILabel m_PetScoreLabel;
    private UILabel m_PetTypeLabel;
    private UILabel m_AdvanceBtnLabel;
    private GameObject m_NoPetGo;
    private GameObject m_ArrowGo;
    private GameObject m_WindowGo;
    private UIDynamicEffect m_LevelLabelEffect;

    /// <summary>
    /// Whether the five client-event handlers are currently registered; SetEventListen compares
    /// against it so handlers are never added or removed twice.
    /// </summary>
    private bool mEveListen = false;

    /// <summary>
    /// These flags are written by the Flush helpers and read later by FlushCostMoney,
    /// FlushBtnLabel, FlushCostMaterial, FlushSingleEquipUI and CheckLevelUpEnough. They reflect
    /// the last refresh and are not recomputed on click.
    /// </summary>
    private bool m_MaterialEnough = false;//标记是否材料足够
    private bool m_CostMoneyEnough = false;//标记是否钱足够
    private bool m_PetLevelEnough = false;//标记宠物等级是否足够
    private bool m_AchieveMaxClassAndStar = false;//当前装备是否为满级满星

    /// <summary>
    /// Entity id of the pet being shown; when it is 0 or the pet cannot be found, OnShow replaces
    /// it with PetEquipManager's default.
    /// </summary>
    private ulong m_ShowPetEntityId = 0;
    /// <summary>
    /// Slot index that FlushEquipList re-clicks after refilling the slots; -1 means no slot is
    /// re-clicked. OnSelectPetEquipItem sets it from the slot id of each selected item.
    /// </summary>
    private int m_InitEquipIndex = -1;
    /// <summary>
    /// Sheet id of the pet whose avatar was last created. FlushPetInfo rebuilds the avatar only
    /// when the sheet id differs, and OnClose resets this to 0 so the next open builds it again.
    /// </summary>
    private uint showSheetId = 0;

    private PetEquipItemInfo m_SelectEquipInfo = null;
    private PBPetInfo m_SelectPetInfo = null;

    /// <summary>
    /// Set by OnPetEquipLevelUpSuccess and consumed by the next FlushSingleEquipUI, which uses it
    /// to play star effects and to start one of the two star timers below.
    /// </summary>
    private bool m_IsLevelUp = false;
    /// <summary>
    /// Seconds that Update accumulates for the delayed star redraw, one counter after a star
    /// level-up and one after a class-up.
    /// </summary>
    private float m_LevelUpTime = 0;
    private float m_ClassUpTime = 0;
    /// <summary>
    /// Only one of these is set per level-up: the class-up flag when the new star count is 0,
    /// otherwise the star level-up flag.
    /// </summary>
    private bool m_IsShowLevelUpStar = false;
    private bool m_IsShowClassStar = false;
    /// <summary>
    /// Battle score seen at the previous FlushPetInfo. A value of 0 disables the gain or loss
    /// message, so the first refresh after ChangePet or OnClose reports no change.
    /// </summary>
    private int m_PreBattleScole = 0;

    /// <summary>
    /// Caches every widget under the panel once. If Anchor/Window is missing it returns after
    /// finding only the no-pet object and leaves the rest null, so each later method null-checks
    /// its widgets.
    /// </summary>
    void Awake()
    {
        m_NoPetGo = ObjectCommon.GetChild(gameObject, "not_pet");

        GameObject windowGo = ObjectCommon.GetChild(gameObject, "Anchor/Window");                  

        if(windowGo == null)
        {
            return;
        }

        m_WindowGo = windowGo;

        UIButton helpBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/b_help");
        if (helpBtn != null)
        {
            EventDelegate.Set(helpBtn.onClick, new EventDelegate.Callback(OnClickHelpBtn));
        }

        //左侧相关
        GameObject eqiupGo = ObjectCommon.GetChild(windowGo, "Equip");
        if(eqiupGo != null)
        {
            m_AvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(eqiupGo, "show/Renwuguadian");
            FenteDex.Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "pet_equip_panel", true);

            // One slot per child t0, t1 and so on under Equip/t1, sized by the PetEquipMaxNum
            // setting. Slot index i is later matched both against the list index from
            // PetEquipManager and against an item's slot id.
            m_EquipItems = new PetEquipUIItem[xyjClient.Setting.PetEquipMaxNum];
            for(int i = 0; i < m_EquipItems.Length; i++)
            {
                GameObject goObj = ObjectCommon.GetChild(eqiupGo, "t1/t" + i);
                m_EquipItems[i] = new PetEquipUIItem();
                m_EquipItems[i].InitUI(goObj, i);
            }

            UIButton changePetBtn = ObjectCommon.GetChildUIButton(eqiupGo, "b_changepet");
            if (changePetBtn != null)
            {
                EventDelegate.Set(changePetBtn.onClick, new EventDelegate.Callback(this.OnClickChangePetBtn));
            }

            UIButton suitAttriBtn = ObjectCommon.GetChildUIButton(eqiupGo, "b_gongming");
            if (suitAttriBtn != null)
            {
                EventDelegate.Set(suitAttriBtn.onClick, new EventDelegate.Callback(this.OnClickSuitAttriBtn));
            }
        }

        //右侧相关
        GameObject growGo = ObjectCommon.GetChild(windowGo, "grow");
        if(growGo != null)
        {
            GameObject infoGo = ObjectCommon.GetChild(growGo, "Info");
            if(infoGo != null)
            {
                m_LevelLabelEffect = ObjectCommon.GetChildComponent<UIDynamicEffect>(infoGo, "Level/effect");
                m_EquipClassLabel = ObjectCommon.GetChildUILabel(infoGo, "Level/num");
                if (m_EquipClassLabel != null)
                    m_EquipClassLabel.text = string.Empty;

                GameObject goEquipGo = ObjectCommon.GetChild(infoGo, "t0");
                m_SingleEquipItem = new PetEquipUIItem();
                // Right-side copy of the selected item; clicking it opens the tips panel through
                // OnClickRightEquipItem.
                m_SingleEquipItem.InitUI(goEquipGo,0, this.OnClickRightEquipItem);
               
                // Star sprites and star effects are both sized by PetEquipStarMaxNum, so star
                // index i addresses the same child bg{i} in both arrays.
                m_StarSprites = new UISprite[xyjClient.Setting.PetEquipStarMaxNum];
                for(int i = 0; i < m_StarSprites.Length; i++)
                {
                    m_StarSprites[i] = ObjectCommon.GetChildUISprite(infoGo, "stars/bg" + i);
                }
                m_StarDynaEffects = new UIDynamicEffect[xyjClient.Setting.PetEquipStarMaxNum];
                for(int i = 0; i < m_StarDynaEffects.Length; i++)
                {
                    string goPath = string.Format("stars/bg{0}/effect", i);
                    m_StarDynaEffects[i] = ObjectCommon.GetChildComponent<UIDynamicEffect>(infoGo, goPath);
                }

                m_ArrowGo = ObjectCommon.GetChild(growGo, "Attribute/Arrow");

                // Attribute rows Attr0 upward. Row 0 holds the item's battle score and later rows
                // hold its properties; see FlushAttri.
                m_AttribuItems = new AttributeItem[xyjClient.Setting.PetEquipAttriMaxNum];
                for(int i = 0; i < m_AttribuItems.Length; i++)
                {
                    GameObject attriGo = ObjectCommon.GetChild(growGo, "Attribute/Attr" + i);
                    m_AttribuItems[i] = new AttributeItem();
                    m_AttribuItems[i].InitItem(attriGo);
                }
            }

            m_CostItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(growGo, "t1");
            m_CostMoneyLabel = ObjectCommon.GetChildNewUIRichLabel(growGo, "money");
            if (m_CostMoneyLabel != null)
                m_CostMoneyLabel.text = string.Empty;

            m_LevelUpBtn = ObjectCommon.GetChildUIButton(growGo, "b_qianghua");
            if(m_LevelUpBtn != null)
            {
                m_AdvanceBtnLabel = ObjectCommon.GetChildUILabel(m_LevelUpBtn.gameObject, "l");
                EventDelegate.Set(m_LevelUpBtn.onClick, new EventDelegate.Callback(OnClickLevelUpBtn));
            }

            m_NeedPetLevelLabel = ObjectCommon.GetChildUILabel(growGo, "Tips1");
            if (m_NeedPetLevelLabel != null)
                m_NeedPetLevelLabel.text = string.Empty;

            m_LevelUpEnoughLabel = ObjectCommon.GetChildUILabel(growGo, "Tips");
            if (m_LevelUpEnoughLabel != null)
                m_LevelUpEnoughLabel.text = string.Empty;

            m_ChangeBtn = ObjectCommon.GetChildUIButton(growGo, "b_ genghuan");
            if(m_ChangeBtn != null)
            {
                EventDelegate.Set(m_ChangeBtn.onClick, new EventDelegate.Callback(OnClickChangeBtn));
            }
        }

        GameObject showGo = ObjectCommon.GetChild(windowGo, "Equip/show");

        if(showGo != null)
        {
            m_AvatarSprite = ObjectCommon.AddChildComponent<UISlicedSprite>(showGo, "Show/Renwuguadian");
            FenteDex.Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "pet_book_panel", true);
            m_PetGrowLabel = ObjectCommon.GetChildUILabel(showGo, "l0");
            m_PetNameLabel = ObjectCommon.GetChildUILabel(showGo, "name");
            m_PetAttTypeLabel = ObjectCommon.GetChildUILabel(showGo, "l1");
            m_PetScoreLabel = ObjectCommon.GetChildUILabel(showGo, "l2");
            m_PetTypeLabel = ObjectCommon.GetChildUILabel(showGo, "l3");

            if (m_PetGrowLabel != null)
                m_PetGrowLabel.text = string.Empty;
            if (m_PetNameLabel != null)
                m_PetNameLabel.text = string.Empty;
            if (m_PetAttTypeLabel != null)
                m_PetAttTypeLabel.text = string.Empty;
            if (m_PetScoreLabel != null)
                m_PetScoreLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Registers events before ChangePet so later selection, money and level-up events reach the
    /// panel. The pet id comes from PetEquipManager; if it is 0 or PetManager no longer knows that
    /// pet, the manager's default is used instead.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);

        m_ShowPetEntityId = FenteDex.Singleton<PetEquipManager>.GetInstance().m_CurPetEntityId;

        PBPetInfo info = FenteDex.Singleton<PetManager>.GetInstance().GetPetById(m_ShowPetEntityId);

        if(m_ShowPetEntityId == 0 || info == null)
        {
            m_ShowPetEntityId = FenteDex.Singleton<PetEquipManager>.GetInstance().GetDefaultShowPetId();
        }

        // The no-pet object is hidden here, and ChangePet shows it again when the chosen pet
        // cannot be found.
        NGUITools.SetActiveSelf(m_NoPetGo, false);
        ChangePet();
    }

    /// <summary>
    /// Counts the delayed star redraw started by FlushSingleEquipUI after a level-up. The stars
    /// keep their old count while the effects play and switch to the new count once the configured
    /// time has passed. Each timer resets to 0 when it fires.
    /// </summary>
    void Update()
    {
        if(m_IsShowLevelUpStar)
        {
            m_LevelUpTime += UnityEngine.Time.deltaTime;
            if(m_LevelUpTime >= xyjClient.Setting.PetEquipLevelUpTime)
            {
                FlushStar();             
                m_LevelUpTime = 0;
                m_IsShowLevelUpStar = false;
            }
        }
        if(m_IsShowClassStar)
        {
            m_ClassUpTime += UnityEngine.Time.deltaTime;
            if (m_ClassUpTime >= xyjClient.Setting.PetEquipcClassUpTime)
            {
                FlushStar();
                m_ClassUpTime = 0;
                m_IsShowClassStar = false;
            }
        }
    }

    /// <summary>
    /// Adds or removes the same five handler delegates together. The early return stops repeated
    /// OnShow or OnClose calls from stacking duplicate registrations or removing handlers that were
    /// never added.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESelectPetEquipItem, this.OnSelectPetEquipItem);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetEquipLevelUpSuccess, this.OnPetEquipLevelUpSuccess);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetEquipReplaceSuccess, this.OnPetEquipReplaceSuccess);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetSelect, this.OnSelectPetEvent);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, this.RefreshMoneyInfo);
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESelectPetEquipItem, this.OnSelectPetEquipItem);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetEquipLevelUpSuccess, this.OnPetEquipLevelUpSuccess);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetEquipReplaceSuccess, this.OnPetEquipReplaceSuccess);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetSelect, this.OnSelectPetEvent);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, this.RefreshMoneyInfo);
        }

        mEveListen = bListen;
    }

    /// <summary>
    /// Unregisters events and clears the avatar and the cached selection. showSheetId and
    /// m_PreBattleScole go back to 0 so the next open rebuilds the avatar and reports no score
    /// change.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
        showSheetId = 0;
        FenteDex.Singleton<AvatarManager>.GetInstance().ClearPet();

        m_SelectEquipInfo = null;
        m_SelectPetInfo = null;
        m_PreBattleScole = 0;
    }
    /// <summary>
    /// Drops widget references for teardown. Slot items and attribute items get RemoveUI, and star
    /// effects get OnClose, before their array entries are cleared.
    /// </summary>
    public override void OnRemove()
    {
        m_ChangeBtn = null;
        m_AvatarSprite = null;
        m_EquipClassLabel = null;
        m_SingleEquipItem = null;
        m_CostItem = null;
        m_CostMoneyLabel = null;
        m_LevelUpBtn = null;
        m_LevelUpEnoughLabel = null;
        m_NeedPetLevelLabel = null;
        m_NoPetGo = null;
        m_WindowGo = null;

        if (m_EquipItems != null)
        {
            for (int i = 0; i < m_EquipItems.Length; i++)
            {
                if (m_EquipItems[i] == null)
                {
                    continue;
                }

                m_EquipItems[i].RemoveUI();
                m_EquipItems[i] = null;
            }

            m_EquipItems = null;
        }

        if (m_StarSprites != null)
        {
            for (int i = 0; i < m_StarSprites.Length; i++)
            {
                if (m_StarSprites[i] == null)
                {
                    continue;
                }

                m_StarSprites[i] = null;
            }

            m_StarSprites = null;
        }

        if (m_StarDynaEffects != null)
        {
            for (int i = 0; i < m_StarDynaEffects.Length; i++)
            {
                if (m_StarDynaEffects[i] == null)
                {
                    continue;
                }

                m_StarDynaEffects[i].OnClose();
                m_StarDynaEffects[i] = null;
            }

            m_StarDynaEffects = null;
        }

        if (m_AttribuItems != null)
        {
            for (int i = 0; i < m_AttribuItems.Length; i++)
            {
                if (m_AttribuItems[i] == null)
                {
                    continue;
                }
                m_AttribuItems[i].RemoveUI();
                m_AttribuItems[i] = null;
            }

            m_AttribuItems = null;
        }
    }

    /// <summary>
    /// Refreshes the pet header, then the slot list. The right side is refreshed only through slot
    /// selection, never directly here.
    /// </summary>
    private void FlushAllUI()
    {
        FlushPetInfo();
        FlushEquipList();
    }

    /// <summary>
    /// Does nothing until ChangePet or a pet-select event has set m_SelectPetInfo.
    /// </summary>
    private void FlushPetInfo()
    {
        if(m_SelectPetInfo == null)
        {
            return;
        }
        if (m_PetScoreLabel != null)
        {
            m_PetScoreLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("Pet_Tooltip_Score"),
            m_SelectPetInfo.battle_score);

            // Compares the new battle score with the last one seen. Example: previous 1200 and now
            // 1350 gives diffScore 150 and a gain prompt with sound. Now 1150 gives -50, and the
            // float-text event gets the static string followed by -50.
            if(m_PreBattleScole > 0)
            {
                int diffScore = m_SelectPetInfo.battle_score - m_PreBattleScole;

                if(diffScore > 0)
                {
                    string strFormat = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_battle_up");

                    FenteDex.Singleton<MessagePromptMgr>.GetInstance().AddMessagePrompt(String.Format(strFormat,diffScore), "PetBattleScoreAdd", null,
                        FenteDex.Singleton<AudioConfigManager>.GetInstance().GetAudioNameByType(ExAudioType.PetBattleScoreUp), EmMessagePopType.EmDonotAffectOthers, 0.8f);
                }
                else if(diffScore < 0)
                {
                    string showType = "DecreaseAttribute";
                    string strFormat = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_equip_score") + diffScore;

                    // The float-text event carries three parameters in order: byte type 0, the
                    // text, then the show type name. If AddEvent returns null, nothing is shown.
                    ClientEvent eve = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFloatText);
                    if (eve != null)
                    {
                        byte textType = 0;
                        eve.AddParameter(textType);
                        eve.AddParameter(strFormat);
                        eve.AddParameter(showType);
                    } 
                }
            }

            // Stored after the comparison so the next refresh compares against this score.
            m_PreBattleScole = m_SelectPetInfo.battle_score;

            PetSheet petSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(m_SelectPetInfo.sheet_id);
            if (petSheet == null)
            {
                return;
            }
            // Skips avatar creation when the sheet id is unchanged, so refreshes of the same pet
            // keep the existing avatar.
            if (petSheet.sheetID != null && petSheet.sheetID.ID != showSheetId)
            {
                showSheetId = petSheet.sheetID.ID;
                FenteDex.Singleton<AvatarManager>.GetInstance().CreatePetAvatar(m_AvatarSprite, petSheet.sheetID.ID);
            }


            if (m_PetAttTypeLabel != null)
                m_PetAttTypeLabel.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetType(petSheet.mProfessionID);

            if (m_PetGrowLabel != null)
                m_PetGrowLabel.text = FenteDex.Singleton<PetManager>.GetInstance().GetPetGrade(petSheet.PetGrade);

            if (m_PetNameLabel != null)
                m_PetNameLabel.text = petSheet.mShowName;

            if (m_PetTypeLabel != null)
            {
                string goStr = string.Empty;
                // The pet type is set by ChangePet through PetEquipManager.SetPetType. Any type
                // other than the two listed leaves the label empty.
                switch(FenteDex.Singleton<PetEquipManager>.GetInstance().m_PetType)
                {
                    case EPetType.ePetBattle:
                        goStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("FightPet");
                        break;
                    case EPetType.ePetGuard:
                        goStr = T3StringManager.StringManagerParser.instance().GetStaticStringVal("GuardPet");
                        break;
                    default:
                        break;
                }
                m_PetTypeLabel.text = goStr;
            }
        }
    }

    /// <summary>
    /// Redraws the right side for m_SelectEquipInfo. Order matters: PlayStarEffect must run while
    /// m_IsLevelUp is still set. FlushAchiveMaxClass must come before the cost and button helpers
    /// that read m_AchieveMaxClassAndStar. FlushNeedPetLevelLabel must come before FlushCostMoney
    /// and FlushBtnLabel, which read m_PetLevelEnough.
    /// </summary>
    private void FlushSingleEquipUI()
    {
        PlayStarEffect();

        if (m_SingleEquipItem != null)
            m_SingleEquipItem.SetGameItem(m_SelectEquipInfo);

        if(m_EquipClassLabel != null)
        {
            string className = string.Empty;
            string equipName = string.Empty;

            if(m_SelectEquipInfo != null)
            {
                // The class text is the static string keyed by class_ plus the class number; for
                // example, class number 3 looks up class_3.
                className = T3StringManager.StringManagerParser.instance().GetStaticStringVal("class_" + m_SelectEquipInfo.m_EquipClassNum);

                if(m_SelectEquipInfo.m_EquipSheet != null)
                {
                    m_EquipClassLabel.color = ClientCommon.GetFontColor(m_SelectEquipInfo.m_EquipSheet.ItemClass);
                    equipName = m_SelectEquipInfo.m_EquipSheet.m_Name;
                }              
            }
            m_EquipClassLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_equip_name"),equipName, className);
        }

        // After a level-up the star sprites are not redrawn now; Update redraws them after the
        // class-up or level-up delay. A star count of 0 after a level-up is treated as a class-up.
        if(m_IsLevelUp && m_SelectEquipInfo != null)
        {
            if (m_SelectEquipInfo.m_EquipStar == 0)
            {
                m_IsShowClassStar = true;
            } 
            else
            {
                m_IsShowLevelUpStar = true;
            }
            m_IsLevelUp = false;
        }
        else
        {
            FlushStar();
        }

        FlushAchiveMaxClass();
        FlushAttri();
        FlushCostMaterial();
        FlushNeedPetLevelLabel();
        FlushCostMoney();
        FlushBtnLabel();

        // The arrow is shown only while the item is not at max class and star.
        if (m_ArrowGo != null)
        {
            NGUITools.SetActiveSelf(m_ArrowGo.gameObject, !m_AchieveMaxClassAndStar);
        }
    }

    /// <summary>
    /// Fills slots in list order from PetEquipManager: list index i goes to slot i, and entries
    /// beyond the slot count are ignored. A null list clears every slot instead.
    /// </summary>
    private void FlushEquipList()
    {
        if (m_EquipItems == null)
        {
            return;
        }

        int usedCount = 0;
        List<PetEquipItemInfo> ret = FenteDex.Singleton<PetEquipManager>.GetInstance().GetPetAllEquipList(m_ShowPetEntityId);
        if(ret == null)
        {
            ClearEquipItems();
            return;
        }
        for(int i = 0; i < ret.Count; i++)
        {
            if (i >= m_EquipItems.Length)
                break;

            if (m_EquipItems[i] == null)
            {
                continue;
            }

            PetEquipItemInfo itemInfo = ret[i];

            if(itemInfo == null)
            {
                continue;
            }

            m_EquipItems[i].SetGameItem(itemInfo);

            m_EquipItems[i].SetRedPoint(FenteDex.Singleton<PetEquipManager>.GetInstance().IsPetEquipItemShowRePoint(itemInfo));

            // usedCount is one past the last filled index, so a null entry in the middle does not
            // shrink it. Example: 3 entries with 6 slots gives usedCount 3, and slots 3 to 5 are
            // hidden below.
            usedCount = i + 1;
        }

        // Replays a click on the slot remembered from the last selection, but only when that index
        // is in range and the slot exists; -1 skips it.
        if (m_InitEquipIndex >= 0 && m_InitEquipIndex < m_EquipItems.Length && m_EquipItems[m_InitEquipIndex] != null)
        {
            m_EquipItems[m_InitEquipIndex].OnClickItem();
        }


        // Slots past the last one filled are hidden.
        for(int i = usedCount; i < m_EquipItems.Length; i++)
        {
            if(m_EquipItems[i] == null)
            {
                continue;
            }

            m_EquipItems[i].SetGoActive(false);

        }
    }

    /// <summary>
    /// Used when PetEquipManager returns no list; each non-null slot is given a null item.
    /// </summary>
    private void ClearEquipItems()
    {
        if (m_EquipItems == null)
        {
            return;
        }

        for (int i = 0; i < m_EquipItems.Length; i++)
        {
            if (m_EquipItems[i] == null)
            {
                continue;
            }

            m_EquipItems[i].SetGameItem(null);

        }
    }

    /// <summary>
    /// Hides the level-up button when the item is at max class and star. Otherwise the button is
    /// enabled only if the pet's level meets the item's requirement; material and money are checked
    /// on click by CheckLevelUpEnough. The label shows the advance text once stars are full and the
    /// level-up text before that.
    /// </summary>
    private void FlushBtnLabel()
    {
        if(m_AdvanceBtnLabel == null && m_LevelUpBtn == null)
        {
            return;
        }

        if(m_AchieveMaxClassAndStar)
        {
            NGUITools.SetActiveSelf(m_LevelUpBtn.gameObject, false);
            return;
        }
        else
        {
            NGUITools.SetActiveSelf(m_LevelUpBtn.gameObject, true);
        }

        if(m_SelectEquipInfo == null)
        {
            m_AdvanceBtnLabel.text = string.Empty;
            return;
        }

        m_LevelUpBtn.isEnabled = m_PetLevelEnough;

        bool isEquipAchieveMaxStar = FenteDex.Singleton<PetEquipManager>.GetInstance().IsAchieveMaxStar(m_SelectEquipInfo);

        m_AdvanceBtnLabel.text = (isEquipAchieveMaxStar ? 
            T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetEquipAdvance") : 
            T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetEquipLevelUp"));
    }

    /// <summary>
    /// Passes the selected item's star count, or 0 when nothing is selected.
    /// </summary>
    private void FlushStar()
    {
        SetStarSpritesActive(m_SelectEquipInfo == null ? 0 : m_SelectEquipInfo.m_EquipStar);
    }

    /// <summary>
    /// Sprite i gets the first sprite name when i is below showNum and the second name otherwise.
    /// Example: showNum 2 with 5 sprites gives indices 0 and 1 the first name and indices 2 to 4
    /// the second.
    /// </summary>
    private void SetStarSpritesActive(uint showNum)
    {
        if(m_StarSprites == null)
        {
            return;
        }
        for(int i = 0; i < m_StarSprites.Length; i++)
        {
            if(m_StarSprites[i] == null)
            {
                continue;
            }

            m_StarSprites[i].spriteName = (i < showNum ? "xing1" : "xing2");
        }
    }

    /// <summary>
    /// Row 0 shows the item's m_BattleScore and row i shows property i-1, so cnt is the property
    /// count plus one. Example: 3 properties give cnt 4 and rows 0 to 3; rows past the array length
    /// are skipped by the break.
    /// </summary>
    private void FlushAttri()
    {
        if(m_AttribuItems == null)
        {
            return;
        }
        if (m_SelectEquipInfo == null || m_SelectEquipInfo.m_PropertyList == null)
        {
            SetAttributeItemActive(0);
            return;
        }

        List<PetEquipProperty> pList = m_SelectEquipInfo.m_PropertyList;

        int cnt = pList.Count + 1;

        SetAttributeItemActive(cnt);

        for (int i = 0; i < cnt; i++)
        {
            if (i >= m_AttribuItems.Length)
                break;

            if(m_AttribuItems[i] == null)
            {
                continue;
            }

            if(i == 0)
            {
                m_AttribuItems[i].SetAttriValue(m_SelectEquipInfo.m_BattleScore);
            }
            else
            {
                m_AttribuItems[i].SetAttriValue(pList[i - 1]);
            }
        }
    }

    /// <summary>
    /// Activates rows below showNum and hides the rest; showNum 0 hides every row.
    /// </summary>
    private void SetAttributeItemActive(int showNum)
    {
        if(m_AttribuItems == null)
        {
            return;
        }

        for(int i = 0; i < m_AttribuItems.Length;i++)
        {
            if(m_AttribuItems[i] == null)
            {
                continue;
            }
            m_AttribuItems[i].SetItemGoActive(i < showNum);
        }
    }

    /// <summary>
    /// Sets m_AchieveMaxClassAndStar from PetEquipManager.IsAchieveMaxClass and shows the max-class
    /// message only when it is true.
    /// </summary>
    private void FlushAchiveMaxClass()
    {
        if (m_LevelUpEnoughLabel == null)
            return;

        if (m_SelectEquipInfo == null)
        {
            m_LevelUpEnoughLabel.text = string.Empty;
            return;         
        }

        m_AchieveMaxClassAndStar = FenteDex.Singleton<PetEquipManager>.GetInstance().IsAchieveMaxClass(m_SelectEquipInfo);

        m_LevelUpEnoughLabel.text = (m_AchieveMaxClassAndStar ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetAchieveMaxClass") : string.Empty);
    }

    /// <summary>
    /// Shows the material for the next level-up with held and needed counts, and records whether
    /// enough is held. The item is hidden at max or when the item names no material. Example:
    /// holding 2 of 5 sets m_MaterialEnough to false.
    /// </summary>
    private void FlushCostMaterial()
    {
        if (m_CostItem == null)
            return;
        if (m_SelectEquipInfo == null)
        {
            m_CostItem.SetSheet((ItemSheet)null);
            return;
        }

        if(m_AchieveMaxClassAndStar) //如果当前装备已经满了的话，直接显示为空即可
        {
            NGUITools.SetActiveSelf(m_CostItem.gameObject, false);
            return;
        }
        string sheetName = m_SelectEquipInfo.m_CostMaterialSheetName;

        if(string.IsNullOrEmpty(sheetName))
        {
            NGUITools.SetActiveSelf(m_CostItem.gameObject, false);
            return;
        }

        NGUITools.SetActiveSelf(m_CostItem.gameObject, true);

        ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(sheetName);

        int holdNum = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(sheetName);

        // Cast to int so it can be compared with the inventory count.
        int neededNum = (int)m_SelectEquipInfo.m_CostMaterialNum;

        m_MaterialEnough = holdNum >= neededNum;

        m_CostItem.SetSheet(itemSheet, holdNum, neededNum);

    }

    /// <summary>
    /// Sets m_PetLevelEnough when the pet's level is at least the item's required level. The label
    /// is empty in that case and shows the required level otherwise. Example: pet level 30 with a
    /// requirement of 35 shows the message with 35.
    /// </summary>
    private void FlushNeedPetLevelLabel()
    {
        if (m_NeedPetLevelLabel == null)
            return;
        if (m_SelectEquipInfo == null || m_SelectPetInfo == null)
        {
            m_NeedPetLevelLabel.text = string.Empty;
            return;
        }
        
        m_PetLevelEnough = m_SelectPetInfo.level >= m_SelectEquipInfo.m_NeedPetLevel;

        m_NeedPetLevelLabel.text = (m_PetLevelEnough ? string.Empty : 
            string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetNeedUpLevel"), m_SelectEquipInfo.m_NeedPetLevel));
    }
    /// <summary>
    /// Money is shown only when a level-up is possible: an item is selected, the pet level is
    /// enough and the item is not at max. The currency type comes from the item's currency sheet
    /// name, and the player's balance of that type is compared with the cost to set
    /// m_CostMoneyEnough.
    /// </summary>
    private void FlushCostMoney()
    {
        if (m_CostMoneyLabel == null)
            return;
        if (m_SelectEquipInfo == null || !m_PetLevelEnough || m_AchieveMaxClassAndStar)
        {
            m_CostMoneyLabel.text = string.Empty;
            return;
        }

        TConsumeType type = FenteDex.Singleton<MoneyManger>.GetInstance().GetConsumeTypeFromCurrencyItem(m_SelectEquipInfo.m_CostMoneySheetName);
        int cnt = FenteDex.Singleton<MoneyManger>.GetInstance().GetMoneyValue(type);
        m_CostMoneyEnough = cnt >= m_SelectEquipInfo.m_CostMoneyValue;
        m_CostMoneyLabel.text = ClientRTextSupport.GetPriceRichTextEx(type, (int)m_SelectEquipInfo.m_CostMoneyValue,TSizeType.TST_30);

    }

    /// <summary>
    /// Marks the slot as selected on the left, then redraws the right side for m_SelectEquipInfo,
    /// which the caller must already have set.
    /// </summary>
    private void SelectPetEquipByIndex(int index)
    {
        SetPetEquipSelectState(index);
        FlushSingleEquipUI();
    }

    private void SetPetEquipSelectState(int selectIndex)
    {
        if(m_EquipItems == null)
        {
            return;
        }
        for (int i = 0; i < m_EquipItems.Length; i++)
        {
            if (m_EquipItems[i] == null)
            {
                continue;
            }

            // Exactly one slot is selected when selectIndex is in range; an out-of-range index
            // deselects all of them.
            m_EquipItems[i].SetSelect(i == selectIndex);
        }
    }

    /// <summary>
    /// Makes m_ShowPetEntityId the manager's current pet, raises the tab red-point event and
    /// updates the manager's pet type, which FlushPetInfo and OnClickSuitAttriBtn read. If the pet
    /// is found, the window is shown and m_PreBattleScole is reset, so switching pets gives no
    /// score message. Otherwise only the no-pet object is shown and nothing is refreshed.
    /// </summary>
    private void ChangePet()
    {      
        FenteDex.Singleton<PetEquipManager>.GetInstance().m_CurPetEntityId = m_ShowPetEntityId;

        FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetEquipTabRedPointChange);

        FenteDex.Singleton<PetEquipManager>.GetInstance().SetPetType(m_ShowPetEntityId);

        m_SelectPetInfo = FenteDex.Singleton<PetManager>.GetInstance().GetPetById(m_ShowPetEntityId);

        bool needShowGo = false;

        if(m_SelectPetInfo != null)
        {
            m_PreBattleScole = 0;

            needShowGo = true;
        }

        NGUITools.SetActive(m_WindowGo, needShowGo);

        NGUITools.SetActive(m_NoPetGo,!needShowGo);

        if (!needShowGo)
        {
            return;
        }

        FlushAllUI();
    }

    /// <summary>
    /// The help text is looked up by this panel's GameObject name.
    /// </summary>
    private void OnClickHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(name.ToString());        
    }

    private void OnClickChangePetBtn()
    {
        // The shared selection panel is put into pet-equip mode before it is shown.
        FenteDex.Singleton<CommonSelectManager>.GetInstance().InitSelectInfo(CommonSelectType.CST_PetEquipSelect);

        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    /// <summary>
    /// The suit panel is refused when the manager's pet type is eOther or has the numeric value 0;
    /// otherwise the constant 2 is passed to the suit panel as its parameter.
    /// </summary>
    private void OnClickSuitAttriBtn()
    {
        if (FenteDex.Singleton<PetEquipManager>.GetInstance().m_PetType == EPetType.eOther || (int)FenteDex.Singleton<PetEquipManager>.GetInstance().m_PetType == 0)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PET_EQUIP_NO_SUIT");
            return;
        }

        int quipSuitType = 2;
        GameUIManager.instance.ShowWindow("equip_suitsx_panel", true, quipSuitType);
    }


    /// <summary>
    /// Opens the tips panel with a one-item list holding the current selection, which is null when
    /// nothing is selected.
    /// </summary>
    private void OnClickRightEquipItem(UIGameItemEx2 currentSelect)
    {
        List<PetEquipItemInfo> showList = new List<PetEquipItemInfo>();

        showList.Add(m_SelectEquipInfo);

        GameUIManager.instance.ShowWindow("tips_petequip_panel",true, showList);
    }

    /// <summary>
    /// Sends the level-up request for the selected item's slot only after CheckLevelUpEnough
    /// passes. The panel updates when the success event arrives, not here.
    /// </summary>
    private void OnClickLevelUpBtn()
    {
        if(m_SelectEquipInfo == null)
        {
            return;
        }

        if(!CheckLevelUpEnough())
        {
            return;
        }

        FenteDex.Singleton<PetEquipManager>.GetInstance().SendPetEquipLevelUp(m_ShowPetEntityId, (uint)m_SelectEquipInfo.m_SlotId);
    }

    /// <summary>
    /// Passes the pet id and, when an item is selected, its slot id, both as strings; without a
    /// selection the list holds only the pet id.
    /// </summary>
    private void OnClickChangeBtn()
    {
        List<string> paramList = new List<string>();

        paramList.Add(m_ShowPetEntityId.ToString());

        if (m_SelectEquipInfo != null)
        {
            paramList.Add(m_SelectEquipInfo.m_SlotId.ToString());
        }

        GameUIManager.instance.ShowWindow("pet_equip_replace_panel", true, paramList);
    }

    /// <summary>
    /// Uses the flags from the last refresh. Material is checked before money, so only one message
    /// shows. When material is short but its sheet name or sheet is missing, it returns false
    /// without a message.
    /// </summary>
    private bool CheckLevelUpEnough()
    {
        if (!m_MaterialEnough)
        {
            string sheetName = m_SelectEquipInfo.m_CostMaterialSheetName;
            if (string.IsNullOrEmpty(sheetName))
            {
                return false;
            }

            ItemSheet itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(sheetName);

            if (itemSheet == null)
            {
                return false;
            }

            string[] paramArray = { itemSheet.GetNameWithColor() };
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowClauseText("PET_EQUIP_MATERIAL_NOT_ENOUGH", paramArray);

            return false;
        }

        if (!m_CostMoneyEnough)
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PET_EQUIP_MONEY_NOT_ENOUGH");
            return false;
        }

        return true; 
    }

    /// <summary>
    /// Runs only right after a level-up. A star count of 0 is treated as a class-up and plays the
    /// level label effect and every star effect. Otherwise only the effect on the newest star
    /// plays; for example, 3 stars gives pickIndex 2.
    /// </summary>
    private void PlayStarEffect()
    {

        if (m_SelectEquipInfo == null || !m_IsLevelUp)
        {
            return;
        }

        if (m_LevelLabelEffect != null && m_SelectEquipInfo.m_EquipStar == 0)
        {
            m_LevelLabelEffect.OnPlay(-1);
        }

        if(m_StarDynaEffects == null)
        {
            return;
        }
        
        if(m_SelectEquipInfo.m_EquipStar == 0)
        {           
            for (int i = 0; i < m_StarDynaEffects.Length; i++)
            {
                if (m_StarDynaEffects[i] == null)
                {
                    continue;
                }

                m_StarDynaEffects[i].OnPlay(-1);
            }
            return;
        }

        // m_EquipStar is at least 1 here, so the unsigned subtraction cannot wrap; the bounds
        // check guards star counts above the array size.
        uint pickIndex = m_SelectEquipInfo.m_EquipStar - 1;

        if (pickIndex >= m_StarDynaEffects.Length || m_StarDynaEffects[pickIndex] == null)
            return;

        m_StarDynaEffects[pickIndex].OnPlay(-1);
    }

    /// <summary>
    /// Stores the selected item, remembers its slot id so FlushEquipList re-clicks it, and redraws
    /// with that slot marked. The slot id also serves as the slot's array index.
    /// </summary>
    private void OnSelectPetEquipItem(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() == 0)
        {
            return;
        }

        eve.GetParameter<PetEquipItemInfo>(ref m_SelectEquipInfo, 0);

        if(m_SelectEquipInfo == null)
        {
            return;
        }

        m_InitEquipIndex = m_SelectEquipInfo.m_SlotId;

        SelectPetEquipByIndex(m_SelectEquipInfo.m_SlotId);
    }

    /// <summary>
    /// m_IsLevelUp is set before refreshing and stays set until FlushSingleEquipUI runs through a
    /// slot selection, which plays the effects and clears it. Suit activation for pet equipment is
    /// refreshed afterwards.
    /// </summary>
    private void OnPetEquipLevelUpSuccess(ClientEvent eve)
    {
        m_IsLevelUp = true;
        FlushAllUI();

        FenteDex.Singleton<PlayerInvManager>.GetInstance().EquipSuitActive(EquipSuitType.eUserPetEquip);
    }

    /// <summary>
    /// Same refresh as after a level-up, but without setting m_IsLevelUp, so no star effects play.
    /// </summary>
    private void OnPetEquipReplaceSuccess(ClientEvent eve)
    {
        FlushAllUI();

        FenteDex.Singleton<PlayerInvManager>.GetInstance().EquipSuitActive(EquipSuitType.eUserPetEquip);
    }

    /// <summary>
    /// Takes the pet from the event. If the parameter is null, the shown pet id stays as it was;
    /// either way, ChangePet reloads m_SelectPetInfo by id.
    /// </summary>
    private void OnSelectPetEvent(ClientEvent eve)
    {
        if(eve == null)
        {
            return;
        }

        eve.GetParameter<PBPetInfo>(ref m_SelectPetInfo,0);

        if(m_SelectPetInfo != null)
        {
            m_ShowPetEntityId = m_SelectPetInfo.entity_id;
        }
        ChangePet();
    }

    /// <summary>
    /// A money change reflows the slot list, which recomputes each slot's red point, and raises the
    /// tab red-point event.
    /// </summary>
    private void RefreshMoneyInfo(ClientEvent eve)
    {
        FlushEquipList();
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetEquipTabRedPointChange);
    }

    /// <summary>
    /// One attribute row bound to the children Name, Num0 and Num1. InitItem clears the texts and
    /// hides the row until FlushAttri activates it.
    /// </summary>
    private class AttributeItem
    {
        private GameObject m_ItemGo;
        private UILabel m_AttributeNameLabel;
        private UILabel m_BeforeAttriValueLabel;
        private UILabel m_AfterAttriValueLabel;

        public void InitItem(GameObject go)
        {
            m_ItemGo = go;

            m_AttributeNameLabel = ObjectCommon.GetChildUILabel(go, "Name");

            m_BeforeAttriValueLabel = ObjectCommon.GetChildUILabel(go, "Num0");

            m_AfterAttriValueLabel = ObjectCommon.GetChildUILabel(go, "Num1");
            if (m_AfterAttriValueLabel != null)
                m_AfterAttriValueLabel.text = string.Empty;

            if (m_AttributeNameLabel != null)
                m_AttributeNameLabel.text = string.Empty;

            if (m_BeforeAttriValueLabel != null)
                m_BeforeAttriValueLabel.text = string.Empty;

            SetItemGoActive(false);
        }

        public void RemoveUI()
        {
            m_ItemGo = null;
            m_AttributeNameLabel = null;
            m_BeforeAttriValueLabel = null;
            m_AfterAttriValueLabel = null;
        }

        /// <summary>
        /// Returns false and does nothing when the row has no GameObject.
        /// </summary>
        public bool SetItemGoActive(bool active)
        {
            if (m_ItemGo == null)
                return false;

            m_ItemGo.SetActive(active);
            return true;
        }

        /// <summary>
        /// A zero after-value leaves the Num1 label blank instead of showing 0; a null property
        /// changes nothing and returns false.
        /// </summary>
        public bool SetAttriValue(PetEquipProperty property)
        {
            if (property == null)
                return false;

            if (m_AttributeNameLabel != null)
                m_AttributeNameLabel.text = property.m_PropertyName;

            if (m_BeforeAttriValueLabel != null)
                m_BeforeAttriValueLabel.text = property.m_BeforeProValue.ToString();

            if (m_AfterAttriValueLabel != null)
                m_AfterAttriValueLabel.text = (property.m_AfterProValue == 0 ? string.Empty : property.m_AfterProValue.ToString());

            return true;
        }
    }
}
