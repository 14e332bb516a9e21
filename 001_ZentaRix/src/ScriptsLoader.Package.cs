using System.IO;

/// <summary>
/// The part of ScriptsLoader that reads package files. A package (e.g. Data/game/sheets.assetbundle)
/// is, in its plain form, the folder of the same path without the suffix (Data/game/sheets/); an
/// entry name of it is the pair of files name.bin0 and name.bin1 in that folder.
/// </summary>
public partial class ScriptsLoader
{
    /// <summary>
    /// The entry fileName of the package at url, read from the updated local copy or from
    /// StreamingAssets (see StreamingLoader). Null when neither of its files exists.
    /// </summary>
    public static FileHolder GetPkgFileHolder(string url, string fileName)
    {
        if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(fileName))
        {
            return null;
        }
        string folder = url;
        string extension = Path.GetExtension(url);
        if (!string.IsNullOrEmpty(extension))
        {
            folder = url.Substring(0, url.Length - extension.Length);
        }
        string bin0 = StreamingLoader.GetResourceFilePath(folder + "/" + fileName + ".bin0");
        string bin1 = StreamingLoader.GetResourceFilePath(folder + "/" + fileName + ".bin1");
        if (bin0 == null && bin1 == null)
        {
            return null;
        }
        FileHolder holder = UnityEngine.ScriptableObject.CreateInstance<FileHolder>();
        holder.bin0 = bin0 != null ? File.ReadAllBytes(bin0) : null;
        holder.bin1 = bin1 != null ? File.ReadAllBytes(bin1) : null;
        holder.mFolder = Path.GetDirectoryName(bin0 ?? bin1);
        return holder;
    }
}
