/*
 * Carries a pet entity id and a replace_type drawn from the renascence enum, as two optional
 * protobuf fields.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetRenascenceReplaceRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgPetRenascenceReplaceRequest")]
	public class PBMsgPetRenascenceReplaceRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgPetRenascenceReplaceRequest() {}
		
		/// <summary>
		/// Id 0 matches the default, so it is omitted and reads back as 0.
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
		/// Stored under tag 2 as the enum's number. It is skipped when it equals EPRT_UNKNOW, and
		/// an absent tag leaves EPRT_UNKNOW in place.
		/// </summary>
		private EPetRenascenceType _replace_type = EPetRenascenceType.EPRT_UNKNOW;
		[global::System.Xml.Serialization.XmlAttribute("replace_type")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"replace_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EPetRenascenceType.EPRT_UNKNOW)]
		public EPetRenascenceType replace_type
		{
			get { return _replace_type; }
			set { _replace_type = value; }
		}

		/// <summary>
		/// Preserves unrecognized tags across a read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
