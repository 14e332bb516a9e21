/*
 * Lazily creates one hidden, scene-persistent GameObject carrying this component and relays Unity
 * callbacks to subscribers: Update as onUpdate, and OnApplicationPause as onAppPause when pausing
 * or onAppResume when resuming. Instance returns null outside play mode and after
 * OnApplicationQuit has cleared is_app_running, so no new object is created during shutdown.
 */
using UnityEngine;

public class RenderTextureIconAtlasLifeCircle : MonoBehaviour
{

    private static RenderTextureIconAtlasLifeCircle singleton_instance = null;
    private static bool is_app_running = true;
    public static RenderTextureIconAtlasLifeCircle Instance
    {
        get
        {
            if (Application.isPlaying && singleton_instance == null && is_app_running)
            {
                var obj = new GameObject("RenderTextureIconAtlasLifeCircle");
                // The flags keep the object out of saved scenes and uneditable, and
                // DontDestroyOnLoad keeps it across scene loads.
                obj.hideFlags = HideFlags.DontSave | HideFlags.NotEditable;
                GameObject.DontDestroyOnLoad(obj);
                singleton_instance = obj.AddComponent<RenderTextureIconAtlasLifeCircle>();
            }
            return singleton_instance;
        }
    }

    public event System.Action onUpdate;
    public event System.Action onAppPause;
    public event System.Action onAppResume;

    void Update()
    {
        if (onUpdate != null)
        {
            onUpdate();
        }
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            if (onAppPause != null)
            {
                onAppPause();
            }
        }
        else
        {
            if (onAppResume != null)
            {
                onAppResume();
            }
        }
    }

    void OnApplicationQuit()
    {
        // After this, Instance stops creating replacements.
        is_app_running = false;
    }
}
