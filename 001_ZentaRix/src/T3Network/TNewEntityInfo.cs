namespace T3Network
{
    /// <summary>
    /// What the server tells about an entity when it enters the scene, besides its sheet.
    /// </summary>
    public class TNewEntityInfo
    {
        public uint DataSetIndex;
        public uint Alias;
    }
}
