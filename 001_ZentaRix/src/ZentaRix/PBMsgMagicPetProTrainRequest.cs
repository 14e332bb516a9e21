/*
 * Message with magic_pet_id as field 1 and pro_slot_id as field 2, both signed ints that are also
 * mapped to XML attributes. The order of attributes on a member has no effect on either
 * serializer.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetProTrainRequest"), ProtoContract(Name=@"PBMsgMagicPetProTrainRequest")]
  public class PBMsgMagicPetProTrainRequest : IExtensible
  {
    public PBMsgMagicPetProTrainRequest() {}
    
    private int _magic_pet_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = DataFormat.TwosComplement)]
    [XmlAttribute("magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magic_pet_id
    {
      get { return _magic_pet_id; }
      set { _magic_pet_id = value; }
    }
    /// <summary>
    /// Unset means 0, and a receiver sees the same 0 whether the sender set 0 or left the field
    /// out. For example, pro_slot_id 1 is written as 0x10 0x01.
    /// </summary>
    private int _pro_slot_id = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"pro_slot_id", DataFormat = DataFormat.TwosComplement)]
    [XmlAttribute("pro_slot_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pro_slot_id
    {
      get { return _pro_slot_id; }
      set { _pro_slot_id = value; }
    }
    /// <summary>
    /// Store for fields this class does not declare, created only when first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
