using System.Collections.Generic;

namespace FenteDex
{
    /// <summary>
    /// The teleport triggers of the current map the player has touched: a trigger fires once
    /// until the player leaves it. Init starts empty; Free forgets them when returning to login.
    /// </summary>
    public class TeleportTriggerManager : Singleton<TeleportTriggerManager>
    {
        private readonly HashSet<uint> mTriggered = new HashSet<uint>();

        public void Init()
        {
            mTriggered.Clear();
        }

        public void Free()
        {
            mTriggered.Clear();
        }
    }
}
