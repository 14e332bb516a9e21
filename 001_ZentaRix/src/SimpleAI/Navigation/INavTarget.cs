using UnityEngine;

namespace SimpleAI.Navigation
{
    /// <summary>
    /// An INavTarget is an object whose position marks a desired location for a navigator.
    /// </summary>
    public interface INavTarget
    {
        /// <summary>
        /// Returns the target position which is closest to a given start location.
        /// </summary>
        /// <param name="startPos">A location from where to determine the closest point on the navigation
        ///                        target.
        /// </param>
        /// <returns>
        /// Generally speaking, this should return some position on or inside of the navigation target's
        /// bounding shape which is closest to the given starting location. However, there are special cases:
        ///
        /// - If calculating this information would be difficult or unnecessary, this function can simply
        /// behave no differently than a call to GetPosition().
        ///
        /// - This function doesn't have to return a valid navigable or floor position on the terrain.
        /// </returns>
        Vector3 GetNavTargetPosition(Vector3 startPos);
    }
}
