namespace ZentaRix
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPetPosUpdateReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="PBPetPosUpdateReport")]
  public class PBPetPosUpdateReport : global::ProtoBuf.IExtensible
  {
    private int _pos_x;
    private int _pos_y;
    private int _pos_next_x;
    private int _pos_next_y;
    private float _head;
    private uint _reason;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_x")]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_y")]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_next_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_next_x")]
    public int pos_next_x
    {
      get { return _pos_next_x; }
      set { _pos_next_x = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos_next_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlAttribute("pos_next_y")]
    public int pos_next_y
    {
      get { return _pos_next_y; }
      set { _pos_next_y = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    [global::System.Xml.Serialization.XmlAttribute("head")]
    public float head
    {
      get { return _head; }
      set { _head = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlAttribute("reason")]
    public uint reason
    {
      get { return _reason; }
      set { _reason = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
