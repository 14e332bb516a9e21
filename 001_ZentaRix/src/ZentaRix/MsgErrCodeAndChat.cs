/*
 * Holds plain data messages for error replies, character positions, composed strings and chat,
 * laid out by field number for protobuf-net and also mapped for XmlSerializer. None of the classes
 * has logic. A serializer creates each one through its parameterless constructor, fills the
 * private backing fields through the properties, and reads them back the same way. PBChatContent
 * nests a PBStr, PBStr nests a PBDynStr, and PBDynStr holds a list of PBParam, so writing a chat
 * message walks down that chain. Each class also keeps an extension object where protobuf-net
 * stores fields it does not recognise, so they survive a read-then-write round trip.
 */
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using global::System.ComponentModel;
using global::System.Reflection;
using global::System.Text;
using global::System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ZentaRix {
	/// <summary>
	/// A numeric code paired with a name string. Field numbers 1 and 2 are what identify the values
	/// on the wire. Renaming a property leaves binary data unaffected, but changing a number or a
	/// DataFormat breaks compatibility with any peer using this layout.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBErrCodeResponse"), ProtoBuf.ProtoContract(Name=@"PBErrCodeResponse")]
	public class PBErrCodeResponse : global::ProtoBuf.IExtensible
	{
		public PBErrCodeResponse() {}
		/// <summary>
		/// The initializers match the DefaultValue attributes. A field missing from incoming bytes
		/// therefore reads back as 0 or empty, and a field still at this value is left out when
		/// writing.
		/// </summary>
		private int _ret_code = default(int);
		private string _ret_code_name = string.Empty;

		/// <summary>
		/// This stays null until protobuf-net asks for it with createIfMissing set to true, which
		/// happens when reading meets a field number this class does not declare.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;


        /// <summary>
        /// The interface is implemented explicitly, so the method is hidden from the public
        /// surface. The field is passed by ref so the library can create the store lazily and keep
        /// it on this instance.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		/// <summary>
		/// TwosComplement writes the int as a plain varint. A code of 5 takes one byte, but a
		/// negative code such as -1 is sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("ret_code_name")]
		public string ret_code_name
		{
			get { return _ret_code_name; }
			set { _ret_code_name = value; }
		}
	}

	/// <summary>
	/// Whole-number x, y and z with a float heading and an unsigned map id. Because the coordinates
	/// are int, any fractional position is lost unless the caller scales it before storing it here.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBCharPosition"), ProtoBuf.ProtoContract(Name=@"PBCharPosition")]
	public class PBCharPosition : global::ProtoBuf.IExtensible
	{
		public PBCharPosition() {}
		private int _x = default(int);
		private int _y = default(int);
		private int _z = default(int);
		private float _heading = default(float);
		private uint _map_id = default(uint);

		private ProtoBuf.IExtension extensionObject;


        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("x")]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("y")]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("z")]
		public int z
		{
			get { return _z; }
			set { _z = value; }
		}
		/// <summary>
		/// FixedSize stores the float as four raw bytes whenever it is written. A heading of
		/// exactly 0 equals the default and is omitted instead.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heading", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("heading")]
		public float heading
		{
			get { return _heading; }
			set { _heading = value; }
		}
		/// <summary>
		/// The unsigned id goes out as a varint: 127 fits in one byte, while 300 needs two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("map_id")]
		public uint map_id
		{
			get { return _map_id; }
			set { _map_id = value; }
		}
	}

	/// <summary>
	/// A name plus an ordered list of PBParam entries, kept in the order they were added or read.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBDynStr"), ProtoBuf.ProtoContract(Name=@"PBDynStr")]
	public class PBDynStr : global::ProtoBuf.IExtensible
	{
		public PBDynStr() {}
		private string _str_name = string.Empty;
		/// <summary>
		/// The list starts non-null, so callers can Add without a check. protobuf-net appends
		/// deserialized items to whatever list is already present, so merging a second read into
		/// the same instance keeps the items from the first.
		/// </summary>
		private List<PBParam> _str_params = new List<PBParam>();

		private ProtoBuf.IExtension extensionObject;


        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"str_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("str_name")]
		public string str_name
		{
			get { return _str_name; }
			set { _str_name = value; }
		}
		/// <summary>
		/// There is no DefaultValue here. An empty list writes nothing, and each element is written
		/// as its own field-2 entry. In XML each element likewise becomes a separate str_params
		/// element, placed at order 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"str_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("str_params", Order = 2)]
		public List<PBParam> str_params
		{
			get { return _str_params; }
			set { _str_params = value; }
		}
	}

	/// <summary>
	/// Carries a flag, a plain string and a nested PBDynStr side by side. Nothing in this class
	/// ties the flag to which of the other two is filled, so code reading it has to check
	/// is_dyn_str itself and handle either field being empty.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBStr"), ProtoBuf.ProtoContract(Name=@"PBStr")]
	public class PBStr : global::ProtoBuf.IExtensible
	{
		public PBStr() {}
		private bool _is_dyn_str = default(bool);
		private string _original_str = string.Empty;
		/// <summary>
		/// This starts null, and a null value is not written. After reading it stays null unless
		/// field 3 was present, so consumers need a null check before touching its members.
		/// </summary>
		private PBDynStr _dyn_str = null;

		private ProtoBuf.IExtension extensionObject;


        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_dyn_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::System.Xml.Serialization.XmlAttribute("is_dyn_str")]
		public bool is_dyn_str
		{
			get { return _is_dyn_str; }
			set { _is_dyn_str = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"original_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("original_str")]
		public string original_str
		{
			get { return _original_str; }
			set { _original_str = value; }
		}
		/// <summary>
		/// This uses XmlElement rather than XmlAttribute because an attribute can hold only a
		/// simple value, not a nested object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dyn_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("dyn_str", Order = 3)]
		public PBDynStr dyn_str
		{
			get { return _dyn_str; }
			set { _dyn_str = value; }
		}
	}

	/// <summary>
	/// Three optional scalar fields. When all of them are at their defaults (0, empty, 0), the
	/// serialized message has no bytes at all.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBChatRequire"), ProtoBuf.ProtoContract(Name=@"PBChatRequire")]
	public class PBChatRequire : global::ProtoBuf.IExtensible
	{
		public PBChatRequire() {}
		private uint _chat_channel = default(uint);
		private string _chat_content = string.Empty;
		/// <summary>
		/// The slot is an unsigned varint, so 0 is both the default and indistinguishable on the
		/// wire from a slot that was never set.
		/// </summary>
		private uint _item_slot = default(uint);

		private ProtoBuf.IExtension extensionObject;


        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("chat_channel")]
		public uint chat_channel
		{
			get { return _chat_channel; }
			set { _chat_channel = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chat_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("chat_content")]
		public string chat_content
		{
			get { return _chat_content; }
			set { _chat_content = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("item_slot")]
		public uint item_slot
		{
			get { return _item_slot; }
			set { _item_slot = value; }
		}
	}

	/// <summary>
	/// A 64-bit role id with a text body. Here the content is a plain string, unlike the PBStr used
	/// in PBChatContent.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBPrivateChat"), ProtoBuf.ProtoContract(Name=@"PBPrivateChat")]
	public class PBPrivateChat : global::ProtoBuf.IExtensible
	{
		public PBPrivateChat() {}
		/// <summary>
		/// A ulong varint takes one byte for values below 128 and up to ten bytes for the largest
		/// ids.
		/// </summary>
		private ulong _role_id = default(ulong);
		private string _chat_content = string.Empty;

		private ProtoBuf.IExtension extensionObject;


        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("role_id")]
		public ulong role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chat_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("chat_content")]
		public string chat_content
		{
			get { return _chat_content; }
			set { _chat_content = value; }
		}
	}

	/// <summary>
	/// One chat entry with sender details. It mixes encodings: channel, title and gateway are
	/// unsigned varints, while the signed ints in fields 4, 5, 7, 8 and 9 use ZigZag.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName="PBChatContent"), ProtoBuf.ProtoContract(Name=@"PBChatContent")]
	public class PBChatContent : global::ProtoBuf.IExtensible
	{
		public PBChatContent() {}
		private uint _chat_channel = default(uint);
		private ulong _sender_id = default(ulong);
		private string _sender_name = string.Empty;
		private int _vip_level = default(int);
		private int _team_id = default(int);
		/// <summary>
		/// This is null by default and is skipped when writing while null. A received message
		/// without field 6 leaves it null.
		/// </summary>
		private PBStr _chat_content = null;
		private int _role = default(int);
		private int _gender = default(int);
		private int _camp_type = default(int);
		private uint _guild_title = default(uint);
		private string _head_icon = string.Empty;
		private uint _gateway_id = default(uint);

		private ProtoBuf.IExtension extensionObject;


        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("chat_channel")]
		public uint chat_channel
		{
			get { return _chat_channel; }
			set { _chat_channel = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::System.Xml.Serialization.XmlAttribute("sender_id")]
		public ulong sender_id
		{
			get { return _sender_id; }
			set { _sender_id = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("sender_name")]
		public string sender_name
		{
			get { return _sender_name; }
			set { _sender_name = value; }
		}
		/// <summary>
		/// ZigZag maps signed values to unsigned before the varint: 0 becomes 0, -1 becomes 1, 1
		/// becomes 2 and -2 becomes 3, so small negative values stay one byte. Switching this to
		/// TwosComplement would change the bytes and break peers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("vip_level")]
		public int vip_level
		{
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("team_id")]
		public int team_id
		{
			get { return _team_id; }
			set { _team_id = value; }
		}
		/// <summary>
		/// The content is a PBStr, so it can carry either a plain string or a PBDynStr. It is
		/// serialized as a nested length-prefixed message under field 6, and as a child element in
		/// XML.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chat_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("chat_content", Order = 6)]
		public PBStr chat_content
		{
			get { return _chat_content; }
			set { _chat_content = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("role")]
		public int role
		{
			get { return _role; }
			set { _role = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("gender")]
		public int gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"camp_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("camp_type")]
		public int camp_type
		{
			get { return _camp_type; }
			set { _camp_type = value; }
		}
		/// <summary>
		/// An unsigned varint with a default of 0, which is omitted when written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guild_title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("guild_title")]
		public uint guild_title
		{
			get { return _guild_title; }
			set { _guild_title = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("head_icon")]
		public string head_icon
		{
			get { return _head_icon; }
			set { _head_icon = value; }
		}
		/// <summary>
		/// An unsigned varint, the last declared field. Any higher field number arriving from a
		/// peer goes into the extension object rather than being dropped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gateway_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("gateway_id")]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}
	}

}
