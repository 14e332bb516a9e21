using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// Keeps unused objects under a key for reuse (loaded character models, by their manager
    /// key): at most maxPerKey per key and maxCount in all. When the pool is full the object
    /// cached longest ago makes room; objects leaving the pool other than by a hit are handed to
    /// the releaser.
    /// </summary>
    public class ObjectCachePool
    {
        public delegate void ReleaseHandler(object obj);

        /// <summary>
        /// Frees objects the pool lets go of.
        /// </summary>
        public class CacheReleaser
        {
            private ReleaseHandler mRelease = null;

            public void RegisterRelease(ReleaseHandler release)
            {
                mRelease = release;
            }

            public void Release(object obj)
            {
                if (mRelease != null)
                {
                    mRelease(obj);
                }
            }
        }

        private struct Entry
        {
            public string Key;
            public object Obj;
        }

        private CacheReleaser mReleaser;
        private int mMaxPerKey;
        private int mMaxCount;
        // Oldest first.
        private List<Entry> mEntries = new List<Entry>();

        public ObjectCachePool(CacheReleaser releaser, int maxPerKey, int maxCount)
        {
            mReleaser = releaser;
            mMaxPerKey = maxPerKey;
            mMaxCount = maxCount;
        }

        /// <summary>
        /// Caches obj under key; false (and nothing cached) when the key already holds its most.
        /// </summary>
        public bool AddCache(string key, object obj)
        {
            if (obj == null || GetCacheCount(key) >= mMaxPerKey)
            {
                return false;
            }
            Entry entry;
            entry.Key = key;
            entry.Obj = obj;
            mEntries.Add(entry);
            Update();
            return true;
        }

        /// <summary>
        /// Takes the object cached last under key out of the pool; null when there is none.
        /// </summary>
        public object TryHitCache(string key)
        {
            for (int i = mEntries.Count - 1; i >= 0; i--)
            {
                if (mEntries[i].Key == key)
                {
                    object obj = mEntries[i].Obj;
                    mEntries.RemoveAt(i);
                    return obj;
                }
            }
            return null;
        }

        public int GetCacheCount(string key)
        {
            int count = 0;
            for (int i = 0; i < mEntries.Count; i++)
            {
                if (mEntries[i].Key == key)
                {
                    count++;
                }
            }
            return count;
        }

        public void ClearCache(string key)
        {
            for (int i = mEntries.Count - 1; i >= 0; i--)
            {
                if (mEntries[i].Key == key)
                {
                    object obj = mEntries[i].Obj;
                    mEntries.RemoveAt(i);
                    Release(obj);
                }
            }
        }

        public void ClearAllCache()
        {
            List<Entry> entries = mEntries;
            mEntries = new List<Entry>();
            for (int i = 0; i < entries.Count; i++)
            {
                Release(entries[i].Obj);
            }
        }

        /// <summary>
        /// Lets go of the oldest objects while the pool holds more than its most.
        /// </summary>
        public void Update()
        {
            while (mEntries.Count > mMaxCount)
            {
                object obj = mEntries[0].Obj;
                mEntries.RemoveAt(0);
                Release(obj);
            }
        }

        private void Release(object obj)
        {
            if (mReleaser != null)
            {
                mReleaser.Release(obj);
            }
        }
    }
}
