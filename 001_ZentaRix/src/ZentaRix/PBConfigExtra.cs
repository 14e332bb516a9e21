/*
 * Groups several configuration data classes that are loaded and saved through XmlSerializer and
 * declared as protobuf-net contracts: a battle bet setup (PBBattleBetCfg with PBBetlist rows),
 * item exchange values, a wardrobe layout (PBWardrobeConfig with PBSlot and PBFashionWardrobe
 * holding PBSheets), a quest interaction setup with PBInterTaskList ids, and PBSpanWildCfg with
 * PBSpanWildScore rules, PBGetScore ratios, PBRewardItem and PBSpanWildRewardItem entries. Each
 * parent object owns its child lists, created empty at construction, and XmlSerializer writes them
 * as repeated elements named after the property. Only a few members carry ProtoMember tags; the
 * rest appear only in the XML form. Every class keeps an extension object so unknown protobuf
 * fields survive a read followed by a write.
 */
namespace ZentaRix
{
	/// <summary>
	/// Root of the battle bet configuration: a list of PBBetlist rows plus an award item id and
	/// four float scale factors. No member here carries a ProtoMember tag, so scalars travel as XML
	/// attributes and rows as repeated bet_list elements.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBBattleBetCfg")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBBattleBetCfg")]
	public class PBBattleBetCfg : global::ProtoBuf.IExtensible
	{
		public PBBattleBetCfg() { }

		/// <summary>
		/// Each PBBetlist is written as its own bet_list element directly inside the PBBattleBetCfg
		/// element, with no wrapper; Order = 1 places it first among element members.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBBetlist> _bet_list = new global::System.Collections.Generic.List<ZentaRix.PBBetlist>();
		[global::System.Xml.Serialization.XmlElement("bet_list", Order = 1)]
		public global::System.Collections.Generic.List<ZentaRix.PBBetlist> bet_list
		{
			get { return _bet_list; }
			set { _bet_list = value; }
		}

		private string _bet_award_itemid = "";

		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("bet_award_itemid")]
		public string bet_award_itemid
		{
			get { return _bet_award_itemid; }
			set { _bet_award_itemid = value; }
		}
		/// <summary>
		/// The four scale floats default to 0 and are omitted from XML output when 0, so an absent
		/// attribute and an explicit 0 read back the same.
		/// </summary>
		private float _bet_win_scale = default(float);

		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("bet_win_scale")]
		public float bet_win_scale
		{
			get { return _bet_win_scale; }
			set { _bet_win_scale = value; }
		}
		private float _bet_lost_scale = default(float);
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("bet_lost_scale")]
		public float bet_lost_scale
		{
			get { return _bet_lost_scale; }
			set { _bet_lost_scale = value; }
		}
		private float _bet_revenue_scale = default(float);
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("bet_revenue_scale")]
		public float bet_revenue_scale
		{
			get { return _bet_revenue_scale; }
			set { _bet_revenue_scale = value; }
		}
		private float _max_award_scale = default(float);

		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("max_award_scale")]
		public float max_award_scale
		{
			get { return _max_award_scale; }
			set { _max_award_scale = value; }
		}
		/// <summary>
		/// Holds protobuf fields that this contract does not declare so they are written back out
		/// on re-serialization; Extensible.GetExtensionObject creates it on demand when
		/// createIfMissing is true, and the explicit interface implementation keeps it off the
		/// public surface.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

namespace ZentaRix
{
	/// <summary>
	/// Root holding the list of PBItemExchangeVaule entries; it has no other data, so an empty
	/// exchange_item_list serializes to a root element with no children.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBItemExchangeCfg")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBItemExchangeCfg")]
	public class PBItemExchangeCfg : global::ProtoBuf.IExtensible
	{
		public PBItemExchangeCfg() { }

		/// <summary>
		/// Starts empty; each PBItemExchangeVaule becomes one exchange_item_list element directly
		/// under the root.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBItemExchangeVaule> _exchange_item_list = new global::System.Collections.Generic.List<ZentaRix.PBItemExchangeVaule>();
		[global::System.Xml.Serialization.XmlElement("exchange_item_list", Order = 1)]
		public global::System.Collections.Generic.List<ZentaRix.PBItemExchangeVaule> exchange_item_list
		{
			get { return _exchange_item_list; }
			set { _exchange_item_list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

namespace ZentaRix
{
	/// <summary>
	/// One exchange entry: a sheet_id with integer exchange_type and exchange_vaule, all XML
	/// attributes with no protobuf tags.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBItemExchangeVaule")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBItemExchangeVaule")]
	public class PBItemExchangeVaule : global::ProtoBuf.IExtensible
	{
		public PBItemExchangeVaule() { }

		private string _sheet_id = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("sheet_id")]
		public string sheet_id
		{
			get { return _sheet_id; }
			set { _sheet_id = value; }
		}
		private int _exchange_type = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("exchange_type")]
		public int exchange_type
		{
			get { return _exchange_type; }
			set { _exchange_type = value; }
		}
		private int _exchange_vaule = default(int);

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("exchange_vaule")]
		public int exchange_vaule
		{
			get { return _exchange_vaule; }
			set { _exchange_vaule = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

namespace ZentaRix
{
	/// <summary>
	/// Wardrobe layout: a single optional PBSlot plus a list of PBFashionWardrobe entries, written
	/// as the Slot element followed by Fashion elements.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBWardrobeConfig")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBWardrobeConfig")]
	public class PBWardrobeConfig : global::ProtoBuf.IExtensible
	{
		public PBWardrobeConfig() { }

		/// <summary>
		/// Starts null and DefaultValue(null) matches, so XmlSerializer writes no Slot element
		/// until one is assigned, and a document without Slot leaves it null; code using it has to
		/// check for null first.
		/// </summary>
		private ZentaRix.PBSlot _Slot = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("Slot", Order = 1)]
		public ZentaRix.PBSlot Slot
		{
			get { return _Slot; }
			set { _Slot = value; }
		}
		/// <summary>
		/// Unlike Slot, this list is created up front, so consumers can iterate it even when the
		/// XML has no Fashion elements.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBFashionWardrobe> _Fashion = new global::System.Collections.Generic.List<ZentaRix.PBFashionWardrobe>();
		[global::System.Xml.Serialization.XmlElement("Fashion", Order = 2)]
		public global::System.Collections.Generic.List<ZentaRix.PBFashionWardrobe> Fashion
		{
			get { return _Fashion; }
			set { _Fashion = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

namespace ZentaRix
{
	/// <summary>
	/// Slot settings: an open_cost string plus max_slot and open_slot ints; open_slot is the only
	/// member here with a protobuf tag.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBSlot")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBSlot")]
	public class PBSlot : global::ProtoBuf.IExtensible
	{
		public PBSlot() { }

		private string _open_cost = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("open_cost")]
		public string open_cost
		{
			get { return _open_cost; }
			set { _open_cost = value; }
		}
		private int _max_slot = default(int);

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("max_slot")]
		public int max_slot
		{
			get { return _max_slot; }
			set { _max_slot = value; }
		}
		/// <summary>
		/// The initializer 2 and DefaultValue(2) must agree: a value of 2 is not written by either
		/// serializer, and the reader relies on the field already being 2. If the initializer were
		/// 0, a stored 2 would be omitted and come back as 0. ZigZag under tag 3 keeps small signed
		/// values in one byte.
		/// </summary>
		private int _open_slot = (int)2;

		[global::System.ComponentModel.DefaultValue((int)2)]
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"open_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.Xml.Serialization.XmlAttribute("open_slot")]
		public int open_slot
		{
			get { return _open_slot; }
			set { _open_slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

namespace ZentaRix
{
	/// <summary>
	/// One fashion wardrobe entry: equip_type and fashion_type ints plus a list of PBSheets, the
	/// list written as repeated fashion_sheet elements after the attributes.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBFashionWardrobe")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBFashionWardrobe")]
	public class PBFashionWardrobe : global::ProtoBuf.IExtensible
	{
		public PBFashionWardrobe() { }

		private int _equip_type = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("equip_type")]
		public int equip_type
		{
			get { return _equip_type; }
			set { _equip_type = value; }
		}
		private int _fashion_type = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("fashion_type")]
		public int fashion_type
		{
			get { return _fashion_type; }
			set { _fashion_type = value; }
		}
		/// <summary>
		/// Created empty so a fashion entry with no sheets still has a list to iterate.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBSheets> _fashion_sheet = new global::System.Collections.Generic.List<ZentaRix.PBSheets>();
		[global::System.Xml.Serialization.XmlElement("fashion_sheet", Order = 3)]
		public global::System.Collections.Generic.List<ZentaRix.PBSheets> fashion_sheet
		{
			get { return _fashion_sheet; }
			set { _fashion_sheet = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

namespace ZentaRix
{
	/// <summary>
	/// Wraps a single item string; it is one of the few types here with a protobuf tag, tag 1,
	/// encoded as a length-delimited UTF-8 string (DataFormat.Default).
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBSheets")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBSheets")]
	public class PBSheets : global::ProtoBuf.IExtensible
	{
		public PBSheets() { }

		private string _item = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.Xml.Serialization.XmlAttribute("item")]
		public string item
		{
			get { return _item; }
			set { _item = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

namespace ZentaRix
{
	/// <summary>
	/// Quest interaction settings: a list of PBInterTaskList quest ids followed by three sheet name
	/// strings, two uint values and max_exp_count, all read through XmlSerializer.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBQuestInteractCfg")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBQuestInteractCfg")]
	public class PBQuestInteractCfg : global::ProtoBuf.IExtensible
	{
		public PBQuestInteractCfg() { }

		/// <summary>
		/// Each PBInterTaskList becomes a quest_list element; the list starts empty, so a document
		/// without quests yields zero entries rather than null.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBInterTaskList> _quest_list = new global::System.Collections.Generic.List<ZentaRix.PBInterTaskList>();
		[global::System.Xml.Serialization.XmlElement("quest_list", Order = 1)]
		public global::System.Collections.Generic.List<ZentaRix.PBInterTaskList> quest_list
		{
			get { return _quest_list; }
			set { _quest_list = value; }
		}

		private string _act_sheet = "";

		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("act_sheet")]
		public string act_sheet
		{
			get { return _act_sheet; }
			set { _act_sheet = value; }
		}
		/// <summary>
		/// uint attributes reject negative text: XmlSerializer fails on a value like -1 rather than
		/// wrapping it, and 0 is omitted on output because it equals DefaultValue.
		/// </summary>
		private uint _exp_interval = default(uint);

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("exp_interval")]
		public uint exp_interval
		{
			get { return _exp_interval; }
			set { _exp_interval = value; }
		}
		private uint _add_intimacy = default(uint);

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::System.Xml.Serialization.XmlAttribute("add_intimacy")]
		public uint add_intimacy
		{
			get { return _add_intimacy; }
			set { _add_intimacy = value; }
		}
		private string _exp_table_sheet = "";

		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("exp_table_sheet")]
		public string exp_table_sheet
		{
			get { return _exp_table_sheet; }
			set { _exp_table_sheet = value; }
		}
		private string _bench_sheet = "";

		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("bench_sheet")]
		public string bench_sheet
		{
			get { return _bench_sheet; }
			set { _bench_sheet = value; }
		}
		private int _max_exp_count = default(int);

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("max_exp_count")]
		public int max_exp_count
		{
			get { return _max_exp_count; }
			set { _max_exp_count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
namespace ZentaRix
{
	/// <summary>
	/// Carries one quest_id, tagged 1 for protobuf with TwosComplement, which for a uint is a plain
	/// varint: 300 encodes as two bytes, values under 128 as one.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBInterTaskList")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBInterTaskList")]
	public class PBInterTaskList : global::ProtoBuf.IExtensible
	{
		public PBInterTaskList() { }

		private uint _quest_id = default(uint);
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("quest_id")]
		public uint quest_id
		{
			get { return _quest_id; }
			set { _quest_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
namespace ZentaRix
{
	/// <summary>
	/// Root holding a list of PBSpanWildScore rules and one optional PBSpanWildReward element.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBSpanWildCfg")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBSpanWildCfg")]
	public class PBSpanWildCfg : global::ProtoBuf.IExtensible
	{
		public PBSpanWildCfg() { }

		/// <summary>
		/// Starts empty; each rule becomes one spanwildscore element, placed before spanwildreward
		/// by Order = 1.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBSpanWildScore> _spanwildscore = new global::System.Collections.Generic.List<ZentaRix.PBSpanWildScore>();
		[global::System.Xml.Serialization.XmlElement("spanwildscore", Order = 1)]
		public global::System.Collections.Generic.List<ZentaRix.PBSpanWildScore> spanwildscore
		{
			get { return _spanwildscore; }
			set { _spanwildscore = value; }
		}
		/// <summary>
		/// Null by default with a matching DefaultValue(null), so it is present only after an
		/// assignment or when the XML contains a spanwildreward element.
		/// </summary>
		private ZentaRix.PBSpanWildReward _spanwildreward = null;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.Xml.Serialization.XmlElement("spanwildreward", Order = 2)]
		public ZentaRix.PBSpanWildReward spanwildreward
		{
			get { return _spanwildreward; }
			set { _spanwildreward = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}


namespace ZentaRix
{
	/// <summary>
	/// One score rule: index, sheetid, a minlv and maxlv pair, a dmgscore float, actid, notice_time
	/// and a list of PBGetScore ratios, all carried by XmlSerializer.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBSpanWildScore")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBSpanWildScore")]
	public class PBSpanWildScore : global::ProtoBuf.IExtensible
	{
		public PBSpanWildScore() { }

		private int _index = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("index")]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private string _sheetid = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("sheetid")]
		public string sheetid
		{
			get { return _sheetid; }
			set { _sheetid = value; }
		}
		private int _minlv = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("minlv")]
		public int minlv
		{
			get { return _minlv; }
			set { _minlv = value; }
		}
		private int _maxlv = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("maxlv")]
		public int maxlv
		{
			get { return _maxlv; }
			set { _maxlv = value; }
		}
		private float _dmgscore = default(float);
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("dmgscore")]
		public float dmgscore
		{
			get { return _dmgscore; }
			set { _dmgscore = value; }
		}
		/// <summary>
		/// As the only element member of this type, getscore_rate is written as child elements
		/// after all attributes, each PBGetScore as its own getscore_rate element.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBGetScore> _getscore_rate = new global::System.Collections.Generic.List<ZentaRix.PBGetScore>();
		[global::System.Xml.Serialization.XmlElement("getscore_rate", Order = 6)]
		public global::System.Collections.Generic.List<ZentaRix.PBGetScore> getscore_rate
		{
			get { return _getscore_rate; }
			set { _getscore_rate = value; }
		}
		private string _actid = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("actid")]
		public string actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

		private int _notice_time = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("notice_time")]
		public int notice_time
		{
			get { return _notice_time; }
			set { _notice_time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}


namespace ZentaRix
{
	/// <summary>
	/// Pairs an index with a float ratio; both are XML attributes, and a ratio written in the
	/// document as 1.5 is parsed by XmlSerializer with invariant culture, regardless of the
	/// machine's locale.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBGetScore")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBGetScore")]
	public class PBGetScore : global::ProtoBuf.IExtensible
	{
		public PBGetScore() { }

		private int _index = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("index")]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private float _ratio = default(float);
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::System.Xml.Serialization.XmlAttribute("ratio")]
		public float ratio
		{
			get { return _ratio; }
			set { _ratio = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}


namespace ZentaRix
{
	/// <summary>
	/// A reward line with a sheetid string and a uint count; only count is tagged for protobuf, as
	/// field 2 in TwosComplement (plain varint) form.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBRewardItem")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBRewardItem")]
	public class PBRewardItem : global::ProtoBuf.IExtensible
	{
		public PBRewardItem() { }

		private string _sheetid = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.Xml.Serialization.XmlAttribute("sheetid")]
		public string sheetid
		{
			get { return _sheetid; }
			set { _sheetid = value; }
		}
		/// <summary>
		/// With DefaultValue 0, a zero count is left out of both XML and protobuf output, so an
		/// absent count reads back as 0.
		/// </summary>
		private uint _count = default(uint);
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.Xml.Serialization.XmlAttribute("count")]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}


namespace ZentaRix
{
	/// <summary>
	/// Reward tier for a minRank to maxRank range, holding the PBRewardItem list written as
	/// repeated reward elements after the two attributes.
	/// </summary>
	[global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "PBSpanWildRewardItem")]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PBSpanWildRewardItem")]
	public class PBSpanWildRewardItem : global::ProtoBuf.IExtensible
	{
		public PBSpanWildRewardItem() { }

		private int _minRank = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("minRank")]
		public int minRank
		{
			get { return _minRank; }
			set { _minRank = value; }
		}

		private int _maxRank = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::System.Xml.Serialization.XmlAttribute("maxRank")]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}

		/// <summary>
		/// Starts empty; an empty list writes no reward elements, and reading such a tier leaves it
		/// empty.
		/// </summary>
		private global::System.Collections.Generic.List<ZentaRix.PBRewardItem> _reward = new global::System.Collections.Generic.List<ZentaRix.PBRewardItem>();
		[global::System.Xml.Serialization.XmlElement("reward", Order = 3)]
		public global::System.Collections.Generic.List<ZentaRix.PBRewardItem> reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
