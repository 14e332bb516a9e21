using UnityEngine;

namespace SimpleAI.Navigation
{
    /// <summary>
    /// An IPathAgent is an agent that can send requests to the pathfinding system for navigation.
    /// </summary>
    public interface IPathAgent
    {
        /// <summary>
        /// Returns the position of the agent's feet if they were standing at a particular goal position.
        /// </summary>
        /// <param name="goalPos">The desired position for the agent.</param>
        /// <returns>The position of the agent's feet, with respect to a feet (x, z) position on the
        ///          terrain at the goal and a height (y) position to place the agent's body on
        ///          the floor at the goal.</returns>
        Vector3 GetPathAgentFootPos(Vector3 goalPos);

        /// <summary>
        /// Called by the pathfinding system upon successfully finding a path.
        /// </summary>
        /// <param name="request">The request this agent made that was successfully completed.</param>
        void OnPathAgentRequestSucceeded(IPathRequestQuery request);

        /// <summary>
        /// Called by the pathfinding system upon failing to find a path.
        /// </summary>
        void OnPathAgentRequestFailed();
    }
}
