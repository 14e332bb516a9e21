/*
 * Reports the result of taking a pet back from guard. It carries a signed result code plus the
 * same slot and entity id fields as the request, shifted to tags 2 and 3.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgTakeBackPetGuardResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgTakeBackPetGuardResponse")]
	public class PBMsgTakeBackPetGuardResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgTakeBackPetGuardResponse() {}
		
		/// <summary>
		/// ZigZag encoding: -1 becomes 1 and 3 becomes 6, one byte each. A code of 0 is the default
		/// and is omitted.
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
		/// Tag 2 here but tag 1 in the request, so the two messages cannot be read with each
		/// other's class.
		/// </summary>
		private uint _guard_slot = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("guard_slot")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guard_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guard_slot
		{
			get { return _guard_slot; }
			set { _guard_slot = value; }
		}

		/// <summary>
		/// Tag 3, plain varint. Id 0 is omitted and reads back as 0.
		/// </summary>
		private ulong _entity_id = default(ulong);
		[global::System.Xml.Serialization.XmlAttribute("entity_id")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong entity_id
		{
			get { return _entity_id; }
			set { _entity_id = value; }
		}

		/// <summary>
		/// Stores unknown tags so re-serializing keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
