/*
 * Renders one row of the equipment list that CEquipFumoPanel.PushEquipList builds. OnInitItem
 * reads the row's location from the static CEquipFumoPanel.mCurrentInvList by index and fills the
 * icon and level label. When the row is the selected one, it highlights itself and raises
 * GEEquipFumoItemChanged so the panel loads that equipment. Clicking the row or its icon raises
 * the same event through OnBtnEventClick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using T3Sheets;
using FenteDex;
using GameEventID=Common.GameEventID;

class FumoItem : UIListItem
{
    /// <summary>
    /// Location this row shows. It is set only once the inventory confirms an item there, and it is
    /// sent as the event parameter.
    /// </summary>
    public  INVENTORY.TInvLocation  m_Loc;
    public delegate void OnClickDelegate(INVENTORY.TInvLocation loc);
    public OnClickDelegate OnClick;

    private UIButton                m_EventBtn = null;

    private GameObject              m_GameSlotObj = null;
    private UIGameItemEx2           m_GameUIItem = null;
    /// <summary>
    /// Two highlight objects, ss1 and ss2, hidden in Awake and toggled together by SetSelect.
    /// </summary>
    private GameObject              m_Select = null;
    private GameObject              m_Select1 = null;
    private UILabel                 m_lv = null;
    private UISprite                m_Dot = null;

    void Awake()
    {
        m_EventBtn = gameObject.GetComponent<UIButton>();
        if (m_EventBtn != null)
        {
            EventDelegate.Set(m_EventBtn.onClick, OnBtnEventClick);
        }

        //Item
        m_GameSlotObj = ObjectCommon.GetChild(gameObject, "it", false);
        //Item
        if (m_GameSlotObj != null)
        {
            // Reuses an existing slot component and adds one only when it is missing.
            m_GameUIItem = m_GameSlotObj.GetComponent<UIGameItemEx2>();
            if (m_GameUIItem == null)
                m_GameUIItem = m_GameSlotObj.AddComponent<UIGameItemEx2>();
            m_GameUIItem.SetOnClicked(new UIGameItemEx2.HandleItemClicked(OnClickItem));
        }

        m_Select = ObjectCommon.GetChild(gameObject, "ss1", false);
        if (m_Select != null)
        {
            m_Select.SetActive(false);
        }

        m_Select1 = ObjectCommon.GetChild(gameObject, "ss2", false);
        if (m_Select1 != null)
        {
            m_Select1.SetActive(false);
        }

        m_Dot = ObjectCommon.GetChildUISprite(gameObject, "dot");
        if (null != m_Dot)
        {
            m_Dot.gameObject.SetActive(false);
        }

        m_lv = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
    }

    void OnDestroy()
    {
        m_EventBtn = null;
        //Item
        m_GameSlotObj = null;
        m_Select = null;
        m_Select1 = null;
        m_lv = null;
        m_Loc = null;

        if (m_GameUIItem != null)
        {
            m_GameUIItem.Clear();
        }
        m_GameUIItem = null;

        m_Dot = null;
    }

    public override void OnInitItem()
    {
        List<INVENTORY.TInvLocation> mlist = CEquipFumoPanel.mCurrentInvList;
        if (mlist == null)
        {
            return;
        }

        // A row whose index falls outside the list, whose entry is null or whose item is gone is
        // left as it was.
        if (mIndex > -1 && mIndex < mlist.Count)
        {
            INVENTORY.TInvLocation info = mlist[mIndex];
            if (info == null)
            {
                return;
            }

            GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(info);
            if (item == null)
            {
                return;
            }

            m_Loc = info;

            if (m_GameSlotObj == null)
            {
                return;
            }

            if (m_GameUIItem != null)
            {
                m_GameUIItem.SetMask(false);
                m_GameUIItem.SetLock(false);
                m_GameUIItem.SetInfo(info);
            }

            if (null != m_lv)
            {
                T3Sheets.ItemSheet itemsheet = Singleton<PlayerInvManager>.GetInstance().GetItemSheet(info);
                if (itemsheet != null)
                {
                    // The level label shows the sheet's minimum use level followed by the Lvl
                    // string, such as 40 and then the Lvl text.
                    m_lv.text = string.Format("{0}{1}", itemsheet.userMinLevel.ToString(), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
                }
            }

            // The selected row raises the item-changed event again each time it is initialised, so
            // a rebuilt list reloads the panel's selection.
            if (mIndex == mSelectIndex)
            {
                SetSelect(true);
                OnBtnEventClick();
            }
            else
            {
                SetSelect(false);
            }
        }
    }

    public override void SetSelect(bool state)
    {
        if (m_Select != null)
        {
            m_Select.SetActive(state);
        }

        if (m_Select1 != null)
        {
            m_Select1.SetActive(state);
        }
    }



    /// <summary>
    /// An icon click first runs the row button's handlers, which select the row and raise the
    /// event, then shows the tooltip unless a forced guide is active.
    /// </summary>
    void OnClickItem(UIGameItemEx2 currentSelect)
    {
        if (m_Loc == null)
        {
            return;
        }

        if (m_EventBtn != null)
        {
            EventDelegate.Execute(m_EventBtn.onClick);
        }

        bool bForceGuiding = Singleton<CGuideManager>.GetInstance().IsShowForceGuide();
        if (bForceGuiding)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_Loc, ShowTipsType.STT_TInvLocation);
    }

    /// <summary>
    /// Marks this row selected in its list view, then queues GEEquipFumoItemChanged with m_Loc as
    /// its single parameter; the panel handler ignores a null m_Loc.
    /// </summary>
    public void OnBtnEventClick()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        ClientEvent evet = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEEquipFumoItemChanged);

        if (evet != null)
        {
            evet.AddParameter(m_Loc);
        }
    }
}
