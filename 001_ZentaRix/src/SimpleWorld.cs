using System.Collections.Generic;

using UnityEngine;

using FenteDex;
using SimpleAI.Navigation;

/// <summary>
/// The walkable grid of the current scene, loaded from the scene's block file: what blocks a
/// position, how far one can go in a direction, and the grid behind path finding (AStarPlannerEx).
/// </summary>
public class SimpleWorld : Singleton<SimpleWorld>
{
    /// <summary>
    /// Set while the user rides a flying mount.
    /// </summary>
    public static bool Flying = false;

    /// <summary>
    /// Edge length of one block cell in world units.
    /// </summary>
    public const float CELL_SIZE = 1.0f;

    private PathGrid mGrid = null;

    /// <summary>
    /// The grid of the loaded scene; null before any block file is loaded.
    /// </summary>
    public PathGrid Grid
    {
        get { return mGrid; }
    }

    /// <summary>
    /// The block file starts with the scene size (cells per side) as a little-endian 16-bit value,
    /// followed by one byte per cell, row by row along z, columns along x; a non-zero byte blocks the
    /// cell. A short file leaves the missing cells free. Heights are taken from the scene itself
    /// (SceneManager.GetHeight), so the height file is not read here.
    /// </summary>
    public void LoadBlockAndHeight(byte[] blockData, byte[] heightData)
    {
        if (blockData == null || blockData.Length < 2)
        {
            return;
        }
        int size = blockData[0] | (blockData[1] << 8);
        PathGrid grid = new PathGrid();
        grid.Awake(Vector3.zero, size, size, CELL_SIZE, false);
        int cells = System.Math.Min(size * size, blockData.Length - 2);
        for (int i = 0; i < cells; i++)
        {
            if (blockData[i + 2] != 0)
            {
                grid.SetSolidity(i, blockData[i + 2]);
            }
        }
        mGrid = grid;
    }

    /// <summary>
    /// Before a scene is loaded nothing blocks; afterwards blocked cells and anything outside the
    /// scene do.
    /// </summary>
    public bool IsBlocked(Vector3 pos)
    {
        if (mGrid == null)
        {
            return false;
        }
        return mGrid.IsBlocked(pos);
    }

    /// <summary>
    /// Walks from start along dir for up to maxDist. With nothing in the way it returns the point at
    /// maxDist; otherwise the last free point before the first blocked one, moved back by keepOff
    /// (but never behind start).
    /// </summary>
    public Vector3 GetFinalPos(Vector3 start, Vector3 dir, float maxDist, float keepOff)
    {
        dir.y = 0;
        if (dir.sqrMagnitude < 1e-8f || maxDist <= 0)
        {
            return start;
        }
        dir.Normalize();
        float step = CELL_SIZE * 0.25f;
        float free = 0;
        for (float d = step; ; d += step)
        {
            if (d > maxDist)
            {
                d = maxDist;
            }
            if (IsBlocked(start + dir * d))
            {
                free = Mathf.Max(0, free - keepOff);
                return start + dir * free;
            }
            free = d;
            if (d >= maxDist)
            {
                return start + dir * maxDist;
            }
        }
    }

    public Vector3 GetPosByIndex(int index)
    {
        if (mGrid == null)
        {
            return Vector3.zero;
        }
        return mGrid.GetPathNodePos(index);
    }

    /// <summary>
    /// Straightens a path of cell centres with the funnel algorithm over the portals between its
    /// cells: the result keeps only the corners the path must turn at, plus its two ends.
    /// </summary>
    public Vector3[] GetSmoothPath(Vector3[] roughPath)
    {
        if (mGrid == null || roughPath == null || roughPath.Length < 3)
        {
            return roughPath;
        }
        Vector3[] lefts;
        Vector3[] rights;
        mGrid.ComputePortalsForPathSmoothing(roughPath, out lefts, out rights);

        List<Vector3> path = new List<Vector3>();
        Vector3 apex = lefts[0];
        Vector3 portalLeft = lefts[0];
        Vector3 portalRight = rights[0];
        int apexIndex = 0, leftIndex = 0, rightIndex = 0;
        path.Add(apex);

        for (int i = 1; i < lefts.Length; i++)
        {
            Vector3 left = lefts[i];
            Vector3 right = rights[i];

            // The right edge narrows when the new right point lies left of it, unless it crosses
            // over the left edge.
            if (TriArea2(apex, portalRight, right) <= 0f)
            {
                if (SamePoint(apex, portalRight) || TriArea2(apex, portalLeft, right) > 0f)
                {
                    portalRight = right;
                    rightIndex = i;
                }
                else
                {
                    // The right side crossed the left one: the left point is a corner.
                    apex = portalLeft;
                    apexIndex = leftIndex;
                    AddCorner(path, apex);
                    portalLeft = portalRight = apex;
                    leftIndex = rightIndex = apexIndex;
                    i = apexIndex;
                    continue;
                }
            }

            if (TriArea2(apex, portalLeft, left) >= 0f)
            {
                if (SamePoint(apex, portalLeft) || TriArea2(apex, portalRight, left) < 0f)
                {
                    portalLeft = left;
                    leftIndex = i;
                }
                else
                {
                    apex = portalRight;
                    apexIndex = rightIndex;
                    AddCorner(path, apex);
                    portalLeft = portalRight = apex;
                    leftIndex = rightIndex = apexIndex;
                    i = apexIndex;
                    continue;
                }
            }
        }
        AddCorner(path, roughPath[roughPath.Length - 1]);

        Vector3[] result = path.ToArray();
        for (int i = 0; i < result.Length; i++)
        {
            result[i].y = mGrid.GetTerrainHeight(result[i]);
        }
        return result;
    }

    /// <summary>
    /// Twice the signed area of triangle (a, b, c) on the XZ plane: positive when c lies to the
    /// right of the line a->b (looking down, z forward).
    /// </summary>
    private static float TriArea2(Vector3 a, Vector3 b, Vector3 c)
    {
        return (b.z - a.z) * (c.x - a.x) - (b.x - a.x) * (c.z - a.z);
    }

    private static bool SamePoint(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x, dz = a.z - b.z;
        return dx * dx + dz * dz < 1e-6f;
    }

    private static void AddCorner(List<Vector3> path, Vector3 p)
    {
        if (!SamePoint(path[path.Count - 1], p))
        {
            path.Add(p);
        }
    }
}
