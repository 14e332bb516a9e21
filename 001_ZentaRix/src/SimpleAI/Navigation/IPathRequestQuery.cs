using System.Collections.Generic;

using UnityEngine;

using SimpleAI.Planning;

namespace SimpleAI.Navigation
{
    /// <summary>
    /// An IPathRequestQuery is a pathfinding query for an IPathAgent.
    /// </summary>
    public interface IPathRequestQuery
    {
        /// <summary>
        /// Returns a list of path nodes (where PathNode instances wrap a path node index and a cost)
        /// that comprise the solution path as calculated by this path request, in the order from
        /// end goal position to start position.
        /// </summary>
        /// <returns>The solution path in terms of path node indices and costs.</returns>
        List<PathNode> GetSolutionPath();

        /// <summary>
        /// Returns an array of path node positions in world space mapped from the solution path as calculated
        /// by this path request. Note that if you need both node positions and cost values, you should use
        /// GetSolutionPath() to avoid performing a redundant calculation.
        /// </summary>
        /// <param name="world">The world instance against which to map path node indices to world space.</param>
        /// <returns>The solution path in terms of path node positions in world space.</returns>
        Vector3[] GetSolutionPath(IPathTerrain world);

        /// <summary>
        /// Gets the start position of the path request.
        /// </summary>
        /// <returns>The start position.</returns>
        Vector3 GetStartPos();

        /// <summary>
        /// Gets the goal position of the path request.
        /// </summary>
        /// <returns>The goal position.</returns>
        Vector3 GetGoalPos();

        /// <summary>
        /// Gets the path agent who requested this path request.
        /// </summary>
        /// <returns>The path agent.</returns>
        IPathAgent GetPathAgent();

        /// <summary>
        /// Determines whether the pathfinding has completed its calculations without interruption. If an
        /// error occurred while performing this query it will return true; see HasSuccessfullyCompleted().
        /// </summary>
        /// <returns>True if pathfinding has successfully or unsuccessfully completed its calculations.</returns>
        bool HasCompleted();

        /// <summary>
        /// Determines whether the pathfinding calculation has completed without interruption and returned a solution path.
        /// </summary>
        /// <returns>True if the request has completed without interruption and returned a solution path. False
        ///          if the request had error messages.</returns>
        bool HasSuccessfullyCompleted();

        /// <summary>
        /// Determines whether an error or error message occured while performing this request and did not
        /// successfully calculate a solution path.
        /// </summary>
        /// <returns>True if the request encountered an error or error message and did not return a solution
        ///          path. False if the request completed without errors or error messages and returned a valid
        ///          solution path.</returns>
        bool HasFailed();
    }
}
