/*
 * Displays one row of a team-activity list, reading its entry by position from the shared
 * TargetActiveManager list and showing the activity's name, level text and icon from the matching
 * ActivityEntrySheet. Awake finds the child widgets and blanks their text, and OnInitItem fills
 * them once the list view has given the row an index. A click stores the row's index in
 * TargetActiveManager and asks the owning list view to select it. SetSelect mirrors the selection
 * in a highlight sprite and in a flag that IsSelected reports.
 */
using UnityEngine;
using System.Collections.Generic;
using U3D_Render.CommonTypes;
using T3Sheets;
using Common;
using ZentaRix;
using FenteDex;

public class CTargetActiveItem : UIListItem
{
	protected UIButton m_Button;
	protected UISprite m_Select;
	protected UILabel m_ActivityName;
	protected UILabel m_Level;
	protected UIRichLabel m_Cost;

	protected UIIconBaseEx m_UIItem = new UIIconBaseEx();
	protected GameObject m_Item;

    private bool mIsSelect = false;
    private TeamActiveData mData;
	// Use this for initialization
    private void Awake()
    {
        // The highlight is the child sprite named "ss1"; SetSelect shows or hides its GameObject.
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "ss1");
        m_Button = gameObject.GetComponent<UIButton>();
        if (null != m_Button)
        {
            EventDelegate.Set(m_Button.onClick, OnClickSelectItem);
        }
        m_ActivityName = ObjectCommon.GetChildUILabel(gameObject, "l_name");
        if (null != m_ActivityName)
        {
            m_ActivityName.text = string.Empty;
        }

        m_Level = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
        if (null != m_Level)
        {
            m_Level.text = string.Empty;
        }

        m_Cost = ObjectCommon.GetChildUIRichLabel(gameObject, "cost");
        if (null != m_Cost)
        {
            m_Cost.text = string.Empty;
        }
        UISprite icon = ObjectCommon.GetChildUISprite(gameObject, "icon");
        m_UIItem.SetSprite(icon);
    }
	
	void OnDestroy () {
        m_Button = null;
        m_Select = null;
        m_ActivityName = null;
        m_Level = null;
        m_Cost = null;
        m_Item = null;
		if(m_UIItem != null)
		{
			m_UIItem.Clear ();
		}
		m_UIItem = null;
	}

    /// <summary>
    /// Returns without touching the widgets when the shared list is null, mIndex is past its end,
    /// the entry is null, or no ActivityEntrySheet matches the entry's sheet name, so the row keeps
    /// whatever text it had.
    /// </summary>
    public override void OnInitItem()
    {
		List<TeamActiveData> plist = FenteDex.Singleton<TargetActiveManager>.GetInstance().list;
		if(plist != null && mIndex < plist.Count && plist[mIndex] != null)
		{
			mData = plist [mIndex];
			if(mData == null)
			{
				return;
			}
		}
		else
		{
			return;
		}
		ActivityEntrySheet sheet = FenteDex.Singleton<SheetManager>.GetInstance().GetActivityEntrySheet(mData.mActSheetName);
		if(null == sheet)
		{
			return;
		}
		
		if (null != m_ActivityName)
		{
			m_ActivityName.text = mData.mActivityName;
		}
		
		if (null != m_Level)
		{
			// The level number is followed directly by the localized "Lvl" string with no
			// separator, so level 12 shows "12" then that string.
			m_Level.text = string.Format("{0}{1}",mData.mLevel.ToString(), T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
        }
		
		SetActivityIcon(m_UIItem, sheet);
    }

    private void SetActivityIcon(UIIconBaseEx icon, ActivityEntrySheet entrySheet)
    {
        if (null == icon || null == entrySheet)
        {
            return;
        }

        string iconPath = string.Empty;
        string iconName = string.Empty;
		entrySheet.GetTipIcon(ref iconPath, ref iconName);
        icon.SetIcon(iconPath, iconName, DefaultIconType.DIT_Item);
	
		// Selection is applied again each time the row is initialized, so a row reused for another
		// index shows the highlight only when its index equals mSelectIndex.
		if(mSelectIndex == mIndex)
		{
			SetSelect(true);
		}
		else
		{
			SetSelect(false);
		}
    }

    public virtual void OnClickSelectItem()
    {
    }

    void OnClick()
    {
        if (mListView != null)
        {
            // Stores the clicked index in the shared manager first, then has the list view select
            // this row; nothing happens when the row has no list view.
            FenteDex.Singleton<TargetActiveManager>.GetInstance().index = mIndex;
            mListView.SetSelectByIndex(mIndex);
        }
    }

    public override void SetSelect(bool state)
    {
        if (null != m_Select)
        {
            m_Select.gameObject.SetActive(state);
        }
        mIsSelect = state;
    }

    public bool IsSelected()
    {
        return mIsSelect;
    }
}
