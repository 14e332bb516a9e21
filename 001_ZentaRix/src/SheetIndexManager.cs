using System;
using System.Collections.Generic;
using System.Text;
using T3Network;

/// <summary>
/// Where each sheet lies in the sheet bytes: the sheet index file read by LoadSheetIndex holds an
/// Int32 count of id entries (SheetIdIndex: id, type, offset), then an Int32 count of name entries
/// (SheetNameIndex: UTF-8 name, type, offset, id). Entries are sorted on load, so the file may list
/// them in any order.
/// </summary>
public class SheetIndexManager : Singleton<SheetIndexManager>
{
    private SortArray<SheetIdIndex> mIdIndex = new SortArray<SheetIdIndex>();
    private SortArray<SheetNameIndex> mNameIndex = new SortArray<SheetNameIndex>();

    /// <summary>
    /// Replaces the index with the one in bytes. Null or broken bytes give false and an empty
    /// index.
    /// </summary>
    public bool LoadSheetIndex(byte[] bytes)
    {
        mIdIndex.Clear();
        mNameIndex.Clear();
        if (bytes == null)
        {
            return false;
        }
        try
        {
            MemStream memStream = new MemStream(bytes, bytes.Length, true);
            int idCount = 0;
            memStream.Serial(ref idCount);
            List<SheetIdIndex> ids = new List<SheetIdIndex>();
            for (int i = 0; i < idCount; i++)
            {
                SheetIdIndex entry = new SheetIdIndex();
                if (!entry.LoadFromStream(ref memStream))
                {
                    return false;
                }
                ids.Add(entry);
            }
            int nameCount = 0;
            memStream.Serial(ref nameCount);
            List<SheetNameIndex> names = new List<SheetNameIndex>();
            for (int i = 0; i < nameCount; i++)
            {
                SheetNameIndex entry = new SheetNameIndex();
                if (!entry.LoadFromStream(ref memStream))
                {
                    return false;
                }
                names.Add(entry);
            }
            ids.Sort((a, b) => a.sheetId.CompareTo(b.sheetId));
            names.Sort((a, b) => a.Compare(b.sheetName));
            mIdIndex.Resize(ids.Count, null);
            for (int i = 0; i < ids.Count; i++)
            {
                mIdIndex.Set(ids[i], i);
            }
            mNameIndex.Resize(names.Count, null);
            for (int i = 0; i < names.Count; i++)
            {
                mNameIndex.Set(names[i], i);
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("LoadSheetIndex failed: " + e.Message);
            mIdIndex.Clear();
            mNameIndex.Clear();
            return false;
        }
        return true;
    }

    internal SheetIdIndex FindById(uint sheetId)
    {
        return mIdIndex.QuickFind(sheetId);
    }

    internal SheetNameIndex FindByName(string sheetName)
    {
        if (string.IsNullOrEmpty(sheetName))
        {
            return null;
        }
        return mNameIndex.QuickFind(Encoding.UTF8.GetBytes(sheetName));
    }

    /// <summary>
    /// The name entry of a sheet id (a linear search), or null.
    /// </summary>
    internal SheetNameIndex FindNameById(uint sheetId)
    {
        for (int i = 0; i < mNameIndex.Length; i++)
        {
            SheetNameIndex entry = mNameIndex.Get(i);
            if (entry != null && entry.sheetId == sheetId)
            {
                return entry;
            }
        }
        return null;
    }

    internal int IdCount
    {
        get { return mIdIndex.Length; }
    }

    internal SheetIdIndex GetIdEntry(int index)
    {
        return mIdIndex.Get(index);
    }
}
