/*
 * Protobuf-net and XmlSerializer contract carrying a repeated list of PBTmplExchangeShop templates
 * under tag 1, with the same shape as PBGameExchangeShopCfg.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBExchangeShopCfg")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBExchangeShopCfg")]
	public class PBExchangeShopCfg : global::ProtoBuf.IExtensible
	{
		public PBExchangeShopCfg() {}
		
		/// <summary>
		/// Because the two wrappers share tag 1 and element type, bytes written by one decode as
		/// the other.
		/// </summary>
		private global::System.Collections.Generic.List<PBTmplExchangeShop> _shop_list = new global::System.Collections.Generic.List<PBTmplExchangeShop>();
		[global::ProtoBuf.ProtoMember(1, Name=@"shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("shop_list", Order = 1)]
		public global::System.Collections.Generic.List<PBTmplExchangeShop> shop_list
		{
			get { return _shop_list; }
			set { _shop_list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
