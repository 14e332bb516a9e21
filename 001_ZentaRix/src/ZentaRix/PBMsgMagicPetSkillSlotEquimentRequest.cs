/*
 * Message with three integers, magic_pet_id, skill_slot_id and skill_id, carried as protobuf
 * fields 1 to 3 and as XML attributes. Each defaults to 0 and is skipped on write when 0, so a
 * receiver must treat a 0 as possibly unset.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetSkillSlotEquimentRequest"), ProtoContract(Name=@"PBMsgMagicPetSkillSlotEquimentRequest")]
  public class PBMsgMagicPetSkillSlotEquimentRequest : IExtensible
  {
    public PBMsgMagicPetSkillSlotEquimentRequest() {}
    
    private int _magic_pet_id = default(int);
    [XmlAttribute("magic_pet_id")]
    [ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magic_pet_id
    {
      get { return _magic_pet_id; }
      set { _magic_pet_id = value; }
    }
    /// <summary>
    /// Field 2, tag byte 0x10; skill_slot_id 4 encodes as 0x10 0x04.
    /// </summary>
    private int _skill_slot_id = default(int);
    [XmlAttribute("skill_slot_id")]
    [ProtoMember(2, IsRequired = false, Name=@"skill_slot_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_slot_id
    {
      get { return _skill_slot_id; }
      set { _skill_slot_id = value; }
    }
    /// <summary>
    /// Field 3, tag byte 0x18: skill_id 1000 is written as 0x18 0xE8 0x07, with the low seven bits
    /// first and the continuation bit set.
    /// </summary>
    private int _skill_id = default(int);
    [XmlAttribute("skill_id")]
    [ProtoMember(3, IsRequired = false, Name=@"skill_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    /// <summary>
    /// Filled only when decoding meets a field number other than 1, 2 or 3.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
