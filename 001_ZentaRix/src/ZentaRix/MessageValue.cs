/*
 * Declares the enumerations used by messages about friends, head icons, intimacy, gem cutting and
 * reward pickup. Each one is marked for both protobuf-net and XmlSerializer, so the same value can
 * travel in either format. Protobuf-net writes the member's number, so each Value and its matching
 * C# integer must stay fixed. XmlSerializer writes the XmlEnum text, so that text must stay fixed
 * too. The types hold no state and call nothing; other code only casts, compares or serializes
 * them.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	/// <summary>
	/// No member is 0, so default(EFriendRemoveType) is the unnamed value 0 rather than any listed
	/// removal kind.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EFriendRemoveType")]
	[XmlTypeAttribute(TypeName = @"EFriendRemoveType")]
	public enum EFriendRemoveType
	{
		/// <summary>
		/// Each ProtoEnum Value repeats the C# number. XML carries the text given to XmlEnum, not
		/// the C# identifier, so renaming only the identifier changes neither format.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendRemoveType_Friend", Value=1)]
		[XmlEnum("EFriendRemoveType_Friend")]
		EFriendRemoveType_Friend = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendRemoveType_Black", Value=2)]
		[XmlEnum("EFriendRemoveType_Black")]
		EFriendRemoveType_Black = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendRemoveType_Negative", Value=3)]
		[XmlEnum("EFriendRemoveType_Negative")]
		EFriendRemoveType_Negative = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendRemoveType_Enemy", Value=4)]
		[XmlEnum("EFriendRemoveType_Enemy")]
		EFriendRemoveType_Enemy = 4,
        /// <summary>
        /// Contact is 5 here but 6 in EFriendType, and Black is 2 here but 4 there. A cast between
        /// the two enums does not follow the names: (EFriendType)EFriendRemoveType_Contact gives
        /// EFriendType_Enemy, and (EFriendType)EFriendRemoveType_Black gives EFriendType_Positive.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EFriendRemoveType_Contact", Value=5)]
        [XmlEnum("EFriendRemoveType_Contact")]
        EFriendRemoveType_Contact = 5,
    }
		
	/// <summary>
	/// Online is the only named state. Casting any other int, including 0, yields an unnamed
	/// EFriendState value, because a C# enum accepts any value of its underlying type.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EFriendState")]
	[XmlTypeAttribute(TypeName = @"EFriendState")]
	public enum EFriendState
	{
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendState_Online", Value=1)]
		[XmlEnum("EFriendState_Online")]
		EFriendState_Online = 1,
	}
		
	/// <summary>
	/// Numbers run from 1 to 6 without gaps, and nothing is named 0. Contact is 6 here but 5 in
	/// EFriendRemoveType.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EFriendType")]
	[XmlTypeAttribute(TypeName = @"EFriendType")]
	public enum EFriendType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendType_Normal", Value=1)]
		[XmlEnum("EFriendType_Normal")]
		EFriendType_Normal = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendType_Positive", Value=2)]
		[XmlEnum("EFriendType_Positive")]
		EFriendType_Positive = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendType_Negative", Value=3)]
		[XmlEnum("EFriendType_Negative")]
		EFriendType_Negative = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendType_Black", Value=4)]
		[XmlEnum("EFriendType_Black")]
		EFriendType_Black = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendType_Enemy", Value=5)]
		[XmlEnum("EFriendType_Enemy")]
		EFriendType_Enemy = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"EFriendType_Contact", Value=6)]
        [XmlEnum("EFriendType_Contact")]
        EFriendType_Contact = 6,
    }
		
	/// <summary>
	/// Numbers 1 to 15 run in sequence, then jump to 100, 200 and 300. A loop or range over 1 to 15
	/// therefore covers none of GuildId, Sign or IntimateNum. Two members sharing a number would be
	/// the same value on the wire and in C#.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EFriendUpdateType")]
	[XmlTypeAttribute(TypeName = @"EFriendUpdateType")]
	public enum EFriendUpdateType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_Level", Value=1)]
		[XmlEnum("EFriendUpdateType_Level")]
		EFriendUpdateType_Level = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_State", Value=2)]
		[XmlEnum("EFriendUpdateType_State")]
		EFriendUpdateType_State = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_Focus", Value=3)]
		[XmlEnum("EFriendUpdateType_Focus")]
		EFriendUpdateType_Focus = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_FriendVal", Value=4)]
		[XmlEnum("EFriendUpdateType_FriendVal")]
		EFriendUpdateType_FriendVal = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_GiveEnergy", Value=5)]
		[XmlEnum("EFriendUpdateType_GiveEnergy")]
		EFriendUpdateType_GiveEnergy = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_GiveState", Value=6)]
		[XmlEnum("EFriendUpdateType_GiveState")]
		EFriendUpdateType_GiveState = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_GatherEnergy", Value=7)]
		[XmlEnum("EFriendUpdateType_GatherEnergy")]
		EFriendUpdateType_GatherEnergy = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_GatherState", Value=8)]
		[XmlEnum("EFriendUpdateType_GatherState")]
		EFriendUpdateType_GatherState = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_BattleScore", Value=9)]
		[XmlEnum("EFriendUpdateType_BattleScore")]
		EFriendUpdateType_BattleScore = 9,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_HeadIcon", Value=10)]
		[XmlEnum("EFriendUpdateType_HeadIcon")]
		EFriendUpdateType_HeadIcon = 10,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_NewDayFlush", Value=11)]
		[XmlEnum("EFriendUpdateType_NewDayFlush")]
		EFriendUpdateType_NewDayFlush = 11,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_CharName", Value=12)]
		[XmlEnum("EFriendUpdateType_CharName")]
		EFriendUpdateType_CharName = 12,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_Camp", Value=13)]
		[XmlEnum("EFriendUpdateType_Camp")]
		EFriendUpdateType_Camp = 13,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_Role", Value=14)]
		[XmlEnum("EFriendUpdateType_Role")]
		EFriendUpdateType_Role = 14,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_Gender", Value=15)]
		[XmlEnum("EFriendUpdateType_Gender")]
		EFriendUpdateType_Gender = 15,
		/// <summary>
		/// As a protobuf varint, 100 still fits in one byte, while 200 and 300 need two bytes each.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_GuildId", Value=100)]
		[XmlEnum("EFriendUpdateType_GuildId")]
		EFriendUpdateType_GuildId = 100,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_Sign", Value=200)]
		[XmlEnum("EFriendUpdateType_Sign")]
		EFriendUpdateType_Sign = 200,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendUpdateType_IntimateNum", Value=300)]
		[XmlEnum("EFriendUpdateType_IntimateNum")]
		EFriendUpdateType_IntimateNum = 300,
	}
	
    /// <summary>
    /// Upload, update and delete are numbered 1 to 3. Nothing is named 0, so the default value
    /// matches none of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EFriendHeadIconType")]
	[XmlTypeAttribute(TypeName = @"EFriendHeadIconType")]
	public enum EFriendHeadIconType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendHeadIcon_UpLoad", Value=1)]
		[XmlEnum("EFriendHeadIcon_UpLoad")]
		EFriendHeadIcon_UpLoad = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendHeadIcon_Update", Value=2)]
		[XmlEnum("EFriendHeadIcon_Update")]
		EFriendHeadIcon_Update = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"EFriendHeadIcon_Delete", Value=3)]
		[XmlEnum("EFriendHeadIcon_Delete")]
		EFriendHeadIcon_Delete = 3,
	}

    /// <summary>
    /// The names are all in upper case, and XML writes and reads back exactly that text. Add,
    /// delete, clear and set are numbered 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EFriendNotifyIntimacyChangeType")]
	[XmlTypeAttribute(TypeName = @"EFriendNotifyIntimacyChangeType")]
	public enum EFriendNotifyIntimacyChangeType
	{
		[global::ProtoBuf.ProtoEnum(Name=@"EFRIENDNOTIFYINTIMACYCHANGETYPE_ADD", Value=1)]
		[XmlEnum("EFRIENDNOTIFYINTIMACYCHANGETYPE_ADD")]
		EFRIENDNOTIFYINTIMACYCHANGETYPE_ADD = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"EFRIENDNOTIFYINTIMACYCHANGETYPE_DEL", Value=2)]
		[XmlEnum("EFRIENDNOTIFYINTIMACYCHANGETYPE_DEL")]
		EFRIENDNOTIFYINTIMACYCHANGETYPE_DEL = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"EFRIENDNOTIFYINTIMACYCHANGETYPE_CLEAR", Value=3)]
		[XmlEnum("EFRIENDNOTIFYINTIMACYCHANGETYPE_CLEAR")]
		EFRIENDNOTIFYINTIMACYCHANGETYPE_CLEAR = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"EFRIENDNOTIFYINTIMACYCHANGETYPE_SET", Value=4)]
		[XmlEnum("EFRIENDNOTIFYINTIMACYCHANGETYPE_SET")]
		EFRIENDNOTIFYINTIMACYCHANGETYPE_SET = 4,
	}

    /// <summary>
    /// Base is 0, so default(EGemCuttingType) means Base. Element is the only other named value, at
    /// 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EGemCuttingType")]
	[XmlTypeAttribute(TypeName = @"EGemCuttingType")]
	public enum EGemCuttingType {
		[global::ProtoBuf.ProtoEnum(Name=@"EGemCuttingType_Base", Value=0)]
		[XmlEnum("EGemCuttingType_Base")]
		EGemCuttingType_Base = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"EGemCuttingType_Element", Value=1)]
		[XmlEnum("EGemCuttingType_Element")]
		EGemCuttingType_Element = 1,
	}

    /// <summary>
    /// Un_Pickup is 0, so default(EGetGuildDayReward) means not picked up, and Pickup is 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EGetGuildDayReward")]
	[XmlTypeAttribute(TypeName = @"EGetGuildDayReward")]
	public enum EGetGuildDayReward {
		[global::ProtoBuf.ProtoEnum(Name=@"EGetGuildDayReward_Un_Pickup", Value=0)]
		[XmlEnum("EGetGuildDayReward_Un_Pickup")]
		EGetGuildDayReward_Un_Pickup = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"EGetGuildDayReward_Pickup", Value=1)]
		[XmlEnum("EGetGuildDayReward_Pickup")]
		EGetGuildDayReward_Pickup = 1,
	}

    /// <summary>
    /// These are the same two states as EGetGuildDayReward with a different numbering: Pickup is 1
    /// and Un_Pickup is 2. A cast maps EGetGuildDayReward_Pickup (1) to EGetReward_Pickup. It maps
    /// EGetGuildDayReward_Un_Pickup (0) to an unnamed 0, not to EGetReward_Un_Pickup.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EGetReward")]
	[XmlTypeAttribute(TypeName = @"EGetReward")]
	public enum EGetReward {
		[global::ProtoBuf.ProtoEnum(Name=@"EGetReward_Pickup", Value=1)]
		[XmlEnum("EGetReward_Pickup")]
		EGetReward_Pickup = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"EGetReward_Un_Pickup", Value=2)]
		[XmlEnum("EGetReward_Un_Pickup")]
		EGetReward_Un_Pickup = 2,
	}

}
