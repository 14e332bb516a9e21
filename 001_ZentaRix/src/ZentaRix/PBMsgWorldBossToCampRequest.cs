/*
 * Request contract with a signed camp_type at tag 1 and an unsigned role_id at tag 2, both
 * optional in protobuf-net and in XML.
 */
namespace ZentaRix
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgWorldBossToCampRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgWorldBossToCampRequest")]
  public class PBMsgWorldBossToCampRequest : global::ProtoBuf.IExtensible
  {
    public PBMsgWorldBossToCampRequest() {}
    
    /// <summary>
    /// ZigZag int; camp_type 1 is sent as 08 02 and 0 is omitted, so an empty body reads back as 0.
    /// </summary>
    private int _camp_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.Xml.Serialization.XmlAttribute("camp_type")]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int camp_type
    {
      get { return _camp_type; }
      set { _camp_type = value; }
    }

    /// <summary>
    /// XmlAttributeAttribute is the same attribute as XmlAttribute under its full name; on the wire
    /// role_id is a plain varint under key 0x10.
    /// </summary>
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlAttributeAttribute("role_id")]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
