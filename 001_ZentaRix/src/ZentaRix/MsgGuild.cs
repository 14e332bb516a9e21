#pragma warning disable 1591

namespace ZentaRix
{

    #region Messages
     
    /// <summary>
    /// None takes 0, so default(PBEIMBattleResult), and any field of this type never assigned,
    /// reads as EIMBattle_None rather than as a win or a loss. Changing a ProtoEnum Value changes
    /// the number written on the wire, so data written with the old number would then decode to a
    /// different member or to no member at all.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEIMBattleResult")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEIMBattleResult")]
    public enum PBEIMBattleResult
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"EIMBattle_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"EIMBattle_None", Value = 0)]
        EIMBattle_None = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"EIMBattle_Win")]
        [global::ProtoBuf.ProtoEnum(Name = @"EIMBattle_Win", Value = 1)]
        EIMBattle_Win = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"EIMBattle_Lose")]
        [global::ProtoBuf.ProtoEnum(Name = @"EIMBattle_Lose", Value = 2)]
        EIMBattle_Lose = 2
    }
  
    /// <summary>
    /// Open is declared before Close even though Close is 0. Declaration order has no effect on the
    /// values, and default(PBEGuildFireStatus) is eGuildFire_Close. Casting through int to
    /// PBEGuildBossStatus, where Open is 1, Close is 2 and 0 is None, would turn a closed fire
    /// state (0) into eGuildBoss_None.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildFireStatus")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildFireStatus")]
    public enum PBEGuildFireStatus
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildFire_Open")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildFire_Open", Value = 1)]
        eGuildFire_Open = 1,
                
        /// <summary>
        /// The C# default value 0 is this member, so a status never assigned is indistinguishable
        /// from an explicit close.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildFire_Close")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildFire_Close", Value = 0)]
        eGuildFire_Close = 0
    }
  
    /// <summary>
    /// This status has three states. Zero is None and is kept apart from both Open (1) and Close
    /// (2), so an unset value can be told from an explicit close, unlike in PBEGuildFireStatus.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildBossStatus")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildBossStatus")]
    public enum PBEGuildBossStatus
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBoss_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBoss_None", Value = 0)]
        eGuildBoss_None = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBoss_Open")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBoss_Open", Value = 1)]
        eGuildBoss_Open = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBoss_Close")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBoss_Close", Value = 2)]
        eGuildBoss_Close = 2
    }
  
    /// <summary>
    /// No member is 0, yet default(PBEGuildPayoffType) is still 0 in C#. That value has no name:
    /// Enum.IsDefined returns false for it and ToString prints "0", so code reading an unset field
    /// sees neither eGuild_Average nor eGuild_Contribution.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildPayoffType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildPayoffType")]
    public enum PBEGuildPayoffType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuild_Average")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuild_Average", Value = 1)]
        eGuild_Average = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuild_Contribution")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuild_Contribution", Value = 2)]
        eGuild_Contribution = 2
    }
  
    /// <summary>
    /// Leader takes 0, so default(PBEGuildMemberPost) and any unassigned field of this type read as
    /// eGMP_Leader. An equality test for the leader therefore cannot tell a real leader from a
    /// value never set. Values 0 through 5 are consecutive, and the last member jumps to 100.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildMemberPost")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildMemberPost")]
    public enum PBEGuildMemberPost
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGMP_Leader")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGMP_Leader", Value = 0)]
        eGMP_Leader = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGMP_ViceLeader")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGMP_ViceLeader", Value = 1)]
        eGMP_ViceLeader = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGMP_Normal")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGMP_Normal", Value = 2)]
        eGMP_Normal = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGMP_Cream")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGMP_Cream", Value = 3)]
        eGMP_Cream = 3,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGMP_Elder")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGMP_Elder", Value = 4)]
        eGMP_Elder = 4,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGMP_Protect")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGMP_Protect", Value = 5)]
        eGMP_Protect = 5,
                
        /// <summary>
        /// 100 stands apart from the 0–5 run, and 6 to 99 are unassigned. A range test such as post
        /// &lt;= eGMP_Protect therefore excludes this member. Being below 128, it still takes a
        /// single varint byte on the protobuf wire.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGMP_flower")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGMP_flower", Value = 100)]
        eGMP_flower = 100
    }
  
    /// <summary>
    /// Ten consecutive values 0 through 9, with eGDRT_Create at 0, so a record type left unset
    /// reads as Create. Every value from 0 to 127 encodes as one varint byte in protobuf, so all
    /// members here cost the same on the wire.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildDailyRecordType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildDailyRecordType")]
    public enum PBEGuildDailyRecordType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_Create")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_Create", Value = 0)]
        eGDRT_Create = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_Join")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_Join", Value = 1)]
        eGDRT_Join = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_Leave")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_Leave", Value = 2)]
        eGDRT_Leave = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_Kickout")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_Kickout", Value = 3)]
        eGDRT_Kickout = 3,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_Levelup")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_Levelup", Value = 4)]
        eGDRT_Levelup = 4,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_Donate")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_Donate", Value = 5)]
        eGDRT_Donate = 5,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_ChangeLeader")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_ChangeLeader", Value = 6)]
        eGDRT_ChangeLeader = 6,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_Consume")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_Consume", Value = 7)]
        eGDRT_Consume = 7,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_PutItemToStore")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_PutItemToStore", Value = 8)]
        eGDRT_PutItemToStore = 8,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDRT_GiveItemToChar")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDRT_GiveItemToChar", Value = 9)]
        eGDRT_GiveItemToChar = 9
    }
  
    /// <summary>
    /// Four consecutive values 0 to 3, with eGDJ_None as the C# default. A new member added after
    /// eGDJ_BattleScore would take 4 without disturbing the existing numbers.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildDirectJoin")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildDirectJoin")]
    public enum PBEGuildDirectJoin
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDJ_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDJ_None", Value = 0)]
        eGDJ_None = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDJ_Direct")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDJ_Direct", Value = 1)]
        eGDJ_Direct = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDJ_VIP")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDJ_VIP", Value = 2)]
        eGDJ_VIP = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGDJ_BattleScore")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGDJ_BattleScore", Value = 3)]
        eGDJ_BattleScore = 3
    }
  
    /// <summary>
    /// This is the only enum here with a negative member. eGJT_None is -1, while the C# default 0
    /// is eGJLT_Forbid, so an unset field reads as Forbid, not as None. Protobuf encodes a negative
    /// int32 enum as a ten-byte varint, whereas 0, 1 and 2 take one byte each.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildJointLimitType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildJointLimitType")]
    public enum PBEGuildJointLimitType
    {
            
        /// <summary>
        /// The Name strings keep the prefix eGJT_, while the other three members use eGJLT_. Both
        /// formats carry the strings exactly as written, so editing them changes the XML text and
        /// the protobuf name that readers of either format must match.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGJT_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGJT_None", Value = -1)]
        eGJT_None = -1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGJLT_Forbid")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGJLT_Forbid", Value = 0)]
        eGJLT_Forbid = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGJLT_Restriction")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGJLT_Restriction", Value = 1)]
        eGJLT_Restriction = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGJLT_Open")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGJLT_Open", Value = 2)]
        eGJLT_Open = 2
    }
  
    /// <summary>
    /// This enum starts at 1 and has no 0 member, so default(PBEGuildDonateType) is an unnamed 0.
    /// Its numbers do not line up with PBEGuildExpOrigin: casting eGuildDonate_Blue (1) through int
    /// gives eGuildExp_Mission (1), not eGuildExp_DonateBlue (2), so converting between the two
    /// needs an explicit mapping.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildDonateType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildDonateType")]
    public enum PBEGuildDonateType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildDonate_Blue")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildDonate_Blue", Value = 1)]
        eGuildDonate_Blue = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildDonate_Item")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildDonate_Item", Value = 2)]
        eGuildDonate_Item = 2
    }
  
    /// <summary>
    /// None takes 0 and is the C# default, followed by the consecutive values 1 to 3. A zero value
    /// therefore means that no reason was given, not any specific reason.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildDismissReason")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildDismissReason")]
    public enum PBEGuildDismissReason
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildDismiss_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildDismiss_None", Value = 0)]
        eGuildDismiss_None = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildDismiss_Request")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildDismiss_Request", Value = 1)]
        eGuildDismiss_Request = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildDismiss_BackSalary")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildDismiss_BackSalary", Value = 2)]
        eGuildDismiss_BackSalary = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildDismiss_Election")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildDismiss_Election", Value = 3)]
        eGuildDismiss_Election = 3
    }
  
    /// <summary>
    /// The values 1, 2, 4 and 8 are distinct powers of two, so each occupies its own bit, and any
    /// sum of different tags, such as 1 + 4 = 5, decodes to exactly one set of tags. The enum has
    /// no Flags attribute, so ToString on a combined value such as 5 prints "5" rather than tag
    /// names, and Enum.IsDefined returns false for it.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGoodsSaleTag")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGoodsSaleTag")]
    public enum PBEGoodsSaleTag
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"GST_New")]
        [global::ProtoBuf.ProtoEnum(Name = @"GST_New", Value = 1)]
        GST_New = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"GST_HotSale")]
        [global::ProtoBuf.ProtoEnum(Name = @"GST_HotSale", Value = 2)]
        GST_HotSale = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"GST_Recommend")]
        [global::ProtoBuf.ProtoEnum(Name = @"GST_Recommend", Value = 4)]
        GST_Recommend = 4,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"GST_Promotion")]
        [global::ProtoBuf.ProtoEnum(Name = @"GST_Promotion", Value = 8)]
        GST_Promotion = 8
    }
  
    /// <summary>
    /// There are two values, 0 and 1, and eLuckType_XianYuan, being 0, is what an unassigned field
    /// of this type holds.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBELuckType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBELuckType")]
    public enum PBELuckType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eLuckType_XianYuan")]
        [global::ProtoBuf.ProtoEnum(Name = @"eLuckType_XianYuan", Value = 0)]
        eLuckType_XianYuan = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eLuckType_MoYuan")]
        [global::ProtoBuf.ProtoEnum(Name = @"eLuckType_MoYuan", Value = 1)]
        eLuckType_MoYuan = 1
    }
  
    /// <summary>
    /// The values run 1 to 3 with no 0 member, so default(PBEGuildExpOrigin) is an unnamed 0 that
    /// Enum.IsDefined rejects. The two donate members sit one above the PBEGuildDonateType values
    /// of the same name, which shows why a plain cast between these enums gives the wrong member.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildExpOrigin")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildExpOrigin")]
    public enum PBEGuildExpOrigin
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildExp_Mission")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildExp_Mission", Value = 1)]
        eGuildExp_Mission = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildExp_DonateBlue")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildExp_DonateBlue", Value = 2)]
        eGuildExp_DonateBlue = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildExp_DonateItem")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildExp_DonateItem", Value = 3)]
        eGuildExp_DonateItem = 3
    }
  
    /// <summary>
    /// None takes 0 and is the default, then 1 to 5 follow consecutively. A loop from 1 up to
    /// eGuildBuilding_Dye visits every non-None member exactly once, in numeric order.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGuildingBuildingType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGuildingBuildingType")]
    public enum PBEGuildingBuildingType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBuilding_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBuilding_None", Value = 0)]
        eGuildBuilding_None = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBuilding_SkillTower")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBuilding_SkillTower", Value = 1)]
        eGuildBuilding_SkillTower = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBuilding_Bless")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBuilding_Bless", Value = 2)]
        eGuildBuilding_Bless = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBuilding_Drunkery")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBuilding_Drunkery", Value = 3)]
        eGuildBuilding_Drunkery = 3,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBuilding_Repair")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBuilding_Repair", Value = 4)]
        eGuildBuilding_Repair = 4,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGuildBuilding_Dye")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGuildBuilding_Dye", Value = 5)]
        eGuildBuilding_Dye = 5
    }
  
    /// <summary>
    /// Zero is the None member. The member names mix the spellings GateWay and GataWay, and both
    /// the XML text and the protobuf names carry them exactly as written. A name-based lookup such
    /// as Enum.Parse must therefore use the same spelling as the member it wants.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGataWayTimeCome")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGataWayTimeCome")]
    public enum PBEGataWayTimeCome
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"EGateWayTime_None")]
        [global::ProtoBuf.ProtoEnum(Name = @"EGateWayTime_None", Value = 0)]
        EGateWayTime_None = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"EGataWayTime_NewDay")]
        [global::ProtoBuf.ProtoEnum(Name = @"EGataWayTime_NewDay", Value = 1)]
        EGataWayTime_NewDay = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"EGateWayTime_NewWeek")]
        [global::ProtoBuf.ProtoEnum(Name = @"EGateWayTime_NewWeek", Value = 2)]
        EGateWayTime_NewWeek = 2
    }
  
    /// <summary>
    /// Ten consecutive values 1 to 10 with no 0 member. default(PBEGetCharInfoType) is an unnamed
    /// 0, and a cast from any int outside 1–10 also yields a value no member names.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEGetCharInfoType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEGetCharInfoType")]
    public enum PBEGetCharInfoType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_Base")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_Base", Value = 1)]
        eGetCharInfo_Base = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_Property")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_Property", Value = 2)]
        eGetCharInfo_Property = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_Items")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_Items", Value = 3)]
        eGetCharInfo_Items = 3,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_Gem")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_Gem", Value = 4)]
        eGetCharInfo_Gem = 4,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_Pet")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_Pet", Value = 5)]
        eGetCharInfo_Pet = 5,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_Mount")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_Mount", Value = 6)]
        eGetCharInfo_Mount = 6,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_GemCutting")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_GemCutting", Value = 7)]
        eGetCharInfo_GemCutting = 7,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_GuardPet")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_GuardPet", Value = 8)]
        eGetCharInfo_GuardPet = 8,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_Xinfa")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_Xinfa", Value = 9)]
        eGetCharInfo_Xinfa = 9,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eGetCharInfo_MagicPet")]
        [global::ProtoBuf.ProtoEnum(Name = @"eGetCharInfo_MagicPet", Value = 10)]
        eGetCharInfo_MagicPet = 10
    }
  
    /// <summary>
    /// This is the only enum here whose member names carry no prefix, so the XML text is the bare
    /// word Default, LeftTop or RightTop. Default is 0 and so is also the C# default value.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEMapCameraType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEMapCameraType")]
    public enum PBEMapCameraType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"Default")]
        [global::ProtoBuf.ProtoEnum(Name = @"Default", Value = 0)]
        Default = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"LeftTop")]
        [global::ProtoBuf.ProtoEnum(Name = @"LeftTop", Value = 1)]
        LeftTop = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"RightTop")]
        [global::ProtoBuf.ProtoEnum(Name = @"RightTop", Value = 2)]
        RightTop = 2
    }
  
    /// <summary>
    /// Seven consecutive values 0 to 6, with ePK_Peace at 0, so a mode that was never assigned
    /// reads as Peace. All values fit in one protobuf varint byte.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEMapPkMode")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEMapPkMode")]
    public enum PBEMapPkMode
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"ePK_Peace")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePK_Peace", Value = 0)]
        ePK_Peace = 0,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"ePK_Kill")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePK_Kill", Value = 1)]
        ePK_Kill = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"ePK_Guild")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePK_Guild", Value = 2)]
        ePK_Guild = 2,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"ePK_Camp")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePK_Camp", Value = 3)]
        ePK_Camp = 3,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"ePK_Battle")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePK_Battle", Value = 4)]
        ePK_Battle = 4,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"ePK_Team")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePK_Team", Value = 5)]
        ePK_Team = 5,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"ePK_Union")]
        [global::ProtoBuf.ProtoEnum(Name = @"ePK_Union", Value = 6)]
        ePK_Union = 6
    }
  
    /// <summary>
    /// The values are spread across bands starting near 16, 32, 64, 128 and 256 rather than running
    /// consecutively, leaving gaps such as 66, 129–130, 260, 262 and 266–271. They are not single
    /// bits: 33 contains the bit of 1 (eSPT_SelectRole) and 65 contains the bits of 64 and 1, so a
    /// value must be compared whole, not tested with a mask. No member is 0.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEScenePlayType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEScenePlayType")]
    public enum PBEScenePlayType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SelectRole")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SelectRole", Value = 1)]
        eSPT_SelectRole = 1,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_MainCity")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_MainCity", Value = 16)]
        eSPT_MainCity = 16,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_Wild")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_Wild", Value = 32)]
        eSPT_Wild = 32,
                
        /// <summary>
        /// The Name strings use the prefix esPT_, with a lowercase s, exactly as written, and
        /// XmlSerializer matches that text case-sensitively when reading.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"esPT_BianJing")]
        [global::ProtoBuf.ProtoEnum(Name = @"esPT_BianJing", Value = 33)]
        esPT_BianJing = 33,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SinglePvE")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SinglePvE", Value = 64)]
        eSPT_SinglePvE = 64,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SinglePvP")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SinglePvP", Value = 65)]
        eSPT_SinglePvP = 65,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_ChallengePvP")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_ChallengePvP", Value = 67)]
        eSPT_ChallengePvP = 67,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_ClimbTower")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_ClimbTower", Value = 68)]
        eSPT_ClimbTower = 68,
                
        /// <summary>
        /// From 128 upward each value takes two protobuf varint bytes instead of one. For example,
        /// 128 encodes as 0x80 0x01 and 131 as 0x83 0x01.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_TeamPvE")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_TeamPvE", Value = 128)]
        eSPT_TeamPvE = 128,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_GuildBoss")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_GuildBoss", Value = 131)]
        eSPT_GuildBoss = 131,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_Battlefield")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_Battlefield", Value = 132)]
        eSPT_Battlefield = 132,
                
        /// <summary>
        /// 258 is the first value above 256. Everything from here through 281 still fits in two
        /// varint bytes, since two bytes cover values up to 16383.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_GuildBattle")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_GuildBattle", Value = 258)]
        eSPT_GuildBattle = 258,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_CrossGuildBattle")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_CrossGuildBattle", Value = 259)]
        eSPT_CrossGuildBattle = 259,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_CangQiongPK")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_CangQiongPK", Value = 261)]
        eSPT_CangQiongPK = 261,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_LinkDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_LinkDungeon", Value = 263)]
        eSPT_LinkDungeon = 263,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_WeddingDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_WeddingDungeon", Value = 264)]
        eSPT_WeddingDungeon = 264,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SpanWild")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SpanWild", Value = 265)]
        eSPT_SpanWild = 265,
                
        /// <summary>
        /// The jump from 265 to 272 leaves 266 through 271 unassigned. A new member given one of
        /// those numbers would not collide with an existing value.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_PetPvEDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_PetPvEDungeon", Value = 272)]
        eSPT_PetPvEDungeon = 272,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_CouplePVPDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_CouplePVPDungeon", Value = 273)]
        eSPT_CouplePVPDungeon = 273,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_PetPvPDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_PetPvPDungeon", Value = 274)]
        eSPT_PetPvPDungeon = 274,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_GuildManorDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_GuildManorDungeon", Value = 275)]
        eSPT_GuildManorDungeon = 275,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SpanManorDefenseDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SpanManorDefenseDungeon", Value = 276)]
        eSPT_SpanManorDefenseDungeon = 276,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SpanManorGuardDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SpanManorGuardDungeon", Value = 277)]
        eSPT_SpanManorGuardDungeon = 277,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SpanManorArenaDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SpanManorArenaDungeon", Value = 278)]
        eSPT_SpanManorArenaDungeon = 278,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SpanManorCityDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SpanManorCityDungeon", Value = 279)]
        eSPT_SpanManorCityDungeon = 279,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SpanTeamDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SpanTeamDungeon", Value = 280)]
        eSPT_SpanTeamDungeon = 280,
                
        [global::System.Xml.Serialization.XmlEnum(Name = @"eSPT_SpanTeamFinalDungeon")]
        [global::ProtoBuf.ProtoEnum(Name = @"eSPT_SpanTeamFinalDungeon", Value = 281)]
        eSPT_SpanTeamFinalDungeon = 281
    }
  
    /// <summary>
    /// There are two values, and EKillerType_Character is 0, so an unset killer type reads as a
    /// character rather than a creature.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBEKillerType")]
    [global::ProtoBuf.ProtoContract(Name = @"PBEKillerType")]
    public enum PBEKillerType
    {
            
        [global::System.Xml.Serialization.XmlEnum(Name = @"EKillerType_Character")]
        [global::ProtoBuf.ProtoEnum(Name = @"EKillerType_Character", Value = 0)]
        EKillerType_Character = 0,
                
        /// <summary>
        /// Creature is 1, the last member. A value above 1 cast into this enum names no member and
        /// prints as its number.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnum(Name = @"EKillerType_Creature")]
        [global::ProtoBuf.ProtoEnum(Name = @"EKillerType_Creature", Value = 1)]
        EKillerType_Creature = 1
    }
    #endregion
  
}
#pragma warning restore 1591
