using FenteDex;

/// <summary>
/// The lifecycle hooks for the effects played on UI widgets. The effects (UIDynamicEffect
/// components) live on their widgets and go with them, so there is nothing to set up at Init or
/// to drop at Clear.
/// </summary>
public class UIDynamicEffectManager : Singleton<UIDynamicEffectManager>
{
    public void Init()
    {
    }

    public void Clear()
    {
    }
}
