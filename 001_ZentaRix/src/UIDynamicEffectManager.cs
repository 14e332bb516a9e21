using System.Collections.Generic;
using UnityEngine;
using FenteDex;

/// <summary>
/// The effects played on UI widgets (UIDynamicEffect) that are running now; Clear stops and
/// forgets them when the config is cleared.
/// </summary>
public class UIDynamicEffectManager : Singleton<UIDynamicEffectManager>
{
    private readonly List<GameObject> mPlaying = new List<GameObject>();

    public void Init()
    {
        mPlaying.Clear();
    }

    public void Clear()
    {
        for (int i = 0; i < mPlaying.Count; i++)
        {
            if (mPlaying[i] != null)
            {
                Object.Destroy(mPlaying[i]);
            }
        }
        mPlaying.Clear();
    }
}
