// Asset.cs declares ERuneShow too (e_DrawRune = 0, e_RuneInlay = 1), which is the copy that is built:
// CMountRunesPanel shows the inlay view for e_RuneInlay and the draw view for 0, two views that swap.
#if ERUNESHOW_EXTERN
/// <summary>
/// Which half of the panel OnShow opens; the show parameter is parsed as this enum's integer value.
/// </summary>
public enum ERuneShow
{
    e_RuneInlay,
    e_RuneDrawAward,
}
#endif
