using FenteDex;

/// <summary>GameItemSlot: checks against the player's own character.</summary>
public partial class GameItemSlot
{
    /// <summary>True when the player's role may use the item.</summary>
    public bool IsEqualsUserRole()
    {
        T3Sheets.ItemSheet sheet = GetSheet();
        UserEntity user = EntityManager.GetInstance().GetUserEntity();
        return sheet != null && user != null && sheet.IsRoleFix(user.mPlayerRole);
    }
}
