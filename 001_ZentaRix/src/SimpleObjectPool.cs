using System;
using System.Collections.Generic;

/// <summary>
/// A pool of instances of one class, made with its parameterless constructor. RentClassData hands
/// out a pooled instance or a new one; GiveBackClassData takes one back for later rents.
/// </summary>
public class SimpleObjectPool
{
    private Type mType;
    private Stack<object> mFree = new Stack<object>();

    /// <summary>
    /// Sets the class the pool makes and fills it with initCount instances. Instances of another
    /// class taken before are dropped.
    /// </summary>
    public void InitType(Type type, int initCount)
    {
        mType = type;
        mFree.Clear();
        for (int i = 0; i < initCount && type != null; ++i)
        {
            mFree.Push(Activator.CreateInstance(type, true));
        }
    }

    /// <summary>
    /// An instance of the pool's class, or null before InitType.
    /// </summary>
    public object RentClassData()
    {
        if (mFree.Count > 0)
            return mFree.Pop();
        if (mType == null)
            return null;
        return Activator.CreateInstance(mType, true);
    }

    /// <summary>
    /// Takes data back. Null, instances of another class and instances already in the pool are
    /// ignored.
    /// </summary>
    public void GiveBackClassData(object data)
    {
        if (data == null || mType == null || data.GetType() != mType || mFree.Contains(data))
            return;
        mFree.Push(data);
    }
}
