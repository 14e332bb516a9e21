using System;

/// <summary>
/// An entry of a SortArray: compares itself with a key. Compare gives less than 0 when the entry
/// sorts before the key, 0 when it matches and more than 0 when it sorts after it.
/// </summary>
public abstract class SortArrayData
{
    public abstract int Compare(Object value);
}

/// <summary>
/// A fixed-size array of entries kept in key order, searched by binary search (QuickFind).
/// Empty slots (null) are allowed and never match.
/// </summary>
public class SortArray<T> where T : SortArrayData
{
    private T[] mData = new T[0];

    public int Length
    {
        get { return mData.Length; }
    }

    /// <summary>
    /// Makes the array size entries long, every slot set to fill.
    /// </summary>
    public void Resize(int size, T fill)
    {
        mData = new T[size < 0 ? 0 : size];
        for (int i = 0; i < mData.Length; i++)
        {
            mData[i] = fill;
        }
    }

    public void Set(T data, int index)
    {
        mData[index] = data;
    }

    public T Get(int index)
    {
        if (index < 0 || index >= mData.Length)
        {
            return null;
        }
        return mData[index];
    }

    public void Clear()
    {
        mData = new T[0];
    }

    /// <summary>
    /// The entry matching key, found by binary search over entries stored in key order; null when
    /// none matches or an empty slot is hit on the way.
    /// </summary>
    public T QuickFind(Object key)
    {
        int low = 0;
        int high = mData.Length - 1;
        while (low <= high)
        {
            int mid = (low + high) / 2;
            T data = mData[mid];
            if (data == null)
            {
                return null;
            }
            int cmp = data.Compare(key);
            if (cmp == 0)
            {
                return data;
            }
            if (cmp < 0)
            {
                low = mid + 1;
            }
            else
            {
                high = mid - 1;
            }
        }
        return null;
    }
}
