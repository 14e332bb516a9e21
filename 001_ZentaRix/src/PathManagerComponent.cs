using System.Collections.Generic;

using UnityEngine;

using SimpleAI.Navigation;

/// <summary>
/// Plans the agents' path requests over m_pathTerrainComponent, one request at a time and at most
/// m_maxNumberOfNodesPerFrame A* node expansions per frame; each agent is told when its request
/// succeeded or failed.
/// </summary>
public class PathManagerComponent : MonoBehaviour
{
    public PathGridComponent m_pathTerrainComponent;
    public int m_maxNumberOfNodesPerFrame = 200;

    private Queue<PathRequest> m_requests = new Queue<PathRequest>();
    private PathRequest m_current = null;

    /// <summary>
    /// Queues a request from start to goal. A goal on a blocked cell is moved back toward the start
    /// to the nearest free cell on the way.
    /// </summary>
    public IPathRequestQuery RequestPathfind(IPathAgent agent, Vector3 startPos, Vector3 goalPos)
    {
        if (m_pathTerrainComponent != null)
        {
            goalPos = m_pathTerrainComponent.GetValidPathFloorPos(goalPos, startPos);
        }
        PathRequest request = new PathRequest(agent, startPos, goalPos);
        m_requests.Enqueue(request);
        return request;
    }

    public void Update()
    {
        int budget = m_maxNumberOfNodesPerFrame;
        while (budget > 0)
        {
            if (m_current == null)
            {
                if (m_requests.Count == 0)
                {
                    return;
                }
                m_current = m_requests.Dequeue();
                IPathTerrain terrain = m_pathTerrainComponent;
                int start = terrain != null ? terrain.GetPathNodeIndex(m_current.GetStartPos()) : -1;
                int goal = terrain != null ? terrain.GetPathNodeIndex(m_current.GetGoalPos()) : -1;
                m_current.Planner.StartANewPlan(terrain, start, goal);
            }

            // A plan that fails at its start still costs one unit, so a long queue of bad requests
            // is spread over frames too.
            budget -= System.Math.Max(1, m_current.Planner.Update(budget));
            if (m_current.HasCompleted())
            {
                PathRequest done = m_current;
                m_current = null;
                IPathAgent agent = done.GetPathAgent();
                if (agent != null)
                {
                    if (done.HasSuccessfullyCompleted())
                    {
                        agent.OnPathAgentRequestSucceeded(done);
                    }
                    else
                    {
                        agent.OnPathAgentRequestFailed();
                    }
                }
            }
        }
    }
}
