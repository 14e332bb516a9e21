using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared by the rich labels and icons: the handler that gets the event id and parameters of a
/// clicked [E=id,..] span, and the fill hook that draws a sprite as a circle.
/// </summary>
public static partial class ExUIRichCommon
{
    public delegate void RichEventClick(int eventId, List<string> pars);

    public static RichEventClick RichEventClickHandler;

    public const int CircleSegments = 24;

    /// <summary>
    /// onPostFill of a simple sprite: its quad (the 4 vertices at bufferOffset, from the
    /// bottom-left corner clockwise) is replaced by a disc inscribed in it, drawn as
    /// CircleSegments wedges (each a quad center, rim, rim, center), with matching uvs and colour.
    /// </summary>
    public static void ChangeSimpleSpriteToCircle(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        if (verts == null || uvs == null || cols == null || bufferOffset < 0 || verts.size < bufferOffset + 4 || uvs.size < bufferOffset + 4 || cols.size < bufferOffset + 4)
        {
            return;
        }
        Vector3 v0 = verts[bufferOffset];
        Vector3 v2 = verts[bufferOffset + 2];
        Vector2 t0 = uvs[bufferOffset];
        Vector2 t2 = uvs[bufferOffset + 2];
        Color32 col = cols[bufferOffset];

        verts.size = bufferOffset;
        uvs.size = bufferOffset;
        cols.size = bufferOffset;

        Vector3 center = new Vector3((v0.x + v2.x) * 0.5f, (v0.y + v2.y) * 0.5f, v0.z);
        float rx = (v2.x - v0.x) * 0.5f;
        float ry = (v2.y - v0.y) * 0.5f;
        Vector2 uvCenter = new Vector2((t0.x + t2.x) * 0.5f, (t0.y + t2.y) * 0.5f);
        float ux = (t2.x - t0.x) * 0.5f;
        float uy = (t2.y - t0.y) * 0.5f;

        for (int i = 0; i < CircleSegments; ++i)
        {
            float a0 = Mathf.PI * 2f * i / CircleSegments;
            float a1 = Mathf.PI * 2f * (i + 1) / CircleSegments;
            float c0 = Mathf.Cos(a0), s0 = Mathf.Sin(a0), c1 = Mathf.Cos(a1), s1 = Mathf.Sin(a1);

            verts.Add(center);
            verts.Add(new Vector3(center.x + rx * c0, center.y + ry * s0, center.z));
            verts.Add(new Vector3(center.x + rx * c1, center.y + ry * s1, center.z));
            verts.Add(center);

            uvs.Add(uvCenter);
            uvs.Add(new Vector2(uvCenter.x + ux * c0, uvCenter.y + uy * s0));
            uvs.Add(new Vector2(uvCenter.x + ux * c1, uvCenter.y + uy * s1));
            uvs.Add(uvCenter);

            cols.Add(col);
            cols.Add(col);
            cols.Add(col);
            cols.Add(col);
        }
    }
}
