/*
 * Asks to take a pet back from a guard slot, naming the slot and the pet's entity id as two
 * optional varint fields.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTakeBackPetGuardRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgTakeBackPetGuardRequest")]
	public class PBMsgTakeBackPetGuardRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgTakeBackPetGuardRequest() {}
		
		/// <summary>
		/// Tag 1. Value 0 equals the default and is not sent, so it is the same as leaving the
		/// field unset.
		/// </summary>
		private uint _guard_slot = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("guard_slot")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guard_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guard_slot
		{
			get { return _guard_slot; }
			set { _guard_slot = value; }
		}

		/// <summary>
		/// Tag 2, plain varint. An id of 0 is not sent and reads back as 0.
		/// </summary>
		private ulong _entity_id = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("entity_id")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong entity_id
		{
			get { return _entity_id; }
			set { _entity_id = value; }
		}

		/// <summary>
		/// Keeps tags this class does not declare so a round trip keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
