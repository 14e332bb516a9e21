/*
 * Ownership state of one mount fashion: permanent or expiring at m_ExpirationTime, plus a usable
 * flag, all set by the constructor.
 */
namespace FenteDex
{
    public class MountFashionTimeUnit
    {
        public bool m_bOwnForever = false;
        public uint m_ExpirationTime = 0;
        public bool m_bCanUse = false;
        public MountFashionTimeUnit(bool bOwnForever,uint expiration,bool canUse)
        {
            m_bOwnForever = bOwnForever;
            m_ExpirationTime = expiration;
            m_bCanUse = canUse;
        }
    }
}
