using Common;
using FenteDex;

/// <summary>
/// The player's bust picture in dialogues (the talk panel's left side when the player speaks): the
/// role picture CreatePlayerManager holds for the role and sex.
/// </summary>
public class PlayerHeadIconConf : Singleton<PlayerHeadIconConf>
{
    /// <summary>
    /// False, with empty names, when no picture is configured for the role and sex.
    /// </summary>
    public bool GetBustIcon(ERole role, ESex sex, out string atlas, out string sprite)
    {
        atlas = string.Empty;
        sprite = string.Empty;
        RoleHeadIconInfo info = Singleton<CreatePlayerManager>.GetInstance().GetRoleHeadCfg((int)sex, (int)role);
        if (info == null || string.IsNullOrEmpty(info.m_RolePicAtlas) || string.IsNullOrEmpty(info.m_RolePicName))
        {
            return false;
        }
        atlas = info.m_RolePicAtlas;
        sprite = info.m_RolePicName;
        return true;
    }
}
