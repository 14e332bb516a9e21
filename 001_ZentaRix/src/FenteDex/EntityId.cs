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

    /// <summary>
    /// The slot value of no entity, as the pet AI names it.
    /// </summary>
    public enum EntityID
    {
        ENTITY_INVALID = 0xff,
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

namespace FenteDex
{
    /// <summary>
    /// Which entities the user's attacks go for, as CharacterEntity names the values of
    /// TAttactTargetType.
    /// </summary>
    public enum EmAttackTargetType
    {
        AttackTargetType_Default = Common.TAttactTargetType.DefaultType,
        AttackTargetType_Player = Common.TAttactTargetType.AttactPlayers,
        AttackTargetType_Monster = Common.TAttactTargetType.AttactMonster,
    }

    /// <summary>
    /// The points over a character where auras are shown; THAT_MAX is their number.
    /// </summary>
    public enum THeadApplyPoint
    {
        THAT_MAX = 2,
    }
}
