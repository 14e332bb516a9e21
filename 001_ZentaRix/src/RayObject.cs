/*
 * Fades the alpha of every material on this object while IsUpdate is set. With IsReverse false,
 * one Update dims it toward 0.3, then IsReverse becomes true and later Updates raise it toward 1,
 * stopping there.
 */
using UnityEngine;

public class RayObject : MonoBehaviour {
    public bool IsUpdate;
    public bool IsReverse;

    void Update()
    {
        if (IsUpdate)
        {
            if (IsReverse)
            {
                Restart(gameObject);
            }
            else
            {
                Clear(gameObject);
            }
            IsReverse = true;
        }
    }
    void Restart(GameObject obj)
    {
        foreach (var mat in obj.renderer.materials)
        {
            Color color = (Color)mat.GetColor("_Color");
            color.a = Mathf.Lerp(color.a, 1f, 0.01f);
            // Example: alpha 0.93 gains 1% of its gap to 1 per Update, giving 0.9307 next; once
            // within 0.001 it snaps to 1 and IsUpdate turns off.
            if (1f - color.a < 0.001f)
            {
                IsUpdate = false;
                color.a = 1f;
            }
            mat.SetColor("_Color", color);
        }
    }
    void Clear(GameObject obj)
    {
        foreach (var mat in obj.renderer.materials)
        {
            Color color = (Color)mat.GetColor("_Color");
            color.a = Mathf.Lerp(color.a, 0.3f, 0.1f);
            mat.SetColor("_Color", color);
        }
    }
}
