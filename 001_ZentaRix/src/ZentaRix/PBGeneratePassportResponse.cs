/*
 * A response message pairing user name and password strings with a signed result code, an unsigned
 * success value and one more string, under tags 1 to 5 for protobuf-net and XmlSerializer. Zero
 * and empty members are omitted when written. A reader therefore cannot tell an explicit zero
 * result code or success value from a missing one.
 */
using System.ComponentModel;
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace ZentaRix
{
	[Serializable, XmlType(TypeName="PBGeneratePassportResponse"), ProtoContract(Name=@"PBGeneratePassportResponse")]
	public class PBGeneratePassportResponse : IExtensible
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
		
		private System.String _password = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("password")]
		[ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = DataFormat.Default)]
		public System.String password
		{
			get { return _password; }
			set { _password = value; }
		}
		
		/// <summary>
		/// A negative result code is sign-extended and costs ten bytes on the wire. A result of 0
		/// costs nothing, and a result of 1 costs two bytes: the key 0x18 plus 0x01.
		/// </summary>
		private int _result_code = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("result_code")]
		[ProtoMember(3, IsRequired = false, Name=@"result_code", DataFormat = DataFormat.TwosComplement)]
		public int result_code
		{
			get { return _result_code; }
			set { _result_code = value; }
		}
		
		/// <summary>
		/// Declared uint, not bool, so any value up to 4294967295 can arrive, not only 0 and 1.
		/// </summary>
		private uint _is_success = default(uint);
		[DefaultValue(default(uint))]
		[XmlAttribute("is_success")]
		[ProtoMember(4, IsRequired = false, Name=@"is_success", DataFormat = DataFormat.TwosComplement)]
		public uint is_success
		{
			get { return _is_success; }
			set { _is_success = value; }
		}
		
		private System.String _pad = System.String.Empty;
		[DefaultValue("")]
		[XmlAttribute("pad")]
		[ProtoMember(5, IsRequired = false, Name=@"pad", DataFormat = DataFormat.Default)]
		public System.String pad
		{
			get { return _pad; }
			set { _pad = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
