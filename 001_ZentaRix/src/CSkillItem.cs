/*
 * Shows one skill row in a skill list. Init finds the row's child widgets by fixed names and hooks
 * up the upgrade and icon buttons. SetSkillInfo fills the row from a PBSkillInfo and from the
 * config rows for its current and next level, and the click handlers then act on the stored
 * m_Skill. Init must run first, since every widget write is skipped while its field is null.
 * m_IsCanUp is the state SetSkillInfo shares with the upgrade click: it gates both the button's
 * collider and the level-up request.
 */
using BattleModule;
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3StringManager;

class CSkillItem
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
    /// Skill from the last SetSkillInfo call; both click handlers read it, so they expect
    /// SetSkillInfo to have run.
    /// </summary>
    public PBSkillInfo m_Skill = null;
    public GameObject m_Obj = null;
    /// <summary>
    /// Exists from construction; Init only attaches the sliced sprite to it.
    /// </summary>
    UIIconBaseEx mSprIcon = new UIIconBaseEx();
    /// <summary>
    /// Starts true and is reset to true at each SetSkillInfo before IfCanLearnNextSkill recomputes
    /// it.
    /// </summary>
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
            // EventDelegate.Set replaces the button's handler list instead of appending, so
            // running Init again does not stack clicks.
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
    /// SetSkillInfo calls this first, so a reused row shows nothing stale when the config lookup
    /// fails.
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
    /// Plays the row effect if one is bound, then queues the "SkillLvUp" prompt with the
    /// learn-skill sound; the texts are left as they are.
    /// </summary>
    public void UpdateSkill()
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
        // Config rows are keyed by skill id and level; level+1 is the upgrade target, e.g. a
        // level-3 skill reads rows 3 and 4.
        SkillCfgData nowData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_Skill.skill_secial_id, m_Skill.level);
        SkillCfgData nextData = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(m_Skill.skill_secial_id, m_Skill.level+1);
        // Prefers current-level data for name, description and icon, falling back to the next
        // level, e.g. a level-0 skill with no level-0 row is drawn from its level-1 row.
        SkillCfgData actualData = null;
        if (nowData != null)
        {
            actualData = nowData;
        }
        else if (nextData != null)
        {
            actualData = nextData;
        }
        // With neither row, or no UI info, the row stays cleared and the learnability check is
        // skipped.
        if (actualData == null || actualData.m_UIInfoData==null)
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

        m_IsCanUp = Singleton<BattleDataManager>.GetInstance().IfCanLearnNextSkill(m_Skill, user.GetLevelValue());
        
        // No next-level row means the top level: the requirement and cost texts are blanked
        // instead.
        if (nextData != null)
        {
            if (null != m_UpLimit)
            {
                m_UpLimit.text = string.Format(StringManagerParser.instance().GetStaticStringVal("needLevel"), nextData.m_nNeedLevel);
                // Colour is judged on level alone: needing 30 at user level 25 gives LackRed,
                // while needing 25 at 25 gives MainText.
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
                // Turning off the collider blocks clicks, and the normal sprite is swapped for
                // hover or disabled art so the look matches.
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
        
        if (mSprIcon != null)
        {
            // Level 0 greys the icon; a negative level leaves the grey state unchanged.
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
    }

    /// <summary>
    /// Sends the request by skill id only when the last SetSkillInfo allowed the upgrade.
    /// </summary>
    void OnClickedUpLevelBtn()
    {
        if (m_IsCanUp)
        {
            MsgSkill.SendSkillLvUpRequest(m_Skill.skill_secial_id);
        }
    }
    void OnClichSkillBtn()
    {
        Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(m_Skill);
    }

    /// <summary>
    /// The icon wrapper is cleared before its reference is dropped.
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
        mSprIcon.Clear();
        mSprIcon = null;
        m_Effect = null;
        m_Skill = null;
        m_Obj = null;
    }
}
