using UnityEngine;
using FenteDex;

/// <summary>
/// The user's head on the main interface ("head_panel", a part of main_interface_panel whose
/// script its view names): the user's name ("Anchor/Window/l_name") and level
/// ("Anchor/Window/l_lv"), as the user entity holds them. They follow the entity each frame the
/// part is shown (the entity and its level come from the server after the part opens).
/// </summary>
public class CUIHeadPanel : GameUIPanelBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;

    public override void OnReflectionInit()
    {
        m_NameLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/l_name");
        m_LevelLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/l_lv");
    }

    public override void OnShow(object showParam = null)
    {
        FlushUserInfo();
    }

    private void Update()
    {
        FlushUserInfo();
    }

    private void FlushUserInfo()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }
        if (m_NameLabel != null)
        {
            m_NameLabel.text = user.GetShortName();
        }
        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = user.GetLevelValue() + string.Empty;
        }
    }
}
