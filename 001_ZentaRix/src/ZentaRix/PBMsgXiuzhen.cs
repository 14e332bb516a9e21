/*
 * Declares message contracts for an info exchange and an upgrade exchange addressed by three
 * unsigned ids: mai_id, chong_id and xue_id. The info request is empty and its response carries
 * only ret_code. A separate notice type carries the PBXiuzhenmaiItem list with a
 * total_battle_score. PBXiuzhenchongItem groups a chong_id with a list of PBxueItem records, each
 * holding xue_id, cur_pin and cur_exp, which are names the upgrade response also carries. Every
 * class keeps unknown protobuf fields in its own extension buffer.
 */
namespace ZentaRix
{
  /// <summary>
  /// No members, so the protobuf body is zero bytes unless extension data was captured on an
  /// earlier read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXiuzhenInfoRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXiuzhenInfoRequest")]
  public class PBMsgXiuzhenInfoRequest : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only ret_code as ZigZag field 1; 0 is the declared default and is not written, so a
  /// response with ret_code 0 serializes to an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXiuzhenInfoResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXiuzhenInfoResponse")]
  public class PBMsgXiuzhenInfoResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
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
  /// Field 1 is the repeated mai_item_list and field 2 is total_battle_score; in XML the list is
  /// the only element, with Order 1, and the total is an attribute.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXiuzhenInfoNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXiuzhenInfoNotice")]
  public class PBMsgXiuzhenInfoNotice : global::ProtoBuf.IExtensible
  {
    private uint _total_battle_score;
    /// <summary>
    /// Constructed up front, so the getter returns a usable list on a new instance and deserialized
    /// entries are appended to it in wire order.
    /// </summary>
    private global::System.Collections.Generic.List<PBXiuzhenmaiItem> _mai_item_list = new global::System.Collections.Generic.List<PBXiuzhenmaiItem>();
    [global::System.Xml.Serialization.XmlElement("mai_item_list", Order=1)]
    [global::ProtoBuf.ProtoMember(1, Name="mai_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBXiuzhenmaiItem> mai_item_list
    {
      get { return _mai_item_list; }
      set { _mai_item_list = value; }
    }

    [global::System.Xml.Serialization.XmlAttribute("total_battle_score")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="total_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Addresses one entry by three ids in fields 1 to 3; any id left at 0 is not written, so the
  /// receiver cannot tell 0 apart from an absent id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXiuzhenUpgradeRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXiuzhenUpgradeRequest")]
  public class PBMsgXiuzhenUpgradeRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The backing fields start at 0, the same value the DefaultValue attributes declare, so
    /// omitted ids read back as 0.
    /// </summary>
    private uint _mai_id;
    private uint _chong_id;
    private uint _xue_id;
    [global::System.Xml.Serialization.XmlAttribute("mai_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="mai_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mai_id
    {
      get { return _mai_id; }
      set { _mai_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("chong_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="chong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chong_id
    {
      get { return _chong_id; }
      set { _chong_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("xue_id")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="xue_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xue_id
    {
      get { return _xue_id; }
      set { _xue_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Repeats the request's three ids but one field number higher, because ret_code takes field 1:
  /// mai_id is 2, chong_id is 3 and xue_id is 4, against 1, 2 and 3 in the request. cur_pin,
  /// total_battle_score, multiple and cur_exp follow as fields 5 to 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgXiuzhenUpgradeResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgXiuzhenUpgradeResponse")]
  public class PBMsgXiuzhenUpgradeResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private uint _mai_id;
    private uint _chong_id;
    private uint _xue_id;
    private uint _cur_pin;
    private uint _total_battle_score;
    private float _multiple;
    private uint _cur_exp;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("mai_id")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="mai_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mai_id
    {
      get { return _mai_id; }
      set { _mai_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("chong_id")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="chong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chong_id
    {
      get { return _chong_id; }
      set { _chong_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("xue_id")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="xue_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xue_id
    {
      get { return _xue_id; }
      set { _xue_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_pin")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="cur_pin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_pin
    {
      get { return _cur_pin; }
      set { _cur_pin = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("total_battle_score")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="total_battle_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_battle_score
    {
      get { return _total_battle_score; }
      set { _total_battle_score = value; }
    }
    /// <summary>
    /// Written as a fixed four-byte float under field 7; every other field in this message except
    /// the ZigZag ret_code is an unsigned varint.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::System.Xml.Serialization.XmlAttribute("multiple")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="multiple", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float multiple
    {
      get { return _multiple; }
      set { _multiple = value; }
    }
    /// <summary>
    /// cur_exp is field 8 here but field 3 in PBxueItem; tags are numbered per type, even when two
    /// types hold a value under the same name.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("cur_exp")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="cur_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_exp
    {
      get { return _cur_exp; }
      set { _cur_exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three uint values: xue_id is field 1, cur_pin is field 2 and cur_exp is field 3, and each is
  /// skipped on the wire when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBxueItem")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBxueItem")]
  public class PBxueItem : global::ProtoBuf.IExtensible
  {
    private uint _xue_id;
    private uint _cur_pin;
    private uint _cur_exp;
    [global::System.Xml.Serialization.XmlAttribute("xue_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="xue_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xue_id
    {
      get { return _xue_id; }
      set { _xue_id = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_pin")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="cur_pin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_pin
    {
      get { return _cur_pin; }
      set { _cur_pin = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_exp")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="cur_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_exp
    {
      get { return _cur_exp; }
      set { _cur_exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Groups PBxueItem records under one chong_id, so together with the mai list in the notice the
  /// data forms a nested tree. The chong_id and xue_id in the upgrade messages have the same type
  /// and names as the ids at these levels.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBXiuzhenchongItem")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBXiuzhenchongItem")]
  public class PBXiuzhenchongItem : global::ProtoBuf.IExtensible
  {
    private uint _chong_id;
    /// <summary>
    /// Starts as an empty list. XmlElement without a wrapper writes one xue_item_list element per
    /// PBxueItem, and protobuf-net writes each entry as a length-prefixed field 2 record.
    /// </summary>
    private global::System.Collections.Generic.List<PBxueItem> _xue_item_list = new global::System.Collections.Generic.List<PBxueItem>();
    [global::System.Xml.Serialization.XmlAttribute("chong_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="chong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chong_id
    {
      get { return _chong_id; }
      set { _chong_id = value; }
    }
    [global::System.Xml.Serialization.XmlElement("xue_item_list", Order=2)]
    [global::ProtoBuf.ProtoMember(2, Name="xue_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBxueItem> xue_item_list
    {
      get { return _xue_item_list; }
      set { _xue_item_list = value; }
    }

    /// <summary>
    /// Lets unknown fields inside each chong record survive a read and write, separately from the
    /// buffer of the message that contains it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
