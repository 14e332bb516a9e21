using System.Collections.Generic;

/// <summary>
/// A config list (JSON, read by LitJson) naming where each data file of a kind lives, e.g. the
/// block and height files of the maps: {"mDataList":[{"mName":"...","mPath":"..."}, ...]}.
/// </summary>
public class GameDataList
{
    public List<FenteDex.GameData> mDataList = new List<FenteDex.GameData>();

    /// <summary>
    /// The entry of the file name; null when the list has none.
    /// </summary>
    public FenteDex.GameData GetData(string name)
    {
        if (mDataList == null)
        {
            return null;
        }
        for (int i = 0; i < mDataList.Count; i++)
        {
            if (mDataList[i] != null && mDataList[i].mName == name)
            {
                return mDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Adds the entries of other whose names this list does not have yet; the entries already here
    /// win.
    /// </summary>
    public void AddData(GameDataList other)
    {
        if (other == null || other.mDataList == null)
        {
            return;
        }
        if (mDataList == null)
        {
            mDataList = new List<FenteDex.GameData>();
        }
        for (int i = 0; i < other.mDataList.Count; i++)
        {
            FenteDex.GameData data = other.mDataList[i];
            if (data != null && GetData(data.mName) == null)
            {
                mDataList.Add(data);
            }
        }
    }
}

namespace FenteDex
{
    /// <summary>
    /// One data file: its name and where it lives.
    /// </summary>
    public class GameData
    {
        public string mName = string.Empty;
        public string mPath = string.Empty;
    }
}
