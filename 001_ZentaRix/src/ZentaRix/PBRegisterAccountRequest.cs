/*
 * Groups an account string, a password, a user_ip number and three more strings (id number, real
 * name and email address) into one protobuf-net and XmlSerializer message under tags 1 to 6. Every
 * member starts empty or zero and is omitted when written at that value. A receiver therefore
 * reads absent strings as empty, never null.
 */
using System.ComponentModel;
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace ZentaRix
{
	[Serializable, XmlType(TypeName="PBRegisterAccountRequest"), ProtoContract(Name=@"PBRegisterAccountRequest")]
	public class PBRegisterAccountRequest : IExtensible
	{
		
		/// <summary>
		/// Strings are length-prefixed UTF-8 on the wire. For example, an account of "abc" is
		/// written as the key 0x0A (tag 1, wire type 2), then the length 0x03, then the three
		/// bytes.
		/// </summary>
		private System.String _account = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("account")]
		[ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = DataFormat.Default)]
		public System.String account
		{
			get { return _account; }
			set { _account = value; }
		}
		
		private System.String _password = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("password")]
		[ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = DataFormat.Default)]
		public System.String password
		{
			get { return _password; }
			set { _password = value; }
		}
		
		private uint _user_ip = default(uint);
		[DefaultValue(default(uint))]
		[XmlAttribute("user_ip")]
		[ProtoMember(3, IsRequired = false, Name=@"user_ip", DataFormat = DataFormat.TwosComplement)]
		public uint user_ip
		{
			get { return _user_ip; }
			set { _user_ip = value; }
		}
		
		private System.String _id_number = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("id_number")]
		[ProtoMember(4, IsRequired = false, Name=@"id_number", DataFormat = DataFormat.Default)]
		public System.String id_number
		{
			get { return _id_number; }
			set { _id_number = value; }
		}
		
		private System.String _real_name = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("real_name")]
		[ProtoMember(5, IsRequired = false, Name=@"real_name", DataFormat = DataFormat.Default)]
		public System.String real_name
		{
			get { return _real_name; }
			set { _real_name = value; }
		}
		
		private System.String _email_addr = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("email_addr")]
		[ProtoMember(6, IsRequired = false, Name=@"email_addr", DataFormat = DataFormat.Default)]
		public System.String email_addr
		{
			get { return _email_addr; }
			set { _email_addr = value; }
		}
		/// <summary>
		/// Private, so it is absent from XML output; only protobuf-net fills and reads it.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
