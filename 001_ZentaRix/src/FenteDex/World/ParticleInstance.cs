using UnityEngine;

using Ixlelia.Common;

namespace FenteDex
{
    /// <summary>
    /// An effect shown in the scene: a pooled effect slot (ParticleInstanceEx) as the game code
    /// handles it.
    /// </summary>
    public class ParticleInstance : ParticleInstanceEx
    {
        public Transform GetTransform()
        {
            return rootTran;
        }

        /// <summary>
        /// Whether this shows the effect of the given name.
        /// </summary>
        public bool IsParticle(string name)
        {
            return !string.IsNullOrEmpty(name) && particleKey == name;
        }
    }
}
