/*
 * Keeps the client's copy of the player's pets and the pet configuration, and answers UI queries
 * about them. Init registers LoadPetCfg with the config loader. LoadPetCfg fills the config fields
 * from one XML text, both through a typed deserialize into mpbConfigPet and by walking the
 * document section by section. Server notices arrive at OnPetListInfo, which replaces, appends,
 * removes or patches entries in m_PetInfoList by entity id, then re-sorts the list so the active
 * pet leads, guard pets follow and the rest go by class and level. Most query helpers read that
 * list together with m_PetActiveId and m_GuardPetInfo, look up sheets and bag contents, and send
 * requests through MsgPet wrappers whose results come back through the On* handlers.
 */
using UnityEngine;
using Common;
using ZentaRix;
using System.Collections.Generic;
using T3Sheets;
using T3GameLogic;
using GEffectDefines;
using BattleModule;
using Mono.XML;
using System.Xml;
using T3MsgHandle;
using GluaText;
using System;
using Assets.Scripts.Logic.Utility;
using FenteDex;
using T3StringManager;

/// <summary>
/// State lives in instance fields; until Init has registered LoadPetCfg and that callback has run,
/// every config-derived field keeps its default.
/// </summary>
public class PetManager : FenteDex.Singleton<PetManager>
{
    #region 宠物管理器

    /// <summary>
    /// One non-passive skill of the active pet as built by GetPetSkillList: the special skill id
    /// and its level.
    /// </summary>
    public class PetInitiativeSkill
    {
        public int m_skill_Id = 0;
        public int m_level = 0;
    }

    /// <summary>
    /// One forget_config entry from skill_config. The item sheet name in skillitem marks a book
    /// that GetPetSkillBookListBg leaves out and that GetNullSkill and GetNullSkillBg look for in
    /// the bag, with costmoney copied into SelectUnit.mSkillCost.
    /// </summary>
    public class SkillNullItem
    {
        public int skilllevel = 0;
        public int costmoney = 0;
        public string skillitem = string.Empty;
    }

    /// <summary>
    /// One petbook element of PetBookConfig: its sheetName and Min attributes plus the subpetbook
    /// children parsed into mPetBookInfoList.
    /// </summary>
    public class PetBookEvent
    {
        public int mMin = 0;
        public string mPetSheetName = string.Empty;
        public List<PetBookInfo> mPetBookInfoList = new List<PetBookInfo>();
    }

    /// <summary>
    /// One subpetbook element: sheetName, BtnName and the Event children parsed into mEventList.
    /// </summary>
    public class PetBookInfo
    {
        public string mPetSheetName = string.Empty;
        public string mBtnName = string.Empty;
        public List<EventInfo> mEventList = new List<EventInfo>();
    }

    /// <summary>
    /// One Event element: EventName goes into mBtnName, EventInfo into mBtnEvent, and IsOpen
    /// becomes 0 when missing or not an integer.
    /// </summary>
    public class EventInfo
    {
        public string mBtnName = string.Empty;
        public string mBtnEvent = string.Empty;
        public int mIsOpen = 0;
    }

    public const int MAXPET = 14;                                   // 最大宠物数目
    public const int MAX_PROP_NUM = 6;                              // 定义属性个数

    /// <summary>
    /// Guard slot data set only by PET_OP_ALL; IsGuardPet, sorting and the guard score methods read
    /// level_info, while UpdateGuardPet and SetGuardPet patch its entries in place.
    /// </summary>
    public PBPetGuardInfo m_GuardPetInfo; 
    /// <summary>
    /// Entity id of the pet in battle as sent by PET_OP_ALL; PetListSort treats 0 as no active pet
    /// and skips the active-pet step.
    /// </summary>
    public ulong m_PetActiveId = 0;
    public PetEntity m_CurPetEntity = null;
    /// <summary>
    /// The pet selected in the UI. SetPetList re-points it at the stored entry when that pet is
    /// patched, PET_OP_DEL moves it to the list's head, and it becomes null once the list is empty.
    /// </summary>
    public PBPetInfo m_CurPetInfo = null;
    /// <summary>
    /// Client copy of all pets in display order; PetListSort sorts it in place and stores the
    /// sorted list back here.
    /// </summary>
    List<PBPetInfo> m_PetInfoList = new List<PBPetInfo>();          // 宠物列表
    /// <summary>
    /// Reused by every GetPetSkillList call, so callers all get this same list back, cleared and
    /// refilled each time.
    /// </summary>
    public List<PetInitiativeSkill> m_CurPetSkillList = new List<PetInitiativeSkill>();
    public MBEHAV.EMode m_type = MBEHAV.EMode.NORMAL;
    public uint m_buySlot = 0;
    public int m_MaxGrow = 0;
    /// <summary>
    /// Filled from the max_slot attribute of base_config and used as the base count that PET_OP_ALL
    /// adds bought slots to.
    /// </summary>
    public int m_MinSlot = 0;
    public int m_SumSlot = 0;
    public string m_LevelUptable = string.Empty;
    public string m_grow_item = string.Empty;                                   //异兽成长宝石名称（物品表中物品的SheetName）   
    public string m_evolve_item = string.Empty;                                   //异兽升阶宝石名称（物品表中物品的SheetName）    
    public string m_life_item = string.Empty;                                   //异兽寿命丹名称（物品表中物品的SheetName） 
    /// <summary>
    /// Holds activepro_factor divided by 100 with integer division, so 250 gives 2 and 99 gives 0.
    /// </summary>
    public int m_Activelv = 0;
    public bool m_IsResetLife = true;       //主界面按钮使用寿命丹的模式（设为true重置）
    public int m_PetNameLength = 0;
    public List<string> m_exp_itemList = new List<string>();
    public List<SkillNullItem> m_skill_itemList = new List<SkillNullItem>();
    public List<string> m_break_itemList = new List<string>();
    public List<string> m_buy_slot = new List<string>();
    public int m_PetBookFlag = 0;
    public List<string> m_magicexp_itemList = new List<string>();
    public int m_PetLifeCost = 0;                                               //异兽重生扣除寿命设置自用的异兽重生扣除寿命数值改变通知 
    public List<SelectUnit> m_CurSkillBookList;
    public EmPetTabType petTab = EmPetTabType.Aptitude;
    public EmPetAptitude petAptTab = EmPetAptitude.enAptitudeFix;
    public EmPetAttribute petAtrTab = EmPetAttribute.enAtrResult;
    public EmPetSkill petSkiTab = EmPetSkill.enSkillSelfSkill;
    public bool mIsCurActivePetReset = false;
    public List<GameObject> m_SelectList = new List<GameObject>();

    public int mUndermaxLevel = 0;
    public string mPetLoop = "231001001.sitem";
    /// <summary>
    /// Sheet name read from the savvy_table attribute; petsavvyTable resolves it.
    /// </summary>
    public string mUnderTable = string.Empty;
    public string mUnderItem = string.Empty;
    public List<string> msavvyitemlist = new List<string>();
    private T3Sheets.PetSavvyTableSheet mPetsavvyTable;
    /// <summary>
    /// Looks up the sheet named by mUnderTable on first use and caches it. A null lookup is retried
    /// on the next access, but once a sheet is found it stays cached even if a later config load
    /// changes mUnderTable.
    /// </summary>
    public T3Sheets.PetSavvyTableSheet petsavvyTable
    {
        get
        {
            if (mPetsavvyTable == null)
            {
                mPetsavvyTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(mUnderTable) as T3Sheets.PetSavvyTableSheet;
            }

            return mPetsavvyTable;
        }
    }

    public bool IsLifeDrug = false;
    public string mPetFreeName = string.Empty;
    public List<PBPetInfo> mContainPetList = new List<PBPetInfo>();
    /// <summary>
    /// Created by CreateBattlePetData and dropped by Clear; SetPetList also compares its entity id
    /// when a pet's life reaches 0.
    /// </summary>
    public CBattlePetUIData m_BattlePetUIData = null;

    /// <summary>
    /// One-shot flags: when set, the next matching preview response shows a tooltip and clears the
    /// flag instead of updating mPetOpCost.
    /// </summary>
    public bool IsOpenChangePre = false;
    public bool IsOpenInheritPre = false;
    public PBPetInfo mCurOpInfo = null;
    public PBPetInfo mCurOpMainPet = null;
    public T3Sheets.PetSheet mCurOpVicePetSheet = null;
    public int mPetOpCost = 0;
    /// <summary>
    /// This pet is excluded from the vice pet candidates built by GetFilteredPetListEx.
    /// </summary>
    public ulong mMainInheritEntityId = 0;
    /// <summary>
    /// Guard level tables from guard_config and new_guard_config. Methods taking a slot pick
    /// m_GuardConfig only when that slot's guard_config_version is Config1, and m_NewGuardConfig
    /// otherwise.
    /// </summary>
    private PBPetGuardConfig m_GuardConfig = new PBPetGuardConfig();
	private PBPetGuardConfig m_NewGuardConfig = new PBPetGuardConfig();
    public PBPetInfo mCurOpVicePet = null;
    public EPetUIOpType mCurUIOpType = EPetUIOpType.enPetChange;
    public List<string> mCurChangePetArray = new List<string>();
    /// <summary>
    /// Set by SetCurSelectGrowthProp, which also raises the growth info refresh event.
    /// </summary>
    public int mCurSelectPropIndex = 0;
    public PBPetGrowthInfo mPetGrowthInfo = null;
 
    /// <summary>
    /// One container_config element: class number, cost item and gain item sheet names;
    /// GetContainNum uses the first entry whose class matches.
    /// </summary>
    public struct PetContainer
    {
        public int mClass;
        public string mCostitem;
        public string mGainitem;
    }

    public List<PetContainer> mContainList = new List<PetContainer>();
    public List<PetBookEvent> mPetBookEventList = new List<PetBookEvent>();
    public List<EventInfo> mEventTempList = new List<EventInfo>();

    /// <summary>
    /// Replaced wholesale by SetPetGuardBattleScore; GetGuardBattleScore reads add_battle_score
    /// from it by entity id.
    /// </summary>
    List<PBPetGuardBattleScore> m_PetGuardScoreList = new List<PBPetGuardBattleScore>();

    public string m_PetEquipCostSheetName = string.Empty;
    /// <summary>
    /// Built by ParsePetEquipXml, one entry per petbook child of equip_replace_config, with 0 for
    /// any bound or cost that does not parse.
    /// </summary>
    public List<PetEquipReplaceCost> m_PetEquipReplaceCostList = new List<PetEquipReplaceCost>();
    /// <summary>
    /// Typed copy of the whole pet config; GetPetGradeList reads its legacy quality groups from it.
    /// </summary>
    public ZentaRix.PBConfigPet mpbConfigPet = null;

    /// <summary>
    /// Registers LoadPetCfg as the loader callback for the pet_config entry under the pet grow
    /// config id.
    /// </summary>
    public void Init()
    {
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCPetGrow, "pet_config", LoadPetCfg);
    }

    void ClearConfigData()
    {

    }

    /// <summary>
    /// Resets per-player pet state and any in-progress transform or inherit data. Config fields,
    /// m_GuardPetInfo, the buy slot counts and m_BattlePetUIData are left untouched.
    /// </summary>
    public void ClearPetInfo()
    {
        if (null != m_PetInfoList)
        {
            m_PetInfoList.Clear();
        }

        m_PetActiveId = 0;
        m_CurPetEntity = null;
        m_CurPetInfo = null;

        if (null != mCurChangePetArray)
        {
            mCurChangePetArray.Clear();
        }

        IsOpenChangePre = false;
        IsOpenInheritPre = false;
        mCurOpInfo = null;
        mCurOpMainPet = null;
        mCurOpVicePet = null;
        mCurOpVicePetSheet = null;
        mPetOpCost = 0;
        mMainInheritEntityId = 0;
        mPetGrowthInfo = null;

    }

    /// <summary>
    /// Reads the pet configuration twice: once into the typed mpbConfigPet and once through an
    /// XmlDocument walk that fills the flat fields. The walk visits sections in a fixed order and
    /// returns at the first required section that is missing, so every section after it keeps its
    /// previous values or defaults. Each list is cleared just before its own section refills it.
    /// </summary>
    public void LoadPetCfg(string xmlText)
    {
        if (string.IsNullOrEmpty(xmlText))
        {
            DebugLog.LogError("config is null or  \"\"! ");
            return;
        }

        // Runs before the DOM parse, so mpbConfigPet is already replaced even when LoadXml below
        // throws.
        mpbConfigPet = GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBConfigPet>(xmlText);

        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external entities and DTDs named in the text are not fetched while
        // loading.
        xmlDoc.XmlResolver = null;

        // A malformed document ends the load here without logging, and all flat fields keep their
        // previous values.
        try
        {
            xmlDoc.LoadXml(xmlText);
        }
        catch (Exception)
        {
            return;
        }

        //base_config
        XmlNode baseCfg = xmlDoc.SelectSingleNode("PBConfigPet/base_config");
        if (null == baseCfg)
        {
            return;
        }

        XmlElement xmlelembase = baseCfg as XmlElement;
        if (null == xmlelembase)
        {
            return;
        }

        ParseXMLToInt32(xmlelembase, "max_grow", ref m_MaxGrow);
        // The max_slot attribute goes into m_MinSlot, the base slot count that PET_OP_ALL adds
        // bought slots to.
        ParseXMLToInt32(xmlelembase, "max_slot", ref m_MinSlot);
        m_LevelUptable = xmlelembase.GetAttribute("levelup_table");
        ParseXMLToInt32(xmlelembase, "pet_name_length", ref m_PetNameLength);
        ParseXMLToInt32(xmlelembase, "pet_book", ref m_PetBookFlag);


        //active_config
        XmlNode activeCfg = xmlDoc.SelectSingleNode("PBConfigPet/active_config");
        if (null == activeCfg)
        {
            return;
        }

        XmlElement xmlelemactive = activeCfg as XmlElement;
        if (null == xmlelemactive)
        {
            return;
        }

        ParseXMLToInt32(xmlelemactive, "costlife_die", ref m_PetLifeCost);
        ParseXMLToInt32(xmlelemactive, "activepro_factor", ref m_Activelv);
        m_Activelv = m_Activelv / 100;
        //skill_config
        XmlNode skillCfg = xmlDoc.SelectSingleNode("PBConfigPet/skill_config");
        if (null == skillCfg)
        {
            return;
        }

        XmlElement xmlelemskill = skillCfg as XmlElement;
        if (null == xmlelemskill)
        {
            return;
        }

      
        XmlElement xmlelem = null;

        // Each forget_config child becomes one SkillNullItem, appended in document order.
        XmlNodeList forget_list = xmlelemskill.SelectNodes("forget_config");
        m_skill_itemList.Clear();

        for (int i = 0; i < forget_list.Count; i++)
        {
            xmlelem = forget_list[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            SkillNullItem nullitem = new SkillNullItem();

            ParseXMLToInt32(xmlelem, "cost_money", ref nullitem.costmoney);
            nullitem.skillitem = xmlelem.GetAttribute("skill_item");
            ParseXMLToInt32(xmlelem, "skill_level", ref nullitem.skilllevel);

            m_skill_itemList.Add(nullitem);
        }

        //item_config
        XmlNode itemCfg = xmlDoc.SelectSingleNode("PBConfigPet/item_config");
        if (null == itemCfg)
        {
            return;
        }

        XmlElement xmlelemitem = itemCfg as XmlElement;
        if (null == xmlelemitem)
        {
            return;
        }

        m_grow_item = xmlelemitem.GetAttribute("grow_item");
        m_evolve_item = xmlelemitem.GetAttribute("evolve_item");
        m_life_item = xmlelemitem.GetAttribute("life_item");

        // The exp_item, break_item and magic_item children contribute their inner text as item
        // sheet names. break_item order matters because IsGrowUp indexes that list by pet class,
        // so class 2 reads the third break_item.
        XmlNodeList expitem_list = itemCfg.SelectNodes("exp_item");

        m_exp_itemList.Clear();

        for (int i = 0; i < expitem_list.Count; i++)
        {
            xmlelem = expitem_list[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            m_exp_itemList.Add(xmlelem.InnerText);
        }

        XmlNodeList breakitem_list = itemCfg.SelectNodes("break_item");

        m_break_itemList.Clear();

        for (int i = 0; i < breakitem_list.Count; i++)
        {
            xmlelem = breakitem_list[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            m_break_itemList.Add(xmlelem.InnerText);
        }

        XmlNodeList magicitem_list = itemCfg.SelectNodes("magic_item");

        m_magicexp_itemList.Clear();

        for (int i = 0; i < magicitem_list.Count; i++)
        {
            xmlelem = magicitem_list[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            m_magicexp_itemList.Add(xmlelem.InnerText);
        }

        //billing_config
        XmlNode billCfg = xmlDoc.SelectSingleNode("PBConfigPet/billing_config");
        if (null == billCfg)
        {
            return;
        }

        // Each buy_slot_money child is kept as its raw inner text, in document order.
        XmlNodeList bugslotitem_list = billCfg.SelectNodes("buy_slot_money");

        m_buy_slot.Clear();

        for (int i = 0; i < bugslotitem_list.Count; i++)
        {
            xmlelem = bugslotitem_list[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            m_buy_slot.Add(xmlelem.InnerText);
        }

        //savvy_config
        XmlNode savvyCfg = xmlDoc.SelectSingleNode("PBConfigPet/savvy_config");
        if (null == savvyCfg)
        {
            return;
        }

        XmlElement xmlelemsavvy = savvyCfg as XmlElement;
        if (null == xmlelemsavvy)
        {
            return;
        }

        ParseXMLToInt32(xmlelemsavvy, "level_max", ref mUndermaxLevel);
        mUnderTable = xmlelemsavvy.GetAttribute("savvy_table");
        mUnderItem = xmlelemsavvy.GetAttribute("sp_item");

        XmlNodeList savvyitem_list = savvyCfg.SelectNodes("savvy_item");

        msavvyitemlist.Clear();

        for (int i = 0; i < savvyitem_list.Count; i++)
        {
            xmlelem = savvyitem_list[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            msavvyitemlist.Add(xmlelem.InnerText);
        }

        // container_config elements are selected from the document root, and every matching
        // element adds one PetContainer.
        XmlNodeList containerCfg = xmlDoc.SelectNodes("PBConfigPet/container_config");

        if (null == containerCfg)
        {
            return;
        }

        mContainList.Clear();

        for (int i = 0; i < containerCfg.Count; i++)
        {

            xmlelem = containerCfg[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            PetContainer temp;

            temp = new PetContainer();

            ParseXMLToInt32(xmlelem, "class", ref temp.mClass);
            temp.mCostitem = xmlelem.GetAttribute("cost_item");
            temp.mGainitem = xmlelem.GetAttribute("gain_item");

            mContainList.Add(temp);
        }

        // Both guard tables are refilled into the existing config objects; a missing node leaves
        // that table as it was.
        LoadGuardPetConfig(xmlDoc, "PBConfigPet/guard_config", ref m_GuardConfig);
        LoadGuardPetConfig(xmlDoc, "PBConfigPet/new_guard_config", ref m_NewGuardConfig);

        //Pet book config的相关事情
        XmlNode petbookCfg = xmlDoc.SelectSingleNode("PBConfigPet/PetBookConfig");
        if (null == petbookCfg)
        {
            return;
        }

        // Builds a three-level tree, petbook to subpetbook to Event, each level created fresh per
        // element and filled from its children.
        XmlNodeList petbookCfgList = petbookCfg.SelectNodes("petbook");

        if (null == petbookCfgList)
        {
            return;
        }

        XmlElement xmlpetbook = null;

        XmlElement xmleventbook = null;

        mPetBookEventList.Clear();

        for (int i = 0; i < petbookCfgList.Count; i++)
        {
            xmlelem = petbookCfgList[i] as XmlElement;

            if (null == xmlelem)
            {
                continue;
            }

            PetBookEvent petcfg = new PetBookEvent();

            petcfg.mPetSheetName = xmlelem.GetAttribute("sheetName");
            ParseXMLToInt32(xmlelem, "Min", ref petcfg.mMin);


            if (null == petcfg.mPetBookInfoList)
            {
                petcfg.mPetBookInfoList = new List<PetBookInfo>();
            }

            petcfg.mPetBookInfoList.Clear();

            XmlNodeList subpetbookCfgList = xmlelem.SelectNodes("subpetbook");

            if (null == subpetbookCfgList)
            {
                return;
            }

            for (int j = 0; j < subpetbookCfgList.Count; j++)
            {
                xmlpetbook = subpetbookCfgList[j] as XmlElement;
                if (null == xmlpetbook)
                {
                    continue;
                }

                PetBookInfo petbookcfg = new PetBookInfo();
                petbookcfg.mPetSheetName = xmlpetbook.GetAttribute("sheetName");
                petbookcfg.mBtnName= xmlpetbook.GetAttribute("BtnName");

                if (null == petbookcfg.mEventList)
                {
                    petbookcfg.mEventList = new List<EventInfo>();
                }

                petbookcfg.mEventList.Clear();

                XmlNodeList petbookeventCfgList = xmlpetbook.SelectNodes("Event");
                if (null == petbookeventCfgList)
                {
                    return;
                }

                for (int k = 0; k < petbookeventCfgList.Count; k++)
                {
                    xmleventbook = petbookeventCfgList[k] as XmlElement;

                    if (null == xmleventbook)
                    {
                        continue;
                    }

                    EventInfo petbookcfgEvent = new EventInfo();
                    petbookcfgEvent.mBtnName = xmleventbook.GetAttribute("EventName");
                    petbookcfgEvent.mBtnEvent = xmleventbook.GetAttribute("EventInfo");
                    ParseXMLToInt32(xmleventbook, "IsOpen", ref petbookcfgEvent.mIsOpen);
                    petbookcfg.mEventList.Add(petbookcfgEvent);
                }

                petcfg.mPetBookInfoList.Add(petbookcfg);
            }

            mPetBookEventList.Add(petcfg);
        }

        // Equipment replace costs are parsed last, so they load only when every earlier required
        // section was present.
        ParsePetEquipXml(xmlDoc);
    }

    /// <summary>
    /// Reads cost_sheet_name from equip_replace_config and one PetEquipReplaceCost per petbook
    /// child, holding the min and max equipment class bounds and a cost number.
    /// </summary>
    private void ParsePetEquipXml(XmlDocument xmlDoc)
    {
        if (null == xmlDoc)
        {
            return;
        }

        //equip_replace_config
        XmlNode tmpNode = xmlDoc.SelectSingleNode("PBConfigPet/equip_replace_config");
        if (null == tmpNode)
        {
            return;
        }

        XmlElement xe = tmpNode as XmlElement;
        if (null != xe)
        {
            m_PetEquipCostSheetName = xe.GetAttribute("cost_sheet_name");
        }

        XmlNodeList tmpNodeList = tmpNode.SelectNodes("petbook");
        if (null == tmpNodeList)
        {
            return;
        }

        if (null == m_PetEquipReplaceCostList)
        {
            m_PetEquipReplaceCostList = new List<PetEquipReplaceCost>();
        }
        else
        {
            m_PetEquipReplaceCostList.Clear();
        }

        for (int i = 0; i < tmpNodeList.Count; ++i)
        {
            XmlElement curElement = tmpNodeList[i] as XmlElement;
            if (null == curElement)
            {
                continue;
            }

            PetEquipReplaceCost costData = new PetEquipReplaceCost();

            string minValue = curElement.GetAttribute("min_equip_class");
            // TryParse sets the out field to 0 when the attribute is missing or not an integer.
            int.TryParse(minValue, out costData.m_MinClassValue);

            string maxValue = curElement.GetAttribute("max_equip_class");
            int.TryParse(maxValue, out costData.m_MaxClassValue);

            string costNum = curElement.GetAttribute("cost_num");
            int.TryParse(costNum, out costData.m_CostValue);

            m_PetEquipReplaceCostList.Add(costData);
        }
    }

    /// <summary>
    /// Refills config.level_conf from the level_conf children of the node at the given path and
    /// copies guard_max_level and uplevel_count_day. Values are parsed as int and cast to uint, so
    /// an attribute of -1 wraps to 4294967295.
    /// </summary>
    private void LoadGuardPetConfig(XmlDocument xmlDoc, string node, ref PBPetGuardConfig config)
    {
        XmlNode guardCfg = xmlDoc.SelectSingleNode(node);
        if (null == guardCfg || null == config)
        {
            return;
        }

        if (null == config.level_conf)
        {
            config.level_conf = new List<PBPetGuardLevelConfig>();
        }

        // Cleared before parsing so a reload replaces the table's entries rather than appending to
        // them.
        config.level_conf.Clear();
        XmlElement xmlelemguard = guardCfg as XmlElement;
        int maxlevel = 0;
        int upCount = 0;
        ParseXMLToInt32(xmlelemguard, "guard_max_level", ref maxlevel);
        ParseXMLToInt32(xmlelemguard, "uplevel_count_day", ref upCount);
        config.guard_max_level = (uint)maxlevel;
        config.uplevel_count_day = (uint)upCount;
        XmlNodeList guard_list = xmlelemguard.SelectNodes("level_conf");

        if (null == guard_list)
        {
            return;
        }

        for (int i = 0; i < guard_list.Count; i++)
        {
            XmlElement xmlelemguardconf = guard_list[i] as XmlElement;

            if (null == xmlelemguardconf)
            {
                continue;
            }

            PBPetGuardLevelConfig subleveinfo = new PBPetGuardLevelConfig();
            int level = 0;
            int exp = 0;
            int pro = 0;

            ParseXMLToInt32(xmlelemguardconf, "level", ref level);
            ParseXMLToInt32(xmlelemguardconf, "upgrade_exp", ref exp);
            ParseXMLToInt32(xmlelemguardconf, "pro_addition", ref pro);

            subleveinfo.level = (uint)level;
            subleveinfo.upgrade_exp = (uint)exp;
            subleveinfo.pro_addition = (uint)pro;

            config.level_conf.Add(subleveinfo);
        }
    }


    /// <summary>
    /// Writes the parsed attribute into SubInt. A missing or non-integer value writes 0 and returns
    /// false, so a failed parse always overwrites the previous value; the callers here ignore the
    /// return.
    /// </summary>
    bool ParseXMLToInt32(XmlElement xmlnode, string nodename, ref int SubInt)
    {
        int ret = 0;

        string targetit = string.Empty;

        targetit = xmlnode.GetAttribute(nodename);
        bool result = Int32.TryParse(targetit, out ret);

        if (!result)
        {
            SubInt = 0;
            return false;
        }

        SubInt = ret;

        return true;
    }

    #region 信息及配置处理
    
    /// <summary>
    /// 收到通知宠物信息
    /// </summary>
    /// <param name="response"></param>
    public void OnPetListInfo(PBPetListNotice response)
    {
        // Applies one server pet notice according to op_type. Except for PET_OP_DEL, which returns
        // early, it then flushes the battle pet skills, re-sorts the list and raises refresh
        // events. Unknown op types still run that shared tail.
        if (null == response)
        {
            Debug.LogError("null == response");
            return;
        }
        // Recreated if null so the Add and Clear calls below always have a list.
        if(null == m_PetInfoList)
        {
            m_PetInfoList = new List<PBPetInfo>();
        }


        // Set only by SetPetList for PET_OP_SET; they decide which extra refresh events fire after
        // the switch.
        bool bNeedRefreshExp = false;
        bool bNeedRefreshSkill = false;

        // 根据操作码，进行处理
        switch (response.op_type)
        {

            case (uint)PetUpdateOP.PET_OP_ALL:
                {
                    //前几个宠物为主角宠物，如果主角宠物出现位置发生变化，需要重新排序
                    //1.记录主角宠物的entityId

                    m_PetActiveId = response.active_id;
                    //主角宠物信息发生变化(首次登陆同样发这个通知)
                    FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleScoreChanged);
                    m_buySlot = response.buy_slot;
                    // Total slots are the configured base plus bought slots, e.g. max_slot 5 and
                    // buy_slot 3 give 8.
                    m_SumSlot = m_MinSlot + (int)m_buySlot;
                    // PET_OP_ALL replaces the whole list. The response's own PBPetInfo objects are
                    // stored, so the names rewritten below also change inside the response.
                    m_PetInfoList.Clear();

                    for (int i = 0; i < response.pet_list.Count; i++)
                    {
                        if (null != response.pet_list[i])
                        {
                            // Names that resolve as pet sheet names are swapped for the sheet's
                            // display name; other names stay as sent.
                            response.pet_list[i].name = GetPetName(response.pet_list[i].name);
                        }
                        m_PetInfoList.Add(response.pet_list[i]);
                    }
                    // Guard info is replaced only here; PET_OP_FLUSH_GUARD only patches the
                    // entries it already holds.
                    m_GuardPetInfo = response.guard_info;
                    break;
                }
            case (uint)PetUpdateOP.PET_OP_ADD:
                {
                    // PET_OP_ADD appends without checking for an existing entity id, so a repeated
                    // id would be stored twice.
                    for (int i = 0; i < response.pet_list.Count; i++)
                    {
                        if (null != response.pet_list[i])
                        {
                            response.pet_list[i].name = GetPetName(response.pet_list[i].name);
                        }
                        m_PetInfoList.Add(response.pet_list[i]);
                    }

                    // GEGetNewPet carries the whole notice as its parameter whenever the event
                    // object is returned.
                    ClientEvent ev = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEGetNewPet);

                    if(null != ev)
                    {
                        ev.AddParameter(response);
                    }

                    break;
                }
            case (uint)PetUpdateOP.PET_OP_DEL:
                {
                    // For each deleted id the first matching stored entry is removed; ids not in
                    // the list are ignored.
                    for (int i = 0; i < response.pet_list.Count; i++)
                    {
                        PBPetInfo info = response.pet_list[i];
                        ulong id = info.entity_id;

                        for (int j = 0; j < m_PetInfoList.Count; j++)
                        {
                            if (null == m_PetInfoList[j])
                            {
                                continue;
                            }

                            if (m_PetInfoList[j].entity_id == id)
                            {
                                m_PetInfoList.RemoveAt(j);

                                if (null != m_CurPetInfo && m_CurPetInfo.entity_id == id)
                                {
                                    m_CurPetInfo = null;
                                }

                                break;
                            }
                        }

                        // After every processed id the selection is reset to the list's head
                        // whenever the list is non-empty, so deleting any pet, not just the
                        // selected one, moves the selection to the first pet.
                        if (m_PetInfoList.Count != 0 && m_PetInfoList[0] != null)
                        {
                            m_CurPetInfo = m_PetInfoList[0];
                        }
                    }

                    FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetRefresh);
                    FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetListRefresh);
                    // Returns before the shared tail, so no re-sort or skill flush runs after a
                    // delete; removal keeps the remaining order.
                    return;
                }

            case (uint)PetUpdateOP.PET_OP_SET:
                {
                    // Patches existing entries field group by field group and reports which
                    // refreshes are needed.
                    SetPetList(response, ref bNeedRefreshExp, ref bNeedRefreshSkill);
                    break;
                }

            case (uint)PetUpdateOP.PET_OP_FLUSH_GUARD:
                {
                    // Replaces only guard entries already known from PET_OP_ALL.
                    UpdateGuardPet(response.guard_info);
                    break;
                }
            default:
                break;
        }

        FenteDex.Singleton<SkillManager>.GetInstance().OnFlushBattlePetSkillList(null);

        // An emptied list clears the selection for every op type that reaches this point.
        if (null == m_PetInfoList || m_PetInfoList.Count == 0)
        {
            m_CurPetInfo = null;
        }

        // Sorts m_PetInfoList in place and stores the sorted list back into it.
        FenteDex.Singleton<PetManager>.GetInstance().PetListSort(m_PetInfoList);

        if (bNeedRefreshExp)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetExpRefresh);
        }

        if (bNeedRefreshSkill)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetLearnSkillRefresh);
        }

        // GEBattlePetRefresh is held back while the pet replace panel is open.
        if (!GameUIManager.instance.IsPanelVisible("pet_replace_panel"))
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattlePetRefresh);
        }

    }

    /// <summary>
    /// Replaces each stored guard entry whose guard_pet_id matches an incoming entry, keeping its
    /// position in level_info. Incoming entries with no match are dropped, and nothing happens
    /// before PET_OP_ALL has set m_GuardPetInfo.
    /// </summary>
    private void UpdateGuardPet(PBPetGuardInfo guardinfo)
    {
        if(null == guardinfo || null == m_GuardPetInfo)
        {
            return;
        }

        List<PBGuardLevelInfo> levelinfo = guardinfo.level_info;
        List<PBGuardLevelInfo> lastinfo = m_GuardPetInfo.level_info;

        if(null == levelinfo || null == lastinfo)
        {
            return;
        }

        for(int i = 0; i < levelinfo.Count; i++)
        {
            PBGuardLevelInfo sub = levelinfo[i];

            if(null == sub)
            {
                continue;
            }

            for(int j = 0; j < lastinfo.Count; j++)
            {
                PBGuardLevelInfo cur = lastinfo[j];
                if(null == cur)
                {
                    continue;
                }

                if(cur.guard_pet_id == sub.guard_pet_id)
                {
                    m_GuardPetInfo.level_info[j] = sub;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Assigns entityid to the first guard entry whose guard_slot equals slot, then re-sorts the
    /// pet list so the new guard moves up behind the active pet. With no matching slot only the
    /// re-sort happens.
    /// </summary>
    public void SetGuardPet(uint slot, ulong entityid)
    {
        if(null == m_GuardPetInfo || null == m_GuardPetInfo.level_info)
        {
            return;
        }

        List<PBGuardLevelInfo> lastinfo = m_GuardPetInfo.level_info;

        for (int i = 0; i < lastinfo.Count; i++)
        {
            PBGuardLevelInfo cur = lastinfo[i];
            if (null == cur)
            {
                continue;
            }

            if (cur.guard_slot == slot)
            {
                
                    m_GuardPetInfo.level_info[i].guard_pet_id = entityid;
                       
                    break;
             }
        }

        FenteDex.Singleton<PetManager>.GetInstance().SortedPetList();
    }

    /// <summary>
    /// Patches stored pets in place from a PET_OP_SET notice. Each incoming entry is matched by
    /// entity id, and its modify_type bitmask picks which field groups are copied; modify_type 10
    /// (8 plus 2) copies level, exp, property and battle score and sets RefreshExp. Incoming or
    /// stored entries lacking skill_list or forget_item are skipped, and ids with no stored match
    /// are ignored.
    /// </summary>
    private void SetPetList(PBPetListNotice response, ref bool RefreshExp, ref bool RefreshSkill)
    {

        if(null == response || null == response.pet_list || null == m_PetInfoList)
        {
            return;
        }

        for(int index = 0; index < response.pet_list.Count; index++)
        {
            PBPetInfo subinfo = response.pet_list[index];

            if(null == subinfo || null == subinfo.skill_list || null == subinfo.forget_item)
            {
                continue;
            }

            ulong SubId = subinfo.entity_id;

            for (int i = 0; i < m_PetInfoList.Count; i++)
            {
                if (null == m_PetInfoList[i] || null == m_PetInfoList[i].skill_list || null == m_PetInfoList[i].forget_item)
                {
                    continue;
                }

                if (m_PetInfoList[i].entity_id == SubId)
                {
                    // Convert.ToBoolean is true for any nonzero AND result, so each test reads one
                    // bit of modify_type.
                    if (Convert.ToBoolean(enModify_Name & subinfo.modify_type))
                    {
                        m_PetInfoList[i].name = GetPetName(subinfo.name);
                        RefreshExp = true;
                    }

                    if (Convert.ToBoolean(enModify_Level & subinfo.modify_type))
                    {
                        RefreshExp = true;

                        m_PetInfoList[i].level = subinfo.level;
                        m_PetInfoList[i].exp = subinfo.exp;
                    }

                    if (Convert.ToBoolean(enModify_Sheet & subinfo.modify_type))
                    {
                        m_PetInfoList[i].sheet_id = subinfo.sheet_id;
                        m_PetInfoList[i].grow_battle = subinfo.grow_battle;
                        m_PetInfoList[i].grow_battle_max = subinfo.grow_battle_max;
                        m_PetInfoList[i].bind = subinfo.bind;
                    }

                    if (Convert.ToBoolean(enModify_Property & subinfo.modify_type))
                    {
                        m_PetInfoList[i].property = subinfo.property;
                        m_PetInfoList[i].battle_score = subinfo.battle_score;
                    }

                    if (Convert.ToBoolean(enModify_Skill & subinfo.modify_type))
                    {

                        // Skill and forget lists are cleared and refilled rather than replaced, so
                        // the stored list objects stay the same; null entries are dropped.
                        m_PetInfoList[i].skill_list.Clear();

                        for(int index1 = 0; index1 < subinfo.skill_list.Count; index1++)
                        {
                            if(null == subinfo.skill_list[index1])
                            {
                                continue;
                            }

                            m_PetInfoList[i].skill_list.Add(subinfo.skill_list[index1]);
                        }

                        m_PetInfoList[i].forget_item.Clear();

                        for (int index2 = 0; index2 < subinfo.forget_item.Count; index2++)
                        {
                            if(null == subinfo.forget_item[index2])
                            {
                                continue;
                            }

                            m_PetInfoList[i].forget_item.Add(subinfo.forget_item[index2]);
                        }

                        RefreshSkill = true;
                    }

                    if (Convert.ToBoolean(enModify_Grow & subinfo.modify_type))
                    {
                        m_PetInfoList[i].grow_pro = subinfo.grow_pro;
                        m_PetInfoList[i].grow_pro_temp = subinfo.grow_pro_temp;
                        m_PetInfoList[i].grow_status = subinfo.grow_status;
                        m_PetInfoList[i].savvy = subinfo.savvy;
                        m_PetInfoList[i].grow_success_times = subinfo.grow_success_times;
                        m_PetInfoList[i].grow_success_times_show = subinfo.grow_success_times_show;
                    }

                    if (Convert.ToBoolean(enModify_Life & subinfo.modify_type))
                    {
                        RefreshExp = true;

                        m_PetInfoList[i].life = subinfo.life;
                        // A life of 0 raises the score-changed and pet-die events only when the
                        // pet is the active one or the one recorded in the battle UI data.
                        if (m_PetInfoList[i].life == 0)
                        {
                            if (m_PetInfoList[i].entity_id == m_PetActiveId || (null != m_BattlePetUIData && m_BattlePetUIData.m_EntityID == m_PetInfoList[i].entity_id))
                            {                                    
                               FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleScoreChanged);
                               FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetDie);
                            }
                        }
                    }

                    if (Convert.ToBoolean(enModify_Rena & subinfo.modify_type))
                    {
                        m_PetInfoList[i].rena_replace = subinfo.rena_replace;
                        m_PetInfoList[i].intell_rena = subinfo.intell_rena;

                        // GENewRenascence is raised once for each patched pet that carries this
                        // flag.
                        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GENewRenascence);
                    }

                    if (Convert.ToBoolean(enModify_GuardScore & subinfo.modify_type))
                    {
                        m_PetInfoList[i].guard_battle_score = subinfo.guard_battle_score;
                        m_PetInfoList[i].next_level_guard_battle_score = subinfo.next_level_guard_battle_score;
                    }

                    if(Convert.ToBoolean(enModify_EquipInfo & subinfo.modify_type))
                    {
                        m_PetInfoList[i].equip_class = subinfo.equip_class;
                    }

                    // Keeps the selection pointing at the stored object the patch just updated.
                    if (null != m_CurPetInfo && m_CurPetInfo.entity_id == SubId)
                    {
                        m_CurPetInfo = m_PetInfoList[i];
                    }

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Bit values of modify_type in PET_OP_SET notices; each is a distinct power of two, so several
    /// can be combined in one notice.
    /// </summary>
    int enModify_Name = 1;                                         //更改宠物名字
    int enModify_Level = 2;                                        //等级及经验
    int enModify_Sheet = 4;                                        //更改宠物原型
    int enModify_Property = 8;                                     //更新宠物属性
    int enModify_Skill = 16;                                       //更新宠物技能
    int enModify_Grow = 32;                                        //成长相关字段 
    int enModify_Life = 64;                                        //寿命
    int enModify_Rena = 128;                                       //重生相关字段
    int enModify_GuardScore = 256;                              //领地战力相关
    int enModify_EquipInfo = 512;                               //宠物装备相关

    /// <summary>
    /// Treats the incoming string as a sheet name. When SheetManager resolves it to a nonzero id
    /// that has a pet sheet, that sheet's mShowName is returned; otherwise the string comes back
    /// unchanged.
    /// </summary>
    public string GetPetName(string petNameFromSer)
    {
        string petName = petNameFromSer;
        uint sheetId = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(petNameFromSer);
        if (sheetId > 0)
        {
            PetSheet petsheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(sheetId);
            if (null != petsheet)
            {
                petName = petsheet.mShowName;
            }
        }

        return petName;
    }
    #region 宠物自动重排
    /// <summary>
    /// 宠物列表重新排序
    /// </summary>
    public void PetListSort(List<PBPetInfo> petList)
    {
        // Orders petList in place: the active pet first, then guard pets, then the rest by pet
        // class from high to low and, within a class, by level from high to low. The level pass
        // runs first and the class pass swaps only on a strict class difference, so the level
        // order survives among equal classes. The sorted list then becomes m_PetInfoList.
        if (null == petList)
        {
            return;
        }

        //让出战宠物排在第一位
        PBPetInfo activePet = null;
        //领地宠物排在出战宠物后面
        List<PBPetInfo> guardPetList = new List<PBPetInfo>();

        PBPetInfo tempItem = null;

        T3Sheets.PetSheet curSheet = null;
        T3Sheets.PetSheet nextSheet = null;

        //将出战宠物，领地宠物先从list中移除
        if (0 != m_PetActiveId)
        {
            // Only the first match of the active id, scanning from the end, is pulled out.
            for (int i = petList.Count - 1; i >= 0; i--)
            {
                if (null == petList[i])
                {
                    continue;
                }

                if (petList[i].entity_id == m_PetActiveId)
                {
                    activePet = petList[i];
                    petList.RemoveAt(i);
                    break;
                }
            }
        }

        // Guard pets are scanned from the end and added as found, so guardPetList holds them in
        // reverse of their order in petList; guards at positions 2 and 5 come back as the pet from
        // 5, then the pet from 2.
        if (null != m_GuardPetInfo && null != m_GuardPetInfo.level_info)
        {
            for (int i = petList.Count - 1; i >= 0; i--)
            {
                if (null == petList[i])
                {
                    continue;
                }

                if (IsGuardPet(petList[i].entity_id))
                {
                    guardPetList.Add(petList[i]);
                    petList.RemoveAt(i);
                }
            }
        }

        //将剩余宠物，由高等级到低等级排序
        for (int i = 0; i < petList.Count; i++)
        {
            // Bubble pass by level, descending. The j + 1 guard stops the last compare; with
            // levels [3, 7, 5] the first outer pass yields [7, 5, 3]. A null entry blocks swaps
            // across it.
            for (int j = 0; j < petList.Count - i; j++)
            {
                if (j + 1 < petList.Count)
                {
                    if (null == petList[j] || null == petList[j+1])
                    {
                        continue;
                    }

                    if (petList[j].level < petList[j + 1].level)
                    {
                        tempItem = petList[j];
                        petList[j] = petList[j + 1];
                        petList[j + 1] = tempItem;
                    }
                }
            }
        }

        //宠物类型排序
        for (int i = 0; i < petList.Count; i++)
        {
            // Second bubble pass by PetClass, descending, reading each neighbour's pet sheet.
            for (int j = 0; j < petList.Count - i; j++)
            {
                if (j + 1 < petList.Count)
                {
                    if (null == petList[j] || null == petList[j + 1])
                    {
                        continue;
                    }

                    curSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(petList[j].sheet_id);
                    if (null == curSheet)
                    {
                        return;
                    }

                    nextSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(petList[j + 1].sheet_id);
                    if (null == nextSheet)
                    {
                        return;
                    }

                    if (curSheet.PetClass < nextSheet.PetClass)
                    {
                        tempItem = petList[j];
                        petList[j] = petList[j + 1];
                        petList[j + 1] = tempItem;
                    }
                }
            }
        }

        int insertIndex = 0;
        // activePet is inserted only when it was found above. Guard pets then go right after it.
        if (null != activePet)
        {
            petList.Insert(0, activePet);
            insertIndex = 1;
        }
        
        // InsertRange keeps guardPetList's reversed order and starts at 0 when no active pet was
        // found.
        if (null != guardPetList && guardPetList.Count > 0)
        {
            petList.InsertRange(insertIndex, guardPetList);
        }

        m_PetInfoList = petList;
    }

    /// <summary>
    /// Comparison that puts higher levels first: returns 1 when a is lower, -1 when a is higher,
    /// and 0 on equal levels.
    /// </summary>
    private int TempCompare(PBPetInfo a, PBPetInfo b)
    {
        if (a.level < b.level)
        {
            return 1;
        }
        else if (a.level > b.level)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Re-sorts the stored list; SetGuardPet calls it after changing a guard slot.
    /// </summary>
    public void SortedPetList()
    {
        PetListSort(m_PetInfoList);
    }

    #endregion

    /// <summary>
    /// Returns the stored list itself, so callers see later sorts and patches, and their own
    /// changes alter the manager's list.
    /// </summary>
    public List<PBPetInfo> GetPetList()
    {
        return  m_PetInfoList;
    }

    /// <summary>
    /// Comparison that puts the active pet first, then guard pets, then higher PetClass. A pet
    /// whose sheet is missing sorts after one whose sheet exists, and null arguments compare equal.
    /// </summary>
    int CompareList(PBPetInfo info1, PBPetInfo info2)
    {

        if (null == info1 || null == info2)
        {
            return 0;
        }

        if (info1.entity_id == m_PetActiveId)
        {
            return -1;
        }
        else if (info2.entity_id == m_PetActiveId)
        {
            return 1;
        }


        bool bG1 = IsGuardPet(info1.entity_id);
        bool bG2 = IsGuardPet(info2.entity_id);

        if (bG1 && !bG2)
        {
            return -1;
        }

        if (!bG1 && bG2)
        {
            return 1;
        }

        T3Sheets.PetSheet Sheet1 = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(info1.sheet_id);
        T3Sheets.PetSheet Sheet2 = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(info2.sheet_id);

        if(null == Sheet1)
        {
            return 1;
        }

        if(null == Sheet2)
        {
            return -1;
        }

        return Sheet2.PetClass.CompareTo(Sheet1.PetClass);
    }

    //获取当前出战的宠物
    public PBPetInfo GetActivePet()
    {
        // Linear scan for the entry whose id equals m_PetActiveId; returns null when no stored pet
        // has that id.
        if (null == m_PetInfoList)
        {
            return null;
        }

        for (int index = 0; index < m_PetInfoList.Count; ++index)
        {
            if ( null == m_PetInfoList[index])
            {
                continue;
            }

            if(m_PetInfoList[index].entity_id == m_PetActiveId)
            {
                return m_PetInfoList[index];
            }
        }

        return null;
    }

    public PBPetInfo GetActivePetById(ulong entityId)
    {
        // Looks up any stored pet by entity id, active or not, the same way GetPetById does.
        if (null == m_PetInfoList)
        {
            return null;
        }

        for (int index = 0; index < m_PetInfoList.Count; ++index)
        {
            if (null == m_PetInfoList[index])
            {
                continue;
            }

            if (m_PetInfoList[index].entity_id == entityId)
            {
                return m_PetInfoList[index];
            }
        }

        return null;
    }

    //获取当前出战宠物的技能实力
    public List<PetInitiativeSkill> GetPetSkillList()
    {
        // Collects the active pet's non-passive skills into the shared m_CurPetSkillList and skips
        // skills with no config entry. Skills from skill group index 3 are inserted at the front,
        // so several of them end up in reverse order ahead of the others. Returns null when there
        // is no active pet.
        PBPetInfo activePet = GetActivePet();

        if (null == activePet)
        {
            return null;
        }

        m_CurPetSkillList.Clear();

        for (int indexClass = 0; indexClass < activePet.skill_list.Count; ++indexClass)
        {
            if (null == activePet.skill_list[indexClass])
            {
                continue;
            }

            for (int indexItem = 0; indexItem < activePet.skill_list[indexClass].skill.Count; ++indexItem)
            {
                if (null == activePet.skill_list[indexClass].skill[indexItem])
                {
                    continue;
                }

                SkillCfgData skillData = FenteDex.Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(activePet.skill_list[indexClass].skill[indexItem].skill_secial_id, activePet.skill_list[indexClass].skill[indexItem].level);

                //考虑特殊宠物的技能是没有技能配置的
                if (null == skillData)
                {
                    continue;
                }

                if (!skillData.m_bPassive)
                {
                    PetInitiativeSkill temp = new PetInitiativeSkill();
                    temp.m_skill_Id = activePet.skill_list[indexClass].skill[indexItem].skill_secial_id;
                    temp.m_level = activePet.skill_list[indexClass].skill[indexItem].level;

                    //除了自身技能外get_info修改为只返回一个实力，放在第一个位置显示
                    if (indexClass == 3)
                    {
                        m_CurPetSkillList.Insert(0, temp);
                    }
                    else
                    {
                        m_CurPetSkillList.Add(temp);
                    }
                }
            }
        }

        return m_CurPetSkillList;
    }

    public void SetPetStatus(MBEHAV.EMode type)
    {
        m_type = type;
    }

    //查询当前等级异兽可能达到的最高等级经验
    public long GetCurMaxExp(uint level)
    {
        // Uses level directly as an index into the Exp array of the pet_levelup xp table; a level
        // at or past the array length, or a missing table, returns 0.
        T3Sheets.XpTableSheet table = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName("pet_levelup.xp_table") as T3Sheets.XpTableSheet;

        if (null != table && level < table.Exp.Length)
        {
            return table.Exp[level];
        }

        return 0;
    }


    public int GetSpSkillNum()
    {
        // Counts the skills in group 0 of the selected pet's skill list, and returns 0 without a
        // selection or skill list.
        if (null == m_CurPetInfo || null == m_CurPetInfo.skill_list)
        {
            return 0;
        }

        //取自身技能
        if (0 < m_CurPetInfo.skill_list.Count)
        {
            return m_CurPetInfo.skill_list[0].skill.Count;
        }

        return 0;
    }

    public string GetRed(string str)
    {
        // Empty input is returned as is; otherwise the text is wrapped in the down-red style tag.
        // GetGreen does the same with the up-green style and a leading plus sign, so 12 becomes
        // +12 inside the tag.
        if (str == string.Empty)
            return str;
        return string.Format("[S=SDownRed]{0}[/S]", str);
    }

    public string GetGreen(string str)
    {
        if (str == string.Empty)
            return str;
        return string.Format("[S=SUpGreen]+{0}[/S]", str);
    }
    #endregion
    #region 协议交互

    public void SendActivePet(ulong entityId)
    {
        // The Send methods here only forward to MsgPet; results come back through server notices
        // such as OnPetListInfo.
        MsgPet.SendPetActiveRequest(entityId);
    }

    public void SendRestPet(ulong entityId)
    {
        MsgPet.SendPetDeactiveRequest(entityId);
    }

    public void SendDeletePet(ulong entityId)
    {
        MsgPet.SendPetDeleteRequest(entityId);
    }

    public void SendRelivePet()
    {
        MsgPet.SendPetReliveRequest();
    }

    public void SendRename(ulong entityId, string Petname)
    {
        MsgPet.SendPetRenameRequest(entityId, Petname);
    }

    public void SendGrow(ulong entityId, uint sheetId, uint num)
    {
        MsgPet.SendPetGrowRequest(entityId, sheetId, num);
    }


    public void SendLearnSkill(ulong entityId, uint bookId)
    {
        MsgPet.SendPetSkillLearnRequest(entityId, bookId);
    }

    public void SendChanageSkill(ulong entityId)
    {
        MsgPet.SendPetSkillReplaceRequest(entityId);
    }

    public void SendForgetSkill(ulong entityId, uint bookid)
    {
        MsgPet.SendPetSkillForgetRequest(entityId, bookid);
    }

    public void SendEvolve(ulong entityId)
    {
        MsgPet.SendPetEvolveRequest(entityId);
    }

    public void SendDrug(ulong entityId, uint itemId, uint itemNum)
    {
        MsgPet.SendPetDrugRequest(entityId, itemId, itemNum);
    }

    public void SendChild(ulong entityId)
    {
        MsgPet.SendPetRenascenceRequest(entityId);
    }

    public void SendBuySlot()
    {
        MsgPet.SendPetBuySlotRequest();
    }


    #endregion
    #region Pet求技界面操作

    public List<SelectUnit> GetPetSkillBookList()
    {
        // Lists every bag slot that holds a pet skill book as a SelectUnit with the slot location,
        // item id, cost, skill id and level. Returns an empty list when none are found, and null
        // only when the bag is missing.
        List<SelectUnit> temp = new List<SelectUnit>();

        InvBase inv = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        if (null == inv)
            return null;

        int iCount = inv.GetSlotCount();
        for (int i = 0; i < iCount; i++)
        {
            GameItemSlot slot = inv.GetItemSlot(i);

            if (null == slot)
                continue;

            T3Sheets.ItemSheet itemSheet = slot.GetSheet();

            if (null == itemSheet)
                continue;

            if (itemSheet.m_ItemType != Common.TItemType.PetSkillBook)
                continue;

            INVENTORY.TInvLocation location = new INVENTORY.TInvLocation();

            location.InvType = INVENTORY.TInventory.enBag;
            // Slot is the loop index, which is the raw bag slot position.
            location.Slot = i;

            SelectUnit item = new SelectUnit();

            item.mType = SelectType.TSelectItem;
            item.mItemSlot = location;
            item.mSkillId = itemSheet.sheetID.ID;
            item.mSkillCost = itemSheet.PetSkillCost;
            item.mPetSkillId = itemSheet.PetSkillId;
            item.mlevel = itemSheet.PetSkillLevel;

            temp.Add(item);
        }

        return temp;
    }

    //寄存宠物
    public void SendPetStash(ulong entityId)
    {
        MsgPet.SendPetStashRequest(entityId);
    }

    //取出宠物
    public void SendPetUnStash(ulong entityId)
    {
        MsgPet.SendPetUnStashRequest(entityId);
    }

    public List<INVENTORY.TInvLocation> GetPetSkillBookListBg()
    {


        // Works like GetPetSkillBookList but returns locations only, leaves out books named in the
        // forget_config items, and returns null instead of an empty list.
        List<INVENTORY.TInvLocation> temp = new List<INVENTORY.TInvLocation>();

        InvBase inv = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enBag);
        if (null == inv)
            return null;

        int iCount = inv.GetSlotCount();
        for (int i = 0; i < iCount; i++)
        {
            GameItemSlot slot = inv.GetItemSlot(i);

            if (null == slot)
                continue;

            T3Sheets.ItemSheet itemSheet = slot.GetSheet();

            if (null == itemSheet)
                continue;

            if (itemSheet.m_ItemType != Common.TItemType.PetSkillBook)
                continue;

            //过滤黑名单技能书           
            if (null != itemSheet.sheetID && IsNullSkillBook(itemSheet.sheetID.Name))
                continue;

            INVENTORY.TInvLocation location = new INVENTORY.TInvLocation();

            location.InvType = INVENTORY.TInventory.enBag;
            location.Slot = i;

            temp.Add(location);
        }

        //如果列表为空，回传空 
        if (temp.Count == 0)
        {
            temp = null;
            return null;
        }

        return temp;
    }


    public bool IsNullSkillBook(string sheetName)
    {
        // True when sheetName equals the skillitem of any forget_config entry loaded into
        // m_skill_itemList.
        if (null == FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList)
        {
            return false;
        }

        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList.Count; ++i)
        {
            if (null == FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i])
            {
                continue;
            }

            if (sheetName.Equals(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i].skillitem))
            {
                return true;
            }
        }

        return false;
    }



    public string GetPetType(uint type)
    {
        // Unknown values fall back to the neigong string.
        switch (type)
        {
            case (uint)EPetGradeType.e_NeiGong:
                return StringManagerParser.instance().GetStaticStringVal("neigong");
            case (uint)EPetGradeType.e_WaiGong:
                return StringManagerParser.instance().GetStaticStringVal("waigong");
            default:
                return StringManagerParser.instance().GetStaticStringVal("neigong");
        }
    }

    public string GetPetGrade(uint type)
    {
        // Unknown values fall back to the Baby string; GetPetGradeString maps the same values to
        // the same strings.
        switch (type)
        {
            case (uint)EPetAvtiveType.e_Adult:
                return StringManagerParser.instance().GetStaticStringVal("Adult");
            case (uint)EPetAvtiveType.e_Baby:
                return StringManagerParser.instance().GetStaticStringVal("Baby");
            case (uint)EPetAvtiveType.e_Variation:
                return StringManagerParser.instance().GetStaticStringVal("Variation");
            case (uint)EPetAvtiveType.e_God:
                return StringManagerParser.instance().GetStaticStringVal("God");
            default:
                return StringManagerParser.instance().GetStaticStringVal("Baby");
        }
    }


    public string GetPetGradeString(uint type)
    {
        switch (type)
        {
            case (uint)EPetAvtiveType.e_Adult:
                return StringManagerParser.instance().GetStaticStringVal("Adult");
            case (uint)EPetAvtiveType.e_Baby:
                return StringManagerParser.instance().GetStaticStringVal("Baby");
            case (uint)EPetAvtiveType.e_Variation:
                return StringManagerParser.instance().GetStaticStringVal("Variation");
            case (uint)EPetAvtiveType.e_God:
                return StringManagerParser.instance().GetStaticStringVal("God");
            default:
                return StringManagerParser.instance().GetStaticStringVal("Baby");
        }
    }

    /// <summary>
    /// 判断当前宠物是否满足升阶条件
    /// </summary>
    /// <param name="sheetId"></param>
    /// <returns></returns>
    public bool IsGrowUp(uint sheetId)
    {
        // Checks evolve requirements using the pet sheet for sheetId and the selected pet's level:
        // the level must reach PetClassUpMinLevel, the bag must hold enough of the class's break
        // item and of the evolve item, and bound money must cover the cost. Any missing sheet
        // makes it false.
        if (FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo == null)
            return false;

        T3Sheets.PetSheet ps = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(sheetId) as T3Sheets.PetSheet;

        if (ps == null)
            return false;

        if (ps.PetClassUpMinLevel > FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.level)
            return false;

        string breakItem = string.Empty;

        // The break item is picked by using the sheet's PetClass as an index into the break_item
        // entries, so class 1 uses the second one.
        if (ps.PetClass < FenteDex.Singleton<PetManager>.GetInstance().m_break_itemList.Count)
        {
            breakItem = FenteDex.Singleton<PetManager>.GetInstance().m_break_itemList[(int)ps.PetClass];
        }

        T3Sheets.ItemSheet upItem = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(breakItem);

        if (upItem == null)
            return false;

        T3Sheets.ItemSheet upColorItem = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(FenteDex.Singleton<PetManager>.GetInstance().m_evolve_item);

        if (upColorItem == null)
            return false;

        int upItemCount = 0;
        int upColorItemCount = 0;

        List<INVENTORY.TInvLocation> stillock = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enBag);

        for(int i = 0; i < stillock.Count; i++)
        {
            if(null == stillock[i])
            {
                continue;
            }

            GameItemSlot subslot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(stillock[i]);

            if(null == subslot)
            {
                continue;
            }


            T3Sheets.ItemSheet Sheet = subslot.GetSheet();

            if(null == Sheet)
            {
                continue;
            }

            // Quantities of all matching slots are summed, so upItemCount and upColorItemCount hold
            // the total count in the bag.
            if(upItem == Sheet)
            {
                upItemCount += subslot.GetQuantity();
            }

            if(upColorItem == Sheet)
            {
                upColorItemCount += subslot.GetQuantity();
            }
        }

        // Both totals must reach their costs; for example 3 break items against a PetQualityCost1
        // of 4 fails even with enough evolve items.
        if (upItemCount < ps.PetQualityCost1 || upColorItemCount < ps.PetQualityCost2)
            return false;

        //消耗铜钱
        if (FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.BoundMoney) < ps.PetQualityCostMoney)
            return false;


        return true;    
    }



    /// <summary>
    /// Maps an item class to the frame sprite name used for it, and unknown classes get the white
    /// frame; Purple uses suffix 5 and Orange suffix 4.
    /// </summary>
    public string PlushClassEx(Common.TItemClass tItemClass)
    {
        switch (tItemClass)
        {
            case TItemClass.White:
                return "wupingkuang";       //白
            case TItemClass.Green:
                return "wupingkuang_2";     //绿
            case TItemClass.Blue:
                return "wupingkuang_3";     //蓝
            case TItemClass.Purple:
                return "wupingkuang_5";     //紫
            case TItemClass.Orange:
                return "wupingkuang_4";     //橙
            case TItemClass.Red:
                return "kuang_6";           //红
            default:
                return "wupingkuang";
        }
    }

    #endregion

    /// <summary>
    /// 得到失忆技能
    /// </summary>
    /// <returns></returns>
    public List<SelectUnit> GetNullSkill()
    {
        // For each forget_config item, adds one SelectUnit per matching bag slot with that slot's
        // location and quantity and the configured money cost, so two stacks of the same item give
        // two entries. Items without a sheet are skipped, and the sorted bag list is fetched again
        // for each config entry.
        List<SelectUnit> nulllist = new List<SelectUnit>();

        T3Sheets.ItemSheet item = null;

        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList.Count; i++)
        {
            if (null == FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i])
            {
                continue;
            }

            item = FenteDex.Singleton<SheetManager>.GetInstance().
                    GetItemSheet(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i].skillitem);

            if (null == item)
            {
                continue;
            }


            List<INVENTORY.TInvLocation> stillock = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enBag);

            for (int j = 0; j < stillock.Count; j++)
            {
                if (null == stillock[j])
                {
                    continue;
                }

                GameItemSlot subslot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(stillock[j]);

                if (null == subslot)
                {
                    continue;
                }


                T3Sheets.ItemSheet Sheet = subslot.GetSheet();

                if (null == Sheet)
                {
                    continue;
                }

                if (item == Sheet)
                {
                    INVENTORY.TInvLocation location = new INVENTORY.TInvLocation();
                    location.InvType = INVENTORY.TInventory.enBag;
                    // Slot is the inventory slot of the sorted list entry.
                    location.Slot = stillock[j].Slot;

                    SelectUnit selectunit = new SelectUnit();

                    selectunit.mType = SelectType.TSelectItem;
                    selectunit.mItemSlot = location;
                    selectunit.mSkillId = item.sheetID.ID;
                    selectunit.mSkillCost = FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i].costmoney;
                    selectunit.mNum = subslot.GetQuantity();

                    nulllist.Add(selectunit);
                }
            }
        }

        return nulllist;

    }

    public List<INVENTORY.TInvLocation> GetNullSkillBg()
    {
        // Uses the same matching as GetNullSkill but collects the sorted-list locations
        // themselves, and returns null when nothing matches.
        List<INVENTORY.TInvLocation> nulllist = new List<INVENTORY.TInvLocation>();

        T3Sheets.ItemSheet item = null;

        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList.Count; i++)
        {
            if (null == FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i])
            {
                continue;
            }

            item = FenteDex.Singleton<SheetManager>.GetInstance().
                    GetItemSheet(FenteDex.Singleton<PetManager>.GetInstance().m_skill_itemList[i].skillitem);

            if (null == item)
            {
                continue;
            }


            List<INVENTORY.TInvLocation> stillock = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enBag);

            for (int j = 0; j < stillock.Count; j++)
            {
                if (null == stillock[j])
                {
                    continue;
                }

                GameItemSlot subslot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(stillock[j]);

                if (null == subslot)
                {
                    continue;
                }


                T3Sheets.ItemSheet Sheet = subslot.GetSheet();

                if (null == Sheet)
                {
                    continue;
                }

                if (item == Sheet)
                {
                    nulllist.Add(stillock[j]);
                }
            }
        }

        //如果列表为空，回传空  
        if (nulllist.Count == 0)
        {
            nulllist = null;
            return null;
        }

        return nulllist;
    }

    /// <summary>
    /// 判断是否拥有宠物但没有出战宠物
    /// </summary>
    /// <returns></returns>
    public bool IsActivePet()
    {
        // True only when at least one pet is stored and none of them is the active one; false when
        // a pet is active or the list is empty.
        if (null == GetActivePet())
        {
            if (m_PetInfoList.Count > 0)
                return true;
            else 
                return false;
        }
        else
            return false;

    }
    /// <summary>
    /// 判断容积是否需要补齐
    /// </summary>
    /// <returns></returns>
    public int GetContainNum(int type)
    {
        // Finds the cost item of the first container entry whose class equals type, then returns 1
        // if any bag slot holds an item with that sheet name, else 0. Quantity is not checked, so
        // a single item is enough.
        if (null == mContainList)
        {
            return 0;
        }

        string itemname = string.Empty;

        for (int i = 0; i < mContainList.Count; i++)
        {
            if (mContainList[i].mClass == type)
            {
                itemname = mContainList[i].mCostitem;
                break;
            }
        }

        List<INVENTORY.TInvLocation> stillock = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enBag);

        for (int i = 0; i < stillock.Count; i++)
        {
            if (null == stillock[i])
            {
                continue;
            }

            GameItemSlot subslot = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(stillock[i]);

            if (null == subslot)
            {
                continue;
            }


            T3Sheets.ItemSheet Sheet = subslot.GetSheet();

            if (null == Sheet)
            {
                continue;
            }

            if (Sheet.sheetID.Name.Equals(itemname))
            {
                return 1;
            }
        }

        return 0;
    }

    public List<SelectUnit> GetPetSavvay()
    {
        // Finds the savvy table row whose SavvyLevel equals the selected pet's savvy and returns
        // one SelectUnit per cost item, with the bag count in mNum and the required count in
        // mSkillCost. Returns null when the table, the selection or a matching row is missing.
        List<SelectUnit> SavvayList = new List<SelectUnit>();

        DfnPetSavvyItem item = null;

        if(null == FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable
            || null == FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table)
        {
            return null;
        }

        if(null == FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo)
        {
            return null;
        }

        for (int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table.Length; i++)
        {
            if (null == FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i])
            {
                continue;
            }

            if (FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i].SavvyLevel
            == FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo.savvy)
            {
                item = FenteDex.Singleton<PetManager>.GetInstance().petsavvyTable.Table[i];
                break;
            }
        }


        if(null == item || null == item.PetSavvyCost )
        {
            return null;
        }

        T3Sheets.ItemSheet upItem = null;

        for(int i = 0; i < item.PetSavvyCost.Length; i++)
        {
            if(null == item.PetSavvyCost[i])
            {
                continue;
            }

            upItem = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(item.PetSavvyCost[i].ItemName);

            if(null == upItem)
            {
                continue;
            }

            SelectUnit sub = new SelectUnit();

            sub.mType = SelectType.TSelectItem;

            sub.mSheetID = upItem.sheetID.ID;

            sub.mNum = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(upItem, TItemAssemble.enBag);

            sub.mSkillCost = item.PetSavvyCost[i].CostItem;

            SavvayList.Add(sub);

        }

        return SavvayList; 
    }

    public List<SelectUnit> GetPetLevel()
    {
        // Returns one SelectUnit per exp item whose sheet exists, with its bag count. Items with
        // no sheet are left out, so positions need not line up with m_exp_itemList.
        List<SelectUnit> SavvayList = new List<SelectUnit>();

        if(null == FenteDex.Singleton<PetManager>.GetInstance().m_CurPetInfo 
            || null == FenteDex.Singleton<PetManager>.GetInstance().m_exp_itemList)
        {
            return null;
        }

        int num = 0;

        for(int i = 0; i < FenteDex.Singleton<PetManager>.GetInstance().m_exp_itemList.Count; i++)
        {
            T3Sheets.ItemSheet upItem = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(FenteDex.Singleton<PetManager>.GetInstance().m_exp_itemList[i]);
            if (null != upItem)
            {
                num = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(upItem, TItemAssemble.enBag);

                SelectUnit sub = new SelectUnit();

                sub.mType = SelectType.TSelectItem;

                sub.mSheetID = upItem.sheetID.ID;

                sub.mNum = num;

                SavvayList.Add(sub);
            }
              
        }

        return SavvayList;
    }

    public void CreateBattlePetData()
    {
        // Builds battle UI data for the pet entity currently spawned, taking the entity id from
        // the stored active pet; both the entity and an active pet must exist.
        PetEntity pet = FenteDex.Singleton<FenteDex.PetAIController>.GetInstance().GetMyPetEntity();
        if (null == pet)
            return;

        PBPetInfo info = GetActivePet();
        if (null == info)
            return;

        m_BattlePetUIData = new CBattlePetUIData();

        m_BattlePetUIData.m_PetLevel = pet.GetLevelValue();
        m_BattlePetUIData.m_PetName = pet.GetShortName();

        T3Sheets.PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(pet.getSheetID().ID);

        if (null != sheet)
        {
            m_BattlePetUIData.m_PetNameColor = ClientCommon.GetPetFontColor((Common.TItemClass)sheet.PetClass);
        }

        FenteDex.EnttityBars pbars = pet.GetBars();
        // m_BattlePetUIData is already assigned here, so when bars are missing it stays with
        // level, name and colour but no bar values, and no events are raised.
        if (null == pbars)
            return;


        //需求要求宠物战斗窗体中没有血量的显示，只用list 中的寿命数值+右侧的战斗数据得到，但是NPC窗口是需要显示血量的

        //因此这里设置当前血量值为0；
        m_BattlePetUIData.m_nCurHp = 0;
        m_BattlePetUIData.m_nMaxHp = pbars.mMaxHP;
        m_BattlePetUIData.m_nCurMp = pbars.mCurMP;
        m_BattlePetUIData.m_nMaxMp = pbars.mMaxMP;
        m_BattlePetUIData.m_EntityID = info.entity_id;

        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleScoreChanged);

        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetDie);
    }

    public void Clear()
    {
        // Acts only while battle UI data exists: it announces a score change, closes the pet-die
        // tip and drops the data.
        if (null != m_BattlePetUIData)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleScoreChanged);
            FenteDex.Singleton<FenteDex.StateTipManager>.GetInstance().ChangeState(false, StateTipType.PetDie, StateTipStatus.Open);
            m_BattlePetUIData = null;
        }
    }

    public PBPetInfo GetDeadBattlePet()
    {
        // Returns the stored pet whose id was recorded in the battle UI data, or null when no data
        // exists or that pet is gone.
        if (null == m_BattlePetUIData)
        {
            return null;
        }

        return GetActivePetById(m_BattlePetUIData.m_EntityID);
    }

    public int GetActivePetBattleScore()
    {
        // Battle score of the active pet, or 0 when there is none.
        PBPetInfo info = GetActivePet();
        if (null == info)
        {
            return 0;
        }

        return info.battle_score;
    }

    public int GetGuardPetBattleScore()
    {
        // Sums battle_score over the pets assigned to guard slots, and slots whose pet is not in
        // the stored list add nothing; guards scoring 1200 and 800 give 2000.
        if(m_GuardPetInfo == null || m_GuardPetInfo.level_info == null || m_GuardPetInfo.level_info.Count <= 0)
        {
            return 0;
        }

        int score = 0;

        for(int i = 0; i < m_GuardPetInfo.level_info.Count; i++)
        {
            PBGuardLevelInfo level_info = m_GuardPetInfo.level_info[i];

            if (null == level_info)
            {
                continue;
            }

            PBPetInfo petInfo = GetPetById(level_info.guard_pet_id);

            if (null == petInfo)
            {
                continue;
            }

            score += petInfo.battle_score;
        }

        return score;
    }


    public void InitNewRenascenceData(PBMsgPetNewRenasceneResponse response)
    {
        if (null == response)
        {
            return;
        }
    }

    /// <summary>
    /// 判断是否为领悟物品
    /// </summary>
    /// <param name="ItemSheetName"></param>
    /// <returns></returns>
    public bool IsUnderStand(string ItemSheetName)
    {
        // True when the name equals one of the savvy_item entries from savvy_config.
        if (string.IsNullOrEmpty(ItemSheetName))
        {
            return false;
        }

        if (null == msavvyitemlist)
        {
            return false;
 
        }
        for (int i = 0; i < msavvyitemlist.Count; ++i)
        {
            if (null == msavvyitemlist[i])
            {
                continue;
            }

            if (msavvyitemlist[i].Equals(ItemSheetName))
            {
                return true;
            }
        }

        return false;
    }

    public void SetPetGuardBattleScore(List<PBPetGuardBattleScore> list)
    {
        // Stores the list reference as given; a null list makes GetGuardBattleScore return 0.
        m_PetGuardScoreList = list;
    }

    public void GetCurGuardLevel(uint slot, ref uint curlevel, ref uint curexp)
    {
        // Here slot is used as a position in level_info, not compared with guard_slot. When the
        // entry at that position is missing or null, curlevel and curexp keep the caller's values.
        PBPetGuardInfo guardinfo = FenteDex.Singleton<PetManager>.GetInstance().m_GuardPetInfo;
        if (null == guardinfo || null == guardinfo.level_info)
        {
            return;
        }

        for (int i = 0; i < guardinfo.level_info.Count; i++)
        {
            PBGuardLevelInfo gil = guardinfo.level_info[i];

            if (null == gil)
            {
                continue;
            }

            if (i == slot)
            {
                curlevel = gil.level;
                curexp = gil.exp;
                break;
            }
        }
    }

    public EPetGuardConfigVersion GetGuardConfigType(uint slot)
    {
        // Returns the config version of the guard entry whose guard_slot equals slot; Config2 is
        // returned when there is no guard info or no match.
        PBPetGuardInfo guardinfo = FenteDex.Singleton<PetManager>.GetInstance().m_GuardPetInfo;
        if (null == guardinfo || null == guardinfo.level_info)
        {
            return EPetGuardConfigVersion.EPetGuardConfig_Config2;
        }

        for (int i = 0; i < guardinfo.level_info.Count; i++)
        {
            PBGuardLevelInfo gil = guardinfo.level_info[i];

            if (null == gil)
            {
                continue;
            }

            if (gil.guard_slot == slot)
            {
                return (EPetGuardConfigVersion)gil.guard_config_version;
            }
        }

        return EPetGuardConfigVersion.EPetGuardConfig_Config2;
    }

    /// <summary>
    /// 模拟一下宠物领地升级的规则
    /// </summary>
    /// <param name="curlevel"></param>
    /// <param name="eatExp"></param>
    /// <param name="curexp"></param>
    public void GetNextLevelInfo(uint curlevel, int eatExp, uint slot, ref uint curexp, ref uint nxtlevel, ref int maxexp)
    {
        // Predicts where feeding eatExp leaves a guard slot. Starting from the first table entry
        // at or above curlevel, each entry's upgrade_exp minus curexp is consumed in turn. With
        // curlevel 3, curexp 40, eatExp 100 and thresholds 80 at level 3 and 120 at level 4, 40
        // reaches level 4 with 60 left, which stays below 120, giving nxtlevel 4, curexp 60 and
        // maxexp 120. Entries are taken as consecutive levels, so level_conf is expected in
        // ascending order.
        PBPetGuardConfig config = m_NewGuardConfig;
        EPetGuardConfigVersion vertype = GetGuardConfigType(slot);
        if (vertype == EPetGuardConfigVersion.EPetGuardConfig_Config1)
        {
            config = m_GuardConfig;
        }
        if (null == config || null == config.level_conf)
        {
            return;
        }

        // nxtlevel starts at curlevel, so it comes back unchanged when no level is gained.
        nxtlevel = curlevel;
        int max = 0;

        for (int i = 0; i < config.level_conf.Count; i++)
        {
            PBPetGuardLevelConfig conf = config.level_conf[i];
            if (null == conf || conf.level < curlevel)
            {
                continue;
            }

            max = (int)conf.upgrade_exp - (int)curexp;
                
            if (eatExp >= max)
            {
                eatExp -= max;
                nxtlevel = nxtlevel + 1;
                curexp = 0;
				// After the first level-up the remaining levels are read from m_NewGuardConfig;
				// the loop keeps its index i but now checks it against the new table.
				if (m_NewGuardConfig != null && m_NewGuardConfig.level_conf != null)
				{
					config = m_NewGuardConfig;
				}
            }
            else
            {
                // Leftover experience stays at this level and maxexp becomes its threshold; if the
                // experience outlasts every entry, maxexp is never written.
                curexp += (uint)eatExp;
				maxexp = (int)conf.upgrade_exp;
                break;
            }
        }
    }

    public int GetMaxGuardLevel(uint slot)
    {
		// Returns guard_max_level of the table chosen by the slot's config version, and 100 only
		// when that table is null.
		PBPetGuardConfig config = m_NewGuardConfig;
        EPetGuardConfigVersion vertype = GetGuardConfigType(slot);
        if (vertype == EPetGuardConfigVersion.EPetGuardConfig_Config1)
        {
            config = m_GuardConfig;
        }
        if (null != config)
        {
            return (int)config.guard_max_level;
        }
		return 100;
    }

    public int GetMaxGuardLevel(EPetGuardConfigVersion type)
    {
        // Same as the slot overload, with the version passed directly.
        PBPetGuardConfig config = m_NewGuardConfig;
        if (type == EPetGuardConfigVersion.EPetGuardConfig_Config1)
        {
            config = m_GuardConfig;
        }
        if (null != config)
        {
            return (int)config.guard_max_level;
        }
		return 100;
    }

    public PBPetInfo GetPetById(ulong entityid)
    {
        // Linear scan by entity id in which the first match wins.
        if (null == m_PetInfoList)
        {
            return null;
        }

        for (int i = 0; i < m_PetInfoList.Count; i++)
        {
            if (null == m_PetInfoList[i])
            {
                continue;
            }

            if (m_PetInfoList[i].entity_id == entityid)
            {
                return m_PetInfoList[i];
            }
        }

        return null;
    }

    public PBPetInfo GetPetByIndex(int index)
    {
        // Returns null for an index at or past the end of the list.
        if (null == m_PetInfoList || index >= m_PetInfoList.Count)
        {
            return null;
        }

        return m_PetInfoList[index];
    }

    public int GetGuardBattleScore(ulong entityid)
    {
        // Reads the extra guard score for one pet from the list stored by SetPetGuardBattleScore,
        // and gives 0 when the pet has no entry.
        if (null == m_PetGuardScoreList)
        {
            return 0;
        }

        for (int i = 0; i < m_PetGuardScoreList.Count; i++)
        {
            PBPetGuardBattleScore score = m_PetGuardScoreList[i];
            if (null == score)
            {
                continue;
            }
            if (score.entity_id == entityid)
            {
                return score.add_battle_score;
            }
        }

        return 0;
    }

    public PBPetGuardLevelConfig GetLevelCfg(uint level, uint slot)
    {
		// Returns the entry with exactly this level from the table chosen by the slot's config
		// version, or null.
		PBPetGuardConfig config = m_NewGuardConfig;
        EPetGuardConfigVersion vertype = GetGuardConfigType(slot);
        if (vertype == EPetGuardConfigVersion.EPetGuardConfig_Config1)
        {
            config = m_GuardConfig;
        }
        if (null == config || null == config.level_conf)
        {
            return null;
        }

        for (int i = 0; i < config.level_conf.Count; i++)
        {
            PBPetGuardLevelConfig lconfig = config.level_conf[i];
            if (null == lconfig)
            {
                continue;
            }

            if (level == lconfig.level)
            {
                return lconfig;
            }
        }
        return null;
    }

    public PBPetGuardLevelConfig GetLevelCfg(uint level, EPetGuardConfigVersion type)
    {
		// Same exact-level lookup, with the table chosen by the given version.
		PBPetGuardConfig config = m_NewGuardConfig;
        if (type == EPetGuardConfigVersion.EPetGuardConfig_Config1)
        {
            config = m_GuardConfig;
        }
        if (null == config || null == config.level_conf)
        {
            return null;
        }

        for (int i = 0; i < config.level_conf.Count; i++)
        {
            PBPetGuardLevelConfig lconfig = config.level_conf[i];
            if (null == lconfig)
            {
                continue;
            }

            if (level == lconfig.level)
            {
                return lconfig;
            }
        }
        return null;
    }
    public List<PBPetInfo> GetFilteredPetList()
    {
        // Returns a new list of the stored pets that are neither active nor on guard, in stored
        // order.
        if (null == m_PetInfoList)
        {
            return null;
        }

        List<PBPetInfo> petList = new List<PBPetInfo>();
       
        for (int i = 0; i < m_PetInfoList.Count; i++)
        {
            if (null == m_PetInfoList[i] || m_PetInfoList[i].entity_id == m_PetActiveId)
            {
                continue;
            }

            bool isGuard = IsGuardPet(m_PetInfoList[i].entity_id);
            if (isGuard)
            {
                continue;
            }

            petList.Add(m_PetInfoList[i]);
        }

        return petList;
    }

    public List<PBPetInfo> GetFilteredPetListEx()
    {
        // Builds the candidate vice pets for inheriting into mCurOpMainPet. It skips the active
        // pet, the pet in mMainInheritEntityId and guard pets, and keeps a pet only if its class
        // is at least the main pet's, its profession matches and its grade is in the main grade's
        // legacy group. Returns null when the main pet, its sheet or the group is missing.
        if (null == m_PetInfoList || null == mCurOpMainPet)
        {
            return null;
        }

        T3Sheets.PetSheet mainSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(mCurOpMainPet.sheet_id);
        if (null == mainSheet)
        {
            return null;
        }

        List<uint> allowPetGradeList = GetPetGradeList(mainSheet.PetGrade);
        if (null == allowPetGradeList)
        {
            return null;
        }

        List<PBPetInfo> petList = new List<PBPetInfo>();

        for (int i = 0; i < m_PetInfoList.Count; i++)
        {
            if (null == m_PetInfoList[i] || m_PetInfoList[i].entity_id == m_PetActiveId || m_PetInfoList[i].entity_id == mMainInheritEntityId)
            {
                continue;
            }

            bool isGuard = IsGuardPet(m_PetInfoList[i].entity_id);
            if (isGuard)
            {
                continue;
            }

            T3Sheets.PetSheet viceSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(m_PetInfoList[i].sheet_id);
            if (null == viceSheet)
            {
                continue;
            }

            if (viceSheet.PetClass < mainSheet.PetClass)
            {
                continue;
            }

            if (viceSheet.mProfessionID != mainSheet.mProfessionID)
            {
                continue;
            }

            if (!allowPetGradeList.Contains(viceSheet.PetGrade))
            {
                continue;
            }

            petList.Add(m_PetInfoList[i]);
        }

        return petList;
    }


    public bool CheckViceCanInherit(PBPetInfo mainPet, PBPetInfo vicePet)
    {
        // Applies the same class, profession and grade-group checks as GetFilteredPetListEx to one
        // pair, without the active, guard or main-inherit exclusions.
        if (null == mainPet || null == vicePet)
        {
            return false;
        }

        T3Sheets.PetSheet mainSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(mainPet.sheet_id);
        if (null == mainSheet)
        {
            return false;
        }

        T3Sheets.PetSheet viceSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(vicePet.sheet_id);
        if (null == viceSheet)
        {
            return false;
        }

        List<uint> allowPetGradeList = GetPetGradeList(mainSheet.PetGrade);
        if (null == allowPetGradeList)
        {
            return false;
        }

        if (viceSheet.PetClass < mainSheet.PetClass)
        {
            return false;
        }

        if (viceSheet.mProfessionID != mainSheet.mProfessionID)
        {
            return false;
        }

        if (!allowPetGradeList.Contains(viceSheet.PetGrade))
        {
            return false;
        }

        return true;
    }

    public List<uint> GetPetGradeList(uint petGrade)
    {
        // Returns the first legacy quality group that contains petGrade; with groups [1,2] and
        // [3,4], grade 3 returns [3,4]. The config's own list is returned, so changes made by the
        // caller alter the loaded config.
        if (null == mpbConfigPet)
        {
            return null;
        }

         if (null == mpbConfigPet.legacy_config || null == mpbConfigPet.legacy_config.legacy_qulity_group)
        {
            return null;
        }

        List<PBPetLegacyQualityCfg> cfgList = mpbConfigPet.legacy_config.legacy_qulity_group;
        for (int i = 0; i < cfgList.Count; ++i)
        {
            if (null == cfgList[i])
            {
                continue;
            }

            for (int j = 0; j < cfgList[i].pet_quality.Count; ++j)
            {
                if (cfgList[i].pet_quality[j] == petGrade)
                {
                    return cfgList[i].pet_quality;
                }
            }
        }

        return null;
    }

    public PetEquipItemInfo GetUserPetEquipItemInfo(bool isGuard, int slotId)
    {
        // For a guard request the pet in the first level_info entry is used; otherwise, or when
        // there is no guard info, the active pet's id is used.
        ulong petId = 0;

        if (isGuard && null != m_GuardPetInfo && null != m_GuardPetInfo.level_info && m_GuardPetInfo.level_info.Count > 0)
        {
            petId = m_GuardPetInfo.level_info[0].guard_pet_id;
        }
        else
        {
            petId = m_PetActiveId;
        }

        PetEquipInfo equipInfo = FenteDex.Singleton<PetEquipManager>.GetInstance().GetPetEquipInfo(petId);

        return FenteDex.Singleton<PetEquipManager>.GetInstance().GetPetEquipItemInfo(equipInfo, slotId);
    }
    #region 领地相关
    public bool IsGuardPet(ulong entityid)
    {
        // True when any guard entry holds this entity id; false without guard info.
        if (m_GuardPetInfo == null || m_GuardPetInfo.level_info == null || m_GuardPetInfo.level_info.Count <= 0)
        {
            return false;
        }

        for (int i = 0; i < m_GuardPetInfo.level_info.Count; ++i)
        {
            PBGuardLevelInfo sInfo = m_GuardPetInfo.level_info[i];

            if (null == sInfo)
            {
                continue;
            }

            if (sInfo.guard_pet_id == entityid)
            {
                return true;
            }
        }

        return false;
    }

    public void SendGuardRequest(ulong entityid)
    {
        // The guard and eat requests here only forward to MsgPet.
        MsgPet.SendGuardRequest(entityid);
    }

    public void SendCancelGuardRequest(ulong entityid)
    {
        MsgPet.SendCancelGuardRequest(entityid);
    }

    public void SendEatPetRequest(ulong entityid)
    {
        MsgPet.SendEatPetRequest(entityid);
    }

    public void SendSelectEatPetRequest(ulong entityid)
    {
        MsgPet.SendSelectEatPetRequest(entityid);
    }

    #region 宠物改造
    #region UI相关接口

    public void OnPetTransPreview(PBMsgPetTransPreviewResponse response)
    {
        // If IsOpenChangePre was set, the flag is cleared and the result pet is shown as a
        // tooltip; otherwise the cost is stored and GEPetOpRefreshCost is raised. The flag
        // therefore decides the handling of exactly one response.
        if (null == response || null == response.dst_pet)
        {
            return;
        }

        #region 动态属性窗口调用
        if (IsOpenChangePre)
        {
            IsOpenChangePre = false;
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowPetToolTipNotWindow(response.dst_pet);
        }
        else
        {
            mPetOpCost = response.cost_money;
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetOpRefreshCost);
        }
        #endregion
    }

    public void OnPetTransReady(PBMsgPetTransReadyResponse response)
    {
        // Stores the resulting pet and cost for the preview panel, then opens that panel.
        if (null == response || null == response.dst_pet)
        {
            return;
        }

        mCurOpInfo = response.dst_pet;
        mPetOpCost = response.cost_money;

        GameUIManager.instance.ShowWindow("pet_preview_panel");
    }

    public void OnPetLegacyPreview(PBMsgPetLegacyPreviewResponse response)
    {
        // Handles the response the same way as OnPetTransPreview, keyed on IsOpenInheritPre.
        if (null == response || null == response.dst_pet)
        {
            return;
        }

        #region 动态属性窗口调用
        if (IsOpenInheritPre)
        {
            IsOpenInheritPre = false;
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowPetToolTipNotWindow(response.dst_pet);
        }
        else
        {
            //显示相关信息
            mPetOpCost = response.cost_money;
            //调用相关事件
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetOpRefreshCost);
        }
        #endregion
    }

    public void OnPetLegacyReady(PBMsgPetLegacyReadyResponse response)
    {
        // Stores the inherit result and cost, then opens the same preview panel as the transform
        // flow.
        if (null == response || null == response.dst_pet)
        {
            return;
        }

        mCurOpInfo = response.dst_pet;
        mPetOpCost = response.cost_money;

        GameUIManager.instance.ShowWindow("pet_preview_panel");
    }
    #endregion
    #endregion

    #region 宠物洗炼/提升
    public uint GetLastTimes(PetGrowthPropType type)
    {
        // The grow type reads growth_last_times and any other type reads growth_last_prop_times;
        // returns 0 before growth info has arrived.
        if (null == mPetGrowthInfo)
        {
            return 0;
        }

        return (PetGrowthPropType.enPetGrowth_Grow == type) ? mPetGrowthInfo.growth_last_times : mPetGrowthInfo.growth_last_prop_times;
    }

    public void SetCurSelectGrowthProp(int index)
    {
        // Only the index is stored; the refresh event lets listeners redraw with the new
        // selection.
        mCurSelectPropIndex = index;
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshPetGrowthInfo);
    }

    public void OnPetGrowthInfoResponse(PBMsgPetGrowthInfoResponse response)
    {
        if (null == response)
        {
            return;
        }

        // Both growth responses replace mPetGrowthInfo; this one raises a refresh event, and the
        // growth response raises a success event instead.
        mPetGrowthInfo = response.growth_info;
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshPetGrowthInfo);
    }

    public void OnPetGrowthResponse(PBMsgPetGrowthResponse response)
    {
        if (null == response)
        {
            return;
        }

        mPetGrowthInfo = response.growth_info;
        FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPetGrowthSuccess);
    }
    #endregion
    #endregion
    #endregion
}
