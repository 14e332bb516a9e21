using UnityEngine;

namespace SimpleAI.Navigation
{
    /// <summary>
    /// An IHeightmap is an interface for objects that represent some kind of heightmap (e.g terrain or
    /// densely populated terrain).
    /// </summary>
    public interface IHeightmap
    {
        /// <summary>
        /// Returns the height of the object at a given (x, z) position, if the object has height at the
        /// specified location.
        /// </summary>
        /// <param name="position">The (x, z) position at which to determine the height of the terrain.</param>
        /// <returns>The object's height at a given world-space position if the object has height at that
        ///          position. NO_HEIGHT if the object does not have height at the requested position.</returns>
        float SampleHeight(Vector3 position);
    }
}
