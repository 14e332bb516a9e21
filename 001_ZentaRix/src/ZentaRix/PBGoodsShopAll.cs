/*
 * Top of the shop data tree: a list of shop types, each holding shelves, each holding goods. It is
 * serialised through protobuf-net or XmlSerializer.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGoodsShopAll")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBGoodsShopAll")]
	public class PBGoodsShopAll : global::ProtoBuf.IExtensible
	{
		public PBGoodsShopAll()
		{
		}

		/// <summary>
		/// Decoded field-1 items are added to this list, which starts empty. The setter replaces
		/// the whole list.
		/// </summary>
		private global::System.Collections.Generic.List<PBGoodsShopType> _shop_list = new global::System.Collections.Generic.List<PBGoodsShopType>();

		[global::ProtoBuf.ProtoMember(1, Name = @"shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("shop_list", Order = 1)]
		public global::System.Collections.Generic.List<PBGoodsShopType> shop_list
		{
			get
			{
				return this._shop_list;
			}
			set
			{
				this._shop_list = value;
			}
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
