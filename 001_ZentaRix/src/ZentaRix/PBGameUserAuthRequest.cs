/*
 * Bundles a game id, user name, password and token strings, gateway, IP and client type numbers,
 * several identifier strings and one flag into a single protobuf-net and XmlSerializer message
 * under tags 1 to 12. Every member starts empty, zero or false and is omitted from output at that
 * value. A receiver therefore reads absent strings as empty, never null. Unknown fields are kept
 * in the extension object.
 */
using System.ComponentModel;
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace ZentaRix
{
	[Serializable, XmlType(TypeName="PBGameUserAuthRequest"), ProtoContract(Name=@"PBGameUserAuthRequest")]
	public class PBGameUserAuthRequest : IExtensible
	{
		
		/// <summary>
		/// A uint with TwosComplement is written as an unsigned varint with no sign extension.
		/// Values below 128 take one byte, and the full range up to 4294967295 takes at most five.
		/// </summary>
		private uint _game_id = default(uint);
		[DefaultValue(default(uint))]
		[XmlAttribute("game_id")]
		[ProtoMember(1, IsRequired = false, Name=@"game_id", DataFormat = DataFormat.TwosComplement)]
		public uint game_id
		{
			get { return _game_id; }
			set { _game_id = value; }
		}
		
		private System.String _user_name = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("user_name")]
		[ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
		public System.String user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}
		
		private System.String _password = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("password")]
		[ProtoMember(3, IsRequired = false, Name=@"password", DataFormat = DataFormat.Default)]
		public System.String password
		{
			get { return _password; }
			set { _password = value; }
		}
		
		/// <summary>
		/// Like the other strings, this has no length limit here. Protobuf-net writes it as UTF-8
		/// behind a varint length prefix.
		/// </summary>
		private System.String _cp_token = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("cp_token")]
		[ProtoMember(4, IsRequired = false, Name=@"cp_token", DataFormat = DataFormat.Default)]
		public System.String cp_token
		{
			get { return _cp_token; }
			set { _cp_token = value; }
		}
		
		private uint _gateway_id = default(uint);
		[DefaultValue(default(uint))]
		[XmlAttribute("gateway_id")]
		[ProtoMember(5, IsRequired = false, Name=@"gateway_id", DataFormat = DataFormat.TwosComplement)]
		public uint gateway_id
		{
			get { return _gateway_id; }
			set { _gateway_id = value; }
		}
		
		/// <summary>
		/// Kept as a raw unsigned 32-bit number; nothing in this class converts it to or from text.
		/// </summary>
		private uint _user_ip = default(uint);
		[DefaultValue(default(uint))]
		[XmlAttribute("user_ip")]
		[ProtoMember(6, IsRequired = false, Name=@"user_ip", DataFormat = DataFormat.TwosComplement)]
		public uint user_ip
		{
			get { return _user_ip; }
			set { _user_ip = value; }
		}
		
		private uint _client_type = default(uint);
		[DefaultValue(default(uint))]
		[XmlAttribute("client_type")]
		[ProtoMember(7, IsRequired = false, Name=@"client_type", DataFormat = DataFormat.TwosComplement)]
		public uint client_type
		{
			get { return _client_type; }
			set { _client_type = value; }
		}
		
		private System.String _sdk_version = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("sdk_version")]
		[ProtoMember(8, IsRequired = false, Name=@"sdk_version", DataFormat = DataFormat.Default)]
		public System.String sdk_version
		{
			get { return _sdk_version; }
			set { _sdk_version = value; }
		}
		
		private System.String _adid = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("adid")]
		[ProtoMember(9, IsRequired = false, Name=@"adid", DataFormat = DataFormat.Default)]
		public System.String adid
		{
			get { return _adid; }
			set { _adid = value; }
		}
		
		private System.String _udid = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("udid")]
		[ProtoMember(10, IsRequired = false, Name=@"udid", DataFormat = DataFormat.Default)]
		public System.String udid
		{
			get { return _udid; }
			set { _udid = value; }
		}
		
		private System.String _idfa = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("idfa")]
		[ProtoMember(11, IsRequired = false, Name=@"idfa", DataFormat = DataFormat.Default)]
		public System.String idfa
		{
			get { return _idfa; }
			set { _idfa = value; }
		}
		
		/// <summary>
		/// Only true is written, so a reader that finds no tag 12 sees false.
		/// </summary>
		private bool _get_role_info = default(bool);
		[DefaultValue(default(bool))]
		[XmlAttribute("get_role_info")]
		[ProtoMember(12, IsRequired = false, Name=@"get_role_info", DataFormat = DataFormat.Default)]
		public bool get_role_info
		{
			get { return _get_role_info; }
			set { _get_role_info = value; }
		}
		/// <summary>
		/// Unknown fields from a sender with a wider contract land here, so serializing this object
		/// again writes them back out.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
