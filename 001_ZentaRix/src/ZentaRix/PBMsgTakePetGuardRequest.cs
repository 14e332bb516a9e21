/*
 * Asks to place a pet on guard, naming the slot and the pet's entity id as optional varints under
 * tags 1 and 2.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTakePetGuardRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgTakePetGuardRequest")]
	public class PBMsgTakePetGuardRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgTakePetGuardRequest() {}
		
		/// <summary>
		/// Slot 0 equals the DefaultValue, so it is not written, and a receiver cannot tell it from
		/// an unset slot.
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
		/// A 64-bit id sent as a plain varint. Id 0 is left out.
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
		/// Keeps unknown tags read from the wire.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
