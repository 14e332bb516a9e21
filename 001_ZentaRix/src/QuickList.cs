using System;

/// <summary>
/// A growable list that keeps its buffer when cleared, so a list refilled every frame does not
/// allocate again once it has grown to its working size.
/// </summary>
public class QuickList<T>
{
    private T[] mItems;
    private int mCount = 0;

    public QuickList() : this(8)
    {
    }

    public QuickList(int capacity)
    {
        mItems = new T[Math.Max(1, capacity)];
    }

    public int Count
    {
        get { return mCount; }
    }

    /// <summary>
    /// The number of items, as Count.
    /// </summary>
    public int size
    {
        get { return mCount; }
    }

    public T this[int index]
    {
        get
        {
            if (index < 0 || index >= mCount)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            return mItems[index];
        }
        set
        {
            if (index < 0 || index >= mCount)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            mItems[index] = value;
        }
    }

    public void Add(T item)
    {
        if (mCount == mItems.Length)
        {
            Array.Resize(ref mItems, mItems.Length * 2);
        }
        mItems[mCount++] = item;
    }

    public void RemoveAt(int index)
    {
        if (index < 0 || index >= mCount)
        {
            throw new ArgumentOutOfRangeException("index");
        }
        mCount--;
        Array.Copy(mItems, index + 1, mItems, index, mCount - index);
        mItems[mCount] = default(T);
    }

    /// <summary>
    /// Empties the list but keeps its buffer; the old items are released for collection.
    /// </summary>
    public void Clear()
    {
        Array.Clear(mItems, 0, mCount);
        mCount = 0;
    }

    public T[] ToArray()
    {
        T[] result = new T[mCount];
        Array.Copy(mItems, result, mCount);
        return result;
    }
}
