/*
 * Shows pets in a selection list and announces the chosen pet. OnInitItem picks the source list by
 * CommonSelectManager's select type: PetEquipManager's list for pet-equip selection,
 * GetFilteredPetListEx for inheriting, GetFilteredPetList otherwise. It caches that list in
 * mPetList. The row shows the pet sheet's icon, the pet's name and level and, in equip selection
 * only, a fighting or guard label. Clicking selects the row, raises GEPetSelect with the cached
 * PBPetInfo and closes "skill_select_panel" if visible. Base class handling runs after both
 * initialisation and the click.
 */
using System.Collections.Generic;
using Engine.Utility;
using ZentaRix;
using FenteDex;
using T3Sheets;
using Common;
using T3StringManager;

//宠物选择
class CPetSelectItem : CSelectItemParent
{
    /// <summary>
    /// Filled by OnInitItem and read by HandleSelectItemEvent, so a click before initialisation
    /// raises nothing.
    /// </summary>
    private List<PBPetInfo> mPetList;
    /// <summary>
    /// Pet shown in this row, which the icon-click tooltip uses.
    /// </summary>
    private PBPetInfo m_PetInfo;
    public CPetSelectItem()
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInitItem()
    {
        CommonSelectType commonSelectType = FenteDex.Singleton<CommonSelectManager>.GetInstance().GetCommonSelectType();
        if (commonSelectType == CommonSelectType.CST_PetEquipSelect)
        {
            mPetList = PetEquipManager.GetInstance().GetPetList();
        }
        else if (commonSelectType == CommonSelectType.CST_PetInherit)
        {
            mPetList = PetManager.GetInstance().GetFilteredPetListEx();
        }
        else
        {
            mPetList = PetManager.GetInstance().GetFilteredPetList();
        }
        
        // An empty list, an out-of-range index or a null pet returns before the base setup at the
        // end.
        if (mPetList == null || mPetList.Count <= 0 || mIndex >= mPetList.Count)
        {
            return;
        }

        PBPetInfo petInfo = mPetList[mIndex];
        if (petInfo == null)
        {
            return;
        }

        this.m_PetInfo = petInfo;
        PetSheet petSheet = SheetManager.GetInstance().GetSheetByID(petInfo.sheet_id) as PetSheet;
        if (petSheet == null)
        {
            return;
        }

        //Icon
        if (m_UIItem != null)
        {
            m_UIItem.SetPet(petSheet);
            if (commonSelectType == CommonSelectType.CST_PetEquipSelect)
            {
                // Only pet-equip selection hooks an icon click to the pet tooltip.
                m_UIItem.SetOnClicked(OnClickItemClick);
            }
        }

        if (m_ItemName != null)
        {
            m_ItemName.text = petInfo.name;
        }

        if (m_Level != null)
        {
            // The localised "petbattle_level" text is a format string with the level as argument
            // {0}.
            m_Level.text = string.Format(StringManagerParser.instance().GetStaticStringVal("petbattle_level"), petInfo.level.ToString());
        }

        if (m_StateLabel != null)
        {
            string desc = string.Empty;
            // The active pet takes precedence over a guard pet; other select types always get an
            // empty label.
            if (commonSelectType == CommonSelectType.CST_PetEquipSelect)
            {
                if (petInfo.entity_id == PetManager.GetInstance().m_PetActiveId)
                {
                    desc = StringManagerParser.instance().GetStaticStringVal("FightPet");
                }
                else if (PetManager.GetInstance().IsGuardPet(petInfo.entity_id))
                {
                    desc = StringManagerParser.instance().GetStaticStringVal("GuardPet");
                }
            }
            m_StateLabel.text = desc;
        }
        
        // Runs last, so every early return above skips it.
        base.OnInitItem();
    }

    public override void OnClickSelectItem()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }

        HandleSelectItemEvent();
        // Base handling follows the event and the window close.
        base.OnClickSelectItem();
    }
    
    public void HandleSelectItemEvent()
    {
        if (mPetList == null || mPetList.Count <= 0 || mIndex >= mPetList.Count)
        {
            return;
        }

        PBPetInfo petInfo = mPetList[mIndex];
        if (petInfo == null)
        {
            return;
        }

        // 通知相应界面进行处理
        ClientEvent newEvent = ClientEventManager.GetInstance().AddEvent(GameEventID.GEPetSelect);
        if (newEvent != null)
        {
            newEvent.AddParameter(petInfo);
        }
        
        // The close is requested only while that panel is visible.
        if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
        }
    }

    /// <summary>
    /// Falls back to the filtered list only when nothing is cached and ignores the select type.
    /// </summary>
    List<PBPetInfo> GetPetList()
    {
        if (mPetList == null)
        {
            mPetList = PetManager.GetInstance().GetFilteredPetList();
        }

        return mPetList;
    }

    private void OnClickItemClick(UIGameItemEx2 gameItem)
    {
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowPetToolTip(m_PetInfo);
    }
}
