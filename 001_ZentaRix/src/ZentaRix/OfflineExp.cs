/*
 * Defines the offline experience messages. A request selects a PBOfflineExpType; a response
 * returns ret_code and exp; a notice carries a has_get flag, a sheet name and count and a list of
 * PBMsgOfflineExpData. Each data entry holds an id, exp_value, world_add, vip_add and times. Every
 * class is set up for both protobuf-net and XmlSerializer and keeps a private extension store for
 * unknown protobuf fields.
 */
namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOffExpGetRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgOffExpGetRequest")]
  public partial class PBMsgOffExpGetRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgOffExpGetRequest() {}

    /// <summary>
    /// The enum is written as its integer value in field 1. Both serializers omit it when it equals
    /// the DefaultValue EOFF_EXP_Normal.
    /// </summary>
    private PBOfflineExpType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttribute("type")]
    [global::System.ComponentModel.DefaultValue(PBOfflineExpType.EOFF_EXP_Normal)]
    public PBOfflineExpType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOffExpResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgOffExpResponse")]
  public partial class PBMsgOffExpResponse : global::ProtoBuf.IExtensible
  {
    public PBMsgOffExpResponse() {}
    
    private int _ret_code = default(int);
    /// <summary>
    /// Unlike ret_code in the other responses, this one uses ZigZag, so -1 goes out as the single
    /// byte 1. A peer that decodes field 1 as a plain varint would read a different number.
    /// </summary>
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _exp = default(int);
    [global::System.Xml.Serialization.XmlAttribute("exp")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOffExpNotice")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgOffExpNotice")]
  public partial class PBMsgOffExpNotice : global::ProtoBuf.IExtensible
  {
    public PBMsgOffExpNotice() {}
    
    /// <summary>
    /// has_get is written to XML only when true, since false matches its DefaultValue.
    /// </summary>
    private bool _has_get = default(bool);
    [global::System.Xml.Serialization.XmlAttribute("has_get")]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool has_get
    {
      get { return _has_get; }
      set { _has_get = value; }
    }
    /// <summary>
    /// Initialised to an empty list so entries can be appended without a null check. The setter can
    /// swap in another list or null.
    /// </summary>
    private global::System.Collections.Generic.List<PBMsgOfflineExpData> _data_list = new global::System.Collections.Generic.List<PBMsgOfflineExpData>();
    [global::System.Xml.Serialization.XmlElement("data_list", Order=2)]
    public global::System.Collections.Generic.List<PBMsgOfflineExpData> data_list
    {
      get { return _data_list; }
      set { _data_list = value; }
    }

    /// <summary>
    /// sheet_name and sheet_count start at empty and zero, and XmlSerializer omits them at those
    /// values.
    /// </summary>
    private string _sheet_name = "";
    [global::System.Xml.Serialization.XmlAttribute("sheet_name")]
    [global::System.ComponentModel.DefaultValue("")]
    public string sheet_name
    {
      get { return _sheet_name; }
      set { _sheet_name = value; }
    }
    private int _sheet_count = default(int);
    [global::System.Xml.Serialization.XmlAttribute("sheet_count")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sheet_count
    {
      get { return _sheet_count; }
      set { _sheet_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOfflineExpData")]
  [global::System.Xml.Serialization.XmlType(TypeName = @"PBMsgOfflineExpData")]
  public partial class PBMsgOfflineExpData : global::ProtoBuf.IExtensible
  {
    public PBMsgOfflineExpData() {}
    
    /// <summary>
    /// Each entry is a flat set of int attributes that all start at 0. XmlSerializer writes only
    /// the ones that differ from 0.
    /// </summary>
    private int _offlineexp_id = default(int);
    [global::System.Xml.Serialization.XmlAttribute("offlineexp_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int offlineexp_id
    {
      get { return _offlineexp_id; }
      set { _offlineexp_id = value; }
    }
    private int _exp_value = default(int);
    [global::System.Xml.Serialization.XmlAttribute("exp_value")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp_value
    {
      get { return _exp_value; }
      set { _exp_value = value; }
    }
    private int _world_add = default(int);
    [global::System.Xml.Serialization.XmlAttribute("world_add")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int world_add
    {
      get { return _world_add; }
      set { _world_add = value; }
    }
    private int _vip_add = default(int);
    [global::System.Xml.Serialization.XmlAttribute("vip_add")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip_add
    {
      get { return _vip_add; }
      set { _vip_add = value; }
    }
    private int _times = default(int);
    [global::System.Xml.Serialization.XmlAttribute("times")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    /// <summary>
    /// Holds protobuf fields this entry does not declare, created only when protobuf-net asks with
    /// createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
