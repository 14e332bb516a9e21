using UnityEngine;
using BattleModule;
using ZentaRix;
using FenteDex;
using T3StringManager;

/// <summary>
/// One marriage skill row of the skill panel: name (rl0), level (rl1), description (rl2) and icon
/// (it0/ss3), from the skill config of the row's level (level 0, not yet learned, shows the level 1
/// row in grey). Marriage skills are not raised from this row, so it has no upgrade button.
/// </summary>
class CMarryItem
{
    private UILabel m_Name;
    private UILabel m_Level;
    private ExUIRichLabel m_Detial;
    private UIDynamicEffect m_Effect;
    private UIIconBaseEx mSprIcon = new UIIconBaseEx();

    public PBSkillInfo m_Skill = null;
    public GameObject m_Obj = null;

    public void Init(GameObject obj)
    {
        if (obj == null)
            return;
        m_Obj = obj;
        m_Name = ObjectCommon.GetChildUILabel(obj, "rl0");
        m_Level = ObjectCommon.GetChildUILabel(obj, "rl1");
        m_Detial = ObjectCommon.GetChildRichLabel(obj, "rl2");
        GameObject skillIcon = ObjectCommon.GetChild(obj, "it0");
        if (skillIcon != null)
        {
            UISlicedSprite icon = ObjectCommon.GetChildUISlicedSprite(skillIcon, "ss3");
            if (icon != null)
                mSprIcon.SetSprite(icon);
            UIButton skillBtn = ObjectCommon.GetChildUIButton(skillIcon, "b1");
            if (skillBtn != null)
                EventDelegate.Set(skillBtn.onClick, OnClickSkillBtn);
        }
        m_Effect = ObjectCommon.GetChildComponent<UIDynamicEffect>(obj, "effect");
    }

    public void SetSkillInfo(PBSkillInfo skill)
    {
        if (skill == null)
            return;
        m_Skill = skill;
        SkillCfgData data = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skill.skill_secial_id, skill.level);
        if (data == null)
            data = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skill.skill_secial_id, skill.level + 1);
        if (data == null || data.m_UIInfoData == null)
        {
            SetTexts(string.Empty, string.Empty, string.Empty);
            if (mSprIcon != null)
                mSprIcon.Clear();
            return;
        }
        SetTexts(data.m_UIInfoData.m_sSkillName,
            string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), skill.level),
            data.m_UIInfoData.m_sSkillTypeDes);
        if (mSprIcon != null)
        {
            mSprIcon.SetGrey(skill.level <= 0);
            mSprIcon.SetIcon(data.m_UIInfoData.m_sAtlas, data.m_UIInfoData.m_sIcon, DefaultIconType.DIT_Item);
        }
    }

    /// <summary>
    /// The skill went up a level.
    /// </summary>
    public void PlayEffect()
    {
        if (m_Effect != null)
            m_Effect.OnPlay();
    }

    public void Remove()
    {
        if (mSprIcon != null)
            mSprIcon.Clear();
        m_Name = null;
        m_Level = null;
        m_Detial = null;
        m_Effect = null;
        m_Skill = null;
        m_Obj = null;
    }

    private void SetTexts(string name, string level, string detail)
    {
        if (m_Name != null)
            m_Name.text = name;
        if (m_Level != null)
            m_Level.text = level;
        if (m_Detial != null)
            m_Detial.text = detail;
    }

    private void OnClickSkillBtn()
    {
        if (m_Skill != null)
            Singleton<CommonTipsManager>.GetInstance().ShowSkillToolTip(m_Skill);
    }
}

/// <summary>
/// One equipped-skill slot of the skill panel (zd/itN): the skill's icon (ss3 under the slot), with
/// a lock mark (lock) on slots whose skill is not learned yet.
/// </summary>
public class CEquipSkillIcon : MonoBehaviour
{
    private UIIconBaseEx mSprIcon;
    private GameObject mLock;

    void Awake()
    {
        Bind();
    }

    /// <summary>
    /// Shows the skill equipped in this slot at its learned level; an empty slot shows nothing.
    /// </summary>
    public void SetSkillIcon(PBSkillEquip equip)
    {
        Bind();
        SetLock(false);
        if (equip == null || equip.skill_secial_id == 0)
        {
            mSprIcon.Clear();
            return;
        }
        int level = 1;
        foreach (PBSkillInfo info in SkillManager.GetInstance().m_InitiativeSkillList)
        {
            if (info != null && info.skill_secial_id == equip.skill_secial_id)
            {
                level = info.level > 0 ? info.level : 1;
                break;
            }
        }
        ShowSkill(equip.skill_secial_id, level);
        mSprIcon.SetGrey(false);
    }

    /// <summary>
    /// Shows the skill that will fill this slot, greyed and locked.
    /// </summary>
    public void SetSkillIconWithLock(int skillId, int level)
    {
        Bind();
        ShowSkill(skillId, level > 0 ? level : 1);
        mSprIcon.SetGrey(true);
        SetLock(true);
    }

    private void ShowSkill(int skillId, int level)
    {
        SkillCfgData data = Singleton<BattleDataManager>.GetInstance().GetSkillCfgData(skillId, level);
        if (data == null || data.m_UIInfoData == null)
        {
            mSprIcon.Clear();
            return;
        }
        mSprIcon.SetIcon(data.m_UIInfoData.m_sAtlas, data.m_UIInfoData.m_sIcon, DefaultIconType.DIT_Item);
    }

    private void SetLock(bool locked)
    {
        if (mLock != null)
            NGUITools.SetActiveSelf(mLock, locked);
    }

    private void Bind()
    {
        if (mSprIcon != null)
            return;
        mSprIcon = new UIIconBaseEx();
        UISlicedSprite icon = ObjectCommon.GetChildUISlicedSprite(gameObject, "ss3");
        if (icon != null)
            mSprIcon.SetSprite(icon);
        mLock = ObjectCommon.GetChild(gameObject, "lock", false);
    }
}
