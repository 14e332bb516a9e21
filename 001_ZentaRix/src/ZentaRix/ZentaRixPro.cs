/*
 * Declares enums whose members act as fixed integer codes in data handled by protobuf-net and by
 * System.Xml.Serialization, and turns off warnings for missing XML docs (CS1591), use of obsolete
 * members (CS0612), needless CLSCompliant attributes (CS3021) and naming style (IDE1006) until the
 * closing restore. There are no methods or state; the types are tied to their formats only through
 * attributes. Each enum's ProtoContract and XmlType names equal its C# name. Each member's
 * ProtoEnum Value equals its C# value, and its XmlEnum string equals its member name. Binary
 * protobuf carries only the integer while XML carries the string, so changing a Value breaks
 * stored binary data and changing an XmlEnum string breaks stored XML.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace ZentaRix {
    /// <summary>
    /// The scene values 16 to 128 each set one bit inside 240, but the enum has no [Flags]
    /// attribute, so an OR such as 16 | 32 = 48 is a legal cast that names no member and prints as
    /// "48". Enum.GetValues sorts by unsigned magnitude, giving the order 4, 16, 32, 64, 128, 240,
    /// 256 here rather than the declared order.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBESceneType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBESceneType")]
    public enum PBESceneType {
            
        /// <summary>
        /// 16 is 1 &lt;&lt; 4, so (16 &amp; 240) &gt;&gt; 4 yields 1.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eST_MainCity")]
        [global::ProtoBuf.ProtoEnum(Name = @"eST_MainCity", Value = 16)]
        eST_MainCity = 16,
            
        /// <summary>
        /// 32 is 1 &lt;&lt; 5; masking with 240 and shifting right by 4 yields 2.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eST_Wild")]
        [global::ProtoBuf.ProtoEnum(Name = @"eST_Wild", Value = 32)]
        eST_Wild = 32,
            
        /// <summary>
        /// 64 is 1 &lt;&lt; 6; the same mask and shift yield 4.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eST_Single")]
        [global::ProtoBuf.ProtoEnum(Name = @"eST_Single", Value = 64)]
        eST_Single = 64,
            
        /// <summary>
        /// 128 is the highest bit inside 240, and (128 &amp; 240) &gt;&gt; 4 yields 8; as a
        /// protobuf varint it already needs two bytes, because every value above 127 does.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eST_MultiPvE")]
        [global::ProtoBuf.ProtoEnum(Name = @"eST_MultiPvE", Value = 128)]
        eST_MultiPvE = 128,
            
        /// <summary>
        /// 256 is 1 &lt;&lt; 8 and, like 128, takes two bytes as a protobuf varint, while 16, 32
        /// and 64 fit in one.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eST_MultiPvP")]
        [global::ProtoBuf.ProtoEnum(Name = @"eST_MultiPvP", Value = 256)]
        eST_MultiPvP = 256,
            
        /// <summary>
        /// 240 is binary 1111 0000, the bits 4 to 7. Because it is declared in the same enum, it is
        /// a valid PBESceneType and passes Enum.IsDefined, so any code that lists or validates
        /// scene types meets it next to the scene members.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eST_SceneTypeMask")]
        [global::ProtoBuf.ProtoEnum(Name = @"eST_SceneTypeMask", Value = 240)]
        eST_SceneTypeMask = 240,
            
        /// <summary>
        /// 4 is a shift count, not a bit, and equals the position of the lowest bit in 240; for
        /// example (64 &amp; 240) &gt;&gt; 4 = 4. It too is a defined member of the enum.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eST_SceneTypeOffset")]
        [global::ProtoBuf.ProtoEnum(Name = @"eST_SceneTypeOffset", Value = 4)]
        eST_SceneTypeOffset = 4,
    }
    
    /// <summary>
    /// -1 stands apart as the none value while 0 and 1 are real members, so
    /// default(PBETowerAwardType), which is 0, reads as eTowerAwardType_First; an unset field has
    /// to be set to -1 on purpose to mean none.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBETowerAwardType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBETowerAwardType")]
    public enum PBETowerAwardType {
            
        /// <summary>
        /// A negative enum value is written to the protobuf wire as a sign-extended varint of ten
        /// bytes, and Enum.GetValues, sorting by unsigned magnitude, puts this member after 0 and
        /// 1.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eTowerAwardType_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerAwardType_None", Value = -1)]
        eTowerAwardType_None = -1,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerAwardType_First")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerAwardType_First", Value = 0)]
        eTowerAwardType_First = 0,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerAwardType_Stage")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerAwardType_Stage", Value = 1)]
        eTowerAwardType_Stage = 1,
    }
    
    /// <summary>
    /// Follows the same -1, 0, 1 layout as PBETowerAwardType, so a zero-initialised value is
    /// eTowerDifficulty_Simple and not eTowerDifficulty_None.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBETowerDifficulty")]
    [global::ProtoBuf.ProtoContract(Name = @"PBETowerDifficulty")]
    public enum PBETowerDifficulty {
            
        /// <summary>
        /// Like the other -1 members, this costs ten bytes on the protobuf wire.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum("eTowerDifficulty_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerDifficulty_None", Value = -1)]
        eTowerDifficulty_None = -1,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerDifficulty_Simple")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerDifficulty_Simple", Value = 0)]
        eTowerDifficulty_Simple = 0,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerDifficulty_Hard")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerDifficulty_Hard", Value = 1)]
        eTowerDifficulty_Hard = 1,
    }
    
    /// <summary>
    /// The values run 0 to 6 without gaps, so a range check 0 &lt;= v &lt;= 6 accepts exactly the
    /// members Enum.IsDefined accepts, and the default 0 is eTowerType_None.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBETowerType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBETowerType")]
    public enum PBETowerType {
            
        [global::System.Xml.Serialization.XmlEnum("eTowerType_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerType_None", Value = 0)]
        eTowerType_None = 0,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerType_DoubleDamage")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerType_DoubleDamage", Value = 1)]
        eTowerType_DoubleDamage = 1,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerType_LimitTime")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerType_LimitTime", Value = 2)]
        eTowerType_LimitTime = 2,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerType_ProtectNPC")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerType_ProtectNPC", Value = 3)]
        eTowerType_ProtectNPC = 3,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerType_SkillNoCD")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerType_SkillNoCD", Value = 4)]
        eTowerType_SkillNoCD = 4,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerType_AutoAOE")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerType_AutoAOE", Value = 5)]
        eTowerType_AutoAOE = 5,
            
        [global::System.Xml.Serialization.XmlEnum("eTowerType_Recover")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTowerType_Recover", Value = 6)]
        eTowerType_Recover = 6,
    }
    
    /// <summary>
    /// The members start at 1, so default(PBFashionPart) is 0, which names no member; printing it
    /// gives "0", and a check against any member fails for it.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBFashionPart")]
    [global::ProtoBuf.ProtoContract(Name = @"PBFashionPart")]
    public enum PBFashionPart {
            
        [global::System.Xml.Serialization.XmlEnum("enFashion_Head")]
        [global::ProtoBuf.ProtoEnum(Name = @"enFashion_Head", Value = 1)]
        enFashion_Head = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enFashion_Clothes")]
        [global::ProtoBuf.ProtoEnum(Name = @"enFashion_Clothes", Value = 2)]
        enFashion_Clothes = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enFashion_Wing")]
        [global::ProtoBuf.ProtoEnum(Name = @"enFashion_Wing", Value = 3)]
        enFashion_Wing = 3,
    }
    
    /// <summary>
    /// Both codes lie above 127, so each needs two varint bytes on the protobuf wire. Zero is not a
    /// member, and values in between, such as 1003, cast without error but stay unnamed.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGiftCardId")]
    [global::ProtoBuf.ProtoContract(Name = @"PBGiftCardId")]
    public enum PBGiftCardId {
        
        [global::System.Xml.Serialization.XmlEnum("ECard_Month_ID")]
        [global::ProtoBuf.ProtoEnum(Name = @"ECard_Month_ID", Value = 1001)]
        ECard_Month_ID = 1001,
        
        [global::System.Xml.Serialization.XmlEnum("ECard_Quanter_ID")]
        [global::ProtoBuf.ProtoEnum(Name = @"ECard_Quanter_ID", Value = 1002)]
        ECard_Quanter_ID = 1002,
    }
    
    /// <summary>
    /// -1 and 1 to 4 are named but 0 is not, so a zero-initialised value is neither eUnknown nor
    /// any encounter type; code that wants eUnknown must assign -1 explicitly.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBHappyEncounterType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBHappyEncounterType")]
    public enum PBHappyEncounterType {
            
        [global::System.Xml.Serialization.XmlEnum("eUnknown")]
        [global::ProtoBuf.ProtoEnum(Name = @"eUnknown", Value = -1)]
        eUnknown = -1,
            
        [global::System.Xml.Serialization.XmlEnum("eKillMonster")]
        [global::ProtoBuf.ProtoEnum(Name = @"eKillMonster", Value = 1)]
        eKillMonster = 1,
            
        [global::System.Xml.Serialization.XmlEnum("eUseItem")]
        [global::ProtoBuf.ProtoEnum(Name = @"eUseItem", Value = 2)]
        eUseItem = 2,
            
        [global::System.Xml.Serialization.XmlEnum("ePassSomeWhere")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePassSomeWhere", Value = 3)]
        ePassSomeWhere = 3,
            
        [global::System.Xml.Serialization.XmlEnum("eTalkWithNPC")]
        [global::ProtoBuf.ProtoEnum(Name = @"eTalkWithNPC", Value = 4)]
        eTalkWithNPC = 4,
    }
    
    /// <summary>
    /// Two codes, 1 and 2; 0 lies outside the enum and is what an unassigned field holds.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBInterActionVerify")]
    [global::ProtoBuf.ProtoContract(Name = @"PBInterActionVerify")]
    public enum PBInterActionVerify {
            
        [global::System.Xml.Serialization.XmlEnum("Verify_Agree")]
        [global::ProtoBuf.ProtoEnum(Name = @"Verify_Agree", Value = 1)]
        Verify_Agree = 1,
            
        [global::System.Xml.Serialization.XmlEnum("Verify_Reject")]
        [global::ProtoBuf.ProtoEnum(Name = @"Verify_Reject", Value = 2)]
        Verify_Reject = 2,
    }
    
    /// <summary>
    /// 0 is a member here, so a default value maps to enDescUnkown and never to a described kind; 1
    /// to 3 follow without gaps.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBItemDescType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBItemDescType")]
    public enum PBItemDescType {
            
        [global::System.Xml.Serialization.XmlEnum("enDescUnkown")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDescUnkown", Value = 0)]
        enDescUnkown = 0,
            
        [global::System.Xml.Serialization.XmlEnum("enDescMarriage")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDescMarriage", Value = 1)]
        enDescMarriage = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enDescApron")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDescApron", Value = 2)]
        enDescApron = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enDescUndershorts")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDescUndershorts", Value = 3)]
        enDescUndershorts = 3,
    }
    
    /// <summary>
    /// enNone is 0, so an unset value falls on it; values 0 to 4 are contiguous, which lets a
    /// single range check stand in for Enum.IsDefined.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMapCreateDungeonType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMapCreateDungeonType")]
    public enum PBMapCreateDungeonType {
            
        [global::System.Xml.Serialization.XmlEnum("enNone")]
        [global::ProtoBuf.ProtoEnum(Name = @"enNone", Value = 0)]
        enNone = 0,
            
        [global::System.Xml.Serialization.XmlEnum("enDynamic")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDynamic", Value = 1)]
        enDynamic = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enGlobalStatic")]
        [global::ProtoBuf.ProtoEnum(Name = @"enGlobalStatic", Value = 2)]
        enGlobalStatic = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enLineStatic")]
        [global::ProtoBuf.ProtoEnum(Name = @"enLineStatic", Value = 3)]
        enLineStatic = 3,
            
        [global::System.Xml.Serialization.XmlEnum("enLineDynamic")]
        [global::ProtoBuf.ProtoEnum(Name = @"enLineDynamic", Value = 4)]
        enLineDynamic = 4,
    }
    
    /// <summary>
    /// Only 1 and 2 are defined; a zero field names no member.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMarriageMarchType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMarriageMarchType")]
    public enum PBMarriageMarchType {
            
        [global::System.Xml.Serialization.XmlEnum("enMarchNormal")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMarchNormal", Value = 1)]
        enMarchNormal = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enMarchGrand")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMarchGrand", Value = 2)]
        enMarchGrand = 2,
    }
    
    /// <summary>
    /// Like the other two-member enums here it starts at 1, so 0 never matches a named case.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMarryOperateType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMarryOperateType")]
    public enum PBMarryOperateType {
            
        [global::System.Xml.Serialization.XmlEnum("enMarryAgree")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMarryAgree", Value = 1)]
        enMarryAgree = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enMarryCancle")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMarryCancle", Value = 2)]
        enMarryCancle = 2,
    }
    
    /// <summary>
    /// Three contiguous codes, 1 to 3, with no member for the default 0.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMarryReadyType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMarryReadyType")]
    public enum PBMarryReadyType {
            
        [global::System.Xml.Serialization.XmlEnum("enMarry")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMarry", Value = 1)]
        enMarry = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enDealDivorce")]
        [global::ProtoBuf.ProtoEnum(Name = @"enDealDivorce", Value = 2)]
        enDealDivorce = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enForceDivorce")]
        [global::ProtoBuf.ProtoEnum(Name = @"enForceDivorce", Value = 3)]
        enForceDivorce = 3,
    }
    
    /// <summary>
    /// The codes 1 to 3 are contiguous; the XmlEnum and ProtoEnum names repeat the full member
    /// names, prefix included.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMatchBetterCondType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMatchBetterCondType")]
    public enum PBMatchBetterCondType {
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchBetterCondType_MatchTime")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchBetterCondType_MatchTime", Value = 1)]
        enPBMatchBetterCondType_MatchTime = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchBetterCondType_SameShardFirst")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchBetterCondType_SameShardFirst", Value = 2)]
        enPBMatchBetterCondType_SameShardFirst = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchBetterCondType_DiffRole")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchBetterCondType_DiffRole", Value = 3)]
        enPBMatchBetterCondType_DiffRole = 3,
    }
    
    /// <summary>
    /// Unlike most members in this file, these names start with the enum's own name and no en
    /// prefix, and the XmlEnum strings keep that exact form, so XML text must match it letter for
    /// letter.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMatchConfirmAnswerType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMatchConfirmAnswerType")]
    public enum PBMatchConfirmAnswerType {
            
        [global::System.Xml.Serialization.XmlEnum("PBMatchConfirmAnswerType_Agree")]
        [global::ProtoBuf.ProtoEnum(Name = @"PBMatchConfirmAnswerType_Agree", Value = 1)]
        PBMatchConfirmAnswerType_Agree = 1,
            
        [global::System.Xml.Serialization.XmlEnum("PBMatchConfirmAnswerType_Refuse")]
        [global::ProtoBuf.ProtoEnum(Name = @"PBMatchConfirmAnswerType_Refuse", Value = 2)]
        PBMatchConfirmAnswerType_Refuse = 2,
    }
    
    /// <summary>
    /// The member prefix enPBMatchCondType_ differs from the type name PBMatchMustCondType; since
    /// XML carries the XmlEnum strings, renaming the prefix there would stop earlier XML from
    /// reading back.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMatchMustCondType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMatchMustCondType")]
    public enum PBMatchMustCondType {
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchCondType_Level")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchCondType_Level", Value = 1)]
        enPBMatchCondType_Level = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchCondType_BattleScore")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchCondType_BattleScore", Value = 2)]
        enPBMatchCondType_BattleScore = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchCondType_PvPScoreSeg")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchCondType_PvPScoreSeg", Value = 3)]
        enPBMatchCondType_PvPScoreSeg = 3,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchCondType_Camp")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchCondType_Camp", Value = 4)]
        enPBMatchCondType_Camp = 4,
    }
    
    /// <summary>
    /// Two codes, 1 and 2; a zero value is outside the enum.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMatchSpanType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMatchSpanType")]
    public enum PBMatchSpanType {
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchSpanType_Local")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchSpanType_Local", Value = 1)]
        enPBMatchSpanType_Local = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchSpanType_Span")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchSpanType_Span", Value = 2)]
        enPBMatchSpanType_Span = 2,
    }
    
    /// <summary>
    /// The codes 1 to 8 run without gaps, so the next new member would take 9 unless a gap is
    /// chosen; reusing an existing number would make both names decode to whichever member Enum
    /// lookup finds.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMatchType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMatchType")]
    public enum PBMatchType {
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_Single")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_Single", Value = 1)]
        enPBMatchType_Single = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_Team")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_Team", Value = 2)]
        enPBMatchType_Team = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_Team2")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_Team2", Value = 3)]
        enPBMatchType_Team2 = 3,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_Room")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_Room", Value = 4)]
        enPBMatchType_Room = 4,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_Cqpk")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_Cqpk", Value = 5)]
        enPBMatchType_Cqpk = 5,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_Battle")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_Battle", Value = 6)]
        enPBMatchType_Battle = 6,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_PveSpan")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_PveSpan", Value = 7)]
        enPBMatchType_PveSpan = 7,
            
        [global::System.Xml.Serialization.XmlEnum("enPBMatchType_NoDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBMatchType_NoDungeon", Value = 8)]
        enPBMatchType_NoDungeon = 8,
    }
    
    /// <summary>
    /// Two codes, 1 and 2; the default 0 is unnamed.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgFlyType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgFlyType")]
    public enum PBMsgFlyType {
            
        [global::System.Xml.Serialization.XmlEnum("enFlyType_Low")]
        [global::ProtoBuf.ProtoEnum(Name = @"enFlyType_Low", Value = 1)]
        enFlyType_Low = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enFlyType_High")]
        [global::ProtoBuf.ProtoEnum(Name = @"enFlyType_High", Value = 2)]
        enFlyType_High = 2,
    }
    
    /// <summary>
    /// Two codes, 1 and 2; a freshly created value is 0 and matches neither.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBMsgMountOper")]
    [global::ProtoBuf.ProtoContract(Name = @"PBMsgMountOper")]
    public enum PBMsgMountOper {
            
        [global::System.Xml.Serialization.XmlEnum("enMountOper_Ride")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMountOper_Ride", Value = 1)]
        enMountOper_Ride = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enMountOper_Rest")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMountOper_Rest", Value = 2)]
        enMountOper_Rest = 2,
    }
    
    /// <summary>
    /// EOFF_EXP_Normal is 0, so default values and zero-initialised fields take it without any
    /// assignment.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBOfflineExpType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBOfflineExpType")]
    public enum PBOfflineExpType {
            
        [global::System.Xml.Serialization.XmlEnum("EOFF_EXP_Normal")]
        [global::ProtoBuf.ProtoEnum(Name = @"EOFF_EXP_Normal", Value = 0)]
        EOFF_EXP_Normal = 0,
            
        [global::System.Xml.Serialization.XmlEnum("EOFF_EXP_Consume")]
        [global::ProtoBuf.ProtoEnum(Name = @"EOFF_EXP_Consume", Value = 1)]
        EOFF_EXP_Consume = 1,
    }
    
    /// <summary>
    /// Three contiguous codes from 1; the first two mirror the values of PBOpCollectType, but the
    /// two enums are separate types and a cast is needed to move between them.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBOpBenchType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBOpBenchType")]
    public enum PBOpBenchType {
            
        [global::System.Xml.Serialization.XmlEnum("enOpBenchType_Start")]
        [global::ProtoBuf.ProtoEnum(Name = @"enOpBenchType_Start", Value = 1)]
        enOpBenchType_Start = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enOpBenchType_Cancel")]
        [global::ProtoBuf.ProtoEnum(Name = @"enOpBenchType_Cancel", Value = 2)]
        enOpBenchType_Cancel = 2,
            
        [global::System.Xml.Serialization.XmlEnum("enOpBenchType_Check")]
        [global::ProtoBuf.ProtoEnum(Name = @"enOpBenchType_Check", Value = 3)]
        enOpBenchType_Check = 3,
    }
    
    /// <summary>
    /// Shares the values 1 and 2 with the first two members of PBOpBenchType; a third member here
    /// would need its own number.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBOpCollectType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBOpCollectType")]
    public enum PBOpCollectType {
            
        [global::System.Xml.Serialization.XmlEnum("enOpCollectType_Start")]
        [global::ProtoBuf.ProtoEnum(Name = @"enOpCollectType_Start", Value = 1)]
        enOpCollectType_Start = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enOpCollectType_Cancel")]
        [global::ProtoBuf.ProtoEnum(Name = @"enOpCollectType_Cancel", Value = 2)]
        enOpCollectType_Cancel = 2,
    }
    
    /// <summary>
    /// enColor_None is 0 and therefore the value of any unset field of this type.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBParamColorType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBParamColorType")]
    public enum PBParamColorType {
            
        [global::System.Xml.Serialization.XmlEnum("enColor_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"enColor_None", Value = 0)]
        enColor_None = 0,
            
        [global::System.Xml.Serialization.XmlEnum("enColor_Class")]
        [global::ProtoBuf.ProtoEnum(Name = @"enColor_Class", Value = 1)]
        enColor_Class = 1,
    }
    
    /// <summary>
    /// Two codes, 1 and 2; no member covers the default 0.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBPetArrayType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBPetArrayType")]
    public enum PBPetArrayType {
            
        [global::System.Xml.Serialization.XmlEnum("ePetArray_PvE")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePetArray_PvE", Value = 1)]
        ePetArray_PvE = 1,
            
        [global::System.Xml.Serialization.XmlEnum("ePetArray_PvP")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePetArray_PvP", Value = 2)]
        ePetArray_PvP = 2,
    }
    
    /// <summary>
    /// Three contiguous codes from 1; a zero result is not one of them.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBPetBattleFightResult")]
    [global::ProtoBuf.ProtoContract(Name = @"PBPetBattleFightResult")]
    public enum PBPetBattleFightResult {
            
        [global::System.Xml.Serialization.XmlEnum("eFightResult_Success")]
        [global::ProtoBuf.ProtoEnum(Name = @"eFightResult_Success", Value = 1)]
        eFightResult_Success = 1,
            
        [global::System.Xml.Serialization.XmlEnum("eFightResult_Failed")]
        [global::ProtoBuf.ProtoEnum(Name = @"eFightResult_Failed", Value = 2)]
        eFightResult_Failed = 2,
            
        [global::System.Xml.Serialization.XmlEnum("eFightResult_Draw")]
        [global::ProtoBuf.ProtoEnum(Name = @"eFightResult_Draw", Value = 3)]
        eFightResult_Draw = 3,
    }
    
    /// <summary>
    /// Two codes, 1 and 2, with 0 left unnamed.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBPetBattleFightType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBPetBattleFightType")]
    public enum PBPetBattleFightType {
            
        [global::System.Xml.Serialization.XmlEnum("eFightType_Attack")]
        [global::ProtoBuf.ProtoEnum(Name = @"eFightType_Attack", Value = 1)]
        eFightType_Attack = 1,
            
        [global::System.Xml.Serialization.XmlEnum("eFightType_Defense")]
        [global::ProtoBuf.ProtoEnum(Name = @"eFightType_Defense", Value = 2)]
        eFightType_Defense = 2,
    }
    
    /// <summary>
    /// enRelUnknown is 0, so a default-initialised value reads as unknown rather than as either
    /// named relation.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBRelationRoleType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBRelationRoleType")]
    public enum PBRelationRoleType {
            
        [global::System.Xml.Serialization.XmlEnum("enRelUnknown")]
        [global::ProtoBuf.ProtoEnum(Name = @"enRelUnknown", Value = 0)]
        enRelUnknown = 0,
            
        [global::System.Xml.Serialization.XmlEnum("enMarryWife")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMarryWife", Value = 1)]
        enMarryWife = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enMarryHusband")]
        [global::ProtoBuf.ProtoEnum(Name = @"enMarryHusband", Value = 2)]
        enMarryHusband = 2,
    }
    
    /// <summary>
    /// Three contiguous codes from 1; the ReportFuzhiType_ prefix is part of both the XML and
    /// protobuf names and must stay as written.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBReportFuzhiType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBReportFuzhiType")]
    public enum PBReportFuzhiType {
            
        [global::System.Xml.Serialization.XmlEnum("ReportFuzhiType_Success")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReportFuzhiType_Success", Value = 1)]
        ReportFuzhiType_Success = 1,
            
        [global::System.Xml.Serialization.XmlEnum("ReportFuzhiType_Failed")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReportFuzhiType_Failed", Value = 2)]
        ReportFuzhiType_Failed = 2,
            
        [global::System.Xml.Serialization.XmlEnum("ReportFuzhiType_NoPsId")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReportFuzhiType_NoPsId", Value = 3)]
        ReportFuzhiType_NoPsId = 3,
    }
    
    /// <summary>
    /// enPBRespawnType_Pay is 0, so an unset respawn field is indistinguishable from an explicit
    /// choice of this member.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBRespawnType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBRespawnType")]
    public enum PBRespawnType {
            
        [global::System.Xml.Serialization.XmlEnum("enPBRespawnType_Pay")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBRespawnType_Pay", Value = 0)]
        enPBRespawnType_Pay = 0,
            
        [global::System.Xml.Serialization.XmlEnum("enPBRespawnType_BackCity")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBRespawnType_BackCity", Value = 1)]
        enPBRespawnType_BackCity = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enPBRespawnType_Point")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBRespawnType_Point", Value = 2)]
        enPBRespawnType_Point = 2,
    }
    
    /// <summary>
    /// Three contiguous codes from 1, named with the enum's own prefix and no en prefix, like
    /// PBMatchConfirmAnswerType.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBShakeResultType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBShakeResultType")]
    public enum PBShakeResultType {
            
        [global::System.Xml.Serialization.XmlEnum("PBShakeResultType_Redpacket")]
        [global::ProtoBuf.ProtoEnum(Name = @"PBShakeResultType_Redpacket", Value = 1)]
        PBShakeResultType_Redpacket = 1,
            
        [global::System.Xml.Serialization.XmlEnum("PBShakeResultType_Wine")]
        [global::ProtoBuf.ProtoEnum(Name = @"PBShakeResultType_Wine", Value = 2)]
        PBShakeResultType_Wine = 2,
            
        [global::System.Xml.Serialization.XmlEnum("PBShakeResultType_GameItem")]
        [global::ProtoBuf.ProtoEnum(Name = @"PBShakeResultType_GameItem", Value = 3)]
        PBShakeResultType_GameItem = 3,
    }
    
    /// <summary>
    /// Two codes, 1 and 2; a zero-initialised state matches neither member.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBSinglePvPWaitState")]
    [global::ProtoBuf.ProtoContract(Name = @"PBSinglePvPWaitState")]
    public enum PBSinglePvPWaitState {
            
        [global::System.Xml.Serialization.XmlEnum("enPBSinglePvPWaitState_Wait")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBSinglePvPWaitState_Wait", Value = 1)]
        enPBSinglePvPWaitState_Wait = 1,
            
        [global::System.Xml.Serialization.XmlEnum("enPBSinglePvPWaitState_End")]
        [global::ProtoBuf.ProtoEnum(Name = @"enPBSinglePvPWaitState_End", Value = 2)]
        enPBSinglePvPWaitState_End = 2,
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
