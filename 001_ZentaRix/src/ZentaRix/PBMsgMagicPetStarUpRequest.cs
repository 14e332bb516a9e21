/*
 * Message with one integer, magic_pet_id, serialized as protobuf field 1 and as XML attribute
 * magic_pet_id, plus an extension store for unknown fields.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetStarUpRequest"), ProtoContract(Name=@"PBMsgMagicPetStarUpRequest")]
  public class PBMsgMagicPetStarUpRequest : IExtensible
  {
    public PBMsgMagicPetStarUpRequest() {}
    
    /// <summary>
    /// 0 is the default and is not written, so sending 0 and sending nothing decode the same way.
    /// </summary>
    private int _magic_pet_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = DataFormat.TwosComplement)]
    [XmlAttribute("magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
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
