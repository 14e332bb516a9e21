using System;
using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// A pool of objects of one type. Rented objects are remembered by their hash code, which is how
    /// they are given back. At most maxCount given-back objects are kept for reuse; renting never
    /// fails, it makes a new object when none is free.
    /// </summary>
    public class ObjectPool
    {
        private Type mType = null;
        private object[] mArgs = null;
        private int mMaxCount = 0;
        private Stack<object> mFree = new Stack<object>();
        private Dictionary<int, object> mRented = new Dictionary<int, object>();

        /// <summary>
        /// args are passed to the type's constructor (null: the parameterless one); initCount
        /// objects are made at once.
        /// </summary>
        public void Initialize(Type type, object[] args, int initCount, int maxCount)
        {
            mType = type;
            mArgs = args;
            mMaxCount = maxCount;
            mFree.Clear();
            mRented.Clear();
            for (int i = 0; i < initCount && i < maxCount; i++)
            {
                mFree.Push(Activator.CreateInstance(mType, mArgs));
            }
        }

        public object RentObject()
        {
            if (mType == null)
            {
                return null;
            }
            object obj = mFree.Count > 0 ? mFree.Pop() : Activator.CreateInstance(mType, mArgs);
            mRented[obj.GetHashCode()] = obj;
            return obj;
        }

        /// <summary>
        /// Drops the given-back objects kept for reuse (disposing those that can be); rented
        /// objects stay rented.
        /// </summary>
        public void RestPool()
        {
            while (mFree.Count > 0)
            {
                IDisposable disposable = mFree.Pop() as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns false when no rented object has this hash code.
        /// </summary>
        public bool GiveBackObject(int hashCode)
        {
            object obj;
            if (!mRented.TryGetValue(hashCode, out obj))
            {
                return false;
            }
            mRented.Remove(hashCode);
            if (mFree.Count < mMaxCount)
            {
                mFree.Push(obj);
            }
            return true;
        }
    }
}
