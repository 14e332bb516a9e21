/*
 * Status and option enums, each mapped to XML and protobuf by attributes. XmlType and XmlEnum fix
 * the XML names. ProtoEnum fixes each member's wire name and number, and here that number always
 * equals the C# value. Renaming a C# member therefore keeps the serialized form, while changing a
 * number or an attribute name changes it. Some enums start at 1 and some at 0, which decides
 * whether a default-initialized field reads as a named member or as an unnamed 0.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// The two answers are 1 and 2, and 0 is not a member, so a default-initialized field reads as
    /// neither agree nor refuse.
    /// </summary>
    [XmlType(TypeName = "PBTeamAnswerType")]
    [ProtoContract(Name = "PBTeamAnswerType")]
    public enum PBTeamAnswerType
    {
        [XmlEnum("enPBTeamAnswerType_Agree")]
        [ProtoEnum(Name = "enPBTeamAnswerType_Agree", Value = 1)]
        enPBTeamAnswerType_Agree = 1,

        [XmlEnum("enPBTeamAnswerType_Refuse")]
        [ProtoEnum(Name = "enPBTeamAnswerType_Refuse", Value = 2)]
        enPBTeamAnswerType_Refuse = 2,
    }

    /// <summary>
    /// The members are distinct bits (1, 2, 4, 8, 16), so several can be combined with |; ALL is
    /// 255, which sets those five bits plus the bits 32, 64 and 128 that no member uses.
    /// </summary>
    [XmlType(TypeName = "PBTeamFollowInfoType")]
    [ProtoContract(Name = "PBTeamFollowInfoType")]
    public enum PBTeamFollowInfoType
    {
        /// <summary>
        /// There is no Flags attribute, so ToString on a combination prints a number: LeaderInfo |
        /// Mount is 5, which matches no name and prints "5".
        /// </summary>
        [XmlEnum("enPBTeamFollowInfoType_LeaderInfo")]
        [ProtoEnum(Name = "enPBTeamFollowInfoType_LeaderInfo", Value = 1)]
        enPBTeamFollowInfoType_LeaderInfo = 1,

        [XmlEnum("enPBTeamFollowInfoType_ListIndex")]
        [ProtoEnum(Name = "enPBTeamFollowInfoType_ListIndex", Value = 2)]
        enPBTeamFollowInfoType_ListIndex = 2,

        /// <summary>
        /// Test a bit with (value &amp; enPBTeamFollowInfoType_Mount) != 0, because == fails once
        /// other bits are set; for example, 5 == 4 is false although the Mount bit is in 5.
        /// </summary>
        [XmlEnum("enPBTeamFollowInfoType_Mount")]
        [ProtoEnum(Name = "enPBTeamFollowInfoType_Mount", Value = 4)]
        enPBTeamFollowInfoType_Mount = 4,

        [XmlEnum("enPBTeamFollowInfoType_AutoFight")]
        [ProtoEnum(Name = "enPBTeamFollowInfoType_AutoFight", Value = 8)]
        enPBTeamFollowInfoType_AutoFight = 8,

        [XmlEnum("enPBTeamFollowInfoType_AutoFollow")]
        [ProtoEnum(Name = "enPBTeamFollowInfoType_AutoFollow", Value = 16)]
        enPBTeamFollowInfoType_AutoFollow = 16,

        /// <summary>
        /// ALL passes the &amp; test for each of the five single-bit members; for example, 255
        /// &amp; 8 gives 8.
        /// </summary>
        [XmlEnum("enPBTeamFollowInfoType_ALL")]
        [ProtoEnum(Name = "enPBTeamFollowInfoType_ALL", Value = 255)]
        enPBTeamFollowInfoType_ALL = 255,
    }

    /// <summary>
    /// Two purposes numbered 1 and 2, with no member at 0.
    /// </summary>
    [XmlType(TypeName = "PBTeamPurposeType")]
    [ProtoContract(Name = "PBTeamPurposeType")]
    public enum PBTeamPurposeType
    {
        [XmlEnum("PBTeamPurposeType_Guaji")]
        [ProtoEnum(Name = "PBTeamPurposeType_Guaji", Value = 1)]
        PBTeamPurposeType_Guaji = 1,

        [XmlEnum("PBTeamPurposeType_TeamDungeon")]
        [ProtoEnum(Name = "PBTeamPurposeType_TeamDungeon", Value = 2)]
        PBTeamPurposeType_TeamDungeon = 2,
    }

    /// <summary>
    /// Three kinds numbered 1 to 3; their XML and protobuf names drop the PB prefix that the enum's
    /// own name carries.
    /// </summary>
    [XmlType(TypeName = "PBUseFuzhiType")]
    [ProtoContract(Name = "PBUseFuzhiType")]
    public enum PBUseFuzhiType
    {
        [XmlEnum("FuzhiType_Quest")]
        [ProtoEnum(Name = "FuzhiType_Quest", Value = 1)]
        FuzhiType_Quest = 1,

        [XmlEnum("FuzhiType_Query")]
        [ProtoEnum(Name = "FuzhiType_Query", Value = 2)]
        FuzhiType_Query = 2,

        [XmlEnum("FuzhiType_Exception")]
        [ProtoEnum(Name = "FuzhiType_Exception", Value = 3)]
        FuzhiType_Exception = 3,
    }

    /// <summary>
    /// Add, remove and update are numbered 1 to 3; a zero value names no operation.
    /// </summary>
    [XmlType(TypeName = "PBWardrobeOper")]
    [ProtoContract(Name = "PBWardrobeOper")]
    public enum PBWardrobeOper
    {
        [XmlEnum("enWardrobe_Add")]
        [ProtoEnum(Name = "enWardrobe_Add", Value = 1)]
        enWardrobe_Add = 1,

        [XmlEnum("enWardrobe_Remove")]
        [ProtoEnum(Name = "enWardrobe_Remove", Value = 2)]
        enWardrobe_Remove = 2,

        [XmlEnum("enWardrobe_Update")]
        [ProtoEnum(Name = "enWardrobe_Update", Value = 3)]
        enWardrobe_Update = 3,
    }

    /// <summary>
    /// Unlike the enums above it, this starts at 0, so a default-initialized field reads as
    /// enWeddingDrawType_LowLevel rather than as an unnamed value.
    /// </summary>
    [XmlType(TypeName = "PBWeddingDrawType")]
    [ProtoContract(Name = "PBWeddingDrawType")]
    public enum PBWeddingDrawType
    {
        [XmlEnum("enWeddingDrawType_LowLevel")]
        [ProtoEnum(Name = "enWeddingDrawType_LowLevel", Value = 0)]
        enWeddingDrawType_LowLevel = 0,

        [XmlEnum("enWeddingDrawType_HighLevel")]
        [ProtoEnum(Name = "enWeddingDrawType_HighLevel", Value = 1)]
        enWeddingDrawType_HighLevel = 1,
    }

    /// <summary>
    /// enUnKnow at 0 is the default, and the six other members take 1 to 6.
    /// </summary>
    [XmlType(TypeName = "PetGrowthPropType")]
    [ProtoContract(Name = "PetGrowthPropType")]
    public enum PetGrowthPropType
    {
        [XmlEnum("enUnKnow")]
        [ProtoEnum(Name = "enUnKnow", Value = 0)]
        enUnKnow = 0,

        [XmlEnum("enPetGrowth_Con")]
        [ProtoEnum(Name = "enPetGrowth_Con", Value = 1)]
        enPetGrowth_Con = 1,

        [XmlEnum("enPetGrowth_Spr")]
        [ProtoEnum(Name = "enPetGrowth_Spr", Value = 2)]
        enPetGrowth_Spr = 2,

        [XmlEnum("enPetGrowth_Str")]
        [ProtoEnum(Name = "enPetGrowth_Str", Value = 3)]
        enPetGrowth_Str = 3,

        [XmlEnum("enPetGrowth_Wis")]
        [ProtoEnum(Name = "enPetGrowth_Wis", Value = 4)]
        enPetGrowth_Wis = 4,

        [XmlEnum("enPetGrowth_Sta")]
        [ProtoEnum(Name = "enPetGrowth_Sta", Value = 5)]
        enPetGrowth_Sta = 5,

        [XmlEnum("enPetGrowth_Grow")]
        [ProtoEnum(Name = "enPetGrowth_Grow", Value = 6)]
        enPetGrowth_Grow = 6,
    }

    /// <summary>
    /// enActChargeSign_None at 0 is what a default-initialized field reads as; the two other
    /// members take 1 and 2.
    /// </summary>
    [XmlType(TypeName = "TActChargeSignType")]
    [ProtoContract(Name = "TActChargeSignType")]
    public enum TActChargeSignType
    {
        [XmlEnum("enActChargeSign_None")]
        [ProtoEnum(Name = "enActChargeSign_None", Value = 0)]
        enActChargeSign_None = 0,

        [XmlEnum("enActChargeSign_Over")]
        [ProtoEnum(Name = "enActChargeSign_Over", Value = 1)]
        enActChargeSign_Over = 1,

        [XmlEnum("enActChargeSign_Express")]
        [ProtoEnum(Name = "enActChargeSign_Express", Value = 2)]
        enActChargeSign_Express = 2,
    }

    /// <summary>
    /// Three statuses from 0 to 2, with None as the zero default.
    /// </summary>
    [XmlType(TypeName = "TActFireworksTimeStatus")]
    [ProtoContract(Name = "TActFireworksTimeStatus")]
    public enum TActFireworksTimeStatus
    {
        [XmlEnum("enActFireStatus_None")]
        [ProtoEnum(Name = "enActFireStatus_None", Value = 0)]
        enActFireStatus_None = 0,

        [XmlEnum("enActFireStatus_Score")]
        [ProtoEnum(Name = "enActFireStatus_Score", Value = 1)]
        enActFireStatus_Score = 1,

        [XmlEnum("enActFireStatus_Display")]
        [ProtoEnum(Name = "enActFireStatus_Display", Value = 2)]
        enActFireStatus_Display = 2,
    }

    /// <summary>
    /// Numbers reward states differently from eActivityReward and enRewardState, so casting between
    /// them changes meaning: 2 is CanGet here, but 2 is eActivity_Get in eActivityReward and
    /// enRewardState_CannotGet in enRewardState.
    /// </summary>
    [XmlType(TypeName = "TActRewardStatus")]
    [ProtoContract(Name = "TActRewardStatus")]
    public enum TActRewardStatus
    {
        [XmlEnum("enActReward_None")]
        [ProtoEnum(Name = "enActReward_None", Value = 0)]
        enActReward_None = 0,

        [XmlEnum("enActReward_CanNotGet")]
        [ProtoEnum(Name = "enActReward_CanNotGet", Value = 1)]
        enActReward_CanNotGet = 1,

        [XmlEnum("enActReward_CanGet")]
        [ProtoEnum(Name = "enActReward_CanGet", Value = 2)]
        enActReward_CanGet = 2,

        [XmlEnum("enActReward_HaveGet")]
        [ProtoEnum(Name = "enActReward_HaveGet", Value = 3)]
        enActReward_HaveGet = 3,
    }

    /// <summary>
    /// Two states, with Idle at 0 as the default of a default-initialized field.
    /// </summary>
    [XmlType(TypeName = "TGateActStatus")]
    [ProtoContract(Name = "TGateActStatus")]
    public enum TGateActStatus
    {
        [XmlEnum("enGateActStatus_Idle")]
        [ProtoEnum(Name = "enGateActStatus_Idle", Value = 0)]
        enGateActStatus_Idle = 0,

        [XmlEnum("enGateActStatus_Running")]
        [ProtoEnum(Name = "enGateActStatus_Running", Value = 1)]
        enGateActStatus_Running = 1,
    }

    /// <summary>
    /// Starts at 1, and its first three members share the values 1 to 3 with eRechargeReward, so a
    /// cast maps notGet, Get and HasGet onto eRecharge_NotGet, eRecharge_Get and eRecharge_HasGet;
    /// eActivity_OutTime (4) has no counterpart there.
    /// </summary>
    [XmlType(TypeName = "eActivityReward")]
    [ProtoContract(Name = "eActivityReward")]
    public enum eActivityReward
    {
        [XmlEnum("eActivity_notGet")]
        [ProtoEnum(Name = "eActivity_notGet", Value = 1)]
        eActivity_notGet = 1,

        [XmlEnum("eActivity_Get")]
        [ProtoEnum(Name = "eActivity_Get", Value = 2)]
        eActivity_Get = 2,

        [XmlEnum("eActivity_HasGet")]
        [ProtoEnum(Name = "eActivity_HasGet", Value = 3)]
        eActivity_HasGet = 3,

        [XmlEnum("eActivity_OutTime")]
        [ProtoEnum(Name = "eActivity_OutTime", Value = 4)]
        eActivity_OutTime = 4,
    }

    /// <summary>
    /// Seven states from 0 to 6 with no gaps, with eDailySign_NotAvailible as the zero default;
    /// values above 6 name no state.
    /// </summary>
    [XmlType(TypeName = "eDailySignState")]
    [ProtoContract(Name = "eDailySignState")]
    public enum eDailySignState
    {
        [XmlEnum("eDailySign_NotAvailible")]
        [ProtoEnum(Name = "eDailySign_NotAvailible", Value = 0)]
        eDailySign_NotAvailible = 0,

        [XmlEnum("eDailySign_Retroactive")]
        [ProtoEnum(Name = "eDailySign_Retroactive", Value = 1)]
        eDailySign_Retroactive = 1,

        [XmlEnum("eDailySign_VipReplace")]
        [ProtoEnum(Name = "eDailySign_VipReplace", Value = 2)]
        eDailySign_VipReplace = 2,

        [XmlEnum("eDailySign_CanSign")]
        [ProtoEnum(Name = "eDailySign_CanSign", Value = 3)]
        eDailySign_CanSign = 3,

        [XmlEnum("eDailySign_HasSignNotVip")]
        [ProtoEnum(Name = "eDailySign_HasSignNotVip", Value = 4)]
        eDailySign_HasSignNotVip = 4,

        [XmlEnum("eDailySign_AllSign")]
        [ProtoEnum(Name = "eDailySign_AllSign", Value = 5)]
        eDailySign_AllSign = 5,

        [XmlEnum("eDailySign_NotDate")]
        [ProtoEnum(Name = "eDailySign_NotDate", Value = 6)]
        eDailySign_NotDate = 6,
    }

    /// <summary>
    /// A default-initialized field holds 0, which names none of the three states from 1 to 3.
    /// </summary>
    [XmlType(TypeName = "eRechargeReward")]
    [ProtoContract(Name = "eRechargeReward")]
    public enum eRechargeReward
    {
        [XmlEnum("eRecharge_NotGet")]
        [ProtoEnum(Name = "eRecharge_NotGet", Value = 1)]
        eRecharge_NotGet = 1,

        [XmlEnum("eRecharge_Get")]
        [ProtoEnum(Name = "eRecharge_Get", Value = 2)]
        eRecharge_Get = 2,

        [XmlEnum("eRecharge_HasGet")]
        [ProtoEnum(Name = "eRecharge_HasGet", Value = 3)]
        eRecharge_HasGet = 3,
    }

    /// <summary>
    /// UNKNOWN is 4, the last value, not 0, so a default-initialized field holds 0 and matches
    /// neither UNKNOWN nor any other member.
    /// </summary>
    [XmlType(TypeName = "enNewRoleBuyState")]
    [ProtoContract(Name = "enNewRoleBuyState")]
    public enum enNewRoleBuyState
    {
        [XmlEnum("enNewRoleBuyState_HasBuy")]
        [ProtoEnum(Name = "enNewRoleBuyState_HasBuy", Value = 1)]
        enNewRoleBuyState_HasBuy = 1,

        [XmlEnum("enNewRoleBuyState_Cannot")]
        [ProtoEnum(Name = "enNewRoleBuyState_Cannot", Value = 2)]
        enNewRoleBuyState_Cannot = 2,

        [XmlEnum("enNewRoleBuyState_CanBuy")]
        [ProtoEnum(Name = "enNewRoleBuyState_CanBuy", Value = 3)]
        enNewRoleBuyState_CanBuy = 3,

        [XmlEnum("enNewRoleBuyState_UNKNOWN")]
        [ProtoEnum(Name = "enNewRoleBuyState_UNKNOWN", Value = 4)]
        enNewRoleBuyState_UNKNOWN = 4,
    }

    /// <summary>
    /// Here the zero default is enRewardState_Get, so a default-initialized field reads as the
    /// first state, and UNKNOWN comes last at 3.
    /// </summary>
    [XmlType(TypeName = "enRewardState")]
    [ProtoContract(Name = "enRewardState")]
    public enum enRewardState
    {
        [XmlEnum("enRewardState_Get")]
        [ProtoEnum(Name = "enRewardState_Get", Value = 0)]
        enRewardState_Get = 0,

        [XmlEnum("enRewardState_UnGet")]
        [ProtoEnum(Name = "enRewardState_UnGet", Value = 1)]
        enRewardState_UnGet = 1,

        [XmlEnum("enRewardState_CannotGet")]
        [ProtoEnum(Name = "enRewardState_CannotGet", Value = 2)]
        enRewardState_CannotGet = 2,

        [XmlEnum("enRewardState_UNKNOWN")]
        [ProtoEnum(Name = "enRewardState_UNKNOWN", Value = 3)]
        enRewardState_UNKNOWN = 3,
    }
}
