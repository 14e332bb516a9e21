/*
 * Reply message carrying ret_code as protobuf field 1 and as an XML attribute, plus an optional
 * PBMagicPetItem as field 2 and as the XML child element magic_pet.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetSkillSlotEquimentResponse"), ProtoContract(Name=@"PBMsgMagicPetSkillSlotEquimentResponse")]
  public class PBMsgMagicPetSkillSlotEquimentResponse : IExtensible
  {
    public PBMsgMagicPetSkillSlotEquimentResponse() {}
    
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
    /// Starts null. While null, field 2 is absent from protobuf output and XmlSerializer writes no
    /// magic_pet element. Decoding a reply without field 2 leaves it null, so callers must check
    /// before reading it.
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
