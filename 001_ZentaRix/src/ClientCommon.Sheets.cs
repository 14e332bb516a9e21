/// <summary>
/// Client helpers used by the sheets. Other parts of ClientCommon live in other files.
/// </summary>
public partial class ClientCommon
{
    /// <summary>
    /// NGUI colour of each item class, White to Red (TItemClass order).
    /// </summary>
    private static readonly string[] sItemClassColors = { "ffffff", "3cff00", "00a8ff", "d200ff", "ff8a00", "ff0000" };

    /// <summary>
    /// Wraps str in the NGUI colour code of the item class, e.g. "[00a8ff]Sword[-]" for Blue.
    /// An unknown class leaves str as it is.
    /// </summary>
    public static void DrawStrWithColor(ref string str, Common.TItemClass itemClass)
    {
        int index = (int)itemClass;
        if (index < 0 || index >= sItemClassColors.Length)
        {
            return;
        }
        str = string.Format("[{0}]{1}[-]", sItemClassColors[index], str);
    }
}
