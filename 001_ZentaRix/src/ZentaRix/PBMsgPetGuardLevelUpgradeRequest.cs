/*
 * Carries a guard-level upgrade request that names a guard slot and a pet id, as two optional
 * varint fields under tags 1 and 2.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetGuardLevelUpgradeRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgPetGuardLevelUpgradeRequest")]
	public class PBMsgPetGuardLevelUpgradeRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgPetGuardLevelUpgradeRequest() {}
		
		/// <summary>
		/// Slot 0 equals the DefaultValue, so it is not written and reads back as 0. An explicit
		/// slot 0 and a missing slot therefore look the same to the receiver.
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
		/// The 64-bit id goes out as a plain varint and is omitted when 0.
		/// </summary>
		private ulong _eat_pet_id = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("eat_pet_id")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eat_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong eat_pet_id
		{
			get { return _eat_pet_id; }
			set { _eat_pet_id = value; }
		}

		/// <summary>
		/// Keeps tags this class does not know so that a read-then-write round trip does not drop
		/// them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
