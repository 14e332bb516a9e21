/*
 * Defines protobuf-net message contracts: a reward entry, a two-float vector, and a
 * request/response pair whose response carries a return code, two long amounts and a repeated list
 * of nested item entries. Each class keeps private backing fields behind properties that carry
 * protobuf field numbers and XML attribute or element names, so one object can go through
 * protobuf-net or XmlSerializer. Every class implements IExtensible to carry fields it does not
 * declare. The classes share no state and need no call order.
 */
namespace ZentaRix
{
  /// <summary>
  /// Field numbers 1–3 are what identify these values on the wire, so they must stay fixed for old
  /// and new peers to agree, while property names can change.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgReward")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgReward")]
  public class PBMsgReward : global::ProtoBuf.IExtensible
  {
    private uint _reward_sheed_id;
    private int _num;
    private bool _binded;
    /// <summary>
    /// Holds wire fields whose numbers this class does not declare, so they survive a read and a
    /// later write; it stays null until protobuf-net asks with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public PBMsgReward() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// TwosComplement writes the uint as a plain varint, so ids below 128 take one byte. With
    /// DefaultValue 0, protobuf-net leaves a zero id off the wire and the reader gets 0 back.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_sheed_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    [global::System.Xml.Serialization.XmlAttribute("reward_sheed_id")]
    public uint reward_sheed_id
    {
      get { return _reward_sheed_id; }
      set { _reward_sheed_id = value; }
    }

    /// <summary>
    /// ZigZag maps signed values before varint encoding (0→0, -1→1, 1→2, -2→3), so a small negative
    /// num takes one byte rather than the ten a plain negative varint needs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("num")]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    /// <summary>
    /// A false flag matches its DefaultValue and is not written, so absent and false read back the
    /// same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"binded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    [global::System.Xml.Serialization.XmlAttribute("binded")]
    public bool binded
    {
      get { return _binded; }
      set { _binded = value; }
    }
  }
  /// <summary>
  /// Two-component float vector with no logic beyond storage.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAIVector")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBAIVector")]
  public class PBAIVector : global::ProtoBuf.IExtensible
  {
    private float _x;
    private float _y;
    private global::ProtoBuf.IExtension extensionObject;

    public PBAIVector() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// FixedSize writes each float as four bytes whatever its value; 0.0 is skipped because of
    /// DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::System.Xml.Serialization.XmlAttribute("x")]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::System.Xml.Serialization.XmlAttribute("y")]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }
  }

  /// <summary>
  /// Request holding one signed value, written with ZigZag under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgChangeJobQueryRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgChangeJobQueryRequest")]
  public class PBMsgChangeJobQueryRequest : global::ProtoBuf.IExtensible
  {
    private int _dst_role;
    private global::ProtoBuf.IExtension extensionObject;

    public PBMsgChangeJobQueryRequest() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dst_role", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("dst_role")]
    public int dst_role
    {
      get { return _dst_role; }
      set { _dst_role = value; }
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgChangeJobQueryResponse")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBMsgChangeJobQueryResponse")]
  public class PBMsgChangeJobQueryResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created up front so that reading tag 4 entries appends to an existing list; an empty list
    /// writes nothing and reads back as an empty list.
    /// </summary>
    private global::System.Collections.Generic.List<PBChangeJobReMissonSkillBook> _skillBook = new global::System.Collections.Generic.List<PBChangeJobReMissonSkillBook>();
    private int _ret_code;
    /// <summary>
    /// Both longs use ZigZag, so a value near zero of either sign stays short while extreme values
    /// take up to ten bytes.
    /// </summary>
    private long _money;
    private long _zhenqi;
    private global::ProtoBuf.IExtension extensionObject;

    public PBMsgChangeJobQueryResponse() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tag 1 even though the list is declared first: protobuf-net orders members by tag number, so
    /// field declaration order does not change the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ret_code")]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Xml.Serialization.XmlAttribute("money")]
    public long money
    {
      get { return _money; }
      set { _money = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"zhenqi", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Xml.Serialization.XmlAttribute("zhenqi")]
    public long zhenqi
    {
      get { return _zhenqi; }
      set { _zhenqi = value; }
    }

    /// <summary>
    /// Repeated field: each element goes out as its own length-delimited nested message under tag
    /// 4. Unlike the scalars, it appears in XML as child elements, not attributes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"skillBook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("skillBook", Order = 4)]
    public global::System.Collections.Generic.List<PBChangeJobReMissonSkillBook> skillBook
    {
      get { return _skillBook; }
      set { _skillBook = value; }
    }

  }

  /// <summary>
  /// Element type of the response's skillBook list, two signed counters per entry.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChangeJobReMissonSkillBook")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBChangeJobReMissonSkillBook")]
  public class PBChangeJobReMissonSkillBook : global::ProtoBuf.IExtensible
  {
    private int _sheet_id;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    public PBChangeJobReMissonSkillBook() {}

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A signed ZigZag int, unlike the unsigned TwosComplement id in PBMsgReward, so the same
    /// number gives different bytes in the two messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheet_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("sheet_id")]
    public int sheet_id
    {
      get { return _sheet_id; }
      set { _sheet_id = value; }
    }

    /// <summary>
    /// ZigZag again; a zero count is omitted and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("num")]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
  }

}
