using UnityEngine;

/// <summary>
/// The older rich label of the talk windows; it reads the same rich text as NewUIRichLabel.
/// </summary>
public class UIRichLabel : NewUIRichLabel
{
}
