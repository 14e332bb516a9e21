using UnityEngine;

namespace Ixlelia.Common.Utility
{
    /// <summary>
    /// One component of type T for the whole run, on its own game object that survives scene
    /// loads; made on first use.
    /// </summary>
    public static class MonoBehaviourSingle<T> where T : MonoBehaviour
    {
        private static T sInstance = null;

        public static T GetInstance()
        {
            if (sInstance == null)
            {
                GameObject obj = new GameObject(typeof(T).Name);
                Object.DontDestroyOnLoad(obj);
                sInstance = obj.AddComponent<T>();
            }
            return sInstance;
        }
    }
}
