using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads the UI's shared resources from Resources by name and keeps them: atlases (counted per
/// sprite that shows them, so unused ones can be let go), fonts, and prefabs (an instance of each
/// is kept, inactive, as a child of the manager object named like the resource). Everything here
/// loads at once, so a callback is called before the call returns.
/// </summary>
public class UIResourceManager : MonoBehaviour
{
    /// <summary>False once the application quits: sprites destroyed then do not count down.</summary>
    public static bool s_playing = false;

    /// <summary>Grows as UI resources are let go; TryUnloadUIResouceAndGC unloads from 100 on.</summary>
    public static int mNeedUnloadResouce = 0;

    public const int UnloadThreshold = 100;

    private static UIResourceManager mInstance = null;

    public static UIResourceManager instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject go = new GameObject("UIResourceManager");
                Object.DontDestroyOnLoad(go);
                mInstance = go.AddComponent<UIResourceManager>();
            }
            return mInstance;
        }
    }

    private readonly Dictionary<string, UIAtlas> mAtlases = new Dictionary<string, UIAtlas>();
    private readonly Dictionary<string, HashSet<UISprite>> mAtlasUsers = new Dictionary<string, HashSet<UISprite>>();
    private readonly List<string> mUnloadList = new List<string>();
    private readonly Dictionary<string, GameObject> mKept = new Dictionary<string, GameObject>();

    public void Init()
    {
        s_playing = true;
    }

    private void OnApplicationQuit()
    {
        s_playing = false;
    }

    /// <summary>
    /// The resource name as T: the loaded asset, or for a component type the T component of the
    /// prefab (whose kept instance is a child of the manager named name). Null when there is none.
    /// </summary>
    public T GetResource<T>(string name, WWWLoaderBatch.BatchComplete onLoaded = null) where T : Object
    {
        T result = null;
        if (!string.IsNullOrEmpty(name))
        {
            if (typeof(Component).IsAssignableFrom(typeof(T)))
            {
                GameObject kept;
                if (!mKept.TryGetValue(name, out kept) || kept == null)
                {
                    kept = UIViewReader.Instantiate(name);
                    if (kept != null)
                    {
                        kept.name = name;
                        kept.SetActive(false);
                        kept.transform.parent = transform;
                        mKept[name] = kept;
                    }
                }
                result = kept != null ? kept.GetComponent(typeof(T)) as T : null;
            }
            else
            {
                result = Resources.Load(name) as T;
            }
        }
        if (onLoaded != null)
        {
            onLoaded(null);
        }
        return result;
    }

    /// <summary>
    /// The atlas of this name, counted as used by sprite (null when there is none; onLoaded is
    /// called in both cases).
    /// </summary>
    public UIAtlas GetAtlasResource(string atlasName, UISprite sprite, WWWLoaderBatch.BatchComplete onLoaded)
    {
        UIAtlas atlas = null;
        if (!string.IsNullOrEmpty(atlasName) && !mAtlases.TryGetValue(atlasName, out atlas))
        {
            atlas = GetResource<UIAtlas>(atlasName);
            if (atlas != null)
            {
                mAtlases[atlasName] = atlas;
            }
        }
        if (atlas != null && sprite != null)
        {
            HashSet<UISprite> users;
            if (!mAtlasUsers.TryGetValue(atlasName, out users))
            {
                users = new HashSet<UISprite>();
                mAtlasUsers[atlasName] = users;
            }
            users.Add(sprite);
            mUnloadList.Remove(atlasName);
        }
        if (onLoaded != null)
        {
            onLoaded(null);
        }
        return atlas;
    }

    /// <summary>The sprite no longer shows the atlas; an atlas nobody shows may be unloaded.</summary>
    public void ReduceAtlasCount(UISprite sprite, string atlasName)
    {
        HashSet<UISprite> users;
        if (string.IsNullOrEmpty(atlasName) || !mAtlasUsers.TryGetValue(atlasName, out users))
        {
            return;
        }
        users.Remove(sprite);
        if (users.Count == 0)
        {
            mAtlasUsers.Remove(atlasName);
            if (!mUnloadList.Contains(atlasName))
            {
                mUnloadList.Add(atlasName);
            }
            mNeedUnloadResouce += 1;
        }
    }

    public UIFont GetFont(string name)
    {
        return GetResource<UIFont>(name);
    }

    /// <summary>
    /// Unloads the atlases nobody shows, when enough was let go or force; gc also collects.
    /// </summary>
    public void TryUnloadUIResouceAndGC(bool force, bool gc)
    {
        if (!force && mNeedUnloadResouce < UnloadThreshold)
        {
            return;
        }
        for (int i = 0; i < mUnloadList.Count; ++i)
        {
            UnloadAtlas(mUnloadList[i]);
        }
        mUnloadList.Clear();
        mNeedUnloadResouce = 0;
        if (gc)
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }

    private void UnloadAtlas(string atlasName)
    {
        mAtlases.Remove(atlasName);
        GameObject kept;
        if (mKept.TryGetValue(atlasName, out kept))
        {
            mKept.Remove(atlasName);
            if (kept != null)
            {
                Object.Destroy(kept);
            }
        }
    }

    /// <summary>Forgets the atlases waiting to be unloaded (they were unloaded with the level).</summary>
    public void ClearUnloadLit()
    {
        for (int i = 0; i < mUnloadList.Count; ++i)
        {
            mAtlases.Remove(mUnloadList[i]);
        }
        mUnloadList.Clear();
    }

    /// <summary>Back to the login: the atlases nobody shows are unloaded.</summary>
    public void ReturnLoginClearAtlas()
    {
        TryUnloadUIResouceAndGC(true, false);
    }

    /// <summary>Lets go of every resource.</summary>
    public void Clear()
    {
        mAtlases.Clear();
        mAtlasUsers.Clear();
        mUnloadList.Clear();
        mNeedUnloadResouce = 0;
        foreach (GameObject kept in mKept.Values)
        {
            if (kept != null)
            {
                Object.Destroy(kept);
            }
        }
        mKept.Clear();
    }
}
