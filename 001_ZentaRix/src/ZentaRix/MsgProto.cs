using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ZentaRix
{
#if !APPMESSAGE_TYPE
	[global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipTransResponse")]
	[XmlType(TypeName="PBMsgEquipTransResponse")]
	[Serializable]
	public partial class PBMsgEquipTransResponse : IExtensible
	{
		private int _ret_code;
		private PBMsgInvSlot _slot_info;
		private IExtension extensionObject;
		public PBMsgEquipTransResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("slot_info", Order=2)]
		public PBMsgInvSlot slot_info
		{
			get { return _slot_info; }
			set { _slot_info = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipTransCostRequest")]
	[XmlType(TypeName="PBMsgEquipTransCostRequest")]
	[Serializable]
	public partial class PBMsgEquipTransCostRequest : IExtensible
	{
		private PBMsgSlot _legacy_slot;
		private IExtension extensionObject;
		public PBMsgEquipTransCostRequest() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"legacy_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("legacy_slot", Order=1)]
		public PBMsgSlot legacy_slot
		{
			get { return _legacy_slot; }
			set { _legacy_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBCostMoney")]
	[XmlType(TypeName="PBCostMoney")]
	[Serializable]
	public partial class PBCostMoney : IExtensible
	{
		private int _type;
		private uint _num;
		private IExtension extensionObject;
		public PBCostMoney() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("type")]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		[XmlAttribute("num")]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBEquipTransCost")]
	[XmlType(TypeName="PBEquipTransCost")]
	[Serializable]
	public partial class PBEquipTransCost : IExtensible
	{
		private bool _is_inherit;
		private IExtension extensionObject;
		private List<PBCostMoney> _money = new List<PBCostMoney>();
		public PBEquipTransCost() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_inherit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		[XmlAttribute("is_inherit")]
		public bool is_inherit
		{
			get { return _is_inherit; }
			set { _is_inherit = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("money", Order=2)]
		public List<PBCostMoney> money
		{
			get { return _money; }
			set { _money = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipTransCostResponse")]
	[XmlType(TypeName="PBMsgEquipTransCostResponse")]
	[Serializable]
	public partial class PBMsgEquipTransCostResponse : IExtensible
	{
		private int _ret_code;
		private uint _result_sheet;
		private IExtension extensionObject;
		private List<PBEquipTransCost> _money = new List<PBEquipTransCost>();
		public PBMsgEquipTransCostResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("money", Order=2)]
		public List<PBEquipTransCost> money
		{
			get { return _money; }
			set { _money = value; }
		}
  
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result_sheet", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		[XmlAttribute("result_sheet")]
		public uint result_sheet
		{
			get { return _result_sheet; }
			set { _result_sheet = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgPetEquipUpLevelRequest")]
	[XmlType(TypeName="PBMsgPetEquipUpLevelRequest")]
	[Serializable]
	public partial class PBMsgPetEquipUpLevelRequest : IExtensible
	{
		private ulong _pet_id;
		private uint _slot;
		private IExtension extensionObject;
		public PBMsgPetEquipUpLevelRequest() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(ulong))]
		[XmlAttribute("pet_id")]
		public ulong pet_id
		{
			get { return _pet_id; }
			set { _pet_id = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		[XmlAttribute("slot")]
		public uint slot
		{
			get { return _slot; }
			set { _slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgPetEquipUpLevelResponse")]
	[XmlType(TypeName="PBMsgPetEquipUpLevelResponse")]
	[Serializable]
	public partial class PBMsgPetEquipUpLevelResponse : IExtensible
	{
		private int _ret_code;
		private IExtension extensionObject;
		public PBMsgPetEquipUpLevelResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBPetEquipClass")]
	[XmlType(TypeName="PBPetEquipClass")]
	[Serializable]
	public partial class PBPetEquipClass : IExtensible
	{
		private int _equip_index;
		private int _equip_class;
		private int _equip_star;
		private int _cur_battle_score;
		private int _next_battle_score;
		private IExtension extensionObject;
		public PBPetEquipClass() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("equip_index")]
		public int equip_index
		{
			get { return _equip_index; }
			set { _equip_index = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("equip_class")]
		public int equip_class
		{
			get { return _equip_class; }
			set { _equip_class = value; }
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equip_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("equip_star")]
		public int equip_star
		{
			get { return _equip_star; }
			set { _equip_star = value; }
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("cur_battle_score")]
		public int cur_battle_score
		{
			get { return _cur_battle_score; }
			set { _cur_battle_score = value; }
		}
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"next_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("next_battle_score")]
		public int next_battle_score
		{
			get { return _next_battle_score; }
			set { _next_battle_score = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBPetEquipReplaceRequest")]
	[XmlType(TypeName="PBPetEquipReplaceRequest")]
	[Serializable]
	public partial class PBPetEquipReplaceRequest : IExtensible
	{
		private ulong _dest_pet_id;
		private ulong _src_pet_id;
		private uint _slot;
		private IExtension extensionObject;
		public PBPetEquipReplaceRequest() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dest_pet_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(ulong))]
		[XmlAttribute("dest_pet_id")]
		public ulong dest_pet_id
		{
			get { return _dest_pet_id; }
			set { _dest_pet_id = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"src_pet_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(ulong))]
		[XmlAttribute("src_pet_id")]
		public ulong src_pet_id
		{
			get { return _src_pet_id; }
			set { _src_pet_id = value; }
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[DefaultValue(default(uint))]
		[XmlAttribute("slot")]
		public uint slot
		{
			get { return _slot; }
			set { _slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBPetEquipReplaceResponse")]
	[XmlType(TypeName="PBPetEquipReplaceResponse")]
	[Serializable]
	public partial class PBPetEquipReplaceResponse : IExtensible
	{
		private int _ret_code;
		private IExtension extensionObject;
		public PBPetEquipReplaceResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeRequest")]
	[XmlType(TypeName="PBMsgWardrobeRequest")]
	[Serializable]
	public partial class PBMsgWardrobeRequest : IExtensible
	{
		private IExtension extensionObject;
		public PBMsgWardrobeRequest() {}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeResponse")]
	[XmlType(TypeName="PBMsgWardrobeResponse")]
	[Serializable]
	public partial class PBMsgWardrobeResponse : IExtensible
	{
		private int _ret_code;
		private IExtension extensionObject;
		private List<PBMsgWardrobeFashion> _fashions = new List<PBMsgWardrobeFashion>();
		public PBMsgWardrobeResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fashions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("fashions", Order=2)]
		public List<PBMsgWardrobeFashion> fashions
		{
			get { return _fashions; }
			set { _fashions = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeFashion")]
	[XmlType(TypeName="PBMsgWardrobeFashion")]
	[Serializable]
	public partial class PBMsgWardrobeFashion : IExtensible
	{
		private PBFashionPart _part = PBFashionPart.enFashion_Head;
		private int _type;
		private bool _is_have;
		private PBMsgWardrobe _wardrobe;
		private IExtension extensionObject;
		public PBMsgWardrobeFashion() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(PBFashionPart.enFashion_Head)]
		[XmlAttribute("part")]
		public PBFashionPart part
		{
			get { return _part; }
			set { _part = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("type")]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_have", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(default(bool))]
		[XmlAttribute("is_have")]
		public bool is_have
		{
			get { return _is_have; }
			set { _is_have = value; }
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wardrobe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("wardrobe", Order=4)]
		public PBMsgWardrobe wardrobe
		{
			get { return _wardrobe; }
			set { _wardrobe = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobe")]
	[XmlType(TypeName="PBMsgWardrobe")]
	[Serializable]
	public partial class PBMsgWardrobe : IExtensible
	{
		private PBMsgInvGrid _bag_grid;
		private IExtension extensionObject;
		private List<PBMsgWardrobeItem> _items = new List<PBMsgWardrobeItem>();
		public PBMsgWardrobe() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_grid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("bag_grid", Order=1)]
		public PBMsgInvGrid bag_grid
		{
			get { return _bag_grid; }
			set { _bag_grid = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("items", Order=2)]
		public List<PBMsgWardrobeItem> items
		{
			get { return _items; }
			set { _items = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeItem")]
	[XmlType(TypeName="PBMsgWardrobeItem")]
	[Serializable]
	public partial class PBMsgWardrobeItem : IExtensible
	{
		private int _slot;
		private PBMsgInvSlot _item;
		private IExtension extensionObject;
		public PBMsgWardrobeItem() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("slot")]
		public int slot
		{
			get { return _slot; }
			set { _slot = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("item", Order=2)]
		public PBMsgInvSlot item
		{
			get { return _item; }
			set { _item = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeHangUpRequest")]
	[XmlType(TypeName="PBMsgWardrobeHangUpRequest")]
	[Serializable]
	public partial class PBMsgWardrobeHangUpRequest : IExtensible
	{
		private PBMsgSlot _src_slot;
		private PBMsgWardrobeSlot _dst_slot;
		private IExtension extensionObject;
		public PBMsgWardrobeHangUpRequest() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"src_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("src_slot", Order=1)]
		public PBMsgSlot src_slot
		{
			get { return _src_slot; }
			set { _src_slot = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dst_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("dst_slot", Order=2)]
		public PBMsgWardrobeSlot dst_slot
		{
			get { return _dst_slot; }
			set { _dst_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeHangUpResponse")]
	[XmlType(TypeName="PBMsgWardrobeHangUpResponse")]
	[Serializable]
	public partial class PBMsgWardrobeHangUpResponse : IExtensible
	{
		private int _ret_code;
		private PBMsgWardrobeSlot _dst_slot;
		private IExtension extensionObject;
		public PBMsgWardrobeHangUpResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dst_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("dst_slot", Order=2)]
		public PBMsgWardrobeSlot dst_slot
		{
			get { return _dst_slot; }
			set { _dst_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeHangDownRequest")]
	[XmlType(TypeName="PBMsgWardrobeHangDownRequest")]
	[Serializable]
	public partial class PBMsgWardrobeHangDownRequest : IExtensible
	{
		private PBMsgWardrobeSlot _src_slot;
		private IExtension extensionObject;
		public PBMsgWardrobeHangDownRequest() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"src_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("src_slot", Order=1)]
		public PBMsgWardrobeSlot src_slot
		{
			get { return _src_slot; }
			set { _src_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeHangDownResponse")]
	[XmlType(TypeName="PBMsgWardrobeHangDownResponse")]
	[Serializable]
	public partial class PBMsgWardrobeHangDownResponse : IExtensible
	{
		private int _ret_code;
		private PBMsgWardrobeSlot _src_slot;
		private IExtension extensionObject;
		public PBMsgWardrobeHangDownResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"src_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("src_slot", Order=2)]
		public PBMsgWardrobeSlot src_slot
		{
			get { return _src_slot; }
			set { _src_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeUnlockRequest")]
	[XmlType(TypeName="PBMsgWardrobeUnlockRequest")]
	[Serializable]
	public partial class PBMsgWardrobeUnlockRequest : IExtensible
	{
		private PBMsgWardrobeSlot _lock_slot;
		private IExtension extensionObject;
		public PBMsgWardrobeUnlockRequest() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lock_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("lock_slot", Order=1)]
		public PBMsgWardrobeSlot lock_slot
		{
			get { return _lock_slot; }
			set { _lock_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeUnlockResponse")]
	[XmlType(TypeName="PBMsgWardrobeUnlockResponse")]
	[Serializable]
	public partial class PBMsgWardrobeUnlockResponse : IExtensible
	{
		private int _ret_code;
		private PBMsgWardrobeSlot _lock_slot;
		private IExtension extensionObject;
		public PBMsgWardrobeUnlockResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lock_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("lock_slot", Order=2)]
		public PBMsgWardrobeSlot lock_slot
		{
			get { return _lock_slot; }
			set { _lock_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgFashionShapeApplyRequest")]
	[XmlType(TypeName="PBMsgFashionShapeApplyRequest")]
	[Serializable]
	public partial class PBMsgFashionShapeApplyRequest : IExtensible
	{
		private PBMsgWardrobeSlot _shape_slot;
		private IExtension extensionObject;
		public PBMsgFashionShapeApplyRequest() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shape_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("shape_slot", Order=1)]
		public PBMsgWardrobeSlot shape_slot
		{
			get { return _shape_slot; }
			set { _shape_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name=@"PBMsgFashionShapeApplyResponse")]
	[XmlType(TypeName="PBMsgFashionShapeApplyResponse")]
	[Serializable]
	public partial class PBMsgFashionShapeApplyResponse : IExtensible
	{
		private int _ret_code;
		private PBMsgWardrobeSlot _shape_slot;
		private IExtension extensionObject;
		public PBMsgFashionShapeApplyResponse() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shape_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("shape_slot", Order=2)]
		public PBMsgWardrobeSlot shape_slot
		{
			get { return _shape_slot; }
			set { _shape_slot = value; }
		}
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

#endif
}
