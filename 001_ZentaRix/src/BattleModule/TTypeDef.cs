/*
 * Holds the battle module's enumerations and one serialization interface. The enums name skill
 * slots, movement limits, area shapes, statuses, hurt kinds, config table kinds and mesh shapes.
 * Several members alias earlier ones, so one number can carry two names. Others act as end
 * markers, one past the last real value.
 */
namespace BattleModule
{
    #region enum

    public enum EmFriendShipType
    {
        /// <summary>
        /// Members run 0 to 3 in order, so EmNone is what an unset field holds.
        /// </summary>
        EmNone = 0,
        EmFriendly,
        EmNeutral,
        EmEnemy,
    }

    public enum EmWarningType
    {
        None = 0,
        Red,
        Green
    }

    public enum EmSkillSlot
    {
        Skill1 = 0,
        Skill2 = 1,
        Skill3 = 2,
        Skill4 = 3,
        PlayerNormalAttack = 4,
        MagicWeapon = 5,
        NoValid = 6,

        /// <summary>
        /// PetSkillStartSlot (7) comes right after NoValid (6), so player slots fill 0 to 6 and pet
        /// slots begin at 7.
        /// </summary>
        PetSkillStartSlot = 7,

        // Names SkillManager and the shortcut buttons use for the same slots.
        Attack = Skill1,
        Normal = PlayerNormalAttack,
        NormalAttack = PlayerNormalAttack,
        /// <summary>
        /// Max shares 6 with NoValid, so a loop while slot &lt; Max visits the four skills, the
        /// normal attack and the magic weapon, 0 through 5.
        /// </summary>
        Max = NoValid,
    }

    public enum EmAllowMoveType
    {
        /// <summary>
        /// Being 0, CannotMove is what a new field or default(EmAllowMoveType) holds; the later
        /// members count up to CanAllMoveType at 5.
        /// </summary>
        CannotMove,

        OnlyCanNormalMove,
        OnlyCanChargeMove,
        OnlyCanHitBackMove,
        OnlyCanAttackWalkFront,

        CanAllMoveType
    }

    public enum BattleCmdInfoType
    {
        None = 0,
        Logic,
        Show,
        ExcuteAtOnce,
    }
    
    public enum ExpressionDirectType
    {
        None = 0,
        Current = 1,
        Target = 2,
        Point = 3,
        MousePos = 4,
    }

    public enum TAreaType
    {
        TAreaType_None = 0,
        TAreaType_BOMB = 1,             // 通过点击方式确定的区域，以点击点为中心一定距离，一定范围为中心
        TAreaType_BOMBPOS = 2,          // 通过点击方式确定的区域，以主角为中心一定距离，一定范围为中心
        TAreaType_BOMBSPECIAL = 3,      // 特殊的技能，包括断魂，诛仙，并且此区域的目标必须是主角的目标
        TAreaType_SPRAY = 4,            // 扇形区域，以主角为中心，一定范围，一定角度
        TAreaType_CHAIN = 5,            // 通过两个点的方式确定区域，例如大闹天宫
        TAreaType_TARGETS = 6,          // 以目标为中心，一圈内的人
        TAreaType_RECT = 7,             // 矩形区域
        TAreaType_RECT_C = 8,           // 特殊的矩形区域，根据目标点和施法者位置，事先预处理成矩形
        /// <summary>
        /// TAreaType_End is one past the last shape, so real shapes are 1 to 8.
        /// </summary>
        TAreaType_End = 9,
    }

    public enum EmMedicineType
    {
        None = 0,
        PlayerMedicine = 1,
        PetMedicine = 2,
    }


    public enum TPkValueType
    {
        TPkValue_None = 0,
        TPkValue_White,
        TPkValue_Yellow,
        TPkValue_Red,
    }


    /// <summary>
    /// Members after None are the single bits 1, 2, 4 and 8, so several can be OR'd into one value,
    /// e.g. SafeMap | PlayerCannotAttack = 3, and each tested with &amp;.
    /// </summary>
    public enum TSpecialBattleStatus
    {
        TSpecialBattleStatus_None = 0,
        TSpecialBattleStatus_SafeMap = 1,   //安全区
        TSpecialBattleStatus_PlayerCannotAttack = 2,    //不可以被攻击的
        TSpecialBattleStatus_ProtectButCanAttackMonster = 4, //不可被攻击的区域仍然可以攻击自己的宝宝
        TSpecialBattleStatue_NoviceProtection = 8, //新手保护
    }

    public enum TSkillType2
    {
        TSkillType2_None = 0,
        TSkillType2_Negative = 1,       // 中性
        TSkillType2_Positive = 2,       // 正向
        /// <summary>
        /// TSkillType2_End (3) is one past the last real kind.
        /// </summary>
        TSkillType2_End = 3
    }
    /// <summary>
    /// Values are fixed at 29, 30 and 31 rather than counted from 0; casting any other nonzero int
    /// gives an unnamed value.
    /// </summary>
    public enum ServerBuffType{
        None = 0,
        BUFF_HitDown = 29,		   // 打倒
        BUFF_HitBack = 30,		   //击退
        BUFF_HitFly  = 31                   //击飞
    }
    public enum EmFloatTextEntityType
    {
        None = 0,
        User = 1,
        UserPet = 2,
        PvpTypeAlliance = 3,    // an ally in pvp
        PveType = 4,            // anyone else
    }

    /// <summary>
    /// The kind of an ordinary hurt (Param[2] of a hurt command).
    /// </summary>
    public enum EmNormalHurt
    {
        Normal = 0,
        Critical = 1,
        Parry = 2,
        Rebound = 3,
    }

    /// <summary>
    /// The special battle status a cancel request asks the server to lift (values of
    /// TSpecialBattleStatus).
    /// </summary>
    public enum EmCancelSpecailStateType
    {
        /// <summary>
        /// CanNotPk is 2 and ProtectButCanPk is 4, the same numbers as the matching status bits, so
        /// casting between the two enums keeps the meaning.
        /// </summary>
        CanNotPk = TSpecialBattleStatus.TSpecialBattleStatus_PlayerCannotAttack,
        ProtectButCanPk = TSpecialBattleStatus.TSpecialBattleStatus_ProtectButCanAttackMonster,
    }


    public enum BattleCfgType
    {
        None = 0,
        SkillPhrase = 1,
        SkillUIInfo = 2,
        SkillLogic = 3,
        FightExpression = 4,
        SpecialEffect = 5,
        AnimationFxSet = 6,
        LearnSkill = 7,
        Buff = 8,

        PetSkillLogic = 9,
        PreWarnningInfo = 10,
        TalentSkill = 11,
        /// <summary>
        /// UnValid (12) follows the last table kind, closing the range 1 to 11.
        /// </summary>
        UnValid = 12
    }
    #endregion enum

    #region interface
    /// <summary>
    /// Implementers supply Secrial, which is handed a T3Network.BitMemStream, and Clear; no default
    /// behaviour comes with the interface.
    /// </summary>
    public interface IBinarySecrial
    {
        void Secrial(T3Network.BitMemStream impulse);

        void Clear();
    }
    #endregion interface

    public enum EmCustomMeshType
    {
        None = 0,
        Sector = 1,
        Rectangle9Patch = 2,
        Circle = 3,
        Rectangle = 4,
    }
}
