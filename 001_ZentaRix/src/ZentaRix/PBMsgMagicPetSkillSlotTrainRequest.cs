/*
 * Message with two signed ints, magic_pet_id (field 1) and skill_slot_id (field 2), written as
 * varints by protobuf-net and as attributes by XmlSerializer. Both are optional and read as 0 when
 * missing.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetSkillSlotTrainRequest"), ProtoContract(Name=@"PBMsgMagicPetSkillSlotTrainRequest")]
  public class PBMsgMagicPetSkillSlotTrainRequest : IExtensible
  {
    public PBMsgMagicPetSkillSlotTrainRequest() {}
    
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
    /// skill_slot_id 2 encodes as 0x10 0x02. A value of -1 needs ten varint bytes after the tag,
    /// because TwosComplement sign-extends it to 64 bits.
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
    /// Preserves fields other than 1 and 2 across a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
