/*
 * Holds the shared state behind the generic select panel, skill_select_panel, and loads the pet
 * skill atlas config. A caller sets the select type, OK callback, title and button state through
 * InitSelectInfo or ShowItemSelect. It then fills either the item sheet and count lists or the
 * inventory location list, and the row classes read these lists by index. A chosen row passes its
 * data back through HandleOkBtnClicked to the stored callback. Checkbox states and a bounded
 * multi-selection list are kept per row index, and ClearAllData resets the lists between uses.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;
using System;
using Common;

class CommonSelectManager : FenteDex.Singleton<CommonSelectManager>
{
    /// <summary>
    /// Callback run when a choice is confirmed. Its argument is whatever the row passes, such as an
    /// ItemSheet, a TInvLocation or null.
    /// </summary>
    public delegate void OkBtnClicked(object param = null);

    private OkBtnClicked m_OkBtnClicked;
    private CommonSelectType m_CommonSelectType;
    /// <summary>
    /// Read by RemoveSelectIndexList as the largest number of indices kept in mSelectIndexList.
    /// </summary>
    public int m_TotalSelectNum;
    public ItemSheet m_ShowGiftSheet;
    public uint m_WareSlotNum;
    public DfnEnchantOneCost mCurrDfnEnchantOneCost;
    private string mPanelTitle = string.Empty;
    private bool mBtnIsEnable = true;
    public List<DfnEnchantOneCost> mDfnEnchantOneCostList = new List<DfnEnchantOneCost>();
    public List<int> mSelectIndexList = new List<int>();

    public CommonSelectManager()
    {
    }

    /// <summary>
    /// Sets up the panel without touching the data lists, so these must be filled separately. The
    /// defaults give the generic title key and an enabled button.
    /// </summary>
    public void InitSelectInfo(CommonSelectType selectType, OkBtnClicked okBtnDelegate = null, string panelTitle = "cst_default_title", bool isEnable = true)
    {
        m_CommonSelectType = selectType;
        m_OkBtnClicked = okBtnDelegate;
        mPanelTitle = panelTitle;
        mBtnIsEnable = isEnable;
    }

    /// <summary>
    /// Stores the given list itself as InvLocations, then opens skill_select_panel. The button's
    /// enabled state is left as it was.
    /// </summary>
    public void ShowItemSelect(CommonSelectType selectType, OkBtnClicked okBtnDelegate, List<INVENTORY.TInvLocation> invLocations, string panelTitle = "cst_default_title")
    {
        m_CommonSelectType = selectType;
        m_OkBtnClicked = okBtnDelegate;
        InvLocations = invLocations;
        mPanelTitle = panelTitle;
        GameUIManager.instance.ShowWindow("skill_select_panel", true, null, null);
    }

    public CommonSelectType GetCommonSelectType()
    {
        return m_CommonSelectType;
    }

    public string GetPanelTitle()
    {
        if (mPanelTitle == string.Empty) { return "cst_default_title"; }
        return mPanelTitle;
    }

    public bool BtnEnable
    {
        get { return mBtnIsEnable; }
        set { mBtnIsEnable = value; }
    }

    /// <summary>
    /// Resets the data lists, the checkbox states, the selection list and PlayerInvManager's gift
    /// list. The select type, callback, title and button state are kept.
    /// </summary>
    public void ClearAllData()
    {
        ClearItemSheetsInfo();
        ClearInvLocations();
        ClearCheckBoxSelectDictStatus();
        ClearSelectIndexList();
        FenteDex.Singleton<PlayerInvManager>.GetInstance().ClearOpenGiftListData();
    }

    public bool IsAllCheckBoxSelected { get; set; }

    /// <summary>
    /// Maps row index to checkbox state. It is created on the first SetCheckBoxSelectDictStatus
    /// call and set to null on clear, so an index never set reads as unchecked.
    /// </summary>
    private Dictionary<int, bool> CheckBoxSelectDict { get; set; }

    public void ClearCheckBoxSelectDictStatus()
    {
        if (CheckBoxSelectDict != null) CheckBoxSelectDict.Clear();
        CheckBoxSelectDict = null;
    }

    public void SetCheckBoxSelectDictStatus(int index, bool value)
    {
        if (CheckBoxSelectDict == null)
        {
            CheckBoxSelectDict = new Dictionary<int, bool>();
        }
        // Adds a new index or overwrites an existing one, so repeated toggles keep a single entry
        // per index.
        if (!CheckBoxSelectDict.ContainsKey(index))
        {
            CheckBoxSelectDict.Add(index, value);
        }
        else
        {
            CheckBoxSelectDict[index] = value;
        }
    }

    public bool IsCheckBoxSelected(int index)
    {
        bool isSelected = false;
        if (CheckBoxSelectDict != null && CheckBoxSelectDict.ContainsKey(index))
        {
            isSelected = CheckBoxSelectDict[index];
        }
        return isSelected;
    }

    /// <summary>
    /// Returns false when no state has been stored, even when status is false. Otherwise it returns
    /// true only if every stored index matches status. Indices never toggled are absent from the
    /// dictionary and are not checked.
    /// </summary>
    public bool IsAllCheckBoxSelectEqualsStatus(bool status)
    {
        if (CheckBoxSelectDict == null || CheckBoxSelectDict.Keys == null) { return false; }
        foreach (int key in CheckBoxSelectDict.Keys)
        {
            if (IsCheckBoxSelected(key) != status) { return false; }
        }
        return true;
    }

    /// <summary>
    /// ItemSheets and ItemSheetCounts are parallel lists, and entry i of each describes the same
    /// row. AddItemSheetInfo keeps them in step by adding to both.
    /// </summary>
    private List<ItemSheet> ItemSheets { get; set; }

    private List<int> ItemSheetCounts { get; set; }

    public List<ItemSheet> GetItemSheets()
    {
        return ItemSheets;
    }

    public List<int> GetItemSheetCounts()
    {
        return ItemSheetCounts;
    }

    public void ClearItemSheetsInfo()
    {
        if (ItemSheets != null) ItemSheets.Clear();
        ItemSheets = null;
        if (ItemSheetCounts != null) ItemSheetCounts.Clear();
        ItemSheetCounts = null;
    }

    /// <summary>
    /// Both lists are created on first use. A null sheet is still added, and the charge row then
    /// stops after clearing its data.
    /// </summary>
    public void AddItemSheetInfo(ItemSheet itemSheet, int count)
    {
        if (ItemSheets == null) { ItemSheets = new List<ItemSheet>(); }
        if (ItemSheets != null) { ItemSheets.Add(itemSheet); }
        if (ItemSheetCounts == null) { ItemSheetCounts = new List<int>(); }
        if (ItemSheetCounts != null) { ItemSheetCounts.Add(count); }
    }

    private List<INVENTORY.TInvLocation> InvLocations { get; set; }

    public List<INVENTORY.TInvLocation> GetInvLocations()
    {
        return InvLocations;
    }

    public void AddInvLocationInfo(INVENTORY.TInvLocation loc)
    {
        if (InvLocations == null) { InvLocations = new List<INVENTORY.TInvLocation>(); }
        if (InvLocations != null) { InvLocations.Add(loc); }
    }

    public void ClearInvLocations()
    {
        if (InvLocations != null) InvLocations.Clear();
        InvLocations = null;
    }

    /// <summary>
    /// Does nothing without a stored callback, so a confirmed choice then has no effect.
    /// </summary>
    public void HandleOkBtnClicked(object param = null)
    {
        if (m_OkBtnClicked != null)
        {
            m_OkBtnClicked(param);
        }
    }

    /// <summary>
    /// Toggles the index: if it is present it is removed, and if it is absent it is appended. When
    /// appending pushes the count past m_TotalSelectNum, the oldest entry is dropped. Example: with
    /// a cap of 2 and the list [3,5], toggling 7 gives [3,5,7] and then [5,7], and toggling 5 next
    /// gives [7]. With a cap of 0, any appended index is removed at once.
    /// </summary>
    public void RemoveSelectIndexList(int index)
    {
        if (mSelectIndexList == null) { return; }
        int foundPos = mSelectIndexList.IndexOf(index);
        if (foundPos != -1)
        {
            mSelectIndexList.RemoveAt(foundPos);
        }
        else
        {
            mSelectIndexList.Add(index);
            if (mSelectIndexList.Count > FenteDex.Singleton<CommonSelectManager>.GetInstance().m_TotalSelectNum)
            {
                mSelectIndexList.RemoveAt(0);
            }
        }
    }

    public bool FindInSelectIndexList(int index)
    {
        if (mSelectIndexList == null || mSelectIndexList.Count == 0) { return false; }
        return mSelectIndexList.Contains(index);
    }

    /// <summary>
    /// Builds one SelectUnit per selected index, in selection order, pairing the stored inventory
    /// location with its sheet ID. Indices outside the location list are skipped, and the sheet ID
    /// stays unset when the sheet is missing. Returns null, not an empty list, when nothing is
    /// selected or no locations are stored.
    /// </summary>
    public List<SelectUnit> GetSelectMountRuneList()
    {
        if (mSelectIndexList == null || mSelectIndexList.Count == 0 || InvLocations == null) { return null; }
        List<SelectUnit> result = new List<SelectUnit>();
        foreach (int selectIndex in mSelectIndexList)
        {
            if (selectIndex < 0 || selectIndex >= InvLocations.Count) { continue; }
            SelectUnit unit = new SelectUnit();
            unit.mItemSlot = InvLocations[selectIndex];
            ItemSheet sheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(InvLocations[selectIndex]);
            if (sheet != null && sheet.sheetID != null)
            {
                unit.mSheetID = sheet.sheetID.ID;
            }
            result.Add(unit);
        }
        return result;
    }

    public void ClearSelectIndexList()
    {
        if (mSelectIndexList == null) { return; }
        mSelectIndexList.Clear();
    }
}

/// <summary>
/// One pet skill entry built by LoadConfig. m_ID is the ID parsed from the atlas config, and
/// m_Level is its 1-based position within its atlas child.
/// </summary>
public class CPetSkillCfg
{
    /*
    灵兽等级 或 技能ID
    */
     public int m_ID; 
     public int m_Level;
}

/// <summary>
/// m_IDStrs holds colon-separated IDs read from the id attribute, which LoadConfig splits. For
/// example, "101:102:103" gives IDs 101, 102 and 103 at levels 1, 2 and 3.
/// </summary>
public class CPetSkillAtlasChildCfg
{
    /*
     技能图集子类型
     每种子类型包含五个技能
    */
    [System.Xml.Serialization.XmlAttribute("id")]
    public string m_IDStrs = string.Empty; 
}

/// <summary>
/// Root of the pet_skill_atlas XML, which LoadConfig deserializes whole.
/// </summary>
[System.Xml.Serialization.XmlRoot("pet_skill_atlas")]
public class CPetSkillAtlasCfg
{
    /*
     技能图集配置表
    */
    [System.Xml.Serialization.XmlElement(ElementName = "pet_skill_atlas_child")]
    public List<CPetSkillAtlasChildCfg> m_CPetSkillAltasChildCfg;
}

/// <summary>
/// Loads the pet skill atlas config and serves skill tooltip data by a flat index across all atlas
/// children, in config order.
/// </summary>
public class PetSkillAltasManager : FenteDex.Singleton<PetSkillAltasManager>
{
    private CPetSkillAtlasCfg mCfg;
    private List<CPetSkillCfg> mCPetSkillCfg;

    /// <summary>
    /// Built from mCPetSkillCfg on the first request and returned from the cache after that.
    /// </summary>
    private List<BattleModule.SkillUIInfoDataForTips> mSkillUIInfoData = null;
    private List<BattleModule.SkillUIInfoDataForTips> GetSkillUIInfoDatas()
    {
        if (mSkillUIInfoData != null) { return mSkillUIInfoData; }
        if (mCPetSkillCfg == null) { return null; }
        mSkillUIInfoData = new List<BattleModule.SkillUIInfoDataForTips>();
        BattleModule.SkillUIInfoDataForTips data = null;
        foreach (CPetSkillCfg cfg in mCPetSkillCfg)
        {
            data = new BattleModule.SkillUIInfoDataForTips();
            // The as-cast gives null if the config object is not a SkillUIInfoData. The entry is
            // still added, so the indices stay aligned with mCPetSkillCfg.
            data.m_UiInfo = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetConfigData(BattleModule.BattleCfgType.SkillUIInfo, cfg.m_ID) as BattleModule.SkillUIInfoData;

            data.m_Level = cfg.m_Level;

            mSkillUIInfoData.Add(data);
        }

        return mSkillUIInfoData;
    }

    public int GetSkillUIInfoDataCount()
    {
        if (GetSkillUIInfoDatas() == null) { return 0; }
        return GetSkillUIInfoDatas().Count;
    }

    public BattleModule.SkillUIInfoDataForTips GetSkillUIInfoDataByIndex(int index)
    {
        // Returns null before the config is loaded. After that, an index outside the list also
        // gives null.
        if (mCPetSkillCfg == null) { return null; }
        List<BattleModule.SkillUIInfoDataForTips> mSkillUIInfoDatas = GetSkillUIInfoDatas();
        if (index < 0 || index >= mSkillUIInfoDatas.Count) { return null; }
        return mSkillUIInfoDatas[index];
    }

    public List<CPetSkillAtlasChildCfg> GetPetSkillAtlasChildCfgs()
    {
        if (mCfg == null) { return null; }
        return mCfg.m_CPetSkillAltasChildCfg;
    }

    public void Init()
    {
        // Registers LoadConfig and ClearConfigData with the config loader under the
        // pet_skill_atlas name. Nothing is parsed here.
        FenteDex.Singleton<FenteDex.ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.ePetSkillAtlasConfig, "pet_skill_atlas", LoadConfig, ClearConfigData);
    }



    private void LoadConfig(string xmlText)
    {
		if (string.IsNullOrEmpty(xmlText)) { return; }
        try
        {
            mCfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<CPetSkillAtlasCfg>(xmlText);

            // The list is created only if it is null, so a second load without a clear appends to
            // the entries already there.
            if(mCPetSkillCfg == null){
                mCPetSkillCfg = new List<CPetSkillCfg>();
            }
            CPetSkillCfg cfg = null; 
            List<CPetSkillAtlasChildCfg> cfgList = GetPetSkillAtlasChildCfgs();
            if (cfgList != null)
            {
                foreach (CPetSkillAtlasChildCfg sckill_atlas_data in cfgList)
	            {
                    string[] skillStrs = sckill_atlas_data.m_IDStrs.Split(':');
                    for (int i = 0, count = skillStrs.Length; i < count; i++)
                    {
                        cfg= new CPetSkillCfg();
                        // A part that does not parse leaves m_ID at 0, and the entry is still
                        // added with its level.
                        int.TryParse(skillStrs[i],out cfg.m_ID);
                        // The level is the 1-based position within this child, so every child
                        // starts again at level 1.
                        cfg.m_Level = i + 1;
                        mCPetSkillCfg.Add(cfg);
                    }
	            }
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged. mCfg may already be set, and some entries may already be
            // added, before the failure.
            Debug.LogWarning("load CPetSkillAltasCfg error : " + ex.ToString());
        }
      }


    private void ClearConfigData()
    {
        if (mCPetSkillCfg != null) mCPetSkillCfg.Clear();
        mCPetSkillCfg = null;
        if (mCfg != null && mCfg.m_CPetSkillAltasChildCfg != null)
            mCfg.m_CPetSkillAltasChildCfg.Clear();
        mCfg = null;
    }
}
