namespace SLOTTYPE
{
    /// <summary>
    /// The low bit packed under a clothe or hair slot index in the visual properties
    /// (slotIndex &lt;&lt; 1 | status): 1 reads the fashion slot, 0 the plain equipment slot.
    /// </summary>
    public enum EClotheStatus
    {
        EClotheUnFashion = 0,
    }
}
