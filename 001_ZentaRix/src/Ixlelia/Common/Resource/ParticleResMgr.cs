using System.Collections.Generic;
using UnityEngine;

namespace Ixlelia.Common.Resource
{
    /// <summary>
    /// Loads the effect objects of the particle slots (ParticleInstanceEx) by key and keeps the
    /// ones handed back: an effect no longer shown goes into the cache (inactive, under the
    /// manager's object) and is handed out again for the same key before anything is loaded.
    /// An effect is loaded from Resources by its key and instantiated; a key with no resource
    /// gives null. s_playing is true from the manager's start until the application quits.
    /// </summary>
    public class ParticleResMgr : MonoBehaviour
    {
        public static bool s_playing = false;

        private readonly Dictionary<string, Stack<GameObject>> mCache = new Dictionary<string, Stack<GameObject>>();

        void Awake()
        {
            s_playing = true;
        }

        void OnApplicationQuit()
        {
            s_playing = false;
        }

        /// <summary>
        /// Hands the effect of key to onLoaded (at once): a cached one, else a new instance.
        /// </summary>
        public void LoadRes(string key, ParticleComplete onLoaded)
        {
            GameObject obj = null;
            Stack<GameObject> cached;
            if (!string.IsNullOrEmpty(key) && mCache.TryGetValue(key, out cached))
            {
                while (obj == null && cached.Count > 0)
                {
                    obj = cached.Pop();
                }
            }
            if (obj == null && !string.IsNullOrEmpty(key))
            {
                Object prefab = Resources.Load(key);
                if (prefab != null)
                {
                    obj = Object.Instantiate(prefab) as GameObject;
                    if (obj != null)
                    {
                        obj.name = key;
                    }
                }
            }
            if (obj != null)
            {
                obj.SetActive(true);
            }
            if (onLoaded != null)
            {
                onLoaded(key, obj);
            }
        }

        /// <summary>
        /// Keeps an effect that is no longer shown, for the next LoadRes of key.
        /// </summary>
        public void AddCache(string key, GameObject obj)
        {
            if (obj == null || string.IsNullOrEmpty(key))
            {
                return;
            }
            obj.SetActive(false);
            obj.transform.parent = transform;
            Stack<GameObject> cached;
            if (!mCache.TryGetValue(key, out cached))
            {
                cached = new Stack<GameObject>();
                mCache[key] = cached;
            }
            cached.Push(obj);
        }
    }
}
