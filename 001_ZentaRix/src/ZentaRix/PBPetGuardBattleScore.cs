/*
 * Pairs a pet entity id with a signed battle-score change, as two optional fields under tags 1 and
 * 2.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetGuardBattleScore")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetGuardBattleScore")]
	public class PBPetGuardBattleScore : global::ProtoBuf.IExtensible
	{
		public PBPetGuardBattleScore() {}
		
		/// <summary>
		/// Id 0 is the default and is not written.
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
		/// Signed and ZigZag-encoded, so a drop of -10 becomes varint 19 in one byte, and 10
		/// becomes 20. A change of 0 is omitted and reads back as 0.
		/// </summary>
		private int _add_battle_score = default(int);
		[global::System.Xml.Serialization.XmlAttribute("add_battle_score")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"add_battle_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int add_battle_score
		{
			get { return _add_battle_score; }
			set { _add_battle_score = value; }
		}

		/// <summary>
		/// Holds unknown tags so they survive a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
