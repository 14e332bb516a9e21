using System.IO;

/// <summary>
/// One entry of a package: its data files bin0 and bin1 (for the sheets, the sheet bytes and the
/// sheet index), and the other files of the package folder, read by name.
/// </summary>
public class FileHolder : UnityEngine.ScriptableObject
{
    public byte[] bin0;
    public byte[] bin1;

    /// <summary>
    /// The package folder on this machine; empty when the holder has no folder.
    /// </summary>
    public string mFolder = string.Empty;

    /// <summary>
    /// The bytes of the package file name (or name.xml); null when there is no such file.
    /// </summary>
    public byte[] GetFileBinByName(string name)
    {
        if (string.IsNullOrEmpty(mFolder) || string.IsNullOrEmpty(name))
        {
            return null;
        }
        string path = Path.Combine(mFolder, name);
        if (!File.Exists(path))
        {
            path = path + ".xml";
        }
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }
}
