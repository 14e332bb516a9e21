/*
 * Returns one unsigned result code under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetDrugResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetDrugResponse")]
	public class PBPetDrugResponse : global::ProtoBuf.IExtensible
	{
		public PBPetDrugResponse() {}
		
		/// <summary>
		/// Unsigned plain varint. A value of 0 equals the default, so it is not written and an
		/// empty message reads back as 0.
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
		/// Keeps unknown tags.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
