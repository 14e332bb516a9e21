/*
 * Serves the world's current path grid to the pathfinding code through IPathTerrain. It fetches
 * the grid from the SimpleWorld singleton on every call and keeps no copy of its own. The first
 * read after a grid exists hooks the terrain heightmap on this object into that grid. When no grid
 * is loaded, most queries give fallback answers: zero nodes, every node blocked, index -1, out of
 * bounds, and the input position or its y passed back.
 */
using UnityEngine;

using FenteDex;
using SimpleAI.Navigation;

/// <summary>
/// The path terrain of the loaded scene, as a component: the block grid SimpleWorld loaded from the
/// scene's block file, with the heights of the HeightmapComponent_UnityTerrain on the same object.
/// Before a scene is loaded there are no path nodes.
/// </summary>
public class PathGridComponent : MonoBehaviour, IPathTerrain
{
    private static readonly int[] s_noNeighbors = new int[0];

    /// <summary>
    /// Read anew on every call, so the grid of a newly loaded scene is picked up at once. The
    /// heightmap is assigned only while the grid has none, so a heightmap the grid already holds is
    /// kept.
    /// </summary>
    public PathGrid Grid
    {
        get
        {
            PathGrid grid = Singleton<SimpleWorld>.GetInstance().Grid;
            if (grid != null && grid.Heightmap == null)
            {
                grid.Heightmap = GetComponent<HeightmapComponent_UnityTerrain>();
            }
            return grid;
        }
    }

    public int GetNeighbors(int index, ref int[] neighbors)
    {
        PathGrid grid = Grid;
        return grid != null ? grid.GetNeighbors(index, ref neighbors) : 0;
    }

    public int GetNumNodes()
    {
        PathGrid grid = Grid;
        return grid != null ? grid.GetNumNodes() : 0;
    }

    public float GetHCost(int startNodeIndex, int destNodeIndex)
    {
        // Unlike the guarded queries, this one and GetGCost, GetPathNodePos and
        // ComputePortalsForPathSmoothing forward straight to Grid. They therefore expect a loaded
        // scene.
        return Grid.GetHCost(startNodeIndex, destNodeIndex);
    }

    public float GetGCost(int startNodeIndex, int destNodeIndex)
    {
        return Grid.GetGCost(startNodeIndex, destNodeIndex);
    }

    public bool IsNodeBlocked(int index)
    {
        PathGrid grid = Grid;
        // A missing grid reports every node as blocked, so no route is planned through it.
        return grid == null || grid.IsNodeBlocked(index);
    }

    public int GetPathNodeIndex(Vector3 pos)
    {
        PathGrid grid = Grid;
        // -1 means there is no node index; it is also the answer whenever no grid is loaded.
        return grid != null ? grid.GetPathNodeIndex(pos) : -1;
    }

    public Vector3 GetPathNodePos(int index)
    {
        return Grid.GetPathNodePos(index);
    }

    public void ComputePortalsForPathSmoothing(Vector3[] roughPath, out Vector3[] aPortalLeftEndPts,
        out Vector3[] aPortalRightEndPts)
    {
        Grid.ComputePortalsForPathSmoothing(roughPath, out aPortalLeftEndPts, out aPortalRightEndPts);
    }

    public bool IsInBounds(Vector3 position)
    {
        PathGrid grid = Grid;
        return grid != null && grid.IsInBounds(position);
    }

    public Vector3 GetValidPathFloorPos(Vector3 position, Vector3 startPos)
    {
        PathGrid grid = Grid;
        // Without a grid, the queried position comes back unchanged as the floor position.
        return grid != null ? grid.GetValidPathFloorPos(position, startPos) : position;
    }

    public float GetTerrainHeight(Vector3 position)
    {
        PathGrid grid = Grid;
        // Without a grid, the height is taken to be the position's own y.
        return grid != null ? grid.GetTerrainHeight(position) : position.y;
    }
}
