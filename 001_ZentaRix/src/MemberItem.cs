/*
 * Draws one row of the guild member list from CGuildMembersPanel's static member list: level,
 * name, contribution, power, post, head icon, occupation name, and online state or last offline
 * date. The checkbox is shown only when the viewer's post is outside the normal range and the row
 * is not the viewer's own. Toggling it raises GEGMemebeItemChanged with the member or null, and
 * ticking also asks the list view to select this row. Clicking the head opens the other player's
 * menu, or the property window for the viewer.
 */
using System.Collections.Generic;
using System;
using FenteDex;
using T3StringManager;
using UnityEngine;
using ZentaRix;


//成员列表
public class MemberItem: UIListItem
{
    private UILabel m_Level;
    private UILabel m_CharName;
    private UILabel m_Time;
    private UILabel m_Contribution;
    private UILabel m_Battle;
    private UILabel m_Post;
    private UILabel m_Distance;
    private UILabel m_Duty;
    private UIButton m_Cb;
    private UIButton MmerBtn;
    private UISprite m_check;//勾选物体
    /// <summary>
    /// Whether this row's box is ticked; the check sprite follows it in SetSelect and OnInitItem.
    /// </summary>
    private bool m_CheckFlag;//勾选标志位
    /// <summary>
    /// Member shown by this row; used for the head-click menu and sent with the checkbox event.
    /// </summary>
    private PBGuildMember m_Data;//成员的信息
    private HeadIconBase mHeadIcon = new HeadIconBase();//头像

    public MemberItem()
        : base()
    {
    }

    void Awake()
    {
        // 头像	
        UISprite headbg = ObjectCommon.GetChildUISlicedSprite(gameObject, "it/ss_icon");
        UITexture headIcon = ObjectCommon.GetChildUITexture(gameObject, "it/head_tex");
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIcon(headbg, headIcon);
        }
        m_Level = ObjectCommon.GetChildUILabel(gameObject, "it/l_lv");
        m_CharName = ObjectCommon.GetChildUILabel(gameObject, "NameLabel");
        m_Time = ObjectCommon.GetChildUILabel(gameObject, "OnlinetimeLabel");
        m_Contribution = ObjectCommon.GetChildUILabel(gameObject, "ContributionLabel");
        m_Battle = ObjectCommon.GetChildUILabel(gameObject, "PowerLabel");
        m_Post = ObjectCommon.GetChildUILabel(gameObject, "PositionLabel");
        m_Distance = ObjectCommon.GetChildUILabel(gameObject, "distance");
        if (null != m_Distance)
        {
            // The distance label is cleared once here and not written again in this type.
            m_Distance.text = string.Empty;
        }
        m_Duty = ObjectCommon.GetChildUILabel(gameObject, "DutyLabel");
        m_Cb = ObjectCommon.GetChildUIButton(gameObject, "cb");
        if (m_Cb != null)
        {
            EventDelegate.Set(m_Cb.onClick, OnCheckBox);
        }
        //勾选框
        m_check = ObjectCommon.GetChildUISprite(gameObject, "cb/check");
        if (m_check != null)
        {
            m_check.gameObject.SetActive(false);
            m_CheckFlag = false;
        }
        MmerBtn = ObjectCommon.GetChildUIButton(gameObject, "it/b1");
        if (null != MmerBtn)
        {
            EventDelegate.Set(MmerBtn.onClick, OnClichMember);
        }
    }

    void OnDestroy()
    {
        m_Level = null;
        m_CharName = null;
        m_Time = null;
        m_Contribution = null;
        m_Battle = null;
        m_Post = null;
        m_Distance = null;
        m_Duty = null;
        m_Cb = null;
        MmerBtn = null;
        m_check = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
    }
    //初始化使用
    public override void OnInitItem()
    {
        List<PBGuildMember> item = CGuildMembersPanel.m_PBGuildMemberList;
        // A null or empty list returns before any index check, so the row keeps its previous
        // content and visibility.
        if (item == null || item.Count == 0)
        {
            return;
        }
        if (mIndex > -1 && mIndex < item.Count)
        {
            if (item[mIndex] == null)
            {
                return;
            }
            // Rows with a valid index are shown here; an index outside the list hides the row in
            // the final else.
            gameObject.SetActive(true);
                        
            m_Data = item[mIndex];
            if (Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
            {
                // Without the viewer's own member record, everything below is skipped and the row
                // keeps its old labels and check state.
                return;
            }
            // Viewers whose post falls in the enum range from eGMP_Normal to eGMP_flower (every post
            // but leader and vice leader) never get a checkbox; this relies on the numeric order of
            // PBEGuildMemberPost.
            if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= PBEGuildMemberPost.eGMP_Normal
                    && Singleton<GuildManager>.GetInstance().m_MyGuildMember.post <= PBEGuildMemberPost.eGMP_flower)
            {
                if (m_Cb != null)
                {
                    m_Cb.gameObject.SetActive(false);
                }
            }
            else
            {
                // In this branch the viewer gets a checkbox on every row except the one whose
                // char_id matches their own.
                if (Singleton<GuildManager>.GetInstance().m_MyGuildMember.char_id == m_Data.char_id)
                {
                    if (m_Cb != null)
                    {
                        m_Cb.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (m_Cb != null)
                    {
                        m_Cb.gameObject.SetActive(true);
                    }                    
                }
            }

            // 玩家名字
            if (m_CharName != null)
            {
                m_CharName.text = item[mIndex].char_name;
            }
            // 等级
            if (m_Level != null)
            {
                m_Level.text = item[mIndex].char_level.ToString();
            }
            // 贡献
            if (m_Contribution != null)
            {
                m_Contribution.text = item[mIndex].own_contribution.ToString();
            }
            // 战力
            if (m_Battle != null)
            {
                m_Battle.text = item[mIndex].combat_power.ToString();
            }		
            // 职位
            if (m_Post != null)
            {
                m_Post.text = StringManagerParser.instance().GetStaticStringVal(item[mIndex].post.ToString());
                // post_special adds a suffix to the post text; for example, a member flagged
                // eGMP_flower shows the post name followed by the flower_add text.
                if (item[mIndex].post_special == PBEGuildMemberPost.eGMP_flower)
                {
                    m_Post.text += StringManagerParser.instance().GetStaticStringVal("flower_add");
                }
            }
            // 头像
            if (mHeadIcon != null)
            {
                mHeadIcon.SetIconData(item[mIndex].sex, item[mIndex].occupation, item[mIndex].icon);
            }
            // 职业名
            if (m_Duty != null)
            {
                // Occupation values 1 to 6 each pick a fixed string key; any other value,
                // including 0, leaves the label empty.
                switch ((int)item[mIndex].occupation)
                {
                    case 1:
                        m_Duty.text = StringManagerParser.instance().GetStaticStringVal("TianMen");
                        break;
                    case 2:
                        m_Duty.text = StringManagerParser.instance().GetStaticStringVal("BaiCao");
                        break;
                    case 3:
                        m_Duty.text = StringManagerParser.instance().GetStaticStringVal("MiaoYin");
                        break;
                    case 4:
                        m_Duty.text = StringManagerParser.instance().GetStaticStringVal("LingYun");
                        break;
                    case 5:
                        m_Duty.text = StringManagerParser.instance().GetStaticStringVal("DianCang");
                        break;
                    case 6:
                        m_Duty.text = StringManagerParser.instance().GetStaticStringVal("QiXia");
                        break;
                    default:
                        m_Duty.text = string.Empty;
                        break;
                }
            }
            if (m_Time != null)
            {
                if (item[mIndex].is_online)
                {
                    m_Time.text = StringManagerParser.instance().GetStaticStringVal("online");
                }
                else
                {
                    string lastTime = string.Empty;
                    // Formats the offline time as a date into lastTime, which starts empty and is
                    // written to the label as is.
                    ClientRTextSupport.GetLocalTimeRTextEx(item[mIndex].offline_time, ClientRTextSupport.TDateTimeType.enDate,
                        ref lastTime);
                    m_Time.text = lastTime;
                }                
            }
            //刷新时候清除状态
            if (CGuildMembersPanel.m_IsRefresh == true)
            {
                m_CheckFlag = false;
                if (m_check != null)
                {
                    m_check.gameObject.SetActive(false);
                }
            }
            //根据构件的序号判断初始状态
            else if (mSelectIndex == mIndex)
            {
                //可以勾选
                m_CheckFlag = true;
                if (m_check != null)
                {
                    m_check.gameObject.SetActive(true);
                }
            }
            else
            {
                m_CheckFlag = false;
                if (m_check != null)
                {
                    m_check.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            gameObject.SetActive(false);
        }        
    }

    //复用判断(是否显示对勾,复用的时候勾选会取消)
    public override void SetSelect(bool state)
    {
        // Selecting shows the check only if the flag is already set, so it never ticks an unticked
        // row; deselecting clears both the flag and the sprite.
        if (state == true)
        {
            if (m_check != null)
            {
                //勾选标志位切换
                m_check.gameObject.SetActive(m_CheckFlag);
            }            
        }
        else
        {
            m_CheckFlag = false;
            if (m_check != null)
            {
                //勾选标志位切换
                m_check.gameObject.SetActive(false);
            }            
        }
    }

    //玩家详细信息
    void OnClichMember()
    {
        if (m_Data == null)
        {
            return;
        }
        // 需要判断是否是自己
        if (false == Singleton<FriendManager>.GetInstance().IsMySelf(m_Data.char_id))
        {
            //打开别人的信息界面
            OtherCharInfo ocinfo = Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();

            // Another player's request is filled with id, name and icon only, with the other
            // fields set to zero, empty or unknown values; the viewer's own row opens the property
            // window in the else branch.
            ocinfo.Clear();
            ocinfo.playerId = m_Data.char_id;
            ocinfo.name = m_Data.char_name;
            ocinfo.teamid = 0;
            ocinfo.power = 0;
            ocinfo.guildName = string.Empty;
            ocinfo.camp = 0;
            ocinfo.role = Common.ERole.unknown;
            ocinfo.sex = Common.ESex.NoSex;
            ocinfo.level = 0;
            ocinfo.headName = m_Data.icon;
            Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(ocinfo, true);
        }
        else
        {
            GameUIManager.instance.ShowWindow("property_background_panel", true, null, null);
        }
    }

    //勾选按钮
    void OnCheckBox()
    {
        // Toggles the flag and syncs the sprite through SetSelect. For example, an unticked row
        // becomes ticked, shows the check, asks the list view to select by index, and sends the
        // member with the event.
        m_CheckFlag = !m_CheckFlag;
        //复用确定一次
        SetSelect(m_CheckFlag);
        if (m_CheckFlag)
        {
            //如果脚本控件存在
            if (listView != null)
            {
                //判断自己构件
                listView.SetSelectByIndex(index);
            }
            //发送消息
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEGMemebeItemChanged);
            if (evt != null)
            {
                evt.AddParameter(m_Data);
            }                        
        }
        else
        {
            ClientEvent evt = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEGMemebeItemChanged);
            if (evt != null)
            {
                // Unticking raises the same event with a null parameter instead of the member.
                evt.AddParameter(null);
            }            
        }
    }
}
