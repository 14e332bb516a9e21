/*
 * Returns the outcome of a renascence replace as one signed result code under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetRenascenceReplaceResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgPetRenascenceReplaceResponse")]
	public class PBMsgPetRenascenceReplaceResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgPetRenascenceReplaceResponse() {}
		
		/// <summary>
		/// ZigZag maps -2 to 3 and 1 to 2, so small codes of either sign cost one byte. The default
		/// 0 is not written.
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

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
