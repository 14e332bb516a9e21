/*
 * Renders one row of the joinable-guild list. OnInitItem reads the summary at mIndex from
 * GuildManager.m_TmpGuildList, which the join panel points at either the full or the searched
 * list. It fills the name, id, icon, member count, level and power, and shows the applying marker
 * when CheckGuildApplyState is true. Clicking the row, or initialising the selected row, selects
 * it in the list view and raises GEGApplyItemChanged with its summary for the join panel.
 * SetSelect swaps the background sprite between two sprite names.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;
using FenteDex;
using T3MsgHandle;

/// <summary>
/// 公会申请单元格
/// </summary>
public class GApplyItem : UIListItem
{
    UISprite mSelectBg;                     //scrollview选项背景
    UILabel m_GuideName;                    //公会名称
    UILabel m_level;                        //公会等级
    UILabel m_Power;                        //综合评分
    UILabel m_ID;                           //公会id
    UILabel m_Num;                          //成员总数
    UILabel m_Shenqing;                     //申请中
    UISprite m_ShenQingBg;                  //申请中背景
    /// <summary>
    /// SetSelect uses XUAN for the selected row and this value for every other row.
    /// </summary>
    private const string WEIXUAN = "weixuanzhong";
    private const string XUAN = "xuanzhong";

    /// <summary>
    /// Set only by OnInitItem. It stays null when the index is out of range or the entry is null;
    /// OnClickTab then attaches null, and the join panel ignores null.
    /// </summary>
    PBGuildSummary data = null;
    /// <summary>
    /// Awake binds it to the row's sprite and texture, OnInitItem gives it the leader's sex and
    /// icon ids, and OnDestroy clears it.
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();
    void Awake()
    {
        mSelectBg = ObjectCommon.GetChildUISprite(gameObject, "bg1");
        m_GuideName = ObjectCommon.GetChildUILabel(gameObject, "l_name");

        //头像基类
        UISprite SpriteHead = ObjectCommon.GetChildUISlicedSprite(gameObject, "it/ss_icon");
        UITexture TextureHead = ObjectCommon.GetChildUITexture(gameObject, "it/head_tex");
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIcon(SpriteHead, TextureHead);
        }
        
        m_level = ObjectCommon.GetChildUILabel(gameObject, "l_lv");
        m_Power = ObjectCommon.GetChildUILabel(gameObject, "l_pwr");
        m_Num = ObjectCommon.GetChildUILabel(gameObject, "l_count");
        m_ID = ObjectCommon.GetChildUILabel(gameObject, "l_id");
        m_Shenqing = ObjectCommon.GetChildUILabel(gameObject, "l_shenqing");
        // The applying label and its background start hidden; OnInitItem shows or hides both
        // together.
        if (m_Shenqing != null)
        {
            m_Shenqing.gameObject.SetActive(false);
        }
        m_ShenQingBg = ObjectCommon.GetChildUISprite(gameObject, "bg2");
        if(m_ShenQingBg != null)
        {
            m_ShenQingBg.gameObject.SetActive(false);
        }

        // The click handler is attached to the row's own UIButton, when it has one.
        UIButton gsl = gameObject.GetComponent<UIButton>();
        if (null != gsl)
        {
            EventDelegate.Set(gsl.onClick, this.OnClickTab);
        }
    }

    void OnDestroy()
    {
        mSelectBg = null;
        m_GuideName = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        
        m_level = null;
        m_Power = null;
        m_Num = null;
        m_ID = null;
        m_Shenqing = null;
        m_ShenQingBg = null;
    }

    public override void OnInitItem()
    {
        List<PBGuildSummary>  Sum = GuildManager.GetInstance().m_TmpGuildList;
        if(Sum == null)
        {
            return;
        }
        // An index outside the list leaves every label, the icon and data unchanged from the row's
        // earlier contents.
        if (mIndex > -1 && mIndex < Sum.Count)
        {
            if (Sum[mIndex] == null)
            {
                return;
            }
            data = Sum[mIndex];

            if (m_GuideName != null)
            {
                m_GuideName.text = Sum[mIndex].guild_name;
            }
            if (m_ID != null)
            {
                m_ID.text = Sum[mIndex].guild_id.ToString();
            }

            if (mHeadIcon != null)
            {
                mHeadIcon.SetIconData(data.leader_sex, data.icon_id, data.guild_icon);
            }

            if(m_Num != null){
                // Members over capacity, so 18 members in a guild of 30 show as "18/30".
                m_Num.text = string.Format("{0}/{1}", Sum[mIndex].member_num, Sum[mIndex].max_member);
            }

            if (m_level != null)
            {
                m_level.text = Sum[mIndex].guild_level.ToString();
            }

            if (m_Power != null)
            {
                m_Power.text = Sum[mIndex].guild_power.ToString();
            }

            // This is the same check the join panel uses to choose between its apply and cancel
            // labels.
            bool flag = GuildManager.GetInstance().CheckGuildApplyState(data);
            if (flag)
            {
                if (m_Shenqing != null)
                {
                    m_Shenqing.gameObject.SetActive(true);
                }
                if (m_ShenQingBg != null)
                {
                    m_ShenQingBg.gameObject.SetActive(true);
                }
            }
            else
            {
                if (m_Shenqing != null)
                {
                    m_Shenqing.gameObject.SetActive(false);
                }
                if (m_ShenQingBg != null)
                {
                    m_ShenQingBg.gameObject.SetActive(false);
                }
            }

            // The selected row re-announces itself through OnClickTab, so the panel's detail
            // labels follow a list rebuild without a click; every other row gets the unselected
            // background.
            if (mIndex == mSelectIndex)
            {
                SetSelect(true);
                OnClickTab();
            }
            else
            {
                SetSelect(false);
            }
        }
    }

    /// <summary>
    /// Marks this index as the list view's selection, then creates the GEGApplyItemChanged event
    /// through AddEvent and attaches data as its only parameter, which the join panel reads back as
    /// parameter 0.
    /// </summary>
    void OnClickTab()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        ClientEvent eve = ClientEventManager.GetInstance().AddEvent(Common.GameEventID.GEGApplyItemChanged);
        if (eve != null)
        {
            eve.AddParameter(data);
        }
    }
    
    public override void SetSelect(bool state)
    {
        if(mSelectBg != null)
        {
            if (state)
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
