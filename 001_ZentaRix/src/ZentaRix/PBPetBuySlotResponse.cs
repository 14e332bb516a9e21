/*
 * Returns a slot-purchase result as an unsigned result code and a slot value, both optional
 * varints.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetBuySlotResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetBuySlotResponse")]
	public class PBPetBuySlotResponse : global::ProtoBuf.IExtensible
	{
		public PBPetBuySlotResponse() {}
		
		/// <summary>
		/// Unsigned with plain varint encoding, unlike the int ZigZag codes elsewhere, so this code
		/// cannot be negative. 0 is the default and is not written.
		/// </summary>
		private uint _ret_code = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("ret_code")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		/// <summary>
		/// A value of 300 takes two varint bytes. 0 is omitted and reads back as 0.
		/// </summary>
		private uint _buy_slot = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("buy_slot")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint buy_slot
		{
			get { return _buy_slot; }
			set { _buy_slot = value; }
		}

		/// <summary>
		/// Keeps unknown tags for re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
