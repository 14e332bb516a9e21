using System.Collections.Generic;

using UnityEngine;

using SimpleAI.Planning;

namespace SimpleAI.Navigation
{
    /// <summary>
    /// One path request of an agent, planned by the PathManagerComponent.
    /// </summary>
    public class PathRequest : IPathRequestQuery
    {
        private IPathAgent m_agent;
        private Vector3 m_startPos;
        private Vector3 m_goalPos;
        private AStarPlanner m_planner = new AStarPlanner();

        public PathRequest(IPathAgent agent, Vector3 startPos, Vector3 goalPos)
        {
            m_agent = agent;
            m_startPos = startPos;
            m_goalPos = goalPos;
        }

        public AStarPlanner Planner
        {
            get { return m_planner; }
        }

        /// <summary>
        /// The solution from the goal node back to the start node.
        /// </summary>
        public List<PathNode> GetSolutionPath()
        {
            List<PathNode> path = new List<PathNode>(m_planner.Solution);
            path.Reverse();
            return path;
        }

        /// <summary>
        /// The solution's node positions in walking order, from the start node to the goal node.
        /// </summary>
        public Vector3[] GetSolutionPath(IPathTerrain world)
        {
            List<PathNode> solution = m_planner.Solution;
            Vector3[] path = new Vector3[solution.Count];
            for (int i = 0; i < path.Length; i++)
            {
                path[i] = world.GetPathNodePos(solution[i].Index);
            }
            return path;
        }

        public Vector3 GetStartPos()
        {
            return m_startPos;
        }

        public Vector3 GetGoalPos()
        {
            return m_goalPos;
        }

        public IPathAgent GetPathAgent()
        {
            return m_agent;
        }

        public bool HasCompleted()
        {
            return m_planner.HasPlanCompleted();
        }

        public bool HasSuccessfullyCompleted()
        {
            return m_planner.HasPlanSucceeded();
        }

        public bool HasFailed()
        {
            return m_planner.HasPlanFailed();
        }
    }
}
