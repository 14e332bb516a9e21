/*
 * Shows one pet book entry as a list row: OnInitItem reads the entry at mIndex from PetManager's
 * pet book list, looks up its pet sheet by name and fills the icon, name and type widgets found in
 * Awake, skipping any that are missing. Clicking the row or its icon makes it the list's selection
 * and raises a GERefreshPetBook client event carrying the entry. When the row being initialised
 * matches the selected index, it raises the same event and shows its highlight, so a redraw
 * reports the current selection again; other rows have the highlight hidden.
 */
using System;
using System.Linq;
using UnityEngine;
using Games.GlobeDefine;
using GamePlay;
using Games.NewFriendRecommand;
using Games.Role;
using GameMain;
using ResourceManager;
using UI;
using Games.Item;
using Games;
using Games.Player;
using Games.GlobeDefine.AI;
// using GameData;  (GameData is the class FenteDex.GameData, not a namespace)
using FenteDex;

class CPetSheetItem : UIListItem
{
    /// <summary>
    /// Highlight object under "it/ch_select"; Awake hides it and SetSelect toggles it.
    /// </summary>
    GameObject m_Select;        // 选中
    UILabel m_ShowName;         // 显示名
    UILabel mPetType;           // 类型
    UIGameItemEx2 m_UIItem;     // 道具
    T3Sheets.PetSheet mPetSheet = null;
    /// <summary>
    /// Entry from PetManager.mPetBookEventList at this row's index; it is the parameter of every
    /// GERefreshPetBook event raised here.
    /// </summary>
    PetManager.PetBookEvent mPetBook = null;
    #region Unity 生命
    void Awake()
    {
        m_Select = ObjectCommon.GetChild(this.gameObject, "it/ch_select", false);
        if (null != m_Select)
        {
            m_Select.SetActive(false);
        }
        // EventDelegate.Set replaces earlier handlers, so clicking the row runs only
        // OnClickSelect.
        UIButton mBtn = this.gameObject.GetComponent<UIButton>();
        if (mBtn != null)
        {
            EventDelegate.Set(mBtn.onClick, this.OnClickSelect);
        }
        m_ShowName = ObjectCommon.GetChildUILabel(this.gameObject, "l_name");
        mPetType = ObjectCommon.GetChildUILabel(this.gameObject, "l_lv");
        GameObject it = ObjectCommon.GetChild(this.gameObject, "it", false);
        if (it != null)
        {
            m_UIItem = it.GetComponent<UIGameItemEx2>();
            // The icon click handler is registered only when the component has to be added here; a
            // UIGameItemEx2 already on "it" keeps whatever callback it had.
            if (m_UIItem == null)
            {
                m_UIItem = it.AddComponent<UIGameItemEx2>();
                m_UIItem.SetOnClicked(this.OnClickPetIconBtn);
            }
        }
    }

    void OnDestroy()
    {
        m_Select = null;
        m_ShowName = null;
        mPetType = null;
        // Clear is called on the icon component before the reference is dropped.
        if (m_UIItem != null)
        {
            m_UIItem.Clear();
            m_UIItem = null;
        }
        mPetSheet = null;
        mPetBook = null;
    }
    #endregion
    #region Logic
    /// <summary>
    /// 点击头像按钮
    /// </summary>
    /// <param name="currentSelect">UIGameItemEx2</param>
    void OnClickPetIconBtn(UIGameItemEx2 currentSelect)
    {
        // Selection moves to this row even when no sheet is loaded; the event is raised only if
        // mPetSheet and its sheetID exist, unlike OnClickSelect, which checks mPetBook.
        if (this.listView != null)
        {
            this.listView.SetSelectByIndex(this.mIndex);
        }
        if (mPetSheet == null || mPetSheet.sheetID == null)
        {
            return;
        }
        ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshPetBook);
        if (e != null)
        {
            e.AddParameter(this.mPetBook);
        }
    }
    
    /// <summary>
    /// 点击item项
    /// </summary>
    void OnClickSelect()
    {
        // Guarded only on mPetBook, so the event can be raised for an entry whose pet sheet lookup
        // returned null.
        if (this.listView != null)
        {
            this.listView.SetSelectByIndex(this.mIndex);
        }
        if (mPetBook == null)
        {
            return;
        }
        ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshPetBook);
        if (e != null)
        {
            e.AddParameter(this.mPetBook);
        }
    }
    
    /// <summary>
    /// 创建item
    /// </summary>
    public override void OnInitItem()
    {
        if (Singleton<PetManager>.GetInstance().mPetBookEventList == null)
        {
            return;
        }
        // An out-of-range mIndex skips the lookup, so mPetBook and mPetSheet keep values from an
        // earlier call; a null pet sheet then leaves the icon and labels untouched.
        if (mIndex > -1 && mIndex < Singleton<PetManager>.GetInstance().mPetBookEventList.Count)
        {
            if (Singleton<PetManager>.GetInstance().mPetBookEventList[mIndex] == null)
            {
                return;
            }
            mPetBook = Singleton<PetManager>.GetInstance().mPetBookEventList[mIndex];
            mPetSheet = Singleton<SheetManager>.GetInstance().GetPetSheet(mPetBook.mPetSheetName);
        }

        if (mPetSheet == null)
        {
            return;
        }
        // 设置宠物图标
        if (m_UIItem != null)
        {
            m_UIItem.SetPet(mPetSheet, false, 0, false);
        }
        // 设置宠物名称
        if (m_ShowName != null)
        {
            m_ShowName.text = mPetSheet.mShowName;
        }
        // 设置类型
        if (null != mPetType)
        {
            // The type text comes from PetManager.GetPetType, keyed by the sheet's mProfessionID.
            mPetType.text = Singleton<PetManager>.GetInstance().GetPetType(mPetSheet.mProfessionID);
        }

        // For the selected row, a missing sheetID returns before SetSelect, so neither the event
        // nor the highlight change happens.
        if (this.mSelectIndex == this.mIndex)
        {
            if (mPetSheet.sheetID == null)
            {
                return;
            }
            ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshPetBook);
            if (e != null)
            {
                e.AddParameter(this.mPetBook);
            }
            this.SetSelect(true);
        }
        else
        {
            this.SetSelect(false);
        }
    }

    /// <summary>
    /// 是否选中
    /// </summary>
    /// <param name="state"></param>
    override public void SetSelect(bool state)
    {
        // Only the highlight changes here; the list's selected index is set by the click handlers
        // through listView.SetSelectByIndex.
        if (null != m_Select)
        {
            m_Select.SetActive(state);
        }
    }
    #endregion
}
