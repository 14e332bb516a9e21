/*
 * Shows one equipment slot of the player's own gear: Awake finds the button, the item icon, the
 * two highlight children, the dot and the level label by child name. OnInitItem then fills the
 * slot from an inventory location, or falls back to a "no_equiped" placeholder when there is no
 * location, no item or no sheet. A press on the button marks the slot selected and posts
 * GEMySelfItemClick carrying the stored location. A tap on the icon replays the button's onClick
 * first, then opens an item tooltip unless a forced guide is showing.
 */
using System;
using UnityEngine;

public class CMySelfItem : MonoBehaviour
{
    /// <summary>
    /// Button on this same object; Awake sets its onClick to OnBtnEventClick, and OnClickItem
    /// executes it, so tapping the icon also selects the slot.
    /// </summary>
    private UIButton m_EventBtn;
    
    private GameObject m_GameSlotObj;
    private UIGameItemEx2 m_GameUIItem;
    /// <summary>
    /// The two highlights, ss1 and ss2, are hidden in Awake and always switched together by
    /// SetSelect.
    /// </summary>
    private GameObject m_Select;
    private GameObject m_Select1;

    private UILabel m_lv;
    private UISprite m_Dot;
    
    /// <summary>
    /// Kept even when the slot is empty of an item; only a null location clears it.
    /// </summary>
    private INVENTORY.TInvLocation m_EquipItem;

    public delegate void OnClickDelegate(INVENTORY.TInvLocation loc);

    public CMySelfItem.OnClickDelegate OnClick;

    /// <summary>
    /// Each child lookup may fail and leave its field null, and every later use checks for that;
    /// the icon component is added to the "it" child when that child lacks one.
    /// </summary>
    private void Awake()
    {
        m_EventBtn = this.gameObject.GetComponent<UIButton>();

        if(null != m_EventBtn)
        {
            EventDelegate.Set(m_EventBtn.onClick, new EventDelegate.Callback(OnBtnEventClick));
        }

        m_GameSlotObj = ObjectCommon.GetChild(this.gameObject, "it", false);

        if (null != m_GameSlotObj)
        {
            m_GameUIItem = m_GameSlotObj.GetComponent<UIGameItemEx2>();

            if (null == m_GameUIItem)
            {
                m_GameUIItem = m_GameSlotObj.AddComponent<UIGameItemEx2>();
            }

            m_GameUIItem.SetOnClicked(OnClickItem);
        }

        m_Select = ObjectCommon.GetChild(this.gameObject, "ss1", false);

        if (null != m_Select)
        {
            m_Select.SetActive(false);
        }

        m_Select1 = ObjectCommon.GetChild(this.gameObject, "ss2", false);

        if (null != m_Select1)
        {
            m_Select1.SetActive(false);
        }

        m_Dot = ObjectCommon.GetChildUISprite(this.gameObject, "dot");

        if (null != m_Dot)
        {
            m_Dot.gameObject.SetActive(false);
        }

        m_lv = ObjectCommon.GetChildUILabel(this.gameObject, "l_lv");
    }

    /// <summary>
    /// The icon is cleared before its reference is dropped, so it keeps nothing from the last slot.
    /// </summary>
    private void OnDestroy()
    {
        m_EventBtn = null;
        m_GameSlotObj = null;
        m_Select = null;
        m_Select1 = null;
        m_lv = null;
        m_Dot = null;

        if (null != m_GameUIItem)
        {
            m_GameUIItem.Clear();
        }

        m_GameUIItem = null;
    }

    /// <summary>
    /// There are three fallbacks, for a null location, no item at it, or an item without a sheet,
    /// and all three show the placeholder; only the null case resets m_EquipItem. On every path
    /// flag true still calls OnBtnEventClick, so an empty slot can be selected and broadcast.
    /// </summary>
    public void OnInitItem(INVENTORY.TInvLocation mLoc, bool flag)
    {
        if (null == mLoc)
        {
            m_EquipItem = null;

            SetNoEquipValue();

            if (flag)
            {
                OnBtnEventClick();
            }
            return;
        }

        m_EquipItem = mLoc;

        var tempItem = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(mLoc);

        if (null == tempItem)
        {
            SetNoEquipValue();
            
            if (flag)
            {
                OnBtnEventClick();
            }
            return;
        }
        
        T3Sheets.ItemSheet currSheet = tempItem.GetSheet();

        if(null == currSheet)
        {
            SetNoEquipValue();

            if (flag)
            {
                OnBtnEventClick();
            }
            return;
        }

        if (null != m_lv)
        {
            // With an item shown, the level label moves down to y -19; SetNoEquipValue moves it
            // back to y 0.
            m_lv.transform.localPosition = new Vector3(-60f, -19f ,0f);
        }
        // Item

        if (null != m_GameUIItem)
        {
            m_GameUIItem.SetMask(false);

            m_GameUIItem.SetLock(false);

            m_GameUIItem.SetInfo(mLoc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
        }

        if (null != m_lv)
        {
            // Gives the sheet's required level followed by the localized "Lvl" text, e.g.
            // userMinLevel 30 gives "30" then that suffix.
            m_lv.text = String.Format("{0}{1}", currSheet.userMinLevel.ToString(), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
        }

        if (flag)
        {
            OnBtnEventClick();
        }

       // The dot is hidden here as in Awake; nothing in this class shows it.
       if(null != m_Dot)
        {
            m_Dot.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the placeholder look: the label sits at y 0 with the "no_equiped" text and the icon is
    /// cleared, while m_EquipItem is left for the caller to set.
    /// </summary>
    private void SetNoEquipValue()
    {
        if (null != m_lv)
        {
            m_lv.transform.localPosition = new Vector3(-60f, 0f, 0f);

            m_lv.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("no_equiped");
        }

        if (null != m_GameUIItem)
        {
            m_GameUIItem.Clear();
        }
    }
    
    public void SetSelect(bool state)
    {
        if (null != m_Select)
        {
            m_Select.SetActive(state);
        }

        if(null != m_Select1)
        {
            m_Select1.SetActive(state);
        }
    }

    /// <summary>
    /// A null sender is ignored. During a forced guide the slot is still selected and the event
    /// still sent, but no tooltip opens.
    /// </summary>
    private void OnClickItem(UIGameItemEx2 currentSelect)
    {
        if (null == currentSelect)
        {
            return;
        }

        if (null != m_EventBtn)
        {
            EventDelegate.Execute(m_EventBtn.onClick);
        }

        bool isForce = FenteDex.Singleton<CGuideManager>.GetInstance().IsShowForceGuide();

        if (isForce)
        {
            return;
        }

        INVENTORY.TInvLocation tempLoc = currentSelect.GetInfo();

        if (null != tempLoc)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(tempLoc, ShowTipsType.STT_TInvLocation);
        }
    }

    /// <summary>
    /// Only turns this slot's highlight on, never off for others; the event parameter is
    /// m_EquipItem, which is null after OnInitItem got a null location.
    /// </summary>
    public void OnBtnEventClick()
    {
        SetSelect(true);

        ClientEvent tempEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEMySelfItemClick);

        if (null != tempEvent)
        {
            tempEvent.AddParameter(m_EquipItem);
        }
    }
}
