/*
 * Holds fireworks activity configuration as a tree. PBConfigActivityFireworks owns a list of
 * PBConfigFireworks entries, and each entry may point to a PBConfigFireworksScore, a
 * PBConfigFireworksDisplay and a PBConfigFireworksDesc. The score object in turn lists
 * PBConfigFireworksQuest items. Dates and times stay raw strings with no parsing here, so their
 * format is whatever the XML supplies. Nested objects start null and lists start empty, and
 * XmlSerializer fills everything from attributes and ordered child elements; only
 * PBConfigFireworksQuest.quest_id carries a protobuf-net tag.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Xml. Serialization;
using ProtoBuf;

namespace ZentaRix {
	/// <summary>
/// 活动烟火配置
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigActivityFireworks")]
[global::ProtoBuf.ProtoContract(Name="PBConfigActivityFireworks")]
[global::System.Serializable]
public partial class PBConfigActivityFireworks : global::ProtoBuf.IExtensible
{
	public PBConfigActivityFireworks() {}
	
	/// <summary>
	/// This is the only element member of the root. Each fireworks_config child element is added to
	/// this list, which the initializer creates empty; it has no wrapper element and no protobuf
	/// tag.
	/// </summary>
	private global::System.Collections.Generic.List<PBConfigFireworks> _fireworks_config = new global::System.Collections.Generic.List<PBConfigFireworks>();
	[global::System.Xml.Serialization.XmlElement("fireworks_config", Order=1)]
	public global::System.Collections.Generic.List<PBConfigFireworks> fireworks_config
	{
		get { return _fireworks_config; }
		set { _fireworks_config = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


	[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigFireworks")]
[global::ProtoBuf.ProtoContract(Name="PBConfigFireworks")]
[global::System.Serializable]
public partial class PBConfigFireworks : global::ProtoBuf.IExtensible
{
	public PBConfigFireworks() {}
	
	/// <summary>
	/// start_date and start_time are separate strings, as are end_date and end_time. The setters
	/// accept any text, so no date or time check happens when a value is assigned.
	/// </summary>
	private string _start_date = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("start_date")]
	public string start_date
	{
		get { return _start_date; }
		set { _start_date = value; }
	}

	private string _start_time = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("start_time")]
	public string start_time
	{
		get { return _start_time; }
		set { _start_time = value; }
	}

	private string _end_date = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("end_date")]
	public string end_date
	{
		get { return _end_date; }
		set { _end_date = value; }
	}

	private string _end_time = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("end_time")]
	public string end_time
	{
		get { return _end_time; }
		set { _end_time = value; }
	}

	/// <summary>
	/// The field stays null unless the XML has a score_collect element. Orders 5, 6 and 12 on the
	/// three element members fix their output sequence as score_collect, score_open, then
	/// act_desc_info. XmlSerializer only compares these numbers, so the gaps between them have no
	/// effect.
	/// </summary>
	private PBConfigFireworksScore _score_collect = null;
	[global::System.ComponentModel.DefaultValue(null)]
	[global::System.Xml.Serialization.XmlElement("score_collect", Order=5)]
	public PBConfigFireworksScore score_collect
	{
		get { return _score_collect; }
		set { _score_collect = value; }
	}

	/// <summary>
	/// The field starts null and is skipped on write while null. When present, it is written
	/// between score_collect and act_desc_info.
	/// </summary>
	private PBConfigFireworksDisplay _score_open = null;
	[global::System.ComponentModel.DefaultValue(null)]
	[global::System.Xml.Serialization.XmlElement("score_open", Order=6)]
	public PBConfigFireworksDisplay score_open
	{
		get { return _score_open; }
		set { _score_open = value; }
	}

	/// <summary>
	/// Because act_id is a uint, it cannot hold a negative number, and a negative value in the XML
	/// fails to parse and makes deserialization throw. A value of 0 equals the default and is
	/// omitted.
	/// </summary>
	private uint _act_id = default(uint);
	[global::System.ComponentModel.DefaultValue(default(uint))]
	[global::System.Xml.Serialization.XmlAttribute("act_id")]
	public uint act_id
	{
		get { return _act_id; }
		set { _act_id = value; }
	}

	private string _npc_group_name = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("npc_group_name")]
	public string npc_group_name
	{
		get { return _npc_group_name; }
		set { _npc_group_name = value; }
	}

	private string _btn_name = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("btn_name")]
	public string btn_name
	{
		get { return _btn_name; }
		set { _btn_name = value; }
	}

	private string _btn_event = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("btn_event")]
	public string btn_event
	{
		get { return _btn_event; }
		set { _btn_event = value; }
	}

	/// <summary>
	/// This is the last ordered element and starts null. Code reading act_desc_info must allow for
	/// its absence.
	/// </summary>
	private PBConfigFireworksDesc _act_desc_info = null;
	[global::System.ComponentModel.DefaultValue(null)]
	[global::System.Xml.Serialization.XmlElement("act_desc_info", Order=12)]
	public PBConfigFireworksDesc act_desc_info
	{
		get { return _act_desc_info; }
		set { _act_desc_info = value; }
	}

	/// <summary>
	/// This uint also defaults to 0 and is left out of the XML while it stays 0.
	/// </summary>
	private uint _act_tip_type = default(uint);
	[global::System.ComponentModel.DefaultValue(default(uint))]
	[global::System.Xml.Serialization.XmlAttribute("act_tip_type")]
	public uint act_tip_type
	{
		get { return _act_tip_type; }
		set { _act_tip_type = value; }
	}
  /// <summary>
  /// This holds this entry's own protobuf-net extension data, kept apart from that of its nested
  /// score, display and description objects.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


	[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigFireworksScore")]
[global::ProtoBuf.ProtoContract(Name="PBConfigFireworksScore")]
[global::System.Serializable]
public partial class PBConfigFireworksScore : global::ProtoBuf.IExtensible
{
	public PBConfigFireworksScore() {}
	

	/// <summary>
	/// The scoring window is stored as two strings of its own, separate from the activity's start
	/// and end fields.
	/// </summary>
	private string _score_start_time = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("score_start_time")]
	public string score_start_time
	{
		get { return _score_start_time; }
		set { _score_start_time = value; }
	}

	private string _score_end_time = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("score_end_time")]
	public string score_end_time
	{
		get { return _score_end_time; }
		set { _score_end_time = value; }
	}

	/// <summary>
	/// The quest list starts empty, and each quest_info element becomes one PBConfigFireworksQuest
	/// added to it. Order 3 is needed because XmlSerializer requires Order on every element member
	/// once one has it, and this is the only element member here.
	/// </summary>
	private global::System.Collections.Generic.List<PBConfigFireworksQuest> _quest_info = new global::System.Collections.Generic.List<PBConfigFireworksQuest>();
	[global::System.Xml.Serialization.XmlElement("quest_info", Order=3)]
	public global::System.Collections.Generic.List<PBConfigFireworksQuest> quest_info
	{
		get { return _quest_info; }
		set { _quest_info = value; }
	}

	/// <summary>
	/// player_score_limit is a signed int while act_score_total is a uint, so only the per-player
	/// limit accepts a negative number. Both default to 0 and are omitted from XML at 0.
	/// </summary>
	private int _player_score_limit = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("player_score_limit")]
	public int player_score_limit
	{
		get { return _player_score_limit; }
		set { _player_score_limit = value; }
	}

	private uint _act_score_total = default(uint);
	[global::System.ComponentModel.DefaultValue(default(uint))]
	[global::System.Xml.Serialization.XmlAttribute("act_score_total")]
	public uint act_score_total
	{
		get { return _act_score_total; }
		set { _act_score_total = value; }
	}
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


	[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigFireworksDesc")]
[global::ProtoBuf.ProtoContract(Name="PBConfigFireworksDesc")]
[global::System.Serializable]
public partial class PBConfigFireworksDesc : global::ProtoBuf.IExtensible
{
	public PBConfigFireworksDesc() {}
	

	/// <summary>
	/// There are six display strings, each empty by default and dropped from the XML while empty.
	/// Null assigned to any of them also reads back as "".
	/// </summary>
	private string _act_desc = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("act_desc")]
	public string act_desc
	{
		get { return _act_desc; }
		set { _act_desc = value; }
	}

	private string _act_help_desc = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("act_help_desc")]
	public string act_help_desc
	{
		get { return _act_help_desc; }
		set { _act_help_desc = value; }
	}

	private string _act_award_desc = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("act_award_desc")]
	public string act_award_desc
	{
		get { return _act_award_desc; }
		set { _act_award_desc = value; }
	}

	private string _act_score_desc = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("act_score_desc")]
	public string act_score_desc
	{
		get { return _act_score_desc; }
		set { _act_score_desc = value; }
	}

	private string _act_title_icon = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("act_title_icon")]
	public string act_title_icon
	{
		get { return _act_title_icon; }
		set { _act_title_icon = value; }
	}

	private string _act_black_icon = "";
	[global::System.ComponentModel.DefaultValue("")]
	[global::System.Xml.Serialization.XmlAttribute("act_black_icon")]
	public string act_black_icon
	{
		get { return _act_black_icon; }
		set { _act_black_icon = value; }
	}
  /// <summary>
  /// This is an extension slot for this description object. Like every class here, it creates its
  /// extension data only on demand.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


	[System.Xml.Serialization.XmlTypeAttribute(TypeName="PBConfigFireworksQuest")]
[global::ProtoBuf.ProtoContract(Name="PBConfigFireworksQuest")]
[global::System.Serializable]
public partial class PBConfigFireworksQuest : global::ProtoBuf.IExtensible
{
	public PBConfigFireworksQuest() {}
	

	/// <summary>
	/// This is the one protobuf-tagged member in this file: tag 1 in ZigZag format, so quest_id -1
	/// encodes as varint 1 and quest_id 5 as varint 10.
	/// </summary>
	private int _quest_id = default(int);
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="quest_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("quest_id")]
	public int quest_id
	{
		get { return _quest_id; }
		set { _quest_id = value; }
	}

	/// <summary>
	/// add_score has no tag, so only the XML carries it. As a signed int it accepts negative values
	/// too.
	/// </summary>
	private int _add_score = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[global::System.Xml.Serialization.XmlAttribute("add_score")]
	public int add_score
	{
		get { return _add_score; }
		set { _add_score = value; }
	}
  /// <summary>
  /// This is the quest's own extension slot. It is null until GetExtensionObject is asked to create
  /// it, and it keeps unmatched protobuf fields for re-encoding.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
