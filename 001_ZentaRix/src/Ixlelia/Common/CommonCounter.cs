using System.Collections.Generic;

namespace Ixlelia.Common
{
    /// <summary>
    /// Values grouped by key, e.g. live effects by effect type: each key keeps its values in the
    /// order they were added; a value appears at most once per key.
    /// </summary>
    public class CommonCounter<TKey, TValue>
    {
        private readonly Dictionary<TKey, List<TValue>> mValues = new Dictionary<TKey, List<TValue>>();

        public void AddValue(TKey key, TValue value)
        {
            List<TValue> list;
            if (!mValues.TryGetValue(key, out list))
            {
                list = new List<TValue>();
                mValues[key] = list;
            }
            if (!list.Contains(value))
            {
                list.Add(value);
            }
        }

        /// <summary>
        /// True when the value was counted under key and is removed.
        /// </summary>
        public bool RemoveValue(TKey key, TValue value)
        {
            List<TValue> list;
            return mValues.TryGetValue(key, out list) && list.Remove(value);
        }

        /// <summary>
        /// The values of key (the live list, not a copy); null when the key never had any.
        /// </summary>
        public List<TValue> GetList(TKey key)
        {
            List<TValue> list;
            return mValues.TryGetValue(key, out list) ? list : null;
        }

        public int GetTypeCount(TKey key)
        {
            List<TValue> list;
            return mValues.TryGetValue(key, out list) ? list.Count : 0;
        }

        public int GetTotalCount()
        {
            int count = 0;
            foreach (List<TValue> list in mValues.Values)
            {
                count += list.Count;
            }
            return count;
        }
    }

    public static class CommonUtils
    {
        /// <summary>
        /// Copies the items of src into dst: appended when append is true, else dst is emptied
        /// first. A null src copies nothing.
        /// </summary>
        public static void CopyFrom<T>(List<T> dst, List<T> src, bool append)
        {
            if (dst == null)
            {
                return;
            }
            if (!append)
            {
                dst.Clear();
            }
            if (src != null)
            {
                dst.AddRange(src);
            }
        }
    }
}
