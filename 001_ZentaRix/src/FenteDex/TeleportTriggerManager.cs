namespace FenteDex
{
    /// <summary>
    /// The lifecycle hooks of the map's teleport triggers. The triggers are scene objects
    /// (TeleportTrigger) that come and go with their scene, so Init has nothing to set up and Free
    /// nothing to drop when returning to login.
    /// </summary>
    public class TeleportTriggerManager : Singleton<TeleportTriggerManager>
    {
        public void Init()
        {
        }

        public void Free()
        {
        }
    }
}
