/*
 * Describes one shop type as a protobuf-net and XML contract: a repeated list of shelves plus two
 * strings, a bulletin and a type name. Instances sit in PBGoodsShopAll.shop_list, and each shelf
 * carries its own goods list.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGoodsShopType")]
	[global::System.Xml.Serialization.XmlType(TypeName = "PBGoodsShopType")]
	public class PBGoodsShopType : global::ProtoBuf.IExtensible
	{
		public PBGoodsShopType()
		{
		}

		/// <summary>
		/// Starts empty so that decoded field-1 shelves are added to it in wire order.
		/// XmlSerializer writes each shelf as its own shelf_list element.
		/// </summary>
		private global::System.Collections.Generic.List<PBGoodsShelfTmpl> _shelf_list = new global::System.Collections.Generic.List<PBGoodsShelfTmpl>();

		[global::ProtoBuf.ProtoMember(1, Name = @"shelf_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("shelf_list", Order = 1)]
		public global::System.Collections.Generic.List<PBGoodsShelfTmpl> shelf_list
		{
			get
			{
				return this._shelf_list;
			}
			set
			{
				this._shelf_list = value;
			}
		}

		/// <summary>
		/// Starts empty to match DefaultValue(""), so an empty bulletin is not written and comes
		/// back as empty rather than null.
		/// </summary>
		private string _bulletin = string.Empty;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bulletin", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("bulletin")]
		public string bulletin
		{
			get
			{
				return this._bulletin;
			}
			set
			{
				this._bulletin = value;
			}
		}
		private string _type_name = string.Empty;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("type_name")]
		public string type_name
		{
			get
			{
				return this._type_name;
			}
			set
			{
				this._type_name = value;
			}
		}
		/// <summary>
		/// Holds wire fields that the contract does not declare. GetExtensionObject creates it only
		/// when asked with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
