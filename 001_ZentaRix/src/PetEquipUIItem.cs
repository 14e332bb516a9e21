using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// One pet equipment slot on a panel: a UIGameItemEx2 on the slot's object showing the
/// equipment's item sheet, with its red point and select mark. A click calls the handler given to
/// InitUI; without one it raises GESelectPetEquipItem with the slot's PetEquipItemInfo, which the
/// pet panels answer by opening the equipment tips.
/// </summary>
public class PetEquipUIItem
{
    private GameObject m_Go;
    private UIGameItemEx2 m_GameItem;
    private PetEquipItemInfo m_ItemInfo;
    private UIGameItemEx2.HandleItemClicked m_OnClick;

    public void InitUI(GameObject go, int index = 0, UIGameItemEx2.HandleItemClicked onClick = null)
    {
        m_Go = go;
        m_OnClick = onClick;
        if (go == null)
            return;
        m_GameItem = go.GetComponent<UIGameItemEx2>();
        if (m_GameItem == null)
            m_GameItem = go.AddComponent<UIGameItemEx2>();
        m_GameItem.SetUIIndex(index);
        m_GameItem.SetOnClicked(OnClickGameItem);
    }

    public void RemoveUI()
    {
        m_Go = null;
        m_GameItem = null;
        m_ItemInfo = null;
        m_OnClick = null;
    }

    /// <summary>
    /// Shows the equipment of info, or an empty slot for null. isNeedCoverChangeBoxBg marks the
    /// slot as the one being compared (the select mark is shown on it).
    /// </summary>
    public void SetGameItem(PetEquipItemInfo info, bool isNeedCoverChangeBoxBg = false)
    {
        m_ItemInfo = info;
        if (m_GameItem == null)
            return;
        SetGoActive(true);
        if (info == null || info.m_EquipSheet == null)
        {
            m_GameItem.Clear();
            m_GameItem.SetRedObj(false);
        }
        else
        {
            m_GameItem.SetSheet(info.m_EquipSheet, false);
        }
        m_GameItem.SetCheckSprite(isNeedCoverChangeBoxBg);
    }

    public PetEquipItemInfo GetItemInfo()
    {
        return m_ItemInfo;
    }

    public void SetGoActive(bool active)
    {
        if (m_Go != null)
            NGUITools.SetActiveSelf(m_Go, active);
    }

    public void SetSelect(bool select)
    {
        if (m_GameItem != null)
            m_GameItem.SetCheckSprite(select);
    }

    public void SetRedPoint(bool show)
    {
        if (m_GameItem != null)
            m_GameItem.SetRedObj(show);
    }

    /// <summary>
    /// Acts as if the slot was clicked.
    /// </summary>
    public void OnClickItem()
    {
        OnClickGameItem(m_GameItem);
    }

    private void OnClickGameItem(UIGameItemEx2 currentSelect)
    {
        if (m_OnClick != null)
        {
            m_OnClick(currentSelect);
            return;
        }
        if (m_ItemInfo == null)
            return;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESelectPetEquipItem, m_ItemInfo);
    }
}
