/*
 * Answers a renascence request with a signed result code, the renascence type, and the pet's info
 * as a nested message.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetNewRenasceneResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgPetNewRenasceneResponse")]
	public class PBMsgPetNewRenasceneResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgPetNewRenasceneResponse() {}
		
		/// <summary>
		/// ZigZag encoding, so a negative code such as -3 becomes varint 5 and fits in one byte.
		/// </summary>
		private int _ret_code = default(int);
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		/// <summary>
		/// The same enum field as the request, but under tag 2 after ret_code. EPRT_UNKNOW is the
		/// default and is not written.
		/// </summary>
		private EPetRenascenceType _renascence_type = EPetRenascenceType.EPRT_UNKNOW;
		[global::System.Xml.Serialization.XmlAttribute("renascence_type")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"renascence_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EPetRenascenceType.EPRT_UNKNOW)]
		public EPetRenascenceType renascence_type
		{
			get { return _renascence_type; }
			set { _renascence_type = value; }
		}

		/// <summary>
		/// Written as a length-delimited nested PBPetInfo under tag 3 and skipped while null. When
		/// no tag 3 arrives it stays null, so readers must check it before use. In XML it is a
		/// child element, because a complex type cannot be an attribute.
		/// </summary>
		private PBPetInfo _pet_info = default(PBPetInfo);
		[global::System.Xml.Serialization.XmlElement("pet_info", Order = 3)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pet_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(PBPetInfo))]
		public PBPetInfo pet_info
		{
			get { return _pet_info; }
			set { _pet_info = value; }
		}

		/// <summary>
		/// Unknown tags read from the wire are kept here and written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
