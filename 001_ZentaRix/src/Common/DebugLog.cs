using System;
using UnityEngine;

namespace Common
{
    /// <summary>
    /// The client's log front: each call hands its message to Unity's log at the matching level.
    /// </summary>
    public static class DebugLog
    {
        public static void Log(string message)
        {
            Debug.Log(message);
        }

        public static void LogWarning(string message)
        {
            Debug.LogWarning(message);
        }

        public static void LogError(string message)
        {
            Debug.LogError(message);
        }

        public static void LogException(string message)
        {
            Debug.LogError(message);
        }

        public static void LogException(Exception e)
        {
            Debug.LogException(e);
        }
    }
}
