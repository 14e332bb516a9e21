/*
 * Publishes the most recently awakened instance's GameObject as a settable static parent;
 * destroying any instance clears it, even one awakened earlier.
 */
using UnityEngine;
/// <summary>
/// 场景物件脚本(策划美术动态创建的物件)
/// </summary>
public class SceneObjectSignal : MonoBehaviour
{
    private static GameObject _SceneObjectParent = null;
    /// <summary>
    /// 场景物件节点
    /// </summary>
    public static GameObject SceneObjectParent
    {
        set { _SceneObjectParent = value; }
        get { return _SceneObjectParent; }
    }

    void Awake()
    {
        _SceneObjectParent = gameObject;
    }

    void OnDestroy()
    {
        _SceneObjectParent = null;
    }
}
