/*
 * Plain data holders: a battle pet's display stats, and class-value ranges with the replacement
 * costs GetReplaceCost reads.
 */
using T3Sheets;

public class CBattlePetUIData
{
    public int m_PetLevel;
    public string m_PetName;
    public UnityEngine.Color m_PetNameColor;
    public int m_nCurHp;
    public int m_nMaxHp;
    public int m_nCurMp;
    public int m_nMaxMp;
    public ulong m_EntityID;
}

public class PetEquipReplaceCost
{
    public int m_MinClassValue;
    public int m_MaxClassValue;
    public int m_CostValue;
}
