/*
 * Makes grass sway when something enters its trigger. Each renderer is moved onto a shared copy of
 * its material with a raised render queue. A hit animates a per-renderer copy's _Wight and _Speed
 * out and back, then swaps the renderer back to the shared copy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 碰撞草地制作草动画 修改
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class GrassVertexAnimation : MonoBehaviour
{
    private Renderer render;
    private Material sharedmaterial;
    private static readonly Dictionary<Material, Material> queuedmaterials = new Dictionary<Material, Material>();

    public int renderq;
    [HideInInspector]
    public float minstrength = 5f;
    [HideInInspector]
    public float maxstrength = 15f;
    [HideInInspector]
    public float minspeed = 2;
    [HideInInspector]
    public float maxspeed = -2f;

    [HideInInspector]
    public float starttime = 0.2f;
    [HideInInspector]
    public float endtime = 3f;

    float _Wight, speed, str, timer, movespeed, sharestr, sharespeed;

    void Start()
    {
        render = GetComponent<Renderer>();
        sharedmaterial = GetComponent<Renderer>().sharedMaterial;
        // A runtime copy, shared by every instance using the same asset, gets renderq added once.
        Material queued;
        if (!queuedmaterials.TryGetValue(sharedmaterial, out queued) || queued == null)
        {
            queued = new Material(sharedmaterial);
            queued.renderQueue += renderq;
            queuedmaterials[sharedmaterial] = queued;
        }
        sharedmaterial = queued;
        render.sharedMaterial = queued;
        // Baseline values the animation starts from and returns to; they stay 0 if the shader
        // lacks the property.
        if (sharedmaterial.HasProperty("_Wight"))
        {
            sharestr = sharedmaterial.GetFloat("_Wight");
        }
        if (sharedmaterial.HasProperty("_Speed"))
        {
            sharespeed = sharedmaterial.GetFloat("_Speed");
        }
        timer = 0;
    }

    void OnTriggerEnter(Collider tag)
    {
        if (tag == null)
        {
            return;
        }
        // A fresh random strength and speed for each hit; StopAllCoroutines below makes a new hit
        // restart the animation instead of running two at once.
        str = Random.Range(minstrength, maxstrength);
        movespeed = Random.Range(minspeed, maxspeed);
        timer = 0;

        StopAllCoroutines();
        StartCoroutine(UpdateSpeed());
    }

    IEnumerator UpdateSpeed()
    {
        // render.material gives this renderer its own instance, so other grass on the shared copy
        // does not move.
        render.material.SetFloat("_Speed", movespeed);
        while (timer < starttime)
        {
            timer += Time.deltaTime;
            // Mathf.Lerp clamps t, so a last frame that overshoots starttime still yields str.
            // Example: starttime 0.2 and timer 0.1 give the midpoint of sharestr and str.
            _Wight = Mathf.Lerp(sharestr, str, timer / starttime);
            render.material.SetFloat("_Wight", _Wight);
            yield return 0;
        }
        timer = 0f;
        while (timer < endtime)
        {
            timer += Time.deltaTime;
            _Wight = Mathf.Lerp(str, sharestr, timer / endtime);
            speed = Mathf.Lerp(movespeed, sharespeed, timer / endtime);
            render.material.SetFloat("_Wight", _Wight);
            render.material.SetFloat("_Speed", speed);
            yield return 0;
        }
        // The instance is captured before the renderer goes back to the shared copy, then
        // destroyed so a finished hit leaves no extra material behind.
        Material animated = render.sharedMaterial;
        render.material = sharedmaterial;
        if (animated != sharedmaterial)
        {
            Destroy(animated);
        }
    }
}
