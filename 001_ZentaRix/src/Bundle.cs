/*
 * Stores values under string keys, each with the static type it was set with. SetData and
 * RemoveData return the same instance so calls can be chained. GetValue returns default(T) when
 * the key is missing or the stored value is not a T.
 */
using System.Collections.Generic;
using System;

public sealed class Bundle
{
    private class BundleData
    {
        public Type type;
        public object val;
    }

    private Dictionary<string, BundleData> m_Dic = new Dictionary<string, BundleData>();


    public Bundle SetData<T>(string key, T val)
    {
        if (m_Dic.ContainsKey(key))
            m_Dic.Remove(key);

        // A null value only removes any existing entry, so a later GetValue for that key returns
        // default(T).
        if (val != null)
        {
            BundleData bd = new BundleData();
            bd.type = typeof(T);
            bd.val = val;
            m_Dic.Add(key, bd);
        }
        return this;
    }


    public T GetValue<T>(string key)
    {
        BundleData bundleData = null;

        m_Dic.TryGetValue(key, out bundleData);

        if (bundleData != null && bundleData.val != null && bundleData.val is T)
            return (T)bundleData.val;
        else
            return default(T);
    }


    public Bundle RemoveData(string key)
    {
        if (m_Dic.ContainsKey(key))
            m_Dic.Remove(key);
        return this;
    }
}
