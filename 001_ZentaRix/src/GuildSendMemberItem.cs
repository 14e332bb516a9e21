/*
 * List row for choosing a guild member. Each row shows the member at its list index in
 * GuildManager's m_MyGuildMemberList and carries a checkbox. OnInitItem fills the labels, head
 * icon and check mark from that entry, and ticks the row whose index equals the list's selected
 * index. Clicking the checkbox toggles m_CheckFlag; when it turns on, the row is selected in the
 * list view and the member is stored as GuildManager's mCurSelectGuildMember. Clicking the head
 * button opens another player's character menu, or the player's own property window when the row
 * is oneself.
 */
using UnityEngine;
using System;
using ZentaRix;
using T3MsgHandle;
using Engine.Utility;
using Games.Item;
using FenteDex;
using System.Collections.Generic;
using ItemSys.ClientData;
using T3StringManager;

public class GuildSendMemberItem : UIListItem
{
    UILabel m_Level;	//GuildSendMemberItem等级
    UILabel m_CharName;	//GuildSendMemberItem昵称
    UILabel m_Battle;//GuildSendMemberItem战斗力
    UILabel m_Post;  //GuildSendMemberItem职位
    UILabel m_Duty;  //GuildSendMemberItem职业
    UIButton m_Cb;//放着checkbox的按钮
    UIButton MmerBtn;
    UISprite m_check;

    /// <summary>
    /// This is whether the row is ticked. SetSelect shows the check mark only when this is already
    /// true, so list selection alone does not tick a row.
    /// </summary>
    bool m_CheckFlag;  //标记，是否已经被选中
    /// <summary>
    /// OnInitItem captures this entry and both click handlers use it. It stays from an earlier bind
    /// when a later OnInitItem returns early or hides the row.
    /// </summary>
    PBGuildMember m_Data;
    HeadIconBase mHeadIcon = new HeadIconBase();


    public GuildSendMemberItem() { }

    private void Awake()
    {
        UnityEngine.GameObject child = this.gameObject;
        UISprite spIcon = ObjectCommon.GetChildUISlicedSprite(child, "it/ss_icon");
        UITexture texTex = ObjectCommon.GetChildUITexture(child, "it/head_tex");
        if (null != mHeadIcon)
            mHeadIcon.SetIcon(spIcon, texTex);

        m_Level = ObjectCommon.GetChildUILabel(child, "it/l_lv");
        m_CharName = ObjectCommon.GetChildUILabel(child, "NameLabel");
        m_Battle = ObjectCommon.GetChildUILabel(child, "PowerLabel");
        m_Post = ObjectCommon.GetChildUILabel(child, "PositionLabel");
        m_Duty = ObjectCommon.GetChildUILabel(child, "DutyLabel");
        m_Cb = ObjectCommon.GetChildUIButton(child, "cb");
        if (m_Cb != null)
            EventDelegate.Set(m_Cb.onClick, OnCheckBox);
        m_check = ObjectCommon.GetChildUISprite(child, "cb/check");
        // The check mark starts hidden and the flag false; OnInitItem sets both again on each
        // bind.
        if (m_check != null)
        {
            m_check.gameObject.SetActive(false);
            m_CheckFlag = false;
        }
        MmerBtn = ObjectCommon.GetChildUIButton(child, "it/b1");
        if (null != MmerBtn)
        {
            EventDelegate.Set(MmerBtn.onClick, OnClichMember);
        }

    }

    void OnDestroy()
    {
        m_Level = null;
        m_CharName = null;

        m_Battle = null;
        m_Post = null;
        m_Duty = null;
        m_Cb = null;
        MmerBtn = null;
        m_check = null;

        if (null != mHeadIcon)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
    }

    /************************************************************************/
    /* 初始化项目时调用
    /************************************************************************/
    public override void OnInitItem()
    {
        List<PBGuildMember> datalist = GuildManager.GetInstance().m_MyGuildMemberList;
        // With a null or empty member list, this returns without hiding the row or changing its
        // contents.
        if (null == datalist || datalist.Count == 0)
        {
            return;
        }

        if (mIndex > -1 && mIndex < datalist.Count)
        {
            if (datalist[mIndex] == null)
            {
                return;
            }

            this.gameObject.SetActive(true);
            // m_Data is stored before the m_MyGuildMember check. With no own-member record, the
            // row is therefore active and clickable, but its labels are not updated.
            m_Data = datalist[mIndex];

            if (GuildManager.GetInstance().m_MyGuildMember == null)
            {
                return;
            }
            if (m_Cb != null)
                m_Cb.gameObject.SetActive(true);
            if (m_CharName != null)
                m_CharName.text = datalist[mIndex].char_name;

            if (m_Level != null)
                m_Level.text = datalist[mIndex].char_level.ToString();


            if (m_Battle != null)
                m_Battle.text = datalist[mIndex].combat_power.ToString();

            if (m_Post != null)
                m_Post.text = StringManagerParser.instance().GetStaticStringVal(datalist[mIndex].post.ToString());

            if (mHeadIcon != null)
                mHeadIcon.SetIconData(datalist[mIndex].sex, datalist[mIndex].occupation, datalist[mIndex].icon);

            if (m_Duty != null)
            {
                // Occupation codes 1 to 6 map to fixed string keys; any other code gives an empty
                // label.
                switch (datalist[mIndex].occupation)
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

            // For example, with mSelectIndex 2, only the row bound to index 2 shows its check
            // mark; every other row clears its flag.
            if (mSelectIndex == mIndex)
            {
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
            // Indexes outside the member list hide the row.
            this.gameObject.SetActive(false);
        }

    }


    //选中状态改编,每项具体生效
    public override void SetSelect(bool state)
    {
        // Selecting keeps the current flag; deselecting clears it and hides the check mark.
        if (state == true)
        {

            if (m_check != null)
            {
                m_check.gameObject.SetActive(m_CheckFlag);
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

    void OnClichMember()
    {
        if (m_Data == null)
        {
            return;
        }

        if (!FriendManager.GetInstance().IsMySelf(m_Data.char_id))
        {
            // The shared info object is cleared and refilled with only the id, name and icon.
            // Level, power, team, camp, role, sex and guild name are set to zero, empty or unknown
            // before the menu request.
            OtherCharInfo info = OtherCharManager.GetInstance().GetOtherCharInfo();
            info.Clear();
            info.playerId = m_Data.char_id;
            info.name = m_Data.char_name;
            info.teamid = 0;
            info.power = 0;
            info.guildName = string.Empty;
            info.camp = 0;        // 无阵营
            info.role = Common.ERole.unknown;
            info.sex = Common.ESex.NoSex;
            info.level = 0;
            info.headName = m_Data.icon;
            OtherCharManager.GetInstance().ShowOtherCharMenuRequest(info, true);
        }
        else
        {
            GameUIManager.instance.ShowWindow("property_background_panel");
        }
    }


    void OnCheckBox()
    {
        // The flag flips first, so SetSelect(true) sees it set and shows the mark, and on untick
        // SetSelect(false) hides it.
        m_CheckFlag = !m_CheckFlag;

        SetSelect(m_CheckFlag);

        //点击选择框就让其选中
        if (m_CheckFlag)
        {

            if (listView != null)
            {
                this.listView.SetSelectByIndex(this.index);
            }

            // Only ticking sets the current member; unticking leaves mCurSelectGuildMember as it
            // was.
            GuildManager.GetInstance().mCurSelectGuildMember = m_Data;

        }


    }


}
