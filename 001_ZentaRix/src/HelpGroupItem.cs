/*
 * Fills one row of the help-group list with a copy of a configured help group, filtered by the
 * player's level, and publishes that group to HelperManager when the row is selected. OnInitItem
 * reads the configured group at mIndex and copies its header fields. It then rebuilds the entry
 * list according to the group type, sets the title and icon, and selects itself when mIndex equals
 * mSelectIndex. OnClickSelBtn marks the row selected, stores the group and row index in
 * HelperManager, resets the selected entry index to 0 and raises GERefreshHelpList. HelpItem and
 * StrengthenHelpItem later index into the group they read back through GetCurHelpGroup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FenteDex;

internal class HelpGroupItem : UIListItem
{
    // 默认情况下的资源名称
    private const string c_Select = "xuanzhong";
    private const string c_NoSelect = "weixuanzhong";
    // 只显示已达到等级的帮助分组类型
    private const int c_LevelLimitHelpType = 11;

    // 标题, icon, Bg
    UILabel m_TitleLabel;
    UISprite m_IconSprite;
    UISprite m_SelectBg;
    // 选择按钮
    UIButton m_SelBtn;
    // 帮助分组信息
    CHelpGroupCfg m_HelpGroupInfo;
    // m_HelpGroupInfo 是否直接引用配置对象
    bool m_IsSharedCfg = false;
    // 帮助Icon
    UIIconBaseEx mHelpIcon = new UIIconBaseEx();

    /// <summary>
    /// Looks up the child widgets by name and wires the row's own UIButton click to OnClickSelBtn;
    /// the later methods null-check each widget before use.
    /// </summary>
    private void Awake()
    {
        m_TitleLabel = ObjectCommon.GetChildUILabel(gameObject, "name");
        m_IconSprite = ObjectCommon.GetChildUISprite(gameObject, "icon");
        mHelpIcon.SetSprite(m_IconSprite);

        m_SelectBg = ObjectCommon.GetChildUISprite(gameObject, "bg");

        // 点击按钮
        m_SelBtn = gameObject.GetComponent<UIButton>();
        if (m_SelBtn != null)
        {
            EventDelegate.Set(m_SelBtn.onClick, OnClickSelBtn);
        }
    }

    // 界面数据
    public override void OnInitItem()        
    {
        // This list is shared configuration: the row reads entries from it and, in most branches,
        // writes only into its own copy.
        List<CHelpGroupCfg> helpCfgList = Singleton<HelperManager>.GetInstance().GetHelpGroupCfgList();
        if (helpCfgList == null)
        {
            return;
        }

        // 索引不为空
        if (mIndex < 0 || mIndex >= helpCfgList.Count)
        {
            return;
        }

        if (m_SelectBg != null)
        {
            // The background is reset to unselected before the early return on a null entry, so
            // the row does not keep a highlight from its previous contents.
            m_SelectBg.spriteName = c_NoSelect;
        }

        if (helpCfgList[mIndex] == null)
        {
            return;
        }

        // A new object is made when none exists yet or when the last call pointed m_HelpGroupInfo
        // straight at the configuration entry; writing the fields below into that shared entry
        // would change the configuration itself.
        if (m_HelpGroupInfo == null || m_IsSharedCfg)
        {
            m_IsSharedCfg = false;
            m_HelpGroupInfo = new CHelpGroupCfg();
            m_HelpGroupInfo.m_HelpInfoList = new List<CHelpInfo>();
        }

        m_HelpGroupInfo.m_Type = helpCfgList[mIndex].m_Type;
        m_HelpGroupInfo.m_Title = helpCfgList[mIndex].m_Title;
        m_HelpGroupInfo.m_AtlasName = helpCfgList[mIndex].m_AtlasName;
        m_HelpGroupInfo.m_SpriteName = helpCfgList[mIndex].m_SpriteName;
        m_HelpGroupInfo.m_Type = helpCfgList[mIndex].m_Type;

        // With no user entity the level stays 0, so any entry that needs a level above 0 counts as
        // not reached.
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        int level = 0;
        if (user != null)
        {
            level = user.GetLevelValue();
        }

        // 热门的帮助
        if (helpCfgList[mIndex].m_Type == (int)EHelpType.EHT_Hot)
        {
            // Hot entries keep configuration order; only entries of the train type must also pass
            // IsShowDynamicHelp for their ID and have their m_Level reached, while other hot
            // entries ignore m_Level.
            if (m_HelpGroupInfo.m_HelpInfoList != null && helpCfgList[mIndex].m_HelpInfoList != null)
            {
                m_HelpGroupInfo.m_HelpInfoList.Clear();
                CHelpInfo info = null;
                for (int i = 0; i < helpCfgList[mIndex].m_HelpInfoList.Count; ++i)
                {
                    info = helpCfgList[mIndex].m_HelpInfoList[i];
                    if (info == null)
                    {
                        continue;
                    }

                    // 级别限制
                    if (info.m_MaxLevel != 0 && level > info.m_MaxLevel)
                    {
                        continue;
                    }

                    // 需要显示
                    if (info.m_Type == (int)EHelpType.EHT_Train)
                    {
                        if (!Singleton<HelperManager>.GetInstance().IsShowDynamicHelp(info.m_ID) || info.m_Level > level)
                        {
                            continue;
                        }
                    }
                    m_HelpGroupInfo.m_HelpInfoList.Add(info);
                }
            }
        }
        else if (helpCfgList[mIndex].m_Type == c_LevelLimitHelpType)
        {
            if (m_HelpGroupInfo.m_HelpInfoList != null && helpCfgList[mIndex].m_HelpInfoList != null)
            {
                m_HelpGroupInfo.m_HelpInfoList.Clear();
                CHelpInfo activity = null;
                for (int i = 0; i < helpCfgList[mIndex].m_HelpInfoList.Count; ++i)
                {
                    activity = helpCfgList[mIndex].m_HelpInfoList[i];
                    if (activity == null)
                    {
                        continue;
                    }

                    // 级别限制
                    if (activity.m_MaxLevel != 0 && level > activity.m_MaxLevel)
                    {
                        continue;
                    }

                    if (activity.m_Level > level)
                    {
                        continue;
                    }
                    m_HelpGroupInfo.m_HelpInfoList.Add(activity);
                }
            }
        }
        else if (m_HelpGroupInfo.m_HelpInfoList != null && helpCfgList[mIndex].m_HelpInfoList != null)
        {
            // Any other group type keeps every entry within m_MaxLevel but orders them in two
            // passes, reached first and then unreached, each in configuration order; e.g. at level
            // 30, entries needing 40, 10, 20 become 10, 20, 40.
            m_HelpGroupInfo.m_HelpInfoList.Clear();
            CHelpInfo help = null;
            // 已达到等级的在前
            for (int i = 0; i < helpCfgList[mIndex].m_HelpInfoList.Count; ++i)
            {
                help = helpCfgList[mIndex].m_HelpInfoList[i];
                if (help == null)
                {
                    continue;
                }

                // 级别限制
                if (help.m_MaxLevel != 0 && level > help.m_MaxLevel)
                {
                    continue;
                }

                if (help.m_Level <= level)
                {
                    m_HelpGroupInfo.m_HelpInfoList.Add(help);
                }
            }
            // 未达到等级的在后
            for (int i = 0; i < helpCfgList[mIndex].m_HelpInfoList.Count; ++i)
            {
                help = helpCfgList[mIndex].m_HelpInfoList[i];
                if (help == null)
                {
                    continue;
                }

                // 级别限制
                if (help.m_MaxLevel != 0 && level > help.m_MaxLevel)
                {
                    continue;
                }

                if (help.m_Level > level)
                {
                    m_HelpGroupInfo.m_HelpInfoList.Add(help);
                }
            }
        }
        else
        {
            // This branch runs only for types other than hot and 11 when either list is null; the
            // row then shows the configuration entry itself, unfiltered, and the flag makes the
            // next call allocate a new copy before writing fields.
            m_HelpGroupInfo = helpCfgList[mIndex];
            m_IsSharedCfg = true;
        }

        if (m_TitleLabel != null && m_HelpGroupInfo != null)
        {
            m_TitleLabel.text = m_HelpGroupInfo.m_Title;
        }

        mHelpIcon.SetIcon(m_HelpGroupInfo.m_AtlasName, m_HelpGroupInfo.m_SpriteName, DefaultIconType.DIT_Item);

        // 默认选中
        if (mIndex == mSelectIndex)
        {
            // Running the click handler for the preselected row publishes its group and raises the
            // refresh event just as a tap would.
            OnClickSelBtn();
        }
    }

    /// <summary>
    /// This only swaps the background sprite between the selected and unselected names, and does
    /// nothing if the background is missing.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (m_SelectBg != null)
        {
            if (state)
            {
                m_SelectBg.spriteName = c_Select;
            }
            else
            {
                m_SelectBg.spriteName = c_NoSelect;
            }
        }
    }

    /// <summary>
    /// m_HelpGroupInfo may be the shared configuration entry, so it is only dropped here, never
    /// modified.
    /// </summary>
    void OnDestroy()
    {
        m_TitleLabel = null;
        m_IconSprite = null;
        m_SelectBg = null;
        m_SelBtn = null;
        m_HelpGroupInfo = null;
        if (mHelpIcon != null)
        {
            mHelpIcon.Clear();
            mHelpIcon = null;
        }
    }

    public void OnClickSelBtn()
    {
        // Nothing happens until OnInitItem has filled m_HelpGroupInfo, so a row whose index was
        // out of range or whose entry was null cannot be selected.
        if (listView == null || m_HelpGroupInfo == null)
        {
            return;
        }
        listView.SetSelectByIndex(index);
        // 设置当前帮助分组
        Singleton<HelperManager>.GetInstance().SetCurHelpGroup(m_HelpGroupInfo);
        // The entry index goes back to 0 because the new group has its own entry list; the refresh
        // event is raised only after all these fields are set, so its handlers see the new group.
        Singleton<HelperManager>.GetInstance().m_CurSelHelpGroupIndex = index;
        Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex = 0;
        // 刷新界面
        Singleton<ClientEventManager>.GetInstance().AddEvent(
            Common.GameEventID.GERefreshHelpList);
    }
}
