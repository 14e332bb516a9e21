using System.Collections.Generic;

using SimpleAI.Navigation;

namespace SimpleAI.Planning
{
    /// <summary>
    /// A* over an IPlanningWorld. A plan is started with StartANewPlan and advanced by Update, which
    /// expands at most the given number of nodes per call, so a long search can be spread over
    /// several frames.
    /// </summary>
    public class AStarPlanner
    {
        public enum PlanStatus
        {
            None = 0,
            Planning,
            Succeeded,
            Failed,
        }

        protected IPlanningWorld m_world;
        protected int m_startIndex = -1;
        protected int m_goalIndex = -1;
        protected PlanStatus m_status = PlanStatus.None;

        private float[] m_gCost;
        private int[] m_parent;
        private bool[] m_closed;
        private PriorityQueue<int, float> m_open = new PriorityQueue<int, float>();
        private int[] m_neighbors = new int[8];
        private List<PathNode> m_solution = new List<PathNode>();

        /// <summary>
        /// The path found by the last successful plan, ordered from the start node to the goal
        /// node; empty while planning or after a failure.
        /// </summary>
        public List<PathNode> Solution
        {
            get { return m_solution; }
        }

        public PlanStatus Status
        {
            get { return m_status; }
        }

        public void StartANewPlan(IPlanningWorld world, int startIndex, int goalIndex)
        {
            m_world = world;
            m_startIndex = startIndex;
            m_goalIndex = goalIndex;
            m_solution.Clear();
            m_open.Clear();

            int numNodes = world != null ? world.GetNumNodes() : 0;
            // An unknown start or goal, or a blocked goal, cannot be reached: the plan fails at
            // once. The start may be blocked, since the agent is already standing there.
            if (startIndex < 0 || startIndex >= numNodes || goalIndex < 0 || goalIndex >= numNodes ||
                world.IsNodeBlocked(goalIndex))
            {
                m_status = PlanStatus.Failed;
                return;
            }

            if (m_gCost == null || m_gCost.Length != numNodes)
            {
                m_gCost = new float[numNodes];
                m_parent = new int[numNodes];
                m_closed = new bool[numNodes];
            }
            for (int i = 0; i < numNodes; i++)
            {
                m_gCost[i] = float.MaxValue;
                m_parent[i] = -1;
                m_closed[i] = false;
            }

            m_gCost[startIndex] = 0f;
            m_open.Enqueue(startIndex, world.GetHCost(startIndex, goalIndex));
            m_status = PlanStatus.Planning;
        }

        /// <summary>
        /// Expands up to maxSteps nodes. Returns the number of nodes expanded.
        /// </summary>
        public int Update(int maxSteps)
        {
            if (m_status != PlanStatus.Planning)
            {
                return 0;
            }

            int steps = 0;
            while (steps < maxSteps)
            {
                int current;
                float priority;
                if (!m_open.TryDequeue(out current, out priority))
                {
                    m_status = PlanStatus.Failed;
                    break;
                }
                // An entry left over from before a cheaper route was found is skipped.
                if (m_closed[current])
                {
                    continue;
                }
                steps++;
                m_closed[current] = true;

                if (current == m_goalIndex)
                {
                    BuildSolution();
                    m_status = PlanStatus.Succeeded;
                    break;
                }

                int count = m_world.GetNeighbors(current, ref m_neighbors);
                for (int i = 0; i < count; i++)
                {
                    int next = m_neighbors[i];
                    if (m_closed[next] || m_world.IsNodeBlocked(next))
                    {
                        continue;
                    }
                    float g = m_gCost[current] + m_world.GetGCost(current, next);
                    if (g < m_gCost[next])
                    {
                        m_gCost[next] = g;
                        m_parent[next] = current;
                        m_open.Enqueue(next, g + m_world.GetHCost(next, m_goalIndex));
                    }
                }
            }
            return steps;
        }

        public bool HasPlanSucceeded()
        {
            return m_status == PlanStatus.Succeeded;
        }

        public bool HasPlanFailed()
        {
            return m_status == PlanStatus.Failed;
        }

        public bool HasPlanCompleted()
        {
            return m_status == PlanStatus.Succeeded || m_status == PlanStatus.Failed;
        }

        private void BuildSolution()
        {
            m_solution.Clear();
            for (int node = m_goalIndex; node != -1; node = m_parent[node])
            {
                m_solution.Add(new PathNode(node, m_gCost[node]));
            }
            m_solution.Reverse();
        }
    }
}
