/*
 * Declares the enumerations of the ZentaRix namespace, each mapped for two serializers:
 * protobuf-net through the ProtoContract and ProtoEnum attributes, and XmlSerializer through the
 * XmlType and XmlEnum attributes. In every member shown, the ProtoEnum Value equals the C# value,
 * and both attribute names equal the member's C# identifier. The types hold no state and no
 * methods and do not refer to one another, so no call order applies. Protobuf output carries the
 * numbers and XML output carries the names, so renumbering a member breaks stored or exchanged
 * protobuf data, and changing an attribute string breaks XML data.
 */
namespace ZentaRix
{
	/// <summary>
	/// The contract name and the XML type name are fixed by these attribute strings, not by the C#
	/// identifier, so renaming the C# type alone leaves both wire names unchanged. Members run
	/// without gaps from 0 to 26, which gives 27 members. A bounds check of value &gt;= 0 and value
	/// &lt;= 26 therefore accepts exactly the defined members. A cast such as (EFightAction)27
	/// still compiles and runs, because C# enums accept any int, but it has no name for either
	/// serializer to use.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EFightAction")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EFightAction")]
	public enum EFightAction
	{
			
		/// <summary>
		/// ProtoEnumAttribute gives the name protobuf-net uses for this member and the number it
		/// writes on the wire. XmlEnumAttribute gives the exact text XmlSerializer reads and
		/// writes. NONE is 0, so a new or zeroed EFightAction field reads as NONE until something
		/// assigns it.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"NONE", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("NONE")]
		NONE = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"UseSkill", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("UseSkill")]
		UseSkill = 1,
			
		/// <summary>
		/// HIT is written in capitals in C# and in both attribute strings, while its neighbours are
		/// not. XmlSerializer matches the attribute text as written, so XML input must carry HIT in
		/// that form.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"HIT", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("HIT")]
		HIT = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Hurt", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Hurt")]
		Hurt = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Dead", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Dead")]
		Dead = 4,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Cure", Value=5)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Cure")]
		Cure = 5,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"AngerAdd", Value=6)]
		[global::System.Xml.Serialization.XmlEnumAttribute("AngerAdd")]
		AngerAdd = 6,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"AngerSub", Value=7)]
		[global::System.Xml.Serialization.XmlEnumAttribute("AngerSub")]
		AngerSub = 7,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Dodge", Value=8)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Dodge")]
		Dodge = 8,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"AddBuff", Value=9)]
		[global::System.Xml.Serialization.XmlEnumAttribute("AddBuff")]
		AddBuff = 9,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"RemoveBuff", Value=10)]
		[global::System.Xml.Serialization.XmlEnumAttribute("RemoveBuff")]
		RemoveBuff = 10,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Killer", Value=11)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Killer")]
		Killer = 11,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Relive", Value=12)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Relive")]
		Relive = 12,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"PoDun", Value=13)]
		[global::System.Xml.Serialization.XmlEnumAttribute("PoDun")]
		PoDun = 13,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"BeatBack", Value=14)]
		[global::System.Xml.Serialization.XmlEnumAttribute("BeatBack")]
		BeatBack = 14,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Assault", Value=15)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Assault")]
		Assault = 15,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"BeTaunt", Value=16)]
		[global::System.Xml.Serialization.XmlEnumAttribute("BeTaunt")]
		BeTaunt = 16,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"BeginBoot", Value=17)]
		[global::System.Xml.Serialization.XmlEnumAttribute("BeginBoot")]
		BeginBoot = 17,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EndBoot", Value=18)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EndBoot")]
		EndBoot = 18,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"UseBootSkill", Value=19)]
		[global::System.Xml.Serialization.XmlEnumAttribute("UseBootSkill")]
		UseBootSkill = 19,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"WinkMove", Value=20)]
		[global::System.Xml.Serialization.XmlEnumAttribute("WinkMove")]
		WinkMove = 20,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"UseDelaySkill", Value=21)]
		[global::System.Xml.Serialization.XmlEnumAttribute("UseDelaySkill")]
		UseDelaySkill = 21,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"CureMp", Value=22)]
		[global::System.Xml.Serialization.XmlEnumAttribute("CureMp")]
		CureMp = 22,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"AbSorbHp", Value=23)]
		[global::System.Xml.Serialization.XmlEnumAttribute("AbSorbHp")]
		AbSorbHp = 23,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"FlushBuff", Value=24)]
		[global::System.Xml.Serialization.XmlEnumAttribute("FlushBuff")]
		FlushBuff = 24,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"Immune", Value=25)]
		[global::System.Xml.Serialization.XmlEnumAttribute("Immune")]
		Immune = 25,
			
		/// <summary>
		/// ReduceMp holds the highest number, 26. A member appended after it would keep the run
		/// contiguous by taking 27, and it needs both attributes, with a matching name and value,
		/// to be mapped by both serializers like the members above.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ReduceMp", Value=26)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ReduceMp")]
		ReduceMp = 26
	}
	
	/// <summary>
	/// Four members numbered 0 to 3 with no gaps. normal is 0, so it is the value of any unset
	/// field of this type. The names are lower case in C# and in both attribute strings, so XML
	/// text must use the lower-case spelling exactly.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EFightDamageType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EFightDamageType")]
	public enum EFightDamageType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"normal", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("normal")]
		normal = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"block", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("block")]
		block = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"crit", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("crit")]
		crit = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"rebound", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("rebound")]
		rebound = 3
	}
	
	/// <summary>
	/// No member is 0, yet default(EDBOpType) and any freshly created field of this type are 0,
	/// which is none of enDBOpType_Save, enDBOpType_Update or enDBOpType_Load. A switch over the
	/// three members falls to its default branch for such an unset value, and XmlSerializer has no
	/// name to write for it.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EDBOpType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EDBOpType")]
	public enum EDBOpType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enDBOpType_Save", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enDBOpType_Save")]
		enDBOpType_Save = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enDBOpType_Update", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enDBOpType_Update")]
		enDBOpType_Update = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enDBOpType_Load", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enDBOpType_Load")]
		enDBOpType_Load = 3
	}
	
	/// <summary>
	/// Two members, 1 and 2, and none at 0. As with EDBOpType, a zeroed value matches neither
	/// member, so Enum.IsDefined returns false for it while a cast from 0 still succeeds.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EDBKeyType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EDBKeyType")]
	public enum EDBKeyType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enDBKeyType_Char", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enDBKeyType_Char")]
		enDBKeyType_Char = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enDBKeyType_Player", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enDBKeyType_Player")]
		enDBKeyType_Player = 2
	}
	
		
	/// <summary>
	/// Five members numbered 1 to 5 without gaps and none at 0. XML text must match each attribute
	/// string character for character; for example, the first member is read and written as
	/// enClientEvent_Stroy, the string given here.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EClientEventType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EClientEventType")]
	public enum EClientEventType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enClientEvent_Stroy", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enClientEvent_Stroy")]
		enClientEvent_Stroy = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enClientEvent_Guide", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enClientEvent_Guide")]
		enClientEvent_Guide = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enClientEvent_Hint", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enClientEvent_Hint")]
		enClientEvent_Hint = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enClientEvent_Music", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enClientEvent_Music")]
		enClientEvent_Music = 4,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enClientEvent_EventNodeCollection", Value=5)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enClientEvent_EventNodeCollection")]
		enClientEvent_EventNodeCollection = 5
	}
	
	/// <summary>
	/// Three members numbered 1 to 3. Because enRefuse &lt; enWait &lt; enAccept numerically, any
	/// comparison with &lt; or &gt; on these values depends on this numbering, and changing a
	/// number would change its result as well as the protobuf wire value. A zero value matches no
	/// member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ECharAcceptFlag")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ECharAcceptFlag")]
	public enum ECharAcceptFlag
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enRefuse", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enRefuse")]
		enRefuse = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enWait", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enWait")]
		enWait = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAccept", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAccept")]
		enAccept = 3
	}
	
	/// <summary>
	/// Two members, 1 and 2, and no member at 0, so a default ECinemaOrder is neither enAccCinema
	/// nor enComCinema.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ECinemaOrder")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ECinemaOrder")]
	public enum ECinemaOrder
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAccCinema", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAccCinema")]
		enAccCinema = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enComCinema", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enComCinema")]
		enComCinema = 2
	}
	
	/// <summary>
	/// Six members numbered 0 to 5 in the order listed. enCrossState_Normal is 0 and is therefore
	/// the value of an unset field. Since the numbers rise with the listed order, a test such as
	/// status &gt;= enCrossState_Crossing selects enCrossState_Crossing,
	/// enCrossState_LoginedOnRemote and enCrossState_RemoteOffline (3, 4 and 5). Inserting a member
	/// in the middle with renumbering would change such tests and the wire values.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ECrossStatus")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ECrossStatus")]
	public enum ECrossStatus
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enCrossState_Normal", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enCrossState_Normal")]
		enCrossState_Normal = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enCrossState_SendingPrepareRequire", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enCrossState_SendingPrepareRequire")]
		enCrossState_SendingPrepareRequire = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enCrossState_RemotePrepared", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enCrossState_RemotePrepared")]
		enCrossState_RemotePrepared = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enCrossState_Crossing", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enCrossState_Crossing")]
		enCrossState_Crossing = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enCrossState_LoginedOnRemote", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enCrossState_LoginedOnRemote")]
		enCrossState_LoginedOnRemote = 4,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enCrossState_RemoteOffline", Value=5)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enCrossState_RemoteOffline")]
		enCrossState_RemoteOffline = 5
	}
	
	/// <summary>
	/// Seven members numbered 1 to 7 without gaps and none at 0. A range check of 1 to 7 accepts
	/// exactly the defined members. The member names, including EType_Persion, are the wire names
	/// as written, so XML text must use them exactly.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EAddGuildLivenessType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EAddGuildLivenessType")]
	public enum EAddGuildLivenessType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EType_Persion", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EType_Persion")]
		EType_Persion = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EType_Salary", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EType_Salary")]
		EType_Salary = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EType_Donation", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EType_Donation")]
		EType_Donation = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EType_DungeonActive", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EType_DungeonActive")]
		EType_DungeonActive = 4,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EType_WildBossMaxDmg", Value=5)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EType_WildBossMaxDmg")]
		EType_WildBossMaxDmg = 5,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EType_WildBossLastHit", Value=6)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EType_WildBossLastHit")]
		EType_WildBossLastHit = 6,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EType_GuildFire", Value=7)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EType_GuildFire")]
		EType_GuildFire = 7
	}
	
	/// <summary>
	/// Eleven members numbered 0 to 10 without gaps. enAIDS_Invalid is 0, so an unset field of this
	/// type reads as enAIDS_Invalid rather than as any of the members 1 to 10. A range check of 1
	/// to 10 therefore accepts every member except that zero value.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EAIDungeonSettleType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EAIDungeonSettleType")]
	public enum EAIDungeonSettleType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_Invalid", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_Invalid")]
		enAIDS_Invalid = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_KillAllMonster", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_KillAllMonster")]
		enAIDS_KillAllMonster = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_KillMonster", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_KillMonster")]
		enAIDS_KillMonster = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_OpenAllBox", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_OpenAllBox")]
		enAIDS_OpenAllBox = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_OpenCollection", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_OpenCollection")]
		enAIDS_OpenCollection = 4,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_PlayerDie", Value=5)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_PlayerDie")]
		enAIDS_PlayerDie = 5,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_TimeLimit", Value=6)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_TimeLimit")]
		enAIDS_TimeLimit = 6,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_DungeonEnd_PlayerHpPercent", Value=7)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_DungeonEnd_PlayerHpPercent")]
		enAIDS_DungeonEnd_PlayerHpPercent = 7,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_PlayerHpPercent", Value=8)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_PlayerHpPercent")]
		enAIDS_PlayerHpPercent = 8,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_NoUseMagicWeapon", Value=9)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_NoUseMagicWeapon")]
		enAIDS_NoUseMagicWeapon = 9,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"enAIDS_NpcHpPercent", Value=10)]
		[global::System.Xml.Serialization.XmlEnumAttribute("enAIDS_NpcHpPercent")]
		enAIDS_NpcHpPercent = 10
	}
	
	/// <summary>
	/// Four members numbered 1 to 4 and none at 0. A cast from an int outside 1 to 4, including 0,
	/// yields a value that neither serializer can name.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EFriendAddType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EFriendAddType")]
	public enum EFriendAddType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendAddType_Friend", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendAddType_Friend")]
		EFriendAddType_Friend = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendAddType_Black", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendAddType_Black")]
		EFriendAddType_Black = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendAddType_Enemy", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendAddType_Enemy")]
		EFriendAddType_Enemy = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendAddType_Contact", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendAddType_Contact")]
		EFriendAddType_Contact = 4
	}
	
	/// <summary>
	/// The spelling EFriendCondtionType is used in the C# identifier, the contract name and the XML
	/// type name alike. Each of these wire names stays as long as its attribute string stays,
	/// whatever the C# identifier becomes. Members are numbered 1 to 4, and none is 0.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EFriendCondtionType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EFriendCondtionType")]
	public enum EFriendCondtionType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendCondtionType_Level", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendCondtionType_Level")]
		EFriendCondtionType_Level = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendCondtionType_City", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendCondtionType_City")]
		EFriendCondtionType_City = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendCondtionType_Popular", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendCondtionType_Popular")]
		EFriendCondtionType_Popular = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendCondtionType_Apply", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendCondtionType_Apply")]
		EFriendCondtionType_Apply = 4
	}
	
		
	/// <summary>
	/// Two members, 0 and 1. ECharFriendFocusState_Normal is the default of an unset field. The
	/// member prefix ECharFriendFocusState differs from the type name EFriendFocusState, and the
	/// wire names follow the member prefix as written.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EFriendFocusState")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EFriendFocusState")]
	public enum EFriendFocusState
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECharFriendFocusState_Normal", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECharFriendFocusState_Normal")]
		ECharFriendFocusState_Normal = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECharFriendFocusState_Special", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECharFriendFocusState_Special")]
		ECharFriendFocusState_Special = 1
	}
	
	/// <summary>
	/// Three members numbered 0 to 2. EFriendGatherEnergy_None is 0 and is the default for an unset
	/// field. Comparisons with &lt; or &gt; follow the order None, Gathering, Gathered.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EFriendGatherEnergyState")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EFriendGatherEnergyState")]
	public enum EFriendGatherEnergyState
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendGatherEnergy_None", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendGatherEnergy_None")]
		EFriendGatherEnergy_None = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendGatherEnergy_Gathering", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendGatherEnergy_Gathering")]
		EFriendGatherEnergy_Gathering = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendGatherEnergy_Gathered", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendGatherEnergy_Gathered")]
		EFriendGatherEnergy_Gathered = 2
	}
	
	/// <summary>
	/// Two members, 0 and 1. EFriendGiveEnergy_None is the default. The second member's wire name
	/// is EFriendGiveEnergy_Gived exactly as written.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EFriendGiveEnergyState")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EFriendGiveEnergyState")]
	public enum EFriendGiveEnergyState
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendGiveEnergy_None", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendGiveEnergy_None")]
		EFriendGiveEnergy_None = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EFriendGiveEnergy_Gived", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EFriendGiveEnergy_Gived")]
		EFriendGiveEnergy_Gived = 1
	}
	
	/// <summary>
	/// Four members numbered 0 to 3. CDT_Other is 0, so any unset or zeroed device field reads as
	/// CDT_Other rather than as a platform member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EClientDeviceType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EClientDeviceType")]
	public enum EClientDeviceType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"CDT_Other", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("CDT_Other")]
		CDT_Other = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"CDT_IOS", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("CDT_IOS")]
		CDT_IOS = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"CDT_Android", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("CDT_Android")]
		CDT_Android = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"CDT_WP8", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("CDT_WP8")]
		CDT_WP8 = 3
	}
	
	/// <summary>
	/// Ten members numbered 0 to 9 without gaps. Here the zero member is a real entry,
	/// SPEED_FACTOR, not a neutral value. A field of this type that is never assigned therefore
	/// reads as SPEED_FACTOR; for example, a new object holding such a field reports SPEED_FACTOR
	/// until something sets it.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EClientDatabasePropType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EClientDatabasePropType")]
	public enum EClientDatabasePropType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"SPEED_FACTOR", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("SPEED_FACTOR")]
		SPEED_FACTOR = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"LEVEL", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("LEVEL")]
		LEVEL = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EXP_VALUE", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EXP_VALUE")]
		EXP_VALUE = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"MAX_EXP", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("MAX_EXP")]
		MAX_EXP = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"VIP_LEVEL", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("VIP_LEVEL")]
		VIP_LEVEL = 4,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"VIP_EXP_VALUE", Value=5)]
		[global::System.Xml.Serialization.XmlEnumAttribute("VIP_EXP_VALUE")]
		VIP_EXP_VALUE = 5,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"PVP_SCORE", Value=6)]
		[global::System.Xml.Serialization.XmlEnumAttribute("PVP_SCORE")]
		PVP_SCORE = 6,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"MAX_ENERGY", Value=7)]
		[global::System.Xml.Serialization.XmlEnumAttribute("MAX_ENERGY")]
		MAX_ENERGY = 7,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"TARGET_LEVEL", Value=8)]
		[global::System.Xml.Serialization.XmlEnumAttribute("TARGET_LEVEL")]
		TARGET_LEVEL = 8,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ACCEPT_EXP", Value=9)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ACCEPT_EXP")]
		ACCEPT_EXP = 9
	}
	
		
	/// <summary>
	/// Four members numbered -1 to 2. ECPVPbattle_NotCalc is 0 and so is the default of an unset
	/// field, while ECPVPbattle_NotFind sits below it.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ECouplePVPBattleRst")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ECouplePVPBattleRst")]
	public enum ECouplePVPBattleRst
	{
			
		/// <summary>
		/// This is the only negative value in the namespace. Protobuf encodes a negative int32 enum
		/// value sign-extended as a ten-byte varint, so this member takes ten bytes on the wire,
		/// while each other member shown fits in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECPVPbattle_NotFind", Value=-1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECPVPbattle_NotFind")]
		ECPVPbattle_NotFind = -1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECPVPbattle_NotCalc", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECPVPbattle_NotCalc")]
		ECPVPbattle_NotCalc = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECPVPbattle_Win", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECPVPbattle_Win")]
		ECPVPbattle_Win = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECPVPbattle_Lose", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECPVPbattle_Lose")]
		ECPVPbattle_Lose = 2
	}
	
	/// <summary>
	/// Numbers are 1, 2 and 10, with nothing from 3 to 9 and nothing at 0. A bounds check of value
	/// &gt;= ECPVPDungeon_Rise and value &lt;= ECPVPDungeon_End accepts (ECouplePVPDungeonType)5,
	/// even though 5 has no member. Enum.IsDefined tells such gaps apart from the three real
	/// values.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ECouplePVPDungeonType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ECouplePVPDungeonType")]
	public enum ECouplePVPDungeonType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECPVPDungeon_Rise", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECPVPDungeon_Rise")]
		ECPVPDungeon_Rise = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECPVPDungeon_Brutality", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECPVPDungeon_Brutality")]
		ECPVPDungeon_Brutality = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECPVPDungeon_End", Value=10)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECPVPDungeon_End")]
		ECPVPDungeon_End = 10
	}
	
	
		
	/// <summary>
	/// Five members numbered 0 to 4 without gaps. EBattilefieldTower_NULL is 0 and is the value of
	/// any unset field. The wire names use the member spelling EBattilefieldTower as written, not
	/// the type name.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EBattlefieldTowerStatus")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EBattlefieldTowerStatus")]
	public enum EBattlefieldTowerStatus
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EBattilefieldTower_NULL", Value=0)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EBattilefieldTower_NULL")]
		EBattilefieldTower_NULL = 0,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EBattilefieldTower_Init", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EBattilefieldTower_Init")]
		EBattilefieldTower_Init = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EBattilefieldTower_Count", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EBattilefieldTower_Count")]
		EBattilefieldTower_Count = 2,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EBattilefieldTower_Danger", Value=3)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EBattilefieldTower_Danger")]
		EBattilefieldTower_Danger = 3,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"EBattilefieldTower_Damage", Value=4)]
		[global::System.Xml.Serialization.XmlEnumAttribute("EBattilefieldTower_Damage")]
		EBattilefieldTower_Damage = 4
	}
	
	/// <summary>
	/// Two members, 1 and 2, and none at 0. A zeroed value therefore matches neither
	/// ECONSIGNACTION_ADD nor ECONSIGNACTION_DEL.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EConsignActionType")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EConsignActionType")]
	public enum EConsignActionType
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECONSIGNACTION_ADD", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECONSIGNACTION_ADD")]
		ECONSIGNACTION_ADD = 1,
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"ECONSIGNACTION_DEL", Value=2)]
		[global::System.Xml.Serialization.XmlEnumAttribute("ECONSIGNACTION_DEL")]
		ECONSIGNACTION_DEL = 2
	}
	
			
	/// <summary>
	/// A single member numbered 1. The only defined value is 1, and default(EActivity), which is 0,
	/// matches no member, so a zeroed field is not eActivity_CrossServerBattle.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EActivity")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="EActivity")]
	public enum EActivity
	{
			
		[global::ProtoBuf.ProtoEnumAttribute(Name=@"eActivity_CrossServerBattle", Value=1)]
		[global::System.Xml.Serialization.XmlEnumAttribute("eActivity_CrossServerBattle")]
		eActivity_CrossServerBattle = 1
	}
	
}
