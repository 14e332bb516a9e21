using FenteDex;

/// <summary>
/// CommonTipsManager: the character a tip previews items on is the avatar manager's preview
/// character.
/// </summary>
public partial class CommonTipsManager
{
    public PlayerEntity GetPlayerEntity()
    {
        return AvatarManager.GetInstance().GetPlayerEntity();
    }

    public void ClearCharacter()
    {
        AvatarManager.GetInstance().ClearCharacter();
    }
}
