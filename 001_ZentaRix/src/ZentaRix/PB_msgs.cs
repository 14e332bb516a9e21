/*
 * Declares the protobuf-net message contracts for rune equipment requests and responses, along
 * with a repository item, an endurance item and a Fuzhijiujiu request and response. Every class is
 * a plain property bag. Its ProtoMember tag numbers and data formats set the binary wire layout,
 * and its Xml attributes set an alternate XML layout. Members left at their DefaultValue are
 * skipped when serialized, and on read they take their field initializer, so each initializer must
 * equal its DefaultValue. Unknown tags are kept in a per-instance extension object, so fields this
 * side lacks survive a decode and re-encode.
 */
namespace ZentaRix
{
	/// <summary>
	/// Wraps the repeated PBEquipRune entries with a count. The protobuf name and XML type name are
	/// both pinned to "PBEquipRuneList", so renaming the C# class leaves the contract unchanged.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipRuneList")]
	[System.Xml.Serialization.XmlType(TypeName = "PBEquipRuneList")]
	public class PBEquipRuneList : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A public parameterless constructor is needed by both protobuf-net and XmlSerializer to
		/// create instances before filling members, so it must stay even though it is empty.
		/// </summary>
		public PBEquipRuneList() {}
		
		/// <summary>
		/// Starts as an empty list rather than null, so readers can enumerate rune_list on a fresh
		/// or decoded instance even when no entries arrived. protobuf-net adds decoded entries to
		/// the list already present, so reusing an instance for a second decode appends to the old
		/// entries.
		/// </summary>
		private global::System.Collections.Generic.List<PBEquipRune> _rune_list = new global::System.Collections.Generic.List<PBEquipRune>();
		/// <summary>
		/// Repeated field with tag 1. Each PBEquipRune is written as its own length-prefixed
		/// sub-message with key byte 0x0A ((1 &lt;&lt; 3) | 2), so an empty list writes nothing at
		/// all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"rune_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.Xml.Serialization.XmlElement("rune_list", Order = 1)]
		public global::System.Collections.Generic.List<PBEquipRune> rune_list
		{
			get { return _rune_list; }
			// Replaces the whole list instance. Code holding the previous list keeps a reference
			// that no longer belongs to this message.
			set { _rune_list = value; }
		}
  
		private int _open_num = default(int);
		/// <summary>
		/// ZigZag maps signed values onto small varints: 0→0, -1→1, 1→2, -2→3, 2→4. A negative
		/// count therefore still costs one byte instead of ten. The value 0 equals the DefaultValue
		/// and is not written; its key byte when present is 0x10 ((2 &lt;&lt; 3) | 0).
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("open_num")]
		public int open_num
		{
			get { return _open_num; }
			set { _open_num = value; }
		}
		/// <summary>
		/// Holds fields whose tag numbers this class does not declare. It stays null until
		/// protobuf-net asks for it with createIfMissing true, and it is never shared between
		/// instances.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference.
		/// Extensible.GetExtensionObject creates the backing extension in the ref field on demand,
		/// and otherwise returns what is there, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One entry of PBEquipRuneList, pairing slot_id with rune_sheet. It is encoded as a nested
	/// message inside the list's tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEquipRune")]
	[System.Xml.Serialization.XmlType(TypeName = "PBEquipRune")]
	public class PBEquipRune : global::ProtoBuf.IExtensible
	{
		public PBEquipRune() {}
		
		private int _slot_id = default(int);
		/// <summary>
		/// Tag 1, ZigZag. The encoding is (n &lt;&lt; 1) ^ (n &gt;&gt; 31), so slot_id 3 is sent as
		/// varint 6 and slot_id -3 as varint 5. A slot_id of 0 is omitted and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("slot_id")]
		public int slot_id
		{
			get { return _slot_id; }
			set { _slot_id = value; }
		}
  
		private int _rune_sheet = default(int);
		/// <summary>
		/// Tag 2, ZigZag like slot_id. Both ends must keep ZigZag here, because a peer decoding
		/// with plain varints would read 6 as 6 rather than 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rune_sheet", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("rune_sheet")]
		public int rune_sheet
		{
			get { return _rune_sheet; }
			set { _rune_sheet = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Request carrying four slot coordinates at tags 1 through 4, all ZigZag-encoded ints. Any
	/// member left at 0 is not sent, so the receiver cannot tell an explicit 0 from an absent
	/// field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneMountRequest")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneMountRequest")]
	public class PBMsgEquipRuneMountRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneMountRequest() {}
		
		private int _bag_type = default(int);
		/// <summary>
		/// Tag 1 here but tag 2 in PBMsgEquipRuneMountResponse. Tags are matched per message type,
		/// so copying attributes between the two classes would corrupt the layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("bag_type")]
		public int bag_type
		{
			get { return _bag_type; }
			set { _bag_type = value; }
		}
  
		private int _equip_slot = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("equip_slot")]
		public int equip_slot
		{
			get { return _equip_slot; }
			set { _equip_slot = value; }
		}
  
		private int _rune_slot = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rune_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("rune_slot")]
		public int rune_slot
		{
			get { return _rune_slot; }
			set { _rune_slot = value; }
		}
  
		private int _mount_slot = default(int);
		/// <summary>
		/// Last member of the request at tag 4. A new member needs an unused number, since reusing
		/// 1–4 would make older peers decode it into an existing property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mount_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("mount_slot")]
		public int mount_slot
		{
			get { return _mount_slot; }
			set { _mount_slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Response at tag 1 carries ret_code, then echoes the request's coordinates at shifted tags
	/// 2–4 and 6, with rune_sheet inserted at tag 5.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneMountResponse")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneMountResponse")]
	public class PBMsgEquipRuneMountResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneMountResponse() {}
		
		private int _ret_code = default(int);
		/// <summary>
		/// A ret_code of 0 equals the DefaultValue and is not written. The reader's initializer
		/// also supplies 0, so a 0 result round-trips correctly without occupying bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
  
		private int _bag_type = default(int);
		/// <summary>
		/// Same name as the request's bag_type but tag 2 instead of 1. Every echoed field here is
		/// offset by one from its request counterpart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("bag_type")]
		public int bag_type
		{
			get { return _bag_type; }
			set { _bag_type = value; }
		}
  
		private int _equip_slot = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equip_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("equip_slot")]
		public int equip_slot
		{
			get { return _equip_slot; }
			set { _equip_slot = value; }
		}
  
		private int _rune_slot = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rune_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("rune_slot")]
		public int rune_slot
		{
			get { return _rune_slot; }
			set { _rune_slot = value; }
		}
  
		private int _rune_sheet = default(int);
		/// <summary>
		/// Tag 5 sits between rune_slot (4) and mount_slot (6). Order in the class does not affect
		/// decoding, because fields are matched by tag number, not position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rune_sheet", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("rune_sheet")]
		public int rune_sheet
		{
			get { return _rune_sheet; }
			set { _rune_sheet = value; }
		}
  
		private int _mount_slot = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mount_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("mount_slot")]
		public int mount_slot
		{
			get { return _mount_slot; }
			set { _mount_slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Unmount request with bag_type, equip_slot and unmount_slot at tags 1–3, all ZigZag. It has
    /// no rune_slot or mount_slot fields, unlike the mount request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneUnmountRequest")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneUnmountRequest")]
	public class PBMsgEquipRuneUnmountRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneUnmountRequest() {}
		
		private int _bag_type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("bag_type")]
		public int bag_type
		{
			get { return _bag_type; }
			set { _bag_type = value; }
		}
  
		private int _equip_slot = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("equip_slot")]
		public int equip_slot
		{
			get { return _equip_slot; }
			set { _equip_slot = value; }
		}
  
		private int _unmount_slot = default(int);
		/// <summary>
		/// Tag 3, ZigZag. A value of 0 is omitted and decodes as 0, the same as a request that
		/// never set it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unmount_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("unmount_slot")]
		public int unmount_slot
		{
			get { return _unmount_slot; }
			set { _unmount_slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Unmount response holding ret_code, rune_sheet and bag_type at tags 1–3. Unlike the mount
    /// response, it does not echo equip_slot or the unmounted slot.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneUnmountResponse")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneUnmountResponse")]
	public class PBMsgEquipRuneUnmountResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneUnmountResponse() {}
		
		private int _ret_code = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
  
		private int _rune_sheet = default(int);
		/// <summary>
		/// Tag 2 here, while rune_sheet is tag 5 in the mount response and tag 2 in PBEquipRune, so
		/// each class's numbering stands on its own.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rune_sheet", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("rune_sheet")]
		public int rune_sheet
		{
			get { return _rune_sheet; }
			set { _rune_sheet = value; }
		}
  
		private int _bag_type = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("bag_type")]
		public int bag_type
		{
			get { return _bag_type; }
			set { _bag_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Transfer request naming two slots, main_slot at tag 1 and second_slot at tag 2. It carries
    /// no bag_type or equip_slot.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneTransferRequest")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneTransferRequest")]
	public class PBMsgEquipRuneTransferRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneTransferRequest() {}
		
		private int _main_slot = default(int);
		/// <summary>
		/// ZigZag int at tag 1. For example, main_slot 5 goes out as key 0x08 followed by varint
		/// 10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"main_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("main_slot")]
		public int main_slot
		{
			get { return _main_slot; }
			set { _main_slot = value; }
		}
  
		private int _second_slot = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"second_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("second_slot")]
		public int second_slot
		{
			get { return _second_slot; }
			set { _second_slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Transfer response with ret_code at tag 1 and a single result_rune at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneTransferResponse")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneTransferResponse")]
	public class PBMsgEquipRuneTransferResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneTransferResponse() {}
		
		private int _ret_code = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
  
		private int _result_rune = default(int);
		/// <summary>
		/// ZigZag int at tag 2. A result_rune of 0 is indistinguishable on the wire from an absent
		/// one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result_rune", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("result_rune")]
		public int result_rune
		{
			get { return _result_rune; }
			set { _result_rune = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Open-slot request with bag_type, equip_slot and open_slot at tags 1–3, laid out like the
    /// unmount request with open_slot in the third position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneOpenSlotRequest")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneOpenSlotRequest")]
	public class PBMsgEquipRuneOpenSlotRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneOpenSlotRequest() {}
		
		private int _bag_type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("bag_type")]
		public int bag_type
		{
			get { return _bag_type; }
			set { _bag_type = value; }
		}
  
		private int _equip_slot = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equip_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("equip_slot")]
		public int equip_slot
		{
			get { return _equip_slot; }
			set { _equip_slot = value; }
		}
  
		private int _open_slot = default(int);
		/// <summary>
		/// Tag 3, ZigZag. Leaving it at 0 sends no bytes for this member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("open_slot")]
		public int open_slot
		{
			get { return _open_slot; }
			set { _open_slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Open-slot response that puts ret_code at tag 1 and echoes the three request fields at tags
    /// 2–4, the same one-step shift used by the mount response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquipRuneOpenSlotResponse")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEquipRuneOpenSlotResponse")]
	public class PBMsgEquipRuneOpenSlotResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgEquipRuneOpenSlotResponse() {}
		
		private int _ret_code = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
  
		private int _bag_type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("bag_type")]
		public int bag_type
		{
			get { return _bag_type; }
			set { _bag_type = value; }
		}
  
		private int _equip_slot = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equip_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("equip_slot")]
		public int equip_slot
		{
			get { return _equip_slot; }
			set { _equip_slot = value; }
		}
  
		private int _open_slot = default(int);
		/// <summary>
		/// Tag 4 here versus tag 3 in the request. Keep the two classes' numbers independent when
		/// editing either one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"open_slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("open_slot")]
		public int open_slot
		{
			get { return _open_slot; }
			set { _open_slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Repository entry mixing unsigned counters and timestamps-as-numbers with a string sheet id.
    /// Unlike the rune messages, its integer members use TwosComplement rather than ZigZag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRepositoryItem")]
	[System.Xml.Serialization.XmlType(TypeName = "PBRepositoryItem")]
	public class PBRepositoryItem : global::ProtoBuf.IExtensible
	{
		public PBRepositoryItem() {}
		
		private uint _quantity = default(uint);
		/// <summary>
		/// TwosComplement on a uint is a plain varint, so 300 encodes as two bytes, 0xAC 0x02. A
		/// quantity of 0 is not written and decodes as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[System.Xml.Serialization.XmlAttribute("quantity")]
		public uint quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}
  
		private string _sheetid = "";
		/// <summary>
		/// Sent as a length-prefixed UTF-8 string at tag 2. Because the DefaultValue is "", an
		/// empty sheetid writes no bytes and decodes back to the "" initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheetid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute("sheetid")]
		public string sheetid
		{
			get { return _sheetid; }
			set { _sheetid = value; }
		}
  
		private int _binded = default(int);
		/// <summary>
		/// TwosComplement on a signed int sign-extends negatives to 64 bits, so -1 costs ten bytes
		/// here, while 1 costs one. Switching this to ZigZag would change the bytes and break a
		/// peer that still uses TwosComplement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"binded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("binded")]
		public int binded
		{
			get { return _binded; }
			set { _binded = value; }
		}
  
		private int _inv = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("inv")]
		public int inv
		{
			get { return _inv; }
			set { _inv = value; }
		}
  
		private uint _expiration = default(uint);
		/// <summary>
		/// Unsigned varint at tag 5. Its range is 0 to 4294967295, and 0 is omitted as the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"expiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[System.Xml.Serialization.XmlAttribute("expiration")]
		public uint expiration
		{
			get { return _expiration; }
			set { _expiration = value; }
		}
  
		private uint _can_use_time = default(uint);
		/// <summary>
		/// Tag 6, unsigned varint. Members stay optional, so a reader missing this tag still gets 0
		/// from the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"can_use_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[System.Xml.Serialization.XmlAttribute("can_use_time")]
		public uint can_use_time
		{
			get { return _can_use_time; }
			set { _can_use_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs a slot with an endurance value, both ZigZag ints at tags 1 and 2, so negative
	/// endurance stays compact on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEnduranceItem")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgEnduranceItem")]
	public class PBMsgEnduranceItem : global::ProtoBuf.IExtensible
	{
		public PBMsgEnduranceItem() {}
		
		private int _slot = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("slot")]
		public int slot
		{
			get { return _slot; }
			set { _slot = value; }
		}
  
		private int _endurance = default(int);
		/// <summary>
		/// ZigZag at tag 2. An endurance of -2 is sent as varint 3, and 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endurance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("endurance")]
		public int endurance
		{
			get { return _endurance; }
			set { _endurance = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Request with a single unsigned slot index at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgUseFuzhijiujiuRequest")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgUseFuzhijiujiuRequest")]
	public class PBMsgUseFuzhijiujiuRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgUseFuzhijiujiuRequest() {}
		
		private uint _slotidx = default(uint);
		/// <summary>
		/// Unsigned varint at tag 1. Slot 0 is the default and is omitted, so it decodes as 0 even
		/// when nothing was sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slotidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[System.Xml.Serialization.XmlAttribute("slotidx")]
		public uint slotidx
		{
			get { return _slotidx; }
			set { _slotidx = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Response with a signed ret_code, an unsigned slot index, a run of string members, a ulong
    /// and an enum. It has ten tags in all, numbered 1 through 10 with no gaps.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgUseFuzhijiujiuResponse")]
	[System.Xml.Serialization.XmlType(TypeName = "PBMsgUseFuzhijiujiuResponse")]
	public class PBMsgUseFuzhijiujiuResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgUseFuzhijiujiuResponse() {}
		
		private int _ret_code = default(int);
		/// <summary>
		/// ZigZag int at tag 1, while slotidx at tag 2 is an unsigned plain varint. The two members
		/// use different integer encodings in the same message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		[System.Xml.Serialization.XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
  
		private uint _slotidx = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slotidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[System.Xml.Serialization.XmlAttribute("slotidx")]
		public uint slotidx
		{
			get { return _slotidx; }
			set { _slotidx = value; }
		}
  
		private string _action = "";
		/// <summary>
		/// Each string member here defaults to "" and is length-prefixed on the wire. An empty
		/// value is skipped, and the reader keeps the "" initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute("action")]
		public string action
		{
			get { return _action; }
			set { _action = value; }
		}
  
		private string _phoneNum = "";
		/// <summary>
		/// Tag 4, string. Like the other strings in this class, it is never null after a fresh
		/// construction or a decode that lacks this tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"phoneNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute("phoneNum")]
		public string phoneNum
		{
			get { return _phoneNum; }
			set { _phoneNum = value; }
		}
  
		private string _appid = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"appid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute("appid")]
		public string appid
		{
			get { return _appid; }
			set { _appid = value; }
		}
  
		private string _userid = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute("userid")]
		public string userid
		{
			get { return _userid; }
			set { _userid = value; }
		}
  
		private string _time = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute("time")]
		public string time
		{
			get { return _time; }
			set { _time = value; }
		}
  
		private ulong _fuzhijiujiu = default(ulong);
		/// <summary>
		/// A ulong as a plain varint at tag 8 takes one to ten bytes depending on size, for example
		/// 127 in one byte and 128 in two. A value of 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fuzhijiujiu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[System.Xml.Serialization.XmlAttribute("fuzhijiujiu")]
		public ulong fuzhijiujiu
		{
			get { return _fuzhijiujiu; }
			set { _fuzhijiujiu = value; }
		}
  
		private string _sign = "";
		/// <summary>
		/// Tag 9, string, default "". It is sent only when non-empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		[System.Xml.Serialization.XmlAttribute("sign")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
  
		/// <summary>
		/// Unlike every other member, the default here is not zero but FuzhiType_Quest. The
		/// initializer and the DefaultValue attribute name the same member, so an unsent usetype
		/// decodes as FuzhiType_Quest; changing one without the other would make that case read
		/// back differently.
		/// </summary>
		private PBUseFuzhiType _usetype = PBUseFuzhiType.FuzhiType_Quest;
		/// <summary>
		/// The enum is written as its underlying value in a TwosComplement varint at tag 10, and it
		/// is skipped whenever it equals FuzhiType_Quest.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"usetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBUseFuzhiType.FuzhiType_Quest)]
		[System.Xml.Serialization.XmlAttribute("usetype")]
		public PBUseFuzhiType usetype
		{
			get { return _usetype; }
			set { _usetype = value; }
		}
		/// <summary>
		/// Per-instance store for unrecognized tags. Tags 11 and above sent by a newer peer land
		/// here rather than being lost on decode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
