using UnityEngine;

using SimpleAI.Navigation;

/// <summary>
/// Heights of the scene's active terrain for path finding; without an active terrain, a position
/// keeps its own height.
/// </summary>
public class HeightmapComponent_UnityTerrain : MonoBehaviour, IHeightmap
{
    public float SampleHeight(Vector3 position)
    {
        Terrain terrain = Terrain.activeTerrain;
        if (terrain == null)
        {
            return position.y;
        }
        return terrain.SampleHeight(position) + terrain.transform.position.y;
    }
}
