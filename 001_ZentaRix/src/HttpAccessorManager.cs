using System;
using UnityEngine;

/// <summary>
/// Starts HTTP requests (server list, login, account, questionnaires...) on one HttpAccessor
/// object kept across scenes.
/// </summary>
public class HttpAccessorManager : Singleton<HttpAccessorManager>
{
    private HttpAccessor mAccessor;

    private HttpAccessor GetAccessor()
    {
        if (mAccessor == null)
        {
            GameObject go = new GameObject("HttpAccessor");
            UnityEngine.Object.DontDestroyOnLoad(go);
            mAccessor = go.AddComponent<HttpAccessor>();
        }
        return mAccessor;
    }

    /// <summary>False (and nothing sent) when there is no URL.</summary>
    public bool StartRequestGet(string url, HttpAccessor.ResponseDelegate callback, int timeoutMs, bool noCache = false, WWWForm form = null)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }
        HttpAccessor accessor = GetAccessor();
        accessor.StartCoroutine(accessor.Request(url, form, noCache, timeoutMs, callback, null));
        return true;
    }

    /// <summary>Like StartRequestGet, with the result code and the WWW handed back.</summary>
    public bool StartRequestGetEx(string url, HttpAccessor.ResponseDelegateEx callback, int timeoutMs, bool noCache = false, WWWForm form = null)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }
        HttpAccessor accessor = GetAccessor();
        accessor.StartCoroutine(accessor.Request(url, form, noCache, timeoutMs, null, callback));
        return true;
    }
}
