/*
 * Defines the messages for wild activity and boss status. There is an empty status request, plus a
 * status response and a relive notice that both carry lists of the PBWildActStatus record. An info
 * request holds role, message type, gateway and camp identifiers. The response and the notice
 * share the same element type under field 1, so code that reads PBWildActStatus entries serves
 * both. Signed members use ZigZag encoding, unsigned ones plain varints, and the map coordinates
 * fixed four-byte floats.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWildActStatusRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgWildActStatusRequest")]
	public partial class PBMsgWildActStatusRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Has no declared fields, so it encodes as zero bytes unless extension data captured from
		/// an earlier read is written back.
		/// </summary>
		public PBMsgWildActStatusRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWildActStatusResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgWildActStatusResponse")]
	public partial class PBMsgWildActStatusResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgWildActStatusResponse() {}
		
		/// <summary>
		/// Starts empty. Each PBWildActStatus is written as a separate length-prefixed nested
		/// message under field 1, and an empty list writes nothing.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBWildActStatus> _wild_status = new global::System.Collections.Generic.List<ZentaRix.PBWildActStatus>();
		[global::ProtoBuf.ProtoMember(1, Name=@"wild_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("wild_status", Order = 1)]
		public global::System.Collections.Generic.List<ZentaRix.PBWildActStatus> wild_status
		{
			get { return _wild_status; }
			set { _wild_status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBWildActStatus")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBWildActStatus")]
	public partial class PBWildActStatus : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Every member is optional with a zero default, so a record with all members at zero
		/// encodes to nothing apart from any extension data.
		/// </summary>
		public PBWildActStatus() {}
		
		private int _activity_sheet;
		/// <summary>
		/// ZigZag maps signed values to small unsigned varints: 0 to 0, -1 to 1, 1 to 2, -2 to 3.
		/// Negative values stay short instead of taking the ten bytes a plain two's-complement
		/// varint needs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_sheet", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("activity_sheet")]
		public int activity_sheet
		{
			get { return _activity_sheet; }
			set { _activity_sheet = value; }
		}

		private int _map_id;
		/// <summary>
		/// map_id and line_number share the ZigZag encoding of activity_sheet and the same omission
		/// of zero when writing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("map_id")]
		public int map_id
		{
			get { return _map_id; }
			set { _map_id = value; }
		}

		private int _line_number;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"line_number", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("line_number")]
		public int line_number
		{
			get { return _line_number; }
			set { _line_number = value; }
		}

		private long _left_hp;
		/// <summary>
		/// left_hp is a 64-bit signed value under ZigZag, so any long, negatives included,
		/// round-trips. A value of 0 is omitted when writing because it equals the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"left_hp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		[global::System.Xml.Serialization.XmlAttribute("left_hp")]
		public long left_hp
		{
			get { return _left_hp; }
			set { _left_hp = value; }
		}

		private uint _relive_time;
		/// <summary>
		/// relive_time uses a plain unsigned varint: values below 128 take one byte, and 300 takes
		/// two (0xAC 0x02).
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"relive_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("relive_time")]
		public uint relive_time
		{
			get { return _relive_time; }
			set { _relive_time = value; }
		}

		private float _map_x;
		/// <summary>
		/// FixedSize writes the float as four little-endian bytes with the 32-bit wire type. With
		/// the one-byte header, map_x and map_y each cost five bytes regardless of value, though
		/// 0.0 is still skipped as the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"map_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("map_x")]
		public float map_x
		{
			get { return _map_x; }
			set { _map_x = value; }
		}

		private float _map_y;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"map_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("map_y")]
		public float map_y
		{
			get { return _map_y; }
			set { _map_y = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWildBossReliveNotice")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgWildBossReliveNotice")]
	public partial class PBMsgWildBossReliveNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgWildBossReliveNotice() {}
		
		/// <summary>
		/// Same element type and field number as the status response list, so the encoded bytes of
		/// the two messages have the same layout and differ only in the contract they are read
		/// into.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBWildActStatus> _wild_status = new global::System.Collections.Generic.List<ZentaRix.PBWildActStatus>();
		[global::ProtoBuf.ProtoMember(1, Name=@"wild_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("wild_status", Order = 1)]
		public global::System.Collections.Generic.List<ZentaRix.PBWildActStatus> wild_status
		{
			get { return _wild_status; }
			set { _wild_status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWildBossInfoRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgWildBossInfoRequest")]
	public partial class PBMsgWildBossInfoRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgWildBossInfoRequest() {}
		
		private uint _roleid;
		/// <summary>
		/// roleid, gatewayid and campid are unsigned varints, while msgtype is a ZigZag signed int.
		/// Changing a member's DataFormat changes its wire form, so both ends must use the same
		/// one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("roleid")]
		public uint roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}

		private int _msgtype;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msgtype", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("msgtype")]
		public int msgtype
		{
			get { return _msgtype; }
			set { _msgtype = value; }
		}

		private uint _gatewayid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}

		private uint _campid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("campid")]
		public uint campid
		{
			get { return _campid; }
			set { _campid = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
