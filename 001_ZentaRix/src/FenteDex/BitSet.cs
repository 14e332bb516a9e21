namespace FenteDex
{
    /// <summary>
    /// A fixed number of bit flags. Bits outside the set read as false and are not written.
    /// </summary>
    public class BitSet
    {
        private uint[] mWords;
        private uint mNumBits;

        public BitSet(uint numBits)
        {
            mNumBits = numBits;
            mWords = new uint[(numBits + 31) / 32];
        }

        public bool Get(int index)
        {
            if (index < 0 || index >= mNumBits)
            {
                return false;
            }
            return (mWords[index >> 5] & (1u << (index & 31))) != 0;
        }

        public void set(int index, bool value)
        {
            if (index < 0 || index >= mNumBits)
            {
                return;
            }
            if (value)
            {
                mWords[index >> 5] |= 1u << (index & 31);
            }
            else
            {
                mWords[index >> 5] &= ~(1u << (index & 31));
            }
        }

        /// <summary>
        /// Writes the low count bits of value to the bits from start on: bit i of value goes to
        /// bit start + i.
        /// </summary>
        public void SetUint(uint value, int start, int count)
        {
            for (int i = 0; i < count && i < 32; i++)
            {
                set(start + i, ((value >> i) & 1u) != 0);
            }
        }

        public void ClearAll()
        {
            for (int i = 0; i < mWords.Length; i++)
            {
                mWords[i] = 0;
            }
        }
    }
}
