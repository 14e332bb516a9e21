using UnityEngine;

namespace FenteDex
{
    /// <summary>
    /// The trigger box of a teleport marker (SimpleEntity): when the user walks into it the walk
    /// that brought him ends there, and the server moves him on (the marker's own effect shows).
    /// </summary>
    public class TeleportTrigger : MonoBehaviour
    {
        public SimpleEntity mSplEntity;

        protected void OnTriggerEnter(Collider other)
        {
            if (other == null || mSplEntity == null)
            {
                return;
            }
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (user == null || user.GetInstance() == null || user.GetInstance().InstanceObject != other.gameObject)
            {
                return;
            }
            AIController.GetInstance().Stop();
        }
    }
}
