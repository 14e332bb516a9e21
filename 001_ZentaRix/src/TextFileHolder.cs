using UnityEngine;

/// <summary>
/// A config text file kept as an asset: its name and its whole text.
/// </summary>
public class TextFileHolder : ScriptableObject
{
    public string bin;
}
