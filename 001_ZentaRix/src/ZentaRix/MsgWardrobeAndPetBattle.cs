/*
 * Declares the wire contracts for wardrobe fashion slots and pet battle lineups, as plain data
 * classes that protobuf-net and XmlSerializer can each read and write. Small records (a wardrobe
 * slot, a pet lineup entry, a pet list entry, a pet summary, a dungeon entry) are nested inside
 * the larger messages, either as single optional members or as repeated lists. Every class that
 * carries a ret_code keeps it in tag 1 with ZigZag encoding. No class holds shared or static
 * state. Each instance keeps its own store of unknown fields, so tags it does not declare are
 * carried through a read and a later write.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeSlot")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgWardrobeSlot")]
  public partial class PBMsgWardrobeSlot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wardrobe slot record, nested by value in the equip request, the equip response and the
    /// change notice. Both serializers need the public parameterless constructor to create an
    /// instance before they fill its members.
    /// </summary>
    public PBMsgWardrobeSlot() {}
    
    /// <summary>
    /// The initializer must match the DefaultValue below. protobuf-net does not write a value equal
    /// to DefaultValue, and a reader that does not see the tag keeps its initializer. If the two
    /// differ, a part equal to DefaultValue would arrive as the initializer value instead.
    /// </summary>
    private PBFashionPart _part = PBFashionPart.enFashion_Head;
    [global::System.Xml.Serialization.XmlAttribute("part")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBFashionPart.enFashion_Head)]
    public PBFashionPart part
    {
      get { return _part; }
      set { _part = value; }
    }
    /// <summary>
    /// Plain varint encoding. A negative type is written as ten bytes, because the sign extends to
    /// 64 bits. Zero equals the default and is not written at all.
    /// </summary>
    private int _type;
    [global::System.Xml.Serialization.XmlAttribute("type")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Unsigned varint. For example, 5 takes one byte and 300 takes two, since each byte holds
    /// seven bits. Zero is not written.
    /// </summary>
    private uint _slot;
    [global::System.Xml.Serialization.XmlAttribute("slot")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    /// <summary>
    /// Store for tags this class does not declare. protobuf-net keeps them here while reading and
    /// writes them back on the next serialization. Extensible.GetExtensionObject creates the store
    /// on first use when createIfMissing is true, and otherwise returns whatever is already held,
    /// which can be null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRestoreFashionShapeRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgRestoreFashionShapeRequest")]
  public partial class PBMsgRestoreFashionShapeRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request holding only a fashion part. When part equals its default, the encoded body is
    /// empty, but a receiver still reads part as enFashion_Head through the initializer.
    /// </summary>
    public PBMsgRestoreFashionShapeRequest() {}
    
    private PBFashionPart _part = PBFashionPart.enFashion_Head;
    [global::System.Xml.Serialization.XmlAttribute("part")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBFashionPart.enFashion_Head)]
    public PBFashionPart part
    {
      get { return _part; }
      set { _part = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgRestoreFashionShapeResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgRestoreFashionShapeResponse")]
  public partial class PBMsgRestoreFashionShapeResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgRestoreFashionShapeResponse() {}
    
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones before the varint is written: 0→0, -1→1,
    /// 1→2, -2→3. A negative code such as -1 therefore takes one byte instead of ten. The sender
    /// and receiver must agree on this format, or the value is misread.
    /// </summary>
    private int _ret_code;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Tag numbers belong to each message separately. Here part is tag 2, where the request uses
    /// tag 1. Renumbering either one breaks decoding by peers that hold the old contract.
    /// </summary>
    private PBFashionPart _part = PBFashionPart.enFashion_Head;
    [global::System.Xml.Serialization.XmlAttribute("part")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBFashionPart.enFashion_Head)]
    public PBFashionPart part
    {
      get { return _part; }
      set { _part = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquitWardrobeFashionRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgEquitWardrobeFashionRequest")]
  public partial class PBMsgEquitWardrobeFashionRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgEquitWardrobeFashionRequest() {}
    
    /// <summary>
    /// Nested message, written as a length-prefixed block. When the sender leaves it null, nothing
    /// is written and the reader gets null, so code that uses the slot must check it first.
    /// </summary>
    private PBMsgWardrobeSlot _equit_slot = null;
    [global::System.Xml.Serialization.XmlElement("equit_slot", Order = 1)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equit_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBMsgWardrobeSlot))]
    public PBMsgWardrobeSlot equit_slot
    {
      get { return _equit_slot; }
      set { _equit_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEquitWardrobeFashionResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgEquitWardrobeFashionResponse")]
  public partial class PBMsgEquitWardrobeFashionResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response that repeats the equipped slot next to the result code. Its tags are 1 for ret_code
    /// and 2 for equit_slot, so the slot tag differs from the one in the request.
    /// </summary>
    public PBMsgEquitWardrobeFashionResponse() {}
    
    private int _ret_code;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Null unless the sender set it. A response that carries only a ret_code leaves this member
    /// null on the reader's side.
    /// </summary>
    private PBMsgWardrobeSlot _equit_slot = null;
    [global::System.Xml.Serialization.XmlElement("equit_slot", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equit_slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBMsgWardrobeSlot))]
    public PBMsgWardrobeSlot equit_slot
    {
      get { return _equit_slot; }
      set { _equit_slot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgWardrobeChangeNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgWardrobeChangeNotice")]
  public partial class PBMsgWardrobeChangeNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgWardrobeChangeNotice() {}
    
    /// <summary>
    /// Operation kind, encoded as the varint of its enum integer. An op equal to enWardrobe_Add is
    /// not written, and the reader recovers it from this initializer. Changing either the
    /// initializer or the DefaultValue on its own breaks that round trip.
    /// </summary>
    private PBWardrobeOper _op = PBWardrobeOper.enWardrobe_Add;
    [global::System.Xml.Serialization.XmlAttribute("op")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"op", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBWardrobeOper.enWardrobe_Add)]
    public PBWardrobeOper op
    {
      get { return _op; }
      set { _op = value; }
    }
    /// <summary>
    /// Slot and item are separate optional messages. Each one is null on the reader's side unless
    /// the sender filled it, independently of the other and of op.
    /// </summary>
    private PBMsgWardrobeSlot _slot = null;
    [global::System.Xml.Serialization.XmlElement("slot", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBMsgWardrobeSlot))]
    public PBMsgWardrobeSlot slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    /// <summary>
    /// Inventory slot, in tag 3. It is encoded length-prefixed like any nested message and decoded
    /// as null when absent.
    /// </summary>
    private PBMsgInvSlot _item = null;
    [global::System.Xml.Serialization.XmlElement("item", Order = 3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBMsgInvSlot))]
    public PBMsgInvSlot item
    {
      get { return _item; }
      set { _item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgSetPetBattleArrayRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgSetPetBattleArrayRequest")]
  public partial class PBMsgSetPetBattleArrayRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request that puts a pet at a lineup position for a given array type.
    /// </summary>
    public PBMsgSetPetBattleArrayRequest() {}
    
    /// <summary>
    /// DataFormat.Default for an int gives the same varint bytes as TwosComplement, which
    /// PBPetBattleInfoOne uses for its index. The two declarations therefore encode the same way. A
    /// negative index still costs ten bytes.
    /// </summary>
    private int _index;
    [global::System.Xml.Serialization.XmlAttribute("index")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// FixedSize writes this id as a fixed 64-bit field: always eight bytes, with no varint.
    /// Switching to a varint format changes the wire type and breaks readers of the current
    /// contract. Zero is not written.
    /// </summary>
    private ulong _pet_id;
    [global::System.Xml.Serialization.XmlAttribute("pet_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong pet_id
    {
      get { return _pet_id; }
      set { _pet_id = value; }
    }
    /// <summary>
    /// A request with no pet_array_type tag is read as ePetArray_PvE. Senders that want that type
    /// do not need to set this member.
    /// </summary>
    private PBPetArrayType _pet_array_type = PBPetArrayType.ePetArray_PvE;
    [global::System.Xml.Serialization.XmlAttribute("pet_array_type")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pet_array_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBPetArrayType.ePetArray_PvE)]
    public PBPetArrayType pet_array_type
    {
      get { return _pet_array_type; }
      set { _pet_array_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetBattleInfoOne")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBPetBattleInfoOne")]
  public partial class PBPetBattleInfoOne : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One lineup entry, used in the lists of three responses. It pairs a position index with a
    /// borrow flag and the pet's data.
    /// </summary>
    public PBPetBattleInfoOne() {}
    
    private int _index;
    [global::System.Xml.Serialization.XmlAttribute("index")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// A bool is written as a one-byte varint, 0 or 1. False equals the default and is not written.
    /// </summary>
    private bool _is_borrow;
    [global::System.Xml.Serialization.XmlAttribute("is_borrow")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_borrow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_borrow
    {
      get { return _is_borrow; }
      set { _is_borrow = value; }
    }
    /// <summary>
    /// Null when the sender leaves it unset, for example an entry with only an index.
    /// </summary>
    private PBPetInfo _pet_info = null;
    [global::System.Xml.Serialization.XmlElement("pet_info", Order = 3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pet_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBPetInfo))]
    public PBPetInfo pet_info
    {
      get { return _pet_info; }
      set { _pet_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgSetPetBattleArrayResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgSetPetBattleArrayResponse")]
  public partial class PBMsgSetPetBattleArrayResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response to setting a lineup. It carries the result code, the resulting entries and the
    /// array type.
    /// </summary>
    public PBMsgSetPetBattleArrayResponse() {}
    
    private int _ret_code;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Repeated field: each element becomes its own tag-2 record, in list order. An empty list
    /// writes nothing, and the reader still gets an empty list from this initializer. When reading
    /// into an existing instance, protobuf-net appends to the list already present rather than
    /// replacing it. Assigning null through the setter removes that empty-list guarantee for later
    /// readers of this object.
    /// </summary>
    private global::System.Collections.Generic.List<PBPetBattleInfoOne> _pet_battle_info = new global::System.Collections.Generic.List<PBPetBattleInfoOne>();
    [global::System.Xml.Serialization.XmlElement("pet_battle_info", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, Name=@"pet_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBPetBattleInfoOne> pet_battle_info
    {
      get { return _pet_battle_info; }
      set { _pet_battle_info = value; }
    }
  
    /// <summary>
    /// Tag 3 comes after the repeated tag 2. Tag order in the class does not affect decoding,
    /// because each record carries its own tag number.
    /// </summary>
    private PBPetArrayType _pet_array_type = PBPetArrayType.ePetArray_PvE;
    [global::System.Xml.Serialization.XmlAttribute("pet_array_type")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pet_array_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBPetArrayType.ePetArray_PvE)]
    public PBPetArrayType pet_array_type
    {
      get { return _pet_array_type; }
      set { _pet_array_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetPVEBattleInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgPetPVEBattleInfoRequest")]
  public partial class PBMsgPetPVEBattleInfoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No declared members, so the body is empty apart from any unknown tags kept in the extension
    /// store. The type of the message is the whole content of the request.
    /// </summary>
    public PBMsgPetPVEBattleInfoRequest() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetPVEBattleDungeonInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBPetPVEBattleDungeonInfo")]
  public partial class PBPetPVEBattleDungeonInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per-dungeon record inside the PvE info response.
    /// </summary>
    public PBPetPVEBattleDungeonInfo() {}
    
    /// <summary>
    /// Unsigned varint. A dungeon_id of 0 is not written and is read back as 0.
    /// </summary>
    private uint _dungeon_id;
    [global::System.Xml.Serialization.XmlAttribute("dungeon_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    /// <summary>
    /// DataFormat.Default gives a varint here as well. A negative star_num would take ten bytes.
    /// </summary>
    private int _star_num;
    [global::System.Xml.Serialization.XmlAttribute("star_num")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star_num
    {
      get { return _star_num; }
      set { _star_num = value; }
    }
    /// <summary>
    /// A false lock flag is not written. A reader that sees no tag 3 reads the dungeon as unlocked.
    /// </summary>
    private bool _is_lock;
    [global::System.Xml.Serialization.XmlAttribute("is_lock")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_lock
    {
      get { return _is_lock; }
      set { _is_lock = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetPVEBattleInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgPetPVEBattleInfoResponse")]
  public partial class PBMsgPetPVEBattleInfoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response that carries both the lineup entries and the dungeon records. It has no array type
    /// field, unlike the set-lineup response.
    /// </summary>
    public PBMsgPetPVEBattleInfoResponse() {}
    
    private int _ret_code;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Same element type and tag as the lists in the two set-lineup responses, so a reader can
    /// handle these entries with one code path.
    /// </summary>
    private global::System.Collections.Generic.List<PBPetBattleInfoOne> _pet_battle_info = new global::System.Collections.Generic.List<PBPetBattleInfoOne>();
    [global::System.Xml.Serialization.XmlElement("pet_battle_info", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, Name=@"pet_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBPetBattleInfoOne> pet_battle_info
    {
      get { return _pet_battle_info; }
      set { _pet_battle_info = value; }
    }
  
    /// <summary>
    /// Repeated tag 3. Each dungeon record is written length-prefixed. When no records are sent,
    /// the list is read back empty, not null.
    /// </summary>
    private global::System.Collections.Generic.List<PBPetPVEBattleDungeonInfo> _dungeon_info = new global::System.Collections.Generic.List<PBPetPVEBattleDungeonInfo>();
    [global::System.Xml.Serialization.XmlElement("dungeon_info", Order = 3)]
    [global::ProtoBuf.ProtoMember(3, Name=@"dungeon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBPetPVEBattleDungeonInfo> dungeon_info
    {
      get { return _dungeon_info; }
      set { _dungeon_info = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGetBattlePetListRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgGetBattlePetListRequest")]
  public partial class PBMsgGetBattlePetListRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request whose only field selects the array type. With the default, the body is empty and the
    /// request is read as ePetArray_PvE.
    /// </summary>
    public PBMsgGetBattlePetListRequest() {}
    
    private PBPetArrayType _pet_array_type = PBPetArrayType.ePetArray_PvE;
    [global::System.Xml.Serialization.XmlAttribute("pet_array_type")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_array_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(PBPetArrayType.ePetArray_PvE)]
    public PBPetArrayType pet_array_type
    {
      get { return _pet_array_type; }
      set { _pet_array_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetBattleInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBPetBattleInfo")]
  public partial class PBPetBattleInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Entry in the battle pet list. It combines optional pet data with selection and ownership
    /// flags and an owner name.
    /// </summary>
    public PBPetBattleInfo() {}
    
    /// <summary>
    /// Nested pet data, null when the sender omits it.
    /// </summary>
    private PBPetInfo _pet_info = null;
    [global::System.Xml.Serialization.XmlElement("pet_info", Order = 1)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBPetInfo))]
    public PBPetInfo pet_info
    {
      get { return _pet_info; }
      set { _pet_info = value; }
    }
    /// <summary>
    /// The three flags each default to false and are written only when true. A reader therefore
    /// cannot tell "sent false" from "not sent".
    /// </summary>
    private bool _is_selected;
    [global::System.Xml.Serialization.XmlAttribute("is_selected")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_selected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_selected
    {
      get { return _is_selected; }
      set { _is_selected = value; }
    }
    private bool _is_friend_pet;
    [global::System.Xml.Serialization.XmlAttribute("is_friend_pet")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_friend_pet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_friend_pet
    {
      get { return _is_friend_pet; }
      set { _is_friend_pet = value; }
    }
    private bool _is_have_borrow;
    [global::System.Xml.Serialization.XmlAttribute("is_have_borrow")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_have_borrow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_have_borrow
    {
      get { return _is_have_borrow; }
      set { _is_have_borrow = value; }
    }
    /// <summary>
    /// Strings are written as length-prefixed UTF-8. A value equal to this default is not written,
    /// and the reader gets the same value from the initializer. XmlSerializer likewise omits the
    /// attribute for that value.
    /// </summary>
    private string _char_name = "";
    [global::System.Xml.Serialization.XmlAttribute("char_name")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGetBattlePetListResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgGetBattlePetListResponse")]
  public partial class PBMsgGetBattlePetListResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Result code plus the full pet list, in tags 1 and 2.
    /// </summary>
    public PBMsgGetBattlePetListResponse() {}
    
    private int _ret_code;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Repeated tag 2. Each PBPetBattleInfo is written as its own length-prefixed record. An empty
    /// list sends nothing and is read back as an empty list.
    /// </summary>
    private global::System.Collections.Generic.List<PBPetBattleInfo> _pet_list = new global::System.Collections.Generic.List<PBPetBattleInfo>();
    [global::System.Xml.Serialization.XmlElement("pet_list", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, Name=@"pet_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBPetBattleInfo> pet_list
    {
      get { return _pet_list; }
      set { _pet_list = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetSumaryInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBPetSumaryInfo")]
  public partial class PBPetSumaryInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Compact pet record, nested in the PvP rank lineup entry.
    /// </summary>
    public PBPetSumaryInfo() {}
    
    /// <summary>
    /// Fixed eight-byte id, encoded like pet_id in the set-lineup requests.
    /// </summary>
    private ulong _pet_id;
    [global::System.Xml.Serialization.XmlAttribute("pet_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong pet_id
    {
      get { return _pet_id; }
      set { _pet_id = value; }
    }
    /// <summary>
    /// sheet_id uses TwosComplement while level uses ZigZag, and each side must keep the same
    /// format. For example, a level of 1 is sent as the varint 2. A reader expecting TwosComplement
    /// would decode it as 2.
    /// </summary>
    private int _sheet_id;
    [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }
    private int _level;
    [global::System.Xml.Serialization.XmlAttribute("level")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// DataFormat.Default means a plain varint, so a negative score costs ten bytes.
    /// </summary>
    private int _battle_score;
    [global::System.Xml.Serialization.XmlAttribute("battle_score")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battle_score", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_score
    {
      get { return _battle_score; }
      set { _battle_score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetPvpRankInfoOne")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBPetPvpRankInfoOne")]
  public partial class PBPetPvpRankInfoOne : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Lineup position paired with a pet summary. It is the PvP counterpart to PBPetBattleInfoOne,
    /// but holds a summary instead of full pet data.
    /// </summary>
    public PBPetPvpRankInfoOne() {}
    
    private int _index;
    [global::System.Xml.Serialization.XmlAttribute("index")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// Null unless the sender filled it, for example for an empty position that carries only its
    /// index.
    /// </summary>
    private PBPetSumaryInfo _pet_sumary_info = null;
    [global::System.Xml.Serialization.XmlElement("pet_sumary_info", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pet_sumary_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBPetSumaryInfo))]
    public PBPetSumaryInfo pet_sumary_info
    {
      get { return _pet_sumary_info; }
      set { _pet_sumary_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgSetPetPVPBattleArrayRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgSetPetPVPBattleArrayRequest")]
  public partial class PBMsgSetPetPVPBattleArrayRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request for the PvP lineup. It has the same tags and formats as the PvE request but no array
    /// type field, so any array type tag sent to this type is kept only in the extension store.
    /// </summary>
    public PBMsgSetPetPVPBattleArrayRequest() {}
    
    /// <summary>
    /// Varint index. A zero index is not written and is read back as zero.
    /// </summary>
    private int _index;
    [global::System.Xml.Serialization.XmlAttribute("index")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private ulong _pet_id;
    [global::System.Xml.Serialization.XmlAttribute("pet_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong pet_id
    {
      get { return _pet_id; }
      set { _pet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgSetPetPVPBattleArrayResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgSetPetPVPBattleArrayResponse")]
  public partial class PBMsgSetPetPVPBattleArrayResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response with the result code and the updated lineup entries.
    /// </summary>
    public PBMsgSetPetPVPBattleArrayResponse() {}
    
    private int _ret_code;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Repeated tag 2, using the same element type as the PvE responses. An empty lineup is read
    /// back as an empty list, not null.
    /// </summary>
    private global::System.Collections.Generic.List<PBPetBattleInfoOne> _pet_battle_info = new global::System.Collections.Generic.List<PBPetBattleInfoOne>();
    [global::System.Xml.Serialization.XmlElement("pet_battle_info", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, Name=@"pet_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBPetBattleInfoOne> pet_battle_info
    {
      get { return _pet_battle_info; }
      set { _pet_battle_info = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetPvPRankInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBPetPvPRankInfo")]
  public partial class PBPetPvPRankInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Rank record that pairs a position with another type's PvP data and a fight flag.
    /// </summary>
    public PBPetPvPRankInfo() {}
    
    /// <summary>
    /// Unsigned varint. A rank of 0 is not written and is read back as 0.
    /// </summary>
    private uint _rank;
    [global::System.Xml.Serialization.XmlAttribute("rank")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Nested message, null when the sender omits it. Check it before reading its members.
    /// </summary>
    private PBCharPetPVPRankInfo _char_pet_pvp_info = null;
    [global::System.Xml.Serialization.XmlElement("char_pet_pvp_info", Order = 2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_pet_pvp_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PBCharPetPVPRankInfo))]
    public PBCharPetPVPRankInfo char_pet_pvp_info
    {
      get { return _char_pet_pvp_info; }
      set { _char_pet_pvp_info = value; }
    }
    /// <summary>
    /// Written only when true, and read back as false when absent.
    /// </summary>
    private bool _can_fight;
    [global::System.Xml.Serialization.XmlAttribute("can_fight")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"can_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool can_fight
    {
      get { return _can_fight; }
      set { _can_fight = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgPetPvPInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName=@"PBMsgPetPvPInfoRequest")]
  public partial class PBMsgPetPvPInfoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request with no declared fields. Its encoded body is empty apart from any unknown tags kept
    /// in the extension store.
    /// </summary>
    public PBMsgPetPvPInfoRequest() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
