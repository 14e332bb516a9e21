/*
 * Protobuf-net and XmlSerializer contract holding the repeated PBConfigGuaJiBuy entries that
 * PBConfigGuaJi.yaopin_info points to.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigGuaJiYaoPin")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigGuaJiYaoPin")]
	public class PBConfigGuaJiYaoPin : global::ProtoBuf.IExtensible
	{
		public PBConfigGuaJiYaoPin() {}
		
		/// <summary>
		/// Initialized empty so callers can add entries without a null check; under XML each entry
		/// becomes its own buy_list element rather than sitting inside a wrapping container.
		/// </summary>
		private global::System.Collections.Generic.List<PBConfigGuaJiBuy> _buy_list = new global::System.Collections.Generic.List<PBConfigGuaJiBuy>();
		[global::ProtoBuf.ProtoMember(1, Name=@"buy_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("buy_list", Order = 1)]
		public global::System.Collections.Generic.List<PBConfigGuaJiBuy> buy_list
		{
			get { return _buy_list; }
			set { _buy_list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
