/*
 * Defines message and configuration types that XmlSerializer and protobuf-net can both read and
 * write, with no logic beyond property storage. Every class carries the ProtoContract and XmlType
 * attributes. Only members with a ProtoMember number take part in the protobuf form; the other
 * members are carried only by XmlSerializer. Each class also keeps a private IExtension slot, so
 * fields that protobuf-net reads but the class does not declare are kept and written back out.
 * Types nest as data, with no shared state: PBMsgCropsListResponse holds PBCropsInfo entries,
 * which hold member and applicant lists, and PBWestRegionNPCGroup holds pairs, bosses and one
 * show-info with show items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
	/// <summary>
	/// None of this type's properties has a ProtoMember number, so protobuf-net writes no declared
	/// fields for it and its content travels only through XmlSerializer.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBWestRegionNPCGroup"), ProtoContract(Name = @"PBWestRegionNPCGroup")]
	public class PBWestRegionNPCGroup : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to build instances while reading,
		/// and protobuf-net uses the same constructor, so each type here keeps one.
		/// </summary>
		public PBWestRegionNPCGroup() {}
		
		private int _suggest_power = default(int);
		private int _born_line = default(int);
		private int _born_mapid = default(int);
		/// <summary>
		/// Starts null, so no award_item element appears until a caller assigns one; the two lists
		/// instead start empty and are never null after construction.
		/// </summary>
		private PBWestRegionShowInfo _award_item = null;
		/// <summary>
		/// Stays null until protobuf-net meets a field number this type does not declare, or until
		/// code asks for it with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// XmlSerializer writes elements in Order sequence 1, 5, 8, whatever the declaration order.
		/// Once one element has an Order, every element in the type must have one, so a new list or
		/// child element added here needs an Order value too; attributes are exempt.
		/// </summary>
		[XmlElement("group_info", Order = 1)]
		public System.Collections.Generic.List<PBWestRegionNPCPair> group_info {get; set;} = new System.Collections.Generic.List<PBWestRegionNPCPair>();

		/// <summary>
		/// With DefaultValue 0, XmlSerializer leaves the attribute out when the value is 0. Reading
		/// XML without it leaves the field at its initializer, also 0, so zero still round-trips.
		/// </summary>
		[DefaultValue(default(int))]
		[XmlAttribute("suggest_power")]
		public int suggest_power
		{
			get { return _suggest_power; }
			set { _suggest_power = value; }
		}
		/// <summary>
		/// Initialised to empty rather than null, so an object built in code or read from XML
		/// without this attribute gives "" instead of null. An empty value matches DefaultValue and
		/// is not written.
		/// </summary>
		[XmlAttribute("target_dungeon")]
		[DefaultValue("")]
		public string target_dungeon {get; set;} = string.Empty;

		[XmlAttribute("creature_title")]
		[DefaultValue("")]
		public string creature_title {get; set;} = string.Empty;

		[XmlElement("boss_info", Order = 5)]
		public System.Collections.Generic.List<PBWestRegionBoss> boss_info {get; set;} = new System.Collections.Generic.List<PBWestRegionBoss>();

		[XmlAttribute("born_line")]
		[DefaultValue(default(int))]
		public int born_line
		{
			get { return _born_line; }
			set { _born_line = value; }
		}
		[DefaultValue(default(int))]
		[XmlAttribute("born_mapid")]
		public int born_mapid
		{
			get { return _born_mapid; }
			set { _born_mapid = value; }
		}
		[DefaultValue(null)]
		[XmlElement("award_item", Order = 8)]
		public PBWestRegionShowInfo award_item
		{
			get { return _award_item; }
			set { _award_item = value; }
		}
		/// <summary>
		/// protobuf-net calls this while reading to store unknown fields and while writing to
		/// replay them. Passing the field by ref lets Extensible create the buffer on first need
		/// and keep it on this instance; with createIfMissing false the result can be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// Both properties have numbers, so unlike the group that holds it, this pair fully takes part
	/// in protobuf: tag 1 as a ZigZag int and tag 2 as a length-prefixed string.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBWestRegionNPCPair"), ProtoContract(Name = @"PBWestRegionNPCPair")]
	public class PBWestRegionNPCPair : global::ProtoBuf.IExtensible
	{
		public PBWestRegionNPCPair() {}
		
		private int _group_id = default(int);
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// ZigZag maps 0 to 0, -1 to 1, 1 to 2 and -2 to 3, so a small negative group_id fits in
		/// one byte instead of the ten a plain varint needs. Readers must use the same format, so
		/// changing DataFormat alters the wire bytes.
		/// </summary>
		[DefaultValue(default(int))]
		[XmlAttribute("group_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int group_id
		{
			get { return _group_id; }
			set { _group_id = value; }
		}
		[XmlAttribute("group_name")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string group_name {get; set;} = string.Empty;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// None of the three strings has a proto number, so boss data reaches only XML, and empty
	/// strings are left out of the output there.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBWestRegionBoss"), ProtoContract(Name = @"PBWestRegionBoss")]
	public class PBWestRegionBoss : global::ProtoBuf.IExtensible
	{
		public PBWestRegionBoss() {}
		

		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("boss_sheetid")]
		[DefaultValue("")]
		public string boss_sheetid {get; set;} = string.Empty;

		[DefaultValue("")]
		[XmlAttribute("desc")]
		public string desc {get; set;} = string.Empty;

		[XmlAttribute("icon_name")]
		[DefaultValue("")]
		public string icon_name {get; set;} = string.Empty;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// Wraps a single list, so award_item is written as one element that directly contains repeated
	/// show_item elements, with no extra wrapper around the list.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBWestRegionShowInfo"), ProtoContract(Name = @"PBWestRegionShowInfo")]
	public class PBWestRegionShowInfo : global::ProtoBuf.IExtensible
	{
		public PBWestRegionShowInfo() {}
		

		private global::ProtoBuf.IExtension extensionObject;

		[XmlElement("show_item", Order = 1)]
		public System.Collections.Generic.List<PBWestRegionShowItem> show_item {get; set;} = new System.Collections.Generic.List<PBWestRegionShowItem>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	[Serializable, XmlType(TypeName = "PBWestRegionShowItem"), ProtoContract(Name = @"PBWestRegionShowItem")]
	public class PBWestRegionShowItem : global::ProtoBuf.IExtensible
	{
		public PBWestRegionShowItem() {}
		

		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("sheetid")]
		[DefaultValue("")]
		public string sheetid {get; set;} = string.Empty;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// Over protobuf only map_id is written, at tag 1. The postions list has no number, so its
	/// entries appear only in XML, as repeated postions elements.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBWestRegionPostions"), ProtoContract(Name = @"PBWestRegionPostions")]
	public class PBWestRegionPostions : global::ProtoBuf.IExtensible
	{
		public PBWestRegionPostions() {}
		
		private int _map_id = default(int);
		private global::ProtoBuf.IExtension extensionObject;

		[DefaultValue(default(int))]
		[XmlAttribute("map_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int map_id
		{
			get { return _map_id; }
			set { _map_id = value; }
		}
		[XmlElement("postions", Order = 2)]
		public System.Collections.Generic.List<PBAIVector> postions {get; set;} = new System.Collections.Generic.List<PBAIVector>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Each entry of item_list goes out as its own tag 1 length-delimited record, and an empty list
	/// writes nothing. When protobuf-net merges into an existing instance, it appends entries to
	/// the list already present instead of replacing them.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBItemTimesLimitCfg"), ProtoContract(Name = @"PBItemTimesLimitCfg")]
	public class PBItemTimesLimitCfg : global::ProtoBuf.IExtensible
	{
		public PBItemTimesLimitCfg() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("item_list", Order = 1)]
		public System.Collections.Generic.List<PBItemTimesLimitValue> item_list {get; set;} = new System.Collections.Generic.List<PBItemTimesLimitValue>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// sheet_id has no number and tag 1 is not used by this type, so over protobuf an entry carries
	/// only times. A message that does hold a tag 1 puts that value in the extension object, not in
	/// sheet_id.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBItemTimesLimitValue"), ProtoContract(Name = @"PBItemTimesLimitValue")]
	public class PBItemTimesLimitValue : global::ProtoBuf.IExtensible
	{
		public PBItemTimesLimitValue() {}
		
		private uint _times = default(uint);
		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("sheet_id")]
		[DefaultValue("")]
		public string sheet_id {get; set;} = string.Empty;

		/// <summary>
		/// TwosComplement on an unsigned value is a plain varint: 5 takes one byte, and 300 takes
		/// two bytes, AC 02. A value of 0 matches DefaultValue and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("times")]
		public uint times
		{
			get { return _times; }
			set { _times = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// corps_name at tag 1 is the only field. An empty name matches DefaultValue and is not
	/// written, so a request with an empty name and a request with no name produce the same bytes.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBMsgCreateCorpsRequest"), ProtoContract(Name = @"PBMsgCreateCorpsRequest")]
	public class PBMsgCreateCorpsRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgCreateCorpsRequest() {}
		
		
		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("corps_name")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"corps_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string corps_name {get; set;} = string.Empty;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


	/// <summary>
	/// A ret_code of 0 is not written and reads back as 0, so a zero result and a missing field
	/// cannot be told apart. Non-zero codes, including negatives, go out as ZigZag varints.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBMsgCreateCropsResponse"), ProtoContract(Name = @"PBMsgCreateCropsResponse")]
	public class PBMsgCreateCropsResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgCreateCropsResponse() {}
		
		private int _ret_code = default(int);
		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("ret_code")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


	/// <summary>
	/// Declares no fields, so protobuf-net writes it as zero bytes unless extension data was kept
	/// from an earlier read. The message type itself is the whole request.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBMsgExitCropRequest"), ProtoContract(Name = @"PBMsgExitCropRequest")]
	public class PBMsgExitCropRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgExitCropRequest() {}
		
		
		private global::ProtoBuf.IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


	/// <summary>
	/// Has the same layout as PBMsgCreateCropsResponse, a ZigZag int at tag 1, so bytes from one
	/// decode as the other. Nothing in the payload says which type it is.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBMsgExitCropResponse"), ProtoContract(Name = @"PBMsgExitCropResponse")]
	public class PBMsgExitCropResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgExitCropResponse() {}
		
		private int _ret_code = default(int);
		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("ret_code")]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Numbered fields are 1 to 6, 9, 13 and 14, and this class does not use 7, 8 or 10 to 12.
	/// head_icon, camp_id, vpa, vpb and vpc have no number and reach only XML, so over protobuf
	/// they read back as empty or zero.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBCropsMemberInfo"), ProtoContract(Name = @"PBCropsMemberInfo")]
	public class PBCropsMemberInfo : global::ProtoBuf.IExtensible
	{
		public PBCropsMemberInfo() {}
		
		private uint _role_id = default(uint);
		private ulong _char_id = default(ulong);
		private int _char_role = default(int);
		private int _char_gender = default(int);
		private int _char_level = default(int);
		private uint _camp_id = default(uint);
		private uint _battle_score = default(uint);
		private ulong _vpa = default(ulong);
		private ulong _vpb = default(ulong);
		private ulong _vpc = default(ulong);
		private uint _sheet_id = default(uint);
		private global::ProtoBuf.IExtension extensionObject;
		[DefaultValue(default(uint))]
		[XmlAttribute("role_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		/// <summary>
		/// As an unsigned 64-bit varint, char_id takes one byte for values under 128, growing to
		/// ten bytes for the largest values.
		/// </summary>
		[DefaultValue(default(ulong))]
		[XmlAttribute("char_id")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		[XmlAttribute("char_name")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string char_name {get; set;} = string.Empty;

		[XmlAttribute("char_role")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int char_role
		{
			get { return _char_role; }
			set { _char_role = value; }
		}
		[DefaultValue(default(int))]
		[XmlAttribute("char_gender")]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_gender", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int char_gender
		{
			get { return _char_gender; }
			set { _char_gender = value; }
		}
		[XmlAttribute("char_level")]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int char_level
		{
			get { return _char_level; }
			set { _char_level = value; }
		}
		[XmlAttribute("head_icon")]
		[DefaultValue("")]
		public string head_icon {get; set;} = string.Empty;

		[DefaultValue(default(uint))]
		[XmlAttribute("camp_id")]
		public uint camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		[DefaultValue(default(uint))]
		[XmlAttribute("battle_score")]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battle_score
		{
			get { return _battle_score; }
			set { _battle_score = value; }
		}
		/// <summary>
		/// No proto number, so this value reaches only XML; a protobuf reader of this type leaves
		/// it at 0.
		/// </summary>
		[DefaultValue(default(ulong))]
		[XmlAttribute("vpa")]
		public ulong vpa
		{
			get { return _vpa; }
			set { _vpa = value; }
		}
		[DefaultValue(default(ulong))]
		[XmlAttribute("vpb")]
		public ulong vpb
		{
			get { return _vpb; }
			set { _vpb = value; }
		}
		[XmlAttribute("vpc")]
		[DefaultValue(default(ulong))]
		public ulong vpc
		{
			get { return _vpc; }
			set { _vpc = value; }
		}
		/// <summary>
		/// Tag 13 leaves a gap after 9, so a field added later must take a number not listed in
		/// this class's ProtoMember attributes, or old and new readers would decode it as the wrong
		/// field.
		/// </summary>
		[XmlAttribute("sheet_id")]
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint sheet_id
		{
			get { return _sheet_id; }
			set { _sheet_id = value; }
		}
		/// <summary>
		/// Tag 14 here has no matching number in PBCropApplicantInfo. Member bytes decoded as an
		/// applicant therefore keep the guild name in the extension object rather than in the
		/// property.
		/// </summary>
		[XmlAttribute("guild_name")]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string guild_name {get; set;} = string.Empty;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// Has the same properties as PBCropsMemberInfo except vpa, vpb, vpc and sheet_id, and is a
	/// separate type so that PBCropsInfo can keep applicants apart from members in their own list.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBCropApplicantInfo"), ProtoContract(Name = @"PBCropApplicantInfo")]
	public class PBCropApplicantInfo : global::ProtoBuf.IExtensible
	{
		public PBCropApplicantInfo() {}
		
		private uint _role_id = default(uint);
		private ulong _char_id = default(ulong);
		private int _char_role = default(int);
		private int _char_gender = default(int);
		private int _char_level = default(int);
		private uint _camp_id = default(uint);
		private uint _battle_score = default(uint);
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Uses the same numbers as PBCropsMemberInfo for the fields both types share, so tags 1
		/// to 6 and 9 decode the same way in either type. guild_name has no number here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("role_id")]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		[XmlAttribute("char_id")]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		[XmlAttribute("char_name")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string char_name {get; set;} = string.Empty;

		[XmlAttribute("char_role")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int char_role
		{
			get { return _char_role; }
			set { _char_role = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_gender", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("char_gender")]
		public int char_gender
		{
			get { return _char_gender; }
			set { _char_gender = value; }
		}
		[XmlAttribute("char_level")]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int char_level
		{
			get { return _char_level; }
			set { _char_level = value; }
		}
		[XmlAttribute("head_icon")]
		[DefaultValue("")]
		public string head_icon {get; set;} = string.Empty;

		[DefaultValue(default(uint))]
		[XmlAttribute("camp_id")]
		public uint camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		[XmlAttribute("battle_score")]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint battle_score
		{
			get { return _battle_score; }
			set { _battle_score = value; }
		}
		/// <summary>
		/// A tag 14 arriving here goes to the extension object, so this property is filled only by
		/// XML or by code setting it directly.
		/// </summary>
		[DefaultValue("")]
		[XmlAttribute("guild_name")]
		public string guild_name {get; set;} = string.Empty;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// Every property is numbered, 1 to 9, so the whole corps record travels over protobuf.
	/// rank_grade is the only signed value and uses ZigZag; the ids and scores are unsigned
	/// varints.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBCropsInfo"), ProtoContract(Name = @"PBCropsInfo")]
	public class PBCropsInfo : global::ProtoBuf.IExtensible
	{
		public PBCropsInfo() {}
		
		private ulong _crops_id = default(ulong);
		private uint _score = default(uint);
		private uint _history_score = default(uint);
		private int _rank_grade = default(int);
		private uint _master_role_id = default(uint);
		private global::ProtoBuf.IExtension extensionObject;
		[DefaultValue(default(ulong))]
		[XmlAttribute("crops_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crops_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong crops_id
		{
			get { return _crops_id; }
			set { _crops_id = value; }
		}
		[XmlAttribute("crops_name")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crops_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string crops_name {get; set;} = string.Empty;

		[DefaultValue(default(uint))]
		[XmlAttribute("score")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint score
		{
			get { return _score; }
			set { _score = value; }
		}
		[XmlAttribute("history_score")]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"history_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint history_score
		{
			get { return _history_score; }
			set { _history_score = value; }
		}
		[DefaultValue(default(int))]
		[XmlAttribute("rank_grade")]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank_grade", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int rank_grade
		{
			get { return _rank_grade; }
			set { _rank_grade = value; }
		}
		[DefaultValue(default(uint))]
		[XmlAttribute("master_role_id")]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"master_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint master_role_id
		{
			get { return _master_role_id; }
			set { _master_role_id = value; }
		}
		[DefaultValue("")]
		[XmlAttribute("master_name")]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"master_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string master_name {get; set;} = string.Empty;

		/// <summary>
		/// Each member goes out as its own tag 8 sub-message, and each applicant as tag 9. In XML,
		/// Order 8 and 9 place all member elements before any applicants element.
		/// </summary>
		[XmlElement("member", Order = 8)]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<PBCropsMemberInfo> member {get; set;} = new System.Collections.Generic.List<PBCropsMemberInfo>();

		[XmlElement("applicants", Order = 9)]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"applicants", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<PBCropApplicantInfo> applicants {get; set;} = new System.Collections.Generic.List<PBCropApplicantInfo>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// is_friend_crop has no proto number, so over protobuf the flag is not written and reads back
	/// false; only XML carries it.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBMsgCropsListRequest"), ProtoContract(Name = @"PBMsgCropsListRequest")]
	public class PBMsgCropsListRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgCropsListRequest() {}
		
		private bool _is_friend_crop = default(bool);
		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("is_friend_crop")]
		[DefaultValue(default(bool))]
		public bool is_friend_crop
		{
			get { return _is_friend_crop; }
			set { _is_friend_crop = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


	/// <summary>
	/// A response carries ret_code at tag 1 followed by one tag 2 record per corps. An empty
	/// crops_list writes nothing, so a zero code with no corps encodes as an empty message.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBMsgCropsListResponse"), ProtoContract(Name = @"PBMsgCropsListResponse")]
	public class PBMsgCropsListResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgCropsListResponse() {}
		
		private int _ret_code = default(int);
		private global::ProtoBuf.IExtension extensionObject;
		[XmlAttribute("ret_code")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		[XmlElement("crops_list", Order = 2)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crops_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<PBCropsInfo> crops_list {get; set;} = new System.Collections.Generic.List<PBCropsInfo>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Like the exit request, it declares no fields and encodes to zero bytes unless unknown fields
	/// were kept from an earlier read.
	/// </summary>
	[Serializable, XmlType(TypeName = "PBMsgCropRankListRequest"), ProtoContract(Name = @"PBMsgCropRankListRequest")]
	public class PBMsgCropRankListRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgCropRankListRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
