using Common;

/// <summary>
/// A playable role of the role config (role_config/role: type, sex, open), as the create-player
/// and change-job windows read it: the role (ERole value), the sex (0 male, 1 female, 2 both) and
/// whether it may be chosen.
/// </summary>
public class RoleConfig
{
    public int m_Type;
    public int m_Sex;
    public EOpen m_Open;
}
