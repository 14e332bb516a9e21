namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetActiveRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetActiveRequest")]
  public class PBPetActiveRequest : global::ProtoBuf.IExtensible
  {
    private ulong _entity_id;
    private int _pos_x;
    private int _pos_y;
    private int _ins_number;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::System.Xml.Serialization.XmlAttribute("entity_id")]
    public ulong entity_id
    {
      get { return _entity_id; }
      set { _entity_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_x")]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_y")]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ins_number", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("ins_number")]
    public int ins_number
    {
      get { return _ins_number; }
      set { _ins_number = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
