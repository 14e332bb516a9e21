/// <summary>
/// Holds a count and a time, with time starting at float.MaxValue.
/// </summary>
public class RemoveAtlasInfo
{
    public int count = 0;
    public float time = float.MaxValue;
}
