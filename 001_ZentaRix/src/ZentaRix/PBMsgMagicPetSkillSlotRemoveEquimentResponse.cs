/*
 * Reply message with a status integer (field 1) and an optional nested PBMagicPetItem (field 2).
 * The protobuf and XML mappings sit on the same properties.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetSkillSlotRemoveEquimentResponse"), ProtoContract(Name=@"PBMsgMagicPetSkillSlotRemoveEquimentResponse")]
  public class PBMsgMagicPetSkillSlotRemoveEquimentResponse : IExtensible
  {
    public PBMsgMagicPetSkillSlotRemoveEquimentResponse() {}
    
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
    /// The nested message uses DataFormat.Default and is written as tag 0x12, a length varint, then
    /// the item's own bytes. A null value is skipped in both formats, and a field missing on read
    /// leaves it null.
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
