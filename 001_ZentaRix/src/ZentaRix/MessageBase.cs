#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZentaRix
{
    /// <summary>
    /// ESkillSlot has one member, at -1, and nothing at 0. Any field or array element of this type
    /// that is never assigned therefore holds the unnamed value 0. XmlSerializer can only write
    /// values that have a named constant in a non-Flags enum, so such a 0 has no XmlEnum text to
    /// emit.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ESkillSlot")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "ESkillSlot")]
    public enum ESkillSlot
    {

        /// <summary>
        /// The protobuf wire format sign-extends a negative int32 to 64 bits before varint
        /// encoding, so -1 takes ten bytes. Values 0 through 127 take one byte, and every other
        /// member in this file falls in that range except enBoating_End.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("Skill_SlotType")]
        [global::ProtoBuf.ProtoEnum(Name = @"Skill_SlotType", Value = -1)]
        Skill_SlotType = -1,
    }

    /// <summary>
    /// Members are numbered densely from 0 to 2, so 0 is a named constant. An unassigned value of
    /// this type reads as eSpanNotice_Leader rather than as an unnamed number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ESpanGuildNotice")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "ESpanGuildNotice")]
    public enum ESpanGuildNotice
    {

        /// <summary>
        /// protobuf payloads carry only the ProtoEnum Value, and XML documents carry only the
        /// XmlEnum string. Renumbering therefore changes protobuf data, renaming the string changes
        /// XML output, and the C# identifier itself appears in neither format.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"eSpanNotice_Leader", Value = 0)]
        [global::System.Xml.Serialization.XmlEnum("eSpanNotice_Leader")]
        eSpanNotice_Leader = 0,
        [global::System.Xml.Serialization.XmlEnum("eSpanNotice_Office")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSpanNotice_Office", Value = 1)]
        eSpanNotice_Office = 1,
        /// <summary>
        /// The enum has no Flags attribute, so 2 is a value of its own and not a bit mix of 0 and
        /// 1. XmlSerializer maps each value to exactly one name.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eSpanNotice_All")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSpanNotice_All", Value = 2)]
        eSpanNotice_All = 2,
    }

    /// <summary>
    /// Members start at 1, so 0 (the default for any unassigned field of this type) has no member.
    /// Values 1, 2 and 3 run without gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ETeamPVPTowerType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "ETeamPVPTowerType")]
    public enum ETeamPVPTowerType
    {

        /// <summary>
        /// Within each member the XmlEnum and ProtoEnum attributes appear in varying order across
        /// this file. C# attribute order has no effect on either serializer, so the swapped order
        /// carries no meaning.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"EBattilefieldTower_1st", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("EBattilefieldTower_1st")]
        EBattilefieldTower_1st = 1,
        [global::System.Xml.Serialization.XmlEnum("EBattilefieldTower_2nd")]
        [global::ProtoBuf.ProtoEnum(Name = @"EBattilefieldTower_2nd", Value = 2)]
        EBattilefieldTower_2nd = 2,
        /// <summary>
        /// Value 3 is the largest member. A range check from 1 to 3 inclusive accepts exactly the
        /// named towers.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("EBattilefieldTower_ShuiJing")]
        [global::ProtoBuf.ProtoEnum(Name = @"EBattilefieldTower_ShuiJing", Value = 3)]
        EBattilefieldTower_ShuiJing = 3,
    }

    /// <summary>
    /// Values run 1 to 5 with no gaps. A check of 1 to 5 inclusive covers exactly the named
    /// operations, while 0 and anything above 5 have no name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MagicWeaponOpType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "MagicWeaponOpType")]
    public enum MagicWeaponOpType
    {

        [global::System.Xml.Serialization.XmlEnum("enMWOp_Active")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMWOp_Active", Value = 1)]
        enMWOp_Active = 1,
        /// <summary>
        /// enMWOp_Deactive is its own constant 2, not derived from enMWOp_Active (1). Adding or
        /// removing members does not shift the other numbers, because each one is written
        /// explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enMWOp_Deactive", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("enMWOp_Deactive")]
        enMWOp_Deactive = 2,
        [global::System.Xml.Serialization.XmlEnum("enMWOp_Advance")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMWOp_Advance", Value = 3)]
        enMWOp_Advance = 3,
        /// <summary>
        /// Values 4 and 5 are independent constants. Their numbers, not their position in the
        /// declaration, are what protobuf-net writes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"enMWOp_TakeVice", Value = 4)]
        [global::System.Xml.Serialization.XmlEnum("enMWOp_TakeVice")]
        enMWOp_TakeVice = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"enMWOp_LoseVice", Value = 5)]
        [global::System.Xml.Serialization.XmlEnum("enMWOp_LoseVice")]
        enMWOp_LoseVice = 5,
    }

    /// <summary>
    /// Two results, 1 and 2; 0 is unnamed. Casting any other integer to this type still compiles
    /// and yields an unnamed value, and Enum.IsDefined is the standard way to test for a named one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBArenaMatchResultType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBArenaMatchResultType")]
    public enum PBArenaMatchResultType
    {

        [global::System.Xml.Serialization.XmlEnum("enPBArenaMatchResultType_Succ")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBArenaMatchResultType_Succ", Value = 1)]
        enPBArenaMatchResultType_Succ = 1,
        /// <summary>
        /// TimeOut is 2. Both members encode as a single varint byte.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("enPBArenaMatchResultType_TimeOut")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBArenaMatchResultType_TimeOut", Value = 2)]
        enPBArenaMatchResultType_TimeOut = 2,
    }

    /// <summary>
    /// Operations are numbered 1 to 4 with no member at 0. Each value is a single choice, not a
    /// combinable flag, since the enum lacks the Flags attribute.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBAttachOperType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBAttachOperType")]
    public enum PBAttachOperType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"enAttachOper_Attach", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("enAttachOper_Attach")]
        enAttachOper_Attach = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enAttachOper_Replace", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("enAttachOper_Replace")]
        enAttachOper_Replace = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enAttachOper_Select", Value = 3)]
        [global::System.Xml.Serialization.XmlEnum("enAttachOper_Select")]
        enAttachOper_Select = 3,
        /// <summary>
        /// enAttachOper_BetterAtt is 4, the highest operation value here.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("enAttachOper_BetterAtt")]
        [global::ProtoBuf.ProtoEnum(Name = @"enAttachOper_BetterAtt", Value = 4)]
        enAttachOper_BetterAtt = 4,
    }

    /// <summary>
    /// Values rise from 1 to 5. Comparing members numerically follows that order: a test such as
    /// value &gt;= enPropClass_Best holds among named members only for enPropClass_Best (4) and
    /// enPropClass_Perfect (5).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBAttachPropClass")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBAttachPropClass")]
    public enum PBAttachPropClass
    {

        [global::ProtoBuf.ProtoEnum(Name = @"enPropClass_Normal", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("enPropClass_Normal")]
        enPropClass_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enPropClass_Practical", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("enPropClass_Practical")]
        enPropClass_Practical = 2,
        [global::System.Xml.Serialization.XmlEnum("enPropClass_Delicate")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPropClass_Delicate", Value = 3)]
        enPropClass_Delicate = 3,
        [global::System.Xml.Serialization.XmlEnum("enPropClass_Best")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPropClass_Best", Value = 4)]
        enPropClass_Best = 4,
        /// <summary>
        /// enPropClass_Perfect is 5, the top of the range. A value of 6 or more has no member.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("enPropClass_Perfect")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPropClass_Perfect", Value = 5)]
        enPropClass_Perfect = 5,
    }

    /// <summary>
    /// Eight members numbered densely from 0 to 7. Because 0 is named eBattleType_Invialed, an
    /// unassigned field of this type reads as that member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBBattleType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBBattleType")]
    public enum PBBattleType
    {
        /// <summary>
        /// The XML text for 0 is the literal eBattleType_Invialed. Renaming either Name string
        /// changes how this value appears in XML or in a generated schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eBattleType_Invialed")]
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_Invialed", Value = 0)]
        eBattleType_Invialed = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_Sign", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("eBattleType_Sign")]
        eBattleType_Sign = 1,
        [global::System.Xml.Serialization.XmlEnum("eBattleType_RaceOne")]
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_RaceOne", Value = 2)]
        eBattleType_RaceOne = 2,
        [global::System.Xml.Serialization.XmlEnum("eBattleType_RaceTwo")]
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_RaceTwo", Value = 3)]
        eBattleType_RaceTwo = 3,
        [global::System.Xml.Serialization.XmlEnum("eBattleType_RaceThree")]
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_RaceThree", Value = 4)]
        eBattleType_RaceThree = 4,
        [global::System.Xml.Serialization.XmlEnum("eBattleType_Idle")]
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_Idle", Value = 5)]
        eBattleType_Idle = 5,
        [global::System.Xml.Serialization.XmlEnum("eBattleType_ActEnd")]
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_ActEnd", Value = 6)]
        eBattleType_ActEnd = 6,
        /// <summary>
        /// eBattleType_forceEnd (7) is the last member. A check of 0 to 7 inclusive accepts every
        /// named battle type.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"eBattleType_forceEnd", Value = 7)]
        [global::System.Xml.Serialization.XmlEnum("eBattleType_forceEnd")]
        eBattleType_forceEnd = 7,
    }

    /// <summary>
    /// Two replies, 1 and 2, with nothing at 0. An unassigned reply field reads as an unnamed
    /// value, not as either answer.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBBoatingReply")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBBoatingReply")]
    public enum PBBoatingReply
    {

        [global::System.Xml.Serialization.XmlEnum("enBoating_Agree")]
        [global::ProtoBuf.ProtoEnum(Name = @"enBoating_Agree", Value = 1)]
        enBoating_Agree = 1,
        [global::System.Xml.Serialization.XmlEnum("enBoating_Reject")]
        [global::ProtoBuf.ProtoEnum(Name = @"enBoating_Reject", Value = 2)]
        enBoating_Reject = 2,
    }

    /// <summary>
    /// Members are 0, 1, 2, 3 and then 255, so the numbers are not contiguous. A range test of 0 to
    /// 3 excludes enBoating_End, and values 4 through 254 have no name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBBoatingType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBBoatingType")]
    public enum PBBoatingType
    {

        /// <summary>
        /// enBoating_None is 0, so an unassigned field of this type reads as this member.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("enBoating_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"enBoating_None", Value = 0)]
        enBoating_None = 0,
        [global::System.Xml.Serialization.XmlEnum("enBoating_Starting")]
        [global::ProtoBuf.ProtoEnum(Name = @"enBoating_Starting", Value = 1)]
        enBoating_Starting = 1,
        [global::System.Xml.Serialization.XmlEnum("enMultiBoating_Start")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMultiBoating_Start", Value = 2)]
        enMultiBoating_Start = 2,
        [global::System.Xml.Serialization.XmlEnum("enMultiBoating_StartOther")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMultiBoating_StartOther", Value = 3)]
        enMultiBoating_StartOther = 3,
        /// <summary>
        /// 255 is above 127, so its varint needs two bytes: 0xFF then 0x01, carrying 7 bits per
        /// byte. It is the only member in the file that needs more than one byte, apart from the
        /// ten-byte -1.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("enBoating_End")]
        [global::ProtoBuf.ProtoEnum(Name = @"enBoating_End", Value = 255)]
        enBoating_End = 255,
    }

    /// <summary>
    /// Four update kinds numbered 1 to 4 with no gaps. 0 is unnamed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBCampUnionUpdateType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCampUnionUpdateType")]
    public enum PBCampUnionUpdateType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"eCampUnion_Create", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("eCampUnion_Create")]
        eCampUnion_Create = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"eCampUnion_Destroy", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("eCampUnion_Destroy")]
        eCampUnion_Destroy = 2,
        [global::System.Xml.Serialization.XmlEnum("eCampUnion_Sync")]
        [global::ProtoBuf.ProtoEnum(Name = @"eCampUnion_Sync", Value = 3)]
        eCampUnion_Sync = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"eCampUnion_Notice", Value = 4)]
        [global::System.Xml.Serialization.XmlEnum("eCampUnion_Notice")]
        eCampUnion_Notice = 4,
    }

    /// <summary>
    /// Four command kinds from 1 to 4. PBMessage and RawMessage are separate constants 1 and 2, and
    /// OpenUI and CloseUI are 3 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBCmdType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCmdType")]
    public enum PBCmdType
    {

        [global::System.Xml.Serialization.XmlEnum("enPBCmdType_PBMessage")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBCmdType_PBMessage", Value = 1)]
        enPBCmdType_PBMessage = 1,
        [global::System.Xml.Serialization.XmlEnum("enPBCmdType_RawMessage")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBCmdType_RawMessage", Value = 2)]
        enPBCmdType_RawMessage = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enPBCmdType_OpenUI", Value = 3)]
        [global::System.Xml.Serialization.XmlEnum("enPBCmdType_OpenUI")]
        enPBCmdType_OpenUI = 3,
        [global::System.Xml.Serialization.XmlEnum("enPBCmdType_CloseUI")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBCmdType_CloseUI", Value = 4)]
        enPBCmdType_CloseUI = 4,
    }

    /// <summary>
    /// Two cost kinds, 1 and 2. Neither value is 0, so an unset field is distinguishable from both.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBCostType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCostType")]
    public enum PBCostType
    {
        [global::System.Xml.Serialization.XmlEnum("enPBCostType_Curreny")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBCostType_Curreny", Value = 1)]
        enPBCostType_Curreny = 1,
        [global::System.Xml.Serialization.XmlEnum("enPBCostType_Item")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBCostType_Item", Value = 2)]
        enPBCostType_Item = 2,
    }

    /// <summary>
    /// Title types are 1 to 4 with no gaps. A check of 1 to 4 inclusive covers exactly the named
    /// members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBCreatureTitleType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCreatureTitleType")]
    public enum PBCreatureTitleType
    {

        [global::System.Xml.Serialization.XmlEnum("enCreatureType_Normal")]
        [global::ProtoBuf.ProtoEnum(Name = @"enCreatureType_Normal", Value = 1)]
        enCreatureType_Normal = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"enCreatureType_SpanImbattle", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("enCreatureType_SpanImbattle")]
        enCreatureType_SpanImbattle = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enCreatureType_DyName", Value = 3)]
        [global::System.Xml.Serialization.XmlEnum("enCreatureType_DyName")]
        enCreatureType_DyName = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"enCreatureType_WildManor", Value = 4)]
        [global::System.Xml.Serialization.XmlEnum("enCreatureType_WildManor")]
        enCreatureType_WildManor = 4,
    }

    /// <summary>
    /// Currency values are sparse: 5, 6 and 14. Integers 7 through 13, and everything below 5, cast
    /// to this type without error but match no member, so Enum.IsDefined is needed to tell named
    /// values apart.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBCurrencyType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBCurrencyType")]
    public enum PBCurrencyType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"eCT_BlueDiamond", Value = 5)]
        [global::System.Xml.Serialization.XmlEnum("eCT_BlueDiamond")]
        eCT_BlueDiamond = 5,
        [global::System.Xml.Serialization.XmlEnum("eCT_RedDiamond")]
        [global::ProtoBuf.ProtoEnum(Name = @"eCT_RedDiamond", Value = 6)]
        eCT_RedDiamond = 6,
        /// <summary>
        /// eCT_GoldCoin is 14 and still fits in one varint byte.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eCT_GoldCoin")]
        [global::ProtoBuf.ProtoEnum(Name = @"eCT_GoldCoin", Value = 14)]
        eCT_GoldCoin = 14,
    }

    /// <summary>
    /// Three duel operations numbered 1 to 3, with nothing at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDuelOperate")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBDuelOperate")]
    public enum PBDuelOperate
    {

        [global::System.Xml.Serialization.XmlEnum("Duel_Agree")]
        [global::ProtoBuf.ProtoEnum(Name = @"Duel_Agree", Value = 1)]
        Duel_Agree = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Duel_Reject", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("Duel_Reject")]
        Duel_Reject = 2,
        [global::System.Xml.Serialization.XmlEnum("Duel_Despise")]
        [global::ProtoBuf.ProtoEnum(Name = @"Duel_Despise", Value = 3)]
        Duel_Despise = 3,
    }

    /// <summary>
    /// Two results, 1 and 2. 0 is unnamed, so an unassigned result matches neither Result_SUCCESS
    /// nor Result_FAILD.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDuelResult")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBDuelResult")]
    public enum PBDuelResult
    {

        [global::ProtoBuf.ProtoEnum(Name = @"Result_SUCCESS", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("Result_SUCCESS")]
        Result_SUCCESS = 1,
        [global::System.Xml.Serialization.XmlEnum("Result_FAILD")]
        [global::ProtoBuf.ProtoEnum(Name = @"Result_FAILD", Value = 2)]
        Result_FAILD = 2,
    }

    /// <summary>
    /// Two states, 1 and 2, with no member at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDuelState")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBDuelState")]
    public enum PBDuelState
    {
        [global::System.Xml.Serialization.XmlEnum("DuelState_Wait")]
        [global::ProtoBuf.ProtoEnum(Name = @"DuelState_Wait", Value = 1)]
        DuelState_Wait = 1,
        [global::System.Xml.Serialization.XmlEnum("DuelState_End")]
        [global::ProtoBuf.ProtoEnum(Name = @"DuelState_End", Value = 2)]
        DuelState_End = 2,
    }

    /// <summary>
    /// Values 0 and 1, so the default 0 reads as enPBDungeonChestState_UnGot. Only
    /// enPBDungeonChestState_Got has a nonzero value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDungeonChestState")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBDungeonChestState")]
    public enum PBDungeonChestState
    {

        [global::System.Xml.Serialization.XmlEnum("enPBDungeonChestState_UnGot")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBDungeonChestState_UnGot", Value = 0)]
        enPBDungeonChestState_UnGot = 0,
        [global::System.Xml.Serialization.XmlEnum("enPBDungeonChestState_Got")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBDungeonChestState_Got", Value = 1)]
        enPBDungeonChestState_Got = 1,
    }

    /// <summary>
    /// Two rush types, 1 and 2. 0 has no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDungeonRushType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBDungeonRushType")]
    public enum PBDungeonRushType
    {

        [global::System.Xml.Serialization.XmlEnum("enPBDungeonRushType_Once")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBDungeonRushType_Once", Value = 1)]
        enPBDungeonRushType_Once = 1,
        [global::System.Xml.Serialization.XmlEnum("enPBDungeonRushType_Mult")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBDungeonRushType_Mult", Value = 2)]
        enPBDungeonRushType_Mult = 2,
    }

    /// <summary>
    /// Four story operations from 1 to 4. The play/finish pair is 1 and 2, and the guide start/end
    /// pair is 3 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBDungeonStoryOpType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBDungeonStoryOpType")]
    public enum PBDungeonStoryOpType
    {

        [global::System.Xml.Serialization.XmlEnum("enDungeonStoryOpType_Play")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDungeonStoryOpType_Play", Value = 1)]
        enDungeonStoryOpType_Play = 1,
        [global::System.Xml.Serialization.XmlEnum("enDungeonStoryOpType_Finish")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDungeonStoryOpType_Finish", Value = 2)]
        enDungeonStoryOpType_Finish = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"enDungeonStoryOpType_GuideStart", Value = 3)]
        [global::System.Xml.Serialization.XmlEnum("enDungeonStoryOpType_GuideStart")]
        enDungeonStoryOpType_GuideStart = 3,
        [global::System.Xml.Serialization.XmlEnum("enDungeonStoryOpType_GuideEnd")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDungeonStoryOpType_GuideEnd", Value = 4)]
        enDungeonStoryOpType_GuideEnd = 4,
    }

    /// <summary>
    /// Three statuses numbered 0 to 2. eActivity_None (0) is a constant separate from
    /// eActivity_Close (1), so the default value reads as None, not Close.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBEActivityStatus")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBEActivityStatus")]
    public enum PBEActivityStatus
    {

        [global::ProtoBuf.ProtoEnum(Name = @"eActivity_None", Value = 0)]
        [global::System.Xml.Serialization.XmlEnum("eActivity_None")]
        eActivity_None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"eActivity_Close", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("eActivity_Close")]
        eActivity_Close = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"eActivity_Open", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("eActivity_Open")]
        eActivity_Open = 2,
    }

    /// <summary>
    /// Condition types 0 to 3. The default 0 is the named eCondition_None.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBEConditionType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBEConditionType")]
    public enum PBEConditionType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"eCondition_None", Value = 0)]
        [global::System.Xml.Serialization.XmlEnum("eCondition_None")]
        eCondition_None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"eCondition_NormalRand", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("eCondition_NormalRand")]
        eCondition_NormalRand = 1,
        [global::System.Xml.Serialization.XmlEnum("eCondition_Building")]
        [global::ProtoBuf.ProtoEnum(Name = @"eCondition_Building", Value = 2)]
        eCondition_Building = 2,
        [global::System.Xml.Serialization.XmlEnum("eCondition_Guild")]
        [global::ProtoBuf.ProtoEnum(Name = @"eCondition_Guild", Value = 3)]
        eCondition_Guild = 3,
    }

    /// <summary>
    /// Eight statuses numbered densely from 0 to 7. A range check of 0 to 7 inclusive accepts every
    /// named member, and the default 0 reads as EDrunkery_None.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBEDrunkeryStatus")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBEDrunkeryStatus")]
    public enum PBEDrunkeryStatus
    {
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_None", Value = 0)]
        EDrunkery_None = 0,
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_Full")]
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_Full", Value = 1)]
        EDrunkery_Full = 1,
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_Normal")]
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_Normal", Value = 2)]
        EDrunkery_Normal = 2,
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_Empty")]
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_Empty", Value = 3)]
        EDrunkery_Empty = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_Banquet", Value = 4)]
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_Banquet")]
        EDrunkery_Banquet = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_Leave", Value = 5)]
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_Leave")]
        EDrunkery_Leave = 5,
        /// <summary>
        /// Values 6 and 7 continue the same sequence. Each member remains a single value, because
        /// the enum has no Flags attribute.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_WineTypeFull", Value = 6)]
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_WineTypeFull")]
        EDrunkery_WineTypeFull = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"EDrunkery_WineTypeEmpty", Value = 7)]
        [global::System.Xml.Serialization.XmlEnum("EDrunkery_WineTypeEmpty")]
        EDrunkery_WineTypeEmpty = 7,
    }

    /// <summary>
    /// Entity types run from 0 to 4. The default 0 reads as eET_Normal.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PBEEntityType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBEEntityType")]
    public enum PBEEntityType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"eET_Normal", Value = 0)]
        [global::System.Xml.Serialization.XmlEnum("eET_Normal")]
        eET_Normal = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"eET_Teammate", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("eET_Teammate")]
        eET_Teammate = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"eET_Guildmate", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("eET_Guildmate")]
        eET_Guildmate = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"eET_Enemy", Value = 3)]
        [global::System.Xml.Serialization.XmlEnum("eET_Enemy")]
        eET_Enemy = 3,
        /// <summary>
        /// eET_Max equals 4, the count of the members before it (0 through 3). A loop from 0 while
        /// below eET_Max visits exactly eET_Normal through eET_Enemy, and eET_Max itself still
        /// serializes like any other member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"eET_Max", Value = 4)]
        [global::System.Xml.Serialization.XmlEnum("eET_Max")]
        eET_Max = 4,
    }

    /// <summary>
    /// Three states numbered 0 to 2. The default 0 reads as enStarRatingState_Runing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EStarRating_State")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "EStarRating_State")]
    public enum EStarRating_State
    {

        [global::System.Xml.Serialization.XmlEnum("enStarRatingState_Runing")]
        [global::ProtoBuf.ProtoEnum(Name = @"enStarRatingState_Runing", Value = 0)]
        enStarRatingState_Runing = 0,
        [global::System.Xml.Serialization.XmlEnum("enStarRatingState_Finish")]
        [global::ProtoBuf.ProtoEnum(Name = @"enStarRatingState_Finish", Value = 1)]
        enStarRatingState_Finish = 1,
        [global::System.Xml.Serialization.XmlEnum("enStarRatingState_Fail")]
        [global::ProtoBuf.ProtoEnum(Name = @"enStarRatingState_Fail", Value = 2)]
        enStarRatingState_Fail = 2,
    }

    /// <summary>
    /// Seven sift types numbered densely from 0 to 6. EST_Hot is 0, so an unassigned value reads as
    /// that member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ESiftType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "ESiftType")]
    public enum ESiftType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"EST_Hot", Value = 0)]
        [global::System.Xml.Serialization.XmlEnum("EST_Hot")]
        EST_Hot = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"EST_Equip", Value = 1)]
        [global::System.Xml.Serialization.XmlEnum("EST_Equip")]
        EST_Equip = 1,
        [global::System.Xml.Serialization.XmlEnum("EST_Designer")]
        [global::ProtoBuf.ProtoEnum(Name = @"EST_Designer", Value = 2)]
        EST_Designer = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"EST_Pet", Value = 3)]
        [global::System.Xml.Serialization.XmlEnum("EST_Pet")]
        EST_Pet = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"EST_Material", Value = 4)]
        [global::System.Xml.Serialization.XmlEnum("EST_Material")]
        EST_Material = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"EST_ItemDesigner", Value = 5)]
        [global::System.Xml.Serialization.XmlEnum("EST_ItemDesigner")]
        EST_ItemDesigner = 5,
        /// <summary>
        /// EST_Other is 6, the highest value. Any integer above 6 cast to this type has no name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"EST_Other", Value = 6)]
        [global::System.Xml.Serialization.XmlEnum("EST_Other")]
        EST_Other = 6,
    }

    /// <summary>
    /// Two update kinds, 1 for add and 2 for delete, with 0 unnamed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EUpdateEgsFreindData_Type")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "EUpdateEgsFreindData_Type")]
    public enum EUpdateEgsFreindData_Type
    {
        [global::System.Xml.Serialization.XmlEnum("EFriendUpdateEGSFriendData_Add")]
        [global::ProtoBuf.ProtoEnum(Name = @"EFriendUpdateEGSFriendData_Add", Value = 1)]
        EFriendUpdateEGSFriendData_Add = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"EFriendUpdateEGSFriendData_Del", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("EFriendUpdateEGSFriendData_Del")]
        EFriendUpdateEGSFriendData_Del = 2,
    }

    /// <summary>
    /// Values 1 to 4 form two pairs. Each EUnuseType member is its matching EUseType member plus 2:
    /// 1 pairs with 3, and 2 pairs with 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EUseTitleType")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "EUseTitleType")]
    public enum EUseTitleType
    {

        [global::System.Xml.Serialization.XmlEnum("EUseType_Apperance")]
        [global::ProtoBuf.ProtoEnum(Name = @"EUseType_Apperance", Value = 1)]
        EUseType_Apperance = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"EUseType_Buff", Value = 2)]
        [global::System.Xml.Serialization.XmlEnum("EUseType_Buff")]
        EUseType_Buff = 2,
        /// <summary>
        /// EUnuseType_Apperance is 3, two above EUseType_Apperance. Renumbering either member
        /// breaks that plus-2 relation.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("EUnuseType_Apperance")]
        [global::ProtoBuf.ProtoEnum(Name = @"EUnuseType_Apperance", Value = 3)]
        EUnuseType_Apperance = 3,
        [global::System.Xml.Serialization.XmlEnum("EUnuseType_Buff")]
        [global::ProtoBuf.ProtoEnum(Name = @"EUnuseType_Buff", Value = 4)]
        EUnuseType_Buff = 4,
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
