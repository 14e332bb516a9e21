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
        /// <summary>
        /// The effect as the older effect code reached it (the same instance).
        /// </summary>
        public ParticleInstance m_ParticleInstance_old
        {
            get { return this; }
        }

        /// <summary>
        /// The particle system on the effect's root object.
        /// </summary>
        public ParticleSystem MainParticleSystem
        {
            get { return m_MainParticleSystem; }
        }

        /// <summary>
        /// Hangs the effect on the weapon's effect node, with the weapon's tips for a trail.
        /// </summary>
        public void AttachToWeapon(ExStaticWeapon weapon, Vector3 offset)
        {
            if (weapon == null)
            {
                return;
            }
            AttachToWeapon(weapon.FxRoot, weapon.TipStart, weapon.TipEnd, offset);
        }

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
