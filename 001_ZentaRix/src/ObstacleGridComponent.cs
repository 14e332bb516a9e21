using UnityEngine;

using FenteDex;

/// <summary>
/// Dynamic obstacles on the scene's block grid: cells marked here block paths in addition to the
/// blocks of the scene's block file, and can be cleared again without touching those.
/// </summary>
public class ObstacleGridComponent : MonoBehaviour
{
    public void SetObstacle(Vector3 pos, bool blocked)
    {
        SimpleAI.SolidityGrid grid = Singleton<SimpleWorld>.GetInstance().Grid;
        if (grid != null)
        {
            grid.SetDynSolidity(pos, blocked);
        }
    }
}
