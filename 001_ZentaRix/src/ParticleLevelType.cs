/// <summary>
/// How many particle effects a quality tier shows (HardWareQuality's mParticleLevel): all, fewer
/// while shown, fewer everywhere. The very-low tier uses 3; 2 and above cut effects.
/// </summary>
public enum ParticleLevelType
{
    ALLShow = 0,
    ReduceInShowing = 1,
    ReduceInAll = 2,
}
