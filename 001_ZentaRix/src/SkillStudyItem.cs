/*
 * Renders one row of the guild skill research list, showing the guild's research level, the guild
 * contribution cost of the next research step and any research cooldown. OnInitItem takes the
 * research config at the row's mIndex from GuildManager and passes it to PlushInfo. PlushInfo
 * reads the level and cd_time from GetGSStudyInfo, fills the texts and icon, and shows either the
 * research button or the cooldown group. While a cooldown runs, UpdateRefreshTime repeats once a
 * second to count m_CDTime down, price the speed-up from the remaining time and restore the button
 * at zero. The research and speed-up buttons open the shared confirmation panel, whose callbacks
 * send requests carrying the skill's secial_id.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillStudyItem : UIListItem
{
    //图标
    private UISlicedSprite m_Icon;
    /// <summary>
    /// Wraps m_Icon; PlushInfo sets its atlas and icon by name.
    /// </summary>
    private UIIconBaseEx m_IconBase = new UIIconBaseEx();
    //技能名
    private UILabel m_SkillName;
    //消耗
    private UILabel m_Expend;
    //等级
    private UILabel m_Level;
    //研究按钮
    private UIButton m_ResearchBtn;
    //CD时间界面
    private GameObject m_CD;
    //时间
    private UILabel m_Time;
    //金钱数量
    private UILabel m_Money;
    //金钱数量值
    private int m_MoneyValue = 0;
    //GS信息
    public ZentaRix.PBSkillStudyCfg m_Skill = null;
    //公会贡献值消耗数量
    private int m_ExpendValue = 0;
    //CD时间值
    private int m_CDTime = 0;
    //当前技能配置数据
    private BattleModule.SkillCfgData m_CurrData = null;

    //点击ListView回调
    public DelegateOnClick OnClick = null;

    /// <summary>
    /// img0 is shown and hidden together with the research button and the cost label.
    /// </summary>
    private GameObject mImg;
    
    /// <summary>
    /// The highlight that SetSelect turns on and off.
    /// </summary>
    private UISprite m_Select;

    //------------------------------------------------------------------------------
    void Awake()
    {
        //图标
        m_Icon = ObjectCommon.GetChildUISlicedSprite(gameObject, "it/ss_icon");
        if( null != m_Icon )
        {
            m_IconBase.SetSprite(m_Icon);
        }
        //技能名
        m_SkillName = ObjectCommon.GetChildUILabel(gameObject, "l0");
        mImg = ObjectCommon.GetChild(gameObject, "img0", false);

        //消耗
        m_Expend = ObjectCommon.GetChildUILabel(gameObject, "p1/l2value");
        UIButton tipsBtn = ObjectCommon.GetChildUIButton(gameObject, "p1");
        if (tipsBtn != null)
        {
            // Here 16 is handed to OnClickMoneyTipBtn as its index, unlike the 17 used by the
            // learn rows.
            EventDelegate.Set(tipsBtn.onClick, OnClickMoneyTipBtn, 16);
        }

        //等级
        m_Level = ObjectCommon.GetChildUILabel(gameObject, "l3");
        //研究按钮
        m_ResearchBtn = ObjectCommon.GetChildUIButton(gameObject, "btn0");
        if( null != m_ResearchBtn )
        {
            EventDelegate.Set(m_ResearchBtn.onClick, OnClickResearchBtn);
        }

        //CD时间界面
        m_CD = ObjectCommon.GetChild(gameObject, "CD", false);
        //时间
        m_Time = ObjectCommon.GetChildUILabel(gameObject, "CD/l2");
        //金钱数量
        m_Money = ObjectCommon.GetChildUILabel(gameObject, "CD/l4");
        UIButton btn = ObjectCommon.GetChildUIButton(gameObject, "CD/btn1");
        if( null != btn )
        {
            // CD/btn1 sits inside the cooldown group, so the speed-up button is visible only while
            // a cooldown is shown.
            EventDelegate.Set(btn.onClick, OnClickCDBtn);
        }
        btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
           EventDelegate.Set(btn.onClick, OnShowSelect);
        }
        //选中
        btn = ObjectCommon.GetChildUIButton(gameObject, "it/b1");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnShowSkillTips);
        }
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "select");
    }

    //------------------------------------------------------------------------------
    void OnDestroy()
    {
        if (m_IconBase != null)
            m_IconBase.Clear();
        m_IconBase		    = null;
        m_Icon			    = null;
        m_SkillName		    = null;
        m_Expend			= null;
        m_Level			    = null;
        m_ResearchBtn	    = null;
        m_CD			    = null;
        m_Time			    = null;
        m_Money			    = null;
        m_MoneyValue	    = 0;
        m_Skill			    = null;
        m_ExpendValue	    = 0;
        m_CDTime			= 0;
        m_CurrData		    = null;
        m_Select            = null;
        OnClick             = null;
        mImg = null;
    }

    /// <summary>
    /// 初始化列表项
    /// </summary>
    public override void OnInitItem()
    {
        //中间层
        List<ZentaRix.PBSkillStudyCfg> skillStudyList = FenteDex.Singleton<GuildManager>.GetInstance().GetSkillStudyList();
        // With no research config the row keeps whatever it showed before.
        if (skillStudyList == null || skillStudyList.Count == 0)
        {
            return;
        }

        //根据id和等级来获取技能
        if (mIndex > -1 && mIndex < skillStudyList.Count)
        {
            // An out-of-range index or a null entry also leaves the row untouched.
            if (skillStudyList[mIndex] == null)
            {
                return;
            }

            //填充
            PlushInfo(skillStudyList[mIndex]);
            if (mIndex == mSelectIndex)
                SetSelect(true);
            else
                SetSelect(false);
        }
    }

    public override void SetSelect(bool state)
    {
        if (m_Select != null)
            m_Select.gameObject.SetActive(state);
    }

    /// <summary>
    /// 显示技能面板
    /// </summary>
    void OnShowSkillTips()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        if (m_Skill == null)
        {
            return;
        }
        int level = 0;
        // The tooltip uses the guild's research level, not the player's learned level, and shows
        // level 0 as level 1.
        ZentaRix.PBSkillStudy gsStudyInfo = FenteDex.Singleton<GuildManager>.GetInstance().GetGSStudyInfo((int)m_Skill.secial_id);
        if (gsStudyInfo == null)
        {
            level = 0;
        }
        else
        {
            level = (int)gsStudyInfo.level;
        }
        if (level == 0)
        {
            level = 1;
        }
        BattleModule.SkillCfgData data = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData((int)m_Skill.secial_id, level);
        if (data == null)
        {
            return;
        }
        BattleModule.SkillCfgData nexData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData((int)m_Skill.secial_id, level + 1);
        if (nexData == null)
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(data);
        }
        else
        {
            FenteDex.Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(data, nexData);
        }
    }

    void OnShowSelect()
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
    }

    //------------------------------------------------------------------------------
    public void PlushInfo(ZentaRix.PBSkillStudyCfg skill)
    {
        if (skill == null)
        {
            return;
        }

        //赋值
        m_Skill = skill;

        //获取当前CD时间 和 等级
        int level = 0;
        ZentaRix.PBSkillStudy gsStudyInfo = FenteDex.Singleton<GuildManager>.GetInstance().GetGSStudyInfo((int)m_Skill.secial_id);
        // Without research info the skill is level 0 with no cooldown.
        if (gsStudyInfo == null)
        {
            m_CDTime = 0;
            level = 0;
        }
        else
        {
            m_CDTime = (int)gsStudyInfo.cd_time;
            level = (int)gsStudyInfo.level;
        }
        
        m_CurrData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData((int)m_Skill.secial_id, level);
        // A missing config stops the fill before texts, icon, cooldown state and cost change,
        // though m_Skill and m_CDTime are already updated.
        if (m_CurrData == null || m_CurrData.m_UIInfoData == null)
        {
            return;
        }

        if (m_SkillName != null)
        {
            m_SkillName.text = m_CurrData.m_UIInfoData.m_sSkillName;
        }

        if (m_Level != null)
        {
            // Example: level 3 shows "3" followed by the Lvl text, with no separator.
            m_Level.text = level + T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl");
        }

        //fix icon
        if( null != m_IconBase )
        {
            m_IconBase.SetIcon(m_CurrData.m_UIInfoData.m_sAtlas, m_CurrData.m_UIInfoData.m_sIcon, DefaultIconType.DIT_Item);
        }

        // A cooldown of zero or less counts as none: the group is hidden, any running countdown is
        // cancelled, and the research button, img0 and cost come back.
        if (m_CDTime <= 0)
        {
            if (null != m_CD)
            {
                m_CD.SetActive(false);
            }
            CancelInvoke("UpdateRefreshTime");
            if (null != m_ResearchBtn)
            {
                m_ResearchBtn.gameObject.SetActive(true);
            }

            if (null != mImg)
                mImg.SetActive(true);
            if (null != m_Expend)
                m_Expend.gameObject.SetActive(true);
        }
        else
        {
            if (null != m_CD)
            {
                m_CD.SetActive(true);
            }
            // Cancelling first keeps a single countdown when PlushInfo runs again on a row that is
            // already counting; the first tick runs at once, then one follows each second.
            CancelInvoke("UpdateRefreshTime");
            InvokeRepeating("UpdateRefreshTime", 0.0f, 1.0f);
            if (null != m_ResearchBtn)
            {
                m_ResearchBtn.gameObject.SetActive(false);
            }
            if (null != mImg)
                mImg.SetActive(false);
            if (null != m_Expend)
                m_Expend.gameObject.SetActive(false);
        }


        // Cost entry keyed by the current research level; without a match, m_ExpendValue and the
        // label keep their earlier values.
        ZentaRix.PBGSStudyInfoCfg gsInfoCfg = GetGSStudyInfoCfg(level);
        if (gsInfoCfg == null)
        {
            return;
        }

        if (null != m_Expend)
        {
            m_ExpendValue = (int)gsInfoCfg.cost_guild_contri;
            m_Expend.text = gsInfoCfg.cost_guild_contri.ToString();

            // The cost is compared with the guild's guild_money from m_MyGuildDetail, not the
            // player's own contribution as in GuildSkill; only a strictly greater cost turns red.
            if (m_ExpendValue > FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildDetail.guild_money)
            {
                m_Expend.color = PkgSetting.LackRed;
            }
            else
            {
                m_Expend.color = PkgSetting.MainText;
            }
        }
    }

    //------------------------------------------------------------------------------
    public void UpdateRefreshTime()
    {
        // Each tick shows and prices the remaining time before decrementing it, so the last tick
        // displays 1 and then hides the group.
        if (null != m_Time)
        {
            m_Time.text = ClientRTextSupport.GetCountDownRTextEx(m_CDTime); 
        }
        // Priced at one unit per started 60 of remaining time: 61 gives ceil(1.02) = 2, 60 gives
        // 1, and 1 gives 1.
        m_MoneyValue = (int)Mathf.Ceil(m_CDTime / 60.0f);
        if (null != m_Money)
        {
            ClientRTextSupport.SetPriceLabelText(Common.TConsumeType.UnBoundYuanBao, m_MoneyValue, m_Money);
        }
        --m_CDTime;
        // At zero the countdown stops and the row returns to the same no-cooldown state PlushInfo
        // shows.
        if (m_CDTime <= 0)
        {
            if (null != m_CD)
            {
                m_CD.SetActive(false);
            }
            CancelInvoke("UpdateRefreshTime");
            if (null != m_ResearchBtn)
            {
                m_ResearchBtn.gameObject.SetActive(true);
            }
            if (null != mImg)
                mImg.SetActive(true);
            if (null != m_Expend)
                m_Expend.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 根据等级，获取PBGSStudyInfoCfg
    /// </summary>
    /// <param name="skillLevel">等级</param>
    /// <returns></returns>
    ZentaRix.PBGSStudyInfoCfg GetGSStudyInfoCfg(int skillLevel)
    {
        // Returns the first non-null study_info entry whose level equals skillLevel, or null when
        // m_Skill, its list or a match is missing.
        if (m_Skill == null || m_Skill.study_info == null )
        {
            return null;
        }

        for (int i = 0; i < m_Skill.study_info.Count; i++)
        {
            if (m_Skill.study_info[i] == null)
            {
                continue;
            }

            if (m_Skill.study_info[i].level == skillLevel)
            {
                return m_Skill.study_info[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 点击研究按钮触发
    /// </summary>
    void OnClickResearchBtn()
    {
        //弹出确认窗口

        string str = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmResearchGuildSkillStudy"), m_ExpendValue);
        // m_ExpendValue is the guild contribution cost set by the last PlushInfo that found a cost
        // entry.
        FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = str;
        FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmResearch;
        GameUIManager.instance.ShowWindow("affirm_panel", true);
    }

    /// <summary>
    /// 确认研究
    /// </summary>
    void OnConfirmResearch()
    {
        //向服务器发送请求
        T3MsgHandle.MsgGuild.SendGuildSkillStudyRequest(m_Skill.secial_id);
    }

    /// <summary>
    /// 点击加速按钮触发
    /// </summary>
    void OnClickCDBtn()
    {
        //弹出确认窗口
        string str = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmDeleteGuildSkillStudyCD"), m_MoneyValue);
        // m_MoneyValue is the price from the latest countdown tick, so the text shows the price at
        // the moment the button was pressed.
        FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = str;
        FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmCD;
        GameUIManager.instance.ShowWindow("affirm_panel", true);
    }

    /// <summary>
    /// 确认清除CD
    /// </summary>
    void OnConfirmCD()
    {
        //向服务器发送请求消除CD时间
        T3MsgHandle.MsgGuild.SendGuildSkillCDTimeRequest(m_Skill.secial_id);
    }


    void OnClickMoneyTipBtn(int index)
    {
        FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
    }

    public delegate void DelegateOnClick();
}
