/// <summary>
/// ClientCommon: the class sheet of a role (kept apart from ClientCommon.Sheets.cs as it needs
/// SheetManager).
/// </summary>
public partial class ClientCommon
{
    /// <summary>
    /// The class sheet (eST_RaceStates) of a player role, named "&lt;role&gt;.race_stats", e.g.
    /// "tianmen.race_stats"; null for an unknown role or a role the sheets lack.
    /// </summary>
    public static T3Sheets.CharacterSheet GetSheetByRole(Common.ERole role)
    {
        if (role <= Common.ERole.unknown || role >= Common.ERole.NB_ROLES)
        {
            return null;
        }
        string sheetName = role.ToString().ToLower() + ".race_stats";
        return SheetManager.GetInstance().GetSheetByName(sheetName) as T3Sheets.CharacterSheet;
    }
}
