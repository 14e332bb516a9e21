/*
 * Reply message with ret_code and an optional PBMagicPetItem, mapped to protobuf fields 1 and 2
 * and to an XML attribute and a child element.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetSkillSlotTrainResponse"), ProtoContract(Name=@"PBMsgMagicPetSkillSlotTrainResponse")]
  public class PBMsgMagicPetSkillSlotTrainResponse : IExtensible
  {
    public PBMsgMagicPetSkillSlotTrainResponse() {}
    
    /// <summary>
    /// Left out of the output when 0, so a reply with every member at its default encodes to no
    /// protobuf bytes.
    /// </summary>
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
    /// Assigning null clears the nested item, and neither serializer then writes it. A received
    /// reply with no field 2 deserializes with this still null.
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
