/*
 * Renders one row of the guild skill learning list and lets the player learn that skill.
 * OnInitItem takes the learn config at the row's mIndex from GuildManager and reads the player's
 * current level, which is 0 when GetSkillInfo has nothing. It then uses the skill configs at that
 * level and the next to fill the icon, name, descriptions and cost. The guild's research level
 * from GetGSStudyInfo caps learning; m_curMaxLevel records whether the cap is reached, and the
 * study button checks it before opening a confirmation whose callback sends the learn request.
 */
using UnityEngine;
using System.Collections.Generic;
using ZentaRix;

/// <summary>
/// 公会技能
/// </summary>
public class GuildSkill : UIListItem
{
    //图标
    private UISlicedSprite m_Icon;
    //技能名
    private UILabel m_SkillName;
    //消耗
    private UILabel m_Expend;
    //消耗值
    private UILabel m_Cost;
    /// <summary>
    /// Wraps m_Icon so OnInitItem can set the atlas and icon by name; cleared in OnDestroy.
    /// </summary>
    private UIIconBaseEx m_IconBase = new UIIconBaseEx();

    //当前已满级
    private bool m_curMaxLevel = false;

    //升级信息，升级后传入m_ExpendValue的值
    private int m_ExpendValue = 0;

    //当前信息
    public PBSkillLearnCfg m_Skill = null;
    //当前技能配置数据
    private BattleModule.SkillCfgData m_CurrData = null;

    //当前等级
    private UILabel mCurAtr0 = null;
    //当前属性
    private ExUIRichLabel mCurAtr1 = null;
    //下一级属性
    private ExUIRichLabel mNextAtr1 = null;
    //中间层数据
    private List<ZentaRix.PBSkillLearnCfg> mlist = null;

    //显示选择框
    private UISprite m_Select;

    //------------------------------------------------------------------------------
    void Awake()
    {
        //图标
        m_Icon = ObjectCommon.GetChildUISlicedSprite(gameObject, "it/ss_icon");
        if (m_Icon != null)
        {
            m_IconBase.SetSprite(m_Icon);
        }
        //技能名
        m_SkillName = ObjectCommon.GetChildUILabel(gameObject, "l0");
        //消耗
        m_Expend = ObjectCommon.GetChildUILabel(gameObject, "l1");
        //消耗值
        m_Cost = ObjectCommon.GetChildUILabel(gameObject, "p1/l2value");
        UIButton btn = ObjectCommon.GetChildUIButton(gameObject, "p1");
        if (btn != null)
        {
            // As in the panel, 17 is handed to OnClickMoneyTipBtn as its index.
            EventDelegate.Set(btn.onClick, OnClickMoneyTipBtn, 17);
        }

        UIButton studyBtn = ObjectCommon.GetChildUIButton(gameObject, "btn0");
        if (null != studyBtn)
        {
            EventDelegate.Set(studyBtn.onClick, OnClickStudyBtn);
        }

        //当前
        mCurAtr0 = ObjectCommon.GetChildUILabel(gameObject, "dqlv");
        mCurAtr1 = ObjectCommon.GetChildRichLabel(gameObject, "dqlv_1");
        //下一级
        mNextAtr1 = ObjectCommon.GetChildRichLabel(gameObject, "xylv_1");

        // The row's own button only selects it, while it/b1 on the icon selects it and also opens
        // the skill tooltip.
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
        m_IconBase          = null;
        m_curMaxLevel       =false;
        m_ExpendValue       = 0;
        m_Skill			    = null;
        m_CurrData          = null;
        m_Icon		        = null;
        m_SkillName		    = null;
        m_Expend			= null;
        m_Cost			    = null;
        mCurAtr0	        = null;
        mCurAtr1            = null;
        mNextAtr1           = null;
        mlist               = null;
        m_Select            = null;
    }

    /// <summary>
    /// 初始化列表项
    /// </summary>
    public override void OnInitItem()
    {
        //中间层
        List<ZentaRix.PBSkillLearnCfg> skillLearnList = FenteDex.Singleton<GuildManager>.GetInstance().GetSkillLearnList();
        // With no learn config the row is left exactly as it was.
        if (skillLearnList == null || skillLearnList.Count == 0)
        {
            return;
        }
        mlist = skillLearnList;

        //根据id和等级来获取技能
        if (mIndex > -1 && mIndex<mlist.Count)
        {
            // An index outside the config list or a null entry also leaves the row untouched.
            if (mlist[mIndex] == null)
            {
                return;
            }
            
            m_Skill = mlist[mIndex];

            //获取技能当前等级
            int level = 0;
            // A skill the player has never learned has no PBSkillInfo and counts as level 0, so
            // its config is looked up at level 0.
            ZentaRix.PBSkillInfo skillInfo = FenteDex.Singleton<GuildManager>.GetInstance().GetSkillInfo((int)m_Skill.secial_id);
            if (skillInfo == null)
            {
                level = 0;
            }
            else
            {
                level = skillInfo.level;
            }

            m_CurrData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData((int)m_Skill.secial_id, level);
            // If no config exists for this level the row stops here, before the name, cost, cap
            // flag and selection are set.
            if (m_CurrData == null || m_CurrData.m_UIInfoData == null)
            {
                return;
            }
            //图标
            if (m_IconBase != null)
            {
                m_IconBase.SetIcon(m_CurrData.m_UIInfoData.m_sAtlas, m_CurrData.m_UIInfoData.m_sIcon, DefaultIconType.DIT_Item);
            }
            //名字
            if (m_SkillName != null)
            {
                //获取技能研究信息
                ZentaRix.PBSkillStudy SkillStudy = FenteDex.Singleton<GuildManager>.GetInstance().GetGSStudyInfo((int)m_Skill.secial_id);
                if (SkillStudy == null)
                {
                    // Not yet researched by the guild: the name gets a waiting tag and
                    // m_curMaxLevel is set, since nothing can be learned yet.
                    m_curMaxLevel = true;
                    m_SkillName.text = m_CurrData.m_UIInfoData.m_sSkillName + string.Format("({0})", T3StringManager.StringManagerParser.instance().GetStaticStringVal("WaitStudy"));
                }
                else
                {
                    // Example: player level 2 with research level 3 gives false and a name ending
                    // "(2/3", then the Lvl text, then ")"; at level 3 the flag becomes true and
                    // learning is refused.
                    m_curMaxLevel = (level >= SkillStudy.level);
                    m_SkillName.text = m_CurrData.m_UIInfoData.m_sSkillName + string.Format("({0}/{1}{2})", level, SkillStudy.level, T3StringManager.StringManagerParser.instance().GetStaticStringVal("Lvl"));
                }
                
            }

            //简介
            if (m_Expend != null)
            {
                m_Expend.text = m_CurrData.m_UIInfoData.m_sDescriptionEx;
            }

            //当前等级
            if (mCurAtr0 != null)
            {
                // BuildLv is used as a format string that receives the config's own m_nLevel as
                // its first argument.
                mCurAtr0.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), m_CurrData.m_nLevel.ToString());
            }
            //当前属性
            if (mCurAtr1 != null)
            {
                mCurAtr1.text = m_CurrData.m_UIInfoData.m_sDescription;
            }

            //升级属性
            BattleModule.SkillCfgData nexData = FenteDex.Singleton<BattleModule.BattleDataManager>.GetInstance().GetSkillCfgData((int)m_Skill.secial_id, level+1);
            // At the last configured level there is no level+1 config, so the next-level text is
            // cleared.
            if (nexData == null)
            {
                if (mNextAtr1 != null)
                {
                    mNextAtr1.text = string.Empty;
                }
            }
            else
            {
                if (mNextAtr1 != null)
                {
                    mNextAtr1.text = nexData.m_UIInfoData.m_sDescription;
                }
            }

            // The cost entry is keyed by the current level, e.g. a level 0 skill shows the
            // learn_info entry with level 0; without a match the cost, m_ExpendValue and the
            // selection highlight keep their earlier state.
            ZentaRix.PBGSLearnInfoCfg gsInfoCfg = GetGSLearnInfoCfg(level);
            if (gsInfoCfg == null)
            {
                return;
            }

            //升级消耗
            if (m_Cost != null)
            {
                FenteDex.UserEntity user = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
                // Without a user entity the cost stays as it was and the selection is not
                // refreshed.
                if (user == null)
                {
                    return;
                }

                // Kept so OnClickStudyBtn can put the same cost into the confirmation text.
                m_ExpendValue = (int)gsInfoCfg.cost_own_contri;
                m_Cost.text = gsInfoCfg.cost_own_contri.ToString();

                // Red only when the cost is strictly greater: cost 100 with 99 contribution is
                // red, with 100 it shows normal text.
                if (m_ExpendValue > user.GetGuildContribution())
                {
                    m_Cost.color = PkgSetting.LackRed;
                }
                else
                {
                    m_Cost.color = PkgSetting.MainText;
                }
            }

            //选中
            if (mIndex == mSelectIndex)
            {
                // Redrawn rows follow the list's current selection, so the highlight stays on the
                // selected index.
                SetSelect(true);
            }
            else
            {
                SetSelect(false);
            }
            

        }
    }

    public override void SetSelect(bool state)
    {
        if (m_Select != null)
            m_Select.gameObject.SetActive(state);
    }

    /// <summary>
    /// 根据等级，获取PBGSLearnInfoCfg
    /// </summary>
    /// <param name="skillLevel">等级</param>
    /// <returns></returns>
    ZentaRix.PBGSLearnInfoCfg GetGSLearnInfoCfg(int skillLevel)
    {
        // Returns the first non-null learn_info entry whose level equals skillLevel, or null when
        // m_Skill, its list or a match is missing.
        if (m_Skill == null || m_Skill.learn_info == null)
        {
            return null;
        }

        for (int i = 0; i < m_Skill.learn_info.Count; i++)
        {
            if (m_Skill.learn_info[i] == null)
            {
                continue;
            }
            if (m_Skill.learn_info[i].level == skillLevel)
            {
                return m_Skill.learn_info[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 点击学习按钮触发
    /// </summary>
    void OnClickStudyBtn()
    {
        // Set in OnInitItem both when the research cap is reached and when the guild has not
        // researched the skill at all.
        if (m_curMaxLevel)
        {
            FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("GUILDSKILL_MAX_LEVEL");
            return;
        }

        //弹出确认窗口
        string str = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmResearchGuildSkillLearn"), m_ExpendValue);
        // The confirmation panel is shared: its text and OnAffirmed callback are stored on
        // AffrimManager before affirm_panel opens, and m_ExpendValue is the cost from the last
        // OnInitItem.
        FenteDex.Singleton<AffrimManager>.GetInstance().WarningWords = str;
        FenteDex.Singleton<AffrimManager>.GetInstance().OnAffirmed = OnConfirmStudy;
        GameUIManager.instance.ShowWindow("affirm_panel", true);
    }

    /// <summary>
    /// 确认学习
    /// </summary>
    void OnConfirmStudy()
    {
        // The request carries secial_id; on GEGuildSkillLearn the panel redraws all rows.
        if (m_Skill != null)
        {
            //向服务器发送请求
            T3MsgHandle.MsgGuild.SendGuildSkillLearnRequest(m_Skill.secial_id);
        }
    }

    /// <summary>
    /// 技能图标被点击触发
    /// </summary>
    void OnShowSkillTips()
    {
        // Clicking the icon also moves the list selection to this row before the tooltip opens.
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        if (m_Skill == null)
        {
            return;
        }
        int level = 0;
        ZentaRix.PBSkillInfo skillInfo = FenteDex.Singleton<GuildManager>.GetInstance().GetSkillInfo((int)m_Skill.secial_id);
        if (skillInfo == null)
        {
            level = 0;
        }
        else
        {
            level = skillInfo.level;
        }
        // An unlearned skill at level 0 shows the level 1 tooltip; when a level+1 config exists,
        // it is shown alongside it.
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

    /// <summary>
    /// Same money tip as the panel's, bound here with index 17.
    /// </summary>
    void OnClickMoneyTipBtn(int index)
    {
        FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().ShowMoneyTip((Common.TConsumeType)index);
    }
}
