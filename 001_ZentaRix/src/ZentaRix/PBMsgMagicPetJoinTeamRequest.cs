/*
 * Message with two integers, magic_pet_id (field 1) and slot_id (field 2), each mapped to an XML
 * attribute. Both start at 0 and stay 0 when absent from the input.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetJoinTeamRequest"), ProtoContract(Name=@"PBMsgMagicPetJoinTeamRequest")]
  public class PBMsgMagicPetJoinTeamRequest : IExtensible
  {
    public PBMsgMagicPetJoinTeamRequest() {}
    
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
    /// The field numbers, not the declaration order, fix the wire layout: magic_pet_id 5 with
    /// slot_id 2 gives 0x08 0x05 0x10 0x02. Changing a number breaks peers that still use the old
    /// one.
    /// </summary>
    private int _slot_id = default(int);
    [XmlAttribute("slot_id")]
    [ProtoMember(2, IsRequired = false, Name=@"slot_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int slot_id
    {
      get { return _slot_id; }
      set { _slot_id = value; }
    }
    /// <summary>
    /// Holds unrecognised fields, so a decode followed by an encode keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
