/// <summary>HeadIconBase: the head sprite of a role, from the login's role table.</summary>
public partial class HeadIconBase
{
    /// <summary>
    /// The head of a role (sex, role id) with the player's picture id (empty: none).
    /// </summary>
    public void SetIconData(int sex, int role, string customIcon)
    {
        string atlas = string.Empty;
        string sprite = string.Empty;
        FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetRoleHeadIconInfo(sex, role, ref atlas, ref sprite);
        SetSpriteIcon(atlas, sprite, DefaultIconType.DIT_Head);
        mShield = false;
        SetTextrueIcon(customIcon);
    }

    /// <summary>
    /// The same for a sex and role given as the game's enums.
    /// </summary>
    public void SetIconData(Common.ESex sex, Common.ERole role, string customIcon)
    {
        SetIconData((int)sex, (int)role, customIcon);
    }
}
