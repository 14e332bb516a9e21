/*
 * Reply message with ret_code (protobuf field 1, XML attribute) and magic_pet (field 2, a nested
 * PBMagicPetItem written as an XML child element).
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetStarUpResponse"), ProtoContract(Name=@"PBMsgMagicPetStarUpResponse")]
  public class PBMsgMagicPetStarUpResponse : IExtensible
  {
    public PBMsgMagicPetStarUpResponse() {}
    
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
    /// Null by default and skipped in both formats while null. When set, the whole item is encoded
    /// inside this message under tag 0x12. On decode the item is filled in only if field 2 is
    /// present.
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
