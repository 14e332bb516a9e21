/*
 * Describes one shelf as a protobuf-net and XML contract: a repeated list of goods entries (field
 * 1) and a shelf name (field 2). Shelves appear in PBGoodsShopType.shelf_list.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGoodsShelfTmpl")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBGoodsShelfTmpl")]
	public class PBGoodsShelfTmpl : global::ProtoBuf.IExtensible
	{
		public PBGoodsShelfTmpl()
		{
		}

		/// <summary>
		/// Starts empty so that decoded field-1 items are added to it. XmlSerializer writes each
		/// item as its own goods_list element.
		/// </summary>
		private global::System.Collections.Generic.List<PBGoodsTmpl> _goods_list = new global::System.Collections.Generic.List<PBGoodsTmpl>();

		[global::ProtoBuf.ProtoMember(1, Name = @"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("goods_list", Order = 1)]
		public global::System.Collections.Generic.List<PBGoodsTmpl> goods_list
		{
			get
			{
				return this._goods_list;
			}
			set
			{
				this._goods_list = value;
			}
		}

		/// <summary>
		/// Because the field starts as string.Empty and DefaultValue is "", an empty name is not
		/// written and an absent one reads back as empty.
		/// </summary>
		private string _shelf_name = string.Empty;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"shelf_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("shelf_name")]
		public string shelf_name
		{
			get
			{
				return this._shelf_name;
			}
			set
			{
				this._shelf_name = value;
			}
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
