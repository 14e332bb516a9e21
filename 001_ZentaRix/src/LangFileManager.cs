using System;
using System.IO;

/// <summary>
/// The unpacked language block file (lang_block): the string values of StrMgrEx kept on disk
/// instead of in memory. The file holds the same bytes as the value data: each text is a
/// length-prefixed UTF-8 record (MemStream layout) at the offset that its key entry gives.
/// mIsLoader tells that a file is open and values are read from it.
/// </summary>
public class LangFileManager
{
    public static bool mIsLoader = false;

    private static LangFileManager sInstance;

    private FileStream mFile;

    public static LangFileManager GetInstance()
    {
        if (sInstance == null)
        {
            sInstance = new LangFileManager();
        }
        return sInstance;
    }

    public void Init()
    {
        Free();
    }

    /// <summary>
    /// Opens the block file at path for reading; false (nothing open) when it cannot be opened.
    /// </summary>
    public bool Load(string path)
    {
        Free();
        try
        {
            mFile = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning("LangFileManager.Load " + path + ": " + e.Message);
            mFile = null;
            return false;
        }
        mIsLoader = true;
        return true;
    }

    /// <summary>
    /// Closes the file; values are then read from memory again.
    /// </summary>
    public void Free()
    {
        if (mFile != null)
        {
            mFile.Dispose();
            mFile = null;
        }
        mIsLoader = false;
    }

    /// <summary>
    /// Reads the record at offset (length prefix included) into buffer, reusing buffer when it
    /// has the exact size. False when no file is open or the record lies outside the file.
    /// </summary>
    public bool ReadData(int offset, ref byte[] buffer)
    {
        if (mFile == null || offset < 0 || (long)offset + 4 > mFile.Length)
        {
            return false;
        }
        byte[] head = new byte[4];
        mFile.Seek(offset, SeekOrigin.Begin);
        if (!ReadFully(head, 0, 4))
        {
            return false;
        }
        uint len = (uint)(head[0] | head[1] << 8 | head[2] << 16 | head[3] << 24);
        if (len > mFile.Length - offset - 4)
        {
            return false;
        }
        int total = 4 + (int)len;
        if (buffer == null || buffer.Length != total)
        {
            buffer = new byte[total];
        }
        Array.Copy(head, buffer, 4);
        return ReadFully(buffer, 4, (int)len);
    }

    private bool ReadFully(byte[] buffer, int start, int count)
    {
        while (count > 0)
        {
            int read = mFile.Read(buffer, start, count);
            if (read <= 0)
            {
                return false;
            }
            start += read;
            count -= read;
        }
        return true;
    }
}
