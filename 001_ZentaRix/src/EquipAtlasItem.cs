/*
 * Drives one recipe row of the equipment compose list. The row takes the CombineInfo at its index
 * from the atlas manager and shows the target item, the designer item, the legacy item and up to
 * three materials. It counts each of these in the bag through PlayerInvManager, using an unbind
 * flag copied from CEquipProducePanel. If any requirement falls short, the compose button is
 * disabled and the dot hidden; otherwise the button is enabled and the dot follows the manager's
 * role check. The compose button passes the stored designer and legacy locations to
 * T3MsgHandle.MsgItem.SendComponse. Each icon click shows a tooltip, then selects the row, which
 * raises GEEquipProduceAtlasChanged carrying the row index.
 */
using Common;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 装备合成界面item列表
/// sift list中一个item
/// </summary>
public class EquipAtlasItem : UIListItem
{
    private GameObject m_TargetObj = null;
    private UIGameItemEx2 m_TargetUIItem = null;
    private GameObject m_DesignerObj = null;
    private UIGameItemEx2 m_DesignerUIItem = null;
    private GameObject m_LegacyitemObj = null;
    private UIGameItemEx2 m_LegacyUIItem = null;
    /// <summary>
    /// The first bag location found for the designer item, or null when none is owned.
    /// OnClickComposeBtn sends it.
    /// </summary>
    private INVENTORY.TInvLocation mDesignerLoc = null;
    /// <summary>
    /// The first bag location found for the legacy item, or null when none is owned.
    /// OnClickComposeBtn sends it.
    /// </summary>
    private INVENTORY.TInvLocation mLegacyLoc = null;
    private UIButton m_ComposeBtn = null;
    /// <summary>
    /// Fixed at three slots. A recipe listing more materials shows only its first three.
    /// </summary>
    private GameObject[] m_Material = new GameObject[3];
    private UIGameItemEx2[] m_MaterialUIItem = new UIGameItemEx2[3];
    private UISprite m_Select = null;
    private UISprite m_Dot = null;
    /// <summary>
    /// Copied from the panel at each init. Bag counting and the compose request use the same value.
    /// </summary>
    private bool mIsUnBind = false;

    private void Awake()
    {
        m_TargetObj = ObjectCommon.GetChild(gameObject, "it0", false);
        if (m_TargetObj != null)
        {
            m_TargetUIItem = m_TargetObj.GetComponent<UIGameItemEx2>();
            if (m_TargetUIItem == null)
            {
                m_TargetUIItem = m_TargetObj.AddComponent<UIGameItemEx2>();
                m_TargetUIItem.SetOnClicked(OnTargetClicked);
            }
        }
        m_DesignerObj = ObjectCommon.GetChild(gameObject, "it1", false);
        if (m_DesignerObj != null)
        {
            m_DesignerUIItem = m_DesignerObj.GetComponent<UIGameItemEx2>();
            if (m_DesignerUIItem == null)
            {
                m_DesignerUIItem = m_DesignerObj.AddComponent<UIGameItemEx2>();
                m_DesignerUIItem.SetOnClicked(OnDesignerClicked);
            }
        }
        m_LegacyitemObj = ObjectCommon.GetChild(gameObject, "it2", false);
        if (m_LegacyitemObj != null)
        {
            m_LegacyUIItem = m_LegacyitemObj.GetComponent<UIGameItemEx2>();
            if (m_LegacyUIItem == null)
            {
                m_LegacyUIItem = m_LegacyitemObj.AddComponent<UIGameItemEx2>();
                m_LegacyUIItem.SetOnClicked(OnLegacyClicked);
            }
        }
        for (int i = 0; i < 3; ++i)
        {
            // Slot i maps to the child named "it" + (i + 3): i = 0 gives it3, and i = 2 gives it5.
            m_Material[i] = ObjectCommon.GetChild(gameObject, "it" + (i + 3), false);
            if (m_Material[i] != null)
            {
                m_MaterialUIItem[i] = m_Material[i].GetComponent<UIGameItemEx2>();
                if (m_MaterialUIItem[i] == null)
                {
                    m_MaterialUIItem[i] = m_Material[i].AddComponent<UIGameItemEx2>();
                    m_MaterialUIItem[i].SetOnClicked(OnMaterialClicked);
                }
            }
        }
        m_ComposeBtn = ObjectCommon.GetChildUIButton(gameObject, "Btn0");
        if (m_ComposeBtn != null)
        {
            EventDelegate.Set(m_ComposeBtn.onClick, OnClickComposeBtn);
        }
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "ss3");
        if (m_Select != null)
        {
            m_Select.gameObject.SetActive(false);
        }
        UIButton itemBtn = gameObject.GetComponent<UIButton>();
        if (itemBtn != null)
        {
            // A click anywhere on the row goes through the same selection path as the icon clicks.
            EventDelegate.Set(itemBtn.onClick, OnClickSelectBtn);
        }
        m_Dot = ObjectCommon.GetChildUISprite(gameObject, "dot");
        if (m_Dot != null)
        {
            m_Dot.gameObject.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        m_TargetObj = null;
        if (m_TargetUIItem != null)
        {
            m_TargetUIItem.Clear();
        }
        m_TargetUIItem = null;
        m_DesignerObj = null;
        if (m_DesignerUIItem != null)
        {
            m_DesignerUIItem.Clear();
        }
        m_DesignerUIItem = null;
        m_LegacyitemObj = null;
        if (m_LegacyUIItem != null)
        {
            m_LegacyUIItem.Clear();
        }
        m_LegacyUIItem = null;
        if (m_Material != null)
        {
            System.Array.Clear(m_Material, 0, m_Material.Length);
        }
        if (m_MaterialUIItem != null)
        {
            for (int i = 0; i < m_MaterialUIItem.Length; ++i)
            {
                if (m_MaterialUIItem[i] == null)
                {
                    continue;
                }
                m_MaterialUIItem[i].Clear();
            }           
        }
        m_ComposeBtn = null;
        m_Select = null;
        mDesignerLoc = null;
        mLegacyLoc = null;
        m_Dot = null;
    }

    public override void OnInitItem()
    {
        // Refreshed before counting, so a change to the panel flag takes effect on the next init.
        mIsUnBind = CEquipProducePanel.mIsUnBind;
        List<FenteDex.CombineInfo> combineList = FenteDex.Singleton<EquipAtlasManager>.GetInstance().GetEquipAtlasSift();
        if (combineList == null)
        {
            return;
        }
        T3Sheets.ItemSheet itemSheet = null;
        T3Sheets.ItemSheet roleSheet = null;
        int itemCount = 0;
        // Starts true and is cleared by any missing legacy or designer item, or by any material
        // owned below its required count. It decides the dot and the compose button.
        bool isToolTipChecked = true;
        List<INVENTORY.TInvLocation> locList = null;
        if (mIndex > -1 && mIndex < combineList.Count)
        {
            FenteDex.CombineInfo info = combineList[mIndex];
            if (info == null)
            {
                return;
            }
            itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(info.Target) as T3Sheets.ItemSheet;
            if (itemSheet == null)
            {
                return;
            }
            // The target sheet is kept here because itemSheet is reused below for the legacy,
            // designer and material sheets.
            roleSheet = itemSheet;
            if (m_TargetUIItem != null)
            {
                m_TargetUIItem.SetSheet(itemSheet,false);
            }
            Debug.Log(itemSheet.m_Name + "                 " + itemSheet.sheetID.Name);
            // If the legacy or designer sheet is missing, the method returns early and leaves the
            // later slots, the dot and the button as they were.
            itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(info.Legacyitem) as T3Sheets.ItemSheet;
            if (itemSheet == null)
            {
                return;
            }
            // locList is reset before each lookup, because GetItemCount fills it by ref with the
            // matching bag locations.
            locList = null;
            itemCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(info.Legacyitem, ref locList, TItemAssemble.enBagEquip, mIsUnBind);
            if (m_LegacyUIItem != null)
            {
                // Owning none greys the icon, clears the stored location and marks the recipe
                // unmet. Owning at least one stores the first location found.
                if (itemCount < 1)
                {
                    m_LegacyUIItem.SetGrey(true);
                    isToolTipChecked = false;
                    mLegacyLoc = null;
                }
                else
                {
                    if (locList.Count >= 1)
                    {                        
                        mLegacyLoc = locList[0];
                    }
                    m_LegacyUIItem.SetGrey(false);
                }
                // With no location only the sheet is shown; with a location the live item is
                // shown. Both calls pass the owned count and a fixed 1, where materials pass their
                // recipe Count.
                if (mLegacyLoc == null)
                {
                    m_LegacyUIItem.SetSheet(itemSheet, itemCount,1, true);
                }
                else
                {
                    m_LegacyUIItem.SetInfo(mLegacyLoc, itemCount, 1);
                }
            }
            itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(info.Designer) as T3Sheets.ItemSheet;
            if (itemSheet == null)
            {
                return;
            }
            locList = null;
            itemCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(info.Designer,ref locList,TItemAssemble.enBagEquip,mIsUnBind);
            if (m_DesignerUIItem != null)
            {
                if (itemCount < 1)
                {
                    isToolTipChecked = false;
                    m_DesignerUIItem.SetGrey(true);
                    mDesignerLoc = null;
                }
                else
                {
                    if (locList.Count >= 1)
                    {                        
                        mDesignerLoc = locList[0];
                    }
                    m_DesignerUIItem.SetGrey(false);
                }
                if (mDesignerLoc == null)
                {
                    m_DesignerUIItem.SetSheet(itemSheet, itemCount,1, true);
                }
                else
                {
                    m_DesignerUIItem.SetInfo(mDesignerLoc, itemCount,1);
                }
            }
            // Each slot is hidden first, so a slot with no recipe entry, a null entry or a missing
            // sheet stays hidden. For example, a two-material recipe leaves it5 hidden.
            for (int i = 0; i < 3; ++i)
            {
                if (m_Material[i] != null)
                {
                    m_Material[i].SetActive(false);
                }
                if (i >= info.MaterialInfoList.Count)
                {
                    continue;
                }
                if (info.MaterialInfoList[i] == null)
                {
                    continue;
                }
                itemSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(info.MaterialInfoList[i].Material) as T3Sheets.ItemSheet;
                if (itemSheet == null)
                {
                    continue;
                }
                locList = null;
                itemCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(info.MaterialInfoList[i].Material,ref locList,TItemAssemble.enBagEquip,mIsUnBind);
                // Owned count is compared with the recipe Count. Owning 2 of a required 3 marks
                // the recipe unmet, yet the icon stays coloured, because greying happens only at
                // 0.
                if (itemCount < info.MaterialInfoList[i].Count)
                {
                    isToolTipChecked = false;
                }
                if (m_MaterialUIItem[i] != null)
                {
                    m_Material[i].SetActive(true);
                    if (itemCount < 1)
                    {
                        m_MaterialUIItem[i].SetGrey(true);
                    }
                    else
                    {
                        m_MaterialUIItem[i].SetGrey(false);
                    }
                    // A non-null first location shows the live item; otherwise only the sheet is
                    // shown, with the owned and required counts.
                    if (locList.Count >= 1)
                    {
                        if (locList[0] == null)
                        {
                            m_MaterialUIItem[i].SetSheet(itemSheet, itemCount,info.MaterialInfoList[i].Count, true);
                        }
                        else
                        {
                            m_MaterialUIItem[i].SetInfo(locList[0],itemCount, info.MaterialInfoList[i].Count);
                        }
                    }
                    else
                    {
                        m_MaterialUIItem[i].SetSheet(itemSheet, itemCount, info.MaterialInfoList[i].Count, true);
                    }
                }
            }
            // Any shortfall hides the dot and disables compose, whatever the role requirement is.
            if (!isToolTipChecked)
            {
                if (m_Dot != null)
                {
                    m_Dot.gameObject.SetActive(false);
                }
                if (m_ComposeBtn != null)
                {
                    m_ComposeBtn.isEnabled = false;
                }
            }
            else
            {
                bool roleChecked = true;
                // The role check runs only when every item is owned. roleChecked starts true and
                // is passed by ref; its result drives the dot alone, while the button is enabled
                // either way.
                FenteDex.Singleton<EquipAtlasManager>.GetInstance().AppendRoleRequireToolTip(roleSheet, ref roleChecked);
                if (m_Dot != null)
                {
                    m_Dot.gameObject.SetActive(roleChecked);
                }
                if (m_ComposeBtn != null)
                {
                    m_ComposeBtn.isEnabled = true;
                }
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
    }
    /// <summary>
    /// Builds role text for a sheet. It returns the "GemNothing" string when the sheet is null or
    /// lists no required roles. When exactly six roles are listed, it returns the single
    /// "quanzhiye" string. Otherwise it returns the localised role names, each followed by a space.
    /// roleChecked is touched only when requirements exist.
    /// </summary>
    private string AppendRoleRequireToolTip(T3Sheets.ItemSheet sheet,ref bool roleChecked)
    {
        StringBuilder tempSb = new StringBuilder();
        tempSb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal("GemNothing"));
        if (sheet == null)
        {
            return tempSb.ToString();
        }
        List<ERole> roleList = sheet.GetRolReqList();
        if (roleList == null || roleList.Count == 0)
        {
            return tempSb.ToString();
        }
        // Set false only once requirements exist, then true if the user entity's role is in the
        // list. With no user entity it stays false.
        roleChecked = false;
        FenteDex.UserEntity iPlayer = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (iPlayer != null)
        {
            if (roleList.Contains(iPlayer.mPlayerRole))
            {
                roleChecked = true;
            }
        }
        // Drops the placeholder text before the role text is written.
        tempSb = tempSb.Remove(0, tempSb.Length);
        if (roleList.Count == 6)
        {
            tempSb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal("quanzhiye"));
        }
        else
        {
            for (int i = 0; i < roleList.Count; ++i)
            {
                // Each role's enum name is used as its string key. Three roles give three names,
                // each followed by a space, so the text ends in a space.
                tempSb.Append(T3StringManager.StringManagerParser.instance().GetStaticStringVal(roleList[i].ToString() ));
                tempSb.Append(" ");
            }
        }
        return tempSb.ToString();
    }
    public override void SetSelect(bool state)
    {
        if (m_Select != null)
        {
            m_Select.gameObject.SetActive(state);
        }
    }
    private void OnClickComposeBtn()
    {
        // A missing designer or legacy location is replaced by a newly constructed TInvLocation,
        // so SendComponse is never passed null for either.
        INVENTORY.TInvLocation loc = mDesignerLoc;
        INVENTORY.TInvLocation legacyloc = mLegacyLoc;
        if (loc == null)
        {
            loc = new INVENTORY.TInvLocation();
        }
        if (legacyloc == null)
        {
            legacyloc = new INVENTORY.TInvLocation();
        }
        // The unbind flag sent here is the same one used for counting in OnInitItem.
        T3MsgHandle.MsgItem.SendComponse(loc, legacyloc, false, mIsUnBind,false);
    }

    private void OnClickSelectBtn()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        ClientEvent evt = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEEquipProduceAtlasChanged);
        if (evt != null)
        {
            // The event carries this row's index into the atlas sift list, not a location.
            evt.AddParameter(mIndex);
        }
    }

    private void OnDesignerClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        // A live bag location gets the location-based obtain tooltip. Otherwise the slot's sheet
        // gets the sheet-based one. Either way, the row is then selected. A slot with neither
        // shows nothing and leaves the selection unchanged.
        INVENTORY.TInvLocation loc = currentSelect.GetInfo();
        if (loc != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(loc, ShowTipsType.STT_LocationObtain);
            OnClickSelectBtn();
            return;
        }
        T3Sheets.ItemSheet sheet = currentSelect.GetSheet();
        if (sheet == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_Obtain);
        OnClickSelectBtn();
    }

    private void OnLegacyClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        // Same two-step lookup as the designer slot: location first, then sheet.
        INVENTORY.TInvLocation loc = currentSelect.GetInfo();
        if (loc != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(loc, ShowTipsType.STT_LocationObtain);
            OnClickSelectBtn();
            return;
        }
        T3Sheets.ItemSheet sheet = currentSelect.GetSheet();
        if (sheet == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_Obtain);
        OnClickSelectBtn();
    }

    private void OnMaterialClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        // Same two-step lookup as the designer and legacy slots.
        INVENTORY.TInvLocation loc = currentSelect.GetInfo();
        if (loc != null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(loc, ShowTipsType.STT_LocationObtain);
            OnClickSelectBtn();
            return;          
        }
        T3Sheets.ItemSheet sheet = currentSelect.GetSheet();
        if (sheet == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_Obtain);
        OnClickSelectBtn();
    }
    private void OnTargetClicked(UIGameItemEx2 currentSelect)
    {
        if (currentSelect == null)
        {
            return;
        }
        // The target slot is filled only through SetSheet in OnInitItem, so only the sheet path is
        // tried, and it uses the STT_ItemSheet tooltip type.
        T3Sheets.ItemSheet sheet = currentSelect.GetSheet();
        if (sheet == null)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(sheet, ShowTipsType.STT_ItemSheet);
        OnClickSelectBtn();
    }
}
