/*
 * Message with magic_pet_id as field 1 and skill_slot_id as field 2, both ints mapped to XML
 * attributes. It has the same fields and numbers as PBMsgMagicPetSkillSlotTrainRequest but its own
 * contract name.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetSkillSlotRemoveEquimentRequest"), ProtoContract(Name=@"PBMsgMagicPetSkillSlotRemoveEquimentRequest")]
  public class PBMsgMagicPetSkillSlotRemoveEquimentRequest : IExtensible
  {
    public PBMsgMagicPetSkillSlotRemoveEquimentRequest() {}
    
    private int _magic_pet_id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute("magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magic_pet_id
    {
      get { return _magic_pet_id; }
      set { _magic_pet_id = value; }
    }
    /// <summary>
    /// With magic_pet_id 3 and skill_slot_id 0, only 0x08 0x03 is written, because the slot value
    /// equals its default.
    /// </summary>
    private int _skill_slot_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_slot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlAttribute("skill_slot_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_slot_id
    {
      get { return _skill_slot_id; }
      set { _skill_slot_id = value; }
    }
    /// <summary>
    /// Store for unknown fields; it stays null until protobuf-net needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
