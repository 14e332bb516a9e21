/*
 * Describes an arena participant for protobuf-net and XmlSerializer. PBCharPetPVPRankInfo carries
 * ids, name, char_role, gender, level, icon, the is_robot flag, rank, gateway and camp as scalar
 * fields 1 to 7 and 10 to 13. It also nests two repeated fields, 8 and 9: pet_info_list of
 * PBPetBattleInfoOne and robot_pet_info_list of PBRobotPetInfo. PBRobotPetInfo is the element type
 * of that second list, one pet per entry with its entity id, sheet key, level and score. Every
 * scalar defaults to 0, false or empty and is then left off the wire, so a participant with all
 * defaults encodes to just its list entries.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBRobotPetInfo"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBRobotPetInfo")]
	public class PBRobotPetInfo : global::ProtoBuf.IExtensible
	{
		public PBRobotPetInfo() {}
		
		/// <summary>
		/// pet_entity_id is a ulong varint, so any value up to 2^64-1 fits, and 0 is treated as
		/// absent because it equals the DefaultValue.
		/// </summary>
		private ulong _pet_entity_id;
		[XmlAttribute("pet_entity_id")]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="pet_entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong pet_entity_id
		{
			get { return _pet_entity_id; }
			set { _pet_entity_id = value; }
		}

		/// <summary>
		/// Starts as string.Empty, matching DefaultValue(""), so an empty sheet is not written; a
		/// null assignment is skipped by both serializers too and reads back as an empty string.
		/// </summary>
		private string _pet_sheet = string.Empty;
		[XmlAttribute("pet_sheet")]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="pet_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string pet_sheet
		{
			get { return _pet_sheet; }
			set { _pet_sheet = value; }
		}

		private int _pet_level;
		[DefaultValue(default(int))]
		[XmlAttribute("pet_level")]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="pet_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pet_level
		{
			get { return _pet_level; }
			set { _pet_level = value; }
		}

		/// <summary>
		/// A signed score in TwosComplement: 1 to 127 take one byte, but any negative score takes
		/// ten.
		/// </summary>
		private int _pet_battle_score;
		[XmlAttribute("pet_battle_score")]
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="pet_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pet_battle_score
		{
			get { return _pet_battle_score; }
			set { _pet_battle_score = value; }
		}
		/// <summary>
		/// Holds fields this build does not know; protobuf-net fills it on read and writes it back
		/// on serialize, so a PBRobotPetInfo passed on keeps those fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One ranked participant; PBBattleRecord.player_info uses this type as well.
	/// </summary>
	[XmlType(TypeName="PBCharPetPVPRankInfo"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBCharPetPVPRankInfo")]
	public class PBCharPetPVPRankInfo : global::ProtoBuf.IExtensible
	{
		public PBCharPetPVPRankInfo() {}
		
		private uint _role_id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[XmlAttribute("role_id")]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}

		private string _char_name = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		[XmlAttribute("char_name")]
		public string char_name
		{
			get { return _char_name; }
			set { _char_name = value; }
		}

		private int _char_role;
		/// <summary>
		/// char_role, char_gender and char_level use ZigZag, unlike the TwosComplement ids, so the
		/// peer must decode them as sint32: a level of 5 is sent as 10, and a plain int32 reader
		/// would see 10.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="char_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("char_role")]
		public int char_role
		{
			get { return _char_role; }
			set { _char_role = value; }
		}

		private int _char_gender;
		[XmlAttribute("char_gender")]
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="char_gender", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int char_gender
		{
			get { return _char_gender; }
			set { _char_gender = value; }
		}

		private int _char_level;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="char_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("char_level")]
		public int char_level
		{
			get { return _char_level; }
			set { _char_level = value; }
		}

		private string _head_icon = string.Empty;
		[DefaultValue("")]
		[XmlAttribute("head_icon")]
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string head_icon
		{
			get { return _head_icon; }
			set { _head_icon = value; }
		}

		/// <summary>
		/// false is the default and is not written, so only entries with is_robot true spend bytes
		/// on this flag, two with the tag.
		/// </summary>
		private bool _is_robot;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="is_robot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		[XmlAttribute("is_robot")]
		public bool is_robot
		{
			get { return _is_robot; }
			set { _is_robot = value; }
		}

		/// <summary>
		/// Field 8 is repeated, so each PBPetBattleInfoOne goes out as its own length-prefixed
		/// field-8 entry; the list starts empty, so callers need no null check unless someone
		/// assigns null.
		/// </summary>
		private List<PBPetBattleInfoOne> _pet_info_list = new List<PBPetBattleInfoOne>();
		[XmlElement("pet_info_list", Order=8)]
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="pet_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PBPetBattleInfoOne> pet_info_list
		{
			get { return _pet_info_list; }
			set { _pet_info_list = value; }
		}

		/// <summary>
		/// Same layout as pet_info_list but as field 9 with PBRobotPetInfo entries; the two lists
		/// are independent, and either or both may be filled or empty.
		/// </summary>
		private List<PBRobotPetInfo> _robot_pet_info_list = new List<PBRobotPetInfo>();
		[XmlElement("robot_pet_info_list", Order=9)]
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="robot_pet_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PBRobotPetInfo> robot_pet_info_list
		{
			get { return _robot_pet_info_list; }
			set { _robot_pet_info_list = value; }
		}

		/// <summary>
		/// rank 0 is the default and is left off the wire, so a receiver sees 0 both for rank 0 and
		/// for a rank never set.
		/// </summary>
		private uint _rank;
		[DefaultValue(default(uint))]
		[XmlAttribute("rank")]
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private uint _gateway_id;
		[XmlAttribute("gateway_id")]
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}

		private uint _camp_id;
		[XmlAttribute("camp_id")]
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name="camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}

		/// <summary>
		/// char_id is a 64-bit value alongside the 32-bit role_id in field 1; both are plain
		/// varints, and a char_id above 2^32 takes five or more bytes.
		/// </summary>
		private ulong _char_id;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name="char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("char_id")]
		[DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
