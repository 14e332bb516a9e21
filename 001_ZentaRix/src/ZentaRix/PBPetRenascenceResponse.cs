/*
 * Returns one unsigned result code under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetRenascenceResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetRenascenceResponse")]
	public class PBPetRenascenceResponse : global::ProtoBuf.IExtensible
	{
		public PBPetRenascenceResponse() {}
		
		/// <summary>
		/// Unsigned plain varint, so it cannot carry negative codes. 0 is the default and is
		/// omitted.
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
		/// Preserves unknown tags across a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
