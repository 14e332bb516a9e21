/*
 * Returns the outcome of a guard-level upgrade as one signed result code under tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetGuardLevelUpgradeResponse")]
	[global::System.Xml.Serialization.XmlType(TypeName="PBMsgPetGuardLevelUpgradeResponse")]
	public class PBMsgPetGuardLevelUpgradeResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgPetGuardLevelUpgradeResponse() {}
		
		/// <summary>
		/// ZigZag keeps negative codes short: -1 maps to 1 and 2 maps to 4, one byte each, where
		/// two's complement would spend ten bytes on -1. The default 0 is not written.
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
