/*
 * Message with a single integer, magic_pet_id, written by protobuf-net as field 1 (varint) and by
 * XmlSerializer as an attribute.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetExitTeamRequest"), ProtoContract(Name=@"PBMsgMagicPetExitTeamRequest")]
  public class PBMsgMagicPetExitTeamRequest : IExtensible
  {
    public PBMsgMagicPetExitTeamRequest() {}
    
    /// <summary>
    /// Setting 300 gives the bytes 0x08 0xAC 0x02: tag 0x08 is field 1 with wire type 0, followed
    /// by the varint for 300.
    /// </summary>
    private int _magic_pet_id = default(int);
    [XmlAttribute("magic_pet_id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int magic_pet_id
    {
      get { return _magic_pet_id; }
      set { _magic_pet_id = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net meets a field number this class does not declare, or until the
    /// extension is requested with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
