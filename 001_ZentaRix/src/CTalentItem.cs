/*
 * Drives one talent row with the same layout and flow as a skill row. Init binds the child widgets
 * named "Btn0", "rl0"–"rl4", "it0" and "effect" and registers two click handlers. SetSkillInfo
 * redraws the row from a PBSkillInfo and its level configs and records in m_IsCanUp whether the
 * upgrade button may act. OnClickedUpLevelBtn reads that flag and the stored skill, so it relies
 * on SetSkillInfo having run. PlayEffect gives level-up feedback, and Remove releases everything.
 */
using BattleModule;
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3StringManager;

class CTalentItem
{
    //控件引用
    private UIButton m_UpLevel;
    private UILabel m_Name;
    private UILabel m_Level;
    private ExUIRichLabel m_Detial;
    private ExUIRichLabel m_UpLimit;
    private ExUIRichLabel m_UpMoney;
    private GameObject m_SkillIcon;
    private UIDynamicEffect m_Effect;

    /// <summary>
    /// Read by both click handlers; it is null until SetSkillInfo succeeds past its null check.
    /// </summary>
    public PBSkillInfo m_Skill = null;
    public GameObject m_Obj = null;
    /// <summary>
    /// Created with the object, so SetSkillInfo can use it even when Init found no "ss3" sprite.
    /// </summary>
    UIIconBaseEx mSprIcon = new UIIconBaseEx();
    private bool m_IsCanUp = true;

    public void Init(GameObject obj)
    {
        if (null == obj)
        {
            return;
        }
        m_Obj = obj;

        //按钮升级
        m_UpLevel = ObjectCommon.GetChildUIButton(obj, "Btn0");
        if (null != m_UpLevel)
        {
            // Set clears earlier handlers before adding this one, so a repeated Init leaves a
            // single handler.
            EventDelegate.Set(m_UpLevel.onClick, OnClickedUpLevelBtn);
        }

        //技能名称
        m_Name = ObjectCommon.GetChildUILabel(obj, "rl0");
        //技能等级
        m_Level = ObjectCommon.GetChildUILabel(obj, "rl1");
        //描述信息
        m_Detial = ObjectCommon.GetChildRichLabel(obj, "rl2");
        //升级限制
        m_UpLimit = ObjectCommon.GetChildRichLabel(obj, "rl3");
        //升级费用
        m_UpMoney = ObjectCommon.GetChildRichLabel(obj, "rl4");
        //技能图片
        m_SkillIcon = ObjectCommon.GetChild(obj, "it0");
        if (null != m_SkillIcon)
        {
            //属性图片
            {
                UISlicedSprite icon = ObjectCommon.GetChildUISlicedSprite(m_SkillIcon, "ss3");
                if (null != icon)
                {
                    mSprIcon.SetSprite(icon);
                }
            }
            UIButton m_Skill_Btn = ObjectCommon.GetChildUIButton(m_SkillIcon, "b1");
            if (null != m_Skill_Btn)
            {
                EventDelegate.Set(m_Skill_Btn.onClick, OnClichSkillBtn);
            }
        }
        GameObject effect = ObjectCommon.GetChild(obj, "effect");
        if (null != effect)
        {
            m_Effect = effect.GetComponent<UIDynamicEffect>();
        }
    }

    /// <summary>
    /// Blanks the texts and the icon. SetSkillInfo runs it first so a failed lookup leaves an empty
    /// row rather than the previous talent.
    /// </summary>
    public void Clear()
    {
        if (null != m_Name)
        {
            m_Name.text = string.Empty;
        }
        if (null != m_Level)
        {
            m_Level.text = string.Empty;
        }
        if (null != m_Detial)
        {
            m_Detial.text = string.Empty;
        }
        if (null != m_UpLimit)
        {
            m_UpLimit.text = string.Empty;
        }
        if (null != m_UpMoney)
        {
            m_UpMoney.text = string.Empty;
        }
        if (mSprIcon != null)
        {
            mSprIcon.Clear();
        }

    }

    /// <summary>
    /// Plays the bound effect, if any, and queues the shared "SkillLvUp" prompt with the
    /// learn-skill audio; the labels are not redrawn.
    /// </summary>
    public void PlayEffect()
    {
        if (null != m_Effect)
        {
            m_Effect.OnPlay();
        }
        Singleton<MessagePromptMgr>.GetInstance().AddMessagePromptByStaticString("SkillLvUp", "SkillLvUp", null,
            Singleton<AudioConfigManager>.GetInstance().GetAudioNameByType(ExAudioType.ExAudioLearnSkilll));
    }

    public void SetSkillInfo(PBSkillInfo skill)
    {
        if (null == skill)
        {
            return;
        }
        //清除界面上现在显示的内容
        Clear();
        //重新加载控件
        m_IsCanUp = true;
        m_Skill = skill;
        // Reads two config rows, one for the current level and one for level+1: a level-0 talent
        // reads rows 0 and 1.
        SkillCfgData nowData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_Skill.skill_secial_id, m_Skill.level);
        SkillCfgData nextData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_Skill.skill_secial_id, m_Skill.level + 1);
        // The current row wins; the next row stands in only when the current one is missing, as
        // for an unlearned talent without a level-0 row.
        SkillCfgData actualData = null;
        if (nowData != null)
        {
            actualData = nowData;
        }
        else if (nextData != null)
        {
            actualData = nextData;
        }
        // Without UI info nothing can be drawn, so the method stops with the row blank.
        if (actualData == null || actualData.m_UIInfoData == null)
        {
            return;
        }

        if (null != m_Name)
        {
            m_Name.text = actualData.m_UIInfoData.m_sSkillName;
        }
        if (null != m_Level)
        {
            m_Level.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), m_Skill.level);
        }
        if (null != m_Detial)
        {
            m_Detial.text = string.Format("{0}", actualData.m_UIInfoData.m_sSkillTypeDes);
        }

        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        
        // The user level is handed to the data manager, which makes the upgrade decision.
        m_IsCanUp = Singleton<BattleDataManager>.GetInstance().IfCanLearnNextSkill(m_Skill, user.GetLevelValue());

        // A missing next-level row is the top level, where only the requirement and cost texts are
        // blanked.
        if (nextData != null)
        {
            if (null != m_UpLimit)
            {
                m_UpLimit.text = string.Format(StringManagerParser.instance().GetStaticStringVal("needLevel"), nextData.m_nNeedLevel);
                
                // Requirement colour depends on level only, e.g. need 10 at level 12 is MainText
                // and need 15 at level 12 is LackRed.
                if (nextData.m_nNeedLevel <= user.GetLevelValue())
                {
                    m_UpLimit.color = PkgSetting.MainText;
                }
                else
                {
                    m_UpLimit.color = PkgSetting.LackRed;
                }
            }
            if (null != m_UpMoney)
            {
                m_UpMoney.text = SkillManager.GetMoneyCostDescription(skill,nextData);
            }

            if (m_UpLevel != null)
            {
                // The collider flag decides whether clicks arrive at all, and the sprite swap
                // shows the same state visually.
                m_UpLevel.collider.enabled = m_IsCanUp;
                if (m_IsCanUp)
                {
                    m_UpLevel.normalSprite = m_UpLevel.hoverSprite;

                }
                else
                {
                    m_UpLevel.normalSprite = m_UpLevel.disabledSprite;
                }
            }
        }
        else
        {
            if (null != m_UpLimit)
            {
                m_UpLimit.text = string.Empty;
            }
            if (null != m_UpMoney)
            {
                m_UpMoney.text = string.Empty;
            }
        }

        // Unlearned (level 0) talents get a grey icon; negative levels keep the current grey
        // state.
        if (m_Skill.level == 0)
        {
            mSprIcon.SetGrey(true);
        }
        else if (m_Skill.level > 0)
        {
            mSprIcon.SetGrey(false);
        }
        mSprIcon.SetIcon(actualData.m_UIInfoData.m_sAtlas, actualData.m_UIInfoData.m_sIcon, DefaultIconType.DIT_Item);
    }

    void OnClichSkillBtn()
    {
        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(m_Skill);
    }
    /// <summary>
    /// m_IsCanUp guards the request, so a disabled upgrade sends nothing even if a click gets
    /// through.
    /// </summary>
    void OnClickedUpLevelBtn()
    {
        if (m_IsCanUp)
        {
            MsgSkill.SendSkillLvUpRequest(m_Skill.skill_secial_id);
        }
    }

    /// <summary>
    /// Drops every reference; the icon wrapper is cleared only when it is still present.
    /// </summary>
    public void Remove()
    {
        m_UpLevel = null;
        m_Name = null;
        m_Level = null;
        m_Detial = null;
        m_UpLimit = null;
        m_UpMoney = null;
        m_SkillIcon = null;
        if (mSprIcon != null)
        {
            mSprIcon.Clear();
        }
        mSprIcon = null;
        m_Effect = null;
        m_Skill = null;
        m_Obj = null;
    }
}
