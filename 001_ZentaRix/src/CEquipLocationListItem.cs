/*
 * Abstract base for rows whose data is a location list supplied by the subclass. OnInitItem takes
 * the location at mIndex, fills the item widget and a level label from the item sheet's
 * userMinLevel, and restores the highlight from mSelectIndex. Selection, whether by the row button
 * or by tapping the item, goes through the list view when there is one. SetSelect then raises
 * SelectedEvent carrying the location.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

/// <summary>
/// Row of an equipment list, built like CEquipFixItem: it reads its item location by mIndex from
/// its panel's list (Locations), shows the item (it) and its level (l_lv), and selecting it raises
/// its panel's event (SelectedEvent) with the location.
/// </summary>
public abstract class CEquipLocationListItem : UIListItem
{
    protected abstract List<INVENTORY.TInvLocation> Locations { get; }
    protected abstract Common.GameEventID SelectedEvent { get; }

    private UIButton m_EventBtn;
    private UIGameItemEx2 m_GameUIItem;
    private GameObject m_Select;
    private UILabel m_lv;
    private INVENTORY.TInvLocation m_Loc;

    void Awake()
    {
        m_EventBtn = gameObject.GetComponent<UIButton>();
        if (m_EventBtn != null)
        {
            EventDelegate.Set(m_EventBtn.onClick, OnBtnEventClick);
        }
        GameObject slot = ObjectCommon.GetChild(gameObject, "it", false);
        if (slot != null)
        {
            // The item child gets a UIGameItemEx2 if it has none; clicking it selects the row and
            // then opens the tooltip.
            m_GameUIItem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(slot);
            m_GameUIItem.SetOnClicked(OnClickItem);
        }
        m_Select = ObjectCommon.GetChild(gameObject, "ss1", false);
        if (m_Select != null)
        {
            // The highlight starts hidden until OnInitItem sets it.
            m_Select.SetActive(false);
        }
        m_lv = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
    }

    void OnDestroy()
    {
        if (m_GameUIItem != null)
        {
            m_GameUIItem.Clear();
        }
        m_GameUIItem = null;
        m_EventBtn = null;
        m_Select = null;
        m_lv = null;
        m_Loc = null;
    }

    public override void OnInitItem()
    {
        List<INVENTORY.TInvLocation> list = Locations;
        // Out-of-range or null entries return early and leave the row as it was, including any
        // earlier m_Loc.
        if (list == null || mIndex < 0 || mIndex >= list.Count || list[mIndex] == null)
        {
            return;
        }
        m_Loc = list[mIndex];
        if (m_GameUIItem != null)
        {
            m_GameUIItem.SetInfo(m_Loc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }
        if (m_lv != null)
        {
            T3Sheets.ItemSheet sheet = Singleton<PlayerInvManager>.GetInstance().GetItemSheet(m_Loc);
            // Shows the sheet's userMinLevel followed by the localized Lvl string, for example 40
            // and that suffix. With no sheet the label is empty.
            m_lv.text = sheet == null ? string.Empty :
                string.Format("{0}{1}", sheet.userMinLevel, T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
        }
        // Redrawing the selected row calls SetSelect(true), which raises SelectedEvent again.
        SetSelect(mIndex == mSelectIndex);
    }

    public override void SetSelect(bool state)
    {
        if (m_Select != null)
        {
            m_Select.SetActive(state);
        }
        // The panel learns of a newly selected row through the event.
        if (state && m_Loc != null)
        {
            ClientEvent eve = Singleton<ClientEventManager>.GetInstance().AddEvent(SelectedEvent);
            if (eve != null)
            {
                eve.AddParameter(m_Loc);
            }
        }
    }

    private void OnBtnEventClick()
    {
        // With a list view the selection is made there by index; a row without one selects itself
        // directly.
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        else
        {
            SetSelect(true);
        }
    }

    private void OnClickItem(UIGameItemEx2 currentSelect)
    {
        if (m_Loc == null)
        {
            return;
        }
        OnBtnEventClick();
        // During a forced guide the row is still selected, but no tooltip opens.
        if (Singleton<CGuideManager>.GetInstance().IsShowForceGuide())
        {
            return;
        }
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_Loc, ShowTipsType.STT_TInvLocation);
    }
}
