/*
 * Shows one entry of the current help group as a list row with title, description, required level,
 * stars and icon, plus a go button that fires the entry's link event. OnInitItem takes the entry
 * at mIndex from the group returned by GetCurHelpGroup, so that group must be set before the list
 * is filled. Selecting the row or pressing go stores the row index in
 * HelperManager.m_CurSelHelpIndex.
 */
using UnityEngine;
using System;
using FenteDex;
using T3StringManager;

internal class HelpItem : UIListItem
{
    // Star数量
    const int c_MaxStarNum = 3;

    // item's components
    UILabel m_TitleLabel;
    UILabel m_TextLabel;
    UILabel m_LevelLabel;
    UIButton m_GoBtn;
    UISprite[] m_StarSprite;
    UISprite m_SelBgSprite;
    UIButton m_SelBtn;
    UISprite m_BgSprite;

    // 帮助信息
    CHelpInfo m_HelpInfo;
    // 帮助Icon
    UIIconBaseEx m_HelpIcon = new UIIconBaseEx();

    /// <summary>
    /// Wires both the go button and the row's own button; the star sprites are collected including
    /// inactive ones and switched on, so the rating is shown by sprite name rather than by
    /// visibility.
    /// </summary>
    private void Awake()
    {
        m_TitleLabel = ObjectCommon.GetChildUILabel(gameObject, "l0");
        m_TextLabel = ObjectCommon.GetChildUILabel(gameObject, "l1");
        m_LevelLabel = ObjectCommon.GetChildUILabel(gameObject, "l2");
        m_GoBtn = ObjectCommon.GetChildUIButton(gameObject, "btn");
        m_SelBgSprite = ObjectCommon.GetChildUISprite(gameObject, "select");
        m_BgSprite = ObjectCommon.GetChildUISprite(gameObject, "ss0");

        UISprite iconSprite = ObjectCommon.GetChildUISprite(gameObject, "icon");
        m_HelpIcon.SetSprite(iconSprite);

        if (null != m_GoBtn)
        {
            EventDelegate.Set(m_GoBtn.onClick, OnClickGoBtn);
        }

        // star
        GameObject starObj = ObjectCommon.GetChild(gameObject, "star", false);
        if (starObj != null)
        {
            m_StarSprite = starObj.GetComponentsInChildren<UISprite>(true);
            if (m_StarSprite != null)
            {
                for (int i = 0; i < m_StarSprite.Length; ++i)
                {
                    if (m_StarSprite[i] == null)
                    {
                        continue;
                    }
                    m_StarSprite[i].gameObject.SetActive(true);
                }
            }
        }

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
        // When HelpGroupItem has published its filtered copy, mIndex refers to that filtered
        // order, not to the configuration order.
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

        if (m_TitleLabel != null)
        {
            m_TitleLabel.text = m_HelpInfo.m_Title;
        }

        if (m_TextLabel != null)
        {
            m_TextLabel.text = m_HelpInfo.m_Desc;
        }

        if (m_LevelLabel != null)
        {
            // The localized needLevel text is used as a format string, with the entry's required
            // level as its only argument.
            m_LevelLabel.text = String.Format(StringManagerParser.instance().GetStaticStringVal("needLevel"), m_HelpInfo.m_Level);
        }

        // 设置星等级
        if (m_StarSprite != null)
        {
            // The first m_Star sprites get xing1 and the rest get xing2; e.g. m_Star 2 on three
            // sprites gives xing1, xing1, xing2, and an m_Star of 0 or less gives xing2 on all of
            // them.
            for (int i = 0; i < m_StarSprite.Length; ++i)
            {
                if (m_StarSprite[i] == null)
                {
                    continue;
                }
                if (i < m_HelpInfo.m_Star)
                {
                    m_StarSprite[i].spriteName = "xing1";
                }
                else
                {
                    m_StarSprite[i].spriteName = "xing2";
                }
            }
        }

        if (m_HelpIcon != null)
        {
            m_HelpIcon.SetIcon(m_HelpInfo.m_AtlasName, m_HelpInfo.m_SpriteName, DefaultIconType.DIT_Item);
        }

        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        // Below the required level the level text turns red and the go button is hidden; with no
        // user entity neither branch runs, so both keep the state from this row's previous
        // contents.
        if (user != null)
        {
            if (user.GetLevelValue() < m_HelpInfo.m_Level)
            {
                if (m_LevelLabel != null)
                {
                    m_LevelLabel.color = PkgSetting.LackRed;
                }
                if (m_GoBtn != null)
                {
                    m_GoBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                if (m_LevelLabel != null)
                {
                    m_LevelLabel.color = PkgSetting.MainText;
                }
                if (m_GoBtn != null)
                {
                    m_GoBtn.gameObject.SetActive(true);
                }
            }
        }

        // 默认选中
        if (mIndex == mSelectIndex)
        {
            // Running the click handler records the preselected index in HelperManager; SetSelect
            // below then sets the highlight directly, guarded by mListView.
            OnClickSelBtn();
        }
        if (mListView != null)
        {
            SetSelect(mIndex == mSelectIndex ? true : false);
        }
    }

    /// <summary>
    /// Shows or hides the selection overlay and swaps the background sprite, each one independent
    /// of whether the other widget exists.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (m_SelBgSprite != null)
        {
            m_SelBgSprite.gameObject.SetActive(state);
        }

        if (m_BgSprite != null)
        {
            if (state)
            {
                m_BgSprite.spriteName = "xuanzhong";
            }
            else
            {
                m_BgSprite.spriteName = "weixuanzhong";
            }
        }
    }
    void OnDestroy()
    {
        // Clears the icon helper before dropping the widget references.
        if (m_HelpIcon != null)
        {
            m_HelpIcon.Clear();
            m_HelpIcon = null;
        }
        m_TitleLabel = null;
        m_TextLabel = null;
        m_LevelLabel = null;
        m_GoBtn = null;
        m_StarSprite = null;
        m_SelBgSprite = null;
        m_SelBtn = null;
        m_BgSprite = null;
    }
 
    public void OnClickSelBtn()
    {
        // Records only the entry index; the current group stays as HelpGroupItem set it.
        if (listView == null)
        {
            return;
        }
        listView.SetSelectByIndex(index);
        Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex = index;
    }

    void OnClickGoBtn()
    {
        // An entry with no link event does nothing; otherwise the index is stored before OnGoEvent
        // so it is already set when the link event is handled.
        if (m_HelpInfo == null || String.IsNullOrEmpty(m_HelpInfo.m_LinkEvent))
        {
            return;
        }

        Singleton<HelperManager>.GetInstance().m_CurSelHelpIndex = mIndex;
        ClientCommon.OnGoEvent(m_HelpInfo.m_LinkEvent);
    }
}
