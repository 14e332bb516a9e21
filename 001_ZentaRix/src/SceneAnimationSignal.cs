/*
 * Publishes the most recently awakened instance's GameObject as a static scene-animation parent,
 * cleared on destroy only if it still points at that object.
 */
using UnityEngine;

public class SceneAnimationSignal : MonoBehaviour {
    static GameObject _SceneAnimParent = null;
    /// <summary>
    /// 场景动画更节点
    /// </summary>
    public static GameObject SceneAnimParent
    {
        get { return _SceneAnimParent; }
        set { _SceneAnimParent = value; }
    }
    void Awake()
    {
        _SceneAnimParent = gameObject;
    }
    void OnDestroy()
    {
        if (_SceneAnimParent == gameObject)
            _SceneAnimParent = null;
    }
}
