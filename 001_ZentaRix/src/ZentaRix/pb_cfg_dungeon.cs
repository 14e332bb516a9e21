/*
 * Defines plain data holders for duel and couple PvP dungeon configuration. XmlSerializer maps
 * them to XML attributes and elements, and protobuf-net maps a few integer fields to numbered
 * tags. PBCouplePVPDungeonCfg owns a list of PBCouplePVPList entries, and PBCoupleAwardCfg holds
 * PBCoupleFloorAward objects. No type here has logic beyond get/set pairs, so all behavior comes
 * from the serializer attributes. Every property that declares a DefaultValue starts its backing
 * field at that same value, so an omitted XML attribute and an untouched field agree. Each class
 * keeps its own protobuf-net extension slot, so unknown fields survive a read and write cycle.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Xml. Serialization;
using ProtoBuf;

namespace ZentaRix {
	/// <summary>
/// 双修挑战配置
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigDuel")]
[global::ProtoBuf.ProtoContract(Name="PBConfigDuel")]
[global::System.Serializable]
public partial class PBConfigDuel : global::ProtoBuf.IExtensible
{
	/// <summary>
	/// XmlSerializer and protobuf-net both call this parameterless constructor before filling
	/// properties. Each field therefore holds its initializer value until a matching attribute or
	/// tag is read.
	/// </summary>
	public PBConfigDuel() {}


	/// <summary>
	/// None of PBConfigDuel's properties carries a ProtoMember tag, so protobuf-net encodes none of
	/// them. Only the XML attribute names below map these values to data.
	/// </summary>
	private string _dungeon_name = "";
	private string _duel_item = "";
	private string _spanhorn_item = "";
	/// <summary>
	/// There is no initializer, so the field starts at 0, which equals its DefaultValue((int)0). A
	/// 0 is therefore omitted from XML and read back as 0.
	/// </summary>
	private int _despise_cnt;
	/// <summary>
	/// The field starts at 80, the same number its DefaultValue declares. XmlSerializer omits the
	/// attribute when the value is 80, and reading a document without it leaves 80 from here. If
	/// only one of the two numbers were changed, say the initializer to 70, a saved 80 would be
	/// left out on write and come back as 70.
	/// </summary>
	private int _spanchatlvl = (int)80;
	/// <summary>
	/// This uses the same pairing as the field above: 80 in both places, so an absent duellvl
	/// attribute always reads as 80.
	/// </summary>
	private int _duellvl = (int)80;
	/// <summary>
	/// This slot holds protobuf-net extension data and stays null until GetExtensionObject is
	/// called with createIfMissing true. It keeps fields read from a stream that match no tag, so
	/// they are written back out unchanged.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;


	/// <summary>
	/// 挑战副本名
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute("dungeon_name")]
	[global::System.ComponentModel.DefaultValue("")]
	public string dungeon_name
	{
		get { return _dungeon_name; }
		set { _dungeon_name = value; }
	}

	/// <summary>
	/// 挑战令
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute("duel_item")]
	[global::System.ComponentModel.DefaultValue("")]
	public string duel_item
	{
		get { return _duel_item; }
		set { _duel_item = value; }
	}

	/// <summary>
	/// 嘲讽物
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute("spanhorn_item")]
	[global::System.ComponentModel.DefaultValue("")]
	public string spanhorn_item
	{
		get { return _spanhorn_item; }
		set { _spanhorn_item = value; }
	}

	/// <summary>
	/// 嘲讽cd
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute("despise_cnt")]
	[global::System.ComponentModel.DefaultValue((int)0)]
	public int despise_cnt
	{
		get { return _despise_cnt; }
		set { _despise_cnt = value; }
	}

	/// <summary>
	/// 嘲讽等级
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute("spanchatlvl")]
	[global::System.ComponentModel.DefaultValue((int)80)]
	public int spanchatlvl
	{
		get { return _spanchatlvl; }
		set { _spanchatlvl = value; }
	}

	/// <summary>
	/// 双修挑战等级
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute("duellvl")]
	[global::System.ComponentModel.DefaultValue((int)80)]
	public int duellvl
	{
		get { return _duellvl; }
		set { _duellvl = value; }
	}
	/// <summary>
	/// This is an explicit IExtensible implementation, so it is reached only through the interface.
	/// Extensible.GetExtensionObject takes the field by ref so it can allocate and store the object
	/// on first demand. With createIfMissing false it returns the current value, which may be null.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// 配置表包含协议
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCouplePVPList")]
[global::ProtoBuf.ProtoContract(Name="PBCouplePVPList")]
[global::System.Serializable]
public partial class PBCouplePVPList : global::ProtoBuf.IExtensible
{
	public PBCouplePVPList() {}


	/// <summary>
	/// The field is tagged 1 in ZigZag format, which maps signed values to unsigned before varint
	/// encoding: 0 becomes 0, -1 becomes 1, 1 becomes 2, and -2 becomes 3. A small negative id
	/// therefore costs one byte instead of the ten a plain negative int32 varint takes. The bare
	/// XmlAttribute() names the attribute after the property, buff_id.
	/// </summary>
	private int _buff_id = default(int);

	///optional int32  buff_id = 1; ///0：Buff ID
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buff_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute()]
	public int buff_id
	{
		get { return _buff_id; }
		set { _buff_id = value; }
	}

	/// <summary>
	/// min_rate and max_rate are independent fields with no protobuf tag. The setters accept any
	/// pair, including a min_rate larger than max_rate.
	/// </summary>
	private int _min_rate = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("min_rate")]
	public int min_rate
	{
		get { return _min_rate; }
		set { _min_rate = value; }
	}

	private int _max_rate = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("max_rate")]
	public int max_rate
	{
		get { return _max_rate; }
		set { _max_rate = value; }
	}

	/// <summary>
	/// The string starts empty rather than null, matching DefaultValue(""), so an empty name is
	/// left out of the XML. A null assigned through the setter is also left out and reads back as
	/// "".
	/// </summary>
	private string _buff_name = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("buff_name")]
	public string buff_name
	{
		get { return _buff_name; }
		set { _buff_name = value; }
	}

	private string _buff_desc = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("buff_desc")]
	public string buff_desc
	{
		get { return _buff_desc; }
		set { _buff_desc = value; }
	}

	private int _buff_time = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("buff_time")]
	public int buff_time
	{
		get { return _buff_time; }
		set { _buff_time = value; }
	}
  /// <summary>
  /// Each class declares its own extension slot, so extension data belongs to one instance and is
  /// not shared with nested messages.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// 情侣pvp副本 
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCouplePVPDungeonCfg")]
[global::ProtoBuf.ProtoContract(Name="PBCouplePVPDungeonCfg")]
[global::System.Serializable]
public partial class PBCouplePVPDungeonCfg : global::ProtoBuf.IExtensible
{
	public PBCouplePVPDungeonCfg() {}
	
	/// <summary>
	/// This reuses tag number 1, the same as PBCouplePVPList.buff_id. That is valid because
	/// protobuf tag numbers are scoped to each message type.
	/// </summary>
	private int _buff_id = default(int);
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buff_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("buff_id")]
	public int buff_id
	{
		get { return _buff_id; }
		set { _buff_id = value; }
	}

	/// <summary>
	/// This is tag 2, also ZigZag. Together with buff_id, these are the only two properties of this
	/// message that protobuf-net encodes; every other one maps only to an XML attribute.
	/// </summary>
	private int _win_score = default(int);
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="win_score", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("win_score")]
	public int win_score
	{
		get { return _win_score; }
		set { _win_score = value; }
	}

	private int _intertime = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("intertime")]
	public int intertime
	{
		get { return _intertime; }
		set { _intertime = value; }
	}

	private int _score_val = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("score_val")]
	public int score_val
	{
		get { return _score_val; }
		set { _score_val = value; }
	}

	private int _sure_buff_count = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("sure_buff_count")]
	public int sure_buff_count
	{
		get { return _sure_buff_count; }
		set { _sure_buff_count = value; }
	}

	private string _buff_name = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("buff_name")]
	public string buff_name
	{
		get { return _buff_name; }
		set { _buff_name = value; }
	}

	private string _buff_desc = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("buff_desc")]
	public string buff_desc
	{
		get { return _buff_desc; }
		set { _buff_desc = value; }
	}

	private int _buff_rate = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("buff_rate")]
	public int buff_rate
	{
		get { return _buff_rate; }
		set { _buff_rate = value; }
	}

	/// <summary>
	/// The list is created empty so callers can Add without a null check. XmlElement with no
	/// wrapper writes each entry as a sibling buff_list element. When reading, XmlSerializer adds
	/// the parsed entries to the list this initializer built. This is the only element-mapped
	/// member, so Order=9 places it after nothing, and attributes always go in the start tag
	/// regardless.
	/// </summary>
	private global::System.Collections.Generic.List<PBCouplePVPList> _buff_list = new global::System.Collections.Generic.List<PBCouplePVPList>();

	///repeated PBCouplePVPList  buff_list = 9; ///0：随机pvpbuff列表
	[global::System.Xml.Serialization.XmlElement("buff_list", Order=9)]
	public global::System.Collections.Generic.List<PBCouplePVPList> buff_list
	{
		get { return _buff_list; }
		set { _buff_list = value; }
	}

	/// <summary>
	/// notice_time, over_time, off_time, ready_time and the enter_buff pair are stored as raw
	/// integers. This class applies no units or ordering to them. Each starts at 0 and is left out
	/// of the XML while it stays 0.
	/// </summary>
	private int _notice_time = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("notice_time")]
	public int notice_time
	{
		get { return _notice_time; }
		set { _notice_time = value; }
	}

	private int _over_time = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("over_time")]
	public int over_time
	{
		get { return _over_time; }
		set { _over_time = value; }
	}

	private int _off_time = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("off_time")]
	public int off_time
	{
		get { return _off_time; }
		set { _off_time = value; }
	}

	private int _ready_time = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("ready_time")]
	public int ready_time
	{
		get { return _ready_time; }
		set { _ready_time = value; }
	}

	private int _enter_buff_id = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("enter_buff_id")]
	public int enter_buff_id
	{
		get { return _enter_buff_id; }
		set { _enter_buff_id = value; }
	}

	private int _enter_buff_time = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("enter_buff_time")]
	public int enter_buff_time
	{
		get { return _enter_buff_time; }
		set { _enter_buff_time = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// 情侣cp活动奖品配置
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCoupleAwardCfg")]
[global::ProtoBuf.ProtoContract(Name="PBCoupleAwardCfg")]
[global::System.Serializable]
public partial class PBCoupleAwardCfg : global::ProtoBuf.IExtensible
{
	public PBCoupleAwardCfg() {}
	

	/// <summary>
	/// Floor awards start as an empty list, and first_award is a single nested object.
	/// XmlSerializer demands an Order on every element-mapped member once any one has it, so both
	/// carry one. Orders 1 and 2 write all floor_award entries before first_award.
	/// </summary>
	private global::System.Collections.Generic.List<PBCoupleFloorAward> _floor_award = new global::System.Collections.Generic.List<PBCoupleFloorAward>();
	[global::System.Xml.Serialization.XmlElement("floor_award", Order=1)]
	public global::System.Collections.Generic.List<PBCoupleFloorAward> floor_award
	{
		get { return _floor_award; }
		set { _floor_award = value; }
	}

	/// <summary>
	/// The field starts null, and DefaultValue(null) lets XmlSerializer skip the element. A
	/// document without first_award therefore reads back as null, so callers must test it before
	/// use.
	/// </summary>
	private PBCoupleFloorAward _first_award = null;
	[global::System.ComponentModel.DefaultValue(null)]
	[global::System.Xml.Serialization.XmlElement("first_award", Order=2)]
	public PBCoupleFloorAward first_award
	{
		get { return _first_award; }
		set { _first_award = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// 情侣cp 活动配置协议
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBCoupleActTime")]
[global::ProtoBuf.ProtoContract(Name="PBCoupleActTime")]
[global::System.Serializable]
public partial class PBCoupleActTime : global::ProtoBuf.IExtensible
{
	public PBCoupleActTime() {}


	/// <summary>
	/// With tag 1 and ZigZag format, this is the only protobuf-encoded member of PBCoupleActTime;
	/// the remaining fields are XML attributes only.
	/// </summary>
	private int _round_index;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="round_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("round_index")]
	public int round_index
	{
		get { return _round_index; }
		set { _round_index = value; }
	}
  private string _dungeon_sheet = "";
  [global::System.ComponentModel.DefaultValue("")]
  [global::System.Xml.Serialization.XmlAttribute("dungeon_sheet")]
  public string dungeon_sheet
  {
    get { return _dungeon_sheet; }
    set { _dungeon_sheet = value; }
  }

	private int _round_type;
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("round_type")]
	public int round_type
	{
		get { return _round_type; }
		set { _round_type = value; }
	}

	private int _dungeon_time;
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("dungeon_time")]
	public int dungeon_time
	{
		get { return _dungeon_time; }
		set { _dungeon_time = value; }
	}

	/// <summary>
	/// Both the initializer and DefaultValue are 2. A round with rest_time 2 writes no rest_time
	/// attribute and reads back as 2, while a rest_time of 0 differs from the default and is
	/// written out explicitly.
	/// </summary>
	private int _rest_time = (int)2;
	[global::System.ComponentModel.DefaultValue((int)2)]
	[global::System.Xml.Serialization.XmlAttribute("rest_time")]
	public int rest_time
	{
		get { return _rest_time; }
		set { _rest_time = value; }
	}

	private int _dungeon_gateway;
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("dungeon_gateway")]
	public int dungeon_gateway
	{
		get { return _dungeon_gateway; }
		set { _dungeon_gateway = value; }
	}

	private int _dungeon_camp;
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("dungeon_camp")]
	public int dungeon_camp
	{
		get { return _dungeon_camp; }
		set { _dungeon_camp = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
