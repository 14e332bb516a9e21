/*
 * Carries a summary of one character as a protocol buffer message that protobuf-net reads and
 * writes by the tag numbers in its ProtoMember attributes, and that XmlSerializer can also write,
 * with scalars as attributes and the nested PBMsgVPInfo as a child element. Every member is
 * optional: a value equal to its DefaultValue is left off the wire, and a field that is absent on
 * read keeps the value from its initializer, so a reader cannot tell zero apart from not sent.
 * Fields the contract does not list are kept in the extension object, so a copy that is read and
 * written again does not lose them.
 */
namespace ZentaRix
{
	#region Proto Serializable class
	/// <summary>
	/// The contract name and tag numbers, not the C# member names, fix the wire layout, so
	/// renumbering a member or changing its DataFormat breaks messages exchanged with any peer
	/// still using the old layout.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgCharBase")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBMsgCharBase")]
	public class PBMsgCharBase : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// TwosComplement on an unsigned 64-bit field is a plain varint: an id of 300 takes two
		/// bytes, and a value at or above 2^63 takes ten.
		/// </summary>
		private ulong _char_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("char_id")]
		public ulong char_id
		{
			get { return _char_id; }
			set { _char_id = value; }
		}
		private uint _char_sheet_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("char_sheet_id")]
		public uint char_sheet_id
		{
			get { return _char_sheet_id; }
			set { _char_sheet_id = value; }
		}
		/// <summary>
		/// Starts as "" so a message that never carries tag 3 reads back an empty name rather than
		/// null; an empty name also matches the DefaultValue, so it is not written.
		/// </summary>
		private string _char_name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("char_name")]
		public string char_name
		{
			get { return _char_name; }
			set { _char_name = value; }
		}
		/// <summary>
		/// With TwosComplement, a negative int is sign-extended to 64 bits, so a level of -1 costs
		/// ten bytes while a level of 60 costs one; the ZigZag members from tag 10 onward avoid
		/// that cost for small negatives.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("level")]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _battle_score;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("battle_score")]
		public int battle_score
		{
			get { return _battle_score; }
			set { _battle_score = value; }
		}
		private int _external_battle_score;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"external_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("external_battle_score")]
		public int external_battle_score
		{
			get { return _external_battle_score; }
			set { _external_battle_score = value; }
		}
		/// <summary>
		/// Nested message under tag 7, written as a length-prefixed block; it stays null unless it
		/// is set or read from tag 7, so callers must check for null before reading its values, and
		/// XmlSerializer writes it as a child element because an attribute cannot hold it.
		/// </summary>
		private ZentaRix.PBMsgVPInfo _visual_prop = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="visual_prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("visual_prop", Order = 7)]
		public ZentaRix.PBMsgVPInfo visual_prop
		{
			get { return _visual_prop; }
			set { _visual_prop = value; }
		}
		private uint _title_sheet_id;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"title_sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("title_sheet_id")]
		public uint title_sheet_id
		{
			get { return _title_sheet_id; }
			set { _title_sheet_id = value; }
		}
		private string _guild_name = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("guild_name")]
		public string guild_name
		{
			get { return _guild_name; }
			set { _guild_name = value; }
		}
		/// <summary>
		/// ZigZag maps signed values to unsigned before the varint step, sending 0 as 0, -1 as 1, 1
		/// as 2 and -2 as 3, so each small value of either sign fits in one byte; a peer that
		/// decodes this tag as a plain varint would read 1 as 2.
		/// </summary>
		private int _sex;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("sex")]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		/// <summary>
		/// Same ZigZag encoding as sex, so a count of 3 is written as 6.
		/// </summary>
		private int _teamMemberCount;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"teamMemberCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("teamMemberCount")]
		public int teamMemberCount
		{
			get { return _teamMemberCount; }
			set { _teamMemberCount = value; }
		}
		private int _camp;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("camp")]
		public int camp
		{
			get { return _camp; }
			set { _camp = value; }
		}
		/// <summary>
		/// Plain varint as an unsigned 32-bit value: 0 is omitted, values below 128 take one byte
		/// and the largest take five.
		/// </summary>
		private uint _user_id;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("user_id")]
		public uint user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private int _vip_level;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("vip_level")]
		public int vip_level
		{
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		private string _head_icon = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("head_icon")]
		public string head_icon
		{
			get { return _head_icon; }
			set { _head_icon = value; }
		}
		private int _justice;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"justice", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("justice")]
		public int justice
		{
			get { return _justice; }
			set { _justice = value; }
		}
		/// <summary>
		/// justice and evil are separate ZigZag fields, so each is sent only when it is non-zero
		/// and a negative value still fits in a few bytes.
		/// </summary>
		private int _evil;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"evil", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("evil")]
		public int evil
		{
			get { return _evil; }
			set { _evil = value; }
		}
		private string _partner_name = "";
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"partner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("partner_name")]
		public string partner_name
		{
			get { return _partner_name; }
			set { _partner_name = value; }
		}
		/// <summary>
		/// gatewayid and login_gatewayid are independent tags 19 and 20; nothing here ties one to
		/// the other, so code that sets one does not update the other.
		/// </summary>
		private uint _gatewayid;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}
		private uint _login_gatewayid;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"login_gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("login_gatewayid")]
		public uint login_gatewayid
		{
			get { return _login_gatewayid; }
			set { _login_gatewayid = value; }
		}
		/// <summary>
		/// protobuf-net creates this on demand through GetExtensionObject when it meets a tag not
		/// listed above; it holds those raw fields so they are written back out on the next
		/// serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
