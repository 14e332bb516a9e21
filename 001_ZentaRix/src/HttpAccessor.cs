using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs HTTP requests as coroutines of one hidden object and hands the outcome to the caller:
/// ResponseDelegate gets the response text (empty on error or timeout), ResponseDelegateEx gets a
/// code (CodeSuccess, CodeError, CodeTimeout) and the WWW of the request.
/// </summary>
public class HttpAccessor : MonoBehaviour
{
    public delegate void ResponseDelegate(string response);
    public delegate void ResponseDelegateEx(int code, WWW wwwLoader);

    public const int CodeSuccess = 1;
    public const int CodeError = 0;
    public const int CodeTimeout = -1;

    /// <summary>
    /// With noCache the request asks every cache on the way for a fresh copy. A POST is made when a
    /// form is given. timeoutMs of 0 or less waits without limit.
    /// </summary>
    public IEnumerator Request(string url, WWWForm form, bool noCache, int timeoutMs, ResponseDelegate onText, ResponseDelegateEx onResult)
    {
        Dictionary<string, string> headers = form != null ? form.headers : new Dictionary<string, string>();
        if (noCache)
        {
            headers["Cache-Control"] = "no-cache";
        }
        WWW www = new WWW(url, form != null ? form.data : null, headers);
        float endTime = Time.realtimeSinceStartup + timeoutMs / 1000f;
        while (!www.isDone)
        {
            if (timeoutMs > 0 && Time.realtimeSinceStartup >= endTime)
            {
                www.Dispose();
                Finish(CodeTimeout, www, onText, onResult);
                yield break;
            }
            yield return null;
        }
        Finish(string.IsNullOrEmpty(www.error) ? CodeSuccess : CodeError, www, onText, onResult);
    }

    private static void Finish(int code, WWW www, ResponseDelegate onText, ResponseDelegateEx onResult)
    {
        if (onText != null)
        {
            onText(code == CodeSuccess ? (www.text ?? string.Empty) : string.Empty);
        }
        if (onResult != null)
        {
            onResult(code, www);
        }
    }
}
