/*
 * Drives one row of the equipment crafting list. Each row reads its inventory location from the
 * panel's shared static location list at its list index, then shows the item icon, the item's
 * minimum user level, and a dot when the equipment atlas manager says the item can be produced.
 * Selection follows the list view's selected index: during init, the row at that index highlights
 * itself and runs its own click path, so that location is announced. A click on the row or on its
 * icon selects the row and raises a GEEquipProduceItemChanged client event carrying the location.
 * An icon click also opens a tooltip, unless a forced guide is showing.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///装备打造面板 当前显示装备列表
/// item管理
/// </summary>
public class CEquipProduceItem : UIListItem
{
    /// <summary>
    /// Button on the row's own GameObject. Its onClick list is the single route by which both row
    /// clicks and icon clicks reach OnBtnEventClick.
    /// </summary>
    private UIButton m_EventBtn = null;
    private GameObject m_GameSlotObj = null;
    private UIGameItemEx2 m_GameUIItem = null;
    private GameObject m_Select = null;
    private GameObject m_Select1 = null;
    private UILabel m_lv = null;
    private UISprite m_Dot = null;
    /// <summary>
    /// Set in OnInitItem from the shared list. It stays null until a valid index has been
    /// initialised, and while it is null OnClickItem does nothing.
    /// </summary>
    public  INVENTORY.TInvLocation m_Loc = null; //位置信息
    public delegate void OnClickDelegate(INVENTORY.TInvLocation loc);
    /// <summary>
    /// Nothing in this class invokes this delegate; clicks leave the row through the client event
    /// instead.
    /// </summary>
    public OnClickDelegate OnClick = null;

    private void Awake()
    {
        m_EventBtn = gameObject.GetComponent<UIButton>();
        if (m_EventBtn != null)
        {
            // EventDelegate.Set replaces the existing onClick handlers rather than adding one, so
            // the button ends up with this single handler.
            EventDelegate.Set(m_EventBtn.onClick, OnBtnEventClick);
        }
        m_GameSlotObj = ObjectCommon.GetChild(gameObject, "it", false);
        if (m_GameSlotObj != null)
        {
            m_GameUIItem = m_GameSlotObj.GetComponent<UIGameItemEx2>();
            if (m_GameUIItem == null)
            {
                // The item widget is added when the child has none, so later SetInfo calls have a
                // target.
                m_GameUIItem = m_GameSlotObj.AddComponent<UIGameItemEx2>();
            }
            m_GameUIItem.SetOnClicked(OnClickItem);
        }
        m_Select = ObjectCommon.GetChild(gameObject, "ss1", false);
        if (m_Select != null)
        {
            // Both highlight children start hidden, and SetSelect toggles them together.
            m_Select.SetActive(false);
        }
        m_Select1 = ObjectCommon.GetChild(gameObject, "ss2", false);
        if (m_Select1 != null)
        {
            m_Select1.SetActive(false);
        }

        m_Dot = ObjectCommon.GetChildUISprite(gameObject, "dot");
        if (m_Dot != null)
        {
            m_Dot.gameObject.SetActive(false);
        }

        m_lv = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
    }

    private void OnDestroy()
    {
        m_EventBtn = null;
        m_GameSlotObj = null;
        m_Select = null;
        m_Select1 = null;
        m_lv = null;
        m_Loc = null;
        m_Dot = null;
        if (m_GameUIItem != null)
        {
            m_GameUIItem.Clear();
        }
        m_GameUIItem = null;
    }

    public override void OnInitItem()
    {
        // This is a static list filled by CEquipProducePanel, so the panel must populate it before
        // the list view initialises rows. mIndex is this row's position in the list.
        List<INVENTORY.TInvLocation> list = CEquipProducePanel.m_LocationList;
        if (list == null)
        {
            return;
        }
        // An index outside the list leaves the row showing whatever it showed before. For example,
        // mIndex 5 with five entries is out of range.
        if (mIndex > -1 && mIndex < list.Count)
        {
            INVENTORY.TInvLocation loc = list[mIndex];
            if (loc == null)
            {
                return;
            }
            m_Loc = loc;
            if (m_GameSlotObj == null)
            {
                return;
            }
            if (m_GameUIItem != null)
            {
                // Mask and lock are cleared first, so a row initialised again carries no leftover
                // overlay from an earlier item.
                m_GameUIItem.SetMask(false);
                m_GameUIItem.SetLock(false);
                m_GameUIItem.SetInfo(loc, Common.ERole.NB_ROLES, Common.ESex.NoSex);
            }
            //显示Lv等
            if (m_lv != null)
            {
                T3Sheets.ItemSheet sheet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemSheet(loc);
                if (sheet != null)
                {
                    // The level text is the sheet's userMinLevel directly followed by the
                    // localised "Lvl" string, with no separator between them.
                    m_lv.text = string.Format("{0}{1}", sheet.userMinLevel.ToString(), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
                }
            }
            if (mIndex == mSelectIndex)
            {
                // For the selected row, the highlight is shown and the click path runs as if the
                // row were tapped, so listeners receive this row's location during list build.
                SetSelect(true);
                //初始自动选择第一个                
                OnBtnEventClick();
            }
            else
            {
                SetSelect(false);
            }
            GameItemSlot item = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItem(loc);
            // Without a live item slot or its sheet, the dot keeps its current state; Awake hides
            // it at start.
            if (item == null || item.GetSheet() == null)
            {
                return;
            }
            bool ret = FenteDex.Singleton<EquipAtlasManager>.GetInstance().IsCanProduceBySheet(item.GetSheet());
            if (m_Dot != null)
            {
                m_Dot.gameObject.SetActive(ret);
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
    private void OnClickItem(UIGameItemEx2 currentSelect)
    {
        if (m_Loc == null)
        {
            return;
        }
        if (m_EventBtn != null)
        {
            // Executing the row button's onClick reuses OnBtnEventClick, so an icon click selects
            // the row and raises the same event before the tooltip opens.
            EventDelegate.Execute(m_EventBtn.onClick);
        }
        //判断是否是新手引导，引导阶段不显示tips
        bool ret = FenteDex.Singleton<CGuideManager>.GetInstance().IsShowForceGuide();
        // During a forced guide only the tooltip is skipped; the selection and the event above
        // have already been raised.
        if (ret)
        {
            return;
        }
        FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(m_Loc, ShowTipsType.STT_TInvLocation);
    }
    public void OnBtnEventClick()
    {
        if (listView != null)
        {
            // Moves the list's selection to this row, which later OnInitItem calls compare against
            // mIndex.
            listView.SetSelectByIndex(mIndex);
        }
        ClientEvent evt1 = FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddEvent(GameEventID.GEEquipProduceItemChanged);
        if (evt1 != null)
        {
            // The location is the event's only parameter. It is null if the row never received a
            // valid entry.
            evt1.AddParameter(m_Loc);
        }
    }
}
