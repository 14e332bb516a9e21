/*
 * Shows one selected mount rune and lets the player choose other runes from the inventory to feed
 * into it, previewing the resulting level and cost before sending an upgrade request. OnShow reads
 * the selected rune from RuneManager, registers three client event handlers, fills the current
 * stats and builds the candidate list. Building the list raises GEMountRuneChecked; its handler
 * collects the checked slots and asks the server for a preview, whose response fills the
 * next-level labels and cost. The upgrade button sends the same slot list; on success the panel
 * re-reads the selected rune and rebuilds everything. The two public static collections hold the
 * candidate locations and their checked flags, and OnClose clears and nulls them.
 */
using System.Collections.Generic;
using UnityEngine;

public class CMountRunesUpgradePanel : GameUIPanelBase
{
    /// <summary>
    /// Icon widget for the rune being upgraded; PlushInfo sets its sheet.
    /// </summary>
    UIGameItemEx2 mRunesItem = null;
    UILabel mRunesName = null;
    /// <summary>
    /// mRunesLevel and the unsuffixed and "1" attack pairs show the current rune; mRunesLevel2 and
    /// the "2" attack pair show the preview level and property.
    /// </summary>
    UILabel mRunesLevel = null;
    UILabel mRunesAttackPower = null;
    UILabel mRunesAttackLabel = null;
    UILabel mRunesLevel2 = null;
    UISlider mRunesSlider = null;
    UILabel mRunesSliderLabel = null;
    UILabel mRunesAttackPower1 = null;
    UILabel mRunesAttackLabel1 = null;
    UILabel mRunesAttackPower2 = null;
    UILabel mRunesAttackLabel2 = null;

    UIPopupList mUIPopupList = null;
    UIListView mListView = null;
    UILabel mCostMoneyLabel = null;
    UILabel m_NextDesLabel = null;

    /// <summary>
    /// Whether the three event handlers are registered, so SetEventListen adds or removes them only
    /// once.
    /// </summary>
    bool mEveListen = false;
    /// <summary>
    /// Rune being upgraded, read from RuneManager in OnShow and again after each successful
    /// upgrade; its slot index and bag type go into every request.
    /// </summary>
    FenteDex.RuneUnit mCurRuneUnit = null;
    /// <summary>
    /// Sheet of the current rune; all level, level-up table and property lookups start from it.
    /// </summary>
    T3Sheets.ItemSheet mCurItemSheet = null;
    /// <summary>
    /// Slot numbers of the checked feed runes, rebuilt by UpdateSelectSlotList and sent in both the
    /// query and the upgrade request.
    /// </summary>
    List<uint> mCurSelectSlotList = null;

    /// <summary>
    /// Candidate feed runes in display order; its count sets how many list view items PlushListView
    /// creates.
    /// </summary>
    public static List<INVENTORY.TInvLocation> mRunesInvList = null;
    /// <summary>
    /// Checked flag per inventory slot number; RefreshRuneListByType fills the defaults and
    /// UpdateSelectSlotList reads them.
    /// </summary>
    public static Dictionary<int, bool> mRunesSelectedList = null;

    /// <summary>
    /// Current popup filter; UnKnown stands for the unfiltered list.
    /// </summary>
    Common.TItemClass m_PopListSelect = Common.TItemClass.UnKnown;
    /// <summary>
    /// Maps each localized popup text back to its item class.
    /// </summary>
    Dictionary<string, Common.TItemClass> mRunesPopupDataList = new Dictionary<string, Common.TItemClass>();

    /// <summary>
    /// Sheet ID of the rune after the previewed upgrade, taken from the query response; 0 means
    /// none is known and the preview uses the current sheet instead.
    /// </summary>
    uint mNextRuneSheetID = 0;
    /// <summary>
    /// Experience shown on the progress bar, from the query response or from the rune unit when
    /// nothing is checked.
    /// </summary>
    uint mCurRuneExp = 0;

    public CMountRunesUpgradePanel()
    {

    }

    /// <summary>
    /// Finds the widgets under the "Anchor" child and binds the buttons and popup; if Anchor is
    /// missing it returns early, leaving the widgets null, and the later methods check widgets for
    /// null before use.
    /// </summary>
    void Awake()
    {
        // Created before the Anchor check so the list exists even when the early return is taken.
        mCurSelectSlotList = new List<uint>();

        GameObject goBase = ObjectCommon.GetChild(gameObject, "Anchor", false);
        if (goBase == null)
            return;

        UIButton tmpButton;
        tmpButton = ObjectCommon.GetChildUIButton(goBase, "btn");
        if (tmpButton != null)
            EventDelegate.Set(tmpButton.onClick, OnBtnCloseClick);

        tmpButton = ObjectCommon.GetChildUIButton(goBase, "help");
        if (tmpButton != null)
            EventDelegate.Set(tmpButton.onClick, OnHelpBtnClick);

        tmpButton = ObjectCommon.GetChildUIButton(goBase, "p2/Btn0");
        if (tmpButton != null)
            EventDelegate.Set(tmpButton.onClick, OnUpgradeBtnClick);

        mUIPopupList = ObjectCommon.GetChildComponent<UIPopupList>(goBase, "p2/Popup List/Popup List");
        mListView = ObjectCommon.GetChildComponent<UIListView>(goBase, "p2/list/ListView");
        mRunesItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(goBase, "p1/it");
        mRunesName = ObjectCommon.GetChildUILabel(goBase, "p1/l2");
        mRunesLevel = ObjectCommon.GetChildUILabel(goBase, "p1/l4");
        mRunesAttackPower = ObjectCommon.GetChildUILabel(goBase, "p1/l_attribute/l_a4");
        mRunesAttackLabel = ObjectCommon.GetChildUILabel(goBase, "p1/l_attribute/l_a3");
        mRunesLevel2 = ObjectCommon.GetChildUILabel(goBase, "p1/l6");
        mRunesSlider = ObjectCommon.GetChildUISlider(goBase, "p1/Bar0");
        mRunesSliderLabel = ObjectCommon.GetChildUILabel(goBase, "p1/Bar0/Label");
        mRunesAttackPower1 = ObjectCommon.GetChildUILabel(goBase, "p1/l_attribute/l_a2");
        mRunesAttackLabel1 = ObjectCommon.GetChildUILabel(goBase, "p1/l_attribute/l_a1");
        mRunesAttackPower2 = ObjectCommon.GetChildUILabel(goBase, "p1/l_attribute/l_a6");
        mRunesAttackLabel2 = ObjectCommon.GetChildUILabel(goBase, "p1/l_attribute/l_a5");
        mCostMoneyLabel = ObjectCommon.GetChildUILabel(goBase, "cost/l1");
        m_NextDesLabel = ObjectCommon.GetChildUILabel(goBase, "l8");

        // The cost reads "0" until a query response arrives.
        if (mCostMoneyLabel != null)
            mCostMoneyLabel.text = "0";

        if (mRunesPopupDataList == null)
            return;
        mRunesPopupDataList.Clear();

        // Dictionary.Add throws on a duplicate key, so these five localized texts must all differ;
        // each key is what the popup shows and what OnChangePopupType looks up.
        mRunesPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountSelectedAll"), Common.TItemClass.UnKnown);
        mRunesPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountSelectedUnderGreen"), Common.TItemClass.Green);
        mRunesPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountSelectedUnderBlue"), Common.TItemClass.Blue);
        mRunesPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountSelectedUnderPurple"), Common.TItemClass.Purple);
        mRunesPopupDataList.Add(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MountSelectedUnderOrange"), Common.TItemClass.Orange);

        if (mUIPopupList != null)
        {
            InitPopupListData(mUIPopupList, mRunesPopupDataList);
            // Each popup change re-filters the list through OnChangePopupType.
            EventDelegate.Add(mUIPopupList.onChange, OnChangePopupType);
        }
        // The panel starts on the unfiltered list.
        m_PopListSelect = Common.TItemClass.UnKnown;
    }

    /// <summary>
    /// Replaces the popup items with the dictionary keys in its enumeration order, so every value
    /// the popup can report is a key of the dictionary.
    /// </summary>
    void InitPopupListData(UIPopupList popList, Dictionary<string, Common.TItemClass> dict)
    {
        popList.items.Clear();
        foreach (string key in dict.Keys)
        {
            popList.items.Add(key);
        }
    }

    /// <summary>
    /// The order matters: the sheet must be set before PlushInfo reads it, ClearInfo zeroes the
    /// preview state before PlushInfo previews, and the handlers must be registered before
    /// PlushListView raises GEMountRuneChecked.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        mCurRuneUnit = FenteDex.Singleton<RuneManager>.GetInstance().GetSelectRuneUnit();
        if (mCurRuneUnit != null)
        {
            mCurItemSheet = mCurRuneUnit.m_Sheet;
        }
        SetEventListen(true);

        ClearInfo();
        PlushInfo();
        PlushListView();
    }

    /// <summary>
    /// Left empty, so closing with rollback stores no data for this panel.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {

    }

    /// <summary>
    /// Empties the selected-slot list and the rune icon, then drops every widget reference.
    /// </summary>
    public override void OnRemove()
    {
        if (mCurSelectSlotList != null)
            mCurSelectSlotList.Clear();
        mCurSelectSlotList = null;
        if (mRunesItem != null)
            mRunesItem.Clear();
        mRunesItem = null;
        mRunesName = null;
        mRunesLevel = null;
        mRunesAttackPower = null;
        mRunesAttackLabel = null;
        mRunesLevel2 = null;
        mRunesSlider = null;
        mRunesSliderLabel = null;
        mRunesAttackPower1 = null;
        mRunesAttackLabel1 = null;
        mRunesAttackPower2 = null;
        mRunesAttackLabel2 = null;
        mCostMoneyLabel = null;
        m_NextDesLabel = null;
        mUIPopupList = null;
    }

    /// <summary>
    /// Unregisters the handlers, clears and nulls both static collections and sets the rune
    /// manager's selected level-up slot index to -1.
    /// </summary>
    public override void OnClose()
    {
        SetEventListen(false);
        if (mRunesInvList != null)
            mRunesInvList.Clear();
        mRunesInvList = null;
        if (mRunesSelectedList != null)
            mRunesSelectedList.Clear();
        mRunesSelectedList = null;

        FenteDex.Singleton<RuneManager>.GetInstance().m_SelectLvRuneSlotIndex = -1;
    }

    /// <summary>
    /// Returns at once when already in the requested state, so repeated calls neither register a
    /// handler twice nor remove one that was never added.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMountRuneChecked, OnItemCheckedResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMountRuneUpgradeQuery, OnRuneUpgradeQueryResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEMountRuneUpgrade, OnRuneUpgradeResponse);           
        }
        else
        {
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMountRuneChecked, OnItemCheckedResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMountRuneUpgradeQuery, OnRuneUpgradeQueryResponse);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEMountRuneUpgrade, OnRuneUpgradeResponse);
        }
        mEveListen = bListen;
    }

    /// <summary>
    /// Runs whenever the checked set may have changed; at max level it only shows the max-level
    /// info and sends nothing.
    /// </summary>
    void OnItemCheckedResponse(ClientEvent eve)
    {
        if (IsCurRuneMaxLevel())
        {
            SetMaxLvRuneInfo();
            return;
        }

        // Rebuilds mCurSelectSlotList from the current checked flags before deciding what to send.
        UpdateSelectSlotList();

        if (mCurRuneUnit == null)
            return;
        // With nothing checked there is nothing to query: the preview falls back to the current
        // sheet (next sheet ID 0) and the rune's own experience, without a server round trip.
        if (mCurSelectSlotList == null || mCurSelectSlotList.Count == 0)
        {
            mNextRuneSheetID = 0;
            mCurRuneExp = (uint)mCurRuneUnit.m_RuneExp;
            PlushNextRuneInfo();
            return;
        }

        // Asks the server what the checked runes would produce, passing the current mount slot,
        // the rune's slot index, its bag type as a number and the checked slots; the answer
        // arrives in OnRuneUpgradeQueryResponse.
        T3MsgHandle.MsgMount.SendRuneUpgradeQueryRequest(FenteDex.Singleton<FenteDex.MountManager>.GetInstance().m_CurMountSlotId,
            (uint)(mCurRuneUnit.m_SlotIndex) ,(uint)(int)mCurRuneUnit.m_BagType ,mCurSelectSlotList);
    }

    /// <summary>
    /// Handles the preview answer; a ret_code of 1 is success and any other code is shown as a
    /// message keyed by its number.
    /// </summary>
    void OnRuneUpgradeQueryResponse(ClientEvent eve)
    {
        ZentaRix.PBMsgRuneLevelUpQueryResponse pb = eve.GetParameter<ZentaRix.PBMsgRuneLevelUpQueryResponse>(0);
        if (pb == null)
            return;
        if (pb.ret_code != 1)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.Instance.ShowMessage(pb.ret_code.ToString());
            return;
        }
        
        mNextRuneSheetID = pb.next_rune_sheetid;
        mCurRuneExp = pb.cur_exp;
        // PlushNextRuneInfo ends by setting the cost to 0, so the real cost must be written after
        // it, as the next line does.
        PlushNextRuneInfo();

        PlushCostMoney(pb.cost_num);
    }

    /// <summary>
    /// Handles the upgrade result; on success it updates the owning manager, then rebuilds the
    /// panel the same way OnShow does.
    /// </summary>
    void OnRuneUpgradeResponse(ClientEvent eve)
    {        
        ZentaRix.PBMsgRuneLevelUpResponse pb = eve.GetParameter<ZentaRix.PBMsgRuneLevelUpResponse>(0);
        if (pb == null)
            return;

        if (pb.ret_code != 1)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.Instance.ShowMessage( pb.ret_code.ToString());
            return;
        }

        FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MOUNT_BUILD_SUCCESS");
        // An equipped rune is updated through MountManager with the mount slot, rune slot and
        // returned item.
        if (mCurRuneUnit.m_BagType == INVENTORY.TInventory.enRuneEquip)
        {
            FenteDex.Singleton<FenteDex.MountManager>.GetInstance().ResponseRuneLevelUp(pb.mount_slotid, (int)pb.rune_slotid, pb.rune_item);
        }
        else if (mCurRuneUnit.m_BagType == INVENTORY.TInventory.enRune)
        {
            // For a bag rune only the experience is updated; it stays 0 when the response carries
            // no item or slot info.
            int iRuneExp = 0;
            if (pb.rune_item != null && pb.rune_item.slot_info != null)
                iRuneExp = pb.rune_item.slot_info.rune_exp;

            GameItemSlot runeSlot = FenteDex.Singleton<FenteDex.MountManager>.GetInstance().RuneItemExpChange((int)pb.rune_slotid, iRuneExp);
            // The returned slot becomes the selected rune again, so GetSelectRuneUnit below reads
            // the upgraded rune.
            FenteDex.Singleton<RuneManager>.GetInstance().SetSelectGameSlot(runeSlot, -1, INVENTORY.TInventory.enRune);
        }

        mCurRuneUnit = FenteDex.Singleton<RuneManager>.GetInstance().GetSelectRuneUnit();
        if (mCurRuneUnit != null)
        {
            mCurItemSheet = mCurRuneUnit.m_Sheet;
        }

        ClearInfo();
        PlushInfo();
        PlushListView();
    }


    /// <summary>
    /// Builds the candidate list for a popup class and sets each entry's default checked flag.
    /// </summary>
    void RefreshRuneListByType(Common.TItemClass type)
    {
        if (mCurRuneUnit == null)
            return;

        List<INVENTORY.TInvLocation> invList = null;
        PlayerInvManager.CItemFilterParam itemFilter = null;

        // Each class uses its "Under..." filter; UnKnown and any other value use the unfiltered
        // rune list.
        switch (type)
        {
            case Common.TItemClass.Green:
                itemFilter = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.UnderGreen);
                invList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(itemFilter, TItemAssemble.enRune, null);
                break;
            case Common.TItemClass.Blue:
                itemFilter = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.UnderBlue);
                invList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(itemFilter, TItemAssemble.enRune, null);
                break;
            case Common.TItemClass.Purple:
                itemFilter = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.UnderPurple);
                invList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(itemFilter, TItemAssemble.enRune, null);
                break;
            case Common.TItemClass.Orange:
                itemFilter = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.UnderOrange);
                invList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(itemFilter, TItemAssemble.enRune, null);
                break;
            default:
                invList = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetSortedList(TItemAssemble.enRune, null);
                break;
        }

        // For a bag rune, the entry in the rune's own slot is dropped. This keeps it out of its
        // own feed list. Only one match is removed, and the loop breaks at once, because Remove
        // changes the list during foreach.
        if (mCurRuneUnit.m_BagType == INVENTORY.TInventory.enRune && invList != null)
        {
            foreach (INVENTORY.TInvLocation inv in invList)
            {
                if (inv == null)
                    continue;
                GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(inv);
                if (item == null)
                    continue;
                if ((uint)item.GetSlot() == (uint)mCurRuneUnit.m_SlotIndex)
                {
                    invList.Remove(inv);
                    break;
                }
            }
        }
             
        // Stored even when null; the early return then leaves the checked flags unchanged.
        mRunesInvList = invList;
        if (mRunesInvList == null)
            return;
        if (mRunesSelectedList == null)
            mRunesSelectedList = new Dictionary<int, bool>();
        if (mRunesSelectedList == null)
            return;
        mRunesSelectedList.Clear();

        foreach (INVENTORY.TInvLocation inv in mRunesInvList)
        {
            if (inv == null)
                continue;
            // A slot seen twice keeps its first flag, which also keeps Dictionary.Add from
            // throwing.
            if (mRunesSelectedList.ContainsKey(inv.Slot))
                continue;

            // With a class filter every listed rune starts checked.
            if (type != Common.TItemClass.UnKnown)
            {
                mRunesSelectedList.Add(inv.Slot, true);
            }
            else
            {
                GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(inv);
                if (item == null || item.GetSheet() == null)
                    continue;
                // With the unfiltered list a rune starts checked only when its class is at most
                // Purple by the enum's underlying value and its rune level is at most
                // MountRuneBaseLevel; for example, a Purple rune above that level starts
                // unchecked.
                if ((item.GetSheet().ItemClass <= Common.TItemClass.Purple) &&
                    item.GetSheet().GetRuneLevel() <= xyjClient.Setting.MountRuneBaseLevel)
                {
                    mRunesSelectedList.Add(inv.Slot, true);
                }
                else
                {
                    mRunesSelectedList.Add(inv.Slot, false);
                }
            }
        }
    }

    /// <summary>
    /// Empties every stat label and the bar, and zeroes the next sheet ID and experience so the
    /// next preview starts from the current sheet.
    /// </summary>
    void ClearInfo()
    {
        if (mRunesName != null)
            mRunesName.text = string.Empty;
        if (mRunesLevel != null)
            mRunesLevel.text = string.Empty;
        if (mRunesAttackLabel != null)
            mRunesAttackLabel.text = string.Empty;
        if (mRunesAttackPower != null)
            mRunesAttackPower.text = string.Empty;
        if (mRunesAttackLabel1 != null)
            mRunesAttackLabel1.text = string.Empty;
        if (mRunesAttackPower1 != null)
            mRunesAttackPower1.text = string.Empty;
        if (mRunesAttackLabel2 != null)
            mRunesAttackLabel2.text = string.Empty;
        if (mRunesAttackPower2 != null)
            mRunesAttackPower2.text = string.Empty;
        if (mRunesLevel2 != null)
            mRunesLevel2.text = string.Empty;
        if (mRunesSlider != null)
            mRunesSlider.value = 0;
        if (mRunesSliderLabel != null)
            mRunesSliderLabel.text = string.Empty;

        mNextRuneSheetID = 0;
        mCurRuneExp = 0;
    }

    /// <summary>
    /// Shows the current rune: icon, level, and the first rune property in both current attack
    /// label pairs; only element 0 of the properties is ever shown.
    /// </summary>
    void PlushInfo()
    {
        T3Sheets.ItemSheet itemSheet = mCurItemSheet;
        if (itemSheet == null)
            return;

        if (mRunesItem != null)
            mRunesItem.SetSheet(itemSheet, false);

        int runeLevel = itemSheet.GetRuneLevel();
        if (mRunesLevel != null)
            mRunesLevel.text = runeLevel.ToString();
        string attributeName = string.Empty;
        string attributeValue = string.Empty;
        if (itemSheet != null && itemSheet.GetRunePropertys() != null && itemSheet.GetRunePropertys().Length > 0)
        {
            CharPropertyType type = (CharPropertyType)itemSheet.GetRunePropertys()[0].PropertyType;
            int value = itemSheet.GetRunePropertys()[0].Value;
            attributeName = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(type, value);
            attributeValue = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type, value);
        }
        if (mRunesAttackLabel != null)
            mRunesAttackLabel.text = attributeName;
        if (mRunesAttackPower != null)
            mRunesAttackPower.text = attributeValue;
        if (mRunesAttackLabel1 != null)
            mRunesAttackLabel1.text = attributeName;
        if (mRunesAttackPower1 != null)
            mRunesAttackPower1.text = attributeValue;
        // Fills the preview side from the state ClearInfo left, so the next sheet is the current
        // one.
        PlushNextRuneInfo();
    }

    /// <summary>
    /// Rebuilds the candidate list for the current filter and creates one list view item per entry.
    /// </summary>
    void PlushListView()
    {
        if (mListView == null)
            return;        
        RefreshRuneListByType(m_PopListSelect);
        if (mRunesInvList == null)
            return;
        mListView.Clear();
        int iCount = mRunesInvList.Count;
        mListView.AddItem<CRuneItem>(iCount, false);

        // Raising GEMountRuneChecked routes into OnItemCheckedResponse, which recomputes the
        // selection and sends a new preview query.
        FenteDex.Singleton<FenteDex.ClientEventManager>.Instance.AddEvent(Common.GameEventID.GEMountRuneChecked);
    }

    void ExcludeRunesSortList(ref List<INVENTORY.TInvLocation> invList)
    {
        if (invList == null || mCurItemSheet == null)
            return;

        int runeLv = mCurItemSheet.GetRuneLevel();
        T3Sheets.ItemSheet Sheet = null;
        int iMaxCount = invList.Count;
        for (int i = iMaxCount - 1; i >= 0; i--)
        {
            Sheet = FenteDex.Singleton<PlayerInvManager>.Instance.GetItemSheet(invList[i]);
            if (Sheet == null)
                invList.Remove(invList[i]);
            else if (runeLv < Sheet.GetRuneLevel())
                invList.Remove(invList[i]);
        }
    }


    /// <summary>
    /// Shows the max-level state: a full bar, "MAX/" followed by the last table entry's LevelUpExp,
    /// and the current level and property on the preview side; for example, a last entry of 5000
    /// reads "MAX/5000".
    /// </summary>
    void SetMaxLvRuneInfo()
    {
        if (mCurItemSheet == null)
            return;
        float valuelimit = 0f;
        T3Sheets.MountRuneLevelUpSheet runeTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(mCurItemSheet.GetRunemLevelUpTable()) as T3Sheets.MountRuneLevelUpSheet;
        if (runeTable != null && runeTable.GetLevelUpInfoList() != null)
        {
            int iMaxIndex = runeTable.GetLevelUpInfoList().Length;
            if (runeTable.GetLevelUpInfoList()[iMaxIndex - 1] != null)
                valuelimit = runeTable.GetLevelUpInfoList()[iMaxIndex - 1].LevelUpExp;
        }

        string attributeName = string.Empty;
        string attributeValue = string.Empty;
        if (mCurItemSheet != null && mCurItemSheet.GetRunePropertys() != null && mCurItemSheet.GetRunePropertys().Length > 0)
        {
            CharPropertyType type = (CharPropertyType)mCurItemSheet.GetRunePropertys()[0].PropertyType;
            int value = mCurItemSheet.GetRunePropertys()[0].Value;
            attributeName = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(type, value);
            attributeValue = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type, value);
        }
        if (mRunesAttackLabel2 != null)
            mRunesAttackLabel2.text = attributeName;
        if (mRunesAttackPower2 != null)
            mRunesAttackPower2.text = attributeValue;


        if (mRunesSlider != null)
            mRunesSlider.value = 1f;
        if (mRunesSliderLabel != null)
            mRunesSliderLabel.text = string.Format("{0}/{1}", "MAX", valuelimit);
        if (mRunesLevel2 != null)
        {
            int runeLevel = mCurItemSheet.GetRuneLevel();
            mRunesLevel2.text = runeLevel.ToString();
        }        
    }

    /// <summary>
    /// True when the rune level is at least the number of level-up table entries; with 10 entries
    /// level 10 is max and level 9 is not. A missing table counts as not max.
    /// </summary>
    bool IsCurRuneMaxLevel()
    {
        if (mCurItemSheet == null)
            return false;

        int runeLevel = mCurItemSheet.GetRuneLevel();
        T3Sheets.MountRuneLevelUpSheet runeTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(mCurItemSheet.GetRunemLevelUpTable()) as T3Sheets.MountRuneLevelUpSheet;

        if (runeTable == null || runeTable.GetLevelUpInfoList() == null)
            return false;
               
        if (runeLevel >= runeTable.GetLevelUpInfoList().Length)
            return true;

        return false;
    }
    
    void ResetNextRuneInfo()
    {
        if (mCurItemSheet == null || mCurItemSheet.sheetID == null)
            return;

        mNextRuneSheetID = 0;
        int runelevel = mCurItemSheet.GetRuneLevel() + 1;
        T3Sheets.MountRuneLevelUpSheet runeTable =  FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(mCurItemSheet.GetRunemLevelUpTable()) as T3Sheets.MountRuneLevelUpSheet;
        if (runeTable == null || runeTable.GetLevelUpInfoList() == null)
            return;
        if (runelevel >= runeTable.GetLevelUpInfoList().Length)
        {
            SetMaxLvRuneInfo();
            return;
        }
        if (runeTable.GetLevelUpInfoList()[runelevel - 1] == null)
            return;
        string itemlist = runeTable.GetLevelUpInfoList()[runelevel - 1].RuneId;
        uint sheetIDVal = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetIDByName(itemlist);
        mNextRuneSheetID = sheetIDVal;        
    }

    /// <summary>
    /// Shows the cost in the main text color when unbound money covers it and in red otherwise.
    /// </summary>
    void PlushCostMoney(uint cost)
    {
        if (mCostMoneyLabel != null)
        {
            mCostMoneyLabel.color = (FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().GetMoneyValue(Common.TConsumeType.UnBoundMoney) >= cost)
                ? PkgSetting.MainText : Color.red;

            mCostMoneyLabel.text = cost.ToString();
        }
    }

    /// <summary>
    /// Fills the preview: target level, progress bar and target property, switching to the
    /// max-level view when the target level reaches the end of the table.
    /// </summary>
    void PlushNextRuneInfo()
    {
        if (mCurItemSheet == null)
            return;
        int runeLevel = mCurItemSheet.GetRuneLevel();
        if (runeLevel < 1)
            return;
        T3Sheets.MountRuneLevelUpSheet runeTable = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByName(mCurItemSheet.GetRunemLevelUpTable()) as T3Sheets.MountRuneLevelUpSheet;
        if (runeTable == null || runeTable.GetLevelUpInfoList() == null)
            return;
        if (runeLevel >= runeTable.GetLevelUpInfoList().Length)
        {
            SetMaxLvRuneInfo();
            return;
        }
        
        // Entry runeLevel - 1 belongs to the current level; without it nothing is previewed.
        if (runeTable.GetLevelUpInfoList()[runeLevel - 1] == null)
            return;

        // When the server reports a different sheet the label reads "RuneTargetLevel", otherwise
        // "RuneNextLevel".
        if(mCurItemSheet.sheetID != null)
            SetNextLevelLabelValue((mNextRuneSheetID != 0) && (mCurItemSheet.sheetID.ID != mNextRuneSheetID));

        // The sheet the checked runes would produce, or the current sheet when none is known or
        // the ID does not resolve.
        T3Sheets.ItemSheet Sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetSheetByID(mNextRuneSheetID) as T3Sheets.ItemSheet;
        if (Sheet == null)
            Sheet = mCurItemSheet;
        int iNextRuneLevel = Sheet.GetRuneLevel();
        if (iNextRuneLevel < 1)
            return;
        if (iNextRuneLevel >= runeTable.GetLevelUpInfoList().Length)
        {
            SetMaxLvRuneInfo();
            if (mRunesLevel2 != null)
                mRunesLevel2.text = iNextRuneLevel.ToString();
            if (Sheet.GetRunePropertys() != null && Sheet.GetRunePropertys().Length > 0)
            {
                CharPropertyType maxType = (CharPropertyType)Sheet.GetRunePropertys()[0].PropertyType;
                int maxValue = Sheet.GetRunePropertys()[0].Value;
                if (mRunesAttackLabel2 != null)
                    mRunesAttackLabel2.text = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(maxType, maxValue);
                if (mRunesAttackPower2 != null)
                    mRunesAttackPower2.text = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(maxType, maxValue);
            }
            return;
        }
        if (runeTable.GetLevelUpInfoList()[iNextRuneLevel - 1] == null)
            return;
            
        // Experience needed from the target level's table entry; the bar is the current experience
        // over it, so 300 of 1200 gives 0.25 and "300/1200".
        float valuelimit = runeTable.GetLevelUpInfoList()[iNextRuneLevel - 1].LevelUpExp;

        if (mRunesSlider != null)
            mRunesSlider.value = valuelimit == 0 ? 1f : (float)mCurRuneExp * 1f / valuelimit;

        if (mRunesSliderLabel != null)
            mRunesSliderLabel.text = valuelimit == 0 ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("ArriveMaxLevel")
                : string.Format("{0}/{1}", mCurRuneExp, valuelimit);

        // Entry runeLevel is the one after the current level; its RuneId names the sheet whose
        // property is previewed when no different next sheet is known.
        T3Sheets.DfnRuneLevelUpInfo nextlevelUpInfo = runeTable.GetLevelUpInfoList()[runeLevel];
        if (nextlevelUpInfo != null && mNextRuneSheetID == 0 || (mCurItemSheet.sheetID.ID == mNextRuneSheetID))
            Sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(nextlevelUpInfo.RuneId);

        string attributeName = string.Empty;
        string attributeValue = string.Empty;
        if (Sheet != null && Sheet.GetRunePropertys() != null && Sheet.GetRunePropertys().Length > 0)
        {
            CharPropertyType type =  (CharPropertyType)Sheet.GetRunePropertys()[0].PropertyType;
            int value = Sheet.GetRunePropertys()[0].Value;
            attributeName = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName(type, value);
            attributeValue = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(type, value);
        }
        if (mRunesAttackLabel2 != null)
            mRunesAttackLabel2.text = attributeName;
        if (mRunesAttackPower2 != null)
            mRunesAttackPower2.text = attributeValue;

        if (mRunesLevel2 != null)
            mRunesLevel2.text = iNextRuneLevel.ToString();

        // Resets the cost to 0; the query response writes the real cost after this call.
        PlushCostMoney(0);
    }

    void SetNextLevelLabelValue(bool isLevelUp)
    {
        if (m_NextDesLabel == null)
            return;

        m_NextDesLabel.text = isLevelUp ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("RuneTargetLevel")
            : T3StringManager.StringManagerParser.instance().GetStaticStringVal("RuneNextLevel");
    }

    /// <summary>
    /// Rebuilds the checked slot list from the candidate list and the flags, in list order; it adds
    /// the slot reported by each inventory item and skips locations whose item is missing.
    /// </summary>
    void UpdateSelectSlotList()
    {
        if (mListView == null)
            return;
        if (mCurSelectSlotList == null)
            mCurSelectSlotList = new List<uint>();
        else
            mCurSelectSlotList.Clear();
        if (mRunesInvList == null)
            return;
        foreach (INVENTORY.TInvLocation inv in mRunesInvList)
        {
            if (inv == null)
                continue;

            if (mRunesSelectedList.ContainsKey(inv.Slot) && mRunesSelectedList[inv.Slot])
            {
                GameItemSlot item =  FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(inv);
                if (item == null)
                    continue;
                mCurSelectSlotList.Add((uint)item.GetSlot());
            }
        }
    }

    /// <summary>
    /// Maps the chosen popup text to its class and rebuilds the list, which resets the default
    /// checks and sends a new preview query.
    /// </summary>
    void OnChangePopupType()
    {
        if (mRunesPopupDataList == null || mUIPopupList == null)
            return;
        Common.TItemClass key = mRunesPopupDataList[mUIPopupList.value];
        m_PopListSelect = key;
        PlushListView();
    }

    /// <summary>
    /// Closes this panel by its window name, returning to the previous window.
    /// </summary>
    void OnBtnCloseClick()
    {
        GameUIManager.instance.CloseWindowToRollback("feijian_fuwen_level_panel");
    }

    void OnHelpBtnClick()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("rune_lvup", 0);
    }

    /// <summary>
    /// Sends the upgrade for the slots checked at the last GEMountRuneChecked event, after showing
    /// a message and stopping when the rune is already max level or nothing is checked.
    /// </summary>
    void OnUpgradeBtnClick()
    {
        if (mCurRuneUnit == null)
            return;

        if (IsCurRuneMaxLevel())
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.Instance.ShowMessage("RUNE_LEVEL_ENOUGH");
            return;
        }

        if (mCurSelectSlotList == null || mCurSelectSlotList.Count == 0)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.Instance.ShowMessage("RUNE_PART_EMPTY");
            return;
        }

        // Uses the same mount slot, rune slot, bag type and slot list as the preview query, so the
        // upgrade matches what was previewed.
        T3MsgHandle.MsgMount.SendRuneUpgradeRequest(FenteDex.Singleton<FenteDex.MountManager>.GetInstance().m_CurMountSlotId,
                (uint)(mCurRuneUnit.m_SlotIndex), (uint)(int)mCurRuneUnit.m_BagType, mCurSelectSlotList);
    }
}
