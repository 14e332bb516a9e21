/*
 * Builds and caches, per pet, display data for each pet equipment slot by joining the slot
 * definitions loaded in Init with the per-slot class and star entries in the pet's PBPetInfo.
 * UpdatePetEquipInfo and UpdateAllPetEquipInfo fill m_AllPetEquipInfoList; the red point checks,
 * the replace candidate list and the max-level tests then read those cached slot entries.
 * m_CurPetEntityId is the pet shown in the equipment window, and m_PetType records which kind of
 * pet was last picked as the default or set with SetPetType. Level-up and replace requests only go
 * out through the message handler, so cached data changes only when an update method runs again.
 */
using System;
using System.Collections.Generic;
using ZentaRix;
using Common;
using T3Sheets;


public class PetEquipManager : FenteDex.Singleton<PetEquipManager>
{
    List<PetEquipInfo> m_AllPetEquipInfoList = new List<PetEquipInfo>();
    DfnPetEquipItem[] m_PetEquipItems;
    TConsumeType m_CostMoneyType;
    float m_ExchangeRate;
    public ulong m_CurPetEntityId;
    public List<ReplacePetEquipItem> m_ReplacePetEquipList = new List<ReplacePetEquipItem>();
    public EPetType m_PetType;


    /// <summary>
    /// Loads the slot definitions; an array position here is the slot index matched against
    /// equip_index. If the sheet is missing, m_PetEquipItems stays null and the update and build
    /// methods return false or null.
    /// </summary>
    public void Init()
    {
        PetEquipSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetEquipSheet(xyjClient.Setting.PetEquipSheetName);
        if (sheet == null)
            return;

        m_PetEquipItems = sheet.GetPetEquipItems(xyjClient.Setting.PetEquipMaxNum);
    }

    /// <summary>
    /// Only forgets the current pet; cached per-pet records and the replace list are kept.
    /// </summary>
    public void Clear()
    {
        m_CurPetEntityId = 0;
    }

    /// <summary>
    /// Rebuilds every defined slot of one pet from its current server data and stores each result
    /// in the pet's cached record by slot. Because GetPetEquipInfo creates a record on a miss, this
    /// also registers pets seen for the first time.
    /// </summary>
    public bool UpdatePetEquipInfo(ulong petEntityId)
    {
        if (m_PetEquipItems == null)
            return false;

        PetEquipInfo petEquipInfo = GetPetEquipInfo(petEntityId);
        if (petEquipInfo == null)
            return false;

        PetEquipItemInfo itemInfo = null;
        PBPetInfo petInfo = FenteDex.Singleton<PetManager>.GetInstance().GetPetById(petEntityId);
        for (int i = 0; i < m_PetEquipItems.Length; i++)
        {
            if (m_PetEquipItems[i] == null)
                continue;

            DfnPetEquipItem curPetEquipItem = m_PetEquipItems[i];
            itemInfo = MakePetEquipItemInfo(petInfo, i, curPetEquipItem);
            UpdateEquipItemInfo(itemInfo, petEquipInfo, i);
        }

        return true;
    }

    /// <summary>
    /// Replaces the entry whose m_SlotId equals index, or appends one, so each slot keeps at most
    /// one entry however often the pet is updated. The built item's m_SlotId comes from the matched
    /// equip_index, which equals index.
    /// </summary>
    bool UpdateEquipItemInfo(PetEquipItemInfo itemInfo, PetEquipInfo petEquipInfo, int index)
    {
        if (petEquipInfo == null)
            return false;

        if (petEquipInfo.m_AllEquipInfo == null)
            petEquipInfo.m_AllEquipInfo = new List<PetEquipItemInfo>();

        List<PetEquipItemInfo> itemInfoList = petEquipInfo.m_AllEquipInfo;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            if (itemInfoList[i] == null || itemInfoList[i].m_SlotId != index)
                continue;

            itemInfoList[i] = itemInfo;
            return true;
        }

        itemInfoList.Add(itemInfo);
        return true;
    }

    /// <summary>
    /// Builds a fresh list for any PBPetInfo without touching the cache, for example for a pet not
    /// held in m_AllPetEquipInfoList. Slots that MakePetEquipItemInfo cannot resolve add null
    /// entries.
    /// </summary>
    public List<PetEquipItemInfo> MakePetEquipItemInfoList(PBPetInfo petInfo)
    {
        if (m_PetEquipItems == null)
            return null;

        List<PetEquipItemInfo> itemInfoList = new List<PetEquipItemInfo>();
        for (int i = 0; i < m_PetEquipItems.Length; i++)
        {
            if (m_PetEquipItems[i] == null)
                continue;

            PetEquipItemInfo itemInfo = new PetEquipItemInfo();
            DfnPetEquipItem curPetEquipItem = m_PetEquipItems[i];
            itemInfo = MakePetEquipItemInfo(petInfo, i, curPetEquipItem);
            itemInfoList.Add(itemInfo);
        }

        return itemInfoList;
    }

    /// <summary>
    /// Linear search by entity id; on a miss it adds an empty record, so while the list exists this
    /// never returns null and callers such as GetPetEquipClass can grow the cache.
    /// </summary>
    public PetEquipInfo GetPetEquipInfo(ulong petEntityId)
    {
        if (m_AllPetEquipInfoList == null)
            return null;

        for (int i = 0; i < m_AllPetEquipInfoList.Count; i++)
        {
            if (m_AllPetEquipInfoList[i] == null || m_AllPetEquipInfoList[i].m_PetEntityId != petEntityId)
                continue;

            return m_AllPetEquipInfoList[i];
        }

        //没有从服务器获取武魂信息，新增一条记录
        PetEquipInfo petEquipinfo = new PetEquipInfo();
        petEquipinfo.m_PetEntityId = petEntityId;
        if (m_AllPetEquipInfoList != null)
            m_AllPetEquipInfoList.Add(petEquipinfo);

        return petEquipinfo;
    }

    public PetEquipItemInfo GetPetEquipItemInfo(PetEquipInfo equipInfo, int slotIndex)
    {
        if (equipInfo == null || equipInfo.m_AllEquipInfo == null)
            return null;

        List<PetEquipItemInfo> itemInfoList = equipInfo.m_AllEquipInfo;
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            if (itemInfoList[i] == null || itemInfoList[i].m_SlotId != slotIndex)
                continue;

            return itemInfoList[i];
        }

        return null;
    }

    /// <summary>
    /// Returns 0 when the slot has no entry; a lookup for an unknown pet still leaves an empty
    /// record in the cache.
    /// </summary>
    public int GetPetEquipClass(ulong entityId, int slotId)
    {
        PetEquipInfo equipInfo = GetPetEquipInfo(entityId);
        PetEquipItemInfo itemInfo = GetPetEquipItemInfo(equipInfo, slotId);
        if (itemInfo == null)
            return 0;
        else
            return itemInfo.m_EquipClassNum;
    }

    /// <summary>
    /// Combines the server slot entry (class, star, battle scores) with the sheet definition for
    /// that class to fill costs, level requirement and property rows. It returns null when the pet
    /// has no entry for slot i or the class number has no definition.
    /// </summary>
    public PetEquipItemInfo MakePetEquipItemInfo(PBPetInfo petInfo, int i, DfnPetEquipItem tempItem)
    {
        PetEquipItemInfo itemInfo = new PetEquipItemInfo();
        PBPetEquipClass advanceInfo = GetPetEquipAdvanceIndex(petInfo, i);
        if (advanceInfo == null)
            return null;

        DfnPetEquipClass curPetEquipClass = GetPetEquipClass(tempItem, (uint)advanceInfo.equip_class);
        if (curPetEquipClass == null)
            return null;

        int costMaterialNum = GetCostMaterialNum(curPetEquipClass, advanceInfo.equip_star);
        
        DfnPetEquipClass nextPetEquipClass = null;
        // The next class is needed only on the last star of the current class, where the next
        // upgrade raises the class and its first-star values become the after values.
        if (curPetEquipClass.DfnStarArray != null
            && advanceInfo.equip_star == curPetEquipClass.StarTotalNum - 1)
            nextPetEquipClass = GetPetEquipClass(tempItem, (uint)(advanceInfo.equip_class + 1));

        itemInfo.m_SlotId = advanceInfo.equip_index;
        itemInfo.m_EquipSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(curPetEquipClass.EquipSheetName);
        itemInfo.m_EquipStar = (uint)advanceInfo.equip_star;
        itemInfo.m_NextBattleScore = advanceInfo.next_battle_score;
        // Money cost is the material count scaled by CostMoneyRate in hundredths, computed in long
        // and truncated by the cast: 20 materials at rate 150 give 20 * 150 * 0.01 = 30.
        itemInfo.m_CostMoneyValue = (uint)(costMaterialNum * (long)tempItem.CostMoneyRate * 0.01);
        itemInfo.m_CostMoneySheetName = tempItem.CostMoneySheet;
        itemInfo.m_NeedPetLevel = (int)curPetEquipClass.NeedPetLevel;
        if(curPetEquipClass != null)
            itemInfo.m_EquipClassNum = curPetEquipClass.ClassNum;
        if (itemInfo.m_PropertyList == null)
            itemInfo.m_PropertyList = new List<PetEquipProperty>();

        itemInfo.m_PropertyList.Clear();
        itemInfo.m_CostMaterialNum = costMaterialNum;
        itemInfo.m_CostMaterialSheetName = GetCostMaterialSheetName(curPetEquipClass, advanceInfo.equip_star);
        itemInfo.m_BattleScore = new PetEquipProperty();
        itemInfo.m_BattleScore.m_PropertyName = T3StringManager.StringManagerParser.instance().GetStaticStringVal("pet_equip_score");
        itemInfo.m_BattleScore.m_BeforeProValue = (uint)advanceInfo.cur_battle_score;
        itemInfo.m_BattleScore.m_AfterProValue = (uint)advanceInfo.next_battle_score;
        if (advanceInfo != null)
            SetPetEquipProperty(ref itemInfo.m_PropertyList, curPetEquipClass, advanceInfo.equip_star, nextPetEquipClass);

        return itemInfo;
    }

    /// <summary>
    /// Fills before and after values for each property of one upgrade step. After values come from
    /// the next star of this class, or from star 0 of the next class; if neither exists the item is
    /// at its top, bMax is set and the current values go into m_BeforeProValue only. Returns false
    /// when no values can be found at all.
    /// </summary>
    bool SetPetEquipProperty(ref List<PetEquipProperty> propertyArr, DfnPetEquipClass equipClass, int starNum, DfnPetEquipClass nextEquipClass)
    {
        if (propertyArr == null)
            propertyArr = new List<PetEquipProperty>();

        bool bMax = false;
        List<PetEquipDfnProperty> afterProArr = GetCurStarProperty(equipClass, starNum + 1);
        if (afterProArr == null || afterProArr.Count == 0)
            afterProArr = GetCurStarProperty(nextEquipClass, 0);

        List<PetEquipDfnProperty> beforeProArr = GetCurStarProperty(equipClass, starNum);
        PetEquipProperty setPro;
        if (afterProArr == null || afterProArr.Count == 0)
        {
            bMax = true;
            afterProArr = beforeProArr;
        }

        if (afterProArr == null || afterProArr.Count == 0)
            return false;

        for (int i = 0; i < afterProArr.Count; i++)
        {
            if (afterProArr[i] == null)
                continue;

            setPro = new PetEquipProperty();
            propertyArr.Add(setPro);
            if (bMax)
                setPro.m_BeforeProValue = (uint)afterProArr[i].Value;
            else
                setPro.m_AfterProValue = (uint)afterProArr[i].Value;

            setPro.m_PropertyName = FenteDex.Singleton<AdditionalPropertySheetManager>.GetInstance().GetNameByID((int)afterProArr[i].PropertyType);
            
            // Before values are paired to after values by list position, so both star lists are
            // expected to list properties in the same order.
            if (bMax || beforeProArr == null || i >= beforeProArr.Count || beforeProArr[i] == null)
                continue;

            setPro.m_BeforeProValue = (uint)beforeProArr[i].Value;
        }

        return true;
    }

    /// <summary>
    /// Runs UpdatePetEquipInfo for every pet PetManager holds.
    /// </summary>
    public bool UpdateAllPetEquipInfo()
    {
        List<PBPetInfo> petList = FenteDex.Singleton<PetManager>.GetInstance().GetPetList();
        if (petList == null)
            return false;

        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i] == null)
                continue;

            UpdatePetEquipInfo(petList[i].entity_id);
        }

        return true;
    }

    /// <summary>
    /// Matches on ClassNum rather than array position, so definitions need not be stored in class
    /// order.
    /// </summary>
    DfnPetEquipClass GetPetEquipClass(DfnPetEquipItem curPetEquipItem, uint curAdvanceIndex)
    {
        if (curPetEquipItem == null || curPetEquipItem.DfnPetEqipClass == null)
            return null;

        DfnPetEquipClass[] classArr = curPetEquipItem.DfnPetEqipClass;
        for (int i = 0; i < classArr.Length; i++)
        {
            if (classArr[i] == null || classArr[i].ClassNum != curAdvanceIndex)
                continue;

            return classArr[i];
        }

        return null;
    }

    /// <summary>
    /// Finds the server entry for one slot by equip_index; the list order does not matter.
    /// </summary>
    PBPetEquipClass GetPetEquipAdvanceIndex(PBPetInfo petInfo, int equipIndex)
    {
        if (petInfo == null || petInfo.equip_class == null)
            return null;

        for (int i = 0; i < petInfo.equip_class.Count; i++)
        {
            if (petInfo.equip_class[i] == null)
                continue;

            if (petInfo.equip_class[i].equip_index == equipIndex)
                return petInfo.equip_class[i];
        }

        return null;
    }

    /// <summary>
    /// Each star array entry is one property whose ValueArray holds a value per star; the result
    /// takes the value at curStar from each. Properties whose arrays are shorter than curStar + 1
    /// are left out, so a star past every array yields an empty list, which SetPetEquipProperty
    /// treats as no next step.
    /// </summary>
    List<PetEquipDfnProperty> GetCurStarProperty(DfnPetEquipClass curPetEquipClass, int curStar)
    {
        if (curPetEquipClass == null || curStar < 0)
            return null;

        DfnPetEquipPropertyArray[] starArr = curPetEquipClass.DfnStarArray;
        if (starArr == null)
            return null;

        List<PetEquipDfnProperty> returnValueArr = new List<PetEquipDfnProperty>();
        for (int i = 0; i < starArr.Length; i++)
        {
            if (starArr[i] == null || starArr[i].ValueArray == null || curStar >= starArr[i].ValueArray.Length)
                continue;

            PetEquipDfnProperty pro = new PetEquipDfnProperty();
            pro.ProFuc = starArr[i].ProFuc;
            pro.PropertyType = starArr[i].PropertyType;
            pro.Value = starArr[i].ValueArray[curStar];
            returnValueArr.Add(pro);
        }

        return returnValueArr;
    }

    /// <summary>
    /// Only the first material cost entry is read; curStar does not change the material type.
    /// </summary>
    string GetCostMaterialSheetName(DfnPetEquipClass curPetEquipClass, int curStar)
    {
        if (curPetEquipClass == null)
            return string.Empty;

        DfnPetEquipMaterialCost[] costMaterialArr = curPetEquipClass.MaterialCostArray;
        if (costMaterialArr == null || costMaterialArr.Length == 0 || costMaterialArr[0] == null)
            return string.Empty;

        return costMaterialArr[0].SheetName;
    }

    /// <summary>
    /// Uses the first material cost entry, whose CostNum holds one count per star, indexed by the
    /// current star.
    /// </summary>
    int GetCostMaterialNum(DfnPetEquipClass curPetEquipClass, int curStar)
    {
        if (curPetEquipClass == null)
            return 0;

        DfnPetEquipMaterialCost[] costMaterialArr = curPetEquipClass.MaterialCostArray;
        if (costMaterialArr == null || costMaterialArr.Length == 0 || costMaterialArr[0] == null)
            return 0;

        int[] numArr = costMaterialArr[0].CostNum;
        if (numArr == null || curStar < 0)
            return 0;

        return numArr[curStar];
    }

    /// <summary>
    /// Returns the cached slot list as stored; it is filled only by UpdatePetEquipInfo.
    /// </summary>
    public List<PetEquipItemInfo> GetPetAllEquipList(ulong entityId)
    {
        PetEquipInfo equipInfo = GetPetEquipInfo(entityId);
        if (equipInfo == null)
            return null;

        return equipInfo.m_AllEquipInfo;
    }

    /// <summary>
    /// Only sends the request; cached data changes only when an update method is called again.
    /// </summary>
    public void SendPetEquipLevelUp(ulong petEntityId, uint equipSlotId)
    {
        T3MsgHandle.MsgPet.SendPetEquipLevelUp(petEntityId, equipSlotId);
    }

    //更换武魂
    public void SendReplaceEquip(ulong dest_pet_id, ulong src_pet_id, uint slot)
    {
        T3MsgHandle.MsgPet.SendPetEquipReplaceRequest(dest_pet_id, src_pet_id, slot);
    }

    /// <summary>
    /// Picks the pet shown by default: the active battle pet, then the first guard entry with a
    /// nonzero id, then the pet at index 0, else 0. In the index 0 case m_PetType keeps the value
    /// it already had.
    /// </summary>
    public ulong GetDefaultShowPetId()
    {
        PBPetInfo battlePetInfo = FenteDex.Singleton<PetManager>.GetInstance().GetActivePet();
        if (battlePetInfo != null)
        {
            m_PetType = EPetType.ePetBattle;
            return battlePetInfo.entity_id;
        }

        PBPetGuardInfo guardPetInfo = FenteDex.Singleton<PetManager>.GetInstance().m_GuardPetInfo;
        if (guardPetInfo != null && guardPetInfo.level_info != null && guardPetInfo.level_info.Count > 0 && guardPetInfo.level_info[0] != null && guardPetInfo.level_info[0].guard_pet_id > 0)
        {
            m_PetType = EPetType.ePetGuard;
            return guardPetInfo.level_info[0].guard_pet_id;
        }

        battlePetInfo = FenteDex.Singleton<PetManager>.GetInstance().GetPetByIndex(0);
        if (battlePetInfo == null)
        {
            m_PetType = EPetType.eOther;
            return 0;
        }
        return battlePetInfo.entity_id;
    }

    /// <summary>
    /// Classifies a pet as battle when it is the active pet, else guard, else other, and stores the
    /// result in m_PetType; None is only the starting value.
    /// </summary>
    public EPetType SetPetType(ulong entityId)
    {
        EPetType petType = EPetType.None;
        PBPetInfo battlePetInfo = FenteDex.Singleton<PetManager>.GetInstance().GetActivePet();
        if (battlePetInfo != null && battlePetInfo.entity_id == entityId)
        {
            petType = EPetType.ePetBattle;
        }
        else if (FenteDex.Singleton<PetManager>.GetInstance().IsGuardPet(entityId))
        {
            petType = EPetType.ePetGuard;
        }
        else
        {
            petType = EPetType.eOther;
        }

        m_PetType = petType;
        return m_PetType;
    }

    /// <summary>
    /// Returns a new list of all pets except the one currently shown, for choosing another pet.
    /// </summary>
    public List<PBPetInfo> GetPetList()
    {
        List<PBPetInfo> petList = FenteDex.Singleton<PetManager>.GetInstance().GetPetList();
        if (petList == null)
            return null;

        List<PBPetInfo> petList2 = new List<PBPetInfo>();
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i] == null || petList[i].entity_id == m_CurPetEntityId)
                continue;

            petList2.Add(petList[i]);
        }

        return petList2;
    }

    /// <summary>
    /// Treats the number of class definitions as the top class number: an item is at its maximum
    /// when m_EquipClassNum equals that count and its star is the last star of the final
    /// definition.
    /// </summary>
    public bool IsAchieveMaxClass(PetEquipItemInfo itemInfo)
    {
        if (itemInfo == null || m_PetEquipItems == null || itemInfo.m_SlotId >= m_PetEquipItems.Length || m_PetEquipItems[itemInfo.m_SlotId] == null)
            return false;

        DfnPetEquipItem curItem = m_PetEquipItems[itemInfo.m_SlotId];
        DfnPetEquipClass[] classArr = curItem.DfnPetEqipClass;
        if (classArr == null || classArr[classArr.Length-1] == null)
            return false;

        DfnPetEquipClass lastClass = classArr[classArr.Length - 1];
        if (itemInfo.m_EquipClassNum == classArr.Length
            && itemInfo.m_EquipStar == lastClass.StarTotalNum - 1)
            return true;

        return false;
    }

    public bool IsAchieveMaxStar(PetEquipItemInfo itemInfo)
    {
        if (itemInfo == null || m_PetEquipItems == null || itemInfo.m_SlotId >= m_PetEquipItems.Length || m_PetEquipItems[itemInfo.m_SlotId] == null)
            return false;

        DfnPetEquipItem curItem = m_PetEquipItems[itemInfo.m_SlotId];
        if (curItem.DfnPetEqipClass == null)
            return false;

        // Looks up the class by ClassNum, as GetPetEquipClass does.
        DfnPetEquipClass curClass = GetPetEquipClass(curItem, (uint)itemInfo.m_EquipClassNum);
        if (curClass == null)
            return false;

        // Stars are zero-based, so with StarTotalNum 5 the last star is 4.
        if (itemInfo.m_EquipStar == curClass.StarTotalNum - 1)
            return true;

        return false;
    }

    
    /// <summary>
    /// Only reported while the pet equipment window is open; the shown pet is picked lazily, and
    /// the red point shows if any cached slot of that pet can be upgraded.
    /// </summary>
    public bool IsShowRedPointCurPet()
    {
        if (!FenteDex.Singleton<UIController>.GetInstance().IsWindowOpened(Window.PetEquip))
            return false;

        if (m_CurPetEntityId == 0)
            m_CurPetEntityId = GetDefaultShowPetId();

        PetEquipInfo petEquipInfo = GetPetEquipInfo(m_CurPetEntityId);
        if (petEquipInfo == null || petEquipInfo.m_AllEquipInfo == null)
            return false;

        List<PetEquipItemInfo> itemList = petEquipInfo.m_AllEquipInfo;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (IsPetEquipItemShowRePoint(itemList[i]))
                return true;
        }

        return false;
    }

    /// <summary>
    /// An item qualifies when it is below its top class and the player has enough materials, the
    /// shown pet meets the level requirement and enough money is held. The level check uses
    /// m_CurPetEntityId, not the pet that owns itemInfo.
    /// </summary>
    public bool IsPetEquipItemShowRePoint(PetEquipItemInfo itemInfo)
    {
        if (itemInfo == null)
            return false;

        //判断是否已满阶数
        if (IsAchieveMaxClass(itemInfo))
            return false;

        //判断材料是否满足
        int itemCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemInfo.m_CostMaterialSheetName, TItemAssemble.enBagEquip, false);
        bool meetMaterialRequest = itemCount >= itemInfo.m_CostMaterialNum;
        if (!meetMaterialRequest)
            return false;

        //判断灵兽等级是否满足
        PBPetInfo petInfo = FenteDex.Singleton<PetManager>.GetInstance().GetPetById(m_CurPetEntityId);
        if (petInfo == null)
            return false;

        bool meetLevelRequest = itemInfo.m_NeedPetLevel <= petInfo.level;
        if (!meetLevelRequest)
            return false;

        //判断金钱是否足够
        TConsumeType consumeType = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetConsumeTypeFromCurrencyItem(itemInfo.m_CostMoneySheetName);
        int moneyVal = FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(consumeType);
        bool meetCost = moneyVal >= itemInfo.m_CostMoneyValue;
        if (!meetCost)
            return false;

        return true;
    }

  

    /// <summary>
    /// Rebuilds the list of other cached pets that PetManager still knows, each with its item in
    /// the same slot, which may be null if it has none. The list is then sorted best first.
    /// </summary>
    public bool UpdateReplacePetEquipList(ulong petEntityId, int slotId)
    {
        if (m_AllPetEquipInfoList == null)
            return false;

        if (m_ReplacePetEquipList == null)
            m_ReplacePetEquipList = new List<ReplacePetEquipItem>();
        else
            m_ReplacePetEquipList.Clear();
        
        for (int i = 0; i < m_AllPetEquipInfoList.Count; i++)
        {
            if (m_AllPetEquipInfoList[i] == null || m_AllPetEquipInfoList[i].m_PetEntityId == petEntityId)
                continue;

            PBPetInfo petInfo = FenteDex.Singleton<PetManager>.GetInstance().GetPetById(m_AllPetEquipInfoList[i].m_PetEntityId);
            if (petInfo == null)
                continue;

            ReplacePetEquipItem item = new ReplacePetEquipItem();
            item.m_PetEquipItem = GetSameSlotEquip(m_AllPetEquipInfoList[i], slotId);
            item.m_PetEntityId = petInfo.entity_id;
            item.m_PetLevel = petInfo.level;
            item.m_PetName = petInfo.name;
            m_ReplacePetEquipList.Add(item);
        }

        m_ReplacePetEquipList.Sort(SortReplacePetEquip);
        return true;
    }

    /// <summary>
    /// Entries without an equip item go last. Others are ranked by a combined score: class ×
    /// 1,000,000 + star × 100,000 + pet level × 100 + sheet PetClass × 10. Class 3, star 2, level
    /// 45, PetClass 4 gives 3,204,540. Comparing the second score to the first puts higher scores
    /// first.
    /// </summary>
    int SortReplacePetEquip(ReplacePetEquipItem itemOne, ReplacePetEquipItem itemTwo)
    {
        if (itemOne == null || itemOne.m_PetEquipItem == null)
            return (itemTwo == null || itemTwo.m_PetEquipItem == null) ? 0 : 1;

        if (itemTwo == null || itemTwo.m_PetEquipItem == null)
            return -1;

        int equip1ClassVal = itemOne.m_PetEquipItem.m_EquipClassNum * 1000000;
        int equip2ClassVal = itemTwo.m_PetEquipItem.m_EquipClassNum * 1000000;
        equip1ClassVal += (int)itemOne.m_PetEquipItem.m_EquipStar * 100000;
        equip2ClassVal += (int)itemTwo.m_PetEquipItem.m_EquipStar * 100000;
        equip1ClassVal += (int)itemOne.m_PetLevel * 100;
        equip2ClassVal += (int)itemTwo.m_PetLevel * 100;

        PBPetInfo pet1Info = FenteDex.Singleton<PetManager>.GetInstance().GetPetById(itemOne.m_PetEntityId);
        if (pet1Info != null)
        {
            PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(pet1Info.sheet_id);
            if (sheet != null)
                equip1ClassVal += (int)sheet.PetClass * 10;
        }

        PBPetInfo pet2Info = FenteDex.Singleton<PetManager>.GetInstance().GetPetById(itemTwo.m_PetEntityId);
        if (pet2Info != null)
        {
            PetSheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(pet2Info.sheet_id);
            if (sheet != null)
                equip2ClassVal += (int)sheet.PetClass * 10;
        }


        return equip2ClassVal.CompareTo(equip1ClassVal);
    }

    /// <summary>
    /// Same slot search as GetPetEquipItemInfo: null when the record or its list is missing or no
    /// entry has the slot.
    /// </summary>
    PetEquipItemInfo GetSameSlotEquip(PetEquipInfo equipInfo, int slotId)
    {
        if (equipInfo == null)
            return null;

        List<PetEquipItemInfo> itemInfoList = equipInfo.m_AllEquipInfo;
        if (itemInfoList == null)
            return null;

        for (int i = 0; i < itemInfoList.Count; i++)
        {
            if (itemInfoList[i] == null || itemInfoList[i].m_SlotId != slotId)
                continue;

            return itemInfoList[i];
        }

        return null;
    }

    /// <summary>
    /// Returns the cost of the first range whose inclusive bounds contain classValue, or 0 when no
    /// range matches or the list is missing.
    /// </summary>
    public int GetReplaceCost(int classValue)
    {
        List<PetEquipReplaceCost> costList = FenteDex.Singleton<PetManager>.GetInstance().m_PetEquipReplaceCostList;
        if (costList == null)
            return 0;

        for (int i = 0; i < costList.Count; i++)
        {
            if (costList[i] == null)
                continue;

            if (classValue >= costList[i].m_MinClassValue && classValue <= costList[i].m_MaxClassValue)
                return costList[i].m_CostValue;
        }

        return 0;
    }
}
