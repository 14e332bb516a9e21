/*
 * A single-member response carrying a signed result code at tag 1 for protobuf-net and
 * XmlSerializer, with unknown fields kept in the extension object.
 */
using System.ComponentModel;
using System;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace ZentaRix
{
	[Serializable, XmlType(TypeName="PBRegisterAccountResponse"), ProtoContract(Name=@"PBRegisterAccountResponse")]
	public class PBRegisterAccountResponse : IExtensible
	{
		
		/// <summary>
		/// A result code of 0 is not written at all, so an empty message reads back as result_code
		/// 0.
		/// </summary>
		private int _result_code = default(int);
		[DefaultValue(default(int))]
		[XmlAttribute("result_code")]
		[ProtoMember(1, IsRequired = false, Name=@"result_code", DataFormat = DataFormat.TwosComplement)]
		public int result_code
		{
			get { return _result_code; }
			set { _result_code = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
