/*
 * Protobuf-net and XmlSerializer contract holding a repeated PBTmplExchangeShop list under tag 1;
 * its layout matches PBExchangeShopCfg field for field, differing only in contract and XML type
 * names.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGameExchangeShopCfg")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBGameExchangeShopCfg")]
	public class PBGameExchangeShopCfg : global::ProtoBuf.IExtensible
	{
		public PBGameExchangeShopCfg() {}
		
		/// <summary>
		/// Empty by default; shop_id values inside are not checked for duplicates here.
		/// </summary>
		private global::System.Collections.Generic.List<PBTmplExchangeShop> _shop_list = new global::System.Collections.Generic.List<PBTmplExchangeShop>();
		[global::ProtoBuf.ProtoMember(1, Name=@"shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("shop_list", Order = 1)]
		public global::System.Collections.Generic.List<PBTmplExchangeShop> shop_list
		{
			get { return _shop_list; }
			set { _shop_list = value; }
		}
		/// <summary>
		/// Captures tags this class does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
