/*
 * Queries a guard battle score for a guard slot and an entity id, sent as two optional varints
 * under tags 1 and 2.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgQueryUpgradeGuardBattleScoreRequest")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgQueryUpgradeGuardBattleScoreRequest")]
	public class PBMsgQueryUpgradeGuardBattleScoreRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgQueryUpgradeGuardBattleScoreRequest() {}
		
		/// <summary>
		/// Slot 0 is the default, so it is omitted and a receiver reads 0 whether it was set or
		/// not.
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
		/// The 64-bit id is a plain varint. Large ids can take up to ten bytes, and id 0 is not
		/// written.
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
		/// Holds unknown tags for re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
