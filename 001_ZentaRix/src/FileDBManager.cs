using System;
using System.IO;

/// <summary>
/// Reads sheet records from the sheet block file written beside the game (instead of the sheet
/// bytes held by SheetByteContainer). While a block is loaded, mIsSheetLoader is true and
/// SheetByteContainer asks ReadData for each sheet.
/// </summary>
public class FileDBManager : Singleton<FileDBManager>
{
    public static bool mIsSheetLoader = false;

    private byte[] mBlock = null;

    public void Init()
    {
        Reset();
    }

    /// <summary>
    /// Forgets the block; sheets come from SheetByteContainer's bytes again.
    /// </summary>
    public void Reset()
    {
        mBlock = null;
        mIsSheetLoader = false;
    }

    /// <summary>
    /// Takes the block file at path. A missing or unreadable file gives false and no block.
    /// </summary>
    public bool Load(string path)
    {
        Reset();
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
        {
            return false;
        }
        try
        {
            mBlock = File.ReadAllBytes(path);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("FileDBManager.Load failed: " + e.Message);
            return false;
        }
        mIsSheetLoader = true;
        return true;
    }

    /// <summary>
    /// Puts the block's bytes from offset to its end into buffer (a new array when the given one
    /// is not the right size). False without a block or for an offset outside it.
    /// </summary>
    public bool ReadData(int offset, ref byte[] buffer)
    {
        if (mBlock == null || offset < 0 || offset >= mBlock.Length)
        {
            return false;
        }
        int length = mBlock.Length - offset;
        if (buffer == null || buffer.Length != length)
        {
            buffer = new byte[length];
        }
        Array.Copy(mBlock, offset, buffer, 0, length);
        return true;
    }
}
