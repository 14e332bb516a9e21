using UnityEngine;

/// <summary>
/// The rich label most windows use (same rich text as NewUIRichLabel). mChangeDepth false keeps
/// the depths of its parts unchanged while the login scene loads.
/// </summary>
public class ExUIRichLabel : NewUIRichLabel
{
    public static bool mChangeDepth = true;

    /// <summary>Empties the label.</summary>
    public void Clear()
    {
        text = string.Empty;
    }
}
