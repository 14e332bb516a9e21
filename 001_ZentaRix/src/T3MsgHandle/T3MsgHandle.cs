/*
 * Declares result and flag codes for guild actions, line and point upgrades, messages and PVP
 * matching. Every member has a fixed number, so renumbering or reordering one changes which member
 * a stored or compared value maps to.
 */
namespace T3MsgHandle
{
    #region 公会
    /// <summary>
    /// Currency used to create a group: Gold is 0 and Ubyb is 1.
    /// </summary>
    public enum GroupCreateMoneyType
    {
        Gold = 0,
        Ubyb = 1,
    };

    /// <summary>
    /// Outcome codes for guild actions, many of them in _SUC/_FAILED pairs. The values run from 0
    /// to 67 without gaps.
    /// </summary>
    public enum IuStatus
    {
        AGREE_JOIN_IN_SUC = 0,
        AGREE_JOIN_IN_FAILED = 1,
        TOLEAVE_SUC = 2,
        TOLEAVE_FAILED = 3,
        DISBAND_SUC = 4,
        DISBAND_FAILED = 5,
        APPLY_FOR_SUC = 6,
        APPLY_FOR_FAILED = 7,
        IS_IN_IU = 8,
        NOT_IN_IU = 9,
        REFUSE_SUC = 10,
        REFUSE_FAILED = 11,
        FIRE_OUT_SUC = 12,
        FIRE_OUT_FAILED = 13,
        IS_GROUP_LEADER = 14,
        DEMISS_SUCCESS = 15,
        DEMISS_FAILED = 16,
        CANCEL_FOR_JOIN_SUCC = 17,
        CANCEL_FRO_JOIN_FAILED = 18,
        NEED_HIGHER_LEVEL = 19,
        NEED_MORE_MONEY = 20,
        NAME_ERROR = 21,
        CREAT_IU_SUC = 22,
        WRONG_CHAR = 23,
        NAME_EXISTED = 24,
        IU_EXISTED = 25,
        HAD_IN_IU = 26,
        BE_REFUSED = 27,
        BE_KICKED = 28,
        GROUP_IS_FULL = 29,
        GROUP_NAME_TOO_SHORT = 30,
        HAVE_PLAYER_APPLIED = 31,
        NEED_MORE_BLUE_DIAMAND = 32,
        NEED_MORE_CAPITAL_IU = 33,
        NEED_MORE_GROWUP_IU = 34,
        LEVEL_UPGRADE_IU_SUC = 35,
        NOT_LEADER = 36,
        LEARNED_SKILL_SUC = 37,
        OPEN_SKILL_SUC = 38,
        JOIN_IN_CD_ING = 39,
        SET_JOININ_CONDITION_SUC = 40,
        NEED_MORE_PK_VALUE = 41,
        NOTICE_CHANGED_SUC = 42,
        NEED_MORE_TIME = 43,
        GRADE_DOWN = 44,
        NUM_ASSISTANT_MAX_OVER = 45,
        INVOIT_TO_IU_SUC = 46,
        CAN_NOT_LEARN = 47,
        NEED_MORE_PER_CONTR = 48,
        NOT_CAPITAL_OK = 49,
        REMOVE_JOIN_CD_IU_SUC = 50,
        REMOVE_JOIN_CD_IU_FAILED = 51,
        /// <summary>
        /// A second join-cooldown code, with a different value from JOIN_IN_CD_ING (39).
        /// </summary>
        JOIN_IN_CD_ING2 = 52,
        WRONG_CHAR_IN_NOTICE_IU = 53,
        WRONG_AMOUNT_DONATE_IU = 54,
        DOWN_TO_ASSIANT = 55,
        DOWN_TO_MEMBER = 56,
        UP_TO_LEADER = 57,
        UP_TO_ASSIANT = 58,
        UPGRADE_TO_TOP = 59,
        NO_POWER_AS_MEMBER = 60,
        BUILD_CANNOT_LEVELUP = 61,
        BUILD_MAX_LEVEL = 62,
        BUILD_TIME_NOT_OVER = 63,
        GROUP_LIST_LAST_PAGE = 64,
        GROUP_LIST_BEFORE_FIRST_PAGE = 65,
        MEET_OPEN_SUCCESS = 66,
        APPLY_FAILED_LEVEL_LIMIT = 67,
    };
    #endregion 公会

    #region 内功
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. The same holds for the next two
    /// enums and for PVPMatchResult.
    /// </summary>
    enum LineLevelUpResult
    {
        LineLevelupFailedBecauseOfMoney = 0,
        LineLevelupFailedBecauseOfZhenqi = 1,
        LineLevelupFailedBecauseOfItem = 2,
        PointNotFull = 3,
        LineLevelUpSuccess = 4,
    };

    enum PointLevelUpResult
    {
        PointLevelFailedBecauseOfMoney = 0,
        PointLevelFailedBecauseOfZhenqi = 1,
        /// <summary>
        /// The point upgrade is refused until the line has been upgraded.
        /// </summary>
        NeedLineLevepUp = 2,
        PointLevelUpSuccess = 3,
        PointLevelFailedBecauseOfTime = 4,
    };

    enum SpeedUpResult
    {
        Failed = 0,
        Success = 1,
    };
    #endregion 内功

    #region 消息
    /// <summary>
    /// The values skip 2, 3 and 7 to 10, so the members can't be used as dense array indexes.
    /// </summary>
    public enum MsgFlag
    {
        BOSS_SAY_ALL_MAP = 0,
        TIMELINE_ANIMATOR = 1,
        FB_NEXTGRPPOS = 4,
        GUIDES = 5,
        TASKDIALOG = 6,
        SCENE_DOOR = 11,
        HEAD_ARROW = 12,
        FB_TIME_DS = 13,
        FB_PVP_COUNTDOWN = 14,
        /// <summary>
        /// UNKNOWN and MSGFLAG_CNT share the value 15. A switch can't list both as cases, and
        /// ToString on 15 returns only one of the two names.
        /// </summary>
        UNKNOWN = 15,
        MSGFLAG_CNT = 15,
    };
    #endregion 消息

    #region PVP
    /// <summary>
    /// The outcomes split by sign: 0 to 2 cover late entry and accepted match requests, while -1
    /// means the other player denied entry and -2 means the match should be requested again.
    /// </summary>
    enum PVPMatchResult
    {
        PVP_LATE_IN = 0,
        PVP_ASK_MATCH_OK = 1,
        PVP_ASK_MATCH_SPAN_OK = 2,
        PVP_OTHER_PLAYER_DENY_IN = -1,
        PVP_ASK_MATCH_AGAIN = -2,
    };
    #endregion PVP
}
