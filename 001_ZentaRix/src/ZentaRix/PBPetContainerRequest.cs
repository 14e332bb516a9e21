/*
 * Carries one pet entity id as an optional varint under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetContainerRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetContainerRequest")]
	public class PBPetContainerRequest : global::ProtoBuf.IExtensible
	{
		public PBPetContainerRequest() {}
		
		/// <summary>
		/// Id 0 matches the default, so the message then serializes to nothing and a receiver reads
		/// id 0.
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
		/// Unknown tags are held here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
