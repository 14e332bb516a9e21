/*
 * Declares the enumerations carried in protocol messages. Each is marked for both protobuf-net and
 * XmlSerializer, so the same value can travel as a protobuf varint or as XML text. Every member
 * has a ProtoEnum giving its wire number and name, and an XmlEnum giving the string written to
 * XML. In every member, the ProtoEnum number matches the C# value and both names match the
 * identifier. The enums hold no logic and share no state; they cover ranking kinds and scopes,
 * ready and online states, attribute kinds, cross-server battle rounds and pet options.
 */
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
	/// <summary>
	/// Kind of entity a ranking list holds. Members start at 1, so default(ERankObjType) is 0,
	/// which names no member.
	/// </summary>
	[XmlType(TypeName="ERankObjType")]
	[ProtoContract(Name="ERankObjType")]
	public enum ERankObjType
	{
		/// <summary>
		/// Protobuf writes the integer, not the name, so renumbering a member breaks messages
		/// exchanged with peers using the old numbers. XML is read back by the XmlEnum string, so
		/// changing that string breaks stored or sent XML.
		/// </summary>
		[ProtoEnum(Name="ERankObj_Player", Value=1)]
		[XmlEnum("ERankObj_Player")]
		ERankObj_Player = 1,
		[XmlEnum("ERankObj_Guild")]
		[ProtoEnum(Name="ERankObj_Guild", Value=2)]
		ERankObj_Guild = 2
	}
	/// <summary>
	/// ERankScope_Count is 4, the number of members before it (0 to 3), so a loop from 0 while
	/// below it visits each scope once and it can size an array indexed by scope.
	/// </summary>
	[XmlType(TypeName="ERankScope")]
	[ProtoContract(Name="ERankScope")]
	public enum ERankScope
	{
		[XmlEnum("ERankScope_Global")]
		[ProtoEnum(Name="ERankScope_Global", Value=0)]
		ERankScope_Global = 0,
		[XmlEnum("ERankScope_ZongHeng")]
		[ProtoEnum(Name="ERankScope_ZongHeng", Value=1)]
		ERankScope_ZongHeng = 1,
		[ProtoEnum(Name="ERankScope_XiaoYao", Value=2)]
		[XmlEnum("ERankScope_XiaoYao")]
		ERankScope_XiaoYao = 2,
		[ProtoEnum(Name="ERankScope_TianMing", Value=3)]
		[XmlEnum("ERankScope_TianMing")]
		ERankScope_TianMing = 3,
		[ProtoEnum(Name="ERankScope_Count", Value=4)]
		[XmlEnum("ERankScope_Count")]
		ERankScope_Count = 4
	}
	/// <summary>
	/// Player rankings occupy 1 to 21 and guild rankings 100 to 102. The Begin members share the
	/// value of the first real kind and the End members sit one past the last, so value &gt;=
	/// ERank_PlayerBegin &amp;&amp; value &lt; ERank_PlayerEnd holds for 19 and fails for 101,
	/// which the guild range test matches instead.
	/// </summary>
	[XmlType(TypeName="ERankType")]
	[ProtoContract(Name="ERankType")]
	public enum ERankType
	{
		/// <summary>
		/// ERank_PlayerBegin and ERank_PlayerLevel are both 1, so they compare equal, a switch
		/// cannot list both as separate cases, and ToString on 1 may return either name.
		/// </summary>
		[ProtoEnum(Name="ERank_PlayerBegin", Value=1)]
		[XmlEnum("ERank_PlayerBegin")]
		ERank_PlayerBegin = 1,
		[XmlEnum("ERank_PlayerLevel")]
		[ProtoEnum(Name="ERank_PlayerLevel", Value=1)]
		ERank_PlayerLevel = 1,
		[XmlEnum("ERank_PlayerBattleScore")]
		[ProtoEnum(Name="ERank_PlayerBattleScore", Value=2)]
		ERank_PlayerBattleScore = 2,
		[ProtoEnum(Name="ERank_PlayerPVPScore", Value=3)]
		[XmlEnum("ERank_PlayerPVPScore")]
		ERank_PlayerPVPScore = 3,
		[ProtoEnum(Name="ERank_PlayerTreasureLingqi", Value=4)]
		[XmlEnum("ERank_PlayerTreasureLingqi")]
		ERank_PlayerTreasureLingqi = 4,
		[ProtoEnum(Name="ERank_PlayerShiLian", Value=5)]
		[XmlEnum("ERank_PlayerShiLian")]
		ERank_PlayerShiLian = 5,
		[ProtoEnum(Name="ERank_PlayerCharmPoint", Value=6)]
		[XmlEnum("ERank_PlayerCharmPoint")]
		ERank_PlayerCharmPoint = 6,
		[ProtoEnum(Name="ERank_PlayerKiller", Value=7)]
		[XmlEnum("ERank_PlayerKiller")]
		ERank_PlayerKiller = 7,
		[XmlEnum("ERank_PlayerCurExp")]
		[ProtoEnum(Name="ERank_PlayerCurExp", Value=8)]
		ERank_PlayerCurExp = 8,
		[ProtoEnum(Name="ERank_PlayerPetBattleScore", Value=9)]
		[XmlEnum("ERank_PlayerPetBattleScore")]
		ERank_PlayerPetBattleScore = 9,
		[ProtoEnum(Name="ERank_PlayerJustice", Value=10)]
		[XmlEnum("ERank_PlayerJustice")]
		ERank_PlayerJustice = 10,
		[XmlEnum("ERank_PlayerEvil")]
		[ProtoEnum(Name="ERank_PlayerEvil", Value=11)]
		ERank_PlayerEvil = 11,
		[XmlEnum("ERank_PlayerDeath")]
		[ProtoEnum(Name="ERank_PlayerDeath", Value=12)]
		ERank_PlayerDeath = 12,
		[XmlEnum("ERank_PlayerJusticeExp")]
		[ProtoEnum(Name="ERank_PlayerJusticeExp", Value=13)]
		ERank_PlayerJusticeExp = 13,
		[XmlEnum("ERank_PlayerEvilExp")]
		[ProtoEnum(Name="ERank_PlayerEvilExp", Value=14)]
		ERank_PlayerEvilExp = 14,
		[XmlEnum("ERank_PlayerClimbTower")]
		[ProtoEnum(Name="ERank_PlayerClimbTower", Value=15)]
		ERank_PlayerClimbTower = 15,
		[ProtoEnum(Name="ERank_PLayerClimbTowerTime", Value=16)]
		[XmlEnum("ERank_PLayerClimbTowerTime")]
		ERank_PLayerClimbTowerTime = 16,
		[XmlEnum("ERank_PlayerAnswerScore")]
		[ProtoEnum(Name="ERank_PlayerAnswerScore", Value=17)]
		ERank_PlayerAnswerScore = 17,
		[ProtoEnum(Name="ERank_PlayerAnswerScoreTime", Value=18)]
		[XmlEnum("ERank_PlayerAnswerScoreTime")]
		ERank_PlayerAnswerScoreTime = 18,
		[XmlEnum("ERank_PlayerMountBattleScore")]
		[ProtoEnum(Name="ERank_PlayerMountBattleScore", Value=19)]
		ERank_PlayerMountBattleScore = 19,
		[XmlEnum("ERank_PlayerSpanWildScore")]
		[ProtoEnum(Name="ERank_PlayerSpanWildScore", Value=20)]
		ERank_PlayerSpanWildScore = 20,
		[ProtoEnum(Name="ERank_PlayerSendFlowerScore", Value=21)]
		[XmlEnum("ERank_PlayerSendFlowerScore")]
		ERank_PlayerSendFlowerScore = 21,
		/// <summary>
		/// ERank_PlayerEnd is 22, one above ERank_PlayerSendFlowerScore. A new player ranking
		/// placed at 22 needs this bound moved up, or the range test above leaves it out.
		/// </summary>
		[XmlEnum("ERank_PlayerEnd")]
		[ProtoEnum(Name="ERank_PlayerEnd", Value=22)]
		ERank_PlayerEnd = 22,
		/// <summary>
		/// ERank_GuildBegin and ERank_GuildLevel share 100, with the same switch and ToString
		/// consequences as the player pair.
		/// </summary>
		[ProtoEnum(Name="ERank_GuildBegin", Value=100)]
		[XmlEnum("ERank_GuildBegin")]
		ERank_GuildBegin = 100,
		[ProtoEnum(Name="ERank_GuildLevel", Value=100)]
		[XmlEnum("ERank_GuildLevel")]
		ERank_GuildLevel = 100,
		[ProtoEnum(Name="ERank_GuildBattleScore", Value=101)]
		[XmlEnum("ERank_GuildBattleScore")]
		ERank_GuildBattleScore = 101,
		[XmlEnum("ERank_GuildMatchPoint")]
		[ProtoEnum(Name="ERank_GuildMatchPoint", Value=102)]
		ERank_GuildMatchPoint = 102,
		/// <summary>
		/// ERank_GuildEnd is 103, one past ERank_GuildMatchPoint, closing the guild range as an
		/// exclusive bound.
		/// </summary>
		[ProtoEnum(Name="ERank_GuildEnd", Value=103)]
		[XmlEnum("ERank_GuildEnd")]
		ERank_GuildEnd = 103,
		/// <summary>
		/// At 150, ERank_SPIMHistoryRank lies outside both the player and the guild ranges, so
		/// neither range test matches it.
		/// </summary>
		[XmlEnum("ERank_SPIMHistoryRank")]
		[ProtoEnum(Name="ERank_SPIMHistoryRank", Value=150)]
		ERank_SPIMHistoryRank = 150
	}
	/// <summary>
	/// UnReady is 1 and Ready is 2; 0 is not a member, so a value left at its default is neither.
	/// </summary>
	[XmlType(TypeName="EReadyStatus")]
	[ProtoContract(Name="EReadyStatus")]
	public enum EReadyStatus
	{
		[XmlEnum("EReadyStatus_UnReady")]
		[ProtoEnum(Name="EReadyStatus_UnReady", Value=1)]
		EReadyStatus_UnReady = 1,
		[XmlEnum("EReadyStatus_Ready")]
		[ProtoEnum(Name="EReadyStatus_Ready", Value=2)]
		EReadyStatus_Ready = 2
	}
	/// <summary>
	/// Names the same three states as EPlayerOnlineStatus but numbers them 1 to 3 instead of 0 to
	/// 2, so a plain cast between the two shifts meaning. ROLE_STATUS_CACHE (2) cast becomes
	/// MSG_OFFLINESTATUS_ONLINE, and ROLE_STATUS_ONLINE (3) becomes 3, which names no member.
	/// </summary>
	[XmlType(TypeName="ERoleStatus")]
	[ProtoContract(Name="ERoleStatus")]
	public enum ERoleStatus
	{
		[XmlEnum("ROLE_STATUS_OFFLINE")]
		[ProtoEnum(Name="ROLE_STATUS_OFFLINE", Value=1)]
		ROLE_STATUS_OFFLINE = 1,
		[ProtoEnum(Name="ROLE_STATUS_CACHE", Value=2)]
		[XmlEnum("ROLE_STATUS_CACHE")]
		ROLE_STATUS_CACHE = 2,
		[XmlEnum("ROLE_STATUS_ONLINE")]
		[ProtoEnum(Name="ROLE_STATUS_ONLINE", Value=3)]
		ROLE_STATUS_ONLINE = 3
	}
	/// <summary>
	/// Holds one member, TProChange_PlayerLevelUp at 1; the default value 0 is not a member.
	/// </summary>
	[XmlType(TypeName="EPropertyChangeReason")]
	[ProtoContract(Name="EPropertyChangeReason")]
	public enum EPropertyChangeReason
	{
		[XmlEnum("TProChange_PlayerLevelUp")]
		[ProtoEnum(Name="TProChange_PlayerLevelUp", Value=1)]
		TProChange_PlayerLevelUp = 1
	}
	/// <summary>
	/// ePAStart (0) and ePAEnd (50) bound the attribute kinds, but the real kinds run only from 1
	/// to 28. A table sized by ePAEnd therefore has 50 slots, and indices 29 to 49 match no member.
	/// </summary>
	[ProtoContract(Name="EPropertyAttr")]
	[XmlType(TypeName="EPropertyAttr")]
	public enum EPropertyAttr
	{
		[ProtoEnum(Name="ePAStart", Value=0)]
		[XmlEnum("ePAStart")]
		ePAStart = 0,
		[XmlEnum("ePAVitality")]
		[ProtoEnum(Name="ePAVitality", Value=1)]
		ePAVitality = 1,
		[ProtoEnum(Name="ePAEnergy", Value=2)]
		[XmlEnum("ePAEnergy")]
		ePAEnergy = 2,
		[XmlEnum("ePAStrength")]
		[ProtoEnum(Name="ePAStrength", Value=3)]
		ePAStrength = 3,
		[XmlEnum("ePAIntelligence")]
		[ProtoEnum(Name="ePAIntelligence", Value=4)]
		ePAIntelligence = 4,
		[ProtoEnum(Name="ePADexterity", Value=5)]
		[XmlEnum("ePADexterity")]
		ePADexterity = 5,
		/// <summary>
		/// From HP through magic defence, members come in pairs of a flat Add and an AddRate, at 6
		/// and 7 up to 16 and 17, so each Add value is even and its AddRate is the next odd number.
		/// </summary>
		[XmlEnum("ePAHPAdd")]
		[ProtoEnum(Name="ePAHPAdd", Value=6)]
		ePAHPAdd = 6,
		[XmlEnum("ePAHPAddRate")]
		[ProtoEnum(Name="ePAHPAddRate", Value=7)]
		ePAHPAddRate = 7,
		[ProtoEnum(Name="ePAMPAdd", Value=8)]
		[XmlEnum("ePAMPAdd")]
		ePAMPAdd = 8,
		[ProtoEnum(Name="ePAMPAddRate", Value=9)]
		[XmlEnum("ePAMPAddRate")]
		ePAMPAddRate = 9,
		[ProtoEnum(Name="ePAPhyAttackAdd", Value=10)]
		[XmlEnum("ePAPhyAttackAdd")]
		ePAPhyAttackAdd = 10,
		[XmlEnum("ePAPhyAttackAddRate")]
		[ProtoEnum(Name="ePAPhyAttackAddRate", Value=11)]
		ePAPhyAttackAddRate = 11,
		[XmlEnum("ePAMagAttackAdd")]
		[ProtoEnum(Name="ePAMagAttackAdd", Value=12)]
		ePAMagAttackAdd = 12,
		[ProtoEnum(Name="ePAMagAttackAddRate", Value=13)]
		[XmlEnum("ePAMagAttackAddRate")]
		ePAMagAttackAddRate = 13,
		[XmlEnum("ePAPhyDefenceAdd")]
		[ProtoEnum(Name="ePAPhyDefenceAdd", Value=14)]
		ePAPhyDefenceAdd = 14,
		[ProtoEnum(Name="ePAPhyDefenceAddRate", Value=15)]
		[XmlEnum("ePAPhyDefenceAddRate")]
		ePAPhyDefenceAddRate = 15,
		[ProtoEnum(Name="ePAMagDefenceAdd", Value=16)]
		[XmlEnum("ePAMagDefenceAdd")]
		ePAMagDefenceAdd = 16,
		[ProtoEnum(Name="ePAMagDefenceAddRate", Value=17)]
		[XmlEnum("ePAMagDefenceAddRate")]
		ePAMagDefenceAddRate = 17,
		/// <summary>
		/// From 18 to 28 the members carry no Add or AddRate suffix, so the pairing rule above does
		/// not apply to them.
		/// </summary>
		[XmlEnum("ePAPhyAttackMin")]
		[ProtoEnum(Name="ePAPhyAttackMin", Value=18)]
		ePAPhyAttackMin = 18,
		[ProtoEnum(Name="ePAPhyAttackMax", Value=19)]
		[XmlEnum("ePAPhyAttackMax")]
		ePAPhyAttackMax = 19,
		[XmlEnum("ePAPhyAttackValue")]
		[ProtoEnum(Name="ePAPhyAttackValue", Value=20)]
		ePAPhyAttackValue = 20,
		[ProtoEnum(Name="ePAPhyDefence", Value=21)]
		[XmlEnum("ePAPhyDefence")]
		ePAPhyDefence = 21,
		[ProtoEnum(Name="ePAMagAttackMin", Value=22)]
		[XmlEnum("ePAMagAttackMin")]
		ePAMagAttackMin = 22,
		[ProtoEnum(Name="ePAMagAttackMax", Value=23)]
		[XmlEnum("ePAMagAttackMax")]
		ePAMagAttackMax = 23,
		[ProtoEnum(Name="ePAMagAttackValue", Value=24)]
		[XmlEnum("ePAMagAttackValue")]
		ePAMagAttackValue = 24,
		[ProtoEnum(Name="ePAMagDefence", Value=25)]
		[XmlEnum("ePAMagDefence")]
		ePAMagDefence = 25,
		[ProtoEnum(Name="ePAPhySkillAttack", Value=26)]
		[XmlEnum("ePAPhySkillAttack")]
		ePAPhySkillAttack = 26,
		[ProtoEnum(Name="ePAMagSkillAttack", Value=27)]
		[XmlEnum("ePAMagSkillAttack")]
		ePAMagSkillAttack = 27,
		[ProtoEnum(Name="ePAPoDun", Value=28)]
		[XmlEnum("ePAPoDun")]
		ePAPoDun = 28,
		[ProtoEnum(Name="ePAEnd", Value=50)]
		[XmlEnum("ePAEnd")]
		ePAEnd = 50
	}
	/// <summary>
	/// enImbType_None is 0, so a newly created or unset value of this type reads as None.
	/// </summary>
	[XmlType(TypeName="EPBSpanImbattleType")]
	[ProtoContract(Name="EPBSpanImbattleType")]
	public enum EPBSpanImbattleType
	{
		[ProtoEnum(Name="enImbType_None", Value=0)]
		[XmlEnum("enImbType_None")]
		enImbType_None = 0,
		[XmlEnum("enImbType_Fight")]
		[ProtoEnum(Name="enImbType_Fight", Value=1)]
		enImbType_Fight = 1,
		[XmlEnum("enImbType_Watching")]
		[ProtoEnum(Name="enImbType_Watching", Value=2)]
		enImbType_Watching = 2
	}
	/// <summary>
	/// Rounds are numbered 1 to 3 in the order group, semifinals, final, so comparisons such as
	/// round &gt;= ERoundType_Semifinals pick out the last two.
	/// </summary>
	[ProtoContract(Name="EPBRoundType")]
	[XmlType(TypeName="EPBRoundType")]
	public enum EPBRoundType
	{
		[XmlEnum("ERoundType_Group")]
		[ProtoEnum(Name="ERoundType_Group", Value=1)]
		ERoundType_Group = 1,
		[ProtoEnum(Name="ERoundType_Semifinals", Value=2)]
		[XmlEnum("ERoundType_Semifinals")]
		ERoundType_Semifinals = 2,
		[ProtoEnum(Name="ERoundType_Final", Value=3)]
		[XmlEnum("ERoundType_Final")]
		ERoundType_Final = 3
	}
	/// <summary>
	/// The three real states run 0 to 2 in battle order, so status &gt;= RoundStatus_Battle holds
	/// during and after battle. RoundStatus_Invalid is -1, and protobuf encodes a negative enum
	/// value as a ten-byte varint.
	/// </summary>
	[ProtoContract(Name="EPBSPIMRoundStatus")]
	[XmlType(TypeName="EPBSPIMRoundStatus")]
	public enum EPBSPIMRoundStatus
	{
		[XmlEnum("RoundStatus_Invalid")]
		[ProtoEnum(Name="RoundStatus_Invalid", Value=-1)]
		RoundStatus_Invalid = -1,
		[ProtoEnum(Name="RoundStatus_BeforeBattle", Value=0)]
		[XmlEnum("RoundStatus_BeforeBattle")]
		RoundStatus_BeforeBattle = 0,
		[XmlEnum("RoundStatus_Battle")]
		[ProtoEnum(Name="RoundStatus_Battle", Value=1)]
		RoundStatus_Battle = 1,
		[XmlEnum("RoundStatus_AfterBattle")]
		[ProtoEnum(Name="RoundStatus_AfterBattle", Value=2)]
		RoundStatus_AfterBattle = 2
	}
	/// <summary>
	/// Two configuration versions at 1 and 2; the default 0 is not a member.
	/// </summary>
	[XmlType(TypeName="EPetGuardConfigVersion")]
	[ProtoContract(Name="EPetGuardConfigVersion")]
	public enum EPetGuardConfigVersion
	{
		[XmlEnum("EPetGuardConfig_Config1")]
		[ProtoEnum(Name="EPetGuardConfig_Config1", Value=1)]
		EPetGuardConfig_Config1 = 1,
		[ProtoEnum(Name="EPetGuardConfig_Config2", Value=2)]
		[XmlEnum("EPetGuardConfig_Config2")]
		EPetGuardConfig_Config2 = 2
	}
	/// <summary>
	/// EPRT_UNKNOW takes 0, so a default or unset value lands on it rather than on a real
	/// renascence type.
	/// </summary>
	[ProtoContract(Name="EPetRenascenceType")]
	[XmlType(TypeName="EPetRenascenceType")]
	public enum EPetRenascenceType
	{
		[ProtoEnum(Name="EPRT_UNKNOW", Value=0)]
		[XmlEnum("EPRT_UNKNOW")]
		EPRT_UNKNOW = 0,
		[ProtoEnum(Name="EPRT_SENIOR_INTELLIGENCE", Value=1)]
		[XmlEnum("EPRT_SENIOR_INTELLIGENCE")]
		EPRT_SENIOR_INTELLIGENCE = 1,
		[XmlEnum("EPRT_ALL")]
		[ProtoEnum(Name="EPRT_ALL", Value=2)]
		EPRT_ALL = 2
	}
	/// <summary>
	/// EPRO_UNKNOW takes 0 for the same reason, keeping the default distinct from EPRO_REPLACE and
	/// EPRO_CANCEL.
	/// </summary>
	[XmlType(TypeName="EPetRenascenceOpt")]
	[ProtoContract(Name="EPetRenascenceOpt")]
	public enum EPetRenascenceOpt
	{
		[ProtoEnum(Name="EPRO_UNKNOW", Value=0)]
		[XmlEnum("EPRO_UNKNOW")]
		EPRO_UNKNOW = 0,
		[ProtoEnum(Name="EPRO_REPLACE", Value=1)]
		[XmlEnum("EPRO_REPLACE")]
		EPRO_REPLACE = 1,
		[XmlEnum("EPRO_CANCEL")]
		[ProtoEnum(Name="EPRO_CANCEL", Value=2)]
		EPRO_CANCEL = 2
	}
	/// <summary>
	/// Numbered 0 to 2, unlike ERoleStatus; convert between the two by name, not by cast.
	/// </summary>
	[ProtoContract(Name="EPlayerOnlineStatus")]
	[XmlType(TypeName="EPlayerOnlineStatus")]
	public enum EPlayerOnlineStatus
	{
		[ProtoEnum(Name="MSG_OFFLINESTATUS_OFFLINE", Value=0)]
		[XmlEnum("MSG_OFFLINESTATUS_OFFLINE")]
		MSG_OFFLINESTATUS_OFFLINE = 0,
		[XmlEnum("MSG_OFFLINESTATUS_CACHE")]
		[ProtoEnum(Name="MSG_OFFLINESTATUS_CACHE", Value=1)]
		MSG_OFFLINESTATUS_CACHE = 1,
		[ProtoEnum(Name="MSG_OFFLINESTATUS_ONLINE", Value=2)]
		[XmlEnum("MSG_OFFLINESTATUS_ONLINE")]
		MSG_OFFLINESTATUS_ONLINE = 2
	}
}
