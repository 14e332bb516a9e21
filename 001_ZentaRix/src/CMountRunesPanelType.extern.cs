/// <summary>
/// Which half of the panel OnShow opens; the show parameter is parsed as this enum's integer value.
/// </summary>
public enum ERuneShow
{
    e_RuneInlay,
    e_RuneDrawAward,
}
