/*
 * Declares protobuf-net message contracts for inventory and item traffic: a full snapshot of slot
 * lists with their grid objects, add and remove notices that carry slot lists plus quantity
 * deltas, a move notice with a source and a destination slot, a single-slot notice, and responses
 * that pair a ret_code with a payload. Every class only holds data: a serializer calls the public
 * parameterless constructor, then fills members by tag number. The same attributes let
 * XmlSerializer write scalars as XML attributes and nested objects or lists as ordered elements.
 * Each class keeps its own extension object, so unknown fields survive a decode.
 */
namespace ZentaRix
{
  /// <summary>
  /// Snapshot message with slot lists bag, equip, rune_bag and soul_star_bag. Three of them are
  /// followed by an optional grid object, with tags interleaved list-then-grid (1 and 3, 4 and 5, 6
  /// and 7), while equip at tag 2 has no grid. time_now at tag 8 closes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgInvInfoInform")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgInvInfoInform")]
  public class PBMsgInvInfoInform : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer needs this public parameterless constructor, and the field initializers run
    /// with it, so a new instance starts with empty lists and null grids rather than null lists.
    /// </summary>
    public PBMsgInvInfoInform() {}
    
    /// <summary>
    /// Repeated field at tag 1: each PBMsgInvSlot is written as its own length-delimited entry, and
    /// an empty list writes nothing, so an empty bag and an absent bag look the same on the wire.
    /// When decoding, protobuf-net adds incoming entries to the list already held here.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> _bag = new global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot>();
    /// <summary>
    /// With XmlElement rather than XmlArray on a list, XmlSerializer emits each slot as a sibling
    /// element named bag with no wrapper element. Order 1 puts them first among this type's
    /// elements.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("bag", Order = 1)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> bag
    {
      get { return _bag; }
      // The setter swaps the whole list reference, so assigning a list that another message also
      // holds makes later changes show up in both.
      set { _bag = value; }
    }
    private global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> _equip = new global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot>();
    [global::ProtoBuf.ProtoMember(2, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("equip", Order = 2)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> equip
    {
      get { return _equip; }
      set { _equip = value; }
    }
  
    /// <summary>
    /// Optional nested message at tag 3: null means nothing is written for the tag, and a snapshot
    /// decoded without it leaves null here, so readers must null-check before use. Renaming the C#
    /// property would change neither the tag nor the XML name, since both are fixed in the
    /// attributes.
    /// </summary>
    private ZentaRix.PBMsgInvGrid _bag_gird = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bag_gird", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("bag_gird", Order = 3)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZentaRix.PBMsgInvGrid bag_gird
    {
      get { return _bag_gird; }
      set { _bag_gird = value; }
    }
    /// <summary>
    /// Second list and grid pair, rune_bag at tag 4 with rune_grid at tag 5, following the same
    /// empty-list and null rules as bag and bag_gird.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> _rune_bag = new global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rune_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("rune_bag", Order = 4)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> rune_bag
    {
      get { return _rune_bag; }
      set { _rune_bag = value; }
    }
  
    private ZentaRix.PBMsgInvGrid _rune_grid = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rune_grid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("rune_grid", Order = 5)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgInvGrid rune_grid
    {
      get { return _rune_grid; }
      set { _rune_grid = value; }
    }
    /// <summary>
    /// Third pair, soul_star_bag at tag 6 with soul_star_grid at tag 7; the grid at 7 is optional
    /// and decodes to null when absent.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> _soul_star_bag = new global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot>();
    [global::ProtoBuf.ProtoMember(6, Name=@"soul_star_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("soul_star_bag", Order = 6)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> soul_star_bag
    {
      get { return _soul_star_bag; }
      set { _soul_star_bag = value; }
    }
  
    private ZentaRix.PBMsgInvGrid _soul_star_grid = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"soul_star_grid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("soul_star_grid", Order = 7)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgInvGrid soul_star_grid
    {
      get { return _soul_star_grid; }
      set { _soul_star_grid = value; }
    }
    /// <summary>
    /// For uint, TwosComplement is the plain unsigned varint. 0 equals the DefaultValue and is not
    /// written, so an explicit 0 and a missing time_now read back the same. 100 takes one byte and
    /// 300 takes two.
    /// </summary>
    private uint _time_now = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"time_now", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("time_now")]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint time_now
    {
      get { return _time_now; }
      set { _time_now = value; }
    }
    /// <summary>
    /// Store for fields whose tags this class does not declare. protobuf-net fills it while
    /// decoding and writes its contents back when encoding, so extra fields from a peer pass
    /// through a decode and re-encode. None of the properties above touch it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the store in the ref field only
    /// when createIfMissing is true. Being an explicit interface implementation keeps it off the
    /// public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notice of items added to one inventory: inv_type and op_type are plain ints, item_list carries
  /// the affected slots and delta_list the quantity changes. Its tags and types match
  /// PBMsgItemRemoveInform one for one, so the payload bytes alone cannot tell the two apart, and
  /// something outside the payload has to select the type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgItemAddInform")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgItemAddInform")]
  public class PBMsgItemAddInform : global::ProtoBuf.IExtensible
  {
    public PBMsgItemAddInform() {}
    
    /// <summary>
    /// TwosComplement ints use the standard varint: 0 is omitted as the default, values 1 to 127
    /// take one byte, and a negative value such as -1 is sign-extended to 64 bits and takes ten
    /// bytes.
    /// </summary>
    private int _inv_type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inv_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("inv_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inv_type
    {
      get { return _inv_type; }
      set { _inv_type = value; }
    }
    /// <summary>
    /// Because 0 is the DefaultValue, the receiver cannot tell an explicit op_type of 0 from an
    /// unset one.
    /// </summary>
    private int _op_type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("op_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int op_type
    {
      get { return _op_type; }
      set { _op_type = value; }
    }
    /// <summary>
    /// item_list and delta_list are independent repeated fields, and nothing here checks that they
    /// have the same length or that entry i of one matches entry i of the other.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> _item_list = new global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot>();
    [global::ProtoBuf.ProtoMember(3, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("item_list", Order = 3)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }
    /// <summary>
    /// Entries are PBMsgItemQuantity, a different type from the slots in item_list; an empty
    /// delta_list writes nothing for tag 4.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity> _delta_list = new global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity>();
    [global::ProtoBuf.ProtoMember(4, Name=@"delta_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("delta_list", Order = 4)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity> delta_list
    {
      get { return _delta_list; }
      set { _delta_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same wire and XML shape as PBMsgItemAddInform, tag for tag. Adding or renumbering a member in
  /// only one of the two makes their payloads differ where they now match.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgItemRemoveInform")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgItemRemoveInform")]
  public class PBMsgItemRemoveInform : global::ProtoBuf.IExtensible
  {
    public PBMsgItemRemoveInform() {}
    
    private int _inv_type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inv_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("inv_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inv_type
    {
      get { return _inv_type; }
      set { _inv_type = value; }
    }
    private int _op_type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("op_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int op_type
    {
      get { return _op_type; }
      set { _op_type = value; }
    }
    private global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> _item_list = new global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot>();
    [global::ProtoBuf.ProtoMember(3, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("item_list", Order = 3)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgInvSlot> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }
    private global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity> _delta_list = new global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity>();
    [global::ProtoBuf.ProtoMember(4, Name=@"delta_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("delta_list", Order = 4)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgItemQuantity> delta_list
    {
      get { return _delta_list; }
      set { _delta_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notice of a move between inventories: src_inv_type and dst_inv_type at tags 1 and 2, then two
  /// optional slots, src_item at 3 and dsc_item at 4, each null when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgItemMoveInform")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgItemMoveInform")]
  public class PBMsgItemMoveInform : global::ProtoBuf.IExtensible
  {
    public PBMsgItemMoveInform() {}
    
    private int _src_inv_type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"src_inv_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("src_inv_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int src_inv_type
    {
      get { return _src_inv_type; }
      set { _src_inv_type = value; }
    }
    /// <summary>
    /// Both inventory types default to 0, and 0 is not written, so a move with both set to 0
    /// encodes neither int. For example, src_inv_type 2 and dst_inv_type 2 take four bytes: 08 02
    /// 10 02.
    /// </summary>
    private int _dst_inv_type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dst_inv_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("dst_inv_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int dst_inv_type
    {
      get { return _dst_inv_type; }
      set { _dst_inv_type = value; }
    }
  
    private ZentaRix.PBMsgInvSlot _src_item = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"src_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("src_item", Order = 3)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgInvSlot src_item
    {
      get { return _src_item; }
      set { _src_item = value; }
    }
  
    /// <summary>
    /// The spelling dsc_item is fixed by the XmlElement and ProtoMember names, so renaming the C#
    /// property would not change the XML element or tag 4.
    /// </summary>
    private ZentaRix.PBMsgInvSlot _dsc_item = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dsc_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("dsc_item", Order = 4)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgInvSlot dsc_item
    {
      get { return _dsc_item; }
      set { _dsc_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-slot notice: oper_code, inv_type and one optional slot_info. A fresh instance
  /// serializes to zero bytes, since both ints are 0 and slot_info is null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgSlotInform")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgSlotInform")]
  public class PBMsgSlotInform : global::ProtoBuf.IExtensible
  {
    public PBMsgSlotInform() {}
    
    private int _oper_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oper_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("oper_code")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int oper_code
    {
      get { return _oper_code; }
      set { _oper_code = value; }
    }
    private int _inv_type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inv_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("inv_type")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inv_type
    {
      get { return _inv_type; }
      set { _inv_type = value; }
    }
  
    /// <summary>
    /// A null slot_info is the only way to send no slot, and a message decoded without tag 3 leaves
    /// null here.
    /// </summary>
    private ZentaRix.PBMsgInvSlot _slot_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("slot_info", Order = 3)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgInvSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with seq_id, a list of PBMsgItem and a ret_code. Unlike the other responses in this
  /// file, its ret_code sits at tag 3, uses ZigZag and defaults to 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgItemInfoResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgItemInfoResponse")]
  public class PBMsgItemInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgItemInfoResponse() {}
    
    /// <summary>
    /// seq_id at tag 1 is a plain varint, so 0 is omitted and a negative id costs ten bytes.
    /// </summary>
    private int _seq_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seq_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("seq_id")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int seq_id
    {
      get { return _seq_id; }
      set { _seq_id = value; }
    }
    /// <summary>
    /// Holds PBMsgItem entries rather than PBMsgInvSlot; an empty list writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgItem> _item_list = new global::System.Collections.Generic.List<ZentaRix.PBMsgItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("item_list", Order = 2)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgItem> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue are both 1. protobuf-net omits ret_code whenever it equals
    /// 1, and on decode a missing tag 3 leaves the initializer's 1 in place. If only one of the two
    /// changed, a sent 1 could be dropped and read back as a different value.
    /// </summary>
    private int _ret_code = (int)1;
    /// <summary>
    /// ZigZag maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 31): -1 becomes 1 and 2 becomes 4, so small
    /// negative codes stay one byte. The peer must use the same signed encoding for this field, or
    /// a 2 written as a plain varint reads back as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValueAttribute((int)1)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with ret_code at tag 1, gain_lq at tag 2 and a list of PBMsgItemDisRet results at tag
  /// 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgItemDisResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgItemDisResponse")]
  public class PBMsgItemDisResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgItemDisResponse() {}
    
    /// <summary>
    /// Unlike PBMsgItemInfoResponse, the default here is 0: a ret_code of 0 is not written, and a
    /// missing tag 1 reads back as 0.
    /// </summary>
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// gain_lq is a plain varint int, omitted when 0.
    /// </summary>
    private int _gain_lq = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gain_lq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("gain_lq")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int gain_lq
    {
      get { return _gain_lq; }
      set { _gain_lq = value; }
    }
    /// <summary>
    /// ret_list entries are PBMsgItemDisRet; an empty list and an absent field decode the same way.
    /// </summary>
    private global::System.Collections.Generic.List<ZentaRix.PBMsgItemDisRet> _ret_list = new global::System.Collections.Generic.List<ZentaRix.PBMsgItemDisRet>();
    [global::ProtoBuf.ProtoMember(3, Name=@"ret_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ret_list", Order = 3)]
    public global::System.Collections.Generic.List<ZentaRix.PBMsgItemDisRet> ret_list
    {
      get { return _ret_list; }
      set { _ret_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret_code at tag 1 plus an optional PBMsgVitaInfo at tag 2, which decodes to null when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgVitInfoResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgVitInfoResponse")]
  public class PBMsgVitInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgVitInfoResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
  
    private ZentaRix.PBMsgVitaInfo _vita_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vita_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("vita_info", Order = 2)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgVitaInfo vita_info
    {
      get { return _vita_info; }
      set { _vita_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries the same PBMsgVitaInfo type as PBMsgVitInfoResponse, but at tag 4 after vit_slot and
  /// ration_hit. Because of that, the two responses do not share a layout even though both hold
  /// vita_info.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgVitResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgVitResponse")]
  public class PBMsgVitResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgVitResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// vit_slot and ration_hit are plain varint ints at tags 2 and 3, each omitted when 0.
    /// </summary>
    private int _vit_slot = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vit_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("vit_slot")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vit_slot
    {
      get { return _vit_slot; }
      set { _vit_slot = value; }
    }
    private int _ration_hit = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ration_hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ration_hit")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ration_hit
    {
      get { return _ration_hit; }
      set { _ration_hit = value; }
    }
  
    private ZentaRix.PBMsgVitaInfo _vita_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vita_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("vita_info", Order = 4)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgVitaInfo vita_info
    {
      get { return _vita_info; }
      set { _vita_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret_code at tag 1 plus an optional PBMsgEchInfo at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEchInfoResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgEchInfoResponse")]
  public class PBMsgEchInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgEchInfoResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
  
    private ZentaRix.PBMsgEchInfo _ech_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ech_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ech_info", Order = 2)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgEchInfo ech_info
    {
      get { return _ech_info; }
      set { _ech_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Adds oper at tag 2 and moves ech_info to tag 3, so the tag numbers differ from
  /// PBMsgEchInfoResponse and neither payload can stand in for the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEchResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgEchResponse")]
  public class PBMsgEchResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgEchResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// oper is a plain varint int and is not written when 0, like the other int members.
    /// </summary>
    private int _oper = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("oper")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int oper
    {
      get { return _oper; }
      set { _oper = value; }
    }
  
    private ZentaRix.PBMsgEchInfo _ech_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ech_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ech_info", Order = 3)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgEchInfo ech_info
    {
      get { return _ech_info; }
      set { _ech_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret_code at tag 1 and an optional eva_info at tag 2. Nothing here ties the presence of
  /// eva_info to any ret_code value, so callers need a null check whatever code arrives.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgEvaInfoResponse")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="PBMsgEvaInfoResponse")]
  public class PBMsgEvaInfoResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgEvaInfoResponse() {}
    
    private int _ret_code = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
  
    private ZentaRix.PBMsgEvaInfo _eva_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eva_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("eva_info", Order = 2)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ZentaRix.PBMsgEvaInfo eva_info
    {
      get { return _eva_info; }
      set { _eva_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
