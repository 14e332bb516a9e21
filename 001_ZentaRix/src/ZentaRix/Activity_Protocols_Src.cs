/*
 * Defines the message and record types for several activity features (charge regress, bound VIP
 * player, fireworks, NPC buttons, gate activity status and login gifts) as plain property bags
 * that both protobuf-net and XmlSerializer can read and write. Several notices and the fireworks
 * response each wrap one info record, and PBMsgActFireworksInfo in turn nests quest and percent
 * lists; reports and requests carry only act_id plus at most one more key. Scalar members map to
 * XML attributes, and nested records or lists map to XML elements whose Order sets their sequence.
 * DefaultValue attributes let both serializers skip members left at their defaults. No type holds
 * behaviour or shared state, and each class keeps its own IExtension slot for protobuf fields it
 * does not declare.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable, XmlType(TypeName = "PBChargeRegressInfo"), ProtoContract(Name = @"PBChargeRegressInfo")]
	public partial class PBChargeRegressInfo : IExtensible
	{
		/// <summary>
		/// Scalar members such as act_id become XML attributes. Because the DefaultValue is 0,
		/// XmlSerializer leaves the attribute out when act_id is 0, and reading that XML back
		/// yields 0 from the field's own initial value.
		/// </summary>
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		private uint _expire_time;
		[XmlAttribute("expire_time")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint expire_time
		{
			get { return _expire_time; }
			set { _expire_time = value; }
		}

		/// <summary>
		/// charge_sum and cur_charge_sum are two separate counters carried side by side. Nothing in
		/// this type relates or bounds one by the other, so any comparison between them happens in
		/// the code that fills or reads the record.
		/// </summary>
		private uint _charge_sum;
		[XmlAttribute("charge_sum")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint charge_sum
		{
			get { return _charge_sum; }
			set { _charge_sum = value; }
		}

		/// <summary>
		/// Nested records are XML elements rather than attributes. Order = 4 only ranks this
		/// element against other elements of the class, and award_list is the only element here, so
		/// the number has no visible effect. A null award_list writes no element at all.
		/// </summary>
		private PBTemplateItemQuantityList _award_list;
		[XmlElement("award_list", Order = 4)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBTemplateItemQuantityList award_list
		{
			get { return _award_list; }
			set { _award_list = value; }
		}

		/// <summary>
		/// The matching PBMsgIngoreChargeRegressReport carries only act_id, so this count is never
		/// sent back by that report.
		/// </summary>
		private uint _ignore_count;
		[XmlAttribute("ignore_count")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ignore_count
		{
			get { return _ignore_count; }
			set { _ignore_count = value; }
		}

		/// <summary>
		/// is_show_window is a uint rather than a bool, so any nonzero value can travel. The
		/// attribute is omitted only when the value is 0.
		/// </summary>
		private uint _is_show_window;
		[XmlAttribute("is_show_window")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint is_show_window
		{
			get { return _is_show_window; }
			set { _is_show_window = value; }
		}

		private uint _cur_charge_sum;
		[XmlAttribute("cur_charge_sum")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint cur_charge_sum
		{
			get { return _cur_charge_sum; }
			set { _cur_charge_sum = value; }
		}

		/// <summary>
		/// Initialised to string.Empty to match its DefaultValue, so a freshly built record writes
		/// no charge_desc attribute. Assigning null also writes none.
		/// </summary>
		private string _charge_desc = string.Empty;
		[XmlAttribute("charge_desc")]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string charge_desc
		{
			get { return _charge_desc; }
			set { _charge_desc = value; }
		}

		/// <summary>
		/// Holds protobuf fields this class does not declare, so they survive a read followed by a
		/// write. Extensible.GetExtensionObject creates the store lazily and only when
		/// createIfMissing is true, so a message without unknown fields keeps this null.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, ProtoContract(Name = @"PBMsgChargeRegressNotice")]
	[XmlType(TypeName = "PBMsgChargeRegressNotice")]
	public partial class PBMsgChargeRegressNotice : IExtensible
	{
		/// <summary>
		/// The notice's only content. When it is null, the notice serializes to an empty XML
		/// element with no charge_info child.
		/// </summary>
		private PBChargeRegressInfo _charge_info;
		[XmlElement("charge_info", Order = 1)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBChargeRegressInfo charge_info
		{
			get { return _charge_info; }
			set { _charge_info = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgIngoreChargeRegressReport"), ProtoContract(Name = @"PBMsgIngoreChargeRegressReport")]
	public partial class PBMsgIngoreChargeRegressReport : IExtensible
	{
		/// <summary>
		/// The report's only payload. A report built without setting act_id serializes with no
		/// attributes, because 0 equals the DefaultValue.
		/// </summary>
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
		[Serializable, XmlType(TypeName = "PBBindVipPlayerInfo"), ProtoContract(Name = @"PBBindVipPlayerInfo")]
	public partial class PBBindVipPlayerInfo : IExtensible
	{
		/// <summary>
		/// Same shape as PBChargeRegressInfo without expire_time, the two charge sums and
		/// charge_desc. That is why award_list sits at Order = 2 here instead of 4.
		/// </summary>
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		private PBTemplateItemQuantityList _award_list;
		[XmlElement("award_list", Order = 2)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBTemplateItemQuantityList award_list
		{
			get { return _award_list; }
			set { _award_list = value; }
		}

		private uint _ignore_count;
		[XmlAttribute("ignore_count")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ignore_count
		{
			get { return _ignore_count; }
			set { _ignore_count = value; }
		}

		private uint _is_show_window;
		[XmlAttribute("is_show_window")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint is_show_window
		{
			get { return _is_show_window; }
			set { _is_show_window = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, ProtoContract(Name = @"PBMsgBindVipPlayerActNotice")]
	[XmlType(TypeName = "PBMsgBindVipPlayerActNotice")]
	public partial class PBMsgBindVipPlayerActNotice : IExtensible
	{
		/// <summary>
		/// Wraps a single PBBindVipPlayerInfo, in the same way that PBMsgChargeRegressNotice wraps
		/// PBChargeRegressInfo.
		/// </summary>
		private PBBindVipPlayerInfo _act_info;
		[XmlElement("act_info", Order = 1)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBBindVipPlayerInfo act_info
		{
			get { return _act_info; }
			set { _act_info = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, ProtoContract(Name = @"PBMsgIngoreBindVipPlayerReport")]
	[XmlType(TypeName = "PBMsgIngoreBindVipPlayerReport")]
	public partial class PBMsgIngoreBindVipPlayerReport : IExtensible
	{
		/// <summary>
		/// Counterpart of PBMsgIngoreChargeRegressReport for the bind VIP player activity, again
		/// carrying only act_id.
		/// </summary>
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
		[Serializable, ProtoContract(Name = @"PBMsgActFireworksInfoNotice")]
	[XmlType(TypeName = "PBMsgActFireworksInfoNotice")]
	public partial class PBMsgActFireworksInfoNotice : IExtensible
	{
		/// <summary>
		/// This notice and PBMsgActFireworksInfoResponse carry the same PBMsgActFireworksInfo
		/// payload, so code reading fireworks state can handle a pushed notice and a requested
		/// response through one path.
		/// </summary>
		private PBMsgActFireworksInfo _act_info;
		[XmlElement("act_info", Order = 1)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBMsgActFireworksInfo act_info
		{
			get { return _act_info; }
			set { _act_info = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, ProtoContract(Name = @"PBMsgActFireworksInfoRequest")]
	[XmlType(TypeName = "PBMsgActFireworksInfoRequest")]
	public partial class PBMsgActFireworksInfoRequest : IExtensible
	{
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		/// <summary>
		/// Tagged as protobuf field 2 with TwosComplement encoding, which is a plain varint. For
		/// example, a role_id of 300 takes two bytes on the wire, and a role_id of 0 is skipped
		/// because it equals the DefaultValue.
		/// </summary>
		private uint _role_id;
		[ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("role_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, ProtoContract(Name = @"PBMsgActFireworksInfoResponse")]
	[XmlType(TypeName = "PBMsgActFireworksInfoResponse")]
	public partial class PBMsgActFireworksInfoResponse : IExtensible
	{
		/// <summary>
		/// A null act_info writes no element, so readers need to check it before reading any
		/// fireworks fields.
		/// </summary>
		private PBMsgActFireworksInfo _act_info;
		[XmlElement("act_info", Order = 1)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBMsgActFireworksInfo act_info
		{
			get { return _act_info; }
			set { _act_info = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgActFireworksInfo"), ProtoContract(Name = @"PBMsgActFireworksInfo")]
	public partial class PBMsgActFireworksInfo : IExtensible
	{
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		/// <summary>
		/// start_time and end_time are protobuf fields 2 and 3, both plain varints. Nothing in this
		/// type checks that start_time precedes end_time.
		/// </summary>
		private uint _start_time;
		[ProtoMember(2, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("start_time")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint start_time
		{
			get { return _start_time; }
			set { _start_time = value; }
		}

		private uint _end_time;
		[ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("end_time")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint end_time
		{
			get { return _end_time; }
			set { _end_time = value; }
		}

		/// <summary>
		/// gain_score, server_cur_score, server_total_score and server_score_percent are
		/// independent uints. The percent is carried as it was set; this type does not compute it
		/// from the two server scores.
		/// </summary>
		private uint _gain_score;
		[XmlAttribute("gain_score")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint gain_score
		{
			get { return _gain_score; }
			set { _gain_score = value; }
		}

		private uint _server_cur_score;
		[XmlAttribute("server_cur_score")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint server_cur_score
		{
			get { return _server_cur_score; }
			set { _server_cur_score = value; }
		}

		private uint _server_score_percent;
		[XmlAttribute("server_score_percent")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint server_score_percent
		{
			get { return _server_score_percent; }
			set { _server_score_percent = value; }
		}

		/// <summary>
		/// Lists start empty rather than null, so callers can Add without a null check. XmlElement
		/// on a List writes one show_percent element per item with no wrapper, and an empty list
		/// writes nothing.
		/// </summary>
		private List<PBMsgActFireworksShowPercent> _show_percent = new List<PBMsgActFireworksShowPercent>();
		[XmlElement("show_percent", Order = 7)]
		public List<PBMsgActFireworksShowPercent> show_percent
		{
			get { return _show_percent; }
			set => _show_percent = value;
		}

		/// <summary>
		/// Element order follows the Order numbers: show_percent (7), then quest (8), then
		/// server_award_list (10), then act_desc_info (13). The gaps between the numbers have no
		/// effect; only their relative order matters.
		/// </summary>
		private List<PBMsgActFireworksQuest> _quest = new List<PBMsgActFireworksQuest>();
		[XmlElement("quest", Order = 8)]
		public List<PBMsgActFireworksQuest> quest
		{
			get { return _quest; }
			set => _quest = value;
		}

		private uint _next_fireworks_time;
		[XmlAttribute("next_fireworks_time")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint next_fireworks_time
		{
			get { return _next_fireworks_time; }
			set { _next_fireworks_time = value; }
		}

		private PBTemplateItemQuantityList _server_award_list;
		[XmlElement("server_award_list", Order = 10)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBTemplateItemQuantityList server_award_list
		{
			get { return _server_award_list; }
			set { _server_award_list = value; }
		}

		private uint _is_show_firework;
		[XmlAttribute("is_show_firework")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint is_show_firework
		{
			get { return _is_show_firework; }
			set { _is_show_firework = value; }
		}

		private uint _server_total_score;
		[XmlAttribute("server_total_score")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint server_total_score
		{
			get { return _server_total_score; }
			set { _server_total_score = value; }
		}

		private PBConfigFireworksDesc _act_desc_info;
		[XmlElement("act_desc_info", Order = 13)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBConfigFireworksDesc act_desc_info
		{
			get { return _act_desc_info; }
			set { _act_desc_info = value; }
		}

		/// <summary>
		/// Written as an XML attribute holding the enum member's name. It is omitted when it equals
		/// enActFireStatus_None. On reading, the field keeps its initial value, the enum's zero
		/// value, which matches that member only if the member is zero.
		/// </summary>
		private TActFireworksTimeStatus _fireworks_status;
		[XmlAttribute("fireworks_status")]
		[global::System.ComponentModel.DefaultValueAttribute(TActFireworksTimeStatus.enActFireStatus_None)]
		public TActFireworksTimeStatus fireworks_status
		{
			get { return _fireworks_status; }
			set { _fireworks_status = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgActFireworksQuest"), ProtoContract(Name = @"PBMsgActFireworksQuest")]
	public partial class PBMsgActFireworksQuest : IExtensible
	{
		/// <summary>
		/// Pairs a gain_score with a PBQuest, so each entry of PBMsgActFireworksInfo.quest carries
		/// its own score alongside the quest record.
		/// </summary>
		private uint _gain_score;
		[XmlAttribute("gain_score")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint gain_score
		{
			get { return _gain_score; }
			set { _gain_score = value; }
		}

		private PBQuest _quest;
		[XmlElement("quest", Order = 2)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public PBQuest quest
		{
			get { return _quest; }
			set { _quest = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgActFireworksShowPercent"), ProtoContract(Name = @"PBMsgActFireworksShowPercent")]
	public partial class PBMsgActFireworksShowPercent : IExtensible
	{
		/// <summary>
		/// Wraps a single uint so that show_percent can be a list of records rather than bare
		/// numbers. For example, values 25 and 50 produce two show_percent elements, each with one
		/// show_score_percent attribute.
		/// </summary>
		private uint _show_score_percent;
		[XmlAttribute("show_score_percent")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint show_score_percent
		{
			get { return _show_score_percent; }
			set { _show_score_percent = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgNpcBtnNotice"), ProtoContract(Name = @"PBMsgNpcBtnNotice")]
	public partial class PBMsgNpcBtnNotice : IExtensible
	{
		/// <summary>
		/// Protobuf field 1, encoded as a plain varint. npc_alias is the only key in the notice
		/// that ties the button list to an NPC.
		/// </summary>
		private uint _npc_alias;
		[ProtoMember(1, IsRequired = false, Name=@"npc_alias", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("npc_alias")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint npc_alias
		{
			get { return _npc_alias; }
			set { _npc_alias = value; }
		}

		/// <summary>
		/// Empty by default, so a notice with no buttons serializes with npc_alias alone.
		/// </summary>
		private List<PBMsgNpcBtnInfo> _btn_info = new List<PBMsgNpcBtnInfo>();
		[XmlElement("btn_info", Order = 2)]
		public List<PBMsgNpcBtnInfo> btn_info
		{
			get { return _btn_info; }
			set => _btn_info = value;
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgNpcBtnInfo"), ProtoContract(Name = @"PBMsgNpcBtnInfo")]
	public partial class PBMsgNpcBtnInfo : IExtensible
	{
		/// <summary>
		/// Both strings start empty and are skipped in XML while they stay empty. event_link is
		/// carried as opaque text and is not parsed in this type.
		/// </summary>
		private string _name_key = string.Empty;
		[XmlAttribute("name_key")]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name_key
		{
			get { return _name_key; }
			set { _name_key = value; }
		}

		private string _event_link = string.Empty;
		[XmlAttribute("event_link")]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string event_link
		{
			get { return _event_link; }
			set { _event_link = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgGateActStatusNotice"), ProtoContract(Name = @"PBMsgGateActStatusNotice")]
	public partial class PBMsgGateActStatusNotice : IExtensible
	{
		/// <summary>
		/// One entry per activity. Nothing here prevents two entries with the same act_id, so any
		/// reader that keys entries by act_id decides which duplicate wins.
		/// </summary>
		private List<PBMsgGateActStatusInfo> _act_info = new List<PBMsgGateActStatusInfo>();
		[XmlElement("act_info", Order = 1)]
		public List<PBMsgGateActStatusInfo> act_info
		{
			get { return _act_info; }
			set => _act_info = value;
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, ProtoContract(Name = @"PBMsgGateActStatusInfo")]
	[XmlType(TypeName = "PBMsgGateActStatusInfo")]
	public partial class PBMsgGateActStatusInfo : IExtensible
	{
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		/// <summary>
		/// Protobuf field 2. The enum travels as its integer value, and the default
		/// enGateActStatus_Idle is skipped on write.
		/// </summary>
		private TGateActStatus _status;
		[ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("status")]
		[global::System.ComponentModel.DefaultValueAttribute(TGateActStatus.enGateActStatus_Idle)]
		public TGateActStatus status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// act_tip_type is a bare uint rather than an enum, so this type does not restrict its
		/// values.
		/// </summary>
		private uint _act_tip_type;
		[XmlAttribute("act_tip_type")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_tip_type
		{
			get { return _act_tip_type; }
			set { _act_tip_type = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgLoginGiftsRewardStatusNotice"), ProtoContract(Name = @"PBMsgLoginGiftsRewardStatusNotice")]
	public partial class PBMsgLoginGiftsRewardStatusNotice : IExtensible
	{
		/// <summary>
		/// Holds one PBLoginGiftsStatusInfo per activity and starts empty, so a notice with no
		/// activities writes no status_info elements.
		/// </summary>
		private List<PBLoginGiftsStatusInfo> _status_info = new List<PBLoginGiftsStatusInfo>();
		[XmlElement("status_info", Order = 1)]
		public List<PBLoginGiftsStatusInfo> status_info
		{
			get { return _status_info; }
			set => _status_info = value;
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, ProtoContract(Name = @"PBLoginGiftsStatusInfo")]
	[XmlType(TypeName = "PBLoginGiftsStatusInfo")]
	public partial class PBLoginGiftsStatusInfo : IExtensible
	{
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		/// <summary>
		/// Per-day reward states for the act_id above. List position does not stand for the day;
		/// each entry names its own dayth.
		/// </summary>
		private List<PBLoginGiftsRewardStatus> _status = new List<PBLoginGiftsRewardStatus>();
		[XmlElement("status", Order = 2)]
		public List<PBLoginGiftsRewardStatus> status
		{
			get { return _status; }
			set => _status = value;
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBLoginGiftsRewardStatus"), ProtoContract(Name = @"PBLoginGiftsRewardStatus")]
	public partial class PBLoginGiftsRewardStatus : IExtensible
	{
		/// <summary>
		/// Signed here, while PBMsgGetLoginGiftsRequest.dayth is unsigned, so matching a status
		/// entry to a request needs a cast between int and uint.
		/// </summary>
		private int _dayth;
		[XmlAttribute("dayth")]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int dayth
		{
			get { return _dayth; }
			set { _dayth = value; }
		}

		/// <summary>
		/// Protobuf field 2. enActReward_None is the DefaultValue and is not written, so a reader
		/// receiving no status field gets the enum's zero value.
		/// </summary>
		private TActRewardStatus _status;
		[ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("status")]
		[global::System.ComponentModel.DefaultValueAttribute(TActRewardStatus.enActReward_None)]
		public TActRewardStatus status
		{
			get { return _status; }
			set { _status = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgGetLoginGiftsRequest"), ProtoContract(Name = @"PBMsgGetLoginGiftsRequest")]
	public partial class PBMsgGetLoginGiftsRequest : IExtensible
	{
		private uint _act_id;
		[XmlAttribute("act_id")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint act_id
		{
			get { return _act_id; }
			set { _act_id = value; }
		}

		/// <summary>
		/// Together with act_id, this identifies the day entry being asked for. Like the other
		/// defaults, 0 is omitted from XML.
		/// </summary>
		private uint _dayth;
		[XmlAttribute("dayth")]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dayth
		{
			get { return _dayth; }
			set { _dayth = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	[Serializable, XmlType(TypeName = "PBMsgGetLoginGiftsResponse"), ProtoContract(Name = @"PBMsgGetLoginGiftsResponse")]
	public partial class PBMsgGetLoginGiftsResponse : IExtensible
	{
		/// <summary>
		/// ZigZag encoding keeps negative codes short: -1 maps to 1 and takes one byte, where a
		/// plain varint would take ten. A value of 0 equals the DefaultValue and is not written, so
		/// an absent field reads as 0.
		/// </summary>
		private int _ret_code;
		[ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[XmlAttribute("ret_code")]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
}
