using UnityEngine;

/// <summary>
/// A particle effect shown on the UI: OnPlay puts an instance of the effect prefab ParticleName
/// (a prefab or view description in Resources) under this object, OnClose takes it away. Enabling the object plays it.
/// </summary>
public class UIDynamicEffect : MonoBehaviour
{
    public string ParticleName = string.Empty;

    /// <summary>Render queue the effect is drawn with (-1: the prefab's own).</summary>
    public int mRenderQueue = -1;

    private GameObject mInstance = null;
    private string mInstanceName = null;

    protected void OnEnable()
    {
        OnPlay(-1);
    }

    protected void OnDisable()
    {
        OnClose();
    }

    /// <summary>
    /// Plays the effect (again, when it plays already). renderQueue -1 keeps the prefab's own.
    /// </summary>
    public void OnPlay(int renderQueue = -1)
    {
        mRenderQueue = renderQueue;
        if (mInstance != null && mInstanceName == ParticleName)
        {
            mInstance.SetActive(false);
            mInstance.SetActive(true);
            return;
        }
        OnClose();
        if (string.IsNullOrEmpty(ParticleName))
        {
            return;
        }
        mInstance = UIViewReader.Instantiate(ParticleName);
        if (mInstance == null)
        {
            return;
        }
        mInstanceName = ParticleName;
        mInstance.transform.parent = transform;
        mInstance.transform.localPosition = Vector3.zero;
        mInstance.transform.localScale = Vector3.one;
    }

    public void OnClose()
    {
        if (mInstance != null)
        {
            Object.Destroy(mInstance);
        }
        mInstance = null;
        mInstanceName = null;
    }
}
