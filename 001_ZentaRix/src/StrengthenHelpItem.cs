/*
 * Shows one entry of the current help group as a progress row: title, icon, a slider whose value
 * HelperManager derives from the entry, and a grade text that HelperManager derives from that same
 * value. The go button fires the entry's link event after storing the row index in
 * m_CurSelHelpIndex.
 */
using UnityEngine;
using System;
using FenteDex;

internal class StrengthenHelpItem : UIListItem
{
    // item's components
    UILabel m_Title;
    UISlider m_SliderBar;
    UILabel m_Grade;
    UIButton m_GoBtn;

    // 帮助信息
    CHelpInfo m_HelpInfo;
    // 帮助Icon
    UIIconBaseEx mHelpIcon = new UIIconBaseEx();

    private void Awake()
    {
        m_Title = ObjectCommon.GetChildUILabel(gameObject, "l0");
        UISprite iconSprite = ObjectCommon.GetChildUISprite(gameObject, "icon");
        mHelpIcon.SetSprite(iconSprite);
        m_SliderBar = ObjectCommon.GetChildUISlider(gameObject, "Bar1");
        m_Grade = ObjectCommon.GetChildUILabel(gameObject, "l1");
        m_GoBtn = ObjectCommon.GetChildUIButton(gameObject, "btn");
        if (m_GoBtn != null)
        {
            EventDelegate.Set(m_GoBtn.onClick, OnClickGoBtn);
        }
    }

    // 界面数据
    public override void OnInitItem()        
    {
        // This is the same lookup as in HelpItem: mIndex indexes the entry list of the group from
        // GetCurHelpGroup, and any missing piece returns early and leaves the row unchanged.
        CHelpGroupCfg curHelpGroup = Singleton<HelperManager>.GetInstance().GetCurHelpGroup();
        if (curHelpGroup == null || curHelpGroup.m_HelpInfoList == null)
        {
            return;
        }

        // 索引不为空
        if (mIndex < 0 || mIndex >= curHelpGroup.m_HelpInfoList.Count)
        {
            return;
        }

        m_HelpInfo = curHelpGroup.m_HelpInfoList[mIndex];
        if (m_HelpInfo == null)
        {
            return;
        }

        // Without a user entity the whole row keeps its previous contents, title and icon
        // included.
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }

        if (m_Title != null)
        {
            m_Title.text = m_HelpInfo.m_Title;
        }

        if (mHelpIcon != null)
        {
            mHelpIcon.SetIcon(m_HelpInfo.m_AtlasName, m_HelpInfo.m_SpriteName, DefaultIconType.DIT_Item);
        }

        // process stays 0 when the slider is missing, so the grade text is then built from 0
        // rather than from the entry.
        float process = 0;
        if (m_SliderBar != null)
        {
            int level = user.GetLevelValue();
            process = Singleton<HelperManager>.GetInstance().GetSliderValueByHelpType(m_HelpInfo);
       
            m_SliderBar.value = process;
        }

        if (m_Grade != null)
        {
            string grade = Singleton<HelperManager>.GetInstance().GetGradeString(process);
            m_Grade.text = grade;
        }
    }

    /// <summary>
    /// Adds nothing to the base behaviour; this row has no selection widgets of its own.
    /// </summary>
    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
    }

    void OnDestroy()
    {
        if (mHelpIcon != null)
        {
            mHelpIcon.Clear();
            mHelpIcon = null;
        }
        m_Title = null;
        m_SliderBar = null;
        m_Grade = null;
        m_GoBtn = null;
        m_HelpInfo = null;
    }

    void OnClickGoBtn()
    {
        // An entry with no link event does nothing; otherwise the index is stored before OnGoEvent
        // runs.
        if (m_HelpInfo == null || String.IsNullOrEmpty(m_HelpInfo.m_LinkEvent))
        {
            return;
        }

        Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex = mIndex;
        ClientCommon.OnGoEvent(m_HelpInfo.m_LinkEvent);
    }
}
