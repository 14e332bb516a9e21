/*
 * Index entry keyed by a sheet name stored as raw bytes, plus type, offset and ID read in that
 * order; the ID comes last here, unlike in the ID index. Compare orders names byte by byte like a
 * dictionary.
 */
using T3Network;
using System;
using T3Sheets;

public class SheetNameIndex : SortArrayData
{
    public Byte[] sheetName;
    public Int32 sheetType;
    public Int32 offset;

    public UInt32 sheetId;
    public EntitySheet sheetBase;

    // 数据比较
    public override int Compare(Object value)
    {
        Byte[] val = value as Byte[];

        Int32 len1 = sheetName.Length;
        Int32 len2 = val.Length;
        Int32 minLen = len1 < len2 ? len1 : len2;

        for (Int32 i = 0; i < minLen; i++)
        {
            if (sheetName[i] == val[i])
            {
                continue;
            }
            else
            {
                // The first differing byte decides, so 0x41 against 0x43 returns -2. When one name
                // is a prefix of the other, the length difference decides, so a 3-byte name
                // against a 5-byte name with the same start returns -2.
                return sheetName[i] - val[i];
            }
        }

        return (len1 - len2);
    }

    public bool LoadFromStream(ref MemStream memStream)
    {
        if (memStream == null)
        {
            return false;
        }

        try
        {
            memStream.SerialArray(ref sheetName);
            memStream.Serial(ref sheetType);
            memStream.Serial(ref offset);
            memStream.Serial(ref sheetId);
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }
}
