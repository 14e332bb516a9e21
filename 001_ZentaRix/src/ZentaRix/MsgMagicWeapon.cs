/*
 * Declares message contracts for protobuf-net and XmlSerializer covering magic-weapon stats,
 * swallow requests and their preview and result replies, book info and group activation, a stone
 * call, a generic operation keyed by op_type, and an advance attempt. Each class only holds data:
 * every property reads and writes its own backing field, and all encoding comes from the
 * attributes. ProtoMember numbers fix the wire tags, and DataFormat chooses how each integer is
 * encoded. Each class named as a response puts ret_code in tag 1. All classes implement
 * IExtensible, so fields a class does not declare are carried along instead of being lost.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ZentaRix
{
	/// <summary>
	/// Groups five signed stat values, each in its own tag from 1 to 5. It is embedded as
	/// preview_property in the preview response.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponProperty")]
	[XmlType(TypeName="PBMagicWeaponProperty")]
	public class PBMagicWeaponProperty : IExtensible
	{
		private int _constitution;
		/// <summary>
		/// ZigZag maps signed values to unsigned ones before varint encoding, so small negative
		/// values stay short. For example, -3 becomes 5 and 3 becomes 6, and each takes one byte.
		/// Plain two's complement would spend ten bytes on any negative int. Together with
		/// DefaultValue(0) and IsRequired = false, a value of 0 is not written at all, and a
		/// missing tag reads back as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"constitution", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("constitution")]
		public int constitution
		{
			get { return _constitution; }
			set { _constitution = value; }
		}
		private int _energy;
		[DefaultValue(default(int))]
		[XmlAttribute("energy")]
		[ProtoMember(2, IsRequired = false, Name=@"energy", DataFormat = DataFormat.ZigZag)]
		public int energy
		{
			get { return _energy; }
			set { _energy = value; }
		}
		private int _strength;
		[DefaultValue(default(int))]
		[XmlAttribute("strength")]
		[ProtoMember(3, IsRequired = false, Name=@"strength", DataFormat = DataFormat.ZigZag)]
		public int strength
		{
			get { return _strength; }
			set { _strength = value; }
		}
		private int _intelligence;
		[ProtoMember(4, IsRequired = false, Name=@"intelligence", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("intelligence")]
		public int intelligence
		{
			get { return _intelligence; }
			set { _intelligence = value; }
		}
		private int _dexterity;
		[DefaultValue(default(int))]
		[XmlAttribute("dexterity")]
		[ProtoMember(5, IsRequired = false, Name=@"dexterity", DataFormat = DataFormat.ZigZag)]
		public int dexterity
		{
			get { return _dexterity; }
			set { _dexterity = value; }
		}
		/// <summary>
		/// protobuf-net creates this holder lazily through Extensible.GetExtensionObject when a
		/// message contains unrecognised tags. Serializing the object again writes those tags back
		/// out, which lets older and newer contracts pass messages to each other. Each class below
		/// repeats this pattern with its own field.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[Serializable, ProtoContract(Name=@"PBMagicWeaponSwallowRequest")]
	[XmlType(TypeName="PBMagicWeaponSwallowRequest")]
	public class PBMagicWeaponSwallowRequest : IExtensible
	{
		/// <summary>
		/// An unsigned 64-bit id written as a plain varint. Small ids take one byte, while values
		/// near ulong.MaxValue take ten. An id of 0 is indistinguishable from an absent field.
		/// </summary>
		private ulong _magicweapon_id;
		[ProtoMember(1, IsRequired = false, Name=@"magicweapon_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		[XmlAttribute("magicweapon_id")]
		public ulong magicweapon_id
		{
			get { return _magicweapon_id; }
			set { _magicweapon_id = value; }
		}
		/// <summary>
		/// The list is created eagerly, so a newly constructed or freshly deserialized request
		/// never returns null here, even when no items arrived. Each PBSwallowItem is written as a
		/// nested message under repeated tag 2. Assigning null through the setter removes that
		/// guarantee.
		/// </summary>
		private List<PBSwallowItem> _swallow_list = new List<PBSwallowItem>();
		[ProtoMember(2, DataFormat = DataFormat.Default, Name=@"swallow_list")]
		[XmlElement(Order = 2, ElementName = "swallow_list" )]
		public List<PBSwallowItem> swallow_list
		{
			get { return _swallow_list; }
			set { _swallow_list = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Reports the result of a swallow before it is committed. It carries a cost, the level and exp
	/// it would reach, and the resulting stats. No field here links it back to a specific request,
	/// so the caller has to match the two.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponSwallowPreviewResponse")]
	[XmlType(TypeName="PBMagicWeaponSwallowPreviewResponse")]
	public class PBMagicWeaponSwallowPreviewResponse : IExtensible
	{
		/// <summary>
		/// A ret_code of 0 is the default, and at the default the field is not written. A receiver
		/// therefore cannot tell 0 from an absent value.
		/// </summary>
		private int _ret_code;
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		[ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private int _money_spend;
		[DefaultValue(default(int))]
		[XmlAttribute("money_spend")]
		[ProtoMember(2, IsRequired = false, Name=@"money_spend", DataFormat = DataFormat.ZigZag)]
		public int money_spend
		{
			get { return _money_spend; }
			set { _money_spend = value; }
		}
		private int _preview_level;
		[DefaultValue(default(int))]
		[XmlAttribute("preview_level")]
		[ProtoMember(3, IsRequired = false, Name=@"preview_level", DataFormat = DataFormat.ZigZag)]
		public int preview_level
		{
			get { return _preview_level; }
			set { _preview_level = value; }
		}
		/// <summary>
		/// preview_exp and preview_max_exp are 64-bit, unlike the int fields around them. They
		/// still use ZigZag, so a negative value remains decodable.
		/// </summary>
		private long _preview_exp;
		[DefaultValue(default(long))]
		[XmlAttribute("preview_exp")]
		[ProtoMember(4, IsRequired = false, Name=@"preview_exp", DataFormat = DataFormat.ZigZag)]
		public long preview_exp
		{
			get { return _preview_exp; }
			set { _preview_exp = value; }
		}
		private long _preview_max_exp;
		[DefaultValue(default(long))]
		[XmlAttribute("preview_max_exp")]
		[ProtoMember(5, IsRequired = false, Name=@"preview_max_exp", DataFormat = DataFormat.ZigZag)]
		public long preview_max_exp
		{
			get { return _preview_max_exp; }
			set { _preview_max_exp = value; }
		}
		/// <summary>
		/// Nested messages default to null, and null is never written. When tag 6 is missing the
		/// property stays null, so readers must check it before using any stat.
		/// </summary>
		private PBMagicWeaponProperty _preview_property = null;
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name=@"preview_property", DataFormat = DataFormat.Default)]
		[XmlElement(Order = 6, ElementName = "preview_property" )]
		public PBMagicWeaponProperty preview_property
		{
			get { return _preview_property; }
			set { _preview_property = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Holds only a ret_code. Any updated state has to reach the caller by some other path.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponSwallowRealResponse")]
	[XmlType(TypeName="PBMagicWeaponSwallowRealResponse")]
	public class PBMagicWeaponSwallowRealResponse : IExtensible
	{
		private int _ret_code;
		[XmlAttribute("ret_code")]
		[ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Pairs an unsigned sheet id with a signed count. Because count uses ZigZag, a negative count
	/// survives a round trip unchanged.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBSwallowEgg")]
	[XmlType(TypeName="PBSwallowEgg")]
	public class PBSwallowEgg : IExtensible
	{
		/// <summary>
		/// Unsigned 32-bit values with TwosComplement are plain varints, so this costs one byte for
		/// 0 to 127 and at most five bytes.
		/// </summary>
		private uint _sheet_id;
		[DefaultValue(default(uint))]
		[XmlAttribute("sheet_id")]
		[ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = DataFormat.TwosComplement)]
		public uint sheet_id
		{
			get { return _sheet_id; }
			set { _sheet_id = value; }
		}
		private int _count;
		[DefaultValue(default(int))]
		[XmlAttribute("count")]
		[ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = DataFormat.ZigZag)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Combines a score with three independent lists of unsigned ids. None of the code here forces
	/// the lists to be disjoint or free of duplicates, and the serializer keeps whatever order they
	/// have.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponBookInfoResponse")]
	[XmlType(TypeName="PBMagicWeaponBookInfoResponse")]
	public class PBMagicWeaponBookInfoResponse : IExtensible
	{
		private int _ret_code;
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		[ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private int _magicweapon_book_score;
		[DefaultValue(default(int))]
		[XmlAttribute("magicweapon_book_score")]
		[ProtoMember(2, IsRequired = false, Name=@"magicweapon_book_score", DataFormat = DataFormat.ZigZag)]
		public int magicweapon_book_score
		{
			get { return _magicweapon_book_score; }
			set { _magicweapon_book_score = value; }
		}
		/// <summary>
		/// IsPacked is not set, so each id in this repeated uint field is written with its own tag.
		/// For example, three ids cost three tag bytes plus their varints.
		/// </summary>
		private List<uint> _new_magicweapon_sheet = new List<uint>();
		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, Name=@"new_magicweapon_sheet")]
		[XmlElement(Order = 3, ElementName = "new_magicweapon_sheet" )]
		public List<uint> new_magicweapon_sheet
		{
			get { return _new_magicweapon_sheet; }
			set { _new_magicweapon_sheet = value; }
		}
		private List<uint> _owned_magicweapon_sheet = new List<uint>();
		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, Name=@"owned_magicweapon_sheet")]
		[XmlElement(Order = 4, ElementName = "owned_magicweapon_sheet" )]
		public List<uint> owned_magicweapon_sheet
		{
			get { return _owned_magicweapon_sheet; }
			set { _owned_magicweapon_sheet = value; }
		}
		/// <summary>
		/// Holds unsigned ids, while PBMagicWeaponBookActivateGroupRequest.group_id is a signed
		/// int. Any code passing a value from one to the other must handle that change of type.
		/// </summary>
		private List<uint> _activate_group_id = new List<uint>();
		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, Name=@"activate_group_id")]
		[XmlElement(Order = 5, ElementName = "activate_group_id" )]
		public List<uint> activate_group_id
		{
			get { return _activate_group_id; }
			set { _activate_group_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Sends a single signed group id. A group_id of 0 is not written and comes back as 0, exactly
	/// like an unset field.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponBookActivateGroupRequest")]
	[XmlType(TypeName="PBMagicWeaponBookActivateGroupRequest")]
	public class PBMagicWeaponBookActivateGroupRequest : IExtensible
	{
		private int _group_id;
		[DefaultValue(default(int))]
		[XmlAttribute("group_id")]
		[ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = DataFormat.ZigZag)]
		public int group_id
		{
			get { return _group_id; }
			set { _group_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// The call type is a bare int with no declared range. The code here gives its values no
	/// meaning, so whatever handles the request must interpret them.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBCallMagicWeaponUseStoneRequest")]
	[XmlType(TypeName="PBCallMagicWeaponUseStoneRequest")]
	public class PBCallMagicWeaponUseStoneRequest : IExtensible
	{
		private int _callType;
		[DefaultValue(default(int))]
		[XmlAttribute("callType")]
		[ProtoMember(1, IsRequired = false, Name=@"callType", DataFormat = DataFormat.ZigZag)]
		public int callType
		{
			get { return _callType; }
			set { _callType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[Serializable, ProtoContract(Name=@"PBCallMagicWeaponUseStoneResponse")]
	[XmlType(TypeName="PBCallMagicWeaponUseStoneResponse")]
	public class PBCallMagicWeaponUseStoneResponse : IExtensible
	{
		private int _ret_code;
		[XmlAttribute("ret_code")]
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Pairs an operation code with a target id. Both use unsigned varint encoding, and either one
	/// is left out when it is 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponOpRequest")]
	[XmlType(TypeName="PBMagicWeaponOpRequest")]
	public class PBMagicWeaponOpRequest : IExtensible
	{
		/// <summary>
		/// op_type is uint here and in PBMagicWeaponOpResponse, where it is tag 2. Setting the
		/// response's op_type from the request lets a caller tell apart replies to different
		/// operations.
		/// </summary>
		private uint _op_type;
		[XmlAttribute("op_type")]
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"op_type", DataFormat = DataFormat.TwosComplement)]
		public uint op_type
		{
			get { return _op_type; }
			set { _op_type = value; }
		}
		private ulong _magicweapon_id;
		[DefaultValue(default(ulong))]
		[XmlAttribute("magicweapon_id")]
		[ProtoMember(2, IsRequired = false, Name=@"magicweapon_id", DataFormat = DataFormat.TwosComplement)]
		public ulong magicweapon_id
		{
			get { return _magicweapon_id; }
			set { _magicweapon_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[Serializable, ProtoContract(Name=@"PBMagicWeaponOpResponse")]
	[XmlType(TypeName="PBMagicWeaponOpResponse")]
	public class PBMagicWeaponOpResponse : IExtensible
	{
		private int _ret_code;
		[ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		/// <summary>
		/// Sits in tag 2 after ret_code, unlike the request, where op_type is tag 1. Tag numbers
		/// must stay as declared on both sides for decoding to line up.
		/// </summary>
		private uint _op_type;
		[ProtoMember(2, IsRequired = false, Name=@"op_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("op_type")]
		public uint op_type
		{
			get { return _op_type; }
			set { _op_type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Identifies the target only by magicweapon_id in tag 1. An id of 0 leaves the message body
	/// empty apart from any extension data.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponTryAdvanceRequest")]
	[XmlType(TypeName="PBMagicWeaponTryAdvanceRequest")]
	public class PBMagicWeaponTryAdvanceRequest : IExtensible
	{
		private ulong _magicweapon_id;
		[ProtoMember(1, IsRequired = false, Name=@"magicweapon_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		[XmlAttribute("magicweapon_id")]
		public ulong magicweapon_id
		{
			get { return _magicweapon_id; }
			set { _magicweapon_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Returns a result code together with an ordered list of signed values.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PBMagicWeaponTryAdvanceResponse")]
	[XmlType(TypeName="PBMagicWeaponTryAdvanceResponse")]
	public class PBMagicWeaponTryAdvanceResponse : IExtensible
	{
		private int _ret_code;
		[ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		/// <summary>
		/// Repeated ints are ZigZag-encoded one element at a time, each with its own tag. The list
		/// starts empty and stays empty when no tag-2 values are received. Any meaning given to a
		/// position in the list is not stated here.
		/// </summary>
		private List<int> _property = new List<int>();
		[ProtoMember(2, DataFormat = DataFormat.ZigZag, Name=@"property")]
		[XmlElement(Order = 2, ElementName = "property" )]
		public List<int> property
		{
			get { return _property; }
			set { _property = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
