/*
 * Declares message contracts for an info query and an upgrade exchange built around PBXinfaItem
 * records, usable by both protobuf-net and XmlSerializer. The info request has no members, and its
 * response returns ret_code, a list of items and a total_battle_score. The upgrade request names
 * one slot_id, and its response returns a single item, a total_battle_score and a float multiple.
 * PBXinfaItem keeps a slot_id of the same type and format beside its level, experience, score and
 * value counters, all encoded as unsigned varints, while ret_code uses ZigZag.
 */
namespace ZentaRix
{
  /// <summary>
  /// Has no members of its own, so its protobuf body is empty unless unknown fields were captured
  /// in the extension buffer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXinfaInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXinfaInfoRequest")]
  public class PBMsgXinfaInfoRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ret_code is field 1, item_list is field 2 and total_battle_score is field 3; in XML only
  /// item_list is an element, and the two scalars are attributes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXinfaInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXinfaInfoResponse")]
  public class PBMsgXinfaInfoResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private uint _total_battle_score;
    /// <summary>
    /// Created up front so item_list is not null on a new instance; protobuf-net adds deserialized
    /// entries to this list, so merging into an instance that already holds items appends to them
    /// rather than replacing them.
    /// </summary>
    private global::System.Collections.Generic.List<PBXinfaItem> _item_list = new global::System.Collections.Generic.List<PBXinfaItem>();
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Repeated field 2 with no IsRequired or DefaultValue: each PBXinfaItem is written as its own
    /// length-prefixed record in list order, and an empty list writes nothing and reads back empty.
    /// XmlElement on a list adds no wrapper and emits one item_list element per entry.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("item_list", Order=2)]
    [global::ProtoBuf.ProtoMember(2, Name="item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBXinfaItem> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }

    /// <summary>
    /// For uint, TwosComplement is a plain unsigned varint: 100 takes one byte, 300 takes two, and
    /// the largest value, 4294967295, takes five.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("total_battle_score")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="total_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_battle_score
    {
      get { return _total_battle_score; }
      set { _total_battle_score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Names one slot_id as field 1; 0 is the default and is not written, so a receiver cannot tell
  /// an explicit 0 from an absent field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXinfaUpgradeRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXinfaUpgradeRequest")]
  public class PBMsgXinfaUpgradeRequest : global::ProtoBuf.IExtensible
  {
    private uint _slot_id;
    [global::System.Xml.Serialization.XmlAttribute("slot_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="slot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint slot_id
    {
      get { return _slot_id; }
      set { _slot_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ret_code, item, total_battle_score and multiple occupy fields 1 to 4; item is null by default
  /// and is then not written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXinfaUpgradeResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXinfaUpgradeResponse")]
  public class PBMsgXinfaUpgradeResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private PBXinfaItem _item;
    private uint _total_battle_score;
    private float _multiple;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    [global::System.Xml.Serialization.XmlElement("item", Order=2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBXinfaItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("total_battle_score")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="total_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_battle_score
    {
      get { return _total_battle_score; }
      set { _total_battle_score = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four raw bytes under the 32-bit wire type, so 1.5 and 0.1 cost
    /// the same; the default 0 is not written.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("multiple")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="multiple", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float multiple
    {
      get { return _multiple; }
      set { _multiple = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Seven uint fields numbered 1 to 7, each a varint that is omitted when 0. slot_id has the same
  /// type and format as PBMsgXinfaUpgradeRequest.slot_id, so a value read from an item can be sent
  /// back unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBXinfaItem")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBXinfaItem")]
  public class PBXinfaItem : global::ProtoBuf.IExtensible
  {
    private uint _slot_id;
    private uint _xinfa_type;
    private uint _cur_level;
    private uint _cur_exp;
    private uint _battle_score;
    private uint _pro_value;
    private uint _next_pro_value;
    [global::System.Xml.Serialization.XmlAttribute("slot_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="slot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint slot_id
    {
      get { return _slot_id; }
      set { _slot_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("xinfa_type")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="xinfa_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xinfa_type
    {
      get { return _xinfa_type; }
      set { _xinfa_type = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_level")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="cur_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_level
    {
      get { return _cur_level; }
      set { _cur_level = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_exp")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="cur_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_exp
    {
      get { return _cur_exp; }
      set { _cur_exp = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("battle_score")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battle_score
    {
      get { return _battle_score; }
      set { _battle_score = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("pro_value")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="pro_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pro_value
    {
      get { return _pro_value; }
      set { _pro_value = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("next_pro_value")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="next_pro_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_pro_value
    {
      get { return _next_pro_value; }
      set { _next_pro_value = value; }
    }
    /// <summary>
    /// Because each list entry has its own buffer, items nested in item_list also keep protobuf
    /// fields this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
