using System.Collections.Generic;

using UnityEngine;

using FenteDex;

/// <summary>
/// The shadow under a character: an object hanging from the character that stays on the ground
/// below it, mShadowHoverHeight above the scene's height.
/// </summary>
public class ProjectorShadow : MonoBehaviour
{
    public float mShadowHoverHeight = 0.12f;

    private bool mPlaced = false;
    private Vector3 mPlacedFor = Vector3.zero;

    /// <summary>
    /// Puts the shadow on the ground under its parent when the parent has moved.
    /// </summary>
    public void OnUpdate()
    {
        Transform parent = transform.parent;
        if (parent == null)
        {
            return;
        }
        Vector3 pos = parent.position;
        if (mPlaced && pos == mPlacedFor)
        {
            return;
        }
        mPlacedFor = pos;
        mPlaced = true;
        float ground = SceneManager.GetInstance().GetHeight(pos);
        transform.position = new Vector3(pos.x, ground + mShadowHoverHeight, pos.z);
    }

    /// <summary>
    /// Forgets where the shadow was put, so the next update puts it anew.
    /// </summary>
    public void Reset()
    {
        mPlaced = false;
    }
}

/// <summary>
/// Makes the shadow objects of characters that have none in their model.
/// </summary>
public class ProjectorShadowManager : Singleton<ProjectorShadowManager>
{
    /// <summary>
    /// A new shadow object named after the effect, for the character in the slot.
    /// </summary>
    public GameObject GetShadowEffectObj(string fxName, byte slot)
    {
        GameObject obj = new GameObject(string.Format("{0}_{1}", fxName, slot));
        obj.AddComponent<ProjectorShadow>();
        // Shadows switched off (ShadowManager) stay off for characters that come later.
        obj.SetActive(ShadowManager.IsShow);
        return obj;
    }
}
