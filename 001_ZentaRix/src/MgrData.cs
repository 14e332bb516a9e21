using System;
using T3Network;

/// <summary>
/// An entry of the string key table (StrMgrEx): the key's UTF-8 bytes, where its text lies in
/// the value data (a byte offset, negative for none) and the text once read. Entries are kept in
/// key order and compared byte by byte.
/// </summary>
public class MgrData : SortArrayData
{
    public byte[] key;
    public int value = -1;
    public string strvalue;

    public override int Compare(Object obj)
    {
        byte[] other = obj as byte[];
        if (key == null || other == null)
        {
            return key == null ? (other == null ? 0 : -1) : 1;
        }
        int minLen = Math.Min(key.Length, other.Length);
        for (int i = 0; i < minLen; i++)
        {
            if (key[i] != other[i])
            {
                return key[i] - other[i];
            }
        }
        return key.Length - other.Length;
    }

    /// <summary>
    /// Reads the key (length-prefixed bytes) and the value offset; false when the stream ends
    /// inside the entry.
    /// </summary>
    public bool LoadFromStream(ref MemStream memStream)
    {
        if (memStream == null)
        {
            return false;
        }
        try
        {
            memStream.SerialArray(ref key);
            memStream.Serial(ref value);
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }
}
