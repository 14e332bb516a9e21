/*
 * Keeps a hate entry for one dataset ID. Each added amount adds to the total and renews an
 * 8-second lifetime that Update counts down, and entries compare by hate total.
 */
using FenteDex;

namespace FenteDex
{
    public class CHatedData
    {
        public uint m_uDatasetID;
        public int m_nHateValue;

        /// <summary>
        /// Starts at 0, so a new entry reads as invalid until its first AddHateValue.
        /// </summary>
        private float m_fExistTime = 0.0f;
        private const float m_cfHateLastTime = 8.0f;

        public CHatedData()
        {
        }

        public void AddHateValue(int hateValue)
        {
            m_nHateValue += hateValue;

            m_fExistTime = m_cfHateLastTime;
        }

        public void Update(float deltaTime)
        {
            m_fExistTime -= deltaTime;
        }

        public bool IsValid()
        {
            if (m_fExistTime > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// If either side is null, both &gt; and &lt; return false.
        /// </summary>
        public static bool operator >(CHatedData a, CHatedData b)
        {
            if (a == null || b == null)
                return false;
            return a.m_nHateValue > b.m_nHateValue;
        }

        public static bool operator <(CHatedData a, CHatedData b)
        {
            if (a == null || b == null)
                return false;
            return a.m_nHateValue < b.m_nHateValue;
        }
    }
}
