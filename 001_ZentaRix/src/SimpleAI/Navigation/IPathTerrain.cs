using UnityEngine;

namespace SimpleAI.Navigation
{
    /// <summary>
    /// An IPathTerrain is a world with added concepts of:
    /// - point vs floor position
    /// - path nodes for pathing
    /// - path smoothing
    /// </summary>
    public interface IPathTerrain : IPlanningWorld
    {
        /// <summary>
        /// Gets the path node index for the node closest to the given position.
        /// </summary>
        /// <param name="pos">The world position to find the closest path node to.</param>
        /// <returns>The index of the closest path node if one can be found, -1 otherwise.</returns>
        int GetPathNodeIndex(Vector3 pos);

        /// <summary>
        /// Returns the world-space position of the specified path node.
        /// </summary>
        /// <param name="index">An index for the path node.</param>
        /// <returns>The path node's world position.</returns>
        Vector3 GetPathNodePos(int index);

        /// <summary>
        /// Computes the end points of the portals along a rough path in order to perform
        /// path smoothing.
        /// </summary>
        /// <param name="roughPath">An array of positions representing a path in the world.</param>
        /// <param name="aPortalLeftEndPts">An output array that upon this function's completion contains
        ///                                 the world positions of left end points of the 
        ///                                 corridor walls along the path.</param>
        /// <param name="aPortalRightEndPts">An output array that upon this function's completion contains
        ///                                  the world positions of right end points of the 
        ///                                  corridor walls along the path.</param>
        void ComputePortalsForPathSmoothing(Vector3[] roughPath, out Vector3[] aPortalLeftEndPts,
            out Vector3[] aPortalRightEndPts);

        /// <summary>
        /// Determines whether a world position is within the bounds of the map. Returns false if the
        /// position is outside of the terrain bounds.
        /// </summary>
        /// <param name="position">The world position to check.</param>
        /// <returns>True if the position is inside the terrain bounds, false otherwise.</returns>
        bool IsInBounds(Vector3 position);

        /// <summary>
        /// Returns a valid floor position (in terms of the terrain surface) given a particular position, using
        /// the given path start position.
        /// </summary>
        /// <param name="position">A position who may or may not be a valid position on the terrain.</param>
        /// <param name="startPos">The true starting position.</param>
        /// <returns>If the original point is a valid floor position, this function returns the same position.
        /// Otherwise, it returns a valid floor position that's closest along the shortest path between the true
        /// start position and the original given point.</returns>
        Vector3 GetValidPathFloorPos(Vector3 position, Vector3 startPos);

        /// <summary>
        /// Returns the height of the terrain at the given position, if any.
        /// </summary>
        /// <param name="position">A world position.</param>
        /// <returns>The height of the terrain at the given position. May be negative if the terrain is
        /// lower than the zero-value world height.</returns>
        float GetTerrainHeight(Vector3 position);
    }
}
