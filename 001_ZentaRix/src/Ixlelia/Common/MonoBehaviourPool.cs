using System.Collections.Generic;
using UnityEngine;

namespace Ixlelia.Common
{
    /// <summary>
    /// Reuses components on their own game objects: GetMonoBehaviour hands out a cached one or
    /// makes a new object with the component; AddToCache deactivates one and keeps it for reuse.
    /// </summary>
    public class MonoBehaviourPool<T> where T : MonoBehaviour
    {
        private readonly Stack<T> mCache = new Stack<T>();

        public T GetMonoBehaviour()
        {
            while (mCache.Count > 0)
            {
                T cached = mCache.Pop();
                if (cached != null)
                {
                    return cached;
                }
            }
            GameObject obj = new GameObject(typeof(T).Name);
            return obj.AddComponent<T>();
        }

        public void AddToCache(T item)
        {
            if (item == null)
            {
                return;
            }
            item.gameObject.SetActive(false);
            mCache.Push(item);
        }

        /// <summary>
        /// Destroys the cached objects.
        /// </summary>
        public void Clear()
        {
            while (mCache.Count > 0)
            {
                T item = mCache.Pop();
                if (item != null)
                {
                    Object.Destroy(item.gameObject);
                }
            }
        }
    }
}
