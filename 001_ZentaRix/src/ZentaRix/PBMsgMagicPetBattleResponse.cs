/*
 * Reply message with two integers: ret_code as protobuf field 1 and battle_magic_pet_id as field
 * 2, each also mapped to an XML attribute of the same name. Unknown fields met while decoding are
 * held in extensionObject, so they survive a read followed by a re-write.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetBattleResponse"), ProtoContract(Name=@"PBMsgMagicPetBattleResponse")]
  public class PBMsgMagicPetBattleResponse : IExtensible
  {
    public PBMsgMagicPetBattleResponse() {}
    
    /// <summary>
    /// DefaultValue is 0, so a ret_code of 0 is left out on write and reads back as 0 when absent,
    /// making the two cases look the same.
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
    /// Encoded as a varint: 300 goes out as tag byte 0x10 followed by 0xAC 0x02. A negative id
    /// takes ten bytes after the tag.
    /// </summary>
    private int _battle_magic_pet_id = default(int);
    [XmlAttribute("battle_magic_pet_id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_magic_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_magic_pet_id
    {
      get { return _battle_magic_pet_id; }
      set { _battle_magic_pet_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
