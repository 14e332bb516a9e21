namespace FenteDex
{
    /// <summary>
    /// Entity slots with a fixed meaning: the user is always in slot 0, and 255 means no entity.
    /// </summary>
    public enum EntityId
    {
        ESlot_User = 0,
        ESlot_Invalidate = 0xff,
    }
}

namespace Common
{
    public static class Global
    {
        /// <summary>
        /// The slot value that names no entity.
        /// </summary>
        public const byte INVALID_ENTITY = 0xff;
    }
}
