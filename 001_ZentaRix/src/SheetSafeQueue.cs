using System.Collections.Generic;
using T3Network;

/// <summary>
/// A small pool of reusable sheet streams that several threads may share: Push keeps a stream for
/// reuse (up to the capacity given at creation; more are dropped), Pop hands one out.
/// </summary>
public class SheetSafeQueue
{
    private readonly Queue<MemStream> mQueue = new Queue<MemStream>();
    private readonly int mCapacity;

    public SheetSafeQueue(int capacity)
    {
        mCapacity = capacity;
    }

    public void Push(MemStream stream)
    {
        if (stream == null)
        {
            return;
        }
        lock (mQueue)
        {
            if (mQueue.Count < mCapacity)
            {
                mQueue.Enqueue(stream);
            }
        }
    }

    /// <summary>
    /// True and a pooled stream, or false (stream unchanged) when the pool is empty.
    /// </summary>
    public bool Pop(ref MemStream stream)
    {
        lock (mQueue)
        {
            if (mQueue.Count == 0)
            {
                return false;
            }
            stream = mQueue.Dequeue();
            return true;
        }
    }
}
