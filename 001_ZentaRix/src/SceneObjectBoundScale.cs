/*
 * Publishes the most recently awakened instance's GameObject through GetSceneObjParent, with no
 * setter, and clears it on destroy only if it is still that object.
 */
using UnityEngine;

/// <summary>
/// 策划：动态产生的场景物件需处在SceneObjBundleCtrl节点之下
/// </summary>
class  SceneObjectBoundScale:MonoBehaviour
{
    private static GameObject _SceneObjParent = null;
    /// <summary>
    /// Get场景物件节点
    /// </summary>
    public static GameObject GetSceneObjParent() { return _SceneObjParent; }
    void Awake()
    {
        _SceneObjParent = gameObject;
    }
    void OnDestroy()
    {
        if (_SceneObjParent == gameObject)
            _SceneObjParent = null;
    }
};
