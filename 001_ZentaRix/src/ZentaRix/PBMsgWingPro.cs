/*
 * Declares message contracts for a request and response pair keyed by wing_jie and a PBMsgSlot, a
 * second pair keyed by a wing_sheet string, an info record, a notice and a stored record. Each one
 * works with both protobuf-net and XmlSerializer through the attributes on its properties. Every
 * class is a plain holder made of a private backing field, a pass-through property and an
 * extension buffer that keeps unknown protobuf fields across a read and write. ProtoMember numbers
 * and DataFormat fix the wire layout, while XmlAttribute and XmlElement fix the XML names and
 * element order.
 */
namespace ZentaRix
{
  /// <summary>
  /// Request carrying wing_jie as field 1 and an optional PBMsgSlot as field 2; neither is
  /// required, so a receiver sees 0 and null for anything the sender left at its default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgWingProRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgWingProRequest")]
  public class PBMsgWingProRequest : global::ProtoBuf.IExtensible
  {
    private int _wing_jie;
    private PBMsgSlot _slot_info;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: 3 takes one byte, but a negative value such
    /// as -1 is sign-extended to 64 bits and takes ten. With DefaultValue(0), a value of 0 is not
    /// written at all and reads back as 0.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("wing_jie")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="wing_jie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wing_jie
    {
      get { return _wing_jie; }
      set { _wing_jie = value; }
    }
    /// <summary>
    /// PBMsgSlot is a complex type, so XML maps it as a child element rather than an attribute;
    /// protobuf writes it as a length-prefixed nested message under field 2, and a null value
    /// writes nothing.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("slot_info", Order=2)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    /// <summary>
    /// Holds protobuf fields whose numbers this class does not declare, so they survive
    /// deserializing and then re-serializing the message. The helper below creates the buffer and
    /// stores it through the ref only when createIfMissing is true; otherwise it returns whatever
    /// is stored, possibly null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response carrying ret_code as field 1 and slot_info as field 3, alongside wing_jie, the
  /// PBProperties value wing_pro and the cur_shape string, which have only XML mapping attributes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgWingProResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgWingProResponse")]
  public class PBMsgWingProResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private int _wing_jie;
    private PBMsgSlot _slot_info;
    private PBProperties _wing_pro;
    /// <summary>
    /// The string.Empty initializer matches DefaultValue("") below, so an empty cur_shape is left
    /// out of XML output and still reads back as empty instead of null.
    /// </summary>
    private string _cur_shape = string.Empty;
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones before varint encoding: 0 becomes 0, -1
    /// becomes 1, 1 becomes 2 and -2 becomes 3, so a negative ret_code costs one byte rather than
    /// ten. The reading side must use the same format, because a wire value of 1 read as
    /// TwosComplement gives 1 instead of -1.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("wing_jie")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wing_jie
    {
      get { return _wing_jie; }
      set { _wing_jie = value; }
    }
    [global::System.Xml.Serialization.XmlElement("slot_info", Order=3)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="slot_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBMsgSlot slot_info
    {
      get { return _slot_info; }
      set { _slot_info = value; }
    }
    /// <summary>
    /// XmlSerializer requires that once any element member of a type sets Order, every element
    /// member does. slot_info and wing_pro are the only elements here and use Order 3 and 4, while
    /// attributes take no order.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("wing_pro", Order=4)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBProperties wing_pro
    {
      get { return _wing_pro; }
      set { _wing_pro = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_shape")]
    [global::System.ComponentModel.DefaultValue("")]
    public string cur_shape
    {
      get { return _cur_shape; }
      set { _cur_shape = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request whose only member is the wing_sheet string, which starts empty rather than null on a
  /// newly constructed instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgWingSheetProRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgWingSheetProRequest")]
  public class PBMsgWingSheetProRequest : global::ProtoBuf.IExtensible
  {
    private string _wing_sheet = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlAttribute("wing_sheet")]
    public string wing_sheet
    {
      get { return _wing_sheet; }
      set { _wing_sheet = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response pairing ret_code, which is ZigZag field 1, with the wing_sheet string and a
  /// PBProperties value; wing_pro is a complex type, so in XML it is an element with Order 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgWingSheetProResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgWingSheetProResponse")]
  public class PBMsgWingSheetProResponse : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private PBProperties _wing_pro;
    private string _wing_sheet = string.Empty;
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("wing_sheet")]
    [global::System.ComponentModel.DefaultValue("")]
    public string wing_sheet
    {
      get { return _wing_sheet; }
      set { _wing_sheet = value; }
    }
    [global::System.Xml.Serialization.XmlElement("wing_pro", Order=3)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBProperties wing_pro
    {
      get { return _wing_pro; }
      set { _wing_pro = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds ten values: the paired cur_jie/max_jie and cur_star/max_star counters, a cost_item name
  /// with its cost_num, two PBProperties, a shape string and diff_star. Every int starts at 0 and
  /// both strings start empty, matching their DefaultValue attributes, so values left unset are
  /// omitted from XML.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBWingJieInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBWingJieInfo")]
  public class PBWingJieInfo : global::ProtoBuf.IExtensible
  {
    private int _cur_jie;
    private int _cur_star;
    private int _max_star;
    private int _max_jie;
    private string _cost_item = string.Empty;
    private int _cost_num;
    private PBProperties _cur_pro;
    private PBProperties _next_pro;
    private string _cur_jie_shape = string.Empty;
    private int _diff_star;
    [global::System.Xml.Serialization.XmlAttribute("cur_jie")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_jie
    {
      get { return _cur_jie; }
      set { _cur_jie = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_star")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_star
    {
      get { return _cur_star; }
      set { _cur_star = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("max_star")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_star
    {
      get { return _max_star; }
      set { _max_star = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("max_jie")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_jie
    {
      get { return _max_jie; }
      set { _max_jie = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cost_item")]
    [global::System.ComponentModel.DefaultValue("")]
    public string cost_item
    {
      get { return _cost_item; }
      set { _cost_item = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cost_num")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cost_num
    {
      get { return _cost_num; }
      set { _cost_num = value; }
    }
    /// <summary>
    /// cur_pro and next_pro are the only element members, with Order 7 and 8; a null value equals
    /// the declared default and is omitted.
    /// </summary>
    [global::System.Xml.Serialization.XmlElement("cur_pro", Order=7)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBProperties cur_pro
    {
      get { return _cur_pro; }
      set { _cur_pro = value; }
    }
    [global::System.Xml.Serialization.XmlElement("next_pro", Order=8)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBProperties next_pro
    {
      get { return _next_pro; }
      set { _next_pro = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_jie_shape")]
    [global::System.ComponentModel.DefaultValue("")]
    public string cur_jie_shape
    {
      get { return _cur_jie_shape; }
      set { _cur_jie_shape = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("diff_star")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diff_star
    {
      get { return _diff_star; }
      set { _diff_star = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notice carrying cur_jie and cur_star as TwosComplement fields 1 and 2, so zero values are not
  /// written and a negative value would take ten bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBWingTrainInfoNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBWingTrainInfoNotice")]
  public class PBWingTrainInfoNotice : global::ProtoBuf.IExtensible
  {
    private int _cur_jie;
    private int _cur_star;
    [global::System.Xml.Serialization.XmlAttribute("cur_jie")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cur_jie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_jie
    {
      get { return _cur_jie; }
      set { _cur_jie = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_star")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="cur_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_star
    {
      get { return _cur_star; }
      set { _cur_star = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Record of cur_star and cur_jie in which cur_jie starts at 1 rather than 0, so a new instance
  /// reads as cur_star 0 and cur_jie 1 before anything is loaded into it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBDBWingTrain")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBDBWingTrain")]
  public class PBDBWingTrain : global::ProtoBuf.IExtensible
  {
    private int _cur_star;
    /// <summary>
    /// The initializer and DefaultValue((int)1) must stay equal. XmlSerializer skips a value that
    /// equals the declared default, so cur_jie 1 is left out and comes back as 1 only because the
    /// constructor already set it. With initializer 0 and default 1, for example, a stored 1 would
    /// reload as 0.
    /// </summary>
    private int _cur_jie = (int)1;
    [global::System.Xml.Serialization.XmlAttribute("cur_star")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_star
    {
      get { return _cur_star; }
      set { _cur_star = value; }
    }
    [global::System.Xml.Serialization.XmlAttribute("cur_jie")]
    [global::System.ComponentModel.DefaultValue((int)1)]
    public int cur_jie
    {
      get { return _cur_jie; }
      set { _cur_jie = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
