/*
 * Index entry pairing a sheet ID with its type and byte offset, read from a stream in that field
 * order. Compare orders entries by sheetId against a value convertible to UInt32, giving 0, -1 or
 * 1, and 10 when the conversion throws.
 */
using T3Network;
using System;
using T3Sheets;

public class SheetIdIndex : SortArrayData
{
    public UInt32 sheetId;
    public Int32 sheetType;
    public Int32 offset;
    public EntitySheet sheetBase;

    // 数据比较
    public override int Compare(Object value)
    {
        try
        {
            UInt32 nVal = Convert.ToUInt32(value);
            if (this.sheetId == nVal)
            {
                return 0;
            }
            else if (this.sheetId < nVal)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        catch
        {
        }
        return 10;
    }

    public bool LoadFromStream(ref MemStream memStream)
    {
        if (memStream == null)
        {
            return false;
        }

        try
        {
            memStream.Serial(ref sheetId);
            memStream.Serial(ref sheetType);
            memStream.Serial(ref offset);
        }
        catch (Exception)
        {
            // A read failure returns false, but fields read before the failure keep their new
            // values.
            return false;
        }

        return true;
    }
}
