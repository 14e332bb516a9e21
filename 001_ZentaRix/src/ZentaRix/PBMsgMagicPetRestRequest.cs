/*
 * Message with one integer, magic_pet_id, written as protobuf field 1 and as XML attribute
 * magic_pet_id. Instances are mutable and do no validation.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetRestRequest"), ProtoContract(Name=@"PBMsgMagicPetRestRequest")]
  public class PBMsgMagicPetRestRequest : IExtensible
  {
    public PBMsgMagicPetRestRequest() {}
    
    /// <summary>
    /// Any int is accepted, including 0 and negatives. A 0 is not written, and a negative value
    /// takes ten bytes on the wire.
    /// </summary>
    private int _magic_pet_id = default(int);
    [XmlAttribute("magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int magic_pet_id
    {
      get { return _magic_pet_id; }
      set { _magic_pet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
