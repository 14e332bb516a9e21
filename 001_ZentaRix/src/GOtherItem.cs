/*
 * Draws one row of the guild list. On init it reads the guild at its index from GuildManager's
 * full guild list and shows name, id, head icon, member count, level and power. Clicking the row
 * asks the list view to select this index, and so does initializing the row that matches the
 * selected index. SetSelect swaps the background sprite to mark selection.
 */
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using UnityEngine;

//发现工会的列表[侧弹]
public class GOtherItem : UIListItem
{
    private UILabel m_GuildName;
    private UILabel m_level;
    private UILabel m_Power;
    private UILabel m_ID;
    private UILabel m_Num;
    private UISprite mSelectBg;
    /// <summary>
    /// Sprite names for the unselected and selected background.
    /// </summary>
    private const string WEIXUAN = "weixuanzhong";
    private const string XUAN = "xuanzhong";

    /// <summary>
    /// Summary of the guild shown by this row; set only when the index is valid and the entry is
    /// not null.
    /// </summary>
    PBGuildSummary data;
    private HeadIconBase mHeadIcon = new HeadIconBase();
    public GOtherItem()
        : base()
    {        
    }

    void Awake()
    {
        //选框
        mSelectBg = ObjectCommon.GetChildUISprite(this.gameObject, "bg1");
        //名字
        m_GuildName = ObjectCommon.GetChildUILabel(gameObject, "l_name");
        // 头像
        UISprite headbg = ObjectCommon.GetChildUISlicedSprite(gameObject, "it/ss_icon");
        UITexture headIcon = ObjectCommon.GetChildUITexture(gameObject, "it/head_tex");
        if (mHeadIcon != null)
        {
            // Binds the head icon helper to the frame sprite and head texture found above, before
            // any data is set.
            mHeadIcon.SetIcon(headbg, headIcon);
        }

        //等级
        m_level = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
        //战力
        m_Power = ObjectCommon.GetChildUILabel(gameObject, "l_pwr");
        //人数
        m_Num = ObjectCommon.GetChildUILabel(gameObject, "l_count");
        //ID
        m_ID = ObjectCommon.GetChildUILabel(gameObject, "l_id");

        UIButton button = this.gameObject.GetComponent <UIButton>();
        if (null != button)
        {
            EventDelegate.Set(button.onClick, OnClickTab);
        }
    }

    void OnDestroy()
    {
        mSelectBg = null;
        m_GuildName = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        m_level = null;
        m_Power = null;
        m_Num = null;
        m_ID = null;
    }

    //初始化使用
    public override void OnInitItem()
    {
        List<PBGuildSummary> item = Singleton<GuildManager>.GetInstance().m_AllGuildList;
        if (item == null)
        {
            return;
        }
        // An index outside the list, or a null entry, leaves every label as it was from any
        // earlier use of this row.
        if (mIndex > -1 && mIndex < item.Count)
        {
            if (item[mIndex] == null)
            {
                return;
            }
            data = item[mIndex];
            // 工会名
            if (m_GuildName != null)
            {
                m_GuildName.text = item[mIndex].guild_name;
            }
            // 工会ID
            if (m_ID != null)
            {
                m_ID.text = item[mIndex].guild_id.ToString();
            }
            // 头像
            if (mHeadIcon != null)
            {
                mHeadIcon.SetIconData(data.leader_sex, data.icon_id, data.guild_icon);
            }
            // 人数
            if (m_Num != null)
            {
                // Shows current over maximum members; for example, 12 members of 30 shows as
                // 12/30.
                m_Num.text = (string.Format("{0}/{1}", item[mIndex].member_num, item[mIndex].max_member));
            }
            // 等级
            if (m_level != null)
            {
                m_level.text = item[mIndex].guild_level.ToString();
            }
            // 战力
            if (m_Power != null)
            {
                m_Power.text = item[mIndex].guild_power.ToString();
            }
            //默认选中第一项
            if (mIndex == mSelectIndex)
            {
                // The selected row marks itself and also calls OnClickTab, which passes the same
                // index back to the list view.
                SetSelect(true);
                OnClickTab();
            }
            else
            {
                SetSelect(false);
            }                       
        }
    }

    //构件选项
    void OnClickTab()
    {
        // Selection is routed through the list view by this row's index rather than set here
        // directly.
        if(listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
    }

    //设置是否为被选择状态
    override public void SetSelect(bool state)
    {
        if (mSelectBg != null)
        {
            if(state )
            {
                mSelectBg.spriteName = XUAN;
            }
            else
            {
                mSelectBg.spriteName = WEIXUAN;
            }            
        }
    }
}
