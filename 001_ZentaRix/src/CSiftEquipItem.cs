/*
 * Draws one row of the equipment-production list, reading its entry by mIndex from the static
 * CEquipProducePanel.m_EquipItemList and using the panel's current equipment site. When the item
 * worn in that site has the same sheet name as the row's target, the icon shows that worn item by
 * location; otherwise it shows a preview of the target sheet. The level label always shows the
 * target's required level. The dot marks a producible target only when the worn item is not shown.
 * Selecting a row asks the list view to select its index and posts GEEquipProduceItemClick
 * carrying the row's EquipItem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSiftEquipItem : UIListItem
{
    private UIButton m_EventBtn;
    private GameObject m_GameSlotObj;
    private UIGameItemEx2 m_GameUIItem;
    private GameObject m_Select;
    private GameObject m_Select1;
    private UILabel m_lv;
    private UISprite m_Dot;
    /// <summary>
    /// Stays null until OnInitItem finds a valid entry, and OnBtnEventClick ignores clicks until
    /// then.
    /// </summary>
    public EquipItem m_EquipItem;

    public delegate void OnClickDelegate(INVENTORY.TInvLocation loc);

    public CSiftEquipItem.OnClickDelegate OnClick;

    /// <summary>
    /// True when the icon shows the worn item by inventory location rather than a sheet preview; it
    /// decides whether the dot may show.
    /// </summary>
    private bool isLoc = false;

    /// <summary>
    /// Does the same wiring as the player's own slot: the button calls OnBtnEventClick, the icon
    /// reports taps to OnClickItem, and the highlights and dot start hidden.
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

            if(null == m_GameUIItem)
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

        if(null != m_Dot)
        {
            m_Dot.gameObject.SetActive(false);
        }

        m_lv = ObjectCommon.GetChildUILabel(this.gameObject, "l_lv");
    }
    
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
    /// Every early return (null list, index out of range, null entry, missing icon object, no
    /// current site, unknown sheet name) leaves the row's last display unchanged, since nothing is
    /// cleared first.
    /// </summary>
    public override void OnInitItem()
    {
        List<EquipItem> temp = CEquipProducePanel.m_EquipItemList;

        if (null == temp)
        {
            return;
        }

        if (mIndex > -1 && mIndex < temp.Count)
        {
            EquipItem tempEquip = temp[mIndex];

            if (null == tempEquip)
            {
                return;
            }

            m_EquipItem = tempEquip;

            if (null == m_GameSlotObj)
            {
                return;
            }

            EquipSite tempCurrSite = CEquipProducePanel.m_CurrEquipSite;

            if (null == tempCurrSite)
            {
                return;
            }

            T3Sheets.ItemSheet tempSheet = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(m_EquipItem.m_SheetName);

            if (null == tempSheet)
            {
                return;
            }

            // This is the slot in the equipment inventory for the panel's current site, so the
            // lookup finds whatever the player wears there.
            INVENTORY.TInvLocation tempLoc = new INVENTORY.TInvLocation(INVENTORY.TInventory.enEquipment, tempCurrSite.m_Site);

            var tempItem = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(tempLoc);

            // If nothing is worn, or the worn item has no sheet, the row previews the target
            // sheet.
            if (null == tempItem || null == tempItem.GetSheet())
            {
                if (null != m_GameUIItem)
                {
                    m_GameUIItem.SetMask(false);

                    m_GameUIItem.SetLock(false);

                    m_GameUIItem.SetSheet(tempSheet, false);

                    isLoc = false;
                }
            }
            else
            {
                T3Sheets.ItemSheet currSheet = tempItem.GetSheet();

                // 如果当前身上的装备的名字和将要打造的装备名字一致，显示身上正在佩戴的装备
                if (currSheet.sheetID.Name == m_EquipItem.m_SheetName)
                {
                    m_GameUIItem.SetMask(false);

                    m_GameUIItem.SetLock(false);

                    // Filling the icon by location means a tap opens the location tooltip for the
                    // actual worn item.
                    m_GameUIItem.SetInfo(tempLoc, Common.ERole.NB_ROLES, Common.ESex.NoSex);

                    isLoc = true;
                }
                else if (null != m_GameUIItem)
                {
                    m_GameUIItem.SetMask(false);

                    m_GameUIItem.SetLock(false);

                    // A different item is worn in the site, so the target sheet is previewed
                    // instead.
                    m_GameUIItem.SetSheet(tempSheet, false);

                    isLoc = false;
                }
            }

            // Lv
            if (null != m_lv)
            {
                // The level comes from the target sheet, even when the worn item is the one
                // displayed.
                m_lv.text = String.Format("{0}{1}", tempSheet.userMinLevel.ToString(), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
            }

            // Select
            if (mIndex == mSelectIndex)
            {
                // Redrawing the selected index also runs OnBtnEventClick, so each refresh of that
                // row sends the click event again with its current entry.
                SetSelect(true);

                OnBtnEventClick();
            }
            else
            {
                SetSelect(false);
            }

            // 可打造
            if (isLoc)
            {
                if (null != m_Dot)
                {
                    m_Dot.gameObject.SetActive(false);
                }
            }
            else
            {
                // For a previewed target, the dot shows whether EquipAtlasManager reports it
                // producible from its sheet.
                bool tempState = FenteDex.Singleton<EquipAtlasManager>.GetInstance().IsCanProduceBySheet(tempSheet);

                if (null != m_Dot)
                {
                    m_Dot.gameObject.SetActive(tempState);
                }
            }
        }
    }

    /// <summary>
    /// Both highlights are toggled together; either may be missing.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (null != m_Select)
        {
            m_Select.SetActive(state);
        }

        if (null != m_Select1)
        {
            m_Select1.SetActive(state);
        }
    }

    /// <summary>
    /// A location tooltip takes precedence; the sheet tooltip is used only when the icon holds no
    /// location.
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

        if(null != tempLoc)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(tempLoc, ShowTipsType.STT_TInvLocation);

            return;
        }

        // Reached only for sheet-preview icons, whose GetInfo returned null.
        T3Sheets.ItemSheet currentSheet = currentSelect.GetSheet();

        if(null != currentSheet)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(currentSheet, ShowTipsType.STT_ItemSheet);
        }

    }

    /// <summary>
    /// Both steps depend on m_EquipItem, so clicks before a successful OnInitItem do nothing.
    /// </summary>
    public void OnBtnEventClick()
    {
        if (null == m_EquipItem)
        {
            return;
        }

        // 第一步:修改掉该Item的选中状态

        if (null != this.listView)
        {
            this.listView.SetSelectByIndex(this.mIndex);
        }

        // 第二步:广播事件

        ClientEvent tempEvent = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEEquipProduceItemClick);

        if (null != tempEvent)
        {
            tempEvent.AddParameter(m_EquipItem);
        }
    }
}
