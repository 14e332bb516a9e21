/*
 * Requests a renascence for one pet, giving its entity id and the renascence type as two optional
 * fields.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetNewRenascenceRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgPetNewRenascenceRequest")]
	public class PBMsgPetNewRenascenceRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgPetNewRenascenceRequest() {}
		
		/// <summary>
		/// Entity id 0 is the default, so it is omitted and cannot be told apart from an absent id.
		/// </summary>
		private ulong _entity_id = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("entity_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong entity_id
		{
			get { return _entity_id; }
			set { _entity_id = value; }
		}

		/// <summary>
		/// The enum is written as its underlying number under tag 2 and left out when it equals
		/// EPRT_UNKNOW. A reader that finds no tag 2 keeps EPRT_UNKNOW from the initializer.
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
		/// Holds unknown tags so they survive being read and written again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
