using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// Whether the start animation plays on one channel (CHID).
    /// </summary>
    public class GameAnimChannel
    {
        public string CHID = string.Empty;
        public bool IsPlaying = true;
    }

    /// <summary>
    /// The update-loading picture of one channel; the client reads nothing of it yet.
    /// </summary>
    public class UpdateLoadingChannel
    {
    }

    /// <summary>
    /// The points auto-battle walks through on a map, and the one it goes to next.
    /// </summary>
    public class MapBattle
    {
        public Vector3[] mapPos;
        public int mapIndex = 0;

        /// <summary>
        /// The point at index; the map's first point for an index out of range, zero without
        /// points.
        /// </summary>
        public Vector3 GetMapPos(int index)
        {
            if (mapPos == null || mapPos.Length == 0)
            {
                return Vector3.zero;
            }
            if (index < 0 || index >= mapPos.Length)
            {
                return mapPos[0];
            }
            return mapPos[index];
        }
    }
}
