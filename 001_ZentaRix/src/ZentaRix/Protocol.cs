/*
 * Declares the messages for gate registration by camp, cross-state reports and their callbacks,
 * gateway-down and role-kick notices, database start requests and results, and consignment tip,
 * listing, reward and own-list queries. Every class is a passive property bag mapped for both
 * protobuf-net and XmlSerializer. Request and reply pairs share field names such as request_id,
 * char_id and consign_id, so a reply can be matched to what was sent. Scalars start at their type
 * default, lists start empty, and each class keeps a lazily created store for unrecognised fields.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using pb;
using System;
using System.Collections.Generic;

namespace ZentaRix
{
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBEgsToGateRegisterRequest"), global::ProtoBuf.ProtoContract(Name = @"PBEgsToGateRegisterRequest")]
	public partial class PBEgsToGateRegisterRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// camp_id is field 1 in ZigZag form. A registration for camp 0 sends no field, and the
		/// receiver falls back to the default 0, so on the wire 0 looks the same as an absent
		/// value.
		/// </summary>
		private int _camp_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"camp_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("camp_id")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int camp_id
		{
			get { return _camp_id; }
			set { _camp_id = value; }
		}
		/// <summary>
		/// Unknown fields met while decoding are kept here and written back on re-encode. The store
		/// is created only when GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBEgsToGateRegisterResponse"), global::ProtoBuf.ProtoContract(Name = @"PBEgsToGateRegisterResponse")]
	public partial class PBEgsToGateRegisterResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code = default(int);
		/// <summary>
		/// Result of the registration. ZigZag lets a negative code such as -2 travel as the single
		/// byte 3, and 0 is left off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCrossStateReport"), global::ProtoBuf.ProtoContract(Name = @"PBMsgCrossStateReport")]
	public partial class PBMsgCrossStateReport : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The report and PBMsgCrossStateReportCallBack declare request_id with the same name and
		/// type, a uint from 0 to 4294967295, and it is the only scalar the two share.
		/// </summary>
		private uint _request_id = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("request_id")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint request_id
		{
			get { return _request_id; }
			set { _request_id = value; }
		}
		/// <summary>
		/// Starts at enCrossState_Normal, which is also its DefaultValue, so XmlSerializer writes
		/// cross_state only when it holds another ECrossStatus member.
		/// </summary>
		private ECrossStatus _cross_state = ECrossStatus.enCrossState_Normal;
		[global::System.Xml.Serialization.XmlAttribute("cross_state")]
		[global::System.ComponentModel.DefaultValue(ECrossStatus.enCrossState_Normal)]
		public ECrossStatus cross_state
		{
			get { return _cross_state; }
			set { _cross_state = value; }
		}
		private uint _role_id = default(uint);
		/// <summary>
		/// TwosComplement on a uint is a plain varint. A role_id of 300 becomes the two bytes 0xAC
		/// 0x02, and values up to 127 fit in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _from_gateway_id = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("from_gateway_id")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint from_gateway_id
		{
			get { return _from_gateway_id; }
			set { _from_gateway_id = value; }
		}
		/// <summary>
		/// Nested message that starts null. With DefaultValue(null), XmlSerializer emits no param
		/// element until one is assigned, so readers must check for null before using it. Order 5
		/// fixes its place among the XML elements.
		/// </summary>
		private PBBianJingTPResponse _param = null;
		[global::System.Xml.Serialization.XmlElement("param", Order = 5)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBBianJingTPResponse param
		{
			get { return _param; }
			set { _param = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgCrossStateReportCallBack"), global::ProtoBuf.ProtoContract(Name = @"PBMsgCrossStateReportCallBack")]
	public partial class PBMsgCrossStateReportCallBack : global::ProtoBuf.IExtensible
	{
		private uint _request_id = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("request_id")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint request_id
		{
			get { return _request_id; }
			set { _request_id = value; }
		}
		/// <summary>
		/// Has the same PBBianJingTPResponse type as the report's param, so one instance can be
		/// assigned across directly. Order 2 places it after any lower-ordered elements in the XML.
		/// </summary>
		private PBBianJingTPResponse _param = null;
		[global::System.Xml.Serialization.XmlElement("param", Order = 2)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBBianJingTPResponse param
		{
			get { return _param; }
			set { _param = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgGatewayDownNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgGatewayDownNotice")]
	public partial class PBMsgGatewayDownNotice : global::ProtoBuf.IExtensible
	{
		private uint _gateway_id = default(uint);
		/// <summary>
		/// Field 1 as a plain varint. A notice for gateway 0 matches the default, so it arrives
		/// with no fields, and the receiver reads 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("gateway_id")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgKickRoleListNotice"), global::ProtoBuf.ProtoContract(Name = @"PBMsgKickRoleListNotice")]
	public partial class PBMsgKickRoleListNotice : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts as an empty list so callers can Add without a null check; the setter accepts any
		/// list, including null. Field 1 is repeated without packing, so three ids are written as
		/// three tag-and-varint pairs. In XML, XmlElement on a list writes each id as its own
		/// role_id element directly under the message.
		/// </summary>
		private global::System.Collections.Generic.List<uint> _role_id = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlElement("role_id", Order = 1)]
		public System.Collections.Generic.List<uint> role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgStartDBRequest"), global::ProtoBuf.ProtoContract(Name = @"PBMsgStartDBRequest")]
	public partial class PBMsgStartDBRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts at enDBOpType_Save, the same value that DefaultValue names, so a save request
		/// writes no field 1. TwosComplement sends the enum's underlying integer as a plain varint.
		/// </summary>
		private EDBOpType _op_type = EDBOpType.enDBOpType_Save;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("op_type")]
		[global::System.ComponentModel.DefaultValue(EDBOpType.enDBOpType_Save)]
		public EDBOpType op_type
		{
			get { return _op_type; }
			set { _op_type = value; }
		}
		/// <summary>
		/// The gateway ids here are int, while PBMsgGatewayDownNotice and PBMsgCrossStateReport
		/// hold them as uint, so copying between them needs an explicit cast.
		/// </summary>
		private int _src_gateway_id = default(int);
		[global::System.Xml.Serialization.XmlAttribute("src_gateway_id")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int src_gateway_id
		{
			get { return _src_gateway_id; }
			set { _src_gateway_id = value; }
		}
		private int _src_camp_type = default(int);
		[global::System.Xml.Serialization.XmlAttribute("src_camp_type")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int src_camp_type
		{
			get { return _src_camp_type; }
			set { _src_camp_type = value; }
		}
		private int _dst_gateway_id = default(int);
		[global::System.Xml.Serialization.XmlAttribute("dst_gateway_id")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dst_gateway_id
		{
			get { return _dst_gateway_id; }
			set { _dst_gateway_id = value; }
		}
		/// <summary>
		/// Defaults to enDBKeyType_Char, which is also the DefaultValue, so XmlSerializer omits
		/// key_type until another EDBKeyType member is set.
		/// </summary>
		private EDBKeyType _key_type = EDBKeyType.enDBKeyType_Char;
		[global::System.Xml.Serialization.XmlAttribute("key_type")]
		[global::System.ComponentModel.DefaultValue(EDBKeyType.enDBKeyType_Char)]
		public EDBKeyType key_type
		{
			get { return _key_type; }
			set { _key_type = value; }
		}
		/// <summary>
		/// A ulong key from 0 to 18446744073709551615; 0 matches the default and is left out of the
		/// XML.
		/// </summary>
		private ulong _key = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("key")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// pb_name and pb_data both start as string.Empty rather than null, and XmlSerializer omits
		/// each one while it is empty because its DefaultValue is "".
		/// </summary>
		private string _pb_name = string.Empty;
		[global::System.Xml.Serialization.XmlAttribute("pb_name")]
		[global::System.ComponentModel.DefaultValue("")]
		public string pb_name
		{
			get { return _pb_name; }
			set { _pb_name = value; }
		}
		private string _pb_data = string.Empty;
		[global::System.Xml.Serialization.XmlAttribute("pb_data")]
		[global::System.ComponentModel.DefaultValue("")]
		public string pb_data
		{
			get { return _pb_data; }
			set { _pb_data = value; }
		}
		/// <summary>
		/// PBMsgStartDBResponse carries a request_id and an op_type with the same names and types,
		/// so a result can be paired with the request it answers.
		/// </summary>
		private uint _request_id = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("request_id")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint request_id
		{
			get { return _request_id; }
			set { _request_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgStartDBResponse"), global::ProtoBuf.ProtoContract(Name = @"PBMsgStartDBResponse")]
	public partial class PBMsgStartDBResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Plain int with default 0. An absent result_state reads back as 0, and negative values
		/// are stored unchanged.
		/// </summary>
		private int _result_state = default(int);
		[global::System.Xml.Serialization.XmlAttribute("result_state")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result_state
		{
			get { return _result_state; }
			set { _result_state = value; }
		}
		/// <summary>
		/// Uses the same default as the request's op_type, so a response for a save omits the
		/// attribute exactly as the request does.
		/// </summary>
		private EDBOpType _op_type = EDBOpType.enDBOpType_Save;
		[global::System.Xml.Serialization.XmlAttribute("op_type")]
		[global::System.ComponentModel.DefaultValue(EDBOpType.enDBOpType_Save)]
		public EDBOpType op_type
		{
			get { return _op_type; }
			set { _op_type = value; }
		}
		private uint _request_id = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("request_id")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint request_id
		{
			get { return _request_id; }
			set { _request_id = value; }
		}
		/// <summary>
		/// Starts empty; XmlSerializer writes result_data only when it holds at least one
		/// character.
		/// </summary>
		private string _result_data = string.Empty;
		[global::System.Xml.Serialization.XmlAttribute("result_data")]
		[global::System.ComponentModel.DefaultValue("")]
		public string result_data
		{
			get { return _result_data; }
			set { _result_data = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBConsignTipRequire"), global::ProtoBuf.ProtoContract(Name = @"PBConsignTipRequire")]
	public partial class PBConsignTipRequire : global::ProtoBuf.IExtensible
	{
		private ulong _char_id = default(ulong);
		/// <summary>
		/// A ulong varint takes one byte for values under 128 and up to ten bytes for values at or
		/// above 2^63. A char_id of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private ulong _consign_id = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("consign_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong consign_id
		{
			get { return _consign_id; }
			set { _consign_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBConsignTipResponse"), global::ProtoBuf.ProtoContract(Name = @"PBConsignTipResponse")]
	public partial class PBConsignTipResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code = default(int);
		/// <summary>
		/// The reply puts ret_code in field 1 and echoes char_id and consign_id as fields 2 and 3,
		/// so the asker can see which character and consignment the code refers to.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private ulong _char_id = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private ulong _consign_id = default(ulong);
		/// <summary>
		/// Field 3 is a plain varint. A consign_id of 128 takes two bytes, 0x80 0x01, while 127
		/// still fits in one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"consign_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("consign_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong consign_id
		{
			get { return _consign_id; }
			set { _consign_id = value; }
		}
		/// <summary>
		/// Starts empty rather than null; with DefaultValue("") XmlSerializer leaves item_info out
		/// while it is empty.
		/// </summary>
		private string _item_info = string.Empty;
		[global::System.Xml.Serialization.XmlAttribute("item_info")]
		[global::System.ComponentModel.DefaultValue("")]
		public string item_info
		{
			get { return _item_info; }
			set { _item_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBConsignListExRequire"), global::ProtoBuf.ProtoContract(Name = @"PBConsignListExRequire")]
	public partial class PBConsignListExRequire : global::ProtoBuf.IExtensible
	{
		private ulong _char_id = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private string _key = string.Empty;
		[global::System.Xml.Serialization.XmlAttribute("key")]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// Starts as an empty list. With XmlElement and Order 3, each entry becomes its own
		/// key_list element, written in that position among the ordered elements.
		/// </summary>
		private global::System.Collections.Generic.List<uint> _key_list = new global::System.Collections.Generic.List<uint>();
		[global::System.Xml.Serialization.XmlElement("key_list", Order = 3)]
		public System.Collections.Generic.List<uint> key_list
		{
			get { return _key_list; }
			set { _key_list = value; }
		}

		/// <summary>
		/// start_index and number are plain ints with no range check here, so negative values pass
		/// through unchanged, and a value of 0 is omitted from the XML.
		/// </summary>
		private int _start_index = default(int);
		[global::System.Xml.Serialization.XmlAttribute("start_index")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_index
		{
			get { return _start_index; }
			set { _start_index = value; }
		}
		private int _number = default(int);
		[global::System.Xml.Serialization.XmlAttribute("number")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int number
		{
			get { return _number; }
			set { _number = value; }
		}
		private int _account_type = default(int);
		/// <summary>
		/// Defaults to 0 and is dropped from the XML at that value, so a reader cannot tell 0 from
		/// a missing attribute.
		/// </summary>
		[global::System.Xml.Serialization.XmlAttribute("account_type")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int account_type
		{
			get { return _account_type; }
			set { _account_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBConsignListExResponse"), global::ProtoBuf.ProtoContract(Name = @"PBConsignListExResponse")]
	public partial class PBConsignListExResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private ulong _char_id = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private string _key = string.Empty;
		[global::System.Xml.Serialization.XmlAttribute("key")]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// The reply repeats key, start_index and number from PBConsignListExRequire with matching
		/// names and types, next to the returned info_list and total_count.
		/// </summary>
		private int _start_index = default(int);
		[global::System.Xml.Serialization.XmlAttribute("start_index")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_index
		{
			get { return _start_index; }
			set { _start_index = value; }
		}
		private int _number = default(int);
		[global::System.Xml.Serialization.XmlAttribute("number")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int number
		{
			get { return _number; }
			set { _number = value; }
		}
		/// <summary>
		/// Starts empty, so a reply with no entries serialises no info_list elements at all. Each
		/// string becomes its own element, written at Order 6.
		/// </summary>
		private global::System.Collections.Generic.List<string> _info_list = new global::System.Collections.Generic.List<string>();
		[global::System.Xml.Serialization.XmlElement("info_list", Order = 6)]
		public System.Collections.Generic.List<string> info_list
		{
			get { return _info_list; }
			set { _info_list = value; }
		}

		/// <summary>
		/// Separate from info_list.Count; nothing here keeps the two equal, and it defaults to 0.
		/// </summary>
		private int _total_count = default(int);
		[global::System.Xml.Serialization.XmlAttribute("total_count")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_count
		{
			get { return _total_count; }
			set { _total_count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBConsignGetRewardRequire"), global::ProtoBuf.ProtoContract(Name = @"PBConsignGetRewardRequire")]
	public partial class PBConsignGetRewardRequire : global::ProtoBuf.IExtensible
	{
		private ulong _char_id = default(ulong);
		/// <summary>
		/// Field 1 as a plain varint. PBConsignGetRewardResponse reuses the same number and format
		/// for ret_code's neighbour char_id at field 2, so the two must be read by field number,
		/// not by position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private ulong _consign_id = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("consign_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong consign_id
		{
			get { return _consign_id; }
			set { _consign_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBConsignGetRewardResponse"), global::ProtoBuf.ProtoContract(Name = @"PBConsignGetRewardResponse")]
	public partial class PBConsignGetRewardResponse : global::ProtoBuf.IExtensible
	{
		private int _ret_code = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private ulong _char_id = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private ulong _consign_id = default(ulong);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"consign_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("consign_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong consign_id
		{
			get { return _consign_id; }
			set { _consign_id = value; }
		}
		private global::System.Collections.Generic.List<string> _info_list = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// Starts as an empty list; each string is written as its own info_list element at Order 4,
		/// after the attribute-mapped scalars.
		/// </summary>
		[global::System.Xml.Serialization.XmlElement("info_list", Order = 4)]
		public System.Collections.Generic.List<string> info_list
		{
			get { return _info_list; }
			set { _info_list = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = @"PBConsignMyListRequire"), global::ProtoBuf.ProtoContract(Name = @"PBConsignMyListRequire")]
	public partial class PBConsignMyListRequire : global::ProtoBuf.IExtensible
	{
		private ulong _char_id = default(ulong);
		/// <summary>
		/// char_id is the only data member of this request, and it is field 1. A char_id of 0
		/// therefore produces a message with no fields on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		/// <summary>
		/// Lazily created store for unrecognised fields, shared with the rest of the class only
		/// through IExtensible.GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}

#endregion
#pragma warning restore CS1591, CS0612, CS3021
