/*
 * Returns one unsigned result code under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetContainerResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBPetContainerResponse")]
	public class PBPetContainerResponse : global::ProtoBuf.IExtensible
	{
		public PBPetContainerResponse() {}
		
		/// <summary>
		/// Plain varint, so codes up to 127 take one byte. The default 0 is not written, so a
		/// success-by-zero reply is empty on the wire.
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
		/// Preserves unknown tags.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
