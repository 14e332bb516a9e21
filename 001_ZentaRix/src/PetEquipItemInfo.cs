using System.Collections.Generic;
using T3Sheets;

/// <summary>
/// One pet equipment slot as PetEquipManager builds it from the server's PBPetEquipClass and the
/// pet equipment sheets: the item sheet, class, star, upgrade cost and property rows.
/// </summary>
public class PetEquipItemInfo
{
    public int m_SlotId;
    public ItemSheet m_EquipSheet;
    public uint m_EquipStar;
    public int m_EquipClassNum;
    public int m_NeedPetLevel;
    public int m_NextBattleScore;
    // Money for the next star: an amount of the currency item m_CostMoneySheetName.
    public uint m_CostMoneyValue;
    public string m_CostMoneySheetName = string.Empty;
    public int m_CostMaterialNum;
    public string m_CostMaterialSheetName = string.Empty;
    public List<PetEquipProperty> m_PropertyList;
    public PetEquipProperty m_BattleScore;
}

/// <summary>
/// The equipment slots of one pet.
/// </summary>
public class PetEquipInfo
{
    public ulong m_PetEntityId;
    public List<PetEquipItemInfo> m_AllEquipInfo;
}

/// <summary>
/// One property row of a pet equipment: its value now and after the next star (0 when maxed).
/// </summary>
public class PetEquipProperty
{
    public string m_PropertyName = string.Empty;
    public uint m_BeforeProValue;
    public uint m_AfterProValue;
}

/// <summary>
/// Another pet's equipment in the same slot, offered for a swap.
/// </summary>
public class ReplacePetEquipItem
{
    public PetEquipItemInfo m_PetEquipItem;
    public ulong m_PetEntityId;
    public uint m_PetLevel;
    public string m_PetName = string.Empty;
}

/// <summary>
/// One property of a pet equipment star as the sheet gives it.
/// </summary>
public class PetEquipDfnProperty
{
    public int ProFuc;
    public uint PropertyType;
    public int Value;
}
