/*
 * Reply message pairing ret_code (field 1, XML attribute) with an optional nested PBMagicPetItem
 * (field 2, XML child element), so one reply can carry both a status and an item.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetProTrainResponse"), ProtoContract(Name=@"PBMsgMagicPetProTrainResponse")]
  public class PBMsgMagicPetProTrainResponse : IExtensible
  {
    public PBMsgMagicPetProTrainResponse() {}
    
    private int _ret_code = default(int);
    [XmlAttribute("ret_code")]
    [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// While null, nothing is written for field 2 in protobuf and no magic_pet element appears in
    /// XML. A set value goes out as a length-prefixed sub-message under tag byte 0x12. Readers must
    /// check for null before using it.
    /// </summary>
    private PBMagicPetItem _magic_pet = null;
    [DefaultValue(null)]
    [XmlElement(ElementName="magic_pet", Order = 2)]
    [ProtoMember(2, IsRequired = false, Name=@"magic_pet", DataFormat = DataFormat.Default)]
    public PBMagicPetItem magic_pet
    {
      get { return _magic_pet; }
      set { _magic_pet = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
