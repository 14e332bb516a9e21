/*
 * Reply message whose only declared content is ret_code, encoded as protobuf field 1 and as XML
 * attribute ret_code.
 */
namespace ZentaRix
{
  using System;
  using System.Xml.Serialization;
  using XmlAttr = System.Xml.Serialization.XmlAttributeAttribute;
  using ProtoBuf;
  using global::System.ComponentModel;
  
  [Serializable,XmlType(TypeName="PBMsgMagicPetJoinTeamResponse"), ProtoContract(Name=@"PBMsgMagicPetJoinTeamResponse")]
  public class PBMsgMagicPetJoinTeamResponse : IExtensible
  {
    public PBMsgMagicPetJoinTeamResponse() {}
    
    /// <summary>
    /// Under TwosComplement a negative ret_code is encoded as a ten-byte varint. A value of 0 is
    /// not written at all because it equals the DefaultValue.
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
    private global::ProtoBuf.IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
