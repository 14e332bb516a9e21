/*
 * Bit-flag helpers on ints; callers must store the returned value. Example: ClearFlag(5, 4) gives
 * 1 and TestFlag(5, 4) is true.
 */
namespace SimpleAI
{
    public static class FlagUtils
    {
        public static bool TestFlag(int flags, int flag)
        {
            return ((flags & flag) != 0);
        }

        public static int SetFlag(int flags, int flag)
        {
            return (flags |= flag);
        }

        public static int ClearFlag(int flags, int flag)
        {
            return (flags &= ~flag);
        }
    }
}
