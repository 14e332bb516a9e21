/*
 * A two-member protobuf-net and XmlSerializer message: a user name string at tag 1 and an unsigned
 * number at tag 2. Each member is omitted from output while it holds its empty or zero default.
 */
using System.ComponentModel;
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace ZentaRix
{
	[Serializable, XmlType(TypeName="PBGeneratePassportRequest"), ProtoContract(Name=@"PBGeneratePassportRequest")]
	public class PBGeneratePassportRequest : IExtensible
	{
		
		private System.String _user_name = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("user_name")]
		[ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
		public System.String user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}

		private uint _user_ip = default(uint);
		[DefaultValue(default(uint))]
		[XmlAttribute("user_ip")]
		[ProtoMember(2, IsRequired = false, Name=@"user_ip", DataFormat = DataFormat.TwosComplement)]
		public uint user_ip
		{
			get { return _user_ip; }
			set { _user_ip = value; }
		}
		/// <summary>
		/// Stays null until protobuf-net stores unknown fields, which it creates on demand through
		/// the explicit interface method below.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}	
}
