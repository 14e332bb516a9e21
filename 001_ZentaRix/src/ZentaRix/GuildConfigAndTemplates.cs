/*
 * Holds game configuration and template records as data classes with no logic. Each class is both
 * a protobuf-net message, through ProtoContract and ProtoMember tags, and an XmlSerializer type,
 * through its Xml attributes. Every class exposes public get/set properties over private fields
 * and keeps an IExtensible slot for protobuf-net extension data. PBConfigTemplate lists
 * PBTemplateData entries, and PBTemplateItemQuantityList groups PBTemplateItemQuantity rows.
 * PBConfigGuild is the root of a tree of guild settings, including creation, join, disband,
 * per-level, donate, reward and salary entries. Objects are built with the public parameterless
 * constructors, which XmlSerializer requires, and then filled through their properties.
 */
namespace ZentaRix
{

	/// <summary>
	/// Pairs the numeric mai_id with a list of PBXiuzhenchongItem entries. The XmlType and
	/// ProtoContract names are given explicitly, so renaming the class leaves both wire names
	/// unchanged unless these attributes change too.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBXiuzhenmaiItem")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBXiuzhenmaiItem")]
	public class PBXiuzhenmaiItem : global::ProtoBuf.IExtensible
	{
		public PBXiuzhenmaiItem() {}
		
		/// <summary>
		/// A uint with TwosComplement is written as a plain base-128 varint, so 300 takes two
		/// bytes. Because IsRequired is false and DefaultValue is 0, protobuf-net skips the field
		/// when it is 0, and XmlSerializer leaves out the mai_id attribute for the same value.
		/// </summary>
		private uint _mai_id = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("mai_id")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mai_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint mai_id
		{
			get { return _mai_id; }
			set { _mai_id = value; }
		}
		/// <summary>
		/// Starts as an empty list, so callers can Add without a null check. When protobuf-net
		/// reads a message, each tag-2 item is appended to this list. In XML each item becomes its
		/// own chong_item_list element directly under the parent, with no wrapping element. The
		/// setter accepts null, and assigning null removes the empty-list guarantee.
		/// </summary>
		private global::System.Collections.Generic.List<PBXiuzhenchongItem> _chong_item_list = new global::System.Collections.Generic.List<PBXiuzhenchongItem>();
		[global::System.Xml.Serialization.XmlElement("chong_item_list", Order=2)]
		[global::ProtoBuf.ProtoMember(2, Name=@"chong_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBXiuzhenchongItem> chong_item_list
		{
			get { return _chong_item_list; }
			set { _chong_item_list = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Gives protobuf-net a place to keep fields it reads but has no member for, so those
		/// fields survive a read followed by a write. The ref field is only allocated when
		/// createIfMissing is true, so a message with no unknown fields keeps it null. Every other
		/// class below repeats this same hook.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Root list of template entries. Each PBTemplateData in config is a repeated tag-1 field in
	/// protobuf and a repeated config element in XML.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBConfigTemplate")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBConfigTemplate")]
	public class PBConfigTemplate : global::ProtoBuf.IExtensible
	{
		public PBConfigTemplate() {}
		
		/// <summary>
		/// Initialized empty, and protobuf-net appends to it. Reading two messages into the same
		/// instance therefore merges both sets of entries instead of replacing the first set.
		/// </summary>
		private global::System.Collections.Generic.List<PBTemplateData> _config = new global::System.Collections.Generic.List<PBTemplateData>();
		[global::System.Xml.Serialization.XmlElement("config", Order=1)]
		[global::ProtoBuf.ProtoMember(1, Name=@"config", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBTemplateData> config
		{
			get { return _config; }
			set { _config = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One template entry made of two string values, pb_name and path. Both are XML attributes on
	/// the config element.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBTemplateData")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTemplateData")]
	public class PBTemplateData : global::ProtoBuf.IExtensible
	{
		public PBTemplateData() {}
		
		/// <summary>
		/// Both string fields start from a literal, so they are non-null until something assigns
		/// null. XmlSerializer does not touch an attribute that is missing from the document, so
		/// the starting value stays in place.
		/// </summary>
		private string _pb_name = "";
		[global::System.Xml.Serialization.XmlAttribute("pb_name")]
		[global::System.ComponentModel.DefaultValue("")]
		public string pb_name
		{
			get { return _pb_name; }
			set { _pb_name = value; }
		}
		private string _path = "";
		[global::System.Xml.Serialization.XmlAttribute("path")]
		[global::System.ComponentModel.DefaultValue("")]
		public string path
		{
			get { return _path; }
			set { _path = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Floating-point point with x and y. FixedSize stores each float as a 4-byte fixed32 field.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBTemplateVector")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTemplateVector")]
	public class PBTemplateVector : global::ProtoBuf.IExtensible
	{
		public PBTemplateVector() {}
		
		/// <summary>
		/// With DefaultValue 0, zero coordinates are skipped when writing. For example, (0, 2.5)
		/// writes only tag 2 in protobuf and only the y attribute in XML.
		/// </summary>
		private float _x = default(float);
		[global::System.Xml.Serialization.XmlAttribute("x")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}
		private float _y = default(float);
		[global::System.Xml.Serialization.XmlAttribute("y")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Links a sheet_name to an integer count, plus a consume_funtion string. All three are
	/// attributes on the owning item element.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBTemplateItemQuantity")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTemplateItemQuantity")]
	public class PBTemplateItemQuantity : global::ProtoBuf.IExtensible
	{
		public PBTemplateItemQuantity() {}
		
		private string _sheet_name = "";
		[global::System.Xml.Serialization.XmlAttribute("sheet_name")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sheet_name
		{
			get { return _sheet_name; }
			set { _sheet_name = value; }
		}
		/// <summary>
		/// ZigZag maps signed values to unsigned ones before varint encoding: 0→0, -1→1, 1→2, -2→3.
		/// A small negative count therefore still takes one byte. A count of 0 is not written at
		/// all.
		/// </summary>
		private int _count = default(int);
		[global::System.Xml.Serialization.XmlAttribute("count")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private string _consume_funtion = "";
		[global::System.Xml.Serialization.XmlAttribute("consume_funtion")]
		[global::System.ComponentModel.DefaultValue("")]
		public string consume_funtion
		{
			get { return _consume_funtion; }
			set { _consume_funtion = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Integer counterpart of PBTemplateVector, with the same x/y tags and attribute names.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBTemplateVector2d")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTemplateVector2d")]
	public class PBTemplateVector2d : global::ProtoBuf.IExtensible
	{
		public PBTemplateVector2d() {}
		
		/// <summary>
		/// ZigZag keeps negative coordinates short: -3 encodes as 5, which is one byte. A plain
		/// varint would use ten bytes for any negative int.
		/// </summary>
		private int _x = default(int);
		[global::System.Xml.Serialization.XmlAttribute("x")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		/// <summary>
		/// Same rules as x. A point at (4, 0) writes only the x field, because y equals its
		/// default.
		/// </summary>
		private int _y = default(int);
		[global::System.Xml.Serialization.XmlAttribute("y")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps a list of PBTemplateItemQuantity so the list can be stored as a single field or
	/// element elsewhere.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBTemplateItemQuantityList")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTemplateItemQuantityList")]
	public class PBTemplateItemQuantityList : global::ProtoBuf.IExtensible
	{
		public PBTemplateItemQuantityList() {}
		
		/// <summary>
		/// Each entry is a repeated tag-1 field and a repeated item element, kept in list order.
		/// Nothing here merges entries that share a sheet_name, so duplicates stay as separate
		/// rows.
		/// </summary>
		private global::System.Collections.Generic.List<PBTemplateItemQuantity> _item = new global::System.Collections.Generic.List<PBTemplateItemQuantity>();
		[global::System.Xml.Serialization.XmlElement("item", Order=1)]
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBTemplateItemQuantity> item
		{
			get { return _item; }
			set { _item = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs an item_sheet name with a quantity num. It is used as the per-level reward entry in
	/// PBGuildLevelConfig.reward.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGuildEverydayGetReward")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildEverydayGetReward")]
	public class PBGuildEverydayGetReward : global::ProtoBuf.IExtensible
	{
		public PBGuildEverydayGetReward() {}
		
		private string _item_sheet = "";
		[global::System.Xml.Serialization.XmlAttribute("item_sheet")]
		[global::System.ComponentModel.DefaultValue("")]
		public string item_sheet
		{
			get { return _item_sheet; }
			set { _item_sheet = value; }
		}
		/// <summary>
		/// As a signed int with TwosComplement, num is a plain varint. Values 0 to 127 take one
		/// byte, and 0 is omitted because of DefaultValue.
		/// </summary>
		private int _num = default(int);
		[global::System.Xml.Serialization.XmlAttribute("num")]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Root of the guild settings. Its members carry only XML mapping attributes. Nested configs
	/// and lists become child elements in Order sequence (1 to 9, then 20 to 24), and the scalar
	/// settings become attributes on the root element. Any new child element member must get an
	/// Order too, because XmlSerializer rejects a type where only some element members are ordered.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBConfigGuild")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBConfigGuild")]
	public class PBConfigGuild : global::ProtoBuf.IExtensible
	{
		public PBConfigGuild() {}
		
		/// <summary>
		/// The nested configs default to null, and XmlSerializer leaves them null when their
		/// element is absent. Code reading creation_config, join_config, disband_config,
		/// donate_config, reward_config or guild_building has to check for null first.
		/// </summary>
		private PBGuildCreationConfig _creation_config = null;
		[global::System.Xml.Serialization.XmlElement("creation_config", Order=1)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildCreationConfig creation_config
		{
			get { return _creation_config; }
			set { _creation_config = value; }
		}
		private PBGuildJoinConfig _join_config = null;
		[global::System.Xml.Serialization.XmlElement("join_config", Order=2)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildJoinConfig join_config
		{
			get { return _join_config; }
			set { _join_config = value; }
		}
		private PBGuildDisbandConfig _disband_config = null;
		[global::System.Xml.Serialization.XmlElement("disband_config", Order=3)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildDisbandConfig disband_config
		{
			get { return _disband_config; }
			set { _disband_config = value; }
		}
		/// <summary>
		/// One level_config element per entry, repeated directly under the root without a wrapper.
		/// The list keeps document order, and this class neither sorts it by level_id nor rejects
		/// duplicate level_id values.
		/// </summary>
		private global::System.Collections.Generic.List<PBGuildLevelConfig> _level_config = new global::System.Collections.Generic.List<PBGuildLevelConfig>();
		[global::System.Xml.Serialization.XmlElement("level_config", Order=4)]
		public global::System.Collections.Generic.List<PBGuildLevelConfig> level_config
		{
			get { return _level_config; }
			set { _level_config = value; }
		}
	  
		private PBGuildDonateConfig _donate_config = null;
		[global::System.Xml.Serialization.XmlElement("donate_config", Order=5)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildDonateConfig donate_config
		{
			get { return _donate_config; }
			set { _donate_config = value; }
		}
		private PBGuildRewardConfig _reward_config = null;
		[global::System.Xml.Serialization.XmlElement("reward_config", Order=6)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildRewardConfig reward_config
		{
			get { return _reward_config; }
			set { _reward_config = value; }
		}
		/// <summary>
		/// Repeated basic_salary elements, each pairing guild_lv with salary. Like level_config it
		/// is a plain unkeyed list, so finding the salary for a level means scanning it.
		/// </summary>
		private global::System.Collections.Generic.List<PBBasicSalary> _basic_salary = new global::System.Collections.Generic.List<PBBasicSalary>();
		[global::System.Xml.Serialization.XmlElement("basic_salary", Order=7)]
		public global::System.Collections.Generic.List<PBBasicSalary> basic_salary
		{
			get { return _basic_salary; }
			set { _basic_salary = value; }
		}
	  
		private PBGuildBuildingCfg _guild_building = null;
		[global::System.Xml.Serialization.XmlElement("guild_building", Order=8)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildBuildingCfg guild_building
		{
			get { return _guild_building; }
			set { _guild_building = value; }
		}
		/// <summary>
		/// Repeated guild_exp elements under the root. It starts empty and stays empty when the
		/// document has none.
		/// </summary>
		private global::System.Collections.Generic.List<PBGuildExp> _guild_exp = new global::System.Collections.Generic.List<PBGuildExp>();
		[global::System.Xml.Serialization.XmlElement("guild_exp", Order=9)]
		public global::System.Collections.Generic.List<PBGuildExp> guild_exp
		{
			get { return _guild_exp; }
			set { _guild_exp = value; }
		}
	  
		/// <summary>
		/// Scalar settings are attributes on the root element. A missing attribute leaves 0, and 0
		/// is not written back because DefaultValue is 0. These values are separate from
		/// creation_config's coin_cost and diamond_cost, whose defaults are 50000 and 5000. The
		/// class keeps no link between the two sets.
		/// </summary>
		private int _creation_coin_cost = default(int);
		[global::System.Xml.Serialization.XmlAttribute("creation_coin_cost")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int creation_coin_cost
		{
			get { return _creation_coin_cost; }
			set { _creation_coin_cost = value; }
		}
		private int _creation_diamond_cost = default(int);
		[global::System.Xml.Serialization.XmlAttribute("creation_diamond_cost")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int creation_diamond_cost
		{
			get { return _creation_diamond_cost; }
			set { _creation_diamond_cost = value; }
		}
		private int _max_applied_guild = default(int);
		[global::System.Xml.Serialization.XmlAttribute("max_applied_guild")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_applied_guild
		{
			get { return _max_applied_guild; }
			set { _max_applied_guild = value; }
		}
		/// <summary>
		/// quit_guild_cd and retain_data_cd are plain signed ints, so a document can hold negative
		/// values and nothing here rejects them.
		/// </summary>
		private int _quit_guild_cd = default(int);
		[global::System.Xml.Serialization.XmlAttribute("quit_guild_cd")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quit_guild_cd
		{
			get { return _quit_guild_cd; }
			set { _quit_guild_cd = value; }
		}
		private int _retain_data_cd = default(int);
		[global::System.Xml.Serialization.XmlAttribute("retain_data_cd")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int retain_data_cd
		{
			get { return _retain_data_cd; }
			set { _retain_data_cd = value; }
		}
		private int _mission_group_id = default(int);
		[global::System.Xml.Serialization.XmlAttribute("mission_group_id")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mission_group_id
		{
			get { return _mission_group_id; }
			set { _mission_group_id = value; }
		}
		private int _create_level = default(int);
		[global::System.Xml.Serialization.XmlAttribute("create_level")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int create_level
		{
			get { return _create_level; }
			set { _create_level = value; }
		}
		private int _join_level = default(int);
		[global::System.Xml.Serialization.XmlAttribute("join_level")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int join_level
		{
			get { return _join_level; }
			set { _join_level = value; }
		}
		/// <summary>
		/// Unlike the other cooldown attributes this one is unsigned. A negative value in the XML
		/// makes XmlSerializer fail instead of storing it.
		/// </summary>
		private uint _dismiss_cd = default(uint);
		[global::System.Xml.Serialization.XmlAttribute("dismiss_cd")]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dismiss_cd
		{
			get { return _dismiss_cd; }
			set { _dismiss_cd = value; }
		}
	  
		/// <summary>
		/// Order jumps from 9 to 20. XmlSerializer only uses the relative order, so these five
		/// elements are written after the guild_exp elements and before nothing else.
		/// </summary>
		private PBGuildBasicConfig _basic = null;
		[global::System.Xml.Serialization.XmlElement("basic", Order=20)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildBasicConfig basic
		{
			get { return _basic; }
			set { _basic = value; }
		}
		private PBGuildStoreCfg _store_config = null;
		[global::System.Xml.Serialization.XmlElement("store_config", Order=21)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildStoreCfg store_config
		{
			get { return _store_config; }
			set { _store_config = value; }
		}
		private PBGuildChangeJobCfg _change_job = null;
		[global::System.Xml.Serialization.XmlElement("change_job", Order=22)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildChangeJobCfg change_job
		{
			get { return _change_job; }
			set { _change_job = value; }
		}
		private PBGuildDamageRewardCfg _boss_damage_reward = null;
		[global::System.Xml.Serialization.XmlElement("boss_damage_reward", Order=23)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildDamageRewardCfg boss_damage_reward
		{
			get { return _boss_damage_reward; }
			set { _boss_damage_reward = value; }
		}
		private PBGuildLivenessCfg _guild_liveness = null;
		[global::System.Xml.Serialization.XmlElement("guild_liveness", Order=24)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBGuildLivenessCfg guild_liveness
		{
			get { return _guild_liveness; }
			set { _guild_liveness = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Unlike most classes here, its fields start at non-zero values that match their DefaultValue
	/// attributes. A bare creation_config element therefore produces working limits rather than
	/// zeros.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGuildCreationConfig")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildCreationConfig")]
	public class PBGuildCreationConfig : global::ProtoBuf.IExtensible
	{
		public PBGuildCreationConfig() {}
		
		/// <summary>
		/// Worked example: reading a creation_config element that only sets coin_cost to 20000
		/// gives coin_cost 20000, diamond_cost 5000, required_level 15, min_name_len 1 and
		/// max_name_len 6. When written back, only coin_cost is emitted, because the other values
		/// equal their defaults.
		/// </summary>
		private int _coin_cost = (int)50000;
		[global::System.Xml.Serialization.XmlAttribute("coin_cost")]
		[global::System.ComponentModel.DefaultValue((int)50000)]
		public int coin_cost
		{
			get { return _coin_cost; }
			set { _coin_cost = value; }
		}
		private int _diamond_cost = (int)5000;
		[global::System.Xml.Serialization.XmlAttribute("diamond_cost")]
		[global::System.ComponentModel.DefaultValue((int)5000)]
		public int diamond_cost
		{
			get { return _diamond_cost; }
			set { _diamond_cost = value; }
		}
		private int _required_level = (int)15;
		[global::System.Xml.Serialization.XmlAttribute("required_level")]
		[global::System.ComponentModel.DefaultValue((int)15)]
		public int required_level
		{
			get { return _required_level; }
			set { _required_level = value; }
		}
		/// <summary>
		/// The class does not compare min_name_len with max_name_len, so a document can set a
		/// minimum above the maximum and it is stored as given.
		/// </summary>
		private int _min_name_len = (int)1;
		[global::System.Xml.Serialization.XmlAttribute("min_name_len")]
		[global::System.ComponentModel.DefaultValue((int)1)]
		public int min_name_len
		{
			get { return _min_name_len; }
			set { _min_name_len = value; }
		}
		private int _max_name_len = (int)6;
		[global::System.Xml.Serialization.XmlAttribute("max_name_len")]
		[global::System.ComponentModel.DefaultValue((int)6)]
		public int max_name_len
		{
			get { return _max_name_len; }
			set { _max_name_len = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Join rules with non-zero defaults: required_level 15 and cd_seconds 86400, which is 24
	/// hours.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGuildJoinConfig")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildJoinConfig")]
	public class PBGuildJoinConfig : global::ProtoBuf.IExtensible
	{
		public PBGuildJoinConfig() {}
		
		private int _required_level = (int)15;
		[global::System.Xml.Serialization.XmlAttribute("required_level")]
		[global::System.ComponentModel.DefaultValue((int)15)]
		public int required_level
		{
			get { return _required_level; }
			set { _required_level = value; }
		}
		/// <summary>
		/// Unsigned, so the cooldown cannot be negative. Writing exactly 86400 emits no cd_seconds
		/// attribute, because that value is the declared default.
		/// </summary>
		private uint _cd_seconds = (uint)86400;
		[global::System.Xml.Serialization.XmlAttribute("cd_seconds")]
		[global::System.ComponentModel.DefaultValue((uint)86400)]
		public uint cd_seconds
		{
			get { return _cd_seconds; }
			set { _cd_seconds = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Holds a single disband setting.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGuildDisbandConfig")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildDisbandConfig")]
	public class PBGuildDisbandConfig : global::ProtoBuf.IExtensible
	{
		public PBGuildDisbandConfig() {}
		
		/// <summary>
		/// Defaults to 10 when the attribute is missing. As a uint, a negative value in the
		/// document fails to parse.
		/// </summary>
		private uint _max_no_maintenance_day = (uint)10;
		[global::System.Xml.Serialization.XmlAttribute("max_no_maintenance_day")]
		[global::System.ComponentModel.DefaultValue((uint)10)]
		public uint max_no_maintenance_day
		{
			get { return _max_no_maintenance_day; }
			set { _max_no_maintenance_day = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Settings for one guild level, keyed by level_id. All scalars are attributes that default to
	/// 0. reward is the only child element, and its Order of 9 is needed for XmlSerializer's
	/// ordering rule.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGuildLevelConfig")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildLevelConfig")]
	public class PBGuildLevelConfig : global::ProtoBuf.IExtensible
	{
		public PBGuildLevelConfig() {}
		
		private int _level_id = default(int);
		[global::System.Xml.Serialization.XmlAttribute("level_id")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level_id
		{
			get { return _level_id; }
			set { _level_id = value; }
		}
		private int _max_member_num = default(int);
		[global::System.Xml.Serialization.XmlAttribute("max_member_num")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_member_num
		{
			get { return _max_member_num; }
			set { _max_member_num = value; }
		}
		private int _max_vice_leader = default(int);
		[global::System.Xml.Serialization.XmlAttribute("max_vice_leader")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_vice_leader
		{
			get { return _max_vice_leader; }
			set { _max_vice_leader = value; }
		}
		private int _maintenance_cost = default(int);
		[global::System.Xml.Serialization.XmlAttribute("maintenance_cost")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maintenance_cost
		{
			get { return _maintenance_cost; }
			set { _maintenance_cost = value; }
		}
		private int _maintenance_period_day = default(int);
		[global::System.Xml.Serialization.XmlAttribute("maintenance_period_day")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maintenance_period_day
		{
			get { return _maintenance_period_day; }
			set { _maintenance_period_day = value; }
		}
		private int _levelup_money_cost = default(int);
		[global::System.Xml.Serialization.XmlAttribute("levelup_money_cost")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int levelup_money_cost
		{
			get { return _levelup_money_cost; }
			set { _levelup_money_cost = value; }
		}
		private int _guild_exp = default(int);
		[global::System.Xml.Serialization.XmlAttribute("guild_exp")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_exp
		{
			get { return _guild_exp; }
			set { _guild_exp = value; }
		}
		private int _history_money = default(int);
		[global::System.Xml.Serialization.XmlAttribute("history_money")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int history_money
		{
			get { return _history_money; }
			set { _history_money = value; }
		}
		/// <summary>
		/// Repeated reward elements, each a PBGuildEverydayGetReward with item_sheet and num.
		/// Starts empty, so a level with no reward elements gives an empty list, not null.
		/// </summary>
		private global::System.Collections.Generic.List<PBGuildEverydayGetReward> _reward = new global::System.Collections.Generic.List<PBGuildEverydayGetReward>();
		[global::System.Xml.Serialization.XmlElement("reward", Order=9)]
		public global::System.Collections.Generic.List<PBGuildEverydayGetReward> reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Five integer donation settings, all 0 when absent. The class does no range checks and does
	/// not relate the rate values to the default counts.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGuildDonateConfig")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildDonateConfig")]
	public class PBGuildDonateConfig : global::ProtoBuf.IExtensible
	{
		public PBGuildDonateConfig() {}
		
		private int _item_rate = default(int);
		[global::System.Xml.Serialization.XmlAttribute("item_rate")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_rate
		{
			get { return _item_rate; }
			set { _item_rate = value; }
		}
		private int _blue_rate = default(int);
		[global::System.Xml.Serialization.XmlAttribute("blue_rate")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int blue_rate
		{
			get { return _blue_rate; }
			set { _blue_rate = value; }
		}
		private int _contribution_rate = default(int);
		[global::System.Xml.Serialization.XmlAttribute("contribution_rate")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int contribution_rate
		{
			get { return _contribution_rate; }
			set { _contribution_rate = value; }
		}
		private int _default_item_count = default(int);
		[global::System.Xml.Serialization.XmlAttribute("default_item_count")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int default_item_count
		{
			get { return _default_item_count; }
			set { _default_item_count = value; }
		}
		private int _default_blue_count = default(int);
		[global::System.Xml.Serialization.XmlAttribute("default_blue_count")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int default_blue_count
		{
			get { return _default_blue_count; }
			set { _default_blue_count = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Three raw integers: normal_value, factor and min_contri. No arithmetic is done here, and
	/// each is 0 when its attribute is missing.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBGuildRewardConfig")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBGuildRewardConfig")]
	public class PBGuildRewardConfig : global::ProtoBuf.IExtensible
	{
		public PBGuildRewardConfig() {}
		
		private int _normal_value = default(int);
		[global::System.Xml.Serialization.XmlAttribute("normal_value")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int normal_value
		{
			get { return _normal_value; }
			set { _normal_value = value; }
		}
		private int _factor = default(int);
		[global::System.Xml.Serialization.XmlAttribute("factor")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int factor
		{
			get { return _factor; }
			set { _factor = value; }
		}
		private int _min_contri = default(int);
		[global::System.Xml.Serialization.XmlAttribute("min_contri")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int min_contri
		{
			get { return _min_contri; }
			set { _min_contri = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// One row of the basic_salary list, mapping a guild level to a salary amount.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "PBBasicSalary")]
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBBasicSalary")]
	public class PBBasicSalary : global::ProtoBuf.IExtensible
	{
		public PBBasicSalary() {}
		
		/// <summary>
		/// Both fields default to 0. The list holding these rows does not enforce one row per
		/// guild_lv.
		/// </summary>
		private int _guild_lv = default(int);
		[global::System.Xml.Serialization.XmlAttribute("guild_lv")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_lv
		{
			get { return _guild_lv; }
			set { _guild_lv = value; }
		}
		private int _salary = default(int);
		[global::System.Xml.Serialization.XmlAttribute("salary")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int salary
		{
			get { return _salary; }
			set { _salary = value; }
		}

		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
