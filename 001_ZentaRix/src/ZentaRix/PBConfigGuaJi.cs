/*
 * Protobuf-net and XmlSerializer contract wrapping one optional PBConfigGuaJiYaoPin message under
 * tag 1.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigGuaJi")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigGuaJi")]
	public class PBConfigGuaJi : global::ProtoBuf.IExtensible
	{
		public PBConfigGuaJi() {}
		
		/// <summary>
		/// Stays null when the message lacks tag 1, and a null value is not written, so readers
		/// must check for null before reaching buy_list beneath it.
		/// </summary>
		private PBConfigGuaJiYaoPin _yaopin_info = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"yaopin_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("yaopin_info", Order = 1)]
		public PBConfigGuaJiYaoPin yaopin_info
		{
			get { return _yaopin_info; }
			set { _yaopin_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
