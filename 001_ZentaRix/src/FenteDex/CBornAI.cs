/*
 * Born-state pet AI: on entry it moves the pet onto its user when the two are at least the
 * transmit radius of 12 apart. It holds the state until the pet's current animation can be broken.
 */
using UnityEngine;
using FenteDex;

namespace FenteDex
{
    public class CBornAI: CPetAIBase
    {
        public CBornAI(EmPetAIType aiType):
            base(aiType)
        {

        }

        public override void EnterAI(float param)
        {
            if (m_MyPet == null || m_User == null)
            {
                return;
            }

            float distance = BattleModule.BattleAsset.GetDistance(m_MyPet.GetPosition(), m_User.GetPosition());

            if (distance >= c_TransmitRadius)
            {
                Vector3 userPos = m_User.GetPosition();
                m_MyPet.SetPosition(userPos.x, userPos.y, userPos.z);
            }
        }

        /// <summary>
        /// Returning 0 keeps this state; the base priority chain runs only once CurAnimationIsBrk
        /// reports true.
        /// </summary>
        public override int Judge()
        {
            if (!m_MyPet.CurAnimationIsBrk())
            {
                return 0;
            }

            return base.Judge();
        }
    }
}
