/*
 * Keeps the wing training state: the wing config loaded from XML and the current stage and star
 * reported by the server. From these it builds property totals, red-point decisions and item sheet
 * lookups. A wing item sheet name is mapped through m_WingConfig.trainConfigs to a train sheet
 * name, and SheetManager resolves that name to a WingTrainSheet. OnRequestTrainningInfo and
 * SetWingStageInfo are the only methods here that change m_CurStage and m_CurStar. Every request
 * targets inv_type 1, slot 22, and the equipped item is read from enEquipment slot 22. Clear
 * resets the runtime state but keeps the loaded config.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteDex;

using ZentaRix;
using T3Sheets;
using INVENTORY;
using TInventory = INVENTORY.TInventory;
using Common;

public class CFashionWingManager : Singleton<CFashionWingManager>
{
    /// <summary>
    /// Only written through WingStageInfo; read only by GetCurPropertyChangeNum.
    /// OnRequestTrainningInfo does not update it.
    /// </summary>
    private PBWingJieInfo m_WingStageInfo;
    /// <summary>
    /// Null until ConfigLoaderManager calls LoadWingCfg; every lookup then yields null sheets.
    /// </summary>
    private PBWingConfig m_WingConfig;
    /// <summary>
    /// Stage and star last received from the server. ComputeProperty, GetTrainRuleBase and
    /// CanShowRedPoint all read them.
    /// </summary>
    private int m_CurStage;
    private int m_CurStar;
    public string m_CurWingAppear = string.Empty;

    public PBWingJieInfo WingStageInfo
    {
        get
        {
            return m_WingStageInfo;
        }
        set
        {
            m_WingStageInfo = value;
        }
    }
   

    public void Init()
    {
        // Registers the load and clear callbacks under "wing_config"; m_WingConfig stays null
        // until the loader runs LoadWingCfg.
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(EConfigID.eWingConfig, "wing_config", LoadWingCfg, ClearConfig);
    }
    /// <summary>
    /// Resets only the per-player state; m_WingConfig is released only by ClearConfig.
    /// </summary>
    public void Clear()
    {
        m_WingStageInfo = null;
        m_CurStage = 0;
        m_CurStar = 0;
        m_CurWingAppear = string.Empty;
    }
    private void LoadWingCfg(string xmlText)
    {
        // Empty text is logged and ignored, so any previously loaded config stays in use.
        if (string.IsNullOrEmpty(xmlText))
        {
            DebugLog.LogError("wing_config is null or  \"\"! ");
            return;
        }
        m_WingConfig = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<PBWingConfig>(xmlText);
    }
    private void ClearConfig()
    {
        m_WingConfig = null;
    }

    /// <summary>
    /// Linear scan that takes the first trainConfig whose wingSheet equals the name. With no match,
    /// trainsheetname stays empty and that empty name is what gets passed to SheetManager.
    /// </summary>
    private WingTrainSheet GetWingTrainSheetByWingSheetName(string sheetname)
    {
        if(null == m_WingConfig || null == m_WingConfig.trainConfigs || string.IsNullOrEmpty(sheetname))
        {
            return null;
        }

        string trainsheetname = string.Empty;
        for (int i = 0; i < m_WingConfig.trainConfigs.Count; i++)
        {
            PBTrainConfig trainconfig = m_WingConfig.trainConfigs[i];
            if (null == trainconfig)
            {
                continue;
            }
            if(trainconfig.wingSheet == sheetname)
            {
                trainsheetname = trainconfig.trainSheet;
                break;
            }
        }

        WingTrainSheet sheet = SheetManager.GetInstance().GetWingTrainSheet(trainsheetname);

        return sheet;
    }

    public List<PBProperty> GetProperties(string sheetname)
    {
        WingTrainSheet sheet = GetWingTrainSheetByWingSheetName(sheetname);
        // Always uses the stored current stage and star, whichever wing sheet name is passed.
        List<PBProperty> propertylist =  ComputeProperty(sheet, m_CurStage, m_CurStar);
        if (null == propertylist)
        {
            return null;
        }

        // Scales down some of the summed values before returning; the list is changed in place.
        TurnPropertyListValue(ref propertylist);

        return propertylist;
    }

    /// <summary>
    /// Sums properties over the first stage entries by array position, not by CurJie. Stages before
    /// the last count at that stage's MaxStar, and the last counts at star. For example, with stage
    /// 3 and star 2, entries 0 and 1 add at full MaxStar and entry 2 at 2 stars. Stage 0 yields an
    /// empty list, not null.
    /// </summary>
    private List<PBProperty> ComputeProperty(WingTrainSheet sheet, int stage, int star)
    {
        if (null == sheet)
        {
            return null;
        }

        WingTrainDfn[] trainlist = sheet.m_WingTrainList;
        if (null == trainlist || trainlist.Length <= 0)
        {
            return null;
        }

        List<PBProperty> propertylist = new List<PBProperty>();
        for (int i = 0; i < trainlist.Length && i < stage; i++)
        {
            WingTrainDfn train = trainlist[i];
            if (null == train || null == train.WingTrainBaseProperty || null == train.WingProperty)
            {
                continue;
            }

            // Only the entry at position stage-1 is the one still in progress.
            if (i < stage - 1)
            {
                ComputeStageProperties(train.WingProperty, train.WingTrainBaseProperty.MaxStar, ref propertylist);
            }
            else
            {
                ComputeStageProperties(train.WingProperty, star, ref propertylist);
            }
        }
        return propertylist;
    }

    /// <summary>
    /// UpgradeProperties are added once per stage, and TrainProperties are multiplied by the star
    /// count. For example, a train property of 50 with maxstar 4 adds 200.
    /// </summary>
    private void ComputeStageProperties(WingPropertyDfn wingProperty, int maxstar, ref List<PBProperty> propertyList)
    {
        if (null == wingProperty)
        {
            return;
        }

        if (null == propertyList)
        {
            propertyList = new List<PBProperty>();
        }
       
            if (null != wingProperty.UpgradeProperties && wingProperty.UpgradeProperties.Length > 0)
            {
                for (int i = 0; i < wingProperty.UpgradeProperties.Length; i++)
                {
                    DfnProperty dpro = wingProperty.UpgradeProperties[i];
                    if (null == dpro)
                    {
                        continue;
                    }
                    AddToList(dpro, ref propertyList, 1);
                }
            }
       
            if (null != wingProperty.TrainProperties && wingProperty.TrainProperties.Length > 0)
            {
                for (int i = 0; i < wingProperty.TrainProperties.Length; i++)
                {
                    DfnProperty dpro = wingProperty.TrainProperties[i];
                    if (null == dpro)
                    {
                        continue;
                    }
                    AddToList(dpro, ref propertyList, maxstar);
                }
            }
    }

    /// <summary>
    /// Merges by funcType and funcMode, adding value*star to the first existing match; otherwise it
    /// appends a new entry. For example, adding 30 twice with star 1 gives a single entry with
    /// value 60.
    /// </summary>
    private void AddToList(DfnProperty property, ref List<PBProperty> propertyList, int star=1)
    {
        if (null == property)
        {
            return;
        }
        if (null == propertyList)
        {
            propertyList = new List<PBProperty>();
        }
        for (int i = 0; i < propertyList.Count; i++)
        {
            PBProperty pro = propertyList[i];
            if (null == pro)
            {
                continue;
            }
            if (pro.funcType == (int)property.PropertyType && pro.funcMode == property.ProFuc)
            {
                pro.value += property.Value * star;
                return;
            }
        }
        PBProperty newpro = new PBProperty();
        newpro.funcType = (int)property.PropertyType;
        newpro.funcMode = property.ProFuc;
        newpro.value = property.Value * star;
        propertyList.Add(newpro);
    }

    /// <summary>
    /// funcType 23, and funcType 6 with funcMode 1, are divided by 1000 and truncated toward zero:
    /// 2500 becomes 2 and 999 becomes 0.
    /// </summary>
    private void TurnPropertyListValue(ref List<PBProperty> propertylist)
    {
        if (null == propertylist)
        {
            return;
        }

        for (int i = 0; i < propertylist.Count; i++)
        {
            PBProperty pro = propertylist[i];
            if (null == pro)
            {
                continue;
            }

            if (pro.funcType == 23 || (pro.funcType == 6 && pro.funcMode == 1))
            {
                pro.value = (int)(pro.value * 0.001f);
            }
        }
    }

    /// <summary>
    /// Returns false and sends nothing when slot 22 holds no item with a sheet. True means only
    /// that the request was sent.
    /// </summary>
    public bool RequestTrainningInfo()
    {
        GameItemSlot winginfo = PlayerInvManager.GetInstance().GetItem(TInventory.enEquipment, 22);
        if (null == winginfo || null == winginfo.GetSheet())
        {
            return false;
        }
        T3MsgHandle.MsgFashion.SendTrainingInfoRequest(new PBMsgSlot()
        {
            inv_type = 1,
            slot = 22,
        });
        return true;
    }

    /// <summary>
    /// The refresh event carries wing_info, slot_info and isUpgrade in that order, and listeners
    /// must read them in the same order. Stage and star are stored before the red-point event is
    /// raised.
    /// </summary>
    public void OnRequestTrainningInfo(PBWingJieInfo wing_info, PBMsgSlot slot_info, bool isUpgrade = false)
    {
        if (null == wing_info || null == slot_info)
        {
            return;
        }

        ClientEvent ce = ClientEventManager.GetInstance().AddEvent(GameEventID.GEWingTrainingRefresh);
        if (null != ce)
        {
            ce.AddParameter(wing_info);
            ce.AddParameter(slot_info);
            ce.AddParameter(isUpgrade);
        }

        m_CurStage = wing_info.cur_jie;
        m_CurStar = wing_info.cur_star;

        FenteDex.ClientEventManager.GetInstance().AddEvent(GameEventID.GEWingTrainRedPoint);
    }

    /// <summary>
    /// Changes nothing locally; stage and star change only when a response reaches
    /// OnRequestTrainningInfo or SetWingStageInfo.
    /// </summary>
    public void RequestWingTraining()
    {
        T3MsgHandle.MsgFashion.SendWingTrainRequest(new PBMsgSlot()
        {
            inv_type = 1,
            slot = 22,
        });
    }

    public void RequestWingUpgrade()
    {
        T3MsgHandle.MsgFashion.SendWingUpgradeRequest(new PBMsgSlot()
        {
            inv_type = 1,
            slot = 22,
        });
    }

    /// <summary>
    /// Updates stage and star only: it raises no event and leaves WingStageInfo as it was.
    /// </summary>
    public void SetWingStageInfo(PBWingTrainInfoNotice notice)
    {
        if (null == notice)
        {
            return;
        }

        m_CurStage = notice.cur_jie;
        m_CurStar = notice.cur_star;
    }

    public void RequestSelectedStageWingInfo(int stage)
    {
        PBMsgSlot slot = new PBMsgSlot();
        slot.inv_type = 1;
        slot.slot = 22;

        T3MsgHandle.MsgFashion.RequestSelectedStageWingInfo(stage, slot);
    }

    /// <summary>
    /// Passes the response on as the single event parameter and leaves the current stage and star
    /// untouched, so previewing another stage does not alter the current state.
    /// </summary>
    public void RefreshSelectedStageWingInfo(PBMsgWingProResponse response)
    {
        if (null == response || null == response.slot_info || null == response.wing_pro)
        {
            return;
        }
        ClientEvent ce = ClientEventManager.GetInstance().AddEvent(GameEventID.GEWingSelectStageRefresh);
        if (null != ce)
        {
            ce.AddParameter(response);
        }
    }

    /// <summary>
    /// Returns num minus the value at position index in cur_pro.properties. For example, num 120
    /// against a stored 100 gives 20. An index past the end, or pointing at a null entry, gives 0.
    /// </summary>
    public int GetCurPropertyChangeNum(int num, int index)
    {
        if (null == m_WingStageInfo || null == m_WingStageInfo.cur_pro || null == m_WingStageInfo.cur_pro.properties)
        {
            return 0;
        }
        for (int i = 0; i < m_WingStageInfo.cur_pro.properties.Count; i++)
        {
            PBProperty property = m_WingStageInfo.cur_pro.properties[i];
            if (null == property)
            {
                continue;
            }

            if (index == i)
            {
                return num - property.value;
            }
        }

        return 0;
    }

    /// <summary>
    /// With stage at or past the maximum, no dot is shown. A maximum of -1 means it could not be
    /// determined, and the check is skipped. Otherwise the dot shows if a star can be trained
    /// (enough CostSheet items and star below MaxStar) or the stage can be raised (at MaxStar with
    /// enough CostSheetUpJie items). For example, CostCount 5, 6 items held and star 3 of 10 gives
    /// true.
    /// </summary>
    public bool CanShowRedPoint()
    {
        int maxstage = GetMaxStage();
        if (maxstage > 0 && this.m_CurStage >= maxstage)
        {
            return false;
        }
        // The rule for the current stage; null when nothing is equipped, no sheet maps, or no
        // entry has that CurJie.
        WingTrainBase trainRule = GetCurrentTrainRule();
        if (null == trainRule)
        {
            return false;
        }
        int starCount = PlayerInvManager.GetInstance().GetItemCount(trainRule.CostSheet, TItemAssemble.enBagEquip);
        int crystalCount = PlayerInvManager.GetInstance().GetItemCount(trainRule.CostSheetUpJie, TItemAssemble.enBagEquip);
        bool train = starCount >= trainRule.CostCount && this.m_CurStar < trainRule.MaxStar;
        bool upgrade = this.m_CurStar >= trainRule.MaxStar && crystalCount >= trainRule.CostCountUpJie;

        return train || upgrade;
    }

    /// <summary>
    /// Follows the equipped item's sheet name to its train sheet, then picks the rule for
    /// m_CurStage.
    /// </summary>
    private WingTrainBase GetCurrentTrainRule()
    {
        GameItemSlot winginfo = PlayerInvManager.GetInstance().GetItem(TInventory.enEquipment, 22);
        if (null == winginfo || null == winginfo.GetSheet())
        {
            return null;
        }
        string wingname = winginfo.GetSheetName();

        WingTrainSheet sheet = GetWingTrainSheetByWingSheetName(wingname);

        return GetTrainRuleBase(sheet, m_CurStage);
    }
    /// <summary>
    /// Matches by CurJie and returns the first hit, unlike ComputeProperty, which indexes by
    /// position.
    /// </summary>
    private WingTrainBase GetTrainRuleBase(WingTrainSheet sheet, int stage)
    {
        if (null == sheet)
        {
            return null;
        }
        WingTrainDfn[] wingTrainList = sheet.m_WingTrainList;
        if (null == wingTrainList)
        {
            return null;
        }
        for (int i = 0; i < wingTrainList.Length; i++)
        {
            WingTrainDfn wingTrain = wingTrainList[i];
            if (null == wingTrain || null == wingTrain.WingTrainBaseProperty)
            {
                continue;
            }
            if (wingTrain.WingTrainBaseProperty.CurJie == stage)
            {
                return wingTrain.WingTrainBaseProperty;
            }
        }

        return null;
    }

    /// <summary>
    /// Takes the CurJie of the last list entry as the maximum stage; any missing piece gives -1.
    /// </summary>
    private int GetMaxStage()
    {
        GameItemSlot winginfo = PlayerInvManager.GetInstance().GetItem(TInventory.enEquipment, 22);
        if (null == winginfo || null == winginfo.GetSheet())
        {
            return -1;
        }
        string wingname = winginfo.GetSheetName();
        WingTrainSheet sheet = GetWingTrainSheetByWingSheetName(wingname);
        if (null == sheet)
        {
            return -1;
        }
        WingTrainDfn[] wingTrainList = sheet.m_WingTrainList;
        if (null == wingTrainList || wingTrainList.Length <= 0)
        {
            return -1;
        }
        WingTrainDfn trainDef = wingTrainList[wingTrainList.Length - 1];
        if (null == trainDef || null == trainDef.WingTrainBaseProperty)
        {
            return -1;
        }

        return trainDef.WingTrainBaseProperty.CurJie;
    }

    /// <summary>
    /// Resolves the item sheet named by the current rule's ChangeSheep; null when there is no
    /// current rule.
    /// </summary>
    public ItemSheet GetOriginWingSheet()
    {
        WingTrainBase trainRule = GetCurrentTrainRule();
        if (null == trainRule)
        {
            return null;
        }

        ItemSheet item = SheetManager.GetInstance().GetItemSheet(trainRule.ChangeSheep);

        return item;
    }

    public byte GetCurEquipWingStyleId()
    {
        GameItemSlot equipWing = PlayerInvManager.GetInstance().GetItem(TInventory.enEquipment, 22);
        if (null != equipWing && null != equipWing.GetSheet())
        {
            // The dye style id is cast to byte, keeping its low 8 bits; 0 means no equipped wing
            // with a sheet.
            return (byte)equipWing.GetDyeStyleId();
        }

        return 0;
    }

    /// <summary>
    /// Uses the sheet's sheetID.Name; a null sheet or sheetID gives null.
    /// </summary>
    public ItemSheet GetCurStageWingSheet(ItemSheet sheet)
    {
        if (null == sheet || null == sheet.sheetID)
        {
            return null;
        }

        return GetCurStageWingSheet(sheet.sheetID.Name);
    }

    /// <summary>
    /// Pairs the given sheet name with the stored m_CurStage, which comes from the equipped wing,
    /// not from this sheet.
    /// </summary>
    public ItemSheet GetCurStageWingSheet(string sheetname)
    {
        WingTrainSheet trainSheet = GetWingTrainSheetByWingSheetName(sheetname);

        WingTrainBase trainRule = GetTrainRuleBase(trainSheet, m_CurStage);
        if (null == trainRule)
        {
            return null;
        }

        return SheetManager.GetInstance().GetItemSheet(trainRule.ChangeSheep);
    }
}
