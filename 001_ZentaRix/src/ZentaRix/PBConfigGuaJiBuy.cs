/*
 * Protobuf-net and XmlSerializer contract for one entry of PBConfigGuaJiYaoPin.buy_list, holding a
 * string and two integers that XmlSerializer writes as attributes.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigGuaJiBuy")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigGuaJiBuy")]
	public class PBConfigGuaJiBuy : global::ProtoBuf.IExtensible
	{
		public PBConfigGuaJiBuy() {}
		
		/// <summary>
		/// An empty string matches the DefaultValue, so it is omitted when serialized and a missing
		/// tag reads back as empty, never null.
		/// </summary>
		private string _goods_name = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("goods_name")]
		public string goods_name
		{
			get { return _goods_name; }
			set { _goods_name = value; }
		}

		/// <summary>
		/// Encoded as a plain varint; 0 equals the default and is not written, while a negative
		/// value such as -1 costs ten bytes on the wire.
		/// </summary>
		private int _sel_index = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sel_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("sel_index")]
		public int sel_index
		{
			get { return _sel_index; }
			set { _sel_index = value; }
		}

		/// <summary>
		/// Same encoding and zero-default rule as sel_index, under tag 3.
		/// </summary>
		private int _buy_vitem = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buy_vitem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("buy_vitem")]
		public int buy_vitem
		{
			get { return _buy_vitem; }
			set { _buy_vitem = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
