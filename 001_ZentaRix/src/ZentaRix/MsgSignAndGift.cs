/*
 * Declares the message classes for sign state, energy grants and new-server activity
 * configuration; each property simply reads and writes one backing field. protobuf-net maps
 * properties that carry ProtoMember to numbered tags, and the XmlType, XmlAttribute and XmlElement
 * attributes give the same classes an XML shape. Messages nest: sign info holds a list of id/state
 * pairs, both energy responses hold a status object, and the activity config notice holds fifteen
 * lists of entry types. Every class implements IExtensible so that tags it does not declare are
 * kept per instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace ZentaRix
{
	// Generates PBMsgDailySignStateList message.
	[Serializable, XmlType(TypeName = "PBMsgDailySignStateList"), ProtoContract(Name="PBMsgDailySignStateList")]
	public class PBMsgDailySignStateList : IExtensible
	{
		/// <summary>
		/// Tag 1 with TwosComplement is a plain varint, so a negative id costs ten bytes on the
		/// wire. A value of 0 matches DefaultValue(0), so protobuf-net leaves the tag out and a
		/// reader sees 0 again.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Because 0 is the default and is not written, a receiver cannot tell a state of 0 from a
		/// state that was never sent.
		/// </summary>
		private int _state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0), XmlAttribute("state")]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation that protobuf-net calls to keep tags this class does
		/// not declare and to write them back out. Extensible.GetExtensionObject creates the store
		/// through the ref field only when createIfMissing is true, so a message with no unknown
		/// tags keeps extensionObject null.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgSignInfo message.
	[Serializable, XmlType(TypeName = "PBMsgSignInfo"), ProtoContract(Name="PBMsgSignInfo")]
	public class PBMsgSignInfo : IExtensible
	{
		/// <summary>
		/// For uint members TwosComplement is an unsigned varint: 127 fits in one byte, 128 takes
		/// two, and the largest uint takes five.
		/// </summary>
		private uint _newersign_logindays;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newersign_logindays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("newersign_logindays")]
		public uint newersign_logindays
		{
			get { return _newersign_logindays; }
			set { _newersign_logindays = value; }
		}

		/// <summary>
		/// Like the other uint members of this class, a value of 0 equals its DefaultValue and is
		/// not written, so 0 and absent read back the same.
		/// </summary>
		private uint _newersign_rewardstate;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newersign_rewardstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("newersign_rewardstate")]
		public uint newersign_rewardstate
		{
			get { return _newersign_rewardstate; }
			set { _newersign_rewardstate = value; }
		}

		/// <summary>
		/// Tag 3; tag numbers, not names or property order, identify a field on the wire, so
		/// renaming is harmless but renumbering breaks peers that use the old numbers.
		/// </summary>
		private uint _dailysign_rewardstate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dailysign_rewardstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("dailysign_rewardstate")]
		public uint dailysign_rewardstate
		{
			get { return _dailysign_rewardstate; }
			set { _dailysign_rewardstate = value; }
		}

		private uint _dailysign_vip_rewardstate;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dailysign_vip_rewardstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("dailysign_vip_rewardstate")]
		public uint dailysign_vip_rewardstate
		{
			get { return _dailysign_vip_rewardstate; }
			set { _dailysign_vip_rewardstate = value; }
		}

		/// <summary>
		/// Tag 5, encoded the same way as the other unsigned counters above it.
		/// </summary>
		private uint _level_rewardstate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level_rewardstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("level_rewardstate")]
		public uint level_rewardstate
		{
			get { return _level_rewardstate; }
			set { _level_rewardstate = value; }
		}

		private uint _online_rewardstate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"online_rewardstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("online_rewardstate")]
		public uint online_rewardstate
		{
			get { return _online_rewardstate; }
			set { _online_rewardstate = value; }
		}

		/// <summary>
		/// Tag 7; as with every uint here, the setter takes any value without range checks.
		/// </summary>
		private uint _logic_day;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"logic_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("logic_day")]
		public uint logic_day
		{
			get { return _logic_day; }
			set { _logic_day = value; }
		}

		/// <summary>
		/// Starts as an empty list, so callers can Add without a null check; the setter can still
		/// replace it with null. In XML, XmlElement on a list writes one dailysign_list element per
		/// item with no wrapper element.
		/// </summary>
		private List<PBMsgDailySignStateList> _dailysign_list = new List<PBMsgDailySignStateList>();
		/// <summary>
		/// Order 8 fixes where these elements fall in the XML element sequence of this type.
		/// </summary>
		[XmlElement("dailysign_list", Order = 8)]
		public List<PBMsgDailySignStateList> dailysign_list
		{
			get { return _dailysign_list; }
			set { _dailysign_list = value; }
		}
	/// <summary>
	/// Tag 9; a reader that gets no tag 9 leaves month_day at 0.
	/// </summary>
	private uint _month_day;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"month_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0L), XmlAttribute("month_day")]
		public uint month_day
		{
			get { return _month_day; }
			set { _month_day = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same lazy extension store as in PBMsgDailySignStateList; each message class keeps its
		/// own unknown tags.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgSignCfgRequest message.
	[Serializable, XmlType(TypeName = "PBMsgSignCfgRequest"), ProtoContract(Name="PBMsgSignCfgRequest")]
	public class PBMsgSignCfgRequest : IExtensible
	{
	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// No declared fields, so a new instance serialises to zero bytes; any tags a peer sends
		/// are still kept in the extension store.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgAddEnergyInfoRequest message.
	[Serializable, XmlType(TypeName = "PBMsgAddEnergyInfoRequest"), ProtoContract(Name="PBMsgAddEnergyInfoRequest")]
	public class PBMsgAddEnergyInfoRequest : IExtensible
	{
	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Another empty message; the type itself is the whole content.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgAddEnergyInfoResponse message.
	[Serializable, XmlType(TypeName = "PBMsgAddEnergyInfoResponse"), ProtoContract(Name="PBMsgAddEnergyInfoResponse")]
	public class PBMsgAddEnergyInfoResponse : IExtensible
	{
		/// <summary>
		/// Starts null, and DefaultValue(null) means no status element is written in XML until one
		/// is set; readers must null-check before using energy_id or can_get.
		/// </summary>
		private PBAddEnergyStatus _status = null;
		[DefaultValue(null), XmlElement("status", Order = 1)]
		public PBAddEnergyStatus status
		{
			get { return _status; }
			set { _status = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBAddEnergyStatus message.
	[Serializable, XmlType(TypeName = "PBAddEnergyStatus"), ProtoContract(Name="PBAddEnergyStatus")]
	public class PBAddEnergyStatus : IExtensible
	{
		/// <summary>
		/// Tag 1, signed varint; 0 is the default and is not written.
		/// </summary>
		private int _energy_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"energy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0), XmlAttribute("energy_id")]
		public int energy_id
		{
			get { return _energy_id; }
			set { _energy_id = value; }
		}

		/// <summary>
		/// DataFormat.Default for a bool writes a varint of 1 for true; false matches
		/// DefaultValue(false) and is left out.
		/// </summary>
		private bool _can_get;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"can_get", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(false), XmlAttribute("can_get")]
		public bool can_get
		{
			get { return _can_get; }
			set { _can_get = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Shared by every message that nests PBAddEnergyStatus, since each nested instance keeps
		/// its own extension store.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgAddEnergyRequest message.
	[Serializable, XmlType(TypeName = "PBMsgAddEnergyRequest"), ProtoContract(Name="PBMsgAddEnergyRequest")]
	public class PBMsgAddEnergyRequest : IExtensible
	{
	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgAddEnergyResponse message.
	[Serializable, XmlType(TypeName = "PBMsgAddEnergyResponse"), ProtoContract(Name="PBMsgAddEnergyResponse")]
	public class PBMsgAddEnergyResponse : IExtensible
	{
		/// <summary>
		/// Tag 1 with TwosComplement; a negative code costs ten bytes, while 0 is left out as the
		/// default.
		/// </summary>
		private int _retCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"retCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0), XmlAttribute("retCode")]
		public int retCode
		{
			get { return _retCode; }
			set { _retCode = value; }
		}

		/// <summary>
		/// XML Order 3 places status after any earlier-ordered elements; when null, no status
		/// element is written.
		/// </summary>
		private PBAddEnergyStatus _status = null;
		[DefaultValue(null), XmlElement("status", Order = 3)]
		public PBAddEnergyStatus status
		{
			get { return _status; }
			set { _status = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Each response instance carries its own store, separate from the one inside its status
		/// object.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgVIPAddEnergyRequest message.
	[Serializable, XmlType(TypeName = "PBMsgVIPAddEnergyRequest"), ProtoContract(Name="PBMsgVIPAddEnergyRequest")]
	public class PBMsgVIPAddEnergyRequest : IExtensible
	{
	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgVIPAddEnergyResponse message.
	[Serializable, XmlType(TypeName = "PBMsgVIPAddEnergyResponse"), ProtoContract(Name="PBMsgVIPAddEnergyResponse")]
	public class PBMsgVIPAddEnergyResponse : IExtensible
	{
		/// <summary>
		/// Maps to a retCode attribute in XML; XmlSerializer leaves the attribute out when the
		/// value equals DefaultValue(0).
		/// </summary>
		private int _retCode;
		[DefaultValue(0), XmlAttribute("retCode")]
		public int retCode
		{
			get { return _retCode; }
			set { _retCode = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewserverActivityRequest message.
	[Serializable, XmlType(TypeName = "PBMsgNewserverActivityRequest"), ProtoContract(Name="PBMsgNewserverActivityRequest")]
	public class PBMsgNewserverActivityRequest : IExtensible
	{
		/// <summary>
		/// An XML attribute of the request element, omitted when 0.
		/// </summary>
		private int _day;
		[DefaultValue(0), XmlAttribute("day")]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		/// <summary>
		/// Written beside day as an attribute; both default to 0.
		/// </summary>
		private int _id;
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewserverActivityResponse message.
	[Serializable, XmlType(TypeName = "PBMsgNewserverActivityResponse"), ProtoContract(Name="PBMsgNewserverActivityResponse")]
	public class PBMsgNewserverActivityResponse : IExtensible
	{
		/// <summary>
		/// ZigZag maps -1 to 1, 1 to 2 and -2 to 3 before the varint step, so a code of -1 takes
		/// one byte instead of the ten TwosComplement would use.
		/// </summary>
		private int _ret_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(0), XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		/// <summary>
		/// Attribute mapping only; with value 0 the XML attribute is not written.
		/// </summary>
		private int _day;
		[DefaultValue(0), XmlAttribute("day")]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		/// <summary>
		/// Same attribute rule as day: 0 equals the default and is dropped from XML output.
		/// </summary>
		private int _state;
		[DefaultValue(0), XmlAttribute("state")]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Last of the four scalar members of this response; the XML attributes appear on the
		/// response element.
		/// </summary>
		private int _id;
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unknown tags, so a response received and sent on again still holds fields this
		/// class does not declare.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewservreActivityCfgNotice message.
	[Serializable, XmlType(TypeName = "PBMsgNewservreActivityCfgNotice"), ProtoContract(Name="PBMsgNewservreActivityCfgNotice")]
	public class PBMsgNewservreActivityCfgNotice : IExtensible
	{
		/// <summary>
		/// Every list in this notice starts empty, so a notice nobody fills sends no entries and
		/// readers can iterate without null checks.
		/// </summary>
		private List<PBMsgNewserverActivityEquipUp> _equipup = new List<PBMsgNewserverActivityEquipUp>();
		/// <summary>
		/// Orders 1 to 15 fix the XML element sequence. Once any element member has Order set,
		/// XmlSerializer needs it on every element member, so a new list needs its own Order value.
		/// </summary>
		[XmlElement("equipup", Order = 1)]
		public List<PBMsgNewserverActivityEquipUp> equipup
		{
			get { return _equipup; }
			set { _equipup = value; }
		}
	/// <summary>
	/// Arena entries follow the equipup elements, in line with Order 2.
	/// </summary>
	private List<PBMsgNewserverActivityArena> _arena = new List<PBMsgNewserverActivityArena>();
		[XmlElement("arena", Order = 2)]
		public List<PBMsgNewserverActivityArena> arena
		{
			get { return _arena; }
			set { _arena = value; }
		}
	private List<PBMsgNewserverActivityEquipVita> _equipvita = new List<PBMsgNewserverActivityEquipVita>();
		[XmlElement("equipvita", Order = 3)]
		public List<PBMsgNewserverActivityEquipVita> equipvita
		{
			get { return _equipvita; }
			set { _equipvita = value; }
		}
	private List<PBMsgNewserverActivityEquipAttr> _equipattr = new List<PBMsgNewserverActivityEquipAttr>();
		[XmlElement("equipattr", Order = 4)]
		public List<PBMsgNewserverActivityEquipAttr> equipattr
		{
			get { return _equipattr; }
			set { _equipattr = value; }
		}
	private List<PBMsgNewserverActivityGems> _gemsslot = new List<PBMsgNewserverActivityGems>();
		[XmlElement("gemsslot", Order = 5)]
		public List<PBMsgNewserverActivityGems> gemsslot
		{
			get { return _gemsslot; }
			set { _gemsslot = value; }
		}
	private List<PBMsgNewserverActivityPetskill> _petskill = new List<PBMsgNewserverActivityPetskill>();
		[XmlElement("petskill", Order = 6)]
		public List<PBMsgNewserverActivityPetskill> petskill
		{
			get { return _petskill; }
			set { _petskill = value; }
		}
	/// <summary>
	/// Order 7; like the other lists, the setter can swap in a shared or null list.
	/// </summary>
	private List<PBMsgNewserverActivityLevel> _playerlevel = new List<PBMsgNewserverActivityLevel>();
		[XmlElement("playerlevel", Order = 7)]
		public List<PBMsgNewserverActivityLevel> playerlevel
		{
			get { return _playerlevel; }
			set { _playerlevel = value; }
		}
	private List<PBMsgNewserverActivityBattlescore> _battlescore = new List<PBMsgNewserverActivityBattlescore>();
		[XmlElement("battlescore", Order = 8)]
		public List<PBMsgNewserverActivityBattlescore> battlescore
		{
			get { return _battlescore; }
			set { _battlescore = value; }
		}
	private List<PBMsgNewserverActivityEquipEnchance> _equipenchance = new List<PBMsgNewserverActivityEquipEnchance>();
		[XmlElement("equipenchance", Order = 9)]
		public List<PBMsgNewserverActivityEquipEnchance> equipenchance
		{
			get { return _equipenchance; }
			set { _equipenchance = value; }
		}
	private List<PBMsgNewserverActivityYuanshen> _yuanshen = new List<PBMsgNewserverActivityYuanshen>();
		[XmlElement("yuanshen", Order = 10)]
		public List<PBMsgNewserverActivityYuanshen> yuanshen
		{
			get { return _yuanshen; }
			set { _yuanshen = value; }
		}
	/// <summary>
	/// Uses the type PBMsgNewservreActivityPetQuality as declared, spelled differently from the
	/// other entry types.
	/// </summary>
	private List<PBMsgNewservreActivityPetQuality> _petquality = new List<PBMsgNewservreActivityPetQuality>();
		[XmlElement("petquality", Order = 11)]
		public List<PBMsgNewservreActivityPetQuality> petquality
		{
			get { return _petquality; }
			set { _petquality = value; }
		}
	private List<PBMsgNewserverActivityLearnGuildSkill> _learnguildskill = new List<PBMsgNewserverActivityLearnGuildSkill>();
		[XmlElement("learnguildskill", Order = 12)]
		public List<PBMsgNewserverActivityLearnGuildSkill> learnguildskill
		{
			get { return _learnguildskill; }
			set { _learnguildskill = value; }
		}
	private List<PBMsgNewserverActivityGuildSkillLevel> _guildskilllevel = new List<PBMsgNewserverActivityGuildSkillLevel>();
		[XmlElement("guildskilllevel", Order = 13)]
		public List<PBMsgNewserverActivityGuildSkillLevel> guildskilllevel
		{
			get { return _guildskilllevel; }
			set { _guildskilllevel = value; }
		}
	private List<PBMsgNewserverActivityHonor> _honorvalue = new List<PBMsgNewserverActivityHonor>();
		[XmlElement("honorvalue", Order = 14)]
		public List<PBMsgNewserverActivityHonor> honorvalue
		{
			get { return _honorvalue; }
			set { _honorvalue = value; }
		}
	/// <summary>
	/// The property and element are named wenxin while the item type is
	/// PBMsgNewserverActivityWeixin; XML readers must use the wenxin element name.
	/// </summary>
	private List<PBMsgNewserverActivityWeixin> _wenxin = new List<PBMsgNewserverActivityWeixin>();
		[XmlElement("wenxin", Order = 15)]
		public List<PBMsgNewserverActivityWeixin> wenxin
		{
			get { return _wenxin; }
			set { _wenxin = value; }
		}
	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// One store per notice; nested entries keep their own unknown tags separately.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewserverActivityEquipUp message.
	[Serializable, XmlType(TypeName = "PBMsgNewserverActivityEquipUp"), ProtoContract(Name="PBMsgNewserverActivityEquipUp")]
	public class PBMsgNewserverActivityEquipUp : IExtensible
	{
		/// <summary>
		/// Day and id are plain XML attributes with default 0, so both are left out of the XML when
		/// unset.
		/// </summary>
		private int _day;
		[DefaultValue(0), XmlAttribute("day")]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _id;
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Held as a signed int; the setter takes any value, including negatives.
		/// </summary>
		private int _equipnum;
		[DefaultValue(0), XmlAttribute("equipnum")]
		public int equipnum
		{
			get { return _equipnum; }
			set { _equipnum = value; }
		}

		/// <summary>
		/// Tag 4 with ZigZag keeps small negatives short, for example -1 encodes as a single byte
		/// 1.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(0), XmlAttribute("level")]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Attribute mapping only, omitted from XML when 0.
		/// </summary>
		private int _quality;
		[DefaultValue(0), XmlAttribute("quality")]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		/// <summary>
		/// Starts null and is written as a rewardList child element only after it is set; Order 6
		/// places it after any earlier-ordered elements.
		/// </summary>
		private PBMsgNewserverItemList _rewardList = null;
		[DefaultValue(null), XmlElement("rewardList", Order = 6)]
		public PBMsgNewserverItemList rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewserverActivityArena message.
	[Serializable, XmlType(TypeName = "PBMsgNewserverActivityArena"), ProtoContract(Name="PBMsgNewserverActivityArena")]
	public class PBMsgNewserverActivityArena : IExtensible
	{
		/// <summary>
		/// Scalars here are XML attributes, and each is omitted when it equals its default of 0.
		/// </summary>
		private int _day;
		[DefaultValue(0), XmlAttribute("day")]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _id;
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Tag 3 with ZigZag; rank 1 encodes as 2 and 0 is not written because it matches
		/// DefaultValue(0).
		/// </summary>
		private int _rank;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[DefaultValue(0), XmlAttribute("rank")]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		/// <summary>
		/// Order 4 for XML; a null reward list produces no element.
		/// </summary>
		private PBMsgNewserverItemList _rewardList = null;
		[DefaultValue(null), XmlElement("rewardList", Order = 4)]
		public PBMsgNewserverItemList rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewserverActivityEquipVita message.
	[Serializable, XmlType(TypeName = "PBMsgNewserverActivityEquipVita"), ProtoContract(Name="PBMsgNewserverActivityEquipVita")]
	public class PBMsgNewserverActivityEquipVita : IExtensible
	{
		/// <summary>
		/// Same day and id pair as the other activity entry types; both default to 0.
		/// </summary>
		private int _day;
		[DefaultValue(0), XmlAttribute("day")]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _id;
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _equipnum;
		[DefaultValue(0), XmlAttribute("equipnum")]
		public int equipnum
		{
			get { return _equipnum; }
			set { _equipnum = value; }
		}

		/// <summary>
		/// Signed int with default 0; XML output drops it when 0.
		/// </summary>
		private int _vita;
		[DefaultValue(0), XmlAttribute("vita")]
		public int vita
		{
			get { return _vita; }
			set { _vita = value; }
		}

		/// <summary>
		/// Order 5 in the XML sequence; readers must null-check before use.
		/// </summary>
		private PBMsgNewserverItemList _rewardList = null;
		[DefaultValue(null), XmlElement("rewardList", Order = 5)]
		public PBMsgNewserverItemList rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewserverActivityEquipAttr message.
	[Serializable, XmlType(TypeName = "PBMsgNewserverActivityEquipAttr"), ProtoContract(Name="PBMsgNewserverActivityEquipAttr")]
	public class PBMsgNewserverActivityEquipAttr : IExtensible
	{
		/// <summary>
		/// Field set matches PBMsgNewserverActivityEquipVita except that attrnum replaces vita.
		/// </summary>
		private int _day;
		[DefaultValue(0), XmlAttribute("day")]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _id;
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _equipnum;
		[DefaultValue(0), XmlAttribute("equipnum")]
		public int equipnum
		{
			get { return _equipnum; }
			set { _equipnum = value; }
		}

		/// <summary>
		/// Default 0, so a zero count leaves no attribute in XML.
		/// </summary>
		private int _attrnum;
		[DefaultValue(0), XmlAttribute("attrnum")]
		public int attrnum
		{
			get { return _attrnum; }
			set { _attrnum = value; }
		}

		/// <summary>
		/// Same nullable reward element as the sibling entry types, at Order 5.
		/// </summary>
		private PBMsgNewserverItemList _rewardList = null;
		[DefaultValue(null), XmlElement("rewardList", Order = 5)]
		public PBMsgNewserverItemList rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	// Generates PBMsgNewserverActivityGems message.
	[Serializable, XmlType(TypeName = "PBMsgNewserverActivityGems"), ProtoContract(Name="PBMsgNewserverActivityGems")]
	public class PBMsgNewserverActivityGems : IExtensible
	{
		/// <summary>
		/// Day and id follow the same attribute and default rules as the sibling entry types.
		/// </summary>
		private int _day;
		[DefaultValue(0), XmlAttribute("day")]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}

		private int _id;
		[DefaultValue(0), XmlAttribute("id")]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Signed int attribute, omitted from XML when 0.
		/// </summary>
		private int _slotnum;
		[DefaultValue(0), XmlAttribute("slotnum")]
		public int slotnum
		{
			get { return _slotnum; }
			set { _slotnum = value; }
		}

		/// <summary>
		/// Order 4; unset means null and no XML element.
		/// </summary>
		private PBMsgNewserverItemList _rewardList = null;
		[DefaultValue(null), XmlElement("rewardList", Order = 4)]
		public PBMsgNewserverItemList rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

	// Generates extended data member please cross reference ProtoBuf library.
	private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same per-instance extension store pattern as every other class in this namespace.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
