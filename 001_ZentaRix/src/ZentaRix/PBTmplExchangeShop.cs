/*
 * Protobuf-net and XmlSerializer contract for one exchange shop template: a ZigZag shop_id, a
 * name, a TwosComplement shop_type, and a repeated PBTmplExchangeTimeList under tag 6. It is the
 * element type of both PBExchangeShopCfg and PBGameExchangeShopCfg.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTmplExchangeShop")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBTmplExchangeShop")]
	public class PBTmplExchangeShop : global::ProtoBuf.IExtensible
	{
		public PBTmplExchangeShop() {}
		
		/// <summary>
		/// ZigZag keeps small negative ids short, e.g. -3 encodes as varint 5; 0 is the default and
		/// is not written.
		/// </summary>
		private int _shop_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("shop_id")]
		public int shop_id
		{
			get { return _shop_id; }
			set { _shop_id = value; }
		}

		private string _shop_name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("shop_name")]
		public string shop_name
		{
			get { return _shop_name; }
			set { _shop_name = value; }
		}

		/// <summary>
		/// TwosComplement varint with default 0; a negative shop_type would take ten bytes.
		/// </summary>
		private int _shop_type = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("shop_type")]
		public int shop_type
		{
			get { return _shop_type; }
			set { _shop_type = value; }
		}
  
		/// <summary>
		/// Tag 6 and XML Order 6 skip 4 and 5; protobuf-net reads fields by tag, so tags 4 and 5
		/// arriving on the wire are not bound to any member here and are kept in the extension
		/// object instead.
		/// </summary>
		private global::System.Collections.Generic.List<PBTmplExchangeTimeList> _exchange_time_list = new global::System.Collections.Generic.List<PBTmplExchangeTimeList>();
		[global::ProtoBuf.ProtoMember(6, Name=@"exchange_time_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlElement("exchange_time_list", Order = 6)]
		public global::System.Collections.Generic.List<PBTmplExchangeTimeList> exchange_time_list
		{
			get { return _exchange_time_list; }
			set { _exchange_time_list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
