using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using Common;
using FenteDex;
using T3MsgHandle;

/// <summary>
/// 宝石镶嵌界面 (jewel_panel), opened by the function CTID_PHYSIQUE_SOULNUM (OpenUIManager) and by a
/// bag gem's tip: one row a gem slot type of the player's equipment (GemSlotManager's order), its
/// holes as the server's gem state gives them (MSG_GemState_Request on show). An open empty hole
/// offers the bag's gems (skill_select_panel) and sets the one picked (SendGemEnchase); a set gem's
/// tip offers RemoveGem, whose GEGemClick takes it out (SendGemRemove). The answers redraw it.
/// The tab Tab3 turns to the carving page (CJewelCarvePanel, the window's page by its help index),
/// Tab0 back to the gems.
/// </summary>
public class CJewelPanel : GameUIPanelBase
{
    UIListView mEquipListView = null;
    bool mEveListen = false;
    // the carving page (CJewelCarvePanel, shown while its object is active) and the gem rows
    GameObject mCarvePage = null;
    GameObject mInlayPage = null;

    void Awake()
    {
        GameObject go = ObjectCommon.GetChild(gameObject, "Anchor/Window/list/ListView", false);
        if (go != null)
        {
            mEquipListView = go.GetComponent<UIListView>();
        }
        mInlayPage = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        mCarvePage = ObjectCommon.GetChild(gameObject, "Anchor/carve", false);
        UIButton tab = ObjectCommon.GetChildUIButton(gameObject, "rAnchor/Tab0");
        if (tab != null)
        {
            EventDelegate.Set(tab.onClick, () => ShowCarve(false));
        }
        tab = ObjectCommon.GetChildUIButton(gameObject, "rAnchor/Tab3");
        if (tab != null)
        {
            EventDelegate.Set(tab.onClick, () => ShowCarve(true));
        }
    }

    void ShowCarve(bool carve)
    {
        ObjectCommon.SetActive(mInlayPage, !carve);
        ObjectCommon.SetActive(mCarvePage, carve);
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        UserEntity user = EntityManager.Instance.GetUserEntity();
        if (user != null)
        {
            Singleton<GemSlotManager>.GetInstance().SendGemStateRequest(user.mEntityID);
        }
        FlushList(null);
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;
        GameEventID[] events = { GameEventID.GEGemStateChange, GameEventID.emGemInlayResponse, GameEventID.GEClickEquipShowGem };
        for (int i = 0; i < events.Length; i++)
        {
            if (bListen)
                Singleton<ClientEventManager>.GetInstance().AddProcessFunction(events[i], FlushList);
            else
                Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(events[i], FlushList);
        }
        if (bListen)
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGemClick, OnGemRemoveClick);
        else
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGemClick, OnGemRemoveClick);
        mEveListen = bListen;
    }

    void FlushList(ClientEvent eve)
    {
        if (mEquipListView == null || !Singleton<GemSlotManager>.GetInstance().mInited)
        {
            return;
        }
        mEquipListView.Clear();
        mEquipListView.AddItem<CJewelItem>(Singleton<GemSlotManager>.GetInstance().GemslotTypeMaxNum - 2);
    }

    // the tip's RemoveGem: the hole the tip was opened from
    void OnGemRemoveClick(ClientEvent eve)
    {
        GemSlotManager manager = Singleton<GemSlotManager>.GetInstance();
        MsgGem.SendGemRemove(manager.GetCurGemSlotType(), manager.GetCurGemIndex());
    }

    /// <summary>
    /// One gem slot type: its name (l) and its holes J1, J2.. (it0 the gem with ss_lock when shut,
    /// add when open and empty, name the gem's name).
    /// </summary>
    public class CJewelItem : UIListItem
    {
        TGemSlotType mGemSlotType;
        UILabel mTypeLabel = null;
        List<UIGameItemEx2> mGemItems = new List<UIGameItemEx2>();

        void Awake()
        {
            mTypeLabel = ObjectCommon.GetChildUILabel(gameObject, "l");
            for (int i = 0; i < Singleton<GemSlotManager>.GetInstance().GemSlotIndexMaxNum; i++)
            {
                GameObject go = ObjectCommon.GetChild(gameObject, "J" + (i + 1) + "/it0", false);
                if (go == null)
                {
                    break;
                }
                UIGameItemEx2 item = go.GetComponent<UIGameItemEx2>();
                if (item == null)
                {
                    item = go.AddComponent<UIGameItemEx2>();
                }
                item.SetOnClicked(OnClickGem);
                mGemItems.Add(item);
            }
        }

        public override void OnInitItem()
        {
            GemSlotManager manager = Singleton<GemSlotManager>.GetInstance();
            mGemSlotType = manager.GetSlotTypeByIndex(mIndex);
            if (mTypeLabel != null)
            {
                mTypeLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(mGemSlotType.ToString());
            }
            for (int i = 0; i < mGemItems.Count; i++)
            {
                GemSlot slot = manager.GetGemSlot(mGemSlotType, (byte)i);
                bool enable = slot != null && slot.GetEnable();
                T3Sheets.ItemSheet sheet = enable && slot.GetSheetID() != 0 ? Singleton<SheetManager>.GetInstance().GetItemSheet(slot.GetSheetID()) : null;
                mGemItems[i].Clear();
                if (sheet != null)
                {
                    mGemItems[i].SetSheet(sheet);
                }
                GameObject hole = mGemItems[i].transform.parent.gameObject;
                ObjectCommon.SetActive(ObjectCommon.GetChild(mGemItems[i].gameObject, "ss_lock", false), !enable);
                ObjectCommon.SetActive(ObjectCommon.GetChild(hole, "add", false), enable && sheet == null);
                UILabel name = ObjectCommon.GetChildUILabel(hole, "name");
                if (name != null)
                {
                    name.text = sheet != null ? sheet.m_Name : string.Empty;
                }
            }
        }

        void OnClickGem(UIGameItemEx2 current)
        {
            byte index = (byte)mGemItems.IndexOf(current);
            GemSlot slot = Singleton<GemSlotManager>.GetInstance().GetGemSlot(mGemSlotType, index);
            if (slot == null || !slot.GetEnable())
            {
                return;
            }
            Singleton<GemSlotManager>.GetInstance().SetCurGemInfo(mGemSlotType, index, current.GetSheet());
            if (current.GetSheet() != null)
            {
                UIToolTipManagerEx.CTipBtnCSS buttons = Singleton<UIToolTipManagerEx>.GetInstance().GetConsumeBtnCSS(new string[] { "RemoveGem" });
                Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(current.GetSheet(), buttons, ShowTipsType.STT_GemGrid);
                return;
            }
            // the gems set in this row, so the picker first offers a gem of another type
            List<T3Sheets.ItemSheet> inlayList = Singleton<GemSlotManager>.GetInstance().GetInlayGemItemSheetList();
            inlayList.Clear();
            for (int i = 0; i < mGemItems.Count; i++)
            {
                if (mGemItems[i].GetSheet() != null)
                {
                    inlayList.Add(mGemItems[i].GetSheet());
                }
            }
            PlayerInvManager.CItemFilterParam filterParam = PlayerInvManager.Instance.GetFormulaFilterParam(TItemSelectType.EnchaseGem);
            List<INVENTORY.TInvLocation> gemList = PlayerInvManager.Instance.GetSortedList(filterParam, TItemAssemble.enBag, null);
            Singleton<ItemJewelSelectManager>.GetInstance().ShowItemSelect(ItemJewelSelectManager.TSelectUIType.enCommon,
                gemList, GemInlay, 1, true, string.Empty);
        }

        // the bag gem picked for the hole chosen last
        void GemInlay(INVENTORY.TInvLocation firstSelectd)
        {
            T3Sheets.ItemSheet sheet = firstSelectd != null ? PlayerInvManager.Instance.GetItemSheet(firstSelectd) : null;
            if (sheet == null)
            {
                return;
            }
            GemSlotManager manager = Singleton<GemSlotManager>.GetInstance();
            MsgGem.SendGemEnchase(manager.GetCurGemSlotType(), manager.GetCurGemIndex(), sheet.sheetID.ID);
        }
    }
}
