using UnityEngine;

using FenteDex;

namespace SimpleAI.Planning
{
    /// <summary>
    /// A* over the loaded scene's block grid (SimpleWorld), started from world positions.
    /// </summary>
    public class AStarPlannerEx : AStarPlanner
    {
        public void StartANewPlan(Vector3 startPos, Vector3 goalPos)
        {
            SimpleWorld world = Singleton<SimpleWorld>.GetInstance();
            SimpleAI.Navigation.PathGrid grid = world.Grid;
            int start = grid != null ? grid.GetPathNodeIndex(startPos) : -1;
            int goal = grid != null ? grid.GetPathNodeIndex(goalPos) : -1;
            StartANewPlan(grid, start, goal);
        }
    }
}
