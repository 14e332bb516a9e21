/*
 * Protobuf-net and XmlSerializer contract of scalar settings: five integers and three strings, all
 * optional and written as XML attributes. Several integers start at nonzero values, and each such
 * field's initializer equals its DefaultValue attribute, which is what lets an absent tag read
 * back as that same number.
 */
namespace ZentaRix
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRedPacketBaseConfig")]
	[global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBRedPacketBaseConfig")]
	public class PBRedPacketBaseConfig : global::ProtoBuf.IExtensible
	{
		public PBRedPacketBaseConfig() {}
		
		/// <summary>
		/// 0 is both the initializer and the default, so a zero rate is never put on the wire.
		/// </summary>
		private int _wine_rate = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wine_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("wine_rate")]
		public int wine_rate
		{
			get { return _wine_rate; }
			set { _wine_rate = value; }
		}

		/// <summary>
		/// Starts at 930 and DefaultValue is also 930: writing 930 emits nothing, and reading a
		/// message without tag 2 leaves 930 in place. If the initializer and the attribute ever
		/// differ, a value equal to the attribute is dropped on write but reads back as the
		/// initializer.
		/// </summary>
		private int _weixin_redpacket_rate = (930);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weixin_redpacket_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((930))]
		[global::System.Xml.Serialization.XmlAttribute("weixin_redpacket_rate")]
		public int weixin_redpacket_rate
		{
			get { return _weixin_redpacket_rate; }
			set { _weixin_redpacket_rate = value; }
		}

		/// <summary>
		/// Same pairing as weixin_redpacket_rate with 70; an explicit 0 differs from the default,
		/// so it is written and survives the round trip.
		/// </summary>
		private int _weixin_juanzhou_rate = (70);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weixin_juanzhou_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((70))]
		[global::System.Xml.Serialization.XmlAttribute("weixin_juanzhou_rate")]
		public int weixin_juanzhou_rate
		{
			get { return _weixin_juanzhou_rate; }
			set { _weixin_juanzhou_rate = value; }
		}

		/// <summary>
		/// Empty string is the default and is omitted on write.
		/// </summary>
		private string _reward_loot_table = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_loot_table", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("reward_loot_table")]
		public string reward_loot_table
		{
			get { return _reward_loot_table; }
			set { _reward_loot_table = value; }
		}

		private string _weixijuanzhou_loot_table = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"weixijuanzhou_loot_table", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("weixijuanzhou_loot_table")]
		public string weixijuanzhou_loot_table
		{
			get { return _weixijuanzhou_loot_table; }
			set { _weixijuanzhou_loot_table = value; }
		}

		/// <summary>
		/// Defaults to 800 by the same initializer-and-attribute pairing; only values other than
		/// 800 appear in the serialized bytes.
		/// </summary>
		private int _broad_min_jifen = (800);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"broad_min_jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((800))]
		[global::System.Xml.Serialization.XmlAttribute("broad_min_jifen")]
		public int broad_min_jifen
		{
			get { return _broad_min_jifen; }
			set { _broad_min_jifen = value; }
		}

		private string _menpiao = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"menpiao", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("menpiao")]
		public string menpiao
		{
			get { return _menpiao; }
			set { _menpiao = value; }
		}

		/// <summary>
		/// Defaults to 5; a message that sets max_times to 5 and one that omits it are
		/// byte-identical.
		/// </summary>
		private int _max_times = (5);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"max_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((5))]
		[global::System.Xml.Serialization.XmlAttribute("max_times")]
		public int max_times
		{
			get { return _max_times; }
			set { _max_times = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
